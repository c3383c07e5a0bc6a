// Stand-in for the charting platform's own indicators that the Market Analyzer column names (NinjaTrader 7
// is a host program and is not rebuilt here): plain classes that keep the input and the arguments they
// were made with, and the factory methods that make them. None of them computes anything.
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
	public partial class Indicator
	{
		/// <summary>
		/// Only stores the input and arguments on a new object: no SetUp, Initialize, Add(Plot) or
		/// Update runs, so Value stays null and CurrentBar stays -1. NinjaTrader's built-in factory
		/// methods, such as SMA or RSI, return an indicator whose plots are computed over the
		/// input.
		/// </summary>
		private static T Keep<T>(T indicator, IDataSeries input, params object[] arguments) where T : PlainIndicator
		{
			indicator.Input = input;
			indicator.Arguments = arguments;
			return indicator;
		}

		/// <summary>
		/// Each call here makes a new object, unlike NinjaTrader, whose factory methods reuse a
		/// cached instance for the same input and arguments.
		/// </summary>
		public ADL ADL(IDataSeries input) { return Keep(new ADL(), input); }
		public ADX ADX(IDataSeries input, int period) { return Keep(new ADX(), input, period); }
		public ADXR ADXR(IDataSeries input, int interval, int period) { return Keep(new ADXR(), input, interval, period); }
		public APZ APZ(IDataSeries input, double bandPct, int period) { return Keep(new APZ(), input, bandPct, period); }
		public Aroon Aroon(IDataSeries input, int period) { return Keep(new Aroon(), input, period); }
		public AroonOscillator AroonOscillator(IDataSeries input, int period) { return Keep(new AroonOscillator(), input, period); }
		public ATR ATR(IDataSeries input, int period) { return Keep(new ATR(), input, period); }
		public BarTimer BarTimer(IDataSeries input) { return Keep(new BarTimer(), input); }
		public Bollinger Bollinger(IDataSeries input, double numStdDev, int period) { return Keep(new Bollinger(), input, numStdDev, period); }
		public BOP BOP(IDataSeries input, int smooth) { return Keep(new BOP(), input, smooth); }
		public BuySellPressure BuySellPressure(IDataSeries input) { return Keep(new BuySellPressure(), input); }
		public BuySellVolume BuySellVolume(IDataSeries input) { return Keep(new BuySellVolume(), input); }
		public CandleStickPattern CandleStickPattern(IDataSeries input, global::ChartPattern pattern, int trendStrength) { return Keep(new CandleStickPattern(), input, pattern, trendStrength); }
		public CCI CCI(IDataSeries input, int period) { return Keep(new CCI(), input, period); }
		public ChaikinMoneyFlow ChaikinMoneyFlow(IDataSeries input, int period) { return Keep(new ChaikinMoneyFlow(), input, period); }
		public ChaikinOscillator ChaikinOscillator(IDataSeries input, int fast, int slow) { return Keep(new ChaikinOscillator(), input, fast, slow); }
		public CMO CMO(IDataSeries input, int period) { return Keep(new CMO(), input, period); }
		public ConstantLines ConstantLines(IDataSeries input, double line1Value, double line2Value, double line3Value, double line4Value) { return Keep(new ConstantLines(), input, line1Value, line2Value, line3Value, line4Value); }
		public CurrentDayOHL CurrentDayOHL(IDataSeries input) { return Keep(new CurrentDayOHL(), input); }
		public CustomPlotSample CustomPlotSample(IDataSeries input) { return Keep(new CustomPlotSample(), input); }
		public Darvas Darvas(IDataSeries input) { return Keep(new Darvas(), input); }
		public DM DM(IDataSeries input, int period) { return Keep(new DM(), input, period); }
		public DMI DMI(IDataSeries input, int period) { return Keep(new DMI(), input, period); }
		public DMIndex DMIndex(IDataSeries input, int smooth) { return Keep(new DMIndex(), input, smooth); }
		public DonchianChannel DonchianChannel(IDataSeries input, int period) { return Keep(new DonchianChannel(), input, period); }
		public EaseOfMovement EaseOfMovement(IDataSeries input, int smoothing, int volumeDivisor) { return Keep(new EaseOfMovement(), input, smoothing, volumeDivisor); }
		public EMA EMA(IDataSeries input, int period) { return Keep(new EMA(), input, period); }
		public FisherTransform FisherTransform(IDataSeries input, int period) { return Keep(new FisherTransform(), input, period); }
		public FOSC FOSC(IDataSeries input, int period) { return Keep(new FOSC(), input, period); }
		public HeikenAshi HeikenAshi(IDataSeries input) { return Keep(new HeikenAshi(), input); }
		public HMA HMA(IDataSeries input, int period) { return Keep(new HMA(), input, period); }
		public KAMA KAMA(IDataSeries input, int fast, int period, int slow) { return Keep(new KAMA(), input, fast, period, slow); }
		public KeltnerChannel KeltnerChannel(IDataSeries input, double offsetMultiplier, int period) { return Keep(new KeltnerChannel(), input, offsetMultiplier, period); }
		public KeyReversalDown KeyReversalDown(IDataSeries input, int period) { return Keep(new KeyReversalDown(), input, period); }
		public KeyReversalUp KeyReversalUp(IDataSeries input, int period) { return Keep(new KeyReversalUp(), input, period); }
		public LinReg LinReg(IDataSeries input, int period) { return Keep(new LinReg(), input, period); }
		public MACD MACD(IDataSeries input, int fast, int slow, int smooth) { return Keep(new MACD(), input, fast, slow, smooth); }
		public MAMA MAMA(IDataSeries input, double fastLimit, double slowLimit) { return Keep(new MAMA(), input, fastLimit, slowLimit); }
		public MAX MAX(IDataSeries input, int period) { return Keep(new MAX(), input, period); }
		public MFI MFI(IDataSeries input, int period) { return Keep(new MFI(), input, period); }
		public MIN MIN(IDataSeries input, int period) { return Keep(new MIN(), input, period); }
		public NBarsDown NBarsDown(IDataSeries input, int barCount, bool barDown, bool lowerHigh, bool lowerLow) { return Keep(new NBarsDown(), input, barCount, barDown, lowerHigh, lowerLow); }
		public NBarsUp NBarsUp(IDataSeries input, int barCount, bool barUp, bool higherHigh, bool higherLow) { return Keep(new NBarsUp(), input, barCount, barUp, higherHigh, higherLow); }
		public ParabolicSAR ParabolicSAR(IDataSeries input, double acceleration, double accelerationMax, double accelerationStep) { return Keep(new ParabolicSAR(), input, acceleration, accelerationMax, accelerationStep); }
		public Pivots Pivots(IDataSeries input, PivotRange pivotRangeType, HLCCalculationMode priorDayHLC, int width) { return Keep(new Pivots(), input, pivotRangeType, priorDayHLC, width); }
		public PPO PPO(IDataSeries input, int fast, int slow, int smooth) { return Keep(new PPO(), input, fast, slow, smooth); }
		public PriceAlert PriceAlert(IDataSeries input, double price, bool showTriggerLine) { return Keep(new PriceAlert(), input, price, showTriggerLine); }
		public PriceOscillator PriceOscillator(IDataSeries input, int fast, int slow, int smooth) { return Keep(new PriceOscillator(), input, fast, slow, smooth); }
		public PriorDayOHLC PriorDayOHLC(IDataSeries input) { return Keep(new PriorDayOHLC(), input); }
		public Range Range(IDataSeries input) { return Keep(new Range(), input); }
		public RangeCounter RangeCounter(IDataSeries input, bool countDown) { return Keep(new RangeCounter(), input, countDown); }
		public RegressionChannel RegressionChannel(IDataSeries input, int period, double width) { return Keep(new RegressionChannel(), input, period, width); }
		public RIND RIND(IDataSeries input, int periodQ, int smooth) { return Keep(new RIND(), input, periodQ, smooth); }
		public ROC ROC(IDataSeries input, int period) { return Keep(new ROC(), input, period); }
		public RSI RSI(IDataSeries input, int period, int smooth) { return Keep(new RSI(), input, period, smooth); }
		public RSS RSS(IDataSeries input, int eMA1, int eMA2, int length) { return Keep(new RSS(), input, eMA1, eMA2, length); }
		public RVI RVI(IDataSeries input, int period) { return Keep(new RVI(), input, period); }
		public StdDev StdDev(IDataSeries input, int period) { return Keep(new StdDev(), input, period); }
		public StdError StdError(IDataSeries input, int period) { return Keep(new StdError(), input, period); }
		public Stochastics Stochastics(IDataSeries input, int periodD, int periodK, int smooth) { return Keep(new Stochastics(), input, periodD, periodK, smooth); }
		public StochasticsFast StochasticsFast(IDataSeries input, int periodD, int periodK) { return Keep(new StochasticsFast(), input, periodD, periodK); }
		public StochRSI StochRSI(IDataSeries input, int period) { return Keep(new StochRSI(), input, period); }
		public SUM SUM(IDataSeries input, int period) { return Keep(new SUM(), input, period); }
		public Swing Swing(IDataSeries input, int strength) { return Keep(new Swing(), input, strength); }
		public TEMA TEMA(IDataSeries input, int period) { return Keep(new TEMA(), input, period); }
		public TickCounter TickCounter(IDataSeries input) { return Keep(new TickCounter(), input); }
		public TMA TMA(IDataSeries input, int period) { return Keep(new TMA(), input, period); }
		public TRIX TRIX(IDataSeries input, int period, int signalPeriod) { return Keep(new TRIX(), input, period, signalPeriod); }
		public TSF TSF(IDataSeries input, int forecast, int period) { return Keep(new TSF(), input, forecast, period); }
		public TSI TSI(IDataSeries input, int fast, int slow) { return Keep(new TSI(), input, fast, slow); }
		public UltimateOscillator UltimateOscillator(IDataSeries input, int fast, int intermediate, int slow) { return Keep(new UltimateOscillator(), input, fast, intermediate, slow); }
		public VMA VMA(IDataSeries input, int period, int volatilityPeriod) { return Keep(new VMA(), input, period, volatilityPeriod); }
		public VOL VOL(IDataSeries input) { return Keep(new VOL(), input); }
		public VOLMA VOLMA(IDataSeries input, int period) { return Keep(new VOLMA(), input, period); }
		public VolumeCounter VolumeCounter(IDataSeries input) { return Keep(new VolumeCounter(), input); }
		public VolumeOscillator VolumeOscillator(IDataSeries input, int fast, int slow) { return Keep(new VolumeOscillator(), input, fast, slow); }
		public VolumeProfile VolumeProfile(IDataSeries input, int barSpacing, int transparency) { return Keep(new VolumeProfile(), input, barSpacing, transparency); }
		public VolumeUpDown VolumeUpDown(IDataSeries input) { return Keep(new VolumeUpDown(), input); }
		public VolumeZones VolumeZones(IDataSeries input, int barCount, int barSpacing, int transparency) { return Keep(new VolumeZones(), input, barCount, barSpacing, transparency); }
		public VROC VROC(IDataSeries input, int period, int smooth) { return Keep(new VROC(), input, period, smooth); }
		public VWMA VWMA(IDataSeries input, int period) { return Keep(new VWMA(), input, period); }
		public WilliamsR WilliamsR(IDataSeries input, int period) { return Keep(new WilliamsR(), input, period); }
		public WMA WMA(IDataSeries input, int period) { return Keep(new WMA(), input, period); }
		public ZigZag ZigZag(IDataSeries input, DeviationType deviationType, double deviationValue, bool useHighLow) { return Keep(new ZigZag(), input, deviationType, deviationValue, useHighLow); }
		public BollingerPA BollingerPA(IDataSeries input, double numStdDev, int period) { return Keep(new BollingerPA(), input, numStdDev, period); }
		public HeikenAshiMA HeikenAshiMA(IDataSeries input, int mAMethod, int mAPeriod) { return Keep(new HeikenAshiMA(), input, mAMethod, mAPeriod); }
		public MACDBB MACDBB(IDataSeries input) { return Keep(new MACDBB(), input); }
		public ColorMA ColorMA(IDataSeries input) { return Keep(new ColorMA(), input); }
		public MinuteSMA MinuteSMA(IDataSeries input, int length, int timeFrame) { return Keep(new MinuteSMA(), input, length, timeFrame); }
		public PivotLines PivotLines(IDataSeries input) { return Keep(new PivotLines(), input); }
		public TriggerLine TriggerLine(IDataSeries input, int lSMAPeriod, int rPeriod) { return Keep(new TriggerLine(), input, lSMAPeriod, rPeriod); }
		public CanvasIndicator CanvasIndicator(IDataSeries input, long iD) { return Keep(new CanvasIndicator(), input, iD); }
		public JurikDMX JurikDMX(IDataSeries input, int smoothing) { return Keep(new JurikDMX(), input, smoothing); }
		public JurikJMA JurikJMA(IDataSeries input, double phase, double smoothing) { return Keep(new JurikJMA(), input, phase, smoothing); }
		public JurikRSX JurikRSX(IDataSeries input, double smooth) { return Keep(new JurikRSX(), input, smooth); }
		public JurikVEL JurikVEL(IDataSeries input, int depth) { return Keep(new JurikVEL(), input, depth); }
		public WoodiesCCI WoodiesCCI(IDataSeries input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth) { return Keep(new WoodiesCCI(), input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth); }
		public WoodiesPivots WoodiesPivots(IDataSeries input, HLCCalculationMode priorDayHLC, int width) { return Keep(new WoodiesPivots(), input, priorDayHLC, width); }
	}

	/// <summary>A platform indicator that keeps the input and the arguments it was made with.</summary>
	public class PlainIndicator : Indicator
	{
		/// <summary>
		/// The arguments in the order the factory method received them, boxed; nothing here reads
		/// them.
		/// </summary>
		public object[] Arguments { get; internal set; }
	}

	public class HeikenAshiMA : PlainIndicator
	{
		public readonly DataSeries HAOpen, HAClose;

		public HeikenAshiMA()
		{
			HAOpen = new DataSeries(this);
			HAClose = new DataSeries(this);
		}
	}

	/// <summary>
	/// These classes have empty bodies: no plots and no OnBarUpdate, so they give no values even if
	/// hosted with SetUp and Update. NinjaTrader's built-in ones, such as ADX or EMA, add their
	/// plots and compute them on each bar.
	/// </summary>
	public class ADL : PlainIndicator { }
	public class ADX : PlainIndicator { }
	public class ADXR : PlainIndicator { }
	public class APZ : PlainIndicator { }
	public class Aroon : PlainIndicator { }
	public class AroonOscillator : PlainIndicator { }
	public class ATR : PlainIndicator { }
	public class BarTimer : PlainIndicator { }
	public class Bollinger : PlainIndicator { }
	public class BOP : PlainIndicator { }
	public class BuySellPressure : PlainIndicator { }
	public class BuySellVolume : PlainIndicator { }
	public class CandleStickPattern : PlainIndicator { }
	public class CCI : PlainIndicator { }
	public class ChaikinMoneyFlow : PlainIndicator { }
	public class ChaikinOscillator : PlainIndicator { }
	public class CMO : PlainIndicator { }
	public class ConstantLines : PlainIndicator { }
	public class CurrentDayOHL : PlainIndicator { }
	public class CustomPlotSample : PlainIndicator { }
	public class Darvas : PlainIndicator { }
	public class DM : PlainIndicator { }
	public class DMI : PlainIndicator { }
	public class DMIndex : PlainIndicator { }
	public class DonchianChannel : PlainIndicator { }
	public class EaseOfMovement : PlainIndicator { }
	public class EMA : PlainIndicator { }
	public class FisherTransform : PlainIndicator { }
	public class FOSC : PlainIndicator { }
	public class HeikenAshi : PlainIndicator { }
	public class HMA : PlainIndicator { }
	public class KAMA : PlainIndicator { }
	public class KeltnerChannel : PlainIndicator { }
	public class KeyReversalDown : PlainIndicator { }
	public class KeyReversalUp : PlainIndicator { }
	public class LinReg : PlainIndicator { }
	public class MACD : PlainIndicator { }
	public class MAMA : PlainIndicator { }
	public class MAX : PlainIndicator { }
	public class MFI : PlainIndicator { }
	public class MIN : PlainIndicator { }
	public class NBarsDown : PlainIndicator { }
	public class NBarsUp : PlainIndicator { }
	public class ParabolicSAR : PlainIndicator { }
	public class Pivots : PlainIndicator { }
	public class PPO : PlainIndicator { }
	public class PriceAlert : PlainIndicator { }
	public class PriceOscillator : PlainIndicator { }
	public class PriorDayOHLC : PlainIndicator { }
	public class Range : PlainIndicator { }
	public class RangeCounter : PlainIndicator { }
	public class RegressionChannel : PlainIndicator { }
	public class RIND : PlainIndicator { }
	public class ROC : PlainIndicator { }
	public class RSI : PlainIndicator { }
	public class RSS : PlainIndicator { }
	public class RVI : PlainIndicator { }
	public class StdDev : PlainIndicator { }
	public class StdError : PlainIndicator { }
	public class Stochastics : PlainIndicator { }
	public class StochasticsFast : PlainIndicator { }
	public class StochRSI : PlainIndicator { }
	public class SUM : PlainIndicator { }
	public class Swing : PlainIndicator { }
	public class TEMA : PlainIndicator { }
	public class TickCounter : PlainIndicator { }
	public class TMA : PlainIndicator { }
	public class TRIX : PlainIndicator { }
	public class TSF : PlainIndicator { }
	public class TSI : PlainIndicator { }
	public class UltimateOscillator : PlainIndicator { }
	public class VMA : PlainIndicator { }
	public class VOL : PlainIndicator { }
	public class VOLMA : PlainIndicator { }
	public class VolumeCounter : PlainIndicator { }
	public class VolumeOscillator : PlainIndicator { }
	public class VolumeProfile : PlainIndicator { }
	public class VolumeUpDown : PlainIndicator { }
	public class VolumeZones : PlainIndicator { }
	public class VROC : PlainIndicator { }
	public class VWMA : PlainIndicator { }
	public class WilliamsR : PlainIndicator { }
	public class WMA : PlainIndicator { }
	public class ZigZag : PlainIndicator { }
	public class BollingerPA : PlainIndicator { }
	public class MACDBB : PlainIndicator { }
	public class ColorMA : PlainIndicator { }
	public class MinuteSMA : PlainIndicator { }
	public class PivotLines : PlainIndicator { }
	public class TriggerLine : PlainIndicator { }
	public class CanvasIndicator : PlainIndicator { }
	public class JurikDMX : PlainIndicator { }
	public class JurikJMA : PlainIndicator { }
	public class JurikRSX : PlainIndicator { }
	public class JurikVEL : PlainIndicator { }
	public class WoodiesCCI : PlainIndicator { }
	public class WoodiesPivots : PlainIndicator { }
}
