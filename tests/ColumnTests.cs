/*
 * Checks every wizard method of Column through reflection. Each method is invoked with generated
 * arguments, and the indicator it returns must be built on the expected input with those same
 * arguments; ModHA must instead fail with a licence refusal. The last test reads SMA, Momentum and
 * OBV on the four bars from MakeColumn, whose closes are 10, 12, 9 and 15.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using NinjaTrader.Data;
using NinjaTrader.Gui.Design;
using NinjaTrader.Indicator;
using NinjaTrader.MarketAnalyzer;
using Xunit;

public class ColumnTests
{
	static Column MakeColumn()
	{
		Column column = new Column();
		column.SetBars(TestBars.Make(new double[] { 10, 10, 10, 10, 500 }, new double[] { 11, 13, 11, 12, 100 },
			new double[] { 12, 12, 9, 9, 30 }, new double[] { 9, 15, 9, 15, 70 }));
		return column;
	}

	// Distinct arguments for a method's parameters, one per parameter.
	static object[] Arguments(ParameterInfo[] parameters)
	{
		// The value depends on the position, so two parameters of one type get different values
		// and a swapped order fails the comparison; for (int, double) the arguments are 2 and 1.5.
		return parameters.Select((p, i) =>
			p.ParameterType == typeof(int) ? (object)(i + 2) :
			p.ParameterType == typeof(double) ? (object)(i + 0.5) :
			p.ParameterType == typeof(long) ? (object)(i + 7L) :
			p.ParameterType == typeof(bool) ? (object)(i % 2 == 0) :
			p.ParameterType.IsEnum ? Enum.GetValues(p.ParameterType).GetValue(1) :
			(object)null).ToArray();
	}

	// The input and arguments that the returned indicator was made with.
	static void AssertMadeWith(Indicator result, IDataSeries input, object[] arguments)
	{
		Assert.Same(input, result.Input);
		if (result is PlainIndicator)
			Assert.Equal(arguments, ((PlainIndicator)result).Arguments);
		else if (result is SMA)
			Assert.Equal(arguments[0], ((SMA)result).Period);
		else if (result is Momentum)
			Assert.Equal(arguments[0], ((Momentum)result).Period);
		else
			Assert.IsType<OBV>(result);
	}

	static void AssertRefused(Action call)
	{
		// Invoke wraps whatever the method throws in a TargetInvocationException, so the licence
		// refusal is found as its inner exception.
		Exception e = Assert.Throws<TargetInvocationException>(call);
		Assert.IsType<LicenseException>(e.InnerException);
	}

	[Fact]
	public void EachWizardMethodHandsTheCurrentInputAndItsArgumentsInOrder()
	{
		Column column = MakeColumn();
		MethodInfo[] methods = typeof(Column).GetMethods().Where(m => m.IsDefined(typeof(WizardConditionAttribute), false)).ToArray();
		Assert.Equal(102, methods.Length);
		foreach (MethodInfo method in methods)
		{
			object[] arguments = Arguments(method.GetParameters());
			if (method.Name == "ModHA")
				AssertRefused(() => method.Invoke(column, arguments));
			else
				AssertMadeWith((Indicator)method.Invoke(column, arguments), column.Input, arguments);
		}
	}

	[Fact]
	public void EachExplicitSeriesOverloadHandsOnTheSeriesGiven()
	{
		Column column = MakeColumn();
		Indicator other = new Indicator();
		other.SetUp(TestBars.Closes(1, 2, 3));
		while (other.Update()) { }
		MethodInfo[] methods = typeof(Column).GetMethods().Where(m => m.DeclaringType == typeof(Column)
			&& m.GetParameters().FirstOrDefault()?.ParameterType == typeof(IDataSeries)).ToArray();
		Assert.Equal(102, methods.Length);
		foreach (MethodInfo method in methods)
		{
			// The series parameter is skipped before numbering, which keeps these arguments equal
			// to those of the matching overload without a series.
			object[] arguments = Arguments(method.GetParameters().Skip(1).ToArray());
			object[] call = new object[] { other.High }.Concat(arguments).ToArray();
			if (method.Name == "ModHA")
				AssertRefused(() => method.Invoke(column, call));
			else
				AssertMadeWith((Indicator)method.Invoke(column, call), other.High, arguments);
		}
	}

	[Fact]
	public void SmaMomentumAndObvGiveTheirValuesAtTheLatestBar()
	{
		Column column = MakeColumn();
		Assert.Equal((12 + 9 + 15) / 3.0, column.SMA(3)[0], 9);
		// while it caught up, it read its input at its own bar
		Assert.Equal((10 + 12) / 2.0, column.SMA(3).Value.Get(1), 9);
		// Momentum over two bars at bar 3 is 15 - 12. OBV adds 100 on the rise to 12, subtracts 30
		// on the fall to 9 and adds 70 on the rise to 15.
		Assert.Equal(15 - 12, column.Momentum(2)[0], 9);
		Assert.Equal(100 - 30 + 70, column.OBV()[0], 9);
	}
}
