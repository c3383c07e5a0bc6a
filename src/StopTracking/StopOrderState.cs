/*
 * Holds one stop order with its price, a triggered flag and a bar counter, all set by callers, and
 * derives the position side from the order's fill.
 */
using System;

namespace StopTracking
{
	internal class StopOrderState
	{
		private NinjaTrader.Cbi.IOrder stopOrder;
		private bool isTriggered;
		internal int holdingBars;
		private double stopPrice;

		internal StopOrderState(NinjaTrader.Cbi.IOrder order, double stopPrice)
		{
			NativeLoader.InitializeNativeBinding();

			stopOrder = order;
			this.stopPrice = stopPrice;
		}

		static StopOrderState()
		{
			NativeLoader.InitializeNativeBinding();
		}

		 internal bool IsTriggered
		 {
		 	get
		 	{
		 		return isTriggered;
		 	}
		 	set
		 	{
		 		isTriggered = value;
		 	}
		}

		 internal NinjaTrader.Cbi.IOrder StopOrder
		 {
		 	get
		 	{
		 		return stopOrder;
		 	}
		 	set
		 	{
		 		stopOrder = value;
		 	}
		}
		
		 internal double StopPrice
		 {
		 	get
		 	{
		 		return stopPrice;
		 	}
		 	set
		 	{
		 		stopPrice = value;
		 	}
		}
		
		 internal NinjaTrader.Cbi.MarketPosition MarketPosition
		 {
		 	get
		 	{
		 		// Flat until some quantity has filled; then a Buy reports Long, a Sell or
		 		// SellShort reports Short, and any other action falls through to Flat.
		 		if (stopOrder.Filled > 0)
		 		{
		 			if (stopOrder.Action == NinjaTrader.Cbi.Action.Buy)
		 			{
		 				return NinjaTrader.Cbi.MarketPosition.Long;
		 			}
		 			else if (stopOrder.Action == NinjaTrader.Cbi.Action.Sell || stopOrder.Action == NinjaTrader.Cbi.Action.SellShort)
		 			{
		 				return NinjaTrader.Cbi.MarketPosition.Short;
		 			}
		 		}

		 		return NinjaTrader.Cbi.MarketPosition.Flat;
		 	}
		}
	}
}
