// Stand-in for the maker's log models.
using System;

namespace ElteraBase.Models
{
    public enum LogMessageType
    {
        Information,
        Error,
        Complete
    }

    public class LogMessageToOutputEventArgs : EventArgs
    {
        public LogMessageToOutputEventArgs(string message, string workspaceFolder, LogMessageType type, string category)
        {
            Message = message;
            WorkspaceFolder = workspaceFolder;
            Type = type;
            Category = category;
        }

        public string Message { get; }
        public string WorkspaceFolder { get; }
        public LogMessageType Type { get; }
        public string Category { get; }
    }
}
