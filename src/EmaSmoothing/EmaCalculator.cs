/*
 * Exponential moving average computed one bar per call; each result is stored in a series bound to
 * the host indicator, so the next call reads the previous average at index 1.
 */
namespace EmaSmoothing
{
	internal class EmaCalculator : IndicatorBridge.IndicatorWrapper
	{
		private int length;
		private double alpha;
		private NinjaTrader.Data.DataSeries emaSeries;
		
		internal EmaCalculator(NinjaTrader.Indicator.Indicator ind, int length) : base(ind) 
		{
			NativeLoader.InitializeNativeBinding();

			this.length = length;
			alpha = 2.0D / (length + 1);
			emaSeries = new NinjaTrader.Data.DataSeries(ind);
		}

		static EmaCalculator()
		{
			NativeLoader.InitializeNativeBinding();
		}

		 internal double Calculate(double value)
		 {
			if (GetCurrentBar() == 0)
			{
				emaSeries.Set(value);
			}
			else
			{
				emaSeries.Set(emaSeries[1] + (alpha * (value - emaSeries[1])));
			}
		
			return emaSeries[0];
		}
	}
}
