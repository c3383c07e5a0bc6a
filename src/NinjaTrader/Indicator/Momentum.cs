namespace NinjaTrader.Indicator {
    #region Using declarations
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Xml.Serialization;
    using NinjaTrader.Data;
    using NinjaTrader.Gui.Chart;
    #endregion

    /// <summary>
    /// The Momentum indicator measures the amount that a security's price has changed over a given time span.
    /// </summary>
    [Description("The Momentum indicator measures the amount that a security's price has changed over a given time span.")]
    public class Momentum : Indicator {
        private int period = 14;
     
        #region Variables
        // Wizard generated variables
        // User defined variables (add any user defined variables below)
        #endregion

        /// <summary>
        /// This method is used to configure the indicator and is called once before any bar data is loaded.
        /// </summary>
        protected override void Initialize() {
            Add(new Plot(Color.Green, "Momentum"));
            Add(new Line(Color.DarkViolet, 0, ""));
            PriceTypeSupported	= true;
        }

        /// <summary>
        /// Calculates the indicator value(s) at the current point in the data series.
        /// </summary>
        protected override void OnBarUpdate() {
			Value.Set(CurrentBar == 0 ? 0 : Input[0] - Input[Math.Min(CurrentBar, Period)]);
        }

        #region Properties
        /// <summary>
        /// The period used to compare the current price to.
        /// </summary>
        [Description("Numbers of bars used for calculations")]
        [Category("Parameters")]
        public int Period {
            get { return period; }
            set { period = Math.Max(1, value); }
        }
        #endregion
    }

    public partial class Indicator {
        /// <summary>
        /// The Momentum indicator measures the amount that a security's price has changed over a given time span.
        /// </summary>
        public Momentum Momentum(IDataSeries input, int period) {
            Momentum indicator = new Momentum();
            indicator.Input = input;
            indicator.Period = period;
            return Run(indicator);
        }
    }
}
