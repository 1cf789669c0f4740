namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// The response part of a message, as received from the device.
	/// </summary>
	public interface IMessageResponse : IMessagePart
	{
	}
}
