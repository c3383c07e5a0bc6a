using System;
using NinjaTrader.Data;

static class TestBars
{
	/// <summary>Bars from rows of open, high, low, close, volume, a minute apart.</summary>
	public static Bars Make(params double[][] rows)
	{
		Bars bars = new Bars();
		foreach (double[] r in rows)
			bars.Add(new DateTime(2024, 1, 2, 9, 30, 0).AddMinutes(bars.Count), r[0], r[1], r[2], r[3], r[4]);
		return bars;
	}

	/// <summary>Bars whose open, high, low and close are all the given close, with volume 100.</summary>
	public static Bars Closes(params double[] closes)
	{
		return Make(Array.ConvertAll(closes, c => new[] { c, c, c, c, 100 }));
	}
}
