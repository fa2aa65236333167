/*
 * Immutable record of what a slider settings dialog returned: its status plus the chosen minimum,
 * maximum, current value and decimal count. All values are set once by the constructor and stored
 * as given, without range checks.
 */
using Eto.Forms;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
    public sealed class SliderDialogResult
    {
        public DialogResult Status { get; private set; }
        public double MinValue { get; private set; }
        public double MaxValue { get; private set; }
        public double CurrentValue { get; private set; }
        public int NumDecimals { get; private set; }

        public SliderDialogResult(DialogResult result, double min, double max,
                                  double current, int numDecimals)
        {
            Status = result;
            MinValue = min;
            MaxValue = max;
            CurrentValue = current;
            NumDecimals = numDecimals;
        }
    }
}
