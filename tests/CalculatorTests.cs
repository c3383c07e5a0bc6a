using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using Xunit;

public class CalculatorTests
{
	// Attaches a Momentum to the bars and calls the calculator's step once a bar, after the platform
	// advanced the indicator.
	static List<T> Drive<T>(Bars bars, Func<Indicator, Func<T>> make)
	{
		Momentum host = new Momentum();
		host.SetUp(bars);
		Func<T> step = make(host);
		List<T> results = new List<T>();
		while (host.Update())
			results.Add(step());
		return results;
	}

	[Fact]
	public void EmaStartsAtTheFirstValueThenSmooths()
	{
		// length 3: alpha 0.5
		Assert.Equal(new double[] { 10, 12, 10 }, Drive<double>(TestBars.Closes(10, 14, 8), ind =>
		{
			EmaSmoothing.EmaCalculator ema = new EmaSmoothing.EmaCalculator(ind, 3);
			return () => ema.Calculate(ind.Close[0]);
		}));
	}

	[Fact]
	public void MovingSumAndRangeSpreadBeforeAndAfterTheLength()
	{
		Assert.Equal(new double[] { 1, 3, 7, 14 }, Drive<double>(TestBars.Closes(1, 2, 4, 8), ind =>
		{
			MovingAverages.SimpleMovingSum sum = new MovingAverages.SimpleMovingSum(ind, ind.Close, 3);
			return () => sum.ComputeSum();
		}));
		// true ranges 2, 1, 4 (a gap up: the prior close is the low) and 6 (a gap down: it is the high)
		Bars bars = TestBars.Make(new double[] { 10, 11, 9, 10, 0 }, new double[] { 10, 12, 10, 11, 0 },
			new double[] { 11, 11.5, 10.5, 11, 0 }, new double[] { 14, 15, 14, 15, 0 }, new double[] { 10, 10.5, 9, 9.5, 0 });
		Assert.Equal(new double[] { 0, 1, 1.5, 2.5, 5 }, Drive<double>(bars, ind =>
		{
			RangeSpread.RangeSpreadCalculator spread = new RangeSpread.RangeSpreadCalculator(ind, 2);
			return () => spread.Calculate();
		}));
	}

	[Fact]
	public void TrendBandsTurnUpAndDown()
	{
		Bars bars = TestBars.Make(new double[] { 10, 10, 10, 10, 0 }, new double[] { 10, 10, 9, 9, 0 }, new double[] { 9, 9, 8, 8, 0 },
			new double[] { 8, 8, 7, 7, 0 }, new double[] { 7, 9, 7, 9, 0 }, new double[] { 9, 11, 9, 11, 0 },
			new double[] { 11, 12, 11, 12, 0 }, new double[] { 12, 12, 10, 10, 0 }, new double[] { 10, 10, 8, 8, 0 });
		List<Tuple<double, int>> results = Drive<Tuple<double, int>>(bars, ind =>
		{
			TrendBands.TrendBandsCalculator bands = new TrendBands.TrendBandsCalculator(ind, 1, 1);
			return () => { bands.Calculate(); return Tuple.Create(bands.trendLine, bands.trendDirection); };
		});
		// bar 5: the high crosses above the upper band (9) and the line becomes the lower band (7);
		// bar 8: the low crosses below the lower band (10) and the line becomes the upper band (12)
		double[] lines = { 9, 10, 9, 9, 7, 10, 10, 12 };
		int[] directions = { 1, -1, -1, -1, 1, 1, 1, -1 };
		for (int bar = 1; bar < bars.Count; bar++)
			Assert.Equal(Tuple.Create(lines[bar - 1], directions[bar - 1]), results[bar]);
	}

	[Fact]
	public void ParabolicStopReversesBothWaysWithItsAccelerationHeldAtTheLimit()
	{
		double[][] highLow = { new double[] { 10, 9 }, new double[] { 11, 10 }, new double[] { 12, 11 }, new double[] { 14, 13 }, new double[] { 18, 17 },
			new double[] { 22, 21 }, new double[] { 21, 15 }, new double[] { 16, 12 }, new double[] { 13, 8 }, new double[] { 11, 3 } };
		Bars bars = TestBars.Make(Array.ConvertAll(highLow, r => new[] { r[1], r[0], r[1], r[1], 0 }));
		List<double[]> results = Drive<double[]>(bars, ind =>
		{
			ParabolicStop.ParabolicStopCalculator stop = new ParabolicStop.ParabolicStopCalculator(ind, 0.1, 0.2);
			return () => { stop.Calculate(); return new[] { Math.Round(stop.stopValue, 6), stop.trendDirection, stop.reversalSignal }; };
		});
		// step 0.1, limit 0.2: from bar 3 on the acceleration stays at 0.2 (10.48 = 9.6 + 0.2 * (14 - 9.6))
		double[][] expected = {
			new double[] { 10, -1, 0 }, new double[] { 9, 1, 1 }, new double[] { 9.6, 1, 0 }, new double[] { 10.48, 1, 0 },
			new double[] { 11.984, 1, 0 }, new double[] { 13.9872, 1, 0 }, new double[] { 15, 1, 0 },
			new double[] { 21, -1, -1 }, new double[] { 18.4, -1, 0 }, new double[] { 15.32, -1, 0 } };
		Assert.Equal(expected, results);
	}

	[Fact]
	public void RollingVarianceIsTheVarianceOfTheLastBars()
	{
		List<double> results = Drive<double>(TestBars.Closes(1, 2, 4, 8, 16), ind =>
		{
			RollingVariance.RollingVarianceCalculator variance = new RollingVariance.RollingVarianceCalculator(ind, ind.Close, 3);
			return () => variance.Calculate();
		});
		Assert.Equal(0, results[0]);
		// 2, 4, 8 about their mean 14/3; 4, 8, 16 about 28/3
		Assert.Equal(168 / 27.0, results[3], 9);
		Assert.Equal(672 / 27.0, results[4], 9);
	}

	// The oscillator at the second of two bars, each given as open, high, low, close.
	static double Oscillator(double[] previous, double[] current)
	{
		Bars bars = TestBars.Make(new[] { previous[0], previous[1], previous[2], previous[3], 0 }, new[] { current[0], current[1], current[2], current[3], 0 });
		return Drive<double>(bars, ind =>
		{
			MomentumOscillator.MomentumOscillatorCalculator oscillator = new MomentumOscillator.MomentumOscillatorCalculator(ind);
			return () => oscillator.Calculate();
		})[1];
	}

	[Fact]
	public void MomentumOscillatorBranches()
	{
		double[] flat = { 10, 10, 10, 10 };
		// high move 3 beyond the range 1: estimate 3 - 0.5 * 2 + 0.25 * 1 = 2.25; 50 * 3.75 / 2.25 * 3 / 3000
		Assert.Equal(50 * 3.75 / 2.25 * 3 / 3000, Oscillator(new double[] { 9, 10, 9, 10 }, new double[] { 12, 13, 12, 13 }), 9);
		// high move 1 within the range 1.5: estimate 1.5; 50 * 0.75 / 1.5 * 1 / 3000
		Assert.Equal(25 / 3000.0, Oscillator(flat, new double[] { 10, 11, 9.5, 10.5 }), 9);
		// low move 3 beyond the range 1: estimate 3 - 0.5 * 2 = 2; 50 * -3.5 / 2 * 3 / 3000
		Assert.Equal(-0.0875, Oscillator(flat, new double[] { 8, 8, 7, 7 }), 9);
		// low move 1 within the range 1.5: estimate 1.5; 50 * -0.75 / 1.5 * 1 / 3000
		Assert.Equal(-25 / 3000.0, Oscillator(flat, new double[] { 10, 10.5, 9, 9.5 }), 9);
		// nothing moved: a zero estimate gives 0
		Assert.Equal(0, Oscillator(flat, flat));
	}

	[Fact]
	public void ExtremumFinderFindsPeakTroughOrNothing()
	{
		// oldest first: highs peak at 5, three bars ago at the last bar; lows bottom at 1, three bars ago
		Bars bars = TestBars.Make(new double[] { 0, 1, 5, 1, 0 }, new double[] { 0, 2, 4, 2, 0 }, new double[] { 0, 5, 1, 3, 0 },
			new double[] { 0, 3, 3, 4, 0 }, new double[] { 0, 2, 4, 5, 0 }, new double[] { 0, 1, 6, 6, 0 });
		List<int[]> found = Drive<int[]>(bars, ind =>
		{
			ExtremumSearch.ExtremumFinder finder = new ExtremumSearch.ExtremumFinder(ind);
			return () => new[] { finder.FindPeakIndex(ind.High, 10, 2, 2), finder.FindTroughIndex(ind.Low, 10, 2, 2), finder.FindPeakIndex(ind.Close, 10, 2, 2) };
		});
		// the closes only rise: no peak among them
		Assert.Equal(new[] { 3, 3, -1 }, found[5]);
	}

	[Fact]
	public void StopOrderStateIsLongShortOrFlat()
	{
		Func<int, NinjaTrader.Cbi.Action, MarketPosition> position = (filled, action) =>
			new StopTracking.StopOrderState(new Order { Filled = filled, Action = action }, 9.5).MarketPosition;
		Assert.Equal(MarketPosition.Long, position(1, NinjaTrader.Cbi.Action.Buy));
		Assert.Equal(MarketPosition.Short, position(1, NinjaTrader.Cbi.Action.Sell));
		Assert.Equal(MarketPosition.Short, position(2, NinjaTrader.Cbi.Action.SellShort));
		Assert.Equal(MarketPosition.Flat, position(0, NinjaTrader.Cbi.Action.Buy));
	}
}
