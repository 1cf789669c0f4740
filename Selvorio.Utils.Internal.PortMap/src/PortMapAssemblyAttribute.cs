/*
 * Declares an attribute that can be applied only to assemblies.
 */
using System;

namespace Selvorio.Utils.Internal.PortMap
{
	[AttributeUsage(System.AttributeTargets.Assembly)]
	public class PortMapAssemblyAttribute : Attribute
	{

	}
}
