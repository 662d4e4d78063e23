// STAND-IN: replaces the GreenCloud coins (billing) service, which cannot be had here.
// It always answers unpaid and says so on the console; nothing in the program is gated on it.
using System;

namespace AiMap.Common.Coins {
	public class CoinService
	{
		static readonly CoinService instance = new CoinService();

		public static CoinService GetInstance()
		{
			return instance;
		}

		public bool PeformPayment()
		{
			Console.WriteLine("CoinService stand-in: payment refused, this machine run is unpaid.");
			return false;
		}
	}
}
