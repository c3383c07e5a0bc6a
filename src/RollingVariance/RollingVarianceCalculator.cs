/*
 * Population variance of price around its length-bar SMA.
 */
using System;

namespace RollingVariance
{
	internal class RollingVarianceCalculator : IndicatorBridge.IndicatorWrapper
	{
		private NinjaTrader.Data.IDataSeries price;
		private int length;
		private int count;
		private double sumSquares;
		private double mean;
		
		internal RollingVarianceCalculator(NinjaTrader.Indicator.Indicator ind, NinjaTrader.Data.IDataSeries Price, int length) : base(ind)
		{
			NativeLoader.InitializeNativeBinding();
			
			price = Price;
			this.length = length;
		}

		static RollingVarianceCalculator()
		{
			NativeLoader.InitializeNativeBinding();
		}
		
		 internal double Calculate()
		 {
			// Sums squared deviations of price[0] to price[count-1] and divides by count, so bar 0
			// returns 0. Early on the mean still comes from the length-period SMA while fewer
			// values are summed.
			count = Math.Min(length, GetCurrentBar());
			
			if (count > 0)
			{
				mean = indicator.SMA(price, length)[0];
				sumSquares = 0.0;
				
				for(int i = 0; i <= count - 1; i++)
				{
					sumSquares += Math.Pow(price[i] - mean, 2.0);    
				}
			
				return (sumSquares / count);
			}
			
			return 0.0;
		}
	}
}
