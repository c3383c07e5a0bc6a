// Stand-in for the charting platform's account and order types (NinjaTrader 7 is a host program and is
// not rebuilt here).
using System;
using System.IO;

namespace NinjaTrader.Cbi
{
	public static class Core
	{
		/// <summary>The platform's user data folder: a setting that points at a folder on this machine,
		/// the temporary folder unless set.</summary>
		public static string UserDataDir = Path.GetTempPath();
	}

	public enum Action { Buy, Sell, SellShort }

	public enum MarketPosition { Long, Short, Flat }

	public interface IOrder
	{
		int Filled { get; }
		Action Action { get; }
	}

	/// <summary>A plain order whose fill and action the caller sets.</summary>
	public class Order : IOrder
	{
		public int Filled { get; set; }
		public Action Action { get; set; }
	}
}
