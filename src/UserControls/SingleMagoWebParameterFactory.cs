/*
 * Maps a parameter's Type to its editor: Number and File get dedicated controls, and Text or any
 * other value falls back to the plain text box.
 */
namespace MagoWebLibrary.UserControls
{
    public static class SingleMagoWebParameterFactory
    {
        /// <summary>Picks the control of the parameter's kind.</summary>
        public static ISingleMagoWebParameter CreateMagoWebParameter(MagoWebParameter parameter)
        {
            switch (parameter.Type)
            {
                case MagoWebParameterType.Number:
                    return new SingleMagoWebNumberParameter(parameter);
                case MagoWebParameterType.File:
                    return new SingleMagoWebFileChooseParameter(parameter);
                // This also catches enum values cast from integers that have no named member.
                default:
                    return new SingleMagoWebTextboxParameter(parameter);
            }
        }
    }
}
