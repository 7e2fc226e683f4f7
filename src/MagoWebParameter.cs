using System.Collections.Generic;

namespace MagoWebLibrary
{
    /// <summary>The kind of control that edits a parameter.</summary>
    public enum MagoWebParameterType
    {
        Text,
        Number,
        File
    }

    public class MagoWebParameter
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public string Value { get; set; }
        public string Category { get; set; }
        public MagoWebParameterType Type { get; set; }
        public bool Mandatory { get; set; }
        /// <summary>For a file parameter, for example "*.pfx,*.p12".</summary>
        public string FilterExtensions { get; set; }
    }

    public class MagoWebParametersModel
    {
        public List<MagoWebParameter> MagoWebParameters { get; set; } = new List<MagoWebParameter>();
    }
}
