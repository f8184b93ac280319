namespace WelmeLio.Core.Measurement.Distance.Interface
{
    /// <summary>A unit of distance, sized in inches.</summary>
    public interface IUnit
    {
        /// <summary>The short name: "px", "cm" or "in".</summary>
        string Symbol { get; }

        double InchesPerUnit { get; }
    }
}
