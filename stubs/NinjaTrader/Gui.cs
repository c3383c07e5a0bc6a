// Stand-in for the charting platform's chart and property-grid types (NinjaTrader 7 is a host program
// and is not rebuilt here): the layout a chart hands to its indicators, plots, lines and the attributes
// and editors that the project's indicators carry.
using System;
using System.ComponentModel;
using System.Drawing;

namespace NinjaTrader.Gui.Chart
{
	public class Plot
	{
		public Plot(Color color, string name)
		{
			Pen = new Pen(color);
			Name = name;
		}

		public Pen Pen { get; set; }
		public string Name { get; private set; }
	}

	/// <summary>A horizontal line at a value; the stand-in draws no lines.</summary>
	public class Line
	{
		public Line(Color color, double value, string name) { }
	}

	public class ChartStyle
	{
		public int GetBarPaintWidth(int barWidth) { return barWidth; }
	}

	/// <summary>The chart's layout as the caller sets it: the canvas, the bar spacing and the bars painted.</summary>
	public class ChartControl
	{
		public int CanvasRight, BarMarginRight, BarSpace, BarWidth, BarsPainted, FirstBarPainted, LastBarPainted;
		public bool ShowBarsRequired;
		public ChartStyle ChartStyle = new ChartStyle();

		public static double MaxMinusMin(double max, double min) { return max - min; }
	}
}

namespace NinjaTrader.Gui.Design
{
	[AttributeUsage(AttributeTargets.All)]
	public class DisplayNameAttribute : Attribute
	{
		public DisplayNameAttribute(string displayName) { DisplayName = displayName; }
		public string DisplayName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class WizardConditionAttribute : Attribute
	{
		public WizardConditionAttribute(string condition) { Condition = condition; }
		public string Condition { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class VisualizationOnlyAttribute : Attribute { }

	public class PenEditor : System.Drawing.Design.UITypeEditor { }

	public class PenConverter : TypeConverter { }

	/// <summary>A pen's colour and width in a form that serializes.</summary>
	public class SerializablePen
	{
		public int Argb;
		public float Width;

		public static SerializablePen FromPen(Pen pen) { return new SerializablePen { Argb = pen.Color.ToArgb(), Width = pen.Width }; }

		public static Pen ToPen(SerializablePen pen) { return new Pen(Color.FromArgb(pen.Argb), pen.Width); }
	}
}
