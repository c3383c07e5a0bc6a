// Does the platform's part, and no more: reads bars from a CSV file (time,open,high,low,close,volume),
// then runs a named indicator with Name=Value settings and prints each bar's time and plot values, or,
// given "Column <method> <arguments>", makes a Market Analyzer column over the bars, calls that method
// and prints its value at the latest bar.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using NinjaTrader.MarketAnalyzer;

static class Program
{
	/// <summary>
	/// Returns 1 for a usage error, unreadable bars, an unknown indicator, setting or column
	/// method; 3 when a licence check refuses; 0 after printing; other exceptions are not caught
	/// here.
	/// </summary>
	static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: Example.exe <bars.csv> Momentum|OBV|ModHA [Name=Value ...]");
			Console.Error.WriteLine("       Example.exe <bars.csv> Column <method> [arguments ...]");
			return 1;
		}
		Bars bars;
		try
		{
			bars = ReadBars(args[0]);
		}
		catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException)
		{
			Console.Error.WriteLine("Can't read bars from {0}: {1}", args[0], e.Message);
			return 1;
		}
		try
		{
			return args[1] == "Column" ? RunColumn(bars, args.Skip(2).ToArray()) : RunIndicator(bars, args[1], args.Skip(2).ToArray());
		}
		catch (Exception e) when (e.GetBaseException() is LicenseException)
		{
			// GetBaseException unwraps the TargetInvocationException that MethodInfo.Invoke adds,
			// so a refusal thrown inside a column method is caught as well as one thrown directly
			// from SetUp.
			Console.Error.WriteLine("Refused by its licence check: {0}", e.GetBaseException().Message);
			return 3;
		}
	}

	// One bar a line: time,open,high,low,close,volume; a first line that is not a bar is a header.
	static Bars ReadBars(string path)
	{
		Bars bars = new Bars();
		// Blank lines are dropped before indexing, so the header test at i == 0 sees the first
		// non-blank line.
		string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i];
			string[] f = line.Split(',');
			DateTime time;
			// Only that first line may be skipped; a later line whose time or number won't parse
			// throws FormatException, which Main reports.
			if (i == 0 && !DateTime.TryParse(f[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
				continue;
			if (f.Length != 6)
				throw new FormatException("a bar needs time,open,high,low,close,volume: " + line);
			bars.Add(DateTime.Parse(f[0], CultureInfo.InvariantCulture), Number(f[1]), Number(f[2]), Number(f[3]), Number(f[4]), Number(f[5]));
		}
		return bars;
	}

	static double Number(string text) { return double.Parse(text, CultureInfo.InvariantCulture); }

	static object Convert(string text, Type type)
	{
		return type.IsEnum ? Enum.Parse(type, text) : System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static int RunIndicator(Bars bars, string name, string[] settings)
	{
		Type type = typeof(Momentum).Assembly.GetType("NinjaTrader.Indicator." + name);
		// Other indicator types in the assembly, such as SMA, are refused by this list even though
		// GetType finds them.
		if (type == null || !new[] { "Momentum", "OBV", "ModHA" }.Contains(name))
		{
			Console.Error.WriteLine("No indicator {0}: Momentum, OBV or ModHA", name);
			return 1;
		}
		Indicator indicator = (Indicator)Activator.CreateInstance(type);
		foreach (string setting in settings)
		{
			// Splits at the first '=' only, so "Name=a=b" sets Name to "a=b".
			string[] pair = setting.Split(new[] { '=' }, 2);
			PropertyInfo property = type.GetProperty(pair[0]);
			if (pair.Length != 2 || property == null || !property.CanWrite)
			{
				Console.Error.WriteLine("No setting {0} on {1}", setting, name);
				return 1;
			}
			property.SetValue(indicator, Convert(pair[1], property.PropertyType), null);
		}
		// Settings must be set before SetUp, because SetUp runs Initialize.
		indicator.SetUp(bars);
		// Update returns false after the last bar, so this prints one line per bar, oldest first.
		while (indicator.Update())
		{
			Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", bars.Time[indicator.CurrentBar],
				string.Join(" ", indicator.Plots.Select((plot, i) => plot.Name + "=" + indicator.Values[i][0].ToString(CultureInfo.InvariantCulture))));
		}
		return 0;
	}

	static int RunColumn(Bars bars, string[] args)
	{
		// Takes the first public method with that name, the wizard attribute and exactly as many
		// parameters as arguments given.
		MethodInfo method = args.Length == 0 ? null : typeof(Column).GetMethods().FirstOrDefault(m => m.Name == args[0]
			&& m.IsDefined(typeof(NinjaTrader.Gui.Design.WizardConditionAttribute), false) && m.GetParameters().Length == args.Length - 1);
		if (method == null)
		{
			Console.Error.WriteLine("No column method {0} with {1} arguments", args.FirstOrDefault(), Math.Max(0, args.Length - 1));
			return 1;
		}
		Column column = new Column();
		// Input is null until SetBars has run the row to its latest bar, so this comes before
		// Invoke.
		column.SetBars(bars);
		object[] arguments = method.GetParameters().Select((p, i) => Convert(args[i + 1], p.ParameterType)).ToArray();
		Indicator result = (Indicator)method.Invoke(column, arguments);
		// A returned indicator with no plots has a null Value; otherwise result[0] is its first
		// plot at the latest bar.
		if (result.Value == null)
			Console.WriteLine("{0}: the platform's own indicator, a stand-in here that computes nothing", args[0]);
		else
			Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}={2}", bars.Time[bars.Count - 1], args[0], result[0].ToString(CultureInfo.InvariantCulture));
		return 0;
	}
}
