using System.Xml;


namespace Utilities
{
	/// <summary>
	/// This interface is for objects that can write themselves out to an XmlTextWriter
	/// tags are filled in as well as attributes in the tag
	/// so it is a fairly complete snapshot
	/// </summary>
	public interface ICanWriteToXml
	{
		/// <summary>
		/// Fill in the objects content inside an XmlTextWriter
		/// </summary>
		/// <param name="txt">The text writer to send the xml to</param>
		void ToXml(XmlTextWriter txt);
	}
}
