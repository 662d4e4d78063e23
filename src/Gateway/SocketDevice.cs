namespace AiMap.Gateway {
	/// <summary>
	/// Device information sent over the socket gateway; only the designer's delegates name it.
	/// </summary>
	public class SocketDevice
	{
	}
}
