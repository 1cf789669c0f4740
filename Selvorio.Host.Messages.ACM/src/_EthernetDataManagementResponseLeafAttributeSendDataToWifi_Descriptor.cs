/*
 * Describes the SendDataToWifi response subclass, exposing ReturnCode as its one field, which can
 * be both read and set.
 */
namespace Selvorio.Host.Messages.ACM
{
	using System;
    using System.Collections.Generic;
	using Selvorio.MetaStructure.Framework;
	
	internal class _EthernetDataManagementResponseLeafAttributeSendDataToWifi_Descriptor : StructureDescriptor<EthernetDataManagementResponseLeafAttributeSendDataToWifi>
	{
		public _EthernetDataManagementResponseLeafAttributeSendDataToWifi_Descriptor()
			:base("EthernetDataManagementResponseLeafAttributeSendDataToWifi", "Ethernet Data Management Response Leaf Attribute Send Data To Wifi", "")
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				new EthernetDataManagementResponseLeafAttributeSendDataToWifi_ReturnCodeFieldDescriptor()
			};
		}
	}

	internal class EthernetDataManagementResponseLeafAttributeSendDataToWifi_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, EthernetDataManagementResponseLeafAttributeSendDataToWifi>
	{
		public EthernetDataManagementResponseLeafAttributeSendDataToWifi_ReturnCodeFieldDescriptor()
			:base("ReturnCode", "Return Code", "")
		{
		}

		public override AcmReturnCode GetValue(EthernetDataManagementResponseLeafAttributeSendDataToWifi parent)
		{
			return parent.ReturnCode;
		}

		/// <summary>
		/// Sets through the ReturnCode property, so PropertyChanged fires when the value changes.
		/// </summary>
		public override void SetValue(EthernetDataManagementResponseLeafAttributeSendDataToWifi parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
