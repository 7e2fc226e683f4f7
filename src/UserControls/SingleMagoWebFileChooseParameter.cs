/*
 * A parameter row that holds one file path, typed into the text field or picked through a file
 * dialog. Every text change, including the one made by the dialog, re-runs validation, updates
 * HasError and raises OnParameterChanged.
 */
using MaterialSkin.Controls;
using ElteraBase.Models;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MagoWebLibrary.UserControls
{
    public partial class SingleMagoWebFileChooseParameter : SingleGenericMagoParameter
    {
        /// <summary>
        /// Comma-separated extension list taken from the parameter in the constructor, used only to
        /// build the dialog filter.
        /// </summary>
        private string _filterExtensions;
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
        public SingleMagoWebFileChooseParameter(MagoWebParameter magoWebParameter) : base(magoWebParameter)
        {
            InitializeComponent();
            _filterExtensions = magoWebParameter.FilterExtensions;
        }
        #endregion

        #region methods
        public override void SetValue(string val)
        {
            _value = val;
        }
        public override string GetValue()
        {
            return _value;
        }
        #endregion

        #region properties
        public override bool IsValid
        {
            get
            {
                // Optional parameters are valid even when empty; mandatory ones need a path naming
                // a file that exists when the check runs.
                if (!_mandatory)
                {
                    return true;
                }
                string path = GetValue();
                return (!String.IsNullOrEmpty(path) && File.Exists(path));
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

        private string GetFilterExtensionPattern()
        {
            // Without extensions the filter is the empty string.
            if (string.IsNullOrEmpty(_filterExtensions))
            {
                return string.Empty;
            }
            // Example: "*.pfx,*.p12" becomes "pfx,p12", then ["pfx","p12"], giving "Certificate
            // files (*.pfx, *.p12, ) |*.pfx; *.p12; ", label before the bar, patterns after it.
            var filterExtension = _filterExtensions.Replace("*.","").Trim().Split(',');
            StringBuilder sb = new StringBuilder();
            sb.Append("Certificate files (");
            foreach (string ext in filterExtension)
            {
                sb.Append("*." + ext + ", ");
            }
            sb.Append(") |");
            foreach (string ext in filterExtension)
            {
                sb.Append("*." + ext + "; ");
            }
            return sb.ToString();
        }

        #endregion

        private void btnOpenFileDialog_Click(object sender, EventArgs e)
        {
            using OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = GetFilterExtensionPattern();
            openFileDialog.Multiselect = false; // Permette la selezione di un solo file

            // Mostra la finestra di dialogo per selezionare il file
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // L'utente ha selezionato un file, quindi aggiorno il campo di testo con il percorso del file
                txtValue.Text = openFileDialog.FileName;
            }
        } 
        #endregion
    }
}
