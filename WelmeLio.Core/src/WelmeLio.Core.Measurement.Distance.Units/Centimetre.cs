/*
 * Centimetre unit sized as 1/2.54 inch, so 2.54 cm converts to one inch.
 */
using WelmeLio.Core.Measurement.Distance.Interface;

namespace WelmeLio.Core.Measurement.Distance.Units
{
    public sealed class Centimetre : IUnit
    {
        public string Symbol => "cm";

        public double InchesPerUnit => 1 / 2.54;
    }
}
