// Stand-in for the maker's shared resources: the two that this library reads.
using System.Drawing;

namespace GitElteraLibrary.Properties
{
    public static class ElteraLibraryResources
    {
        public static string Warning => "Attenzione";

        /// <summary>A blank placeholder image.</summary>
        public static Bitmap loading => new Bitmap(32, 32);
    }
}
