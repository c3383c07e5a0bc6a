// Stand-in for the charting platform's Market Analyzer column base (NinjaTrader 7 is a host program and
// is not rebuilt here): a column runs on one row's bars, its input the close series at the latest bar.
using NinjaTrader.Data;

namespace NinjaTrader.MarketAnalyzer
{
	public class ColumnBase
	{
		private NinjaTrader.Indicator.Indicator row;

		/// <summary>The row's close series at its latest bar; null before the row has bars.</summary>
		public IDataSeries Input { get { return row == null ? null : row.Close; } }

		public virtual bool CalculateOnBarClose { get; set; }

		public virtual NinjaTrader.Indicator.IndicatorBase LeadIndicator { get { return null; } }

		public virtual void Dispose() { }

		/// <summary>The platform's part: gives the column its row's bars, run up to the latest one.</summary>
		public void SetBars(Bars bars)
		{
			row = new NinjaTrader.Indicator.Indicator();
			row.SetUp(bars);
			while (row.Update()) { }
		}
	}
}

/// <summary>The candlestick patterns a column can look for.</summary>
public enum ChartPattern { Doji, Hammer, BullishEngulfing, BearishEngulfing }
