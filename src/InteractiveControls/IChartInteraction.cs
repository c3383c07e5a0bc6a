/*
 * Contract for chart interaction: refresh, a PlotObjects property, mouse clicks, button operations
 * and a color.
 */
namespace InteractiveControls
{
	using System.Drawing;
	using NinjaTrader.Indicator;
	internal interface IChartInteraction
	{
		void Refresh();
		PlotObjects PlotObject
		{
			get;
		}
		void ClearMouseClicks();
		void SetMouseClick(int barNo, double price);
		void ButtonOp(string op);
		Color GetColor();
	}
}
