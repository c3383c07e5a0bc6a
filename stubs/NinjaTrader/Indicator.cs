// Stand-in for the charting platform's indicator base (NinjaTrader 7 is a host program and is not rebuilt
// here). It hosts an indicator on bars as the platform does: Initialize once, then OnBarUpdate once a
// bar, with the bar's prices, its input and every series made for it following that bar. The project's
// own files add to this partial class.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	public class IndicatorBase { }

	public partial class Indicator : IndicatorBase
	{
		private IDataSeries input;
		public readonly List<Plot> Plots = new List<Plot>();
		public readonly List<DataSeries> Values = new List<DataSeries>();

		public Bars Bars { get; private set; }
		public int CurrentBar { get; private set; } = -1;
		public DataSeries Open { get; private set; }
		public DataSeries High { get; private set; }
		public DataSeries Low { get; private set; }
		public DataSeries Close { get; private set; }
		public DataSeries Volume { get; private set; }
		public ChartControl ChartControl { get; set; }
		public bool PriceTypeSupported { get; set; }
		public bool Overlay { get; set; }
		public Color BarColor { get; set; }
		public bool CalculateOnBarClose { get; set; }
		public int Displacement { get; set; }
		public int BarsRequired { get; set; }

		/// <summary>The series the indicator runs on: the close series unless set.</summary>
		public IDataSeries Input
		{
			get { return input ?? Close; }
			set { input = value; }
		}

		/// <summary>The first value series that Add(Plot) gave.</summary>
		public DataSeries Value { get { return Values.Count > 0 ? Values[0] : null; } }

		public double this[int barsAgo] { get { return Value[barsAgo]; } }

		protected virtual void Initialize() { }

		protected virtual void OnBarUpdate() { }

		public virtual void Plot(Graphics graphics, Rectangle bounds, double min, double max) { }

		public virtual void Dispose() { }

		public void Add(Plot plot)
		{
			Plots.Add(plot);
			Values.Add(new DataSeries(this));
		}

		public void Add(Line line) { }

		/// <summary>The vendor's licence server can't be had here: every licence is refused, and the refused
		/// indicator never runs.</summary>
		public void VendorLicense(string vendor, string product, string url, string email)
		{
			throw new LicenseException(GetType(), this, "The licence of " + GetType().Name + " was refused.");
		}

		/// <summary>The platform's part: attaches the indicator to bars and runs Initialize once.</summary>
		public void SetUp(Bars bars)
		{
			Open = new DataSeries(this, bars.Open);
			High = new DataSeries(this, bars.High);
			Low = new DataSeries(this, bars.Low);
			Close = new DataSeries(this, bars.Close);
			Volume = new DataSeries(this, bars.Volume);
			Initialize();
			Bars = bars;
		}

		/// <summary>The platform's part: moves to the next bar and runs OnBarUpdate; false past the last bar.</summary>
		public bool Update()
		{
			if (Bars == null || CurrentBar + 1 >= Bars.Count)
				return false;
			CurrentBar++;
			OnBarUpdate();
			return true;
		}

		/// <summary>The platform's part for an indicator made by a factory method: it runs on its input's bars up
		/// to that input's current bar, the input read at the indicator's own bar while it catches up.</summary>
		protected T Run<T>(T indicator) where T : Indicator
		{
			DataSeries series = indicator.input as DataSeries;
			Indicator owner = series != null ? series.Indicator : this;
			int current = owner.CurrentBar;
			indicator.SetUp(owner.Bars);
			try
			{
				for (int bar = 0; bar <= current; bar++)
				{
					owner.CurrentBar = bar;
					indicator.Update();
				}
			}
			finally
			{
				owner.CurrentBar = current;
			}
			return indicator;
		}

		/// <summary>True where series1 crossed above series2 within the last lookBackPeriod bars.</summary>
		public bool CrossAbove(IDataSeries series1, IDataSeries series2, int lookBackPeriod)
		{
			for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo < CurrentBar; barsAgo++)
				if (series1[barsAgo] > series2[barsAgo] && series1[barsAgo + 1] <= series2[barsAgo + 1])
					return true;
			return false;
		}

		/// <summary>True where series1 crossed below series2 within the last lookBackPeriod bars.</summary>
		public bool CrossBelow(IDataSeries series1, IDataSeries series2, int lookBackPeriod)
		{
			for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo < CurrentBar; barsAgo++)
				if (series1[barsAgo] < series2[barsAgo] && series1[barsAgo + 1] >= series2[barsAgo + 1])
					return true;
			return false;
		}

		public SMA SMA(IDataSeries input, int period)
		{
			return Run(new SMA { Input = input, Period = period });
		}

		public HeikenAshiMA HeikenAshiMA(int mAMethod, int mAPeriod)
		{
			return HeikenAshiMA(Input, mAMethod, mAPeriod);
		}
	}

	/// <summary>The simple moving average of the input over Period bars, fewer at the start.</summary>
	public class SMA : Indicator
	{
		public int Period { get; set; }

		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "SMA"));
		}

		protected override void OnBarUpdate()
		{
			int count = Math.Min(CurrentBar + 1, Period);
			double sum = 0;
			for (int barsAgo = 0; barsAgo < count; barsAgo++)
				sum += Input[barsAgo];
			Value.Set(sum / count);
		}
	}
}
