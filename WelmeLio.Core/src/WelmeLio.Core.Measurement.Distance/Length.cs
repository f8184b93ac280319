using WelmeLio.Core.Measurement.Distance.Interface;

namespace WelmeLio.Core.Measurement.Distance
{
    /// <summary>A distance in a unit known at compile time, e.g. Length&lt;Pixel&gt;.</summary>
    public sealed class Length<TUnit> : ILength where TUnit : IUnit, new()
    {
        public Length(double value) => Value = value;

        public double Value { get; }

        public IUnit Unit { get; } = new TUnit();

        /// <summary>The same distance expressed in TUnit (the unit ratio first, so the same unit keeps the exact value).</summary>
        public static Length<TUnit> FromLength(ILength other) =>
            new(other.Value * (other.Unit.InchesPerUnit / new TUnit().InchesPerUnit));
    }
}
