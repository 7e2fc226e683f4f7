namespace MagoWebLibrary
{
    /// <summary>
    /// The host's record of where the product lives: the folder the user prefers to install into
    /// and the installation itself.
    /// </summary>
    public class MagoWebConfiguration
    {
        public string UserPreferredFolder { get; set; }
        public string WorkspaceFolder { get; set; }
    }
}
