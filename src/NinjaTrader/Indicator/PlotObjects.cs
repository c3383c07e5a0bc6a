/*
 * Keeps a tag-keyed set of chart drawings (lines, rectangles, ellipses, text and point markers)
 * that callers add in bars-ago terms and that are later measured and painted with GDI+. Each Add
 * method resolves bars-ago against the current bar and passes the plot to RegisterPlot, which
 * replaces any plot with the same tag and keeps markers in a StartBar-sorted list. AdjustMarkers
 * restacks markers sharing a bar and side before GetMinMaxValues widens the price range and Render
 * paints plots near the visible bars. With history enabled, plots that leave the live set or are
 * archived are also kept in a history list.
 */
#region Using declarations
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.Indicator
{
	public partial class PlotObjects
	{
		/// <summary>
		/// Primary store with one plot per tag; every measuring and drawing pass iterates this
		/// dictionary, not plotList.
		/// </summary>
		internal Dictionary<string, PlotObject> PlotsByTag	= new Dictionary<string, PlotObject>();
		/// <summary>
		/// Holds only MarkerPlot instances, sorted by StartBar ascending; AdjustMarkers casts every
		/// element to MarkerPlot, so non-markers must never be added here.
		/// </summary>
		private List<PlotObject> plotList					= new List<PlotObject>();
		/// <summary>
		/// Raised whenever the marker set changes and cleared by AdjustMarkers, so passes with no
		/// changes skip the quadratic restacking.
		/// </summary>
		private bool markersNeedRecalc						= true;
		/// <summary>
		/// Maps stored bar numbers to chart bar indexes and supplies LastBar for clamping.
		/// </summary>
		internal IBarInfo BarInfo;
		public int CurrentBar
		{
			get { return currentBar; }
		}
		/// <summary>
		/// Stays -1 until AdvanceToBar is called, so ToBarIndex yields negative bars before then.
		/// </summary>
		private int currentBar								= -1;
		/// <summary>
		/// Whenever this is true HistoricalPlots is non-null, because the flag is only set through
		/// SetHistoryEnabled, which creates the collections first.
		/// </summary>
		private bool useForBackup							= false;
		internal int PlotCursor								= -1;
		internal IEnumerator<string> TagCursor				= null;
		/// <summary>
		/// Receives plots that are replaced, removed, cleared or archived while history is enabled;
		/// a plot already flagged IsArchived is not added again by remove, replace or clear.
		/// </summary>
		internal List<PlotObject> HistoricalPlots;
		internal Dictionary<long, PlotObject> HistoricalPlotsById;
		internal Dictionary<long, long> HistoricalBarMap;
		
		internal ChartControl          	Chart;
		
		/// <summary>
		/// Wraps the indicator in an IndicatorBarInfo, whose bar numbers are used unchanged.
		/// </summary>
		internal PlotObjects(Indicator ind, ChartControl chartControl)
		{
			BarInfo = new IndicatorBarInfo(ind);
			Chart = chartControl;
		}
		
		/// <summary>
		/// Accepts any IBarInfo, so stored bar numbers can be mapped differently from the
		/// indicator's own.
		/// </summary>
		internal PlotObjects(IBarInfo barInfo, ChartControl chartControl)
		{	
			this.BarInfo = barInfo;
			Chart = chartControl;
		}
		
		internal bool GetHistoryEnabled()
		{
			return useForBackup;
		}
		/// <summary>
		/// Turning history on creates the three history collections once; turning it off keeps them
		/// and their contents.
		/// </summary>
		internal void SetHistoryEnabled(bool value)
		{
			useForBackup = value;
			if (useForBackup && HistoricalPlots == null)
			{
				HistoricalPlots = new List<PlotObject>();
				HistoricalPlotsById = new Dictionary<long, PlotObject>();
				HistoricalBarMap = new Dictionary<long, long>();
			}
		}
		
		/// <summary>
		/// Must be called as each bar is processed, since every bars-ago argument in the Add
		/// methods is resolved against this bar.
		/// </summary>
		internal void AdvanceToBar(int bar)
		{
			currentBar = bar;
			
			if (useForBackup)
			{
				PlotCursor = 0;
				TagCursor = null;
			}
		}
		/// <summary>
		/// Repoints bar info and chart without touching existing plots, so their stored absolute
		/// bar numbers are reused as they are.
		/// </summary>
		internal void SetSource(Indicator ind, ChartControl chartControl)
		{
			BarInfo = new IndicatorBarInfo(ind);
			Chart = chartControl;
		}
		/// <summary>
		/// Plots not yet archived are copied to history before both collections are emptied;
		/// markersNeedRecalc is left alone because an empty plotList needs no stacking.
		/// </summary>
		internal void ClearPlots()
		{
			if(useForBackup)
				foreach(PlotObject plot in PlotsByTag.Values)
					if(!plot.IsArchived)
						HistoricalPlots.Add(plot);
			PlotsByTag.Clear();
			plotList.Clear();
		}
		/// <summary>
		/// A missing tag is ignored; the flag is raised because removing a marker changes the
		/// stacks of markers on the same bar.
		/// </summary>
		internal void RemovePlot(string tag)
		{
			if(PlotsByTag.ContainsKey(tag))
			{
				PlotObject remove = PlotsByTag[tag];
				PlotsByTag.Remove(tag);
				plotList.Remove(remove);
				markersNeedRecalc = true;
				
				if(useForBackup && !remove.IsArchived)
					HistoricalPlots.Add(remove);
			}
		}
		/// <summary>
		/// Returns null for an unknown tag rather than throwing.
		/// </summary>
		internal PlotObject GetPlot(string tag)
		{
			if(PlotsByTag.ContainsKey(tag))
			{
				return PlotsByTag[tag];
			}
			
			return null;
		}
		#region Plot methods
		/// <summary>
		/// Converts a bars-ago offset to an absolute bar: with currentBar 100, barsAgo 3 gives 97
		/// and barsAgo -2 gives 102.
		/// </summary>
		internal int ToBarIndex(int barsAgo)
		{
			return currentBar - barsAgo;
		}
		internal LinePlot AddLine(string tag, int startBars, double startY, int endBars, double endY, Color color)
		{
			return AddStyledLine(tag, startBars, startY, endBars, endY, color, DashStyle.Solid, 1);	
		}
		/// <summary>
		/// Both ends are converted from bars-ago; registering under an existing tag replaces that
		/// plot.
		/// </summary>
		internal LinePlot AddStyledLine(string tag, int startBars, double startY, int endBars, double endY, Color color, DashStyle dashStyle, double width)
		{
			LinePlot res = new LinePlot(tag, ToBarIndex(startBars), startY, ToBarIndex(endBars), endY, color, dashStyle, width);
			RegisterPlot(res);
			return res;
		}
		/// <summary>
		/// Passing Color.Empty as the back colour means no fill brush is created, so only the
		/// outline is drawn.
		/// </summary>
		internal RectanglePlot AddRectangle(string tag, int startBars, double startY, int endBars, double endY, Color color)
		{
			return AddFilledRectangle(tag, startBars, startY, endBars, endY, color, Color.Empty, 0);	
		}
		internal RectanglePlot AddFilledRectangle(string tag, int startBars, double startY, int endBars, double endY, Color color, Color backColor, double opacity)
		{
			RectanglePlot res = new RectanglePlot(tag, ToBarIndex(startBars), startY, ToBarIndex(endBars), endY, color, backColor, opacity);
			RegisterPlot(res);
			return res;
		}
		internal EllipsePlot AddFilledEllipse(string tag, int startBars, double startY, int endBars, double endY, Color color, Color backColor, double opacity)
		{
			EllipsePlot res = new EllipsePlot(tag, ToBarIndex(startBars), startY, ToBarIndex(endBars), endY, color, backColor, opacity);
			RegisterPlot(res);
			return res;
		}
		internal TextPlot AddText(string tag, string text, int startBars, double startY, Color color)
		{
			// Defaults to Arial 8 centred text with no fill; the Color.Empty given as textColor
			// becomes the border pen colour, as explained on AddFormattedText.
			return AddFormattedText(tag, text, startBars, startY, color, new Font("Arial", 8), StringAlignment.Center, Color.Empty, Color.Empty, 0);
		}
		/// <summary>
		/// Arguments reach TextPlot positionally: this method's color lands in the constructor's
		/// textColor slot and becomes the text brush colour, while textColor lands in the color
		/// slot and becomes the border pen colour.
		/// </summary>
		internal TextPlot AddFormattedText(string tag, string text, int startBars, double startY, Color color, Font font, StringAlignment alignment, Color textColor, Color backColor, int opacity)
		{
			TextPlot res = new TextPlot(tag, text, font, alignment, ToBarIndex(startBars), startY, color, textColor, backColor, opacity);
			RegisterPlot(res);
			return res;
		}
		/// <summary>
		/// Unlike the other Add methods, startBars and startY are stored without ToBarIndex,
		/// because AlignedTextPlot reads StartBar and StartPrice as pixel offsets from the drawing
		/// bounds rather than as a bar and a price.
		/// </summary>
		internal AlignedTextPlot AddAlignedText(
			string tag, 
			string text, 
			int startBars, 
			double startY, 
			Color color, 
			Font font, 
			StringAlignment textAlignment, 
			StringAlignment xAlignment, 
			StringAlignment yAlignment, 
			Color textColor, 			
			Color backColor, 
			int opacity)
		{
			AlignedTextPlot res = new AlignedTextPlot(tag, text, font, textAlignment, startBars, startY, color, textColor, backColor, opacity);
			res.HorizontalAlignment = xAlignment;
			res.VerticalAnchor = yAlignment;
			// The same yAlignment sets both where the anchor sits (VerticalAnchor) and how the
			// label is placed around it (VerticalAlignment).
			res.VerticalAlignment = yAlignment;
			RegisterPlot(res);
			return res;
		}
		/// <summary>
		/// Joins the sorted marker list and is counted for stacking, though SquarePlot draws itself
		/// without using StackOffset.
		/// </summary>
		internal MarkerPlot AddSquare(string tag, int startBars, double startY, Color color)
		{
			SquarePlot res = new SquarePlot(tag, ToBarIndex(startBars), startY, color);
			RegisterPlot(res);
			return res;
		}
		internal DiamondPlot AddDiamond(string tag, int startBars, double startY, Color color)
		{
			DiamondPlot res = new DiamondPlot(tag, ToBarIndex(startBars), startY, color);
			RegisterPlot(res);
			return res;
		}
		internal DotPlot AddDot(string tag, int startBars, double startY, Color color)
		{
			DotPlot res = new DotPlot(tag, ToBarIndex(startBars), startY, color);
			RegisterPlot(res);
			return res;
		}
		/// <summary>
		/// The up flag sets both the arrow's pointing direction and the side it stacks and draws
		/// on.
		/// </summary>
		internal MarkerPlot AddArrow(string tag, int startBars, double startY, Color color, string text, bool up)
		{
			MarkerPlot plot = new ArrowPlot(tag, ToBarIndex(startBars), startY, color, text, up);
			
			RegisterPlot(plot);
			
			return plot;
		}
		/// <summary>
		/// The plot is registered under a generated tag built from a fixed prefix, the current bar
		/// and a suffix chosen by isLong, not under the tag argument, which becomes the marker's
		/// displayed text; so each bar holds at most one long and one short entry marker.
		/// </summary>
		internal ShapeMarker AddDirectionalMarker(string tag, int startBars, double startY, bool isLong, double firstPrice, double secondPrice)
		{
			return CreateMarker(NativeLoader.DecodeBase64Unicode("RQBOAFQAUgBZADoA") + currentBar.ToString() + (isLong ? NativeLoader.DecodeBase64Unicode("TAA=") : NativeLoader.DecodeBase64Unicode("UwA=")), tag, startBars, startY, isLong, firstPrice, secondPrice);
		}
		/// <summary>
		/// For a long marker the dot is drawn at secondPrice, for a short one at firstPrice; startY
		/// positions the shape itself.
		/// </summary>
		internal ShapeMarker CreateMarker(string targetTag, string tag, int startBars, double startY, bool isLong, double firstPrice, double secondPrice)
		{
			ShapeMarker plot = new DirectionalShapeMarker(targetTag, tag, ToBarIndex(startBars), isLong ? secondPrice : firstPrice, startY, isLong);
			
			RegisterPlot(plot);
			
			return plot;
		}
		/// <summary>
		/// Removes both entry markers for the current bar using the same generated tags as
		/// AddDirectionalMarker, so it must run while currentBar still equals the bar they were
		/// added on.
		/// </summary>
		public void RemoveEntry()
		{
			string targetTag = NativeLoader.DecodeBase64Unicode("RQBOAFQAUgBZADoA") + currentBar.ToString();
			RemovePlot(targetTag + NativeLoader.DecodeBase64Unicode("TAA="));
			RemovePlot(targetTag + NativeLoader.DecodeBase64Unicode("UwA="));
		}
		/// <summary>
		/// The generated tag uses a different prefix and no direction suffix, so each bar holds one
		/// reversed marker and a second call on the same bar replaces the first.
		/// </summary>
		internal ShapeMarker AddReversedMarker(string tag, int startBars, double startY, bool fromLong, double firstPrice, double secondPrice)
		{
			return CreateReversedMarker(NativeLoader.DecodeBase64Unicode("RQBYAEkAVAA6AA==") + currentBar.ToString(), tag, startBars, startY, fromLong, firstPrice, secondPrice);
		}
		/// <summary>
		/// The dot price is firstPrice when fromLong is true and secondPrice otherwise, the
		/// opposite choice from CreateMarker.
		/// </summary>
		internal ShapeMarker CreateReversedMarker(string targetTag, string tag, int startBars, double startY, bool fromLong, double firstPrice, double secondPrice)
		{
			ShapeMarker res = new ReversedShapeMarker(targetTag, tag, ToBarIndex(startBars), fromLong ? firstPrice : secondPrice, startY, fromLong);

			RegisterPlot(res);
			
			return res;
		}
		/// <summary>
		/// Acts only when some plot is registered under target's tag; the plot stays in PlotsByTag
		/// and keeps being drawn, and IsArchived is set even with history off, which stops later
		/// remove, replace or clear from copying it to history.
		/// </summary>
		internal void ArchivePlot(PlotObject target)
		{	
			if(PlotsByTag.ContainsKey(target.Tag))
			{
				if(useForBackup && !target.IsArchived)
					HistoricalPlots.Add(target);
				target.IsArchived = true;
			}
		}
		/// <summary>
		/// Sets Owner, which GetXPos and ClampBarIndex dereference, so a plot must be registered
		/// before it is rendered.
		/// </summary>
		internal void RegisterPlot(PlotObject plot)
		{
			plot.Owner = this;
			
			// A replaced plot is dropped from plotList (no effect if it was not a marker) and sent
			// to history unless already archived.
			if (PlotsByTag.ContainsKey(plot.Tag))
			{
				PlotObject remove = PlotsByTag[plot.Tag];
				PlotsByTag[plot.Tag] = plot;
				plotList.Remove(remove);
				markersNeedRecalc = true;

				if (useForBackup && !remove.IsArchived)
					HistoricalPlots.Add(remove);
			} else
				PlotsByTag.Add(plot.Tag, plot);
			if(plot is MarkerPlot)
			{
				markersNeedRecalc = true;
				bool inserted = false;
				// Keeps plotList sorted by StartBar and places a new plot after existing ones with
				// an equal StartBar, so stacking order follows registration order; a plot at or
				// after the last bar is simply appended.
				if (plotList.Count == 0 || plotList[plotList.Count - 1].StartBar <= plot.StartBar)
				{
					plotList.Add(plot);
				} else 
				{
					// The scan starts at Count-2 because the last element is already known to be
					// later. Example: StartBars [3,5,5,8] with a new 5 stops at index 2 and
					// inserts at 3, giving [3,5,5,5,8]; a new 1 matches nothing and goes to index
					// 0.
					for (int i = plotList.Count - 2; i >= 0; i--)
					{
						if(plotList[i].StartBar <= plot.StartBar)
						{
							plotList.Insert(i + 1, plot);
							inserted = true;
							break;
						}
					}
					if(!inserted)
						plotList.Insert(0, plot);	
				}
			}
		}
		
		/// <summary>
		/// Extends LastBarPainted by the bars that fit in the right margin, rounded up: a 25 px
		/// margin with 10 px spacing adds 3 bars, so 500 becomes 503.
		/// </summary>
		private int GetEstimatedLastBarPainted()
		{
			return Chart.LastBarPainted + (int) Math.Ceiling((double)Chart.BarMarginRight / Chart.BarSpace);	
		}
		
		// recalc stacked markers based on the current plotList and startX values
		public void AdjustMarkers()
		{ 
			// Each marker is reset and initialized, so subclass values such as ShapeMarker's
			// larger VerticalOffset are in place, then compared with every earlier marker; since
			// those are already final, the last match on the same bar and side sets the offset.
			// Three textless up markers with VerticalOffset 7 on one bar get 0, 11 and 22.
			if (markersNeedRecalc)
			{
				for (int i = 0; i < plotList.Count; i++)
				{
					MarkerPlot start = (MarkerPlot)plotList[i];
					start.StackOffset = 0;
					start.Initialize();
					for (int j = 0; j < i; j++)
					{
						MarkerPlot compare = (MarkerPlot)plotList[j];
						start.AccumulateStack(compare);
					}
				}
				markersNeedRecalc = false;
			}			
		}
		#endregion
		#region GetMinMaxValues
		/// <summary>
		/// Widens min and max in place. A two-point plot counts when its EndBar is not before the
		/// first painted bar and its start is not past the margin-extended last bar; otherwise any
		/// plot counts when its start lies in the painted range, since &amp;&amp; binds tighter
		/// than ||.
		/// </summary>
		public void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
		{
			AdjustMarkers();
			foreach (PlotObject plot in PlotsByTag.Values)
			{
				if(plot is TwoPointPlot && chartControl.FirstBarPainted <= ((TwoPointPlot)plot).EndBar && (GetEstimatedLastBarPainted() >= BarInfo.GetBarIndex(plot.StartBar)) ||
				   plot != null && chartControl.FirstBarPainted <= BarInfo.GetBarIndex(plot.StartBar) && chartControl.LastBarPainted >= BarInfo.GetBarIndex(plot.StartBar))
					plot.GetMinMaxValues(chartControl, ref min, ref max);	
			}
		}
		#endregion
		
		/// <summary>
		/// Draws in PlotsByTag enumeration order, not StartBar order; antialiasing applies to the
		/// whole pass and the caller's smoothing mode is restored afterwards, while marker and
		/// square drawing switch it off locally.
		/// </summary>
		internal void Render(System.Drawing.Graphics graphics, Rectangle bounds, double min, double max)
		{
			AdjustMarkers();
			
			SmoothingMode oldSmoothingMode = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (PlotObject plot in PlotsByTag.Values)
			{
				// Clamped two-point plots compare their clamped start against the margin-extended
				// last bar, unclamped ones against LastBarPainted; single-point plots get 30 extra
				// bars past the right edge; AlignedTextPlot is always drawn because it is placed
				// in pixels, not bars.
				if(plot is TwoPointPlot && Chart.FirstBarPainted <= ((TwoPointPlot)plot).EndBar && ((plot.IsClamped && GetEstimatedLastBarPainted() >= plot.ClampBarIndex(plot.StartBar)) || (!plot.IsClamped && Chart.LastBarPainted >= BarInfo.GetBarIndex(plot.StartBar))) ||
				   plot != null && Chart.FirstBarPainted <= BarInfo.GetBarIndex(plot.StartBar) && Chart.LastBarPainted + 30 >= BarInfo.GetBarIndex(plot.StartBar) || plot is AlignedTextPlot)
				plot.Render(graphics, bounds, min, max);
			}
			graphics.SmoothingMode = oldSmoothingMode;
		}
		
		#region PlotObject
		/// <summary>
		/// PlotObject is the base class for objects drawn on the chart, such as lines, rectangles, text and markers.
		/// </summary>
		public abstract class PlotObject
		{
			/// <summary>
			/// Called by Render after Bounds, MinValue and MaxValue are set and OnInitialize has
			/// run once.
			/// </summary>
			internal abstract void Draw(Graphics graphics);
			
			// Parameters
			internal string Tag;
			/// <summary>
			/// Absolute bar number after ToBarIndex for most plots; AlignedTextPlot uses it as a
			/// horizontal pixel offset.
			/// </summary>
			internal int StartBar;
			internal double StartPrice;
			internal Color Color;
			/// <summary>
			/// When true, GetX and GetEndX cap bar numbers a few bars past the last bar; see
			/// ClampBarIndex.
			/// </summary>
			internal bool IsClamped = false;
			internal Rectangle Bounds;
			internal double MinValue;
			internal double MaxValue;
			/// <summary>
			/// Guards OnInitialize so the pens, brushes and polygons it builds are made once; later
			/// changes to colour or width fields do not reach them.
			/// </summary>
			internal bool IsInitialized;
			internal PlotObjects Owner;
			internal bool IsVisible = true;
			internal bool IsArchived = false;
			
			internal PlotObject(string tag, int startBars, double startY, Color color)
			{
				this.Tag = tag;
				this.StartBar = startBars;
				this.StartPrice = startY;
				this.Color = color;
				this.IsClamped = false;
				IsInitialized = false;
			}
			
			/// <summary>
			/// Contributes only StartPrice; hidden plots leave min and max unchanged.
			/// </summary>
			public virtual void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
			{
				if(IsVisible)
				{
					min = Math.Min(min, StartPrice);
					max = Math.Max(max, StartPrice);
				}
			}
			
			internal void Initialize()
			{
				if(!IsInitialized)
				{
					OnInitialize();
					IsInitialized = true;
				}
			}
			
			internal void Render(Graphics graphics, Rectangle area, double min, double max)
			{
				this.Bounds = area;
				MinValue = min;
				MaxValue = max;
				Initialize();
				Draw(graphics);
			}
			
			internal virtual void OnInitialize() { }
			
			/// <summary>
			/// Linear price-to-pixel mapping with higher prices nearer the top: Bounds.Y 0, Height
			/// 200, MinValue 100, MaxValue 110 and price 105 give 200 - 0.5*200 = 100; the range
			/// comes from ChartControl.MaxMinusMin.
			/// </summary>
			protected int GetYPos(double price)
			{
				return (int)(Bounds.Y + Bounds.Height - (price - MinValue) / ChartControl.MaxMinusMin(MaxValue, MinValue) * Bounds.Height);
			}
			/// <summary>
			/// int.MaxValue marks the canvas' right edge. Otherwise the last painted bar sits at
			/// CanvasRight - BarMarginRight - half the paint width and each earlier bar moves
			/// BarSpace left: 800, margin 20, width 6, LastBarPainted 100, spacing 8 and bar 98
			/// give 777 - 16 = 761.
			/// </summary>
			protected int GetXPos(int barNo)
			{
				if(barNo == int.MaxValue)
				{
					return Owner.Chart.CanvasRight;
				}
				else
				{
					int w = Owner.Chart.ChartStyle.GetBarPaintWidth(Owner.Chart.BarWidth);
					return Owner.Chart.CanvasRight - Owner.Chart.BarMarginRight - w/2 - Owner.Chart.LastBarPainted*Owner.Chart.BarSpace + Owner.BarInfo.GetBarIndex(barNo)*Owner.Chart.BarSpace;
				}
			}
			/// <summary>
			/// Caps x at LastBar plus the whole bars fitting in the right margin, rounded down
			/// unlike GetEstimatedLastBarPainted: LastBar 200, margin 25 and spacing 10 cap at 202.
			/// </summary>
			internal int ClampBarIndex(int x)
			{
				if(IsClamped)
					return Math.Min(x, Owner.BarInfo.LastBar + (int) Math.Floor((double)Owner.Chart.BarMarginRight / Owner.Chart.BarSpace));
				else
					return x;	
			}
			internal int GetX()
			{ return IsClamped ? GetXPos(ClampBarIndex(StartBar)) : GetXPos(StartBar); }
			internal int GetY()
			{ return GetYPos(StartPrice); }
			internal void SetClamped(bool value) { IsClamped = value; }
		}
		#endregion
		#region TwoPointPlot
		/// <summary>
		/// Adds an end point and a line pen to PlotObject; subclasses draw between the two points.
		/// </summary>
		internal abstract class TwoPointPlot : PlotObject
		{
			internal DashStyle LineDashStyle;
			internal float LineWidth;
			internal Pen LinePen;
			internal int EndBar;
			internal double EndPrice;
			/// <summary>
			/// Horizontal pixel shift applied to x by the line, rectangle and ellipse drawings.
			/// </summary>
			internal int XOffset;
			
			internal TwoPointPlot(string tag, int startBars, double startY, int endBars, double endY, Color color, DashStyle dashStyle, double width) : base(tag, startBars, startY, color)
			{
				this.EndBar = endBars;
				this.EndPrice = endY;
				this.LineDashStyle = dashStyle;
				this.LineWidth = (float)width;
			}
			
			/// <summary>
			/// The pen is built from Color, LineWidth and LineDashStyle at first render only.
			/// </summary>
			internal override void OnInitialize()
			{
				LinePen = new Pen(Color, LineWidth);
				LinePen.DashStyle = LineDashStyle;
			}
			
			public override void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
			{
				if(IsVisible)
				{
					base.GetMinMaxValues(chartControl, ref min, ref max);
					min = Math.Min(min, EndPrice);
					max = Math.Max(max, EndPrice);
				}
			}
			
			internal int GetEndX()
			{ 
					return IsClamped ? GetXPos(ClampBarIndex(EndBar)) : GetXPos(EndBar); 
			}
			internal int GetEndY()
			{ return GetYPos(EndPrice); }
		}
		#endregion
		#region MarkerPlot
		/// <summary>
		/// Point marker at StartBar and StartPrice with optional text; IsUp puts the shape below
		/// the price point, otherwise above, and markers sharing a bar and side are pushed apart by
		/// StackOffset.
		/// </summary>
		internal abstract class MarkerPlot : PlotObject
		{
			/// <summary>
			/// Shape relative to the price point; subclasses relying on the base Draw must fill it
			/// in OnInitialize.
			/// </summary>
			internal Point[] PolygonPoints;
			internal string Text;
			internal bool IsUp;
			internal int radius = 7;
			internal bool IsHollow;
			internal Font Font						= new Font("Arial", 8);
			internal StringFormat TextFormat		= new StringFormat();
			internal SolidBrush FillBrush;
			internal Pen OutlinePen;
			internal SolidBrush TextBrush; 
			internal int VerticalOffset;
			internal int StackOffset;
			internal int HorizontalOffset;
			internal int VerticalGap;
			internal bool HasOutline			= true;
			
			internal MarkerPlot(string tag, int startBars, double startY, Color color, string text, bool up) : base(tag, startBars, startY, color)
			{
				Text = text;
				IsUp = up;
				TextFormat.Alignment = StringAlignment.Center;
				OutlinePen = new Pen(color, 2);
				FillBrush = new SolidBrush(color);
				TextBrush = new SolidBrush(Color.Black);
				// Text gap defaults to radius; ShapeMarker raises it in OnInitialize.
				VerticalOffset = radius;
			}
			
			internal override void Draw(Graphics graphics)
			{
				int offsetY, textOffset = 0;
				SmoothingMode old = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.None;
				
				// Up markers sit 4 px plus gap and stack below the point with text beneath; down
				// markers mirror this above, lifting their text by its full multi-line height plus
				// 2 px so it ends above the shape.
				if (IsUp)
				{
					offsetY = 4 + VerticalGap + StackOffset;
					textOffset = VerticalOffset;
				}
				else
				{
					offsetY = -(4 + VerticalGap) - StackOffset;
					int textLines = 1;
					if(Text != null)
					{
						string[] lines = Text.Split('\n');
						textLines = lines.Length;
					}
					textOffset = -VerticalOffset - (int) Font.GetHeight() * textLines - 2;
				}
				int x = GetX() + HorizontalOffset;
				int y = GetY() + offsetY;
				// The stored points are moved to screen position for drawing and moved back
				// afterwards, so the shape stays relative to the origin for the next render.
				for(int j = 0; j < PolygonPoints.Length; j++)
					PolygonPoints[j].Offset(x, y);
				if(!IsHollow)
				{
					graphics.FillPolygon(FillBrush, PolygonPoints);
					if(HasOutline)
						graphics.DrawPolygon(Pens.Black, PolygonPoints);
				}
				else
					graphics.DrawPolygon(OutlinePen, PolygonPoints);
				
				for(int j = 0; j < PolygonPoints.Length; j++)
					PolygonPoints[j].Offset(-x, -y);
				
				if(Text != null)
					graphics.DrawString(Text, Font, TextBrush, x, y + textOffset, TextFormat);

				graphics.SmoothingMode = old;
			}
			
			// Height taken by this marker, including its text.
			internal int GetTotalHeight()
			{
				// With VerticalOffset 7 and no text this is 11; text adds one line height plus 2
				// regardless of how many lines it has.
				int height = VerticalOffset + 4;
				if(Text != null)
					height += (int) Font.GetHeight() + 2;
				return height;
			}
			// Stacks this marker above another marker on the same bar and side.
			internal void AccumulateStack(MarkerPlot other)
			{
				// Overwrites rather than adds, which works because AdjustMarkers passes earlier
				// markers in order and each already carries its own accumulated offset.
				if(StartBar == other.StartBar && IsUp == other.IsUp)
					StackOffset = other.StackOffset + other.GetTotalHeight();
			}
		}
		#endregion
		#region TextPlot
		/// <summary>
		/// Single-point label whose end equals its start; it draws at the end point with an
		/// optional fill and border sized to the measured text.
		/// </summary>
		internal class TextPlot : FilledTwoPointPlot
		{
			internal string Text;
			internal Font Font;
			internal Color TextColor;
			internal StringFormat TextFormat;
			internal int Padding;
			internal int AnchorBar;
			internal SolidBrush TextBrush;
			internal StringAlignment VerticalAlignment;
			
			internal TextPlot(string tag, string text, Font font, StringAlignment alignment, int startBars, double startY, Color textColor, Color color, Color backColor, int opacity) : base(tag, startBars, startY, startBars, startY, color, backColor, opacity)
			{
				Text = text;
				Font = font;
				TextColor = textColor;
				TextFormat = new StringFormat();
				TextFormat.Alignment = alignment;
				this.VerticalAlignment = StringAlignment.Center;
				EndBar = startBars;
				EndPrice = startY;
				Padding = 0;
			}

			/// <summary>
			/// Center centres one line height on the point; Far puts the label above it with
			/// Padding plus 2 px; Near puts it below with Padding plus 1 px.
			/// </summary>
			private int GetEffectiveLabelY()
			{
				if(VerticalAlignment == StringAlignment.Center)
					return GetY() - (int) (Font.GetHeight() / 2);
				else if(VerticalAlignment == StringAlignment.Far)
					return GetY() - (int) Font.GetHeight() - Padding - 2;
				else
					return GetY() + Padding + 1;
			}
							
			/// <summary>
			/// Shifts the box by the same rule StringFormat applies to the text: width 40 with
			/// Center alignment starts 20 px left of the end point, Far starts 39 px left, Near
			/// starts at it; height is trimmed by 1 px.
			/// </summary>
			internal RectangleF MeasureTextBounds(Graphics graphics, ChartControl chartControl)
			{
				SizeF size						= graphics.MeasureString(Text, Font);
			
				return new RectangleF(GetEndX() + AnchorBar + (TextFormat.Alignment == StringAlignment.Far ?  -size.Width + 1 : (TextFormat.Alignment == StringAlignment.Center ? -size.Width/2 : 0)), GetEffectiveLabelY(), size.Width, size.Height - 1);
			}
			
			internal override void OnInitialize()
			{
				base.OnInitialize();
				TextBrush					= new SolidBrush(TextColor);
			}
			
			/// <summary>
			/// Fill, then border, then text, so the text stays on top; box coordinates are
			/// truncated to whole pixels.
			/// </summary>
			internal override void Draw(Graphics graphics)
			{
				RectangleF bounds = MeasureTextBounds(graphics, Owner.Chart);
				if(BackBrush != null)
					graphics.FillRectangle(BackBrush, (int)bounds.X, (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
				
				if(LinePen.Width > 0 && LinePen.Color != Color.Empty)
					graphics.DrawRectangle(LinePen, (int)bounds.X, (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
				
				graphics.DrawString(Text, Font, TextBrush, GetEndX(), GetEffectiveLabelY(), TextFormat);
			}
		}
		#endregion
		#region FilledTwoPointPlot
		/// <summary>
		/// Two-point plot with an optional translucent fill whose opacity is on a 0 to 10 scale.
		/// </summary>
		internal abstract class FilledTwoPointPlot : TwoPointPlot
		{
			internal Color BackColor;
			internal double Opacity;
			internal SolidBrush BackBrush;
			
			internal FilledTwoPointPlot(string tag, int startBars, double startY, int endBars, double endY, Color color, Color backColor, double opacity) : base(tag, startBars, startY, endBars, endY, color, DashStyle.Solid, 1)
			{
				BackColor = backColor;
				Opacity = opacity;	
			}
			
			/// <summary>
			/// Alpha is 255*Opacity/10 clamped to 0..255, so opacity 4 gives 102 and 10 or more
			/// gives 255; a Color.Empty back colour leaves BackBrush null and the Draw methods skip
			/// the fill.
			/// </summary>
			internal override void OnInitialize()
			{
				base.OnInitialize();
				BackBrush						= null;
				if(BackColor != Color.Empty)
					BackBrush					= new SolidBrush(Color.FromArgb(Math.Min(255, Math.Max(0, (int)(255 * Opacity / 10.0))), BackColor));
			}
		}
		#endregion
		#region ArrowPlot
		internal class ArrowPlot : MarkerPlot
		{
			internal bool IsUpward;
			
			internal ArrowPlot(string tag, int startBars, double startY, Color color, string text, bool up) : base (tag, startBars, startY, color, text, up)
			{
				IsUpward = up;
			}

			/// <summary>
			/// Builds a triangle with its tip at the origin; upward arrows extend down by radius
			/// and downward ones up, and the extra shift moves it by radius when direction and side
			/// differ.
			/// </summary>
			internal override void OnInitialize()
			{
				base.OnInitialize();
				if (IsUpward)
				{
					PolygonPoints = new Point[]
					{
						new Point(0,0),
						new Point(-radius,radius),
						new Point(radius,radius)
					};
					if (!IsUp)
						for (int i = 0; i < PolygonPoints.Length; i++)
							PolygonPoints[i].Offset(0,-radius);
				} else 
				{
					PolygonPoints = new Point[]
					{
						new Point(0, 0),
						new Point(-radius, -radius),
						new Point(radius, -radius)
					};
					if (IsUp)
						for (int i = 0; i < PolygonPoints.Length; i++)
							PolygonPoints[i].Offset(0,radius);

				}
			}
		}
		#endregion
		#region ShapeMarker
		/// <summary>
		/// Marker with an arrow-like outline and an optional dot at Price; ShapeKind picks the
		/// outline and the constructor sets it to 1.
		/// </summary>
		internal class ShapeMarker : MarkerPlot
		{
			internal double Price;
			internal int ShapeKind;
		
			internal ShapeMarker(string tag, int startBars, double extreamPrice, double price, Color color, string text, bool up) : base (tag, startBars, extreamPrice, color, text, up)
			{
				ShapeKind = 1;
				Price = price;
			}
					
			/// <summary>
			/// VerticalOffset becomes 3*radius (21 with radius 7) and halfRadius floor(3.5) = 3;
			/// kind 1 is an arrow with a stem 2*halfRadius wide reaching 2*radius, kind 2 a plain
			/// triangle, any other kind a seven-point outline two radii tall.
			/// </summary>
			internal override void OnInitialize()
			{
				int halfRadius;	
				base.OnInitialize();
				VerticalOffset				= 3 * radius;
				halfRadius				= (int) Math.Floor(radius / 2.0);
				if (ShapeKind == 1)
				{
					if (IsUp) {
						PolygonPoints			= new Point[]
						{
							new Point(0,0),
							new Point(radius,radius),
							new Point(halfRadius,radius),
							new Point(halfRadius,radius * 2),
							new Point(-halfRadius,radius * 2),
							new Point(-halfRadius,radius),
							new Point(-radius,radius),
							new Point(0,0)
						};
					} 
					else {
						PolygonPoints			= new Point[]
						{
							new Point(-halfRadius, -radius * 2),
							new Point(halfRadius, -radius * 2),
							new Point(halfRadius, -radius),
							new Point(radius, -radius),
							new Point(0, 0),
							new Point(-radius, -radius),
							new Point(-halfRadius, -radius),
							new Point(-halfRadius, -radius * 2)
						};
					}
				}
				else if (ShapeKind == 2)
				{
					if (IsUp) {
						PolygonPoints			= new Point[]
						{
							new Point(0,0),
							new Point(-radius,radius),
							new Point(radius,radius)
						};
					}
					else {
						PolygonPoints			= new Point[]
						{
							new Point(0, 0),
							new Point(-radius, -radius),
							new Point(radius, -radius)
						};
					}
				}
				else
				{
					if (IsUp) {
						PolygonPoints			= new Point[]
						{
							new Point(0,0),
							new Point(-radius,radius),
							new Point(0,radius),
							new Point(-radius,2*radius),
							new Point(radius,2*radius),
							new Point(0,radius),
							new Point(radius,radius)
						};
					}
					else {
						PolygonPoints			= new Point[]
						{
							new Point(0, 0),
							new Point(-radius, -radius),
							new Point(0, -radius),
							new Point(-radius, -2 * radius),
							new Point(radius, -2 * radius),
							new Point(0, -radius),
							new Point(radius, -radius)
						};
					}
				}
			}
			
			/// <summary>
			/// After the shape, a 6 px dot in the text brush marks Price; NaN suppresses it.
			/// </summary>
			internal override void Draw(Graphics graphics)
			{
				base.Draw(graphics);
				if(!double.IsNaN(Price))
				{
					graphics.FillEllipse(TextBrush, GetX() + HorizontalOffset - 3, GetYPos(Price) - 3, 6, 6);
				}
			}
		}
		#endregion
		#region ReversedShapeMarker
		internal partial class ReversedShapeMarker : ShapeMarker
		{
			/// <summary>
			/// Tag and text swap roles on the way to ShapeMarker: targetTag becomes the registered
			/// Tag and tag the displayed Text. It is red when fromLong, green otherwise, and faces
			/// the side opposite to fromLong.
			/// </summary>
			internal ReversedShapeMarker(string targetTag, string tag, int startBars, double price, double extreamPrice, bool fromLong) : base(targetTag, startBars, extreamPrice, price, fromLong ? Color.Red : Color.Green, tag, !fromLong)
			{ }
		}
		#endregion
		#region DirectionalShapeMarker
		internal partial class DirectionalShapeMarker : ShapeMarker
		{
			/// <summary>
			/// Same tag and text swap as ReversedShapeMarker; green and up for long, red and down
			/// for short.
			/// </summary>
			internal DirectionalShapeMarker(string targetTag, string tag, int startBars, double price, double extreamPrice, bool isLong) : base(targetTag, startBars, extreamPrice, price, isLong ? Color.Green : Color.Red, tag, isLong)
			{ }
		}
		#endregion
		#region DotPlot
		/// <summary>
		/// Circle of diameter radius centred on the point and nudged by VerticalGap; it overrides
		/// Draw, so it needs no PolygonPoints and ignores StackOffset.
		/// </summary>
		internal class DotPlot : MarkerPlot
		{
			internal DotPlot(string tag, int startBars, double startY, Color color) : base(tag, startBars, startY, color, null, false)
			{ }
			
			internal override void Draw(Graphics graphics)
			{
				if(IsHollow)
				{
					graphics.DrawEllipse(OutlinePen, GetX() - radius / 2, GetY() - radius / 2 + VerticalGap, radius, radius);
					return;
				}
				graphics.FillEllipse(FillBrush, GetX() - radius / 2, GetY() - radius / 2 + VerticalGap, radius, radius);
				if(HasOutline)
					graphics.DrawEllipse(Pens.Black, GetX() - radius / 2, GetY() - radius / 2 + VerticalGap, radius, radius);
			}
		}
		#endregion
		#region EllipsePlot
		internal class EllipsePlot : FilledTwoPointPlot
		{
			internal EllipsePlot(string tag, int startBars, double startY, int endBars, double endY, Color color, Color backColor, double opacity) : base(tag, startBars, startY, endBars, endY, color, backColor, opacity)
			{ }

			/// <summary>
			/// Min and Abs normalise the corners so either order works: start (100,50) and end
			/// (60,80) give x 60, y 50, width 40, height 30.
			/// </summary>
			internal override void Draw(Graphics graphics)
			{
				if(BackBrush != null)
					graphics.FillEllipse(BackBrush, Math.Min(GetX(), GetEndX()) + XOffset, Math.Min(GetY(), GetEndY()), Math.Abs(GetEndX() - GetX()), Math.Abs(GetEndY() - GetY()));
				
				graphics.DrawEllipse(LinePen, Math.Min(GetX(), GetEndX()) + XOffset, Math.Min(GetY(), GetEndY()), Math.Abs(GetEndX() - GetX()), Math.Abs(GetEndY() - GetY()));
			}
		}
		#endregion
		#region LinePlot
		internal class LinePlot : TwoPointPlot
		{
			internal LinePlot(string tag, int startBars, double startY, int endBars, double endY, Color color, DashStyle dashStyle, double width) : base(tag, startBars, startY, endBars, endY, color, dashStyle, width)
			{ }

			internal override void Draw(Graphics graphics)
			{
				graphics.DrawLine(LinePen, GetX() + XOffset, GetY(), GetEndX() + XOffset, GetEndY());
			}
		}
		#endregion
		#region RectanglePlot
		internal class RectanglePlot : FilledTwoPointPlot
		{
			internal RectanglePlot(string tag, int startBars, double startY, int endBars, double endY, Color color, Color backColor, double opacity) : base(tag, startBars, startY, endBars, endY, color, backColor, opacity)
			{ }

			/// <summary>
			/// Same corner normalisation as EllipsePlot, with fill before outline so the outline
			/// stays visible.
			/// </summary>
			internal override void Draw(Graphics graphics)
			{
				if(BackBrush != null)
					graphics.FillRectangle(BackBrush, Math.Min(GetX(), GetEndX()) + XOffset, Math.Min(GetY(), GetEndY()), Math.Abs(GetEndX() - GetX()), Math.Abs(GetEndY() - GetY()));
				
				graphics.DrawRectangle(LinePen, Math.Min(GetX(), GetEndX()) + XOffset, Math.Min(GetY(), GetEndY()), Math.Abs(GetEndX() - GetX()), Math.Abs(GetEndY() - GetY()));
				
			}
		}
		#endregion
		#region DiamondPlot
		internal class DiamondPlot : MarkerPlot
		{
			internal DiamondPlot(string tag, int startBars, double startY, Color color) : base (tag, startBars, startY, color, null, false)
			{ }
					
			/// <summary>
			/// Four points on the axes at distance radius form a diamond centred on the origin
			/// before Draw moves it to the marker position.
			/// </summary>
			internal override void OnInitialize()
			{
				base.OnInitialize();
				PolygonPoints					= new Point[]
				{
					new Point(0, radius),
					new Point(-radius, 0),
					new Point(0, -radius),
					new Point(radius, 0)
				};
			}
		}
		#endregion
		#region SquarePlot
		internal class SquarePlot : MarkerPlot
		{
			internal SquarePlot(string tag, int startBars, double startY, Color color) : base (tag, startBars, startY, color, null, false)
			{ }
			
			/// <summary>
			/// Square of side radius centred on the point, drawn with smoothing off; StackOffset
			/// and VerticalGap are not applied.
			/// </summary>
			internal override void Draw(Graphics graphics)
			{
				SmoothingMode old = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.None;
				graphics.FillRectangle(FillBrush, GetX() - radius / 2, GetY() - radius / 2, radius, radius);
				if(HasOutline)
					graphics.DrawRectangle(Pens.Black, GetX() - radius / 2, GetY() - radius / 2, radius, radius);
				graphics.SmoothingMode = old;
			}
		}
		#endregion
		#region AlignedTextPlot
		/// <summary>
		/// Text placed in screen pixels relative to the drawing bounds instead of at a bar and
		/// price.
		/// </summary>
		internal class AlignedTextPlot : TextPlot
		{
			internal StringAlignment HorizontalAlignment;
			internal StringAlignment VerticalAnchor;
			internal float MeasuredWidth=0;
			
			internal AlignedTextPlot(string tag, string text, Font font, StringAlignment alignment, int startBars, double startY, Color textColor, Color color, Color backColor, int opacity) : base(tag, text, font, alignment, startBars, startY, textColor, color, backColor, opacity) { }
	
			//Translates StringAlignment to coordinants	
			internal int GetAnchorX()
			{
				// Near measures StartBar pixels in from the left edge and Far in from the right
				// edge.
				if(HorizontalAlignment == StringAlignment.Near)
					return Bounds.Left + StartBar;		
				else if (HorizontalAlignment == StringAlignment.Far)
					return Bounds.Right - StartBar;	
				else	
					return ((Bounds.Right - Bounds.Left) / 2) + StartBar;
			}
	
			/// <summary>
			/// Near offsets StartPrice pixels down from the top, Far up from the bottom, Center
			/// from the vertical middle; StartPrice is truncated to whole pixels.
			/// </summary>
			internal int GetAnchorY()
			{
				if(VerticalAnchor == StringAlignment.Near)				
					return Bounds.Top + (int)StartPrice;									
				else if(VerticalAnchor == StringAlignment.Far)						
					return Bounds.Bottom - (int)StartPrice;									
				else						
					return Bounds.Top + (Bounds.Bottom - Bounds.Top) / 2 + (int)StartPrice;
			}

			/// <summary>
			/// Same rules as TextPlot's version, but around GetAnchorY and without Padding.
			/// </summary>
			private int GetEffectiveLabelY()
			{
				if(VerticalAlignment == StringAlignment.Center)
					return GetAnchorY() - (int) (Font.GetHeight() / 2);
				else if(VerticalAlignment == StringAlignment.Far)
					return GetAnchorY() - (int) Font.GetHeight() - 2;
				else
					return GetAnchorY() + 1;
			}
							
			/// <summary>
			/// Hides rather than overrides the base method, so it runs only through an
			/// AlignedTextPlot reference such as Draw; the first measured width is cached and
			/// reused, so later text changes keep the original box width.
			/// </summary>
			internal new RectangleF MeasureTextBounds(Graphics graphics, ChartControl chartControl)
			{
				SizeF size	= graphics.MeasureString(Text, Font);
				if(MeasuredWidth==0)
					MeasuredWidth=size.Width;
				return new RectangleF(GetAnchorX(), GetEffectiveLabelY(), MeasuredWidth, size.Height);
			}
			
			internal override void Draw(Graphics graphics)
			{
				RectangleF bounds = MeasureTextBounds(graphics, Owner.Chart);

				// alignOffset moves the draw point to where StringFormat expects it within the
				// box, and xAlignOffset moves the box so the anchor is its right edge (Far) or
				// centre. Width 60, Far placement, Center text: the box starts 60 px left of the
				// anchor and text centres 30 px left of it.
				float alignOffset= (TextFormat.Alignment == StringAlignment.Far ? bounds.Width : (TextFormat.Alignment == StringAlignment.Center ? bounds.Width/2 : 0));
				float xAlignOffset = (HorizontalAlignment == StringAlignment.Far ? -bounds.Width : (HorizontalAlignment == StringAlignment.Center ? -bounds.Width/2 : 0));
				
				
				if(BackBrush != null)
					graphics.FillRectangle(BackBrush, (int)(bounds.X+xAlignOffset), (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
				
				if(LinePen.Width > 0 && LinePen.Color != Color.Empty)
					graphics.DrawRectangle(LinePen, (int)(bounds.X+xAlignOffset), (int)bounds.Y, (int)bounds.Width, (int)bounds.Height);
				
				graphics.DrawString(Text, Font, TextBrush, bounds.X+alignOffset+xAlignOffset, GetEffectiveLabelY(), TextFormat);
			}
		}
		#endregion
		#region StylePlot
		internal partial class StylePlot : PlotObject
		{
			internal string Label;
			internal Color LabelColor;
			internal Color OutlineColor;
			internal string Note;
			
			internal StylePlot(string tag, int startBars, double startY, Color color) : base(tag, startBars, startY, color)
			{ }
			
			/// <summary>
			/// Paints nothing, so these fields have no visual effect here; the base GetMinMaxValues
			/// still adds StartPrice to the range.
			/// </summary>
			internal override void Draw(Graphics graphics)
			{
				
			}
		}
		#endregion
		#region LabelPlot
		internal partial class LabelPlot : PlotObject
		{
			internal string Label;
			
			internal LabelPlot(string tag, int startBars, double startY, Color color) : base(tag, startBars, startY, color)
			{ }
			
			/// <summary>
			/// As with StylePlot, nothing is drawn while StartPrice still widens the range.
			/// </summary>
			internal override void Draw(Graphics graphics)
			{
				
			}
		}
		#endregion
		#region IndicatorBarInfo
		/// <summary>
		/// Passes bar numbers through unchanged; LastBar is Bars.Count - 1, so -1 when there are no
		/// bars.
		/// </summary>
		internal class IndicatorBarInfo : IBarInfo
		{
			internal Indicator SourceIndicator;
			
			internal IndicatorBarInfo(Indicator ind)
			{
				SourceIndicator = ind;
			}
			
			public int LastBar
			{
				get { return SourceIndicator.Bars.Count - 1; }
			}
			
			public int GetBarIndex(int barIndex)
			{
				return barIndex;
			}
		}
		#endregion
		#region IBarInfo
		/// <summary>
		/// Source of bar numbering: LastBar bounds clamping, and GetBarIndex turns a stored bar
		/// number into the chart bar index used for visibility tests and x positions.
		/// </summary>
		internal interface IBarInfo
		{
			int LastBar { get; }
			int GetBarIndex(int barIndex);
		}
		#endregion
	}
}
