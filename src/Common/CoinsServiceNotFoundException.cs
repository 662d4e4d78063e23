using System;

namespace AiMap.Common.Coins.Exceptions {
	/// <summary>
	/// Thrown when no coins service can be reached.
	/// </summary>
	public class CoinsServiceNotFoundException : Exception
	{
		public CoinsServiceNotFoundException() : base("Coins service not found.")
		{
		}
	}
}
