/*
 * The reference unit every other unit is sized against; its ratio is 1.
 */
using WelmeLio.Core.Measurement.Distance.Interface;

namespace WelmeLio.Core.Measurement.Distance.Units
{
    public sealed class Inch : IUnit
    {
        public string Symbol => "in";

        public double InchesPerUnit => 1;
    }
}
