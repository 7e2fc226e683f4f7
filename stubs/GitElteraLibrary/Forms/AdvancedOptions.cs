// Stand-in for the maker's advanced options dialog: an empty form, named only by an unwired handler.
using System.Windows.Forms;

namespace GitElteraLibrary.Forms
{
    public class AdvancedOptions : Form
    {
    }
}
