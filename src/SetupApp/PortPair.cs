using System.Collections.Generic;

namespace SetupApp
{
	/// <summary>
	/// The parameters of a virtual port pair, side A at 0 and side B at 1, keyed by the lower-case
	/// parameter name (portname, realportname, emubr, ...).
	/// </summary>
	public class PortPair
	{
		public Dictionary<string, string>[] ports = { new Dictionary<string, string>(), new Dictionary<string, string>() };

		public bool IsEmpty()
		{
			return ports[0].Count == 0 && ports[1].Count == 0;
		}
	}
}
