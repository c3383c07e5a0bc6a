/*
 * Averages a true-range style value: each bar's high-low range is widened to reach the previous
 * close, stored in rangeSeries, summed over length bars by the moving-sum helper and divided by
 * length.
 */
namespace RangeSpread
{
	internal class RangeSpreadCalculator : IndicatorBridge.IndicatorWrapper
	{
		private int length;
		private NinjaTrader.Data.DataSeries rangeSeries;
		private MovingAverages.SimpleMovingSum movingSum;

		internal RangeSpreadCalculator(NinjaTrader.Indicator.Indicator ind, int length) : base(ind) 
		{
			NativeLoader.InitializeNativeBinding();

			this.length = length;
			rangeSeries = new NinjaTrader.Data.DataSeries(ind);
			movingSum = new MovingAverages.SimpleMovingSum(ind, rangeSeries, length);
		}

		static RangeSpreadCalculator()
		{
			NativeLoader.InitializeNativeBinding();
		}

		 internal double Calculate()
		 {
		 	if (GetCurrentBar() == 0)
		 	{
		 		return (0.0D);
			}

			double rangeLow;
			double rangeHigh;
			
		  	// Example: previous close 98, low 100 and high 105 give a range of 105 − 98 = 7. On
		  	// bar 0 nothing is stored and 0 is returned.
		  	if (GetCloseSeries()[1] < GetLowSeries()[0])
		  	{
		  		rangeLow = GetCloseSeries()[1];
		  	}
		  	else
		  	{
		  		rangeLow = GetLowSeries()[0];            
		  	}

		  	if (GetCloseSeries()[1] > GetHighSeries()[0])
		  	{
		  		rangeHigh = GetCloseSeries()[1];
		  	}
		  	else
		  	{
		  		rangeHigh = GetHighSeries()[0];            
		  	}

			rangeSeries.Set(rangeHigh - rangeLow);
			
			return movingSum.ComputeSum() / length;

		}
	}
}
