/*
 * Renders plots and drawing objects from an indicator into a white 200 by 100 bitmap and checks
 * single pixels, each tied to a bar and price through the layout of Chart. Painter runs a lambda
 * on each bar, so a test can create renderers at bar 0 and feed or change them as the bars
 * advance; rendering happens afterwards, over the finished series. PlotRenderer covers plot
 * styles, markers and price ranges, and PlotObjects covers tagged drawings with replacement,
 * removal, archive, stacking and clipping to the painted bars.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;
using PlotRendering;
using PlotStyles;
using Xunit;

public class DrawingTests
{
	/// <summary>
	/// An indicator whose per-bar work each test swaps in through OnBar.
	/// </summary>
	class Painter : Indicator
	{
		public Action<Painter> OnBar = p => { };
		protected override void OnBarUpdate() { OnBar(this); }
	}

	// Ten bars painted on a 200 x 100 canvas: bar b at x = 100 + 10 b; price p at y = 100 - p.
	static ChartControl Chart()
	{
		return new ChartControl { CanvasRight = 200, BarMarginRight = 10, BarSpace = 10, BarWidth = 1, BarsPainted = 10, FirstBarPainted = 0, LastBarPainted = 9 };
	}

	static Painter Run(Action<Painter> onBar)
	{
		Painter painter = new Painter { OnBar = onBar, ChartControl = Chart() };
		painter.SetUp(TestBars.Closes(1, 2, 3, 4, 5, 6, 7, 8, 9, 10));
		while (painter.Update()) { }
		return painter;
	}

	static Bitmap Draw(Action<Graphics, Rectangle> render)
	{
		Bitmap bitmap = new Bitmap(200, 100);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.Clear(Color.White);
			render(graphics, new Rectangle(0, 0, 200, 100));
		}
		return bitmap;
	}

	static bool Painted(Bitmap b, int x, int y) { return b.GetPixel(x, y).ToArgb() != Color.White.ToArgb(); }

	static bool Like(Bitmap b, int x, int y, Color color)
	{
		Color c = b.GetPixel(x, y);
		// Each channel may differ by up to 59, so a pixel close to the target colour but not
		// exactly equal still counts.
		return Math.Abs(c.R - color.R) < 60 && Math.Abs(c.G - color.G) < 60 && Math.Abs(c.B - color.B) < 60;
	}

	static int CountPainted(Bitmap b, Rectangle area)
	{
		int count = 0;
		for (int x = area.Left; x < area.Right; x++)
			for (int y = area.Top; y < area.Bottom; y++)
				count += Painted(b, x, y) ? 1 : 0;
		return count;
	}

	[Fact]
	public void RendererDrawsLinesStepsDashesAndHistogramsBrokenWhereAValueIsMissing()
	{
		Plot plot = new Plot(Color.Blue, "line");
		Dictionary<PlotStyle, PlotRenderer> renderers = new Dictionary<PlotStyle, PlotRenderer>();
		Painter painter = Run(p =>
		{
			// Renderers are created once, at bar 0, each with its own series; later bars only feed
			// them.
			if (p.CurrentBar == 0)
				foreach (PlotStyle style in new[] { PlotStyle.Line, PlotStyle.Step, PlotStyle.Dash, PlotStyle.Histogram })
					renderers[style] = new PlotRenderer(p, new NinjaTrader.Data.DataSeries(p), plot, style);
			foreach (PlotRenderer renderer in renderers.Values)
				renderer.SetCurrentValue(p.CurrentBar == 7 ? double.NaN : 50);
			renderers[PlotStyle.Step].SetCurrentValue(p.CurrentBar < 3 ? 20 : 40);
			// Reset comes after bar 5's value was set, and the checks at x 150 expect every style
			// to draw nothing there.
			if (p.CurrentBar == 5)
				foreach (PlotRenderer renderer in renderers.Values)
					renderer.Reset();
			// From bar 8 the line is red; the check at x 185, between bars 8 and 9, expects that
			// colour.
			if (p.CurrentBar == 8)
				renderers[PlotStyle.Line].SetColor(Color.Red);
		});
		Bitmap line = Draw((g, r) => renderers[PlotStyle.Line].Render(g, r, 0, 100));
		// x 120 is bar 2 at price 50; x 150 and x 170 are bars 5 and 7, where the value was reset
		// or missing.
		Assert.True(Painted(line, 120, 50));
		Assert.False(Painted(line, 150, 50));
		Assert.False(Painted(line, 170, 50));
		Assert.True(Like(line, 185, 50, Color.Red));

		// from 40 (bar 3 on) down to 20 (bar 2) halfway between the bars, at x = 125
		Bitmap step = Draw((g, r) => renderers[PlotStyle.Step].Render(g, r, 0, 100));
		Assert.True(Painted(step, 128, 60) && Painted(step, 125, 70) && Painted(step, 122, 80));
		Assert.False(Painted(step, 122, 70) || Painted(step, 150, 60));

		Bitmap dash = Draw((g, r) => renderers[PlotStyle.Dash].Render(g, r, 0, 100));
		// Dashes reach at least 3 pixels on either side of bars 4 and 6 but leave the reset bar 5
		// blank.
		Assert.True(Painted(dash, 143, 50) && Painted(dash, 157, 50));
		Assert.False(Painted(dash, 150, 50));

		Bitmap histogram = Draw((g, r) => renderers[PlotStyle.Histogram].Render(g, r, 0, 100));
		// The histogram at bar 2 covers y 75, price 25, below its value of 50, and is narrower
		// than the gap to x 125.
		Assert.True(Painted(histogram, 120, 75));
		Assert.False(Painted(histogram, 125, 75) || Painted(histogram, 150, 75));

		Pen pen = plot.Pen;
		// HidePlotPen gives the plot a transparent pen, and RestorePlotPen must put back the very
		// Pen object it had, not a copy.
		renderers[PlotStyle.Line].HidePlotPen();
		Assert.Equal(Color.Transparent.ToArgb(), plot.Pen.Color.ToArgb());
		renderers[PlotStyle.Line].RestorePlotPen();
		Assert.Same(pen, plot.Pen);
	}

	[Fact]
	public void RendererDrawsMarkersFilledOrFramed()
	{
		List<PlotRenderer> renderers = new List<PlotRenderer>();
		PlotStyle[] styles = { PlotStyle.Square, PlotStyle.Circle, PlotStyle.Triangle, PlotStyle.Diamond };
		Run(p =>
		{
			if (p.CurrentBar == 0)
				foreach (bool frame in new[] { false, true })
					foreach (PlotStyle style in styles)
						renderers.Add(new PlotRenderer(p, style, 6, frame));
			foreach (PlotRenderer renderer in renderers)
			{
				// Bar 3 gets its value through SetValueAt at bar 4 (one bar ago) in blue, and
				// SetBarColor at bar 5 (two bars ago) turns it red. Bar 4 itself never gets a
				// value, so x 140 stays white.
				if (p.CurrentBar == 4)
					renderer.SetValueAt(1, 50, Color.Blue, 0);
				if (p.CurrentBar == 5)
					renderer.SetBarColor(2, Color.Red);
				// Bar 7 gets a red value at position 1, which the triangle check below expects to
				// appear above the value.
				if (p.CurrentBar == 7)
					renderer.SetCurrentValues(50, Color.Red, 1);
			}
		});
		// a point inside each marker at bar 3 (x 130, y 50), and one on its edge
		Point[] inside = { new Point(130, 50), new Point(130, 50), new Point(130, 54), new Point(130, 56) };
		Point[] edge = { new Point(127, 50), new Point(124, 50), new Point(130, 56), new Point(130, 64) };
		for (int i = 0; i < renderers.Count; i++)
		{
			Bitmap bitmap = Draw((g, r) => renderers[i].Render(g, r, 0, 100));
			Point at = inside[i % 4], on = edge[i % 4];
			if (i < 4)
				Assert.True(Like(bitmap, at.X, at.Y, Color.Red), styles[i] + " filled");
			else
				Assert.True(!Painted(bitmap, at.X, at.Y) && Painted(bitmap, on.X, on.Y), styles[i % 4] + " framed");
			Assert.False(Painted(bitmap, 140, 50));
		}
		// at bar 7, position 1: the triangle stands above its value, moved up by the offset
		Bitmap above = Draw((g, r) => renderers[2].Render(g, r, 0, 100));
		// x 170 is bar 7. The red at y 41 lies above price 50 (y 50), and nothing is drawn below
		// it at y 54.
		Assert.True(Like(above, 170, 41, Color.Red));
		Assert.False(Painted(above, 170, 54));
	}

	[Fact]
	public void AdjustYRangeWidensOverThePaintedBarsAndLeavesRoomForMarkersOnceRendered()
	{
		PlotRenderer renderer = null;
		Painter painter = Run(p =>
		{
			if (p.CurrentBar == 0)
				renderer = new PlotRenderer(p, new NinjaTrader.Data.DataSeries(p), new Plot(Color.Blue, "line"));
			// Every bar is 45 except bar 3, so the widened range must be exactly 45 to 50.
			renderer.SetCurrentValue(p.CurrentBar == 3 ? 50 : 45);
		});
		double min = 46, max = 47;
		renderer.AdjustYRange(painter.ChartControl, ref min, ref max);
		Assert.Equal(new[] { 45.0, 50 }, new[] { min, max });

		// Room for markers is added only after a render, so the same call gives 45 to 50 before
		// and 44.6 to 50.4 now.
		Draw((g, r) => renderer.Render(g, r, 0, 100));
		// room of offset 5 + marker 3 pixels of 100: 0.08 of the range 5
		min = 46;
		max = 47;
		renderer.AdjustYRange(painter.ChartControl, ref min, ref max);
		Assert.Equal(new[] { 44.6, 50.4 }, new[] { Math.Round(min, 9), Math.Round(max, 9) });
	}

	static PlotObjects Objects()
	{
		// Does no per-bar work. AdvanceToBar(9) makes bars ago count back from the last bar, so 5
		// bars ago is bar 4 at x 140.
		Painter painter = Run(p => { });
		PlotObjects plots = new PlotObjects(painter, painter.ChartControl);
		plots.AdvanceToBar(9);
		return plots;
	}

	static Bitmap Draw(PlotObjects plots) { return Draw((g, r) => plots.Render(g, r, 0, 100)); }

	[Fact]
	public void PlotObjectsPaintWhereTheyStand()
	{
		Font font = new Font("Arial", 8);
		// each: what to add (bars ago from bar 9), a point it paints in its colour, and one it leaves white
		var cases = new List<Tuple<Action<PlotObjects>, Point, Color, Point>>
		{
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddLine("line", 9, 50, 0, 50, Color.Red), new Point(150, 50), Color.Red, new Point(150, 60)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddRectangle("rectangle", 7, 70, 3, 30, Color.Red), new Point(120, 50), Color.Red, new Point(140, 50)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddFilledRectangle("filled", 7, 70, 3, 30, Color.Red, Color.Blue, 10), new Point(140, 50), Color.Blue, new Point(115, 50)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddFilledEllipse("ellipse", 7, 70, 3, 30, Color.Red, Color.Blue, 10), new Point(140, 50), Color.Blue, new Point(122, 32)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddFormattedText("text", "Hi", 5, 50, Color.Blue, font, StringAlignment.Near, Color.Empty, Color.Blue, 10), new Point(143, 50), Color.Blue, new Point(135, 50)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddAlignedText("aligned", "Hi", 5, 5, Color.Blue, font, StringAlignment.Near, StringAlignment.Far, StringAlignment.Far, Color.Empty, Color.Blue, 10), new Point(190, 86), Color.Blue, new Point(150, 50)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddAlignedText("centred", "Hi", 5, 0, Color.Blue, font, StringAlignment.Near, StringAlignment.Far, StringAlignment.Center, Color.Empty, Color.Blue, 10), new Point(190, 50), Color.Blue, new Point(190, 2)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddSquare("square", 5, 50, Color.Red), new Point(140, 50), Color.Red, new Point(150, 50)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddDiamond("diamond", 5, 50, Color.Red), new Point(140, 46), Color.Red, new Point(140, 56)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddDot("dot", 5, 50, Color.Red), new Point(140, 50), Color.Red, new Point(145, 55)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddArrow("up", 5, 50, Color.Red, null, true), new Point(140, 59), Color.Red, new Point(140, 45)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddArrow("down", 5, 50, Color.Red, null, false), new Point(140, 41), Color.Red, new Point(140, 55)),
			// an entry long points up from below its extreme price, with a dot at its price (45)
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddDirectionalMarker("buy", 5, 50, true, 40, 45), new Point(140, 64), Color.Green, new Point(140, 45)),
			Tuple.Create<Action<PlotObjects>, Point, Color, Point>(p => p.AddReversedMarker("sell", 5, 50, true, 40, 45), new Point(140, 36), Color.Red, new Point(140, 55)),
		};
		// Each case starts from a fresh PlotObjects, so no drawing from an earlier case can paint
		// the points being checked.
		foreach (var c in cases)
		{
			PlotObjects plots = Objects();
			c.Item1(plots);
			Bitmap bitmap = Draw(plots);
			Assert.True(Like(bitmap, c.Item2.X, c.Item2.Y, c.Item3), "paints at " + c.Item2);
			Assert.False(Painted(bitmap, c.Item4.X, c.Item4.Y), "leaves " + c.Item4);
		}

		PlotObjects styled = Objects();
		styled.AddStyledLine("dashed", 9, 50, 0, 50, Color.Red, DashStyle.Dash, 2);
		// Along y 50 from x 100 to 190, a dashed line must paint between 20 and 80 of the 90
		// pixels, so it is neither a gap nor a solid line.
		int dashes = CountPainted(Draw(styled), new Rectangle(100, 50, 90, 1));
		Assert.InRange(dashes, 20, 80);
		PlotObjects text = Objects();
		text.AddText("text", "Hello", 5, 50, Color.Black);
		Assert.True(CountPainted(Draw(text), new Rectangle(120, 40, 40, 20)) > 10);
	}

	[Fact]
	public void ReplaceRemoveArchiveAndHistory()
	{
		PlotObjects plots = Objects();
		plots.SetHistoryEnabled(true);
		PlotObjects.PlotObject dot = plots.AddDot("a", 0, 50, Color.Red);
		// A second object with tag a replaces the first, which moves into HistoricalPlots because
		// history is enabled.
		PlotObjects.PlotObject square = plots.AddSquare("a", 0, 50, Color.Red);
		Assert.Same(square, plots.GetPlot("a"));
		Assert.Equal(new[] { dot }, plots.HistoricalPlots);

		plots.RemovePlot("a");
		Assert.Null(plots.GetPlot("a"));
		Assert.Equal(new[] { dot, square }, plots.HistoricalPlots);

		PlotObjects.PlotObject kept = plots.AddDot("b", 0, 50, Color.Red);
		// ArchivePlot followed by RemovePlot leaves kept in the history only once.
		plots.ArchivePlot(kept);
		plots.RemovePlot("b");
		Assert.Equal(new[] { dot, square, kept }, plots.HistoricalPlots);

		plots.AddDirectionalMarker("buy", 0, 50, true, 40, 45);
		plots.AddDirectionalMarker("sell short", 0, 60, false, 40, 45);
		PlotObjects.PlotObject exit = plots.AddReversedMarker("exit", 0, 50, true, 40, 45);
		// RemoveEntry drops the two directional markers and keeps the reversed one; the expected
		// history count of 6 includes the two dropped markers.
		plots.RemoveEntry();
		Assert.Equal(new[] { exit }, plots.PlotsByTag.Values);
		plots.ArchivePlot(exit);
		// Clearing after ArchivePlot(exit) leaves exit in the history once, as the last of the
		// six.
		plots.ClearPlots();
		Assert.Empty(plots.PlotsByTag);
		Assert.Equal(6, plots.HistoricalPlots.Count);
		Assert.Same(exit, plots.HistoricalPlots[5]);
	}

	[Fact]
	public void MarkersOnOneBarAndSideStack()
	{
		PlotObjects plots = Objects();
		plots.AddDiamond("first", 5, 50, Color.Red);
		plots.AddDiamond("second", 5, 50, Color.Blue);
		// The up arrow sits on the other side of the price and does not push the diamonds. x 150
		// is bar 5, whose single diamond stays at y 46.
		plots.AddArrow("other side", 5, 50, Color.Green, null, true);
		plots.AddDiamond("next bar", 4, 50, Color.Red);
		Bitmap bitmap = Draw(plots);
		// each diamond takes 7 + 4 pixels: the second stands 11 above the first (y 46)
		Assert.True(Like(bitmap, 140, 46, Color.Red) && Like(bitmap, 140, 35, Color.Blue) && Like(bitmap, 140, 59, Color.Green));
		Assert.True(Like(bitmap, 150, 46, Color.Red));
		Assert.False(Painted(bitmap, 150, 35));
	}

	[Fact]
	public void OnlyWhatTheChartPaintsCountsAndIsDrawn()
	{
		PlotObjects plots = Objects();
		// Painting starts at bar 2, so objects on bars 0 and 1, or beyond bar 9, add nothing to
		// the range and are not drawn. The inside dot is on bar 4, and the line spans bars 2 to 5.
		plots.Chart.FirstBarPainted = 2;
		plots.AddDot("inside", 5, 70, Color.Red);
		plots.AddLine("line", 7, 10, 4, 90, Color.Red);
		plots.AddDot("before", 8, -100, Color.Red);
		plots.AddDot("after", -40, 500, Color.Red);
		plots.AddLine("line before", 9, 0, 8, 0, Color.Red);
		double min = double.MaxValue, max = double.MinValue;
		plots.GetMinMaxValues(plots.Chart, ref min, ref max);
		// Only the line gives 10 and 90. The dot at 70 lies between them, and the out-of-range
		// dots at -100 and 500 are ignored.
		Assert.Equal(new[] { 10.0, 90 }, new[] { min, max });
		Bitmap bitmap = Draw(plots);
		Assert.True(Painted(bitmap, 140, 30));
		Assert.False(Painted(bitmap, 110, 99) || Painted(bitmap, 105, 99));
	}
}
