/*
 * Declares what every parameter editor must offer, plus the two event payloads it raises: one
 * reports that a named parameter's error state flipped, the other carries a fresh snapshot of the
 * edited parameter.
 */
using System;
using System.Windows.Forms;

namespace MagoWebLibrary.UserControls
{
    /// <summary>A control that edits one parameter in ConfigureMagoWeb's panels.</summary>
    public interface ISingleMagoWebParameter
    {
        event EventHandler<HasErrorEventArgs> HasErrorChanged;
        event EventHandler<ParameterChangedEventArgs> ParameterChanged;

        string Key { get; }
        bool Enabled { get; set; }
        bool Mandatory { get; set; }
        bool IsValid { get; }

        /// <summary>
        /// In SingleGenericMagoParameter this loads the stored value into the editor and sets the
        /// first error state.
        /// </summary>
        void Initialize();
        UserControl GetUserControl();
        MagoWebParameter GetMagoWebParameter();
    }

    public class HasErrorEventArgs : EventArgs
    {
        public HasErrorEventArgs(string parameterName, bool hasError)
        {
            ParameterName = parameterName;
            HasError = hasError;
        }

        public string ParameterName { get; }
        public bool HasError { get; }
    }

    public class ParameterChangedEventArgs : EventArgs
    {
        public ParameterChangedEventArgs(MagoWebParameter parameter)
        {
            Parameter = parameter;
        }

        public MagoWebParameter Parameter { get; }
    }
}
