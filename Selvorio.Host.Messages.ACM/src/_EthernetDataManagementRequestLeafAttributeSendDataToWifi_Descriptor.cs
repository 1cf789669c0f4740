/*
 * Describes the fields of EthernetDataManagementRequestLeafAttributeSendDataToWifi for the
 * framework: a Length field that can only be read, and a Packet byte list linked to that Length.
 * Each descriptor reads from or writes to the parent object's property directly.
 */
namespace Selvorio.Host.Messages.ACM
{
	using System;
    using System.Collections.Generic;
	using Selvorio.MetaStructure.Framework;
	
	internal class _EthernetDataManagementRequestLeafAttributeSendDataToWifi_Descriptor : StructureDescriptor<EthernetDataManagementRequestLeafAttributeSendDataToWifi>
	{
		public _EthernetDataManagementRequestLeafAttributeSendDataToWifi_Descriptor()
			:base("EthernetDataManagementRequestLeafAttributeSendDataToWifi", "Ethernet Data Management Request Leaf Attribute  Send Data To Wifi", "")
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new EthernetDataManagementRequestLeafAttributeSendDataToWifi_LengthFieldDescriptor(),
				new EthernetDataManagementRequestLeafAttributeSendDataToWifi_PacketFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Has no SetValue and reports CanSetValue as false, so Length is exposed read-only and comes
	/// from the parent's Length property.
	/// </summary>
	internal class EthernetDataManagementRequestLeafAttributeSendDataToWifi_LengthFieldDescriptor : FieldDescriptor<ushort, EthernetDataManagementRequestLeafAttributeSendDataToWifi>
	{
		public EthernetDataManagementRequestLeafAttributeSendDataToWifi_LengthFieldDescriptor()
			:base("Length", "Length", "")
		{
		}

		public override Boolean CanSetValue
		{ get { return false; } }

		public override ushort GetValue(EthernetDataManagementRequestLeafAttributeSendDataToWifi parent)
		{
			return parent.Length;
		}
	}
	internal class EthernetDataManagementRequestLeafAttributeSendDataToWifi_PacketFieldDescriptor : FieldDescriptor<IList<byte>, EthernetDataManagementRequestLeafAttributeSendDataToWifi>
	{
		public EthernetDataManagementRequestLeafAttributeSendDataToWifi_PacketFieldDescriptor()
			:base("Packet", "Packet", "")
		{
		}

		/// <summary>
		/// Passes 0 and 1518 as the list size arguments, together with a new Length descriptor that
		/// ties the Packet list to the Length field.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(0, 1518, new EthernetDataManagementRequestLeafAttributeSendDataToWifi_LengthFieldDescriptor());
		}

		public override IList<byte> GetValue(EthernetDataManagementRequestLeafAttributeSendDataToWifi parent)
		{
			return parent.Packet;
		}

		/// <summary>
		/// Assigns the given list to the parent's Packet property as it is.
		/// </summary>
		public override void SetValue(EthernetDataManagementRequestLeafAttributeSendDataToWifi parent, IList<byte> value)
		{
			parent.Packet = value;
		}
	}
}
