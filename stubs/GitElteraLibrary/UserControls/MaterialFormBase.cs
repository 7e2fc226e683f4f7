// Stand-in for the maker's shared form base: a MaterialForm that localizes its texts on load.
using MaterialSkin.Controls;
using System;

namespace GitElteraLibrary.UserControls
{
    public class MaterialFormBase : MaterialForm
    {
        protected override void OnLoad(EventArgs e)
        {
            // Runs before the derived form's own OnLoad code, which calls base.OnLoad first.
            LocalizeText();
            base.OnLoad(e);
        }

        protected virtual void LocalizeText()
        {
        }
    }
}
