using WelmeLio.Core.Measurement.Distance.Interface;
using WelmeLio.Core.Measurement.Distance.Units;
using WelmeLio.Core.Measurement.Distance.Units.Machine;

namespace WelmeLio.Core.Measurement.Distance
{
    /// <summary>Distances in units named by text: "px" (the default), "cm" and "in".</summary>
    public static class LengthHelper
    {
        /// <summary>"px", "cm" or "in" for a unit name or symbol in any case; "" when not known.</summary>
        public static string CleanUnit(string unit)
        {
            switch ((unit ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "px": case "pixel": case "pixels": return "px";
                case "cm": case "centimetre": case "centimetres": case "centimeter": case "centimeters": return "cm";
                case "in": case "inch": case "inches": return "in";
                default: return string.Empty;
            }
        }

        /// <summary>The unit for a name; an unknown name gives pixels.</summary>
        public static IUnit CreateUnit(string unit)
        {
            switch (CleanUnit(unit))
            {
                case "cm": return new Centimetre();
                case "in": return new Inch();
                default: return new Pixel();
            }
        }

        public static ILength FromUnits(double value, string unit) => new UnitLength(value, CreateUnit(unit));

        public static ILength Convert(ILength length, string toUnit)
        {
            var unit = CreateUnit(toUnit);
            return new UnitLength(length.Value * (length.Unit.InchesPerUnit / unit.InchesPerUnit), unit);
        }

        public static ILength Convert(double value, string fromUnit, string toUnit) =>
            Convert(FromUnits(value, fromUnit), toUnit);

        private sealed class UnitLength : ILength
        {
            public UnitLength(double value, IUnit unit)
            {
                Value = value;
                Unit = unit;
            }

            public double Value { get; }

            public IUnit Unit { get; }
        }
    }
}
