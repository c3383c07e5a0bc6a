/*
 * Lists nine plot drawing styles, numbered zero to eight.
 */
namespace PlotStyles
{
	internal enum PlotStyle
	{
		Triangle,
		Square,
		Circle,
		Diamond,
		Line,
		Step,
		Dash,
		Histogram,
		Dot
	}
}
