/*
 * Sums the most recent values of a price series over a fixed number of bars, reading through the
 * wrapped indicator's current bar.
 */
using System;
using System.Linq;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using System.Windows.Forms;

namespace MovingAverages
{
	internal class SimpleMovingSum : IndicatorBridge.IndicatorWrapper
	{
		private NinjaTrader.Data.IDataSeries priceSeries;

		private int period;

		private double sum = 0;

		internal SimpleMovingSum(NinjaTrader.Indicator.Indicator ind, NinjaTrader.Data.IDataSeries price, int length)
			: base(ind)
		{
			priceSeries = price;
			period = length;
		}

		internal double ComputeSum()
		{
			sum = 0;
			// Sums at most `period` values and never reads before bar 0. With CurrentBar 2 and
			// period 5, i runs 0..2 and adds 3 values. With period 0 the bound is -1 and the sum
			// is 0.
			for (int i = 0; i <= Math.Min(GetCurrentBar(), period - 1); i++)
			{
				sum += priceSeries[i];
			}
			return sum;
		}
	}
}
