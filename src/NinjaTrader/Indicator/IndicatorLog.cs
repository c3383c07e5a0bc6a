namespace NinjaTrader.Indicator
{
	public partial class Indicator
	{
		/// <summary>
		/// Logs a formatted message under the indicator's name, through Final.Logger and to Trace.
		/// </summary>
		internal void log(string format, params object[] args)
		{
			Final.Logger.Log(GetType().Name, true, format, args);
		}

		/// <summary>
		/// Logs a pair of debug values under the indicator's name.
		/// </summary>
		internal void tsdbg(double first, double second)
		{
			Final.Logger.Log(GetType().Name, true, "{0} {1}", first, second);
		}
	}
}
