/*
 * Exposes a market-analyzer column that hands out indicator objects by passing every factory call
 * to one ADX instance it creates and owns. Each indicator has a pair of overloads. The attributed
 * one supplies the column's own Input series; the other takes an explicit series. Both pass their
 * remaining arguments, in the same order, to the like-named method on that instance. The instance
 * takes the column's Input at construction and its CalculateOnBarClose setting whenever that
 * property is set; it is disposed before the column and returned through LeadIndicator. No
 * indicator values are computed or stored here, so every result comes entirely from the delegated
 * calls.
 */
namespace NinjaTrader.MarketAnalyzer
{
    /// <summary>
    /// Keeps no state besides the delegate field. The overrides near the end keep that delegate in
    /// step with the base class for bar-close mode, disposal and the LeadIndicator property.
    /// </summary>
    public class Column : ColumnBase
    {
        /// <summary>
        /// The single receiver that every factory method in this class calls into. It is set once
        /// in the constructor and never reassigned here, so it is non-null for the column's
        /// lifetime. Its declared type is ADX, but this class uses it as the receiver for all the
        /// other indicators' factory methods as well.
        /// </summary>
        private NinjaTrader.Indicator.ADX leadIndicator;

        /// <summary>
        /// Builds the delegate eagerly, so the factory methods and the overrides below can use the
        /// field without a null check.
        /// </summary>
        public Column()
        {
            // Only one instance is ever created per column; all factory calls, whatever indicator
            // they name, go through it.
            leadIndicator = new NinjaTrader.Indicator.ADX();
            // Gives the delegate the column's Input as it stands at construction. Nothing in this
            // class sets it again, so if base.Input is later replaced the delegate keeps the
            // earlier series. The attributed overloads are unaffected, because they read
            // base.Input fresh on each call.
            leadIndicator.Input = base.Input;
        }

        /// <summary>
        /// Marked for the condition wizard under the "Indicator" category. It takes no series and
        /// passes base.Input, so its result matches the explicit overload below called with
        /// base.Input. Every attributed overload in this class follows this pattern.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ADL ADL()
        {
            // Reads base.Input at call time, not leadIndicator.Input. The two refer to the same
            // series only while base.Input is unchanged since construction.
            return leadIndicator.ADL(base.Input);
        }

        /// <summary>
        /// The explicit-series overload has no wizard attribute. The caller's series reaches the
        /// delegate exactly as given, with no null or other checks in this class.
        /// </summary>
        public NinjaTrader.Indicator.ADL ADL(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.ADL(input);
        }

        /// <summary>
        /// The delegate is itself an ADX, yet this still goes through its ADX factory with
        /// base.Input and the period. The period is not validated here, so zero or negative values
        /// are left to the delegate.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ADX ADX(int period)
        {
            return leadIndicator.ADX(base.Input, period);
        }

        /// <summary>
        /// Same forwarding as the attributed ADX overload, except the caller chooses the series.
        /// </summary>
        public NinjaTrader.Indicator.ADX ADX(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.ADX(input, period);
        }

        /// <summary>
        /// Both overloads forward interval first, then period. Since both are int, swapping them at
        /// a call site compiles silently; keep this order when editing either overload.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ADXR ADXR(int interval, int period)
        {
            return leadIndicator.ADXR(base.Input, interval, period);
        }

        public NinjaTrader.Indicator.ADXR ADXR(NinjaTrader.Data.IDataSeries input, int interval, int period)
        {
            return leadIndicator.ADXR(input, interval, period);
        }

        /// <summary>
        /// bandPct (double) goes first and period (int) second, after the series. The differing
        /// types mean a swapped call would not compile unless an implicit int-to-double conversion
        /// applies to the first argument.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.APZ APZ(double bandPct, int period)
        {
            return leadIndicator.APZ(base.Input, bandPct, period);
        }

        /// <summary>
        /// Mirrors the attributed APZ overload argument for argument, with the caller's series in
        /// first position.
        /// </summary>
        public NinjaTrader.Indicator.APZ APZ(NinjaTrader.Data.IDataSeries input, double bandPct, int period)
        {
            return leadIndicator.APZ(input, bandPct, period);
        }

        /// <summary>
        /// Single-period factory. The period passes through untouched, and the series is base.Input
        /// read when the call is made.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Aroon Aroon(int period)
        {
            return leadIndicator.Aroon(base.Input, period);
        }

        public NinjaTrader.Indicator.Aroon Aroon(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.Aroon(input, period);
        }

        /// <summary>
        /// Same shape as Aroon: one int period after the series, forwarded to the delegate's
        /// AroonOscillator factory.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.AroonOscillator AroonOscillator(int period)
        {
            return leadIndicator.AroonOscillator(base.Input, period);
        }

        public NinjaTrader.Indicator.AroonOscillator AroonOscillator(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.AroonOscillator(input, period);
        }

        /// <summary>
        /// One period argument. As everywhere in this class, no range check happens before the
        /// delegate receives it.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ATR ATR(int period)
        {
            return leadIndicator.ATR(base.Input, period);
        }

        public NinjaTrader.Indicator.ATR ATR(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.ATR(input, period);
        }

        /// <summary>
        /// Takes no parameters besides the series, so the two overloads differ only in where the
        /// series comes from.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.BarTimer BarTimer()
        {
            return leadIndicator.BarTimer(base.Input);
        }

        public NinjaTrader.Indicator.BarTimer BarTimer(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.BarTimer(input);
        }

        /// <summary>
        /// numStdDev (double) precedes period (int) in both overloads. A literal such as 2 for
        /// numStdDev converts implicitly to 2.0, so Bollinger(2, 20) forwards 2.0 and 20.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Bollinger Bollinger(double numStdDev, int period)
        {
            return leadIndicator.Bollinger(base.Input, numStdDev, period);
        }

        /// <summary>
        /// Explicit form of Bollinger, with the caller's series placed before numStdDev and period.
        /// </summary>
        public NinjaTrader.Indicator.Bollinger Bollinger(NinjaTrader.Data.IDataSeries input, double numStdDev, int period)
        {
            return leadIndicator.Bollinger(input, numStdDev, period);
        }

        /// <summary>
        /// The single int here is named smooth rather than period, and it is forwarded unchanged.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.BOP BOP(int smooth)
        {
            return leadIndicator.BOP(base.Input, smooth);
        }

        public NinjaTrader.Indicator.BOP BOP(NinjaTrader.Data.IDataSeries input, int smooth)
        {
            return leadIndicator.BOP(input, smooth);
        }

        /// <summary>
        /// Series-only factory, delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.BuySellPressure BuySellPressure()
        {
            return leadIndicator.BuySellPressure(base.Input);
        }

        public NinjaTrader.Indicator.BuySellPressure BuySellPressure(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.BuySellPressure(input);
        }

        /// <summary>
        /// Series-only factory like BuySellPressure. The attributed form supplies base.Input at
        /// call time.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.BuySellVolume BuySellVolume()
        {
            return leadIndicator.BuySellVolume(base.Input);
        }

        public NinjaTrader.Indicator.BuySellVolume BuySellVolume(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.BuySellVolume(input);
        }

        /// <summary>
        /// global:: makes ChartPattern resolve to the top-level type, not to any same-named type
        /// inside the NinjaTrader namespaces. The pattern goes before trendStrength.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.CandleStickPattern CandleStickPattern(global::ChartPattern pattern, int trendStrength)
        {
            return leadIndicator.CandleStickPattern(base.Input, pattern, trendStrength);
        }

        /// <summary>
        /// Explicit-series CandleStickPattern. The global:: qualification must stay in step with
        /// the attributed overload, or the two would take different types.
        /// </summary>
        public NinjaTrader.Indicator.CandleStickPattern CandleStickPattern(NinjaTrader.Data.IDataSeries input, global::ChartPattern pattern, int trendStrength)
        {
            return leadIndicator.CandleStickPattern(input, pattern, trendStrength);
        }

        /// <summary>
        /// One int period after base.Input, delegated without change.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.CCI CCI(int period)
        {
            return leadIndicator.CCI(base.Input, period);
        }

        public NinjaTrader.Indicator.CCI CCI(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.CCI(input, period);
        }

        /// <summary>
        /// Period-only factory; the explicit overload below follows the same order.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ChaikinMoneyFlow ChaikinMoneyFlow(int period)
        {
            return leadIndicator.ChaikinMoneyFlow(base.Input, period);
        }

        public NinjaTrader.Indicator.ChaikinMoneyFlow ChaikinMoneyFlow(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.ChaikinMoneyFlow(input, period);
        }

        /// <summary>
        /// fast then slow, both int. A swapped pair compiles without warning, so this order is the
        /// contract the delegate receives.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ChaikinOscillator ChaikinOscillator(int fast, int slow)
        {
            return leadIndicator.ChaikinOscillator(base.Input, fast, slow);
        }

        public NinjaTrader.Indicator.ChaikinOscillator ChaikinOscillator(NinjaTrader.Data.IDataSeries input, int fast, int slow)
        {
            return leadIndicator.ChaikinOscillator(input, fast, slow);
        }

        /// <summary>
        /// Period-only factory with the usual base.Input form.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.CMO CMO(int period)
        {
            return leadIndicator.CMO(base.Input, period);
        }

        public NinjaTrader.Indicator.CMO CMO(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.CMO(input, period);
        }

        /// <summary>
        /// Four doubles forwarded in line1 to line4 order. Any of them may be zero or negative as
        /// far as this class is concerned; no check is made.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ConstantLines ConstantLines(double line1Value, double line2Value, double line3Value, double line4Value)
        {
            return leadIndicator.ConstantLines(base.Input, line1Value, line2Value, line3Value, line4Value);
        }

        /// <summary>
        /// Explicit form of ConstantLines. Positional forwarding means the Nth value here reaches
        /// the delegate as its Nth value parameter.
        /// </summary>
        public NinjaTrader.Indicator.ConstantLines ConstantLines(NinjaTrader.Data.IDataSeries input, double line1Value, double line2Value, double line3Value, double line4Value)
        {
            return leadIndicator.ConstantLines(input, line1Value, line2Value, line3Value, line4Value);
        }

        /// <summary>
        /// Series-only factory. Without a series argument, the attributed form is the
        /// wizard-visible one.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.CurrentDayOHL CurrentDayOHL()
        {
            return leadIndicator.CurrentDayOHL(base.Input);
        }

        public NinjaTrader.Indicator.CurrentDayOHL CurrentDayOHL(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.CurrentDayOHL(input);
        }

        /// <summary>
        /// Series-only factory, forwarded to the delegate with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.CustomPlotSample CustomPlotSample()
        {
            return leadIndicator.CustomPlotSample(base.Input);
        }

        public NinjaTrader.Indicator.CustomPlotSample CustomPlotSample(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.CustomPlotSample(input);
        }

        /// <summary>
        /// Series-only factory, forwarded to the delegate with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Darvas Darvas()
        {
            return leadIndicator.Darvas(base.Input);
        }

        public NinjaTrader.Indicator.Darvas Darvas(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.Darvas(input);
        }

        /// <summary>
        /// One int period after the series, forwarded to the delegate's factory of the same name.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.DM DM(int period)
        {
            return leadIndicator.DM(base.Input, period);
        }

        public NinjaTrader.Indicator.DM DM(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.DM(input, period);
        }

        /// <summary>
        /// Period-only factory with the same base.Input pairing as the others.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.DMI DMI(int period)
        {
            return leadIndicator.DMI(base.Input, period);
        }

        public NinjaTrader.Indicator.DMI DMI(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.DMI(input, period);
        }

        /// <summary>
        /// The single int is smooth, forwarded unchanged after the series.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.DMIndex DMIndex(int smooth)
        {
            return leadIndicator.DMIndex(base.Input, smooth);
        }

        public NinjaTrader.Indicator.DMIndex DMIndex(NinjaTrader.Data.IDataSeries input, int smooth)
        {
            return leadIndicator.DMIndex(input, smooth);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.DonchianChannel DonchianChannel(int period)
        {
            return leadIndicator.DonchianChannel(base.Input, period);
        }

        public NinjaTrader.Indicator.DonchianChannel DonchianChannel(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.DonchianChannel(input, period);
        }

        /// <summary>
        /// smoothing then volumeDivisor, both int. This class does not stop a zero volumeDivisor
        /// from reaching the delegate.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.EaseOfMovement EaseOfMovement(int smoothing, int volumeDivisor)
        {
            return leadIndicator.EaseOfMovement(base.Input, smoothing, volumeDivisor);
        }

        public NinjaTrader.Indicator.EaseOfMovement EaseOfMovement(NinjaTrader.Data.IDataSeries input, int smoothing, int volumeDivisor)
        {
            return leadIndicator.EaseOfMovement(input, smoothing, volumeDivisor);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.EMA EMA(int period)
        {
            return leadIndicator.EMA(base.Input, period);
        }

        public NinjaTrader.Indicator.EMA EMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.EMA(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.FisherTransform FisherTransform(int period)
        {
            return leadIndicator.FisherTransform(base.Input, period);
        }

        public NinjaTrader.Indicator.FisherTransform FisherTransform(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.FisherTransform(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.FOSC FOSC(int period)
        {
            return leadIndicator.FOSC(base.Input, period);
        }

        public NinjaTrader.Indicator.FOSC FOSC(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.FOSC(input, period);
        }

        /// <summary>
        /// Series-only factory; compare HeikenAshiMA further down, which takes two ints in
        /// addition.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.HeikenAshi HeikenAshi()
        {
            return leadIndicator.HeikenAshi(base.Input);
        }

        public NinjaTrader.Indicator.HeikenAshi HeikenAshi(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.HeikenAshi(input);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.HMA HMA(int period)
        {
            return leadIndicator.HMA(base.Input, period);
        }

        public NinjaTrader.Indicator.HMA HMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.HMA(input, period);
        }

        /// <summary>
        /// The order is fast, period, slow, so the period sits between the other two rather than
        /// first or last. Callers passing (2, 10, 30) send fast=2, period=10, slow=30.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.KAMA KAMA(int fast, int period, int slow)
        {
            return leadIndicator.KAMA(base.Input, fast, period, slow);
        }

        /// <summary>
        /// Explicit KAMA keeps the same fast, period, slow order after the caller's series.
        /// </summary>
        public NinjaTrader.Indicator.KAMA KAMA(NinjaTrader.Data.IDataSeries input, int fast, int period, int slow)
        {
            return leadIndicator.KAMA(input, fast, period, slow);
        }

        /// <summary>
        /// offsetMultiplier (double) before period (int), the same shape as Bollinger.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.KeltnerChannel KeltnerChannel(double offsetMultiplier, int period)
        {
            return leadIndicator.KeltnerChannel(base.Input, offsetMultiplier, period);
        }

        public NinjaTrader.Indicator.KeltnerChannel KeltnerChannel(NinjaTrader.Data.IDataSeries input, double offsetMultiplier, int period)
        {
            return leadIndicator.KeltnerChannel(input, offsetMultiplier, period);
        }

        /// <summary>
        /// Period-only factory; KeyReversalUp below has the same signature.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.KeyReversalDown KeyReversalDown(int period)
        {
            return leadIndicator.KeyReversalDown(base.Input, period);
        }

        public NinjaTrader.Indicator.KeyReversalDown KeyReversalDown(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.KeyReversalDown(input, period);
        }

        /// <summary>
        /// Period-only factory mirroring KeyReversalDown.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.KeyReversalUp KeyReversalUp(int period)
        {
            return leadIndicator.KeyReversalUp(base.Input, period);
        }

        public NinjaTrader.Indicator.KeyReversalUp KeyReversalUp(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.KeyReversalUp(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.LinReg LinReg(int period)
        {
            return leadIndicator.LinReg(base.Input, period);
        }

        public NinjaTrader.Indicator.LinReg LinReg(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.LinReg(input, period);
        }

        /// <summary>
        /// fast, slow, smooth, all int; the order is preserved into the delegate call.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.MACD MACD(int fast, int slow, int smooth)
        {
            return leadIndicator.MACD(base.Input, fast, slow, smooth);
        }

        public NinjaTrader.Indicator.MACD MACD(NinjaTrader.Data.IDataSeries input, int fast, int slow, int smooth)
        {
            return leadIndicator.MACD(input, fast, slow, smooth);
        }

        /// <summary>
        /// fastLimit then slowLimit, both double. Neither their relative size nor their range is
        /// checked here.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.MAMA MAMA(double fastLimit, double slowLimit)
        {
            return leadIndicator.MAMA(base.Input, fastLimit, slowLimit);
        }

        public NinjaTrader.Indicator.MAMA MAMA(NinjaTrader.Data.IDataSeries input, double fastLimit, double slowLimit)
        {
            return leadIndicator.MAMA(input, fastLimit, slowLimit);
        }

        /// <summary>
        /// Period-only factory; MIN below has the same shape.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.MAX MAX(int period)
        {
            return leadIndicator.MAX(base.Input, period);
        }

        public NinjaTrader.Indicator.MAX MAX(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.MAX(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.MFI MFI(int period)
        {
            return leadIndicator.MFI(base.Input, period);
        }

        public NinjaTrader.Indicator.MFI MFI(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.MFI(input, period);
        }

        /// <summary>
        /// Period-only factory mirroring MAX.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.MIN MIN(int period)
        {
            return leadIndicator.MIN(base.Input, period);
        }

        public NinjaTrader.Indicator.MIN MIN(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.MIN(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Momentum Momentum(int period)
        {
            return leadIndicator.Momentum(base.Input, period);
        }

        public NinjaTrader.Indicator.Momentum Momentum(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.Momentum(input, period);
        }

        /// <summary>
        /// barCount is followed by three bools in the order barDown, lowerHigh, lowerLow. Bools
        /// swap silently, so positional order matters.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.NBarsDown NBarsDown(int barCount, bool barDown, bool lowerHigh, bool lowerLow)
        {
            return leadIndicator.NBarsDown(base.Input, barCount, barDown, lowerHigh, lowerLow);
        }

        public NinjaTrader.Indicator.NBarsDown NBarsDown(NinjaTrader.Data.IDataSeries input, int barCount, bool barDown, bool lowerHigh, bool lowerLow)
        {
            return leadIndicator.NBarsDown(input, barCount, barDown, lowerHigh, lowerLow);
        }

        /// <summary>
        /// The same layout as NBarsDown with barUp, higherHigh, higherLow. Keep the two pairs
        /// aligned if either signature changes.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.NBarsUp NBarsUp(int barCount, bool barUp, bool higherHigh, bool higherLow)
        {
            return leadIndicator.NBarsUp(base.Input, barCount, barUp, higherHigh, higherLow);
        }

        public NinjaTrader.Indicator.NBarsUp NBarsUp(NinjaTrader.Data.IDataSeries input, int barCount, bool barUp, bool higherHigh, bool higherLow)
        {
            return leadIndicator.NBarsUp(input, barCount, barUp, higherHigh, higherLow);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.OBV OBV()
        {
            return leadIndicator.OBV(base.Input);
        }

        public NinjaTrader.Indicator.OBV OBV(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.OBV(input);
        }

        /// <summary>
        /// acceleration, accelerationMax, accelerationStep as three doubles. Their ordering
        /// relative to one another is not enforced in this class.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ParabolicSAR ParabolicSAR(double acceleration, double accelerationMax, double accelerationStep)
        {
            return leadIndicator.ParabolicSAR(base.Input, acceleration, accelerationMax, accelerationStep);
        }

        public NinjaTrader.Indicator.ParabolicSAR ParabolicSAR(NinjaTrader.Data.IDataSeries input, double acceleration, double accelerationMax, double accelerationStep)
        {
            return leadIndicator.ParabolicSAR(input, acceleration, accelerationMax, accelerationStep);
        }

        /// <summary>
        /// Takes two NinjaTrader.Data enums and a width int, in that order. The enum types keep the
        /// first two from being swapped, but width could still be misplaced only at the end.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Pivots Pivots(NinjaTrader.Data.PivotRange pivotRangeType, NinjaTrader.Data.HLCCalculationMode priorDayHLC, int width)
        {
            return leadIndicator.Pivots(base.Input, pivotRangeType, priorDayHLC, width);
        }

        public NinjaTrader.Indicator.Pivots Pivots(NinjaTrader.Data.IDataSeries input, NinjaTrader.Data.PivotRange pivotRangeType, NinjaTrader.Data.HLCCalculationMode priorDayHLC, int width)
        {
            return leadIndicator.Pivots(input, pivotRangeType, priorDayHLC, width);
        }

        /// <summary>
        /// fast, slow, smooth, the same ordering as MACD and PriceOscillator.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.PPO PPO(int fast, int slow, int smooth)
        {
            return leadIndicator.PPO(base.Input, fast, slow, smooth);
        }

        public NinjaTrader.Indicator.PPO PPO(NinjaTrader.Data.IDataSeries input, int fast, int slow, int smooth)
        {
            return leadIndicator.PPO(input, fast, slow, smooth);
        }

        /// <summary>
        /// price (double) then showTriggerLine (bool), forwarded after base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.PriceAlert PriceAlert(double price, bool showTriggerLine)
        {
            return leadIndicator.PriceAlert(base.Input, price, showTriggerLine);
        }

        public NinjaTrader.Indicator.PriceAlert PriceAlert(NinjaTrader.Data.IDataSeries input, double price, bool showTriggerLine)
        {
            return leadIndicator.PriceAlert(input, price, showTriggerLine);
        }

        /// <summary>
        /// fast, slow, smooth ints forwarded unchanged, like PPO.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.PriceOscillator PriceOscillator(int fast, int slow, int smooth)
        {
            return leadIndicator.PriceOscillator(base.Input, fast, slow, smooth);
        }

        public NinjaTrader.Indicator.PriceOscillator PriceOscillator(NinjaTrader.Data.IDataSeries input, int fast, int slow, int smooth)
        {
            return leadIndicator.PriceOscillator(input, fast, slow, smooth);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.PriorDayOHLC PriorDayOHLC()
        {
            return leadIndicator.PriorDayOHLC(base.Input);
        }

        public NinjaTrader.Indicator.PriorDayOHLC PriorDayOHLC(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.PriorDayOHLC(input);
        }

        /// <summary>
        /// Series-only factory. The method name matches its return type, so it is called on the
        /// delegate the same way as the others.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Range Range()
        {
            return leadIndicator.Range(base.Input);
        }

        public NinjaTrader.Indicator.Range Range(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.Range(input);
        }

        /// <summary>
        /// A single bool after the series, forwarded unchanged.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.RangeCounter RangeCounter(bool countDown)
        {
            return leadIndicator.RangeCounter(base.Input, countDown);
        }

        public NinjaTrader.Indicator.RangeCounter RangeCounter(NinjaTrader.Data.IDataSeries input, bool countDown)
        {
            return leadIndicator.RangeCounter(input, countDown);
        }

        /// <summary>
        /// period (int) comes before width (double), the reverse of Bollinger's double-then-int
        /// order.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.RegressionChannel RegressionChannel(int period, double width)
        {
            return leadIndicator.RegressionChannel(base.Input, period, width);
        }

        public NinjaTrader.Indicator.RegressionChannel RegressionChannel(NinjaTrader.Data.IDataSeries input, int period, double width)
        {
            return leadIndicator.RegressionChannel(input, period, width);
        }

        /// <summary>
        /// periodQ then smooth, both int, forwarded after the series.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.RIND RIND(int periodQ, int smooth)
        {
            return leadIndicator.RIND(base.Input, periodQ, smooth);
        }

        public NinjaTrader.Indicator.RIND RIND(NinjaTrader.Data.IDataSeries input, int periodQ, int smooth)
        {
            return leadIndicator.RIND(input, periodQ, smooth);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ROC ROC(int period)
        {
            return leadIndicator.ROC(base.Input, period);
        }

        public NinjaTrader.Indicator.ROC ROC(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.ROC(input, period);
        }

        /// <summary>
        /// period then smooth, both int; the order is kept into the delegate.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.RSI RSI(int period, int smooth)
        {
            return leadIndicator.RSI(base.Input, period, smooth);
        }

        public NinjaTrader.Indicator.RSI RSI(NinjaTrader.Data.IDataSeries input, int period, int smooth)
        {
            return leadIndicator.RSI(input, period, smooth);
        }

        /// <summary>
        /// eMA1, eMA2, length as three ints forwarded positionally. Any swap would compile
        /// silently.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.RSS RSS(int eMA1, int eMA2, int length)
        {
            return leadIndicator.RSS(base.Input, eMA1, eMA2, length);
        }

        public NinjaTrader.Indicator.RSS RSS(NinjaTrader.Data.IDataSeries input, int eMA1, int eMA2, int length)
        {
            return leadIndicator.RSS(input, eMA1, eMA2, length);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.RVI RVI(int period)
        {
            return leadIndicator.RVI(base.Input, period);
        }

        public NinjaTrader.Indicator.RVI RVI(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.RVI(input, period);
        }

        /// <summary>
        /// Period-only factory; the explicit form lets a caller pass another indicator's series
        /// instead of base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.SMA SMA(int period)
        {
            return leadIndicator.SMA(base.Input, period);
        }

        public NinjaTrader.Indicator.SMA SMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.SMA(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.StdDev StdDev(int period)
        {
            return leadIndicator.StdDev(base.Input, period);
        }

        public NinjaTrader.Indicator.StdDev StdDev(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.StdDev(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.StdError StdError(int period)
        {
            return leadIndicator.StdError(base.Input, period);
        }

        public NinjaTrader.Indicator.StdError StdError(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.StdError(input, period);
        }

        /// <summary>
        /// periodD comes before periodK, then smooth. StochasticsFast below uses the same
        /// D-before-K order.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Stochastics Stochastics(int periodD, int periodK, int smooth)
        {
            return leadIndicator.Stochastics(base.Input, periodD, periodK, smooth);
        }

        public NinjaTrader.Indicator.Stochastics Stochastics(NinjaTrader.Data.IDataSeries input, int periodD, int periodK, int smooth)
        {
            return leadIndicator.Stochastics(input, periodD, periodK, smooth);
        }

        /// <summary>
        /// periodD then periodK, the same order as Stochastics minus smooth.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.StochasticsFast StochasticsFast(int periodD, int periodK)
        {
            return leadIndicator.StochasticsFast(base.Input, periodD, periodK);
        }

        public NinjaTrader.Indicator.StochasticsFast StochasticsFast(NinjaTrader.Data.IDataSeries input, int periodD, int periodK)
        {
            return leadIndicator.StochasticsFast(input, periodD, periodK);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.StochRSI StochRSI(int period)
        {
            return leadIndicator.StochRSI(base.Input, period);
        }

        public NinjaTrader.Indicator.StochRSI StochRSI(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.StochRSI(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.SUM SUM(int period)
        {
            return leadIndicator.SUM(base.Input, period);
        }

        public NinjaTrader.Indicator.SUM SUM(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.SUM(input, period);
        }

        /// <summary>
        /// The single int is strength, forwarded after the series.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.Swing Swing(int strength)
        {
            return leadIndicator.Swing(base.Input, strength);
        }

        public NinjaTrader.Indicator.Swing Swing(NinjaTrader.Data.IDataSeries input, int strength)
        {
            return leadIndicator.Swing(input, strength);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.TEMA TEMA(int period)
        {
            return leadIndicator.TEMA(base.Input, period);
        }

        public NinjaTrader.Indicator.TEMA TEMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.TEMA(input, period);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.TickCounter TickCounter()
        {
            return leadIndicator.TickCounter(base.Input);
        }

        public NinjaTrader.Indicator.TickCounter TickCounter(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.TickCounter(input);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.TMA TMA(int period)
        {
            return leadIndicator.TMA(base.Input, period);
        }

        public NinjaTrader.Indicator.TMA TMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.TMA(input, period);
        }

        /// <summary>
        /// period then signalPeriod, both int, in the same order in both overloads.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.TRIX TRIX(int period, int signalPeriod)
        {
            return leadIndicator.TRIX(base.Input, period, signalPeriod);
        }

        public NinjaTrader.Indicator.TRIX TRIX(NinjaTrader.Data.IDataSeries input, int period, int signalPeriod)
        {
            return leadIndicator.TRIX(input, period, signalPeriod);
        }

        /// <summary>
        /// forecast comes before period; this is easy to invert, since both are int.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.TSF TSF(int forecast, int period)
        {
            return leadIndicator.TSF(base.Input, forecast, period);
        }

        public NinjaTrader.Indicator.TSF TSF(NinjaTrader.Data.IDataSeries input, int forecast, int period)
        {
            return leadIndicator.TSF(input, forecast, period);
        }

        /// <summary>
        /// fast then slow ints, forwarded after the series.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.TSI TSI(int fast, int slow)
        {
            return leadIndicator.TSI(base.Input, fast, slow);
        }

        public NinjaTrader.Indicator.TSI TSI(NinjaTrader.Data.IDataSeries input, int fast, int slow)
        {
            return leadIndicator.TSI(input, fast, slow);
        }

        /// <summary>
        /// fast, intermediate, slow, three ints kept in that order.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.UltimateOscillator UltimateOscillator(int fast, int intermediate, int slow)
        {
            return leadIndicator.UltimateOscillator(base.Input, fast, intermediate, slow);
        }

        public NinjaTrader.Indicator.UltimateOscillator UltimateOscillator(NinjaTrader.Data.IDataSeries input, int fast, int intermediate, int slow)
        {
            return leadIndicator.UltimateOscillator(input, fast, intermediate, slow);
        }

        /// <summary>
        /// period then volatilityPeriod, both int.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VMA VMA(int period, int volatilityPeriod)
        {
            return leadIndicator.VMA(base.Input, period, volatilityPeriod);
        }

        public NinjaTrader.Indicator.VMA VMA(NinjaTrader.Data.IDataSeries input, int period, int volatilityPeriod)
        {
            return leadIndicator.VMA(input, period, volatilityPeriod);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VOL VOL()
        {
            return leadIndicator.VOL(base.Input);
        }

        public NinjaTrader.Indicator.VOL VOL(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.VOL(input);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VOLMA VOLMA(int period)
        {
            return leadIndicator.VOLMA(base.Input, period);
        }

        public NinjaTrader.Indicator.VOLMA VOLMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.VOLMA(input, period);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VolumeCounter VolumeCounter()
        {
            return leadIndicator.VolumeCounter(base.Input);
        }

        public NinjaTrader.Indicator.VolumeCounter VolumeCounter(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.VolumeCounter(input);
        }

        /// <summary>
        /// fast then slow ints, like ChaikinOscillator.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VolumeOscillator VolumeOscillator(int fast, int slow)
        {
            return leadIndicator.VolumeOscillator(base.Input, fast, slow);
        }

        public NinjaTrader.Indicator.VolumeOscillator VolumeOscillator(NinjaTrader.Data.IDataSeries input, int fast, int slow)
        {
            return leadIndicator.VolumeOscillator(input, fast, slow);
        }

        /// <summary>
        /// barSpacing then transparency ints. This class puts no bound on transparency.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VolumeProfile VolumeProfile(int barSpacing, int transparency)
        {
            return leadIndicator.VolumeProfile(base.Input, barSpacing, transparency);
        }

        public NinjaTrader.Indicator.VolumeProfile VolumeProfile(NinjaTrader.Data.IDataSeries input, int barSpacing, int transparency)
        {
            return leadIndicator.VolumeProfile(input, barSpacing, transparency);
        }

        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VolumeUpDown VolumeUpDown()
        {
            return leadIndicator.VolumeUpDown(base.Input);
        }

        public NinjaTrader.Indicator.VolumeUpDown VolumeUpDown(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.VolumeUpDown(input);
        }

        /// <summary>
        /// barCount, barSpacing, transparency, the same tail as VolumeProfile with barCount in
        /// front.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VolumeZones VolumeZones(int barCount, int barSpacing, int transparency)
        {
            return leadIndicator.VolumeZones(base.Input, barCount, barSpacing, transparency);
        }

        public NinjaTrader.Indicator.VolumeZones VolumeZones(NinjaTrader.Data.IDataSeries input, int barCount, int barSpacing, int transparency)
        {
            return leadIndicator.VolumeZones(input, barCount, barSpacing, transparency);
        }

        /// <summary>
        /// period then smooth ints forwarded after the series.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VROC VROC(int period, int smooth)
        {
            return leadIndicator.VROC(base.Input, period, smooth);
        }

        public NinjaTrader.Indicator.VROC VROC(NinjaTrader.Data.IDataSeries input, int period, int smooth)
        {
            return leadIndicator.VROC(input, period, smooth);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.VWMA VWMA(int period)
        {
            return leadIndicator.VWMA(base.Input, period);
        }

        public NinjaTrader.Indicator.VWMA VWMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.VWMA(input, period);
        }

        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.WilliamsR WilliamsR(int period)
        {
            return leadIndicator.WilliamsR(base.Input, period);
        }

        public NinjaTrader.Indicator.WilliamsR WilliamsR(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.WilliamsR(input, period);
        }

        /// <summary>
        /// Period-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.WMA WMA(int period)
        {
            return leadIndicator.WMA(base.Input, period);
        }

        public NinjaTrader.Indicator.WMA WMA(NinjaTrader.Data.IDataSeries input, int period)
        {
            return leadIndicator.WMA(input, period);
        }

        /// <summary>
        /// deviationType enum, deviationValue double, useHighLow bool. The distinct types make any
        /// reordering a compile error.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ZigZag ZigZag(NinjaTrader.Data.DeviationType deviationType, double deviationValue, bool useHighLow)
        {
            return leadIndicator.ZigZag(base.Input, deviationType, deviationValue, useHighLow);
        }

        public NinjaTrader.Indicator.ZigZag ZigZag(NinjaTrader.Data.IDataSeries input, NinjaTrader.Data.DeviationType deviationType, double deviationValue, bool useHighLow)
        {
            return leadIndicator.ZigZag(input, deviationType, deviationValue, useHighLow);
        }

        /// <summary>
        /// The getter reports only the base value and never reads the delegate's setting. The two
        /// can differ if something sets the delegate's property directly instead of through this
        /// override.
        /// </summary>
        public override bool CalculateOnBarClose
        {
            get
            {
                return base.CalculateOnBarClose;
            }

            set
            {
                // The chained assignment runs the delegate's setter first, then passes that same
                // value to the base setter. The value is the assignment expression's result, not a
                // re-read of the delegate's getter, so every set through here leaves both in step.
                base.CalculateOnBarClose = leadIndicator.CalculateOnBarClose = value;
            }
        }

        /// <summary>
        /// The delegate is the only object this class owns, and it is disposed before the base
        /// class cleans up.
        /// </summary>
        public override void Dispose()
        {
            leadIndicator.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Overrides the base property to hand out the same instance that the factory methods,
        /// CalculateOnBarClose and Dispose act on, typed as IndicatorBase.
        /// </summary>
        public override NinjaTrader.Indicator.IndicatorBase LeadIndicator
        {
            get
            {
                return leadIndicator;
            }
        }

        /// <summary>
        /// The factories from here on follow the same paired pattern as those above. numStdDev
        /// (double) precedes period (int), as in Bollinger.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.BollingerPA BollingerPA(double numStdDev, int period)
        {
            return leadIndicator.BollingerPA(base.Input, numStdDev, period);
        }

        public NinjaTrader.Indicator.BollingerPA BollingerPA(NinjaTrader.Data.IDataSeries input, double numStdDev, int period)
        {
            return leadIndicator.BollingerPA(input, numStdDev, period);
        }

        /// <summary>
        /// mAMethod and mAPeriod are both int and forwarded in that order. This class maps mAMethod
        /// to nothing; the value reaches the delegate as given.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.HeikenAshiMA HeikenAshiMA(int mAMethod, int mAPeriod)
        {
            return leadIndicator.HeikenAshiMA(base.Input, mAMethod, mAPeriod);
        }

        public NinjaTrader.Indicator.HeikenAshiMA HeikenAshiMA(NinjaTrader.Data.IDataSeries input, int mAMethod, int mAPeriod)
        {
            return leadIndicator.HeikenAshiMA(input, mAMethod, mAPeriod);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.MACDBB MACDBB()
        {
            return leadIndicator.MACDBB(base.Input);
        }

        public NinjaTrader.Indicator.MACDBB MACDBB(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.MACDBB(input);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ColorMA ColorMA()
        {
            return leadIndicator.ColorMA(base.Input);
        }

        public NinjaTrader.Indicator.ColorMA ColorMA(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.ColorMA(input);
        }

        /// <summary>
        /// length then timeFrame ints forwarded after the series.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.MinuteSMA MinuteSMA(int length, int timeFrame)
        {
            return leadIndicator.MinuteSMA(base.Input, length, timeFrame);
        }

        public NinjaTrader.Indicator.MinuteSMA MinuteSMA(NinjaTrader.Data.IDataSeries input, int length, int timeFrame)
        {
            return leadIndicator.MinuteSMA(input, length, timeFrame);
        }

        /// <summary>
        /// maxCompBars comes before minCompBars. This class does not check that the first is at
        /// least the second.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.ModHA ModHA(int maxCompBars, int minCompBars)
        {
            return leadIndicator.ModHA(base.Input, maxCompBars, minCompBars);
        }

        public NinjaTrader.Indicator.ModHA ModHA(NinjaTrader.Data.IDataSeries input, int maxCompBars, int minCompBars)
        {
            return leadIndicator.ModHA(input, maxCompBars, minCompBars);
        }

        /// <summary>
        /// Series-only factory delegated with base.Input.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.PivotLines PivotLines()
        {
            return leadIndicator.PivotLines(base.Input);
        }

        public NinjaTrader.Indicator.PivotLines PivotLines(NinjaTrader.Data.IDataSeries input)
        {
            return leadIndicator.PivotLines(input);
        }

        /// <summary>
        /// lSMAPeriod then rPeriod ints, kept in that order.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.TriggerLine TriggerLine(int lSMAPeriod, int rPeriod)
        {
            return leadIndicator.TriggerLine(base.Input, lSMAPeriod, rPeriod);
        }

        public NinjaTrader.Indicator.TriggerLine TriggerLine(NinjaTrader.Data.IDataSeries input, int lSMAPeriod, int rPeriod)
        {
            return leadIndicator.TriggerLine(input, lSMAPeriod, rPeriod);
        }

        /// <summary>
        /// iD is a long, the only long parameter in this class. It is passed through without
        /// conversion.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.CanvasIndicator CanvasIndicator(long iD)
        {
            return leadIndicator.CanvasIndicator(base.Input, iD);
        }

        public NinjaTrader.Indicator.CanvasIndicator CanvasIndicator(NinjaTrader.Data.IDataSeries input, long iD)
        {
            return leadIndicator.CanvasIndicator(input, iD);
        }

        /// <summary>
        /// The single int is smoothing; note that JurikJMA below takes smoothing as a double.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.JurikDMX JurikDMX(int smoothing)
        {
            return leadIndicator.JurikDMX(base.Input, smoothing);
        }

        public NinjaTrader.Indicator.JurikDMX JurikDMX(NinjaTrader.Data.IDataSeries input, int smoothing)
        {
            return leadIndicator.JurikDMX(input, smoothing);
        }

        /// <summary>
        /// phase then smoothing, both double.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.JurikJMA JurikJMA(double phase, double smoothing)
        {
            return leadIndicator.JurikJMA(base.Input, phase, smoothing);
        }

        public NinjaTrader.Indicator.JurikJMA JurikJMA(NinjaTrader.Data.IDataSeries input, double phase, double smoothing)
        {
            return leadIndicator.JurikJMA(input, phase, smoothing);
        }

        /// <summary>
        /// A single double named smooth, unlike the int smooth parameters elsewhere.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.JurikRSX JurikRSX(double smooth)
        {
            return leadIndicator.JurikRSX(base.Input, smooth);
        }

        public NinjaTrader.Indicator.JurikRSX JurikRSX(NinjaTrader.Data.IDataSeries input, double smooth)
        {
            return leadIndicator.JurikRSX(input, smooth);
        }

        /// <summary>
        /// The single int is depth, forwarded after the series.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.JurikVEL JurikVEL(int depth)
        {
            return leadIndicator.JurikVEL(base.Input, depth);
        }

        public NinjaTrader.Indicator.JurikVEL JurikVEL(NinjaTrader.Data.IDataSeries input, int depth)
        {
            return leadIndicator.JurikVEL(input, depth);
        }

        /// <summary>
        /// Nine ints in a fixed order, from chopIndicatorWidth to sideWinderWidth. Any reordering
        /// compiles, so edits must keep both overloads and the delegate call aligned position by
        /// position.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
        {
            return leadIndicator.WoodiesCCI(base.Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
        }

        public NinjaTrader.Indicator.WoodiesCCI WoodiesCCI(NinjaTrader.Data.IDataSeries input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
        {
            // The explicit form forwards the same nine ints after the caller's series, unchanged.
            return leadIndicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
        }

        /// <summary>
        /// An HLCCalculationMode then a width int, the same tail as Pivots without the range enum.
        /// </summary>
        [NinjaTrader.Gui.Design.WizardConditionAttribute("Indicator")]
        public NinjaTrader.Indicator.WoodiesPivots WoodiesPivots(NinjaTrader.Data.HLCCalculationMode priorDayHLC, int width)
        {
            return leadIndicator.WoodiesPivots(base.Input, priorDayHLC, width);
        }

        public NinjaTrader.Indicator.WoodiesPivots WoodiesPivots(NinjaTrader.Data.IDataSeries input, NinjaTrader.Data.HLCCalculationMode priorDayHLC, int width)
        {
            return leadIndicator.WoodiesPivots(input, priorDayHLC, width);
        }
    }
}
