/*
 * Tests saving and reading indicator properties through Final.IniFile, raw section and key access
 * in an ini file, and the trace output of Final.Logger and the indicator log method. Each settings
 * test first points Core.UserDataDir at an emptied temporary folder, so no earlier file is read
 * back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using NinjaTrader.Indicator;
using Xunit;

public class SettingsTests
{
	static string NewUserDataDir()
	{
		string folder = Path.Combine(Path.GetTempPath(), "indicators-tests") + Path.DirectorySeparatorChar;
		if (Directory.Exists(folder))
			Directory.Delete(folder, true);
		Directory.CreateDirectory(folder);
		NinjaTrader.Cbi.Core.UserDataDir = folder;
		return folder;
	}

	[Fact]
	public void SavedPropertiesReadBackIntoAFreshIndicator()
	{
		NewUserDataDir();
		Final.IniFile.SaveProperties("momentum", new Momentum { Period = 21 });
		Momentum fresh = new Momentum();
		Final.IniFile.ReadProperties("momentum", fresh);
		Assert.Equal(21, fresh.Period);
	}

	[Fact]
	public void ReadingWhereNothingWasSavedLeavesTheIndicatorAsItWas()
	{
		NewUserDataDir();
		Momentum momentum = new Momentum { Period = 5 };
		Final.IniFile.ReadProperties("momentum", momentum);
		Assert.Equal(5, momentum.Period);
	}

	class Labelled : Indicator
	{
		public string Label { get; set; }
		public int Period { get; set; }
	}

	[Fact]
	public void AnUnsetStringIsSavedAndAKeyTheFileLacksLeavesItsPropertyAsItWas()
	{
		NewUserDataDir();
		Final.IniFile.SaveProperties("study", new Momentum { Period = 21 });
		Labelled labelled = new Labelled { Period = 5 };
		// The Momentum saved under the same name does not set this Labelled's Period, which stays
		// 5. Once a Labelled with a null Label is saved, the read gives 9.
		Final.IniFile.ReadProperties("study", labelled);
		Assert.Equal(5, labelled.Period);

		Final.IniFile.SaveProperties("study", new Labelled { Period = 9 });
		Final.IniFile.ReadProperties("study", labelled);
		Assert.Equal(9, labelled.Period);
	}

	[Fact]
	public void IniValuesAreWrittenReplacedAndKept()
	{
		string file = Path.Combine(NewUserDataDir(), "settings.ini");
		Final.IniFile ini = new Final.IniFile(file);
		// A value never written reads as an empty string. Writing Period again replaces 14, and
		// the same key in another section is kept separate.
		Assert.Equal("", ini.IniReadValue("Chart", "Period"));
		ini.IniWriteValue("Chart", "Period", "14");
		ini.IniWriteValue("Chart", "Color", "Red");
		ini.IniWriteValue("Other", "Period", "3");
		ini.IniWriteValue("Chart", "Period", "20");
		Assert.Equal("20", ini.IniReadValue("Chart", "Period"));
		Assert.Equal("Red", ini.IniReadValue("Chart", "Color"));
		Assert.Equal("3", ini.IniReadValue("Other", "Period"));
		Assert.Equal("", ini.IniReadValue("Other", "Color"));
	}

	class Lines : TraceListener
	{
		public readonly List<string> Written = new List<string>();
		public override void Write(string message) { Written.Add(message); }
		public override void WriteLine(string message) { Written.Add(message); }
	}

	class Logged : Indicator
	{
		/// <summary>
		/// Exposes the inherited log method, whose output must carry the indicator's class name.
		/// </summary>
		public void Log(string format, params object[] args) { log(format, args); }
	}

	[Fact]
	public void LoggerWritesToTraceWhenAskedWithSeverityAndContext()
	{
		Lines lines = new Lines();
		Trace.Listeners.Add(lines);
		try
		{
			// The boolean controls output: false writes nothing, and true writes a line holding
			// the context and the formatted message.
			Final.Logger.Log("chart", false, "quiet {0}", 1);
			Assert.Empty(lines.Written);
			Final.Logger.Log("chart", true, "bar {0} of {1}", 3, 10);
			Final.Logger.error("chart", true, "bar {0} of {1}", 3, 10);
			new Logged().Log("value {0}", 2.5);
			Assert.Equal(3, lines.Written.Count);
			Assert.True(lines.Written[0].Contains("chart") && lines.Written[0].Contains("bar 3 of 10"));
			Assert.True(lines.Written[1].Contains("chart") && lines.Written[1].Contains("bar 3 of 10"));
			// Log and error produce different lines for the same context and message, so the
			// severity shows in the text.
			Assert.NotEqual(lines.Written[0], lines.Written[1]);
			Assert.True(lines.Written[2].Contains("Logged") && lines.Written[2].Contains("value 2.5"));
		}
		finally
		{
			// The listener is removed in finally, so after a failure it does not collect trace
			// output from other tests.
			Trace.Listeners.Remove(lines);
		}
	}
}
