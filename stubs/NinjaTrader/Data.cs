// Stand-in for the charting platform's data types (NinjaTrader 7 is a host program and is not rebuilt
// here): the bars a chart or a Market Analyzer row runs on, and the series that follow an indicator.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Data
{
	public interface IDataSeries
	{
		double this[int barsAgo] { get; }
	}

	/// <summary>Values by bar index, read and set relative to the current bar of the indicator it follows.
	/// A value that was never set reads as 0 and is not a valid plot.</summary>
	public class DataSeries : IDataSeries
	{
		private readonly Dictionary<int, double> values;

		public DataSeries(NinjaTrader.Indicator.Indicator indicator) : this(indicator, new Dictionary<int, double>()) { }

		internal DataSeries(NinjaTrader.Indicator.Indicator indicator, Dictionary<int, double> values)
		{
			Indicator = indicator;
			this.values = values;
		}

		public NinjaTrader.Indicator.Indicator Indicator { get; private set; }

		public double this[int barsAgo] { get { return Get(Indicator.CurrentBar - barsAgo); } }

		public void Set(double value) { Set(0, value); }

		public void Set(int barsAgo, double value) { values[Indicator.CurrentBar - barsAgo] = value; }

		public double Get(int barIndex)
		{
			double value;
			return values.TryGetValue(barIndex, out value) ? value : 0;
		}

		public bool IsValidPlot(int barIndex) { return values.ContainsKey(barIndex); }

		/// <summary>Clears the value at the current bar.</summary>
		public void Reset() { values.Remove(Indicator.CurrentBar); }
	}

	/// <summary>The bars a chart or a Market Analyzer row runs on, oldest first.</summary>
	public class Bars
	{
		public readonly List<DateTime> Time = new List<DateTime>();
		internal readonly Dictionary<int, double> Open = new Dictionary<int, double>(), High = new Dictionary<int, double>(),
			Low = new Dictionary<int, double>(), Close = new Dictionary<int, double>(), Volume = new Dictionary<int, double>();

		public int Count { get { return Time.Count; } }

		public void Add(DateTime time, double open, double high, double low, double close, double volume)
		{
			Open[Count] = open;
			High[Count] = high;
			Low[Count] = low;
			Close[Count] = close;
			Volume[Count] = volume;
			Time.Add(time);
		}
	}

	public enum PivotRange { Daily, Weekly, Monthly }

	public enum HLCCalculationMode { Intraday, Daily, UserDefined }

	public enum DeviationType { Percent, Points }
}
