/*
 * Runs Momentum, OBV and ModHA over small bar sets and compares the value after each bar.
 */
using System.Collections.Generic;
using System.ComponentModel;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using Xunit;

public class IndicatorTests
{
	static List<double> Run(Indicator indicator, Bars bars)
	{
		List<double> values = new List<double>();
		indicator.SetUp(bars);
		while (indicator.Update())
			values.Add(indicator[0]);
		return values;
	}

	[Fact]
	public void MomentumComparesWithThePeriodAgoAndTakesAPeriodBelowOneAsOne()
	{
		Bars bars = TestBars.Closes(10, 12, 11, 15, 14);
		Assert.Equal(new double[] { 0, 2, 1, 3, 3 }, Run(new Momentum { Period = 2 }, bars));
		// Period 0 gives the one-bar change: 2, -1, 4, -1. With period 2, the early bars reach
		// back only as far as bar 0, so bar 1 gives 12 - 10.
		Assert.Equal(new double[] { 0, 2, -1, 4, -1 }, Run(new Momentum { Period = 0 }, bars));
	}

	[Fact]
	public void ObvAddsUpVolumeSubtractsDownVolumeAndHoldsOnFlatCloses()
	{
		Bars bars = TestBars.Make(new double[] { 10, 10, 10, 10, 500 }, new double[] { 11, 11, 11, 11, 100 },
			new double[] { 9, 9, 9, 9, 30 }, new double[] { 9, 9, 9, 9, 70 });
		Assert.Equal(new double[] { 0, 100, 70, 70 }, Run(new OBV(), bars));
	}

	[Fact]
	public void ModHAIsRefusedByItsLicenceAndNeverRuns()
	{
		ModHA modHA = new ModHA();
		// After the refused SetUp, Update reports no bar and CurrentBar stays -1.
		Assert.Throws<LicenseException>(() => modHA.SetUp(TestBars.Closes(1, 2, 3)));
		Assert.False(modHA.Update());
		Assert.Equal(-1, modHA.CurrentBar);
	}
}
