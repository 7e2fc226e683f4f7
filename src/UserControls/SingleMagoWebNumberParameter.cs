namespace MagoWebLibrary.UserControls
{
    /// <summary>A text control that accepts only a whole number.</summary>
    public class SingleMagoWebNumberParameter : SingleMagoWebTextboxParameter
    {
        public SingleMagoWebNumberParameter(MagoWebParameter magoWebParameter) : base(magoWebParameter)
        {
        }

        public override bool IsValid
        {
            get
            {
                string value = GetValue();
                // An empty optional value is left to the base rule; anything typed must be a number.
                return base.IsValid && (value.Length == 0 || int.TryParse(value, out _));
            }
        }
    }
}
