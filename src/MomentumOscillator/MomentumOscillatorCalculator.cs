/*
 * Computes a per-bar oscillator value from the current and previous bars' open, high, low and
 * close, returning 0 on the first bar or when the range estimate is zero.
 */
using System;

namespace MomentumOscillator
{
	internal class MomentumOscillatorCalculator : IndicatorBridge.IndicatorWrapper
	{
		private double largestMove;
		private double rangeEstimate;
		private double highMove;
		private double lowMove;
		private double barRange;
		private double openCloseMove;

		internal MomentumOscillatorCalculator (NinjaTrader.Indicator.Indicator ind) : base(ind) 
		{
			NativeLoader.InitializeNativeBinding();
		}

		static MomentumOscillatorCalculator()
		{
			NativeLoader.InitializeNativeBinding();
		}

		 internal double Calculate ()
		 {
			if (GetCurrentBar() > 0)
			{
				highMove = Math.Abs(GetHighSeries()[0] - GetCloseSeries()[1]);
				lowMove = Math.Abs(GetLowSeries()[0] - GetCloseSeries()[1]);
				barRange = GetHighSeries()[0] - GetLowSeries()[0];
				openCloseMove = Math.Abs(GetCloseSeries()[1] - GetOpenSeries()[1]);
				
				// The larger move from the prior close picks the branch. Example: prior close 100,
				// prior open 99, high 103, low 101, close 102 and open 101 give moves 3 and 1 and
				// range 2. The estimate is 3-0.5+0.25=2.75 and the numerator 2+0.5+0.25=2.75, so
				// the result is 50*1*3/3000=0.05.
				if (highMove >= lowMove)
				{
					largestMove = highMove;
					
					if (highMove >= barRange)
					{
						rangeEstimate = highMove - 0.5 * lowMove + 0.25 * openCloseMove;
					}
					else
					{
						rangeEstimate = barRange + 0.25 * openCloseMove;
					}
				}
				else
				{
					largestMove = lowMove;
					
					if (lowMove >= barRange)
					{
						rangeEstimate = lowMove - 0.5 * highMove + 0.25 * openCloseMove;
					}
					else
					{
						rangeEstimate = barRange + 0.25 * openCloseMove;
					}
				}
			
				if (rangeEstimate != 0)
				{
					return (50 * ((GetCloseSeries()[0] - GetCloseSeries()[1] + 0.5 * (GetCloseSeries()[0] - GetOpenSeries()[0]) + 0.25 * (GetCloseSeries()[1] - GetOpenSeries()[1])) / rangeEstimate) * largestMove / 3000);
				}
			}
			
			return (0);
		}
	}
}
