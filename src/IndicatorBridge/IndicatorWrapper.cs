/*
 * Wraps a NinjaTrader indicator so helper classes can read its bar index and OHLC series and reach
 * its log and debug-trace calls through one object. Subclasses share the indicator field.
 */
using NinjaTrader.Data;

namespace IndicatorBridge
{
	internal class IndicatorWrapper
	{
		internal NinjaTrader.Indicator.Indicator indicator = null;

		internal IndicatorWrapper(NinjaTrader.Indicator.Indicator ind)
		{
			indicator = ind;
		}

		internal int GetCurrentBar()
		{
			return this.indicator.CurrentBar;
		}

		public NinjaTrader.Data.IDataSeries GetLowSeries()
		{
			return this.indicator.Low;
		}

		public NinjaTrader.Data.IDataSeries GetHighSeries()
		{
			return this.indicator.High;
		}

		public NinjaTrader.Data.IDataSeries GetCloseSeries()
		{
			return this.indicator.Close;
		}

		public NinjaTrader.Data.IDataSeries GetOpenSeries()
		{
			return this.indicator.Open;
		}

		public void Log(string format, params object[] args)
		{
			this.indicator.log(format, args);
		}

		/// <summary>
		/// Copies the value from one bar ago into the current slot, so a series keeps its last
		/// value on bars that set nothing new.
		/// </summary>
		protected void CarryPreviousValue(NinjaTrader.Data.DataSeries series)
		{
			// Bar 0 has no earlier bar, so series[1] is not read there and the slot is left unset.
			if (GetCurrentBar() > 0)
			{
				series.Set(series[1]);
			}
		}

		public void DebugTrace(double first, double second)
		{
			this.indicator.tsdbg(first, second);
		}
	}
}
