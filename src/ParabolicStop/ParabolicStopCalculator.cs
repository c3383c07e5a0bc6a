/*
 * Parabolic stop-and-reverse: one Calculate call per bar updates the internal fields stopValue,
 * trendDirection, extremePrice and reversalSignal, and always returns 1. highestSeries and
 * lowestSeries hold the highest high and lowest low since the last reversal and are reset to the
 * current bar on a reversal. The calculation starts in a downtrend with the stop at the first
 * bar's high.
 */
using System;

namespace ParabolicStop
{
	internal class ParabolicStopCalculator : IndicatorBridge.IndicatorWrapper
	{
		private double accelerationStep;
		private double accelerationLimit;
		internal double extremePrice;
		internal double stopValue;
		internal double trendDirection;
		internal double reversalSignal;
		private NinjaTrader.Data.DataSeries highestSeries;
		private NinjaTrader.Data.DataSeries lowestSeries;
		/// <summary>
		/// Starts at 0 and is only set to accelerationStep on a reversal, so before the first
		/// reversal the stop stays flat until a new low raises it by one step.
		/// </summary>
		private double acceleration;
		private bool initialized;

		internal ParabolicStopCalculator(NinjaTrader.Indicator.Indicator ind, double afStep, double afLimit) : base(ind) 
		{
			NativeLoader.InitializeNativeBinding();

			accelerationStep = afStep;
			accelerationLimit = afLimit;
			highestSeries = new NinjaTrader.Data.DataSeries(ind);
			lowestSeries = new NinjaTrader.Data.DataSeries(ind);
		}

		static ParabolicStopCalculator()
		{
			NativeLoader.InitializeNativeBinding();
		}

		 internal int Calculate()
		 {
			CarryPreviousValue(highestSeries);
			CarryPreviousValue(lowestSeries);
			
			if (!initialized)
			{
				stopValue = GetHighSeries()[0];				
				trendDirection = -1;
				
				highestSeries.Set(GetHighSeries()[0]);
				lowestSeries.Set(GetLowSeries()[0]);
				
				initialized = true;
			}
			
			if (GetCurrentBar() < 1)
			{
				return (1);
			}
			
			// Cleared each bar; set to 1 or -1 only on the bar of a reversal to long or short.
			reversalSignal = 0;
			// The extremes take in the current bar before the reversal test, so a reversal's
			// starting point includes it.
			if (GetHighSeries()[0] > highestSeries[0])
			{
				highestSeries.Set(GetHighSeries()[0]);
			}
			if (GetLowSeries()[0] < lowestSeries[0])
			{
				lowestSeries.Set(GetLowSeries()[0]);
			}

			if (trendDirection == 1)
			{
				
				if (GetLowSeries()[0] <= stopValue)
				{
					trendDirection = -1;
					reversalSignal = -1;		
					
					extremePrice = highestSeries[0];				
					
					highestSeries.Set(GetHighSeries()[0]);
					lowestSeries.Set(GetLowSeries()[0]);
					
					acceleration = accelerationStep;
					// After flipping short, the stop starts at the prior trend's highest high
					// moved one step toward the current low, then is raised to at least the
					// current and previous highs.
					stopValue = extremePrice + acceleration * (lowestSeries[0] - extremePrice);
						
					if (stopValue < GetHighSeries()[0])
					{
					    stopValue = GetHighSeries()[0];
					}
					if (stopValue < GetHighSeries()[1])
					{
					    stopValue = GetHighSeries()[1];
					}
					
				}
				else
				{
						
					// In continuation extremePrice holds the previous stop. For example, a
					// previous stop of 100, a highest high of 110 and acceleration 0.02 give 100 +
					// 0.02 × 10 = 100.2, which is then capped at the current and previous lows.
					extremePrice = stopValue;			
					
					if ((highestSeries[0] > highestSeries[1]) && (acceleration < accelerationLimit))
					{
					    acceleration = Math.Min(acceleration + accelerationStep, accelerationLimit);
					}

					stopValue = extremePrice + acceleration * (highestSeries[0] - extremePrice);
					
					if (stopValue > GetLowSeries()[0])
					{
					    stopValue = GetLowSeries()[0];
					}
					if (stopValue > GetLowSeries()[1])
					{
					    stopValue = GetLowSeries()[1];
					}
					
				}
			}
			else
			{
				if (GetHighSeries()[0] >= stopValue)
				{
					trendDirection = 1;
					reversalSignal = 1;	
					extremePrice = lowestSeries[0];				
					
					highestSeries.Set(GetHighSeries()[0]);
					lowestSeries.Set(GetLowSeries()[0]);
					
					acceleration = accelerationStep;
					stopValue = extremePrice + acceleration * (highestSeries[0] - extremePrice);
						
					if (stopValue > GetLowSeries()[0])
					{
					    stopValue = GetLowSeries()[0];
					}
					if (stopValue > GetLowSeries()[1])
					{
					    stopValue = GetLowSeries()[1];
					}
					
				}
				else
				{

					extremePrice = stopValue;				

					if (lowestSeries[0] < lowestSeries[1] && acceleration < accelerationLimit)
					{
					    acceleration = Math.Min(acceleration + accelerationStep, accelerationLimit);
					}

					stopValue = extremePrice + acceleration * (lowestSeries[0] - extremePrice);
					
					if (stopValue < GetHighSeries()[0])
					{
					    stopValue = GetHighSeries()[0];
					}
					if (stopValue < GetHighSeries()[1])
					{
					    stopValue = GetHighSeries()[1];
					}
						
				}
			}
													
			return 1;
		}
	}
}
