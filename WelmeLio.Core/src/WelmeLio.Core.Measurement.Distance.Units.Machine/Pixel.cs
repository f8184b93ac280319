using WelmeLio.Core.Measurement.Distance.Interface;

namespace WelmeLio.Core.Measurement.Distance.Units.Machine
{
    /// <summary>A screen pixel; its size follows the screen's DPI.</summary>
    public sealed class Pixel : IUnit
    {
        /// <summary>Pixels per inch, set from the screen at start-up.</summary>
        public static double DPI { get; set; } = 96;

        public string Symbol => "px";

        public double InchesPerUnit => 1 / DPI;
    }
}
