#region Using declarations
using System.ComponentModel;
using System.Drawing;
#endregion
namespace NinjaTrader.Indicator
{
    /// <summary>
    /// OBV (On Balance Volume) is a running total of volume. It shows if volume is flowing into or out of a security. When the security closes higher than the previous close, all of the day's volume is considered up-volume. When the security closes lower than the previous close, all of the day's volume is considered down-volume.
    /// </summary>
    [Description("OBV (On Balance Volume) is a running total of volume. It shows if volume is flowing into or out of a security. When the security closes higher than the previous close, all of the day's volume is considered up-volume. When the security closes lower than the previous close, all of the day's volume is considered down-volume.")]
    public class OBV : Indicator
    {
        #region Variables
        // Wizard generated variables
        // User defined variables (add any user defined variables below)
        #endregion

        /// <summary>
        /// This method is used to configure the indicator and is called once before any bar data is loaded.
        /// </summary>
        protected override void Initialize()
        {
            Add(new NinjaTrader.Gui.Chart.Plot(Color.Orange, "OBV"));
        }

        /// <summary>
        /// Calculates the indicator value(s) at the current point in the data series.
        /// </summary>
        protected override void OnBarUpdate()
        {
            if (CurrentBar == 0)
            {
                Value.Set(0);
                return;
            }
            if (Close[0] > Close[1])
            {
                Value.Set(Value[1] + Volume[0]);
                return;
            }
            if (Close[0] < Close[1])
            {
                Value.Set(Value[1] - Volume[0]);
                return;
            }
            Value.Set(Value[1]);
            return;
        }
    }

    public partial class Indicator
    {
        /// <summary>
        /// OBV (On Balance Volume) is a running total of volume.
        /// </summary>
        public OBV OBV(NinjaTrader.Data.IDataSeries input)
        {
            OBV indicator = new OBV();
            indicator.Input = input;
            return Run(indicator);
        }
    }
}
