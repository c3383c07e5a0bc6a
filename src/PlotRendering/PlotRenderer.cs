/*
 * Draws a per-bar value series on a NinjaTrader chart as a line, step, dash, histogram or markers,
 * keeping per-bar colors and vertical marker positions in parallel DataSeries. Callers fill the
 * values through the Set methods. The chart calls AdjustYRange to widen the visible range so
 * markers are not clipped, then Render maps each painted bar to pixels and draws it. AdjustYRange
 * stores the ChartControl and Render stores the bounds, min and max, so each uses what the other
 * left from the previous paint. Both catch exceptions and log them with debugStep.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PlotStyles;
using NinjaTrader.Indicator;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Data;
using System.Xml.Serialization;

namespace PlotRendering
{
	internal class PlotRenderer
	{
		/// <summary>
		/// Progress marker written at each step and included in the logged error, so a failure can
		/// be placed within AdjustYRange or DrawPlot.
		/// </summary>
		private double debugStep = 0.0;

		internal NinjaTrader.Indicator.Indicator indicator;

		private NinjaTrader.Gui.Chart.ChartControl chartControl;

		internal double lastMaxValue;

		internal double lastMinValue;

		/// <summary>
		/// Set by Render; AdjustYRange needs its height to convert pixel padding into price units,
		/// so padding starts only after one Render.
		/// </summary>
		internal Rectangle lastBounds;

		/// <summary>
		/// Shifts the bar-to-slot mapping left by this many bars in both AdjustYRange and DrawPlot.
		/// </summary>
		internal int barOffset;

		/// <summary>
		/// Value that histogram bars grow from.
		/// </summary>
		internal double histogramBase;

		/// <summary>
		/// Marker size in pixels: a square's side, a circle's radius, and half of a triangle's or
		/// diamond's extent.
		/// </summary>
		private int markerSize = 5;

		/// <summary>
		/// Pixels a marker moves per unit of position; also part of the range padding.
		/// </summary>
		internal int offset = 5;

		private DataSeries valueSeries;

		private DataSeries colorSeries;

		/// <summary>
		/// Per-bar marker position; DrawPlot lifts a marker by offset*position pixels and treats 1
		/// as "above".
		/// </summary>
		private DataSeries positionSeries;

		/// <summary>
		/// When set, its pen is used for drawing instead of `pen`.
		/// </summary>
		private NinjaTrader.Gui.Chart.Plot sourcePlot;

		private Pen pen = new Pen(Color.Black, 1);

		/// <summary>
		/// Used only for markers drawn as outline only.
		/// </summary>
		private Pen framePen = new Pen(Color.Black, 1);

		private SolidBrush brush = new SolidBrush(Color.Black);

		internal PlotStyle style;

		private bool frameOnly;

		internal bool drawOutline = true;

		/// <summary>
		/// When false, every marker is drawn at position 0.
		/// </summary>
		internal bool useSizeSeries = true;

		private Pen savedPlotPen;

		internal PlotRenderer(NinjaTrader.Indicator.Indicator ind, DataSeries series, NinjaTrader.Gui.Chart.Plot plot)
		{
			// This constructor always uses Line style.
			Initialize(ind, PlotStyle.Line);
			valueSeries = series;
			if (plot != null)
			{
				// The plot's pen width is truncated to an int to give the marker size.
				markerSize = (int)plot.Pen.Width;
				sourcePlot = plot;
			}
		}

		internal PlotRenderer(NinjaTrader.Indicator.Indicator ind, DataSeries series, NinjaTrader.Gui.Chart.Plot plot, PlotStyle plotStyle)
		{
			Initialize(ind, plotStyle);
			valueSeries = series;
			if (plot != null)
			{
				markerSize = (int)plot.Pen.Width;
				sourcePlot = plot;
			}
		}

		internal PlotRenderer(NinjaTrader.Indicator.Indicator ind, PlotStyle plotStyle, int signalSize, bool frame)
		{
			Initialize(ind, plotStyle);
			markerSize = signalSize;
			frameOnly = frame;
			// For these styles the pen width follows signalSize; for Circle this pen draws the
			// marker outline.
			if (plotStyle == PlotStyle.Line || plotStyle == PlotStyle.Step || plotStyle == PlotStyle.Dash || plotStyle == PlotStyle.Circle)
			{
				pen.Width = signalSize;
			}
			// Creates its own value series instead of taking one from the caller.
			valueSeries = new DataSeries(ind);
		}

		public Pen GetPen()
		{
			return this.pen;
		}

		public void SetPen(Pen value)
		{
			this.pen = value;
		}

		private void Initialize(NinjaTrader.Indicator.Indicator ind, PlotStyle plotStyle)
		{
			indicator = ind;
			style = plotStyle;
			// Colors are stored as ARGB ints in a double series and converted back in DrawPlot.
			colorSeries = new DataSeries(ind);
			positionSeries = new DataSeries(ind);
		}

		internal void SetBarColor(int barsAgo, Color color)
		{
			colorSeries.Set(barsAgo, color.ToArgb());
			// Setting a color also resets that bar's position to 0.
			positionSeries.Set(barsAgo, 0);
		}

		internal void SetColor(Color color)
		{
			colorSeries.Set(0, color.ToArgb());
		}

		internal void SetCurrentValue(double value)
		{
			valueSeries.Set(value);
			// Uses `pen`'s color even when sourcePlot is set.
			colorSeries.Set(0, GetPen().Color.ToArgb());
		}

		internal void SetValueAt(int barsAgo, double value, Color color, int position)
		{
			colorSeries.Set(barsAgo, color.ToArgb());
			valueSeries.Set(barsAgo, value);
			positionSeries.Set(barsAgo, position);
		}

		internal void SetCurrentValues(double value, Color color, int position)
		{
			colorSeries.Set(color.ToArgb());
			valueSeries.Set(value);
			positionSeries.Set(position);
		}

		internal void Reset()
		{
			colorSeries.Reset();
			valueSeries.Reset();
			positionSeries.Reset();
		}

		/// <summary>
		/// Only widens min and max in place; it never narrows them.
		/// </summary>
		public void AdjustYRange(NinjaTrader.Gui.Chart.ChartControl control, ref double min, ref double max)
		{
			debugStep = 20;
			try
			{
				debugStep = 21;
				chartControl = control;
				if (indicator.Bars == null || valueSeries.Indicator == null)
				{
					return;
				}
				debugStep = 22;
				// Full height of a triangle or diamond marker, e.g. markerSize 5 gives 11 pixels.
				int markerExtent = markerSize * 2 + 1;
				// Index of the leftmost painted bar; with LastBarPainted 99, BarsPainted 50 and
				// barOffset 0 it is 50.
				int firstBar = control.LastBarPainted - control.BarsPainted + 1 - barOffset;
				double seriesMax = double.MinValue;
				double seriesMin = double.MaxValue;
				debugStep = 23;
				for (int i = 0; i < control.BarsPainted; i++)
				{
					debugStep = 23.1;
					int barIndex = firstBar + i;
					debugStep = 23.2;
					if (barIndex >= 0 && barIndex < indicator.Bars.Count)
					{
						debugStep = 23.3;
						double value = valueSeries.Get(barIndex);
						debugStep = 23.4;
						if (valueSeries.IsValidPlot(barIndex) && !double.IsNaN(value))
						{
							debugStep = 23.5;
							seriesMax = Math.Max(seriesMax, value);
							seriesMin = Math.Min(seriesMin, value);
						}
					}
					debugStep = 23.6;
				}
				debugStep = 24;
				// Padding in pixels is turned into a fraction of the height. Example: offset 5 and
				// markerSize 5 give padding 16; a height of 160 gives a ratio of 0.1, and a range
				// of 200 adds 20 above and below. With no valid values, seriesMax and seriesMin
				// stay at their extremes, so min and max are left as they were in both branches.
				if (lastBounds.Height > 0)
				{
					int padding = offset + markerExtent;
					double ratio = (double)padding / lastBounds.Height;
					double range = Math.Max(max, seriesMax) - Math.Min(min, seriesMin);
					max = Math.Max(max, seriesMax + range * ratio);
					min = Math.Min(min, seriesMin - range * ratio);
				}
				else
				{
					max = Math.Max(max, seriesMax);
					min = Math.Min(min, seriesMin);
				}
				debugStep = 25;
			}
			catch (Exception exception)
			{
				Final.Logger.LogException("PlotHelper.GetMinMaxRangeXMarkerAware() Error!", string.Format("line = {0}", debugStep), exception);
			}
		}

		public void Render(Graphics graphics, Rectangle bounds, double min, double max)
		{
			try
			{
				if (indicator.Bars == null || valueSeries.Indicator == null)
				{
					return;
				}
				// Falls back to the indicator's ChartControl when AdjustYRange has not run yet.
				if (chartControl == null)
				{
					chartControl = indicator.ChartControl;
				}
				if (indicator == null || chartControl == null)
				{
					return;
				}
				SmoothingMode oldMode = graphics.SmoothingMode;
				// High-quality smoothing applies only to this plot; the previous mode is put back
				// afterwards.
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				DrawPlot(graphics, bounds, min, max, valueSeries, colorSeries);
				graphics.SmoothingMode = oldMode;
				// Saved so the next AdjustYRange can compute padding.
				lastMinValue = min;
				lastMaxValue = max;
				lastBounds = bounds;
			}
			catch (Exception exception)
			{
				// Errors are logged with the current debugStep rather than rethrown.
				Final.Logger.LogException("PlotHelper.OnRender() Error!", string.Format(NativeLoader.DecodeBase64Unicode("cABsAG8AdAAgAGQAYgBnAD0AewAwAH0A"), debugStep), exception);
			}
		}

		public void DrawPlot(Graphics graphics, Rectangle bounds, double minValue, double maxValue, DataSeries values, DataSeries colors)
		{
			debugStep = 2.01;
			int barPaintWidth = chartControl.ChartStyle.GetBarPaintWidth(chartControl.BarWidth);
			debugStep = 2.1;
			// With CalculateOnBarClose, the rightmost painted slot is left undrawn.
			int lastIndex = indicator.CalculateOnBarClose ? chartControl.BarsPainted - 2 : chartControl.BarsPainted - 1;
			debugStep = 2.2;
			GraphicsPath path = null;
			int prevX = -1;
			int prevY = -1;
			int baseY = 0;
			Pen drawPen = null;
			debugStep = 2.3;
			if (sourcePlot != null)
			{
				// Drawing uses a clone so color changes never alter the plot's or renderer's own
				// pen; the clone is disposed at the end.
				drawPen = (Pen)sourcePlot.Pen.Clone();
				debugStep = 2.4;
			}
			else if (pen != null)
			{
				drawPen = (Pen)pen.Clone();
			}
			// Pixel row of histogramBase. With bounds Y 0, height 200, min 0, max 100 and base 0,
			// this gives 200, the bottom edge.
			baseY = (int)(bounds.Y + bounds.Height - (histogramBase - minValue) / NinjaTrader.Gui.Chart.ChartControl.MaxMinusMin(maxValue, minValue) * bounds.Height);
			Color pathColor = Color.Black;
			debugStep = 3;
			// Walks slots right to left, so each new point is older than the previous one.
			for (int i = lastIndex; i >= 0; i--)
			{
				int barIndex = chartControl.LastBarPainted - chartControl.BarsPainted + 1 + i - barOffset;
				// Bars before BarsRequired, after displacement, are skipped unless the chart shows
				// them.
				if (chartControl.ShowBarsRequired || barIndex - indicator.Displacement >= indicator.BarsRequired)
				{
					double value = values.Get(barIndex);
					int position = 0;
					if (useSizeSeries && positionSeries.IsValidPlot(barIndex))
					{
						position = (int)positionSeries.Get(barIndex);
					}
					// A missing value ends the current line or step path, so the path does not
					// bridge the gap and restarts at the next valid bar.
					if (!values.IsValidPlot(barIndex) || double.IsNaN(value))
					{
						if (style == PlotStyle.Line || style == PlotStyle.Step || style == PlotStyle.Dash)
						{
							if (path != null && prevX >= 0)
							{
								drawPen.Color = pathColor;
								graphics.DrawPath(drawPen, path);
								path.Dispose();
								path = new GraphicsPath();
							}
							prevX = -1;
							prevY = -1;
						}
					}
					else
					{
						debugStep = 4;
						// The rightmost slot sits at CanvasRight minus the right margin and half
						// the bar width, and each slot to the left is one BarSpace further in.
						int xPos = chartControl.CanvasRight - chartControl.BarMarginRight - barPaintWidth / 2 - (chartControl.BarsPainted - 1) * chartControl.BarSpace + i * chartControl.BarSpace;
						// Maps the value into the bounds with min at the bottom; value 25 in
						// 0..100 with Y 0 and height 200 gives row 150.
						int yPos = (int)(bounds.Y + bounds.Height - (value - minValue) / NinjaTrader.Gui.Chart.ChartControl.MaxMinusMin(maxValue, minValue) * bounds.Height);
						debugStep = 5;
						Color color = Color.FromArgb((int)colors.Get(barIndex));
						debugStep = 6;
						// The segment from the previous point is added to a path, and a color
						// change first flushes the path in the old color. Each segment therefore
						// takes the color of its older, left-hand bar.
						if (style == PlotStyle.Line)
						{
							if (prevX >= 0)
							{
								if (pathColor != color)
								{
									drawPen.Color = pathColor;
									if (path != null)
									{
										graphics.DrawPath(drawPen, path);
										path.Dispose();
									}
									path = new GraphicsPath();
								}
								path.AddLine(prevX, prevY, xPos, yPos);
								pathColor = color;
							}
							prevX = xPos;
							prevY = yPos;
						}
						// Only Step enters here; Line continues into the final else, where
						// DrawMarker draws nothing for styles other than Square, Circle, Triangle
						// and Diamond.
						if (style == PlotStyle.Step)
						{
							if (prevX >= 0)
							{
								int midX = (prevX + xPos) / 2;
								if (pathColor != color || style == PlotStyle.Dash && prevY != yPos)
								{
									drawPen.Color = pathColor;
									if (path != null)
									{
										switch (style)
										{
											case PlotStyle.Dash:
											case PlotStyle.Step:
												graphics.DrawPath(drawPen, path);
												break;
										}
										path.Dispose();
									}
									path = new GraphicsPath();
								}
								// Draws a step that turns at the midpoint: prevX 100 and xPos 90
								// give midX 95, with a horizontal run, a vertical jump, then
								// another horizontal run.
								if (prevY != yPos && style == PlotStyle.Step)
								{
									path.AddLine(prevX, prevY, midX, prevY);
									path.AddLine(midX, prevY, midX, yPos);
									path.AddLine(midX, yPos, xPos, yPos);
								}
								else
								{
									path.AddLine(prevX, yPos, xPos, yPos);
								}
								pathColor = color;
							}
							prevX = xPos;
							prevY = yPos;
						}
						else if (style == PlotStyle.Dash)
						{
							// Each dash is a horizontal tick one BarSpace wide, drawn at once; no
							// path is built for Dash.
							drawPen.Color = color;
							graphics.DrawLine(drawPen, xPos - chartControl.BarSpace / 2, yPos, xPos + chartControl.BarSpace / 2, yPos);
						}
						else if (style == PlotStyle.Histogram)
						{
							debugStep = 7;
							drawPen.Color = color;
							// Vertical bar from the base row to the value row.
							graphics.DrawLine(drawPen, xPos, baseY, xPos, yPos);
						}
						else
						{
							debugStep = 8;
							if (color != Color.Empty)
							{
								// Empty colors skip the marker. Position 2 with offset 5 draws 10
								// pixels higher, and only position 1 draws the marker pointing
								// from above.
								DrawMarker(graphics, xPos, yPos - offset * position, position == 1, color, frameOnly);
							}
						}
					}
				}
			}
			debugStep = 10;
			// Draws whatever path is left once the loop ends.
			if (style == PlotStyle.Line || style == PlotStyle.Step || style == PlotStyle.Dash)
			{
				if (path != null)
				{
					drawPen.Color = pathColor;
					graphics.DrawPath(drawPen, path);
					path.Dispose();
				}
			}
			if (drawPen != null)
			{
				drawPen.Dispose();
			}
			debugStep = 11;
		}

		private void DrawMarker(Graphics graphics, int x, int y, bool above, Color color, bool outlineOnly)
		{
			int half = markerSize / 2;
			if (style == PlotStyle.Square)
			{
				if (!outlineOnly)
				{
					brush.Color = color;
					graphics.FillRectangle(brush, x - half, y - half, markerSize, markerSize);
					if (drawOutline)
					{
						graphics.DrawRectangle(pen, x - half, y - half, markerSize, markerSize);
					}
				}
				else
				{
					framePen.Color = color;
					graphics.DrawRectangle(framePen, x - half, y - half, markerSize, markerSize);
				}
			}
			else if (style == PlotStyle.Circle)
			{
				if (!outlineOnly)
				{
					brush.Color = color;
					graphics.FillEllipse(brush, x - markerSize, y - markerSize, markerSize * 2, markerSize * 2);
					if (drawOutline)
					{
						graphics.DrawEllipse(pen, x - markerSize, y - markerSize, markerSize * 2, markerSize * 2);
					}
				}
				else
				{
					framePen.Color = color;
					graphics.DrawEllipse(framePen, x - markerSize, y - markerSize, markerSize * 2, markerSize * 2);
				}
			}
			else if (style == PlotStyle.Triangle)
			{
				Point[] points = new Point[3];
				int size = markerSize * 2 + 1;
				// Above: the tip is at (x, y) and the base is above it. With markerSize 5, size is
				// 11 and the corners are at x±5, y-5.
				if (above)
				{
					points[0].X = x;
					points[0].Y = y;
					points[1].X = x - size / 2;
					points[1].Y = y - size / 2;
					points[2].X = x + size / 2;
					points[2].Y = y - size / 2;
				}
				else
				{
					points[0].X = x;
					points[0].Y = y;
					points[1].X = x - size / 2;
					points[1].Y = y + size / 2;
					points[2].X = x + size / 2;
					points[2].Y = y + size / 2;
				}
				if (!outlineOnly)
				{
					brush.Color = color;
					graphics.FillPolygon(brush, points);
					if (drawOutline)
					{
						graphics.DrawPolygon(pen, points);
					}
				}
				else
				{
					framePen.Color = color;
					graphics.DrawPolygon(framePen, points);
				}
			}
			else if (style == PlotStyle.Diamond)
			{
				Point[] points = new Point[4];
				int size = markerSize * 2 + 1;
				if (above)
				{
					// The diamond runs from y+2 to y-2*(size/2)-2; with size 11 that is y+2 to
					// y-12, mirrored when the marker is below.
					points[0].X = x;
					points[0].Y = y + 2;
					points[1].X = x - size / 2;
					points[1].Y = y - size / 2;
					points[2].X = x;
					points[2].Y = y - 2 * (size / 2) - 2;
					points[3].X = x + size / 2;
					points[3].Y = y - size / 2;
				}
				else
				{
					points[0].X = x;
					points[0].Y = y - 2;
					points[1].X = x - size / 2;
					points[1].Y = y + size / 2;
					points[2].X = x;
					points[2].Y = y + 2 * (size / 2) + 2;
					points[3].X = x + size / 2;
					points[3].Y = y + size / 2;
				}
				if (!outlineOnly)
				{
					brush.Color = color;
					graphics.FillPolygon(brush, points);
					if (drawOutline)
					{
						graphics.DrawPolygon(pen, points);
					}
				}
				else
				{
					framePen.Color = color;
					graphics.DrawPolygon(framePen, points);
				}
			}
		}

		public void Log(string format, params object[] args)
		{
			indicator.log(format, args);
		}

		public void HidePlotPen()
		{
			// Requires sourcePlot to be set. Swapping in a transparent pen hides the plot's own
			// drawing until RestorePlotPen puts the saved pen back.
			savedPlotPen = sourcePlot.Pen;
			sourcePlot.Pen = new Pen(Color.Transparent, 1);
		}

		public void RestorePlotPen()
		{
			sourcePlot.Pen = savedPlotPen;
		}
	}
}
