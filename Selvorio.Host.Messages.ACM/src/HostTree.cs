/*
 * Holds the message sender given at construction and exposes it read-only as MessageSender.
 */
namespace Selvorio.Host.Messages.ACM
{
	using MetaStructureMessageSender;

	public class HostTree
	{
		private IMessageSender messageSender;

		public HostTree(IMessageSender messageSender)
		{
			this.messageSender = messageSender;
		}

		public IMessageSender MessageSender { get { return this.messageSender; } }
	}
}
