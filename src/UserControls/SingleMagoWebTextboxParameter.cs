/*
 * A free-text parameter row whose value is the trimmed text of its field; each edit re-validates
 * it and raises OnParameterChanged.
 */
using MaterialSkin.Controls;
using ElteraBase.Models;
using System;
using System.Windows.Forms;

namespace MagoWebLibrary.UserControls
{
    public partial class SingleMagoWebTextboxParameter : SingleGenericMagoParameter
    {
        private string _value
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                txtValue.Text = value;
            }
        }

        #region constructor
        public SingleMagoWebTextboxParameter(MagoWebParameter magoWebParameter) : base(magoWebParameter)
        {
            InitializeComponent();
        }
        #endregion

        #region methods
        public override void SetValue(string val)
        {
            _value = val;
        }
        public override string GetValue()
        {
            // Trimming makes a whitespace-only entry count as empty: "  " returns "" and fails the
            // mandatory check.
            return _value.Trim();
        }
        #endregion

        #region properties
        public override bool IsValid
        {
            get
            {
                // Reading IsValid sets HasError to true on failure but never clears it; the
                // TextChanged handler resets it from the result.
                if (Mandatory && String.IsNullOrEmpty(GetValue()))
                {
                    HasError = true;
                    return false;
                }
                return true;
            }
        }
        #endregion
        #region events

        #region txtValue
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            HasError = !IsValid;
            OnParameterChanged();
        }
        #endregion

        #endregion
    }
}
