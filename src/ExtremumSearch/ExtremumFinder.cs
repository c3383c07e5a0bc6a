/*
 * Searches backward from the current bar for the most recent bar that stands above (peak) or below
 * (trough) its neighbours, and reports its bars-ago index, or -1 if none qualifies within the
 * limit.
 */
namespace ExtremumSearch
{
	internal class ExtremumFinder : IndicatorBridge.IndicatorWrapper
	{
		internal ExtremumFinder(NinjaTrader.Indicator.Indicator ind) : base(ind) 
		{
			NativeLoader.InitializeNativeBinding();
		}

		static ExtremumFinder()
		{
			NativeLoader.InitializeNativeBinding();
		}
		
		 internal int FindPeakIndex(NinjaTrader.Data.IDataSeries series, int maxBars, int leftStrength, int rightStrength)
		 {
			int foundIndex = -1;
			
			SearchExtremum(series, maxBars, leftStrength, rightStrength, 1, ref foundIndex);
			return foundIndex;
		}
		
		 internal int FindTroughIndex(NinjaTrader.Data.IDataSeries series, int maxBars, int leftStrength, int rightStrength)
		 {
			int foundIndex = -1;
			
			SearchExtremum(series, maxBars, leftStrength, rightStrength, -1, ref foundIndex);
			return foundIndex;
		}
		
		 /// <summary>
		 /// Candidates start at rightStrength bars ago so every right-side check has a newer bar.
		 /// Older neighbours may tie the candidate, but newer ones must be strictly beaten. With
		 /// strengths 2 and 2, index 2 is a peak if series[3] and series[4] are not above it and
		 /// series[1] and series[0] are below it. The first candidate that passes ends the search,
		 /// which returns its value and sets foundIndex; otherwise both are -1.
		 /// </summary>
		 internal double SearchExtremum (NinjaTrader.Data.IDataSeries series, int maxBars, int leftStrength, int rightStrength, int direction, ref int foundIndex)
		 {
			/*
			 * direction = 1: up fractal
			 * direction = -1: down fractal
			 */
			int atFramesExceeded = 1;
			int bars = rightStrength;
			int validCount = 0;
			bool isValid = false;
			double fractalValue = double.NaN;
			
			while (bars < maxBars && !isValid && bars < GetCurrentBar())
			{
				fractalValue = series[bars];
				isValid = true;
				
				int i = bars + 1;
				// Near the oldest data the CurrentBar bound stops this loop early, so fewer than
				// leftStrength older bars may be checked.
				while (isValid && ((i - bars) <= leftStrength && i < GetCurrentBar()))
				{
					if (direction == 1 && fractalValue < series[i] || direction == -1 && fractalValue > series[i])
					{
						isValid = false;
					}
					else
					{
						i++;
					}
				}
				
				i = bars - 1;
				while (isValid && ((bars - i) <= rightStrength && i < GetCurrentBar()))
				{
					
					if (direction == 1 && fractalValue <= series[i] || direction == -1 && fractalValue >= series[i])
					{
						isValid = false;
					}
					else
					{
						i--;
					}
				}
				
				validCount = isValid ? validCount + 1 : validCount;
				
				if (validCount == atFramesExceeded) 
				{
					isValid = true;
				} 
				else
				{
					bars++;
				}
			}
			
			if (isValid)
			{
				foundIndex = bars;
				return (fractalValue);
			}
			
			foundIndex = -1;
			
			return -1;
		}
	}
}
