/*
 * Trailing trend bands: each bar sets lower and upper bands from the previous close minus and plus
 * the average range times multiplier. A band break flips the direction, and the band matching the
 * direction becomes the active band reported in trendLine.
 */
using System;

namespace TrendBands
{
	internal class TrendBandsCalculator : IndicatorBridge.IndicatorWrapper
	{
		private int period;
		private double multiplier;
		internal double trendLine;
		internal int trendDirection;
		internal double stopLevel;
		internal double oppositeBand;
		private NinjaTrader.Data.DataSeries lowerBand;
		private NinjaTrader.Data.DataSeries upperBand;
		private double averageRange;
		private NinjaTrader.Data.DataSeries activeBand;
		private int direction;
		private RangeSpread.RangeSpreadCalculator rangeCalculator;

		internal TrendBandsCalculator(NinjaTrader.Indicator.Indicator ind, int period, double standardDV) : base(ind) 
		{
			NativeLoader.InitializeNativeBinding();

			this.period = period;
			multiplier = standardDV;

			rangeCalculator = new RangeSpread.RangeSpreadCalculator(ind, period);
			upperBand = new NinjaTrader.Data.DataSeries(ind);
			lowerBand = new NinjaTrader.Data.DataSeries(ind);
			activeBand = new NinjaTrader.Data.DataSeries(ind);
		}

		static TrendBandsCalculator()
		{
			NativeLoader.InitializeNativeBinding();
		}

		 internal int Calculate()
		 {
			CarryPreviousValue(activeBand);
		 	// Called before the bar-0 return so the range calculator's series advance on every
		 	// bar.
		 	averageRange = rangeCalculator.Calculate();

		 	if (GetCurrentBar() < 1)
		 	{
		 		return 1;
		 	}
	 
	 		// The lower band cannot fall below the prior active band unless the prior low broke
	 		// it, where 0 removes the floor; the upper band mirrors this, with twice the close as
	 		// a loose ceiling.
	 		lowerBand.Set(Math.Max(GetCloseSeries()[1] - (averageRange * multiplier), ((GetLowSeries()[1] < activeBand[1]) ? 0 : activeBand[1]))); 			
		 	upperBand.Set(Math.Min(GetCloseSeries()[1] + (averageRange * multiplier), ((GetHighSeries()[1] > activeBand[1]) ? (GetCloseSeries()[0] * 2) : activeBand[1])));

		 	if (upperBand[0] > upperBand[1] || indicator.CrossAbove(GetHighSeries(), upperBand, 1) == true)
		 	{
		 		direction = 1;
		 	}

		 	if (lowerBand[0] < lowerBand[1] || indicator.CrossBelow(GetLowSeries(), lowerBand, 1) == true)
		 	{
		 		// Checked after the upward test, so -1 wins if both fire on one bar.
		 		direction = -1;
		 	}

		 	if (direction > -1)
		 	{
		 		// Assigns the series object itself, so activeBand becomes lowerBand or upperBand;
		 		// while direction is still 0 both branches run and upperBand wins.
		 		activeBand = lowerBand;
		 	}
		 	if (direction < 1)
		 	{
		 		activeBand = upperBand;
		 	}

			trendLine = activeBand[0];
			trendDirection = direction;
			stopLevel = lowerBand[0];
			oppositeBand = upperBand[0];
											
			return 1;
		}
	}
}
