namespace WelmeLio.Core.Measurement.Distance.Interface
{
    /// <summary>A distance: a value in a unit.</summary>
    public interface ILength
    {
        double Value { get; }

        IUnit Unit { get; }
    }
}
