using System.Linq;
using System.Runtime.InteropServices;

namespace Utilities
{
	/// <summary>
	/// This class is a wrapper around Kernel32.dll
	/// The various functions exposed from the library are contained in this class
	/// </summary>
	public static class Win32
	{
		/// <summary>
		///	The FreeConsole function detaches the calling process from its 
		///	console. 
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern bool FreeConsole();
	}
}
