// Stand-in for the maker's log manager: raises LogToOutput and writes each line to standard output.
using ElteraBase.Models;
using System;

namespace ElteraBase.Managers
{
    public static class LogManager
    {
        public static event EventHandler<LogMessageToOutputEventArgs> LogToOutput;

        public static void LogMessage(string message, string workspaceFolder, LogMessageType type, string category = "")
        {
            Console.WriteLine($"[{type}] {message}");
            LogToOutput?.Invoke(null, new LogMessageToOutputEventArgs(message, workspaceFolder, type, category));
        }

        public static void LogException(Exception exception, string message, string workspaceFolder, string category)
        {
            LogMessage((string.IsNullOrEmpty(message) ? "" : message + ": ") + exception, workspaceFolder, LogMessageType.Error, category);
        }
    }
}
