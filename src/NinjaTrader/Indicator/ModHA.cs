/*
 * Draws a modified Heikin-Ashi chart over the price panel, coloring each candle up, down or
 * warning. OnBarUpdate builds Heikin-Ashi open and close values plus widened high/low extents for
 * every bar. It then calls FibByBar twice, with two look-back lengths, and stores a color code in
 * Direction. With MAPaintMode on, the color comes from a Heikin-Ashi moving average instead. Plot
 * walks the visible bars, turns the stored series into pixel positions, and passes them to
 * DrawCandle (framed candle with wicks) or DrawBar (filled body only).
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Windows.Forms;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Design;
#endregion
namespace NinjaTrader.Indicator
{
    /// <summary>
    /// modified Heikin-Ashi technique compares current bar open to close range with prior bars...if current is within prior then color remains the same 
    /// </summary>
    [Description("modified Heikin-Ashi technique compares current bar open to close range with prior bars...if current is within prior then color remains the same ")]
    [Gui.Design.DisplayName(" Modified Heikin-Ashi")]
    public class ModHA : Indicator
    {
        #region Variables
        /// <summary>
        /// Moving-average period; it is only read when MAPaintMode is on, as the second argument to
        /// HeikenAshiMA.
        /// </summary>
        private int mAPeriod = 3; 
		private int mAMethod = 1; 
        private bool _candlebar; 
        private int _mincompbars; 
        /// <summary>
        /// This initializer does not last: Initialize sets MaxCompBars to 0 through the property.
        /// </summary>
        private int _maxcompbars = 6; 
        /// <summary>
        /// Fill brushes are rebuilt from the matching pen's color whenever PenUp, PenDown or
        /// PenWarning is set, so fills follow the user's pen choices.
        /// </summary>
        private SolidBrush brushDown; 
        private Pen penDown = new Pen(Color.Red); 
        private Pen penFrame = new Pen(Color.Black); 
        private Pen penUp = new Pen(Color.LightGreen); 
        private Pen penWarning = new Pen(Color.Yellow); 
		private SolidBrush brushUp;
        private SolidBrush brushWarning;
		/// <summary>
		/// Heikin-Ashi open for each bar; each value depends on the previous bar's haOpen and
		/// haClose.
		/// </summary>
		private DataSeries haOpen; 
        /// <summary>
        /// Color code per bar: 1 = up brush, 2 = down brush, anything else = warning brush.
        /// </summary>
        private DataSeries direction; 
        /// <summary>
        /// Bar top used for painting, the largest of the raw high, haOpen and haClose.
        /// </summary>
        private DataSeries highMax; 
        private DataSeries lowMin; 
        /// <summary>
        /// Per-bar results of FibByBar for the MinCompBars look-back (upBar) and the MaxCompBars
        /// look-back (dnBar). FibByBar reads older values from these series, so they must be set on
        /// every bar.
        /// </summary>
        private DataSeries upBar; 
        private DataSeries dnBar; 
        private DataSeries haClose; 
        private bool _mapaintmode; // Default setting for MAPaintMode
        #endregion

        public ModHA()
        {}

        /// <summary>
        /// Return the painted width in pixels for a bar, based on the current ChartStyles. 
        /// </summary>
        public int GetBarPaintWidth(int barWidth) { return (int)(penFrame.Width + (2 * barWidth) + (2 * penFrame.Width)); }

        protected override void Initialize()
        {
            // PenWarning still holds its field default here, so the warning brush starts out
            // yellow.
            this.brushDown = new SolidBrush(Color.Red);
            this.brushWarning = new SolidBrush(this.PenWarning.Color);
            this.brushUp = new SolidBrush(Color.LightGreen);
            // These go through the property setters, so brushUp and brushDown are disposed and
            // rebuilt from these pen colors.
            this.PenUp = new Pen(Color.LightGreen);
            this.PenDown = new Pen(Color.Red);
            this.PenFrame = new Pen(Color.Black, 1);
            // Each DataSeries(this) keeps one value per bar, aligned with the indicator's bars, so
            // [i] reads i bars back.
            this.highMax = new DataSeries(this);
            this.lowMin = new DataSeries(this);
            this.haClose = new DataSeries(this);
            this.haOpen = new DataSeries(this);
            this.dnBar = new DataSeries(this);
            this.upBar = new DataSeries(this);
            this.direction = new DataSeries(this);
            // These values replace the field initializers: candle painting is on, the down
            // look-back is 0 and the up look-back is 6.
            CandleBar = true;
            this.MaxCompBars = 0;
            this.MinCompBars = 6;
            // Draws on the price panel instead of a separate panel.
            Overlay = true;
            VendorLicense("MileZa", "Patac1", "", "");
        }

        /// <summary>
        /// Extends the raw high to cover the Heikin-Ashi body, so the painted wick always reaches
        /// past both body edges.
        /// </summary>
        private double MaximumHigh(double value1, double value2, double value3)
        {
            return Math.Max(value1, Math.Max(value2, value3));
        }

        private double MininumLow(double value1, double value2, double value3)
        {
            return Math.Min(value1, Math.Min(value2, value3));
        }

        #region ---Copied from Built-in Plot() Method---

        /// <summary>
        /// Returns 1 (up) when the current HA close is above the HA open, otherwise 2. The
        /// exception is when the current open and close both lie inside the open-close range of an
        /// earlier bar within the look-back: then it copies that bar's stored code from holder. The
        /// loop keeps going after a match, so the oldest matching bar wins. With period 0 or 1 the
        /// loop never runs and the result is the plain up/down test. The result is written into
        /// holder for the current bar.
        /// </summary>
        private int FibByBar(DataSeries HA_open, DataSeries HA_close, DataSeries holder, int period)
        {
            int holder1;
            holder1 = 0;

            // Set initial bar's direction
            if (HA_close[0] > this.haOpen[0]) holder1 = 1; else holder1 = 2;

            // Run back through the periods of the indicator to look for change in direction
            for (int i = 1; i < period; i++)
            {
                // Do not search if there are no bars to search for HA close or HA open
                if (CurrentBar - i > 0)
                {
                    // Use old-fashioned min and max for actual range calculation
                    // as the low and high of the candle is not erally indicative
                    // of the upper and lower bounds
                    double hAcandleHigh = HA_close[i];
                    double hAcandleLow = this.haOpen[i]; 
                    // If the open and close are both within the most recent bar range
                    // then we are sideways with the same previous direction
                    if (this.haOpen[0] <= Math.Max(hAcandleHigh, hAcandleLow) && this.haOpen[0] >= Math.Min(hAcandleHigh, hAcandleLow) && HA_close[0] <= Math.Max(hAcandleHigh, hAcandleLow) && HA_close[0] >= Math.Min(hAcandleHigh, hAcandleLow))
                    { holder1 = (int)holder[i]; }
                }
            }

            // Must be stored every bar, because later bars copy holder[i] when they are inside
            // this bar's range. That is how a color carries forward through a sideways stretch.
            holder.Set(holder1);
            return holder1;
        }

        /// <summary>
        /// This method recalculates the indicator values.
        /// </summary>
        protected override void OnBarUpdate()
        {
            // Making the standard bars transparent leaves only the custom Plot drawing visible
            // when CandleBar is on.
            if (this.CandleBar) BarColor = Color.Transparent;

            if (Bars == null) return;

            if (CurrentBar == 0)
            {
                // HA close is the average of OHLC. For example, O=10, H=14, L=8, C=12 gives 44/4 =
                // 11.
                this.haClose.Set((Open[0] + High[0] + Low[0] + Close[0]) / 4);
                // The first bar has no earlier HA values, so the raw open seeds the recurrence.
                this.haOpen.Set(Open[0]);
            }
            else
            {
                this.haClose.Set((Open[0] + High[0] + Low[0] + Close[0]) / 4);
                // HA open is the midpoint of the previous HA open and close. For example, a
                // previous 10 and 11 give 10.5.
                this.haOpen.Set((this.haOpen[1] + this.haClose[1]) / 2);
            }

            this.highMax.Set(MaximumHigh(High[0], this.haOpen[0], this.haClose[0]));
            this.lowMin.Set(MininumLow(Low[0], this.haOpen[0], this.haClose[0]));    
            
            // 20071031 - Using FibByBar() to get the color
            int upCount = FibByBar(this.haOpen, this.haClose, this.upBar, this.MinCompBars);
            // With the defaults from Initialize (MaxCompBars = 0) this is just the plain
            // close-versus-open direction, while upCount uses a 6-bar look-back.
            int dnCount = FibByBar(this.haOpen, this.haClose, this.dnBar, this.MaxCompBars);
            // 3 selects the warning brush in the draw methods. It stays when the two counts
            // disagree; for example, upCount 1 and dnCount 2 give 3.
            double tmp = 3;

            // if the Min-Max count values are the same, we are trendy, otherwise sideways								
            if (upCount == 1 && dnCount == 1) tmp = 1;
            if (upCount == 2 && dnCount == 2) tmp = 2;
            if (upCount != dnCount) tmp = 3;

            // override to use ha ma colors
            if (this.MAPaintMode)
            {
                // Replaces the computed code completely: 2 (down) when the HA moving average's
                // open is above its close, otherwise 1.
                HeikenAshiMA mA1 = HeikenAshiMA(this.MAMethod, this.MAPeriod); // HA Based MA
                double xMA1 = HeikenAshiMA(this.MAMethod, this.MAPeriod)[0];
                tmp = mA1.HAOpen[0] > mA1.HAClose[0] ? 2 : 1;
            }	
           
            this.direction.Set(tmp);			
        }

        // Alternate PaintBar
        internal void DrawBar(System.Drawing.Graphics graphics, Color PrintColor, int hA_color, double hA_open, double hA_low, double hA_high, double hA_close, int x, int typicalBarLocationY, int paintHeight, int width, int compCount)
        {
            Brush brushOpen;

            // Pixel offsets of close and open above the bar's low, from 0 at lowMin up to
            // paintHeight at highMax. For example, low 8, high 14, close 11 and paintHeight 60
            // give 30. A zero range sets both to 0, so no body is drawn.
            int yClose = ((hA_high - hA_low) == 0) ? 0 : (int)(((hA_close - hA_low) / (hA_high - hA_low)) * paintHeight);
            int yOpen = ((hA_high - hA_low) == 0) ? 0 : (int)(((hA_open - hA_low) / (hA_high - hA_low)) * paintHeight);

            // set up bar open
            if (hA_color == 1) brushOpen = this.brushUp;
            else if (hA_color == 2) brushOpen = this.brushDown;
            else brushOpen = this.brushWarning;
            // Next line added 20071031 so the x variable result
            // aligns with candle lines.  Does NOT account for possibly three
            // more pixels on the right edge defining the angle line factoring
            // the 'closeness' of the low and open LT that distinguishes
            // main candle body from the bounding 'shadow' around it.
            // \20071031
            x = x - 1;	
            // The reduced width goes into GetBarPaintWidth, which doubles it, so the body comes
            // out 4 pixels narrower than a DrawCandle body.
            width = width - 2;		// 20071102 Account for border/frame      
            if (yClose != yOpen)
            {
                // Fills the body only, with no frame or wicks, from the higher of the two offsets
                // down to the lower.
                graphics.FillRectangle(brushOpen, x - (GetBarPaintWidth(width) / 2) + 1, typicalBarLocationY + paintHeight - Math.Max(yOpen, yClose) + 1, (GetBarPaintWidth(width) - 2), (Math.Abs(yOpen - yClose)) - 1);	// body of candle
            }
        }

        // Original PaintBar
        internal void DrawCandle(System.Drawing.Graphics graphics, Color PrintColor, int hA_color, double hA_open, double hA_low, double hA_high, double hA_close, int x, int typicalBarLocationY, int paintHeight, int width, int compCount)
        {
            Brush brushOpen;

            // Uses the same 0..paintHeight scaling as DrawBar. typicalBarLocationY is the pixel
            // row of the bar's high.
            int yClose = ((hA_high - hA_low) == 0) ? 0 : (int)(((hA_close - hA_low) / (hA_high - hA_low)) * paintHeight);
            int yOpen = ((hA_high - hA_low) == 0) ? 0 : (int)(((hA_open - hA_low) / (hA_high - hA_low)) * paintHeight);
            
            // set up bar open
            if (hA_color == 1) brushOpen = this.brushUp;
            else if (hA_color == 2) brushOpen = this.brushDown;
            else brushOpen = this.brushWarning;

            // When open and close land on the same pixel row, a horizontal frame line is drawn
            // instead of a zero-height body.
            if (yClose == yOpen)
                graphics.DrawLine(
                this.PenFrame,
                x - (GetBarPaintWidth(width) / 2),
                typicalBarLocationY + paintHeight - Math.Max(yOpen, yClose),
                x + (GetBarPaintWidth(width) / 2),
                typicalBarLocationY + paintHeight - Math.Max(yOpen, yClose));
                // 20070914 - Best way to draw line-bars is to draw them separately
                // 	Yes, do not forget to -1 before painting
            else
            {
                // Frame first, then a fill inset by one pixel on each side, so the frame color
                // stays visible around the body.
                graphics.DrawRectangle(
                this.PenFrame,
                x - (GetBarPaintWidth(width) / 2),
                typicalBarLocationY + paintHeight - Math.Max(yOpen, yClose),
                GetBarPaintWidth(width) - 1,
                Math.Abs(yOpen - yClose));

                graphics.FillRectangle(
                brushOpen, 
                x - (GetBarPaintWidth(width) / 2) + 1, 
                typicalBarLocationY + paintHeight - Math.Max(yOpen, yClose) + 1, 
                (GetBarPaintWidth(width) - 2), 
                (Math.Abs(yOpen - yClose)) - 1);
            }

            // Upper wick, drawn only when the body top is below the bar's high: it runs from the
            // high down to the body top.
            if (Math.Max(yClose, yOpen) < paintHeight)
                graphics.DrawLine(
                this.PenFrame, 
                x, 
                typicalBarLocationY, 
                x, 
                typicalBarLocationY + paintHeight - Math.Max(yClose, yOpen));

            // Lower wick, drawn only when the body bottom is above the bar's low: it runs from the
            // low up to the body bottom.
            if (Math.Min(yClose, yOpen) > 0)
                graphics.DrawLine(
                this.PenFrame, 
                x, 
                typicalBarLocationY + paintHeight, 
                x, 
                typicalBarLocationY + paintHeight - Math.Min(yClose, yOpen));
        }

        #endregion

        public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
        {
            // This width only sets the x offset. The body width comes from ChartControl.BarWidth
            // through this class's GetBarPaintWidth.
            int barWidth = this.ChartControl.ChartStyle.GetBarPaintWidth(this.ChartControl.BarWidth);

            for (int barsPainted = 0; barsPainted < this.ChartControl.BarsPainted; barsPainted++)
            {
                // If this bar is outside of available history, then skip it.
                int index = this.ChartControl.LastBarPainted - this.ChartControl.BarsPainted + 1 + barsPainted;
                if (index < 0 || index >= Bars.Count) continue;

                // The last slot (barsPainted = BarsPainted − 1) lands at CanvasRight −
                // BarMarginRight − barWidth/2 + 1. Each earlier slot moves one BarSpace to the
                // left.
                int x = ChartControl.CanvasRight - ChartControl.BarMarginRight																// Start from the right
                        - barWidth / 2																										// Start at bar 'zero'
                        - ((ChartControl.BarsPainted - 1) * ChartControl.BarSpace)															// Move left for each bar painted
                        + barsPainted * ChartControl.BarSpace																				// Move right for each bar painted
                        + 1;																												// Start at 1 for bar count start

                // The y argument is the pixel row of highMax in the min..max price scale. The
                // height argument is the pixel span of highMax − lowMin on the same scale.
                if (this.CandleBar) DrawCandle(
                    graphics, 
                    Color.Red, 
                    (int)Direction.Get(index), 
                    haOpen.Get(index),	
                    lowMin.Get(index), 
                    highMax.Get(index), 
                    haClose.Get(index), 
                    x, 
                    bounds.Y + bounds.Height - (int)((highMax.Get(index) - min) / ChartControl.MaxMinusMin(max, min) * bounds.Height), 
                    (int)((highMax.Get(index) - lowMin.Get(index)) / ChartControl.MaxMinusMin(max, min) * bounds.Height), 
                    ChartControl.BarWidth, 
                    index);
                else DrawBar(
                    graphics, 
                    Color.Red, 
                    (int)Direction.Get(index), 
                    haOpen.Get(index), 
                    lowMin.Get(index), 
                    highMax.Get(index), 
                    haClose.Get(index), 
                    x, 
                    bounds.Y + bounds.Height - (int)((highMax.Get(index) - min) / ChartControl.MaxMinusMin(max, min) * bounds.Height), 
                    (int)((highMax.Get(index) - lowMin.Get(index)) / ChartControl.MaxMinusMin(max, min) * bounds.Height), 
                    ChartControl.BarWidth, 
                    index);
            } 
        } // end major sub indicator (Plot)		
                #region Properties
                /// <summary>
                /// Selects DrawCandle (true) or DrawBar (false) in Plot. When true, it also hides
                /// the standard bars in OnBarUpdate.
                /// </summary>
                [Description("CompBars")]
        [Category("Paint Type")]
        public bool CandleBar
        {
            get { return this._candlebar; }
            set { this._candlebar = value; }
        }

        [Category("Paint Type")]
        [Description("HAMA PaintMode")]
        public bool MAPaintMode
        {
            get { return this._mapaintmode; }
            set { this._mapaintmode = value; }
        }

        [Description("MinCompBars")]
        [Category("Parameters")]
        public int MinCompBars
        {
            get { return this._mincompbars; }
            // Negative values are clamped to 0. Any value below 2 turns off the look-back in
            // FibByBar.
            set { this._mincompbars = Math.Max(0, value); }
        }

        [Description("MaxCompBars")]
        [Category("Parameters")]
        public int MaxCompBars
        {
            get { return this._maxcompbars; }
            set { this._maxcompbars = Math.Max(0, value); }
        }

        [Description("Pen for down bar."), Category("Bar Colors"), Browsable(true), XmlIgnore()]
        [VisualizationOnly]
        [Gui.Design.DisplayName("Down Color")]
        [Editor(typeof(PenEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(PenConverter))]
        public Pen PenDown
        {
            get { return this.penDown; }
            // The old brush is disposed before a new one is made from the new pen's color, so
            // fills follow the pen.
            set { 
                this.penDown = value; 
                if (brushDown != null) brushDown.Dispose();
                brushDown = new SolidBrush(value.Color); // 20070914
            }
        }

        [Browsable(false)]
        public SerializablePen PenDownSerialize
        {
            // Pen properties are XmlIgnore, so settings are saved and restored through these
            // SerializablePen wrappers, which go through the pen setters.
            get { return SerializablePen.FromPen(PenDown); }
            set { PenDown = SerializablePen.ToPen(value); }
        }

        [Description("Pen for frame"), Category("Bar Colors"), Browsable(true), XmlIgnore()]
        [VisualizationOnly]
        [Gui.Design.DisplayName("Frame Color")]
        [Editor(typeof(PenEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(PenConverter))]
        public Pen PenFrame
        {
            get { return this.penFrame; }
            // Unlike the other pens, no brush depends on this one; it is used directly for frames
            // and wicks.
            set { this.penFrame = value; }
        }

        [Browsable(false)]
        public SerializablePen PenFrameSerialize
        {
            get { return SerializablePen.FromPen(PenFrame); }
            set { PenFrame = SerializablePen.ToPen(value); }
        }

        [Description("Pen for up bar."), Category("Bar Colors"), Browsable(true), XmlIgnore()]
        [VisualizationOnly]
        [Gui.Design.DisplayName("Up Color")]
        [Editor(typeof(PenEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(PenConverter))]
        public Pen PenUp
        {
            get { return this.penUp; }
            set { 
                this.penUp = value;
                if (this.brushUp != null) this.brushUp.Dispose();
                this.brushUp = new SolidBrush(value.Color); // 20070914
            }
        }

        [Browsable(false)]
        public SerializablePen PenUpSerialize
        {
            get { return SerializablePen.FromPen(PenUp); }
            set { PenUp = SerializablePen.ToPen(value); }
        }

        [Description("Pen for warning bar."), Category("Bar Colors"), Browsable(true), XmlIgnore()]
        [Gui.Design.DisplayName("Warning Color")]
        [VisualizationOnly]
        [Editor(typeof(PenEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(PenConverter))]
        public Pen PenWarning
        {
            get { return this.penWarning; }
            set
            {
                this.penWarning = value;
                if (this.brushWarning != null) this.brushWarning.Dispose();
                this.brushWarning = new SolidBrush(value.Color); // 20070914
            }
        }

        [Browsable(false)]
        public SerializablePen PenWarningSerialize
        {
            get { return SerializablePen.FromPen(PenWarning); }
            set { PenWarning = SerializablePen.ToPen(value); }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public DataSeries Direction
        {
            // Read-only view of the per-bar color code that Plot reads for each painted bar.
            get { return this.direction; }
        }

        [Description("Numbers of bars used for calculations")]
        [Category("HAMA Color Parameters")]
        public int MAPeriod
        {
            get { return this.mAPeriod; }
            // Clamped to at least 1 before it reaches HeikenAshiMA.
            set { this.mAPeriod = Math.Max(1, value); }
        }

        [Category("HAMA Color Parameters"), Description("1 - EMA, 2 WMA")]
        public int MAMethod
        {
            get { return this.mAMethod; }
            // Clamped to at least 1 and passed unchanged as HeikenAshiMA's first argument.
            set { this.mAMethod = Math.Max(1, value); }
        }
        #endregion
    }

    public partial class Indicator
    {
        /// <summary>
        /// modified Heikin-Ashi technique compares current bar open to close range with prior bars
        /// </summary>
        public ModHA ModHA(IDataSeries input, int maxCompBars, int minCompBars)
        {
            // Sets the input series and both look-back lengths before handing the instance to Run,
            // which returns the indicator for use.
            ModHA indicator = new ModHA();
            indicator.Input = input;
            indicator.MaxCompBars = maxCompBars;
            indicator.MinCompBars = minCompBars;
            return Run(indicator);
        }
    }
}
