using System;
using System.Globalization;

namespace WelmeLio.Core.Forms.Printing
{
    /// <summary>
    /// The unit page sizes and margins are shown in. Printing itself counts in hundredths of an
    /// inch; this converts to and from the chosen unit.
    /// </summary>
    public class PaperMeasure
    {
        public enum Unit
        {
            Millimetres,
            Inches
        }

        /// <summary>Starts with the unit of the user's region.</summary>
        public PaperMeasure() => Units = RegionInfo.CurrentRegion.IsMetric ? Unit.Millimetres : Unit.Inches;

        public Unit Units { get; set; }

        public string UnitName => Units == Unit.Millimetres ? "mm" : "in";

        public decimal FromHundredthsOfInch(int value) =>
            Units == Unit.Millimetres ? Math.Round(value * 0.254m, 1) : Math.Round(value / 100m, 2);

        public int ToHundredthsOfInch(decimal value) =>
            (int)Math.Round(Units == Unit.Millimetres ? value / 0.254m : value * 100m);
    }
}
