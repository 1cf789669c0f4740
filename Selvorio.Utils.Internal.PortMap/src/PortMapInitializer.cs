using System.Collections.Generic;
using Selvorio.Utils.Internal.PortMap.Comtrol;
using Selvorio.Utils.Internal.PortMap.LocalPc;

[assembly: Selvorio.Utils.Internal.PortMap.PortMapAssembly]

namespace Selvorio.Utils.Internal.PortMap
{
	/// <summary>
	/// Registers the providers of this assembly with a port map.
	/// </summary>
	public class PortMapInitializer : IPortMapInitializer
	{
		public IEnumerable<IPortMapDeviceProvider> GetProviders()
		{
			return new IPortMapDeviceProvider[] { new LocalPcSerialProvider(), new LocalPcUsbProvider(), new ComtrolProvider() };
		}
	}
}
