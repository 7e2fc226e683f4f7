/*
 * Base for parameter editors. It keeps the parameter it was built from and draws its title, and
 * leaves reading, writing and checking the value to derived classes through SetValue, GetValue and
 * IsValid. Initialize pushes the stored value into the editor and derives the first error state;
 * after that, HasError raises HasErrorChanged only when the state flips. GetMagoWebParameter
 * returns a new copy carrying the edited value and the current Mandatory flag, and
 * OnParameterChanged lets derived classes broadcast that copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MagoWebLibrary.UserControls
{
    /// <summary>
    /// Base of the parameter controls: the title in the left 250 pixels, the value control of the
    /// derived class beside it, and the error state that ConfigureMagoWeb collects.
    /// </summary>
    public abstract class SingleGenericMagoParameter : UserControl, ISingleMagoWebParameter
    {
        /// <summary>
        /// Never written after construction; edits live in the derived control and are merged in
        /// only by GetMagoWebParameter.
        /// </summary>
        private readonly MagoWebParameter _parameter;
        private readonly Label _lblTitle;
        private bool _hasError;
        protected bool _mandatory;

        public event EventHandler<HasErrorEventArgs> HasErrorChanged;
        public event EventHandler<ParameterChangedEventArgs> ParameterChanged;

        protected SingleGenericMagoParameter(MagoWebParameter magoWebParameter)
        {
            _parameter = magoWebParameter;
            _mandatory = magoWebParameter.Mandatory;
            _lblTitle = new Label { Location = new Point(0, 3), Size = new Size(250, 19), AutoEllipsis = true, Text = magoWebParameter.Title };
            Controls.Add(_lblTitle);
        }

        public string Key => _parameter.Name;

        public bool Mandatory
        {
            get { return _mandatory; }
            set
            {
                _mandatory = value;
                // IsValid may depend on the mandatory flag, so the error state is recomputed as
                // soon as the flag changes.
                HasError = !IsValid;
            }
        }

        /// <summary>Marks the control in red while true and tells the form when it changes.</summary>
        public bool HasError
        {
            get { return _hasError; }
            set
            {
                // Setting the same value again neither repaints nor notifies, which keeps
                // HasErrorChanged to real transitions.
                if (_hasError == value)
                {
                    return;
                }
                _hasError = value;
                BackColor = value ? Color.MistyRose : Color.Transparent;
                // Restores the title to the control's own ForeColor rather than to a fixed colour.
                _lblTitle.ForeColor = value ? Color.Red : ForeColor;
                HasErrorChanged?.Invoke(this, new HasErrorEventArgs(Key, value));
            }
        }

        public abstract bool IsValid { get; }

        public abstract void SetValue(string val);

        public abstract string GetValue();

        public void Initialize()
        {
            // The value must be in the editor before IsValid reads it. Because _hasError starts
            // false, a valid start raises no event, and an invalid one raises HasErrorChanged once
            // with true.
            SetValue(_parameter.Value);
            HasError = !IsValid;
        }

        public UserControl GetUserControl()
        {
            return this;
        }

        public MagoWebParameter GetMagoWebParameter()
        {
            return new MagoWebParameter
            {
                Name = _parameter.Name,
                Title = _parameter.Title,
                Value = GetValue(),
                Category = _parameter.Category,
                Type = _parameter.Type,
                Mandatory = _mandatory,
                FilterExtensions = _parameter.FilterExtensions
            };
        }

        protected void OnParameterChanged()
        {
            // Listeners get a snapshot, so changing it does not touch this control.
            ParameterChanged?.Invoke(this, new ParameterChangedEventArgs(GetMagoWebParameter()));
        }
    }
}
