namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// The request part of a message, as sent to the device.
	/// </summary>
	public interface IMessageRequest : IMessagePart
	{
	}
}
