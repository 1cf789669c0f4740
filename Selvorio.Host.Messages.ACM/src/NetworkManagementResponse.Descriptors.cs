/*
 * Describes five network management response structures to the MetaStructure framework, so generic
 * code can read and write their fields by name without knowing each concrete type. Each structure
 * descriptor passes its type's internal name and display name to the base, and its GetFields
 * returns one field descriptor per property. Those descriptors come in the same order that the
 * type's Pack and UnpackClassifiedFields handle the fields. Every field descriptor carries a field
 * name, a display name and an empty description, and its GetValue and SetValue go straight through
 * the parent's public property, so that property's own checks and change events still apply. No
 * state is shared: each GetFields call builds a new array of new descriptor instances.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;
#pragma warning disable 1591

namespace Selvorio.Host.Messages.ACM
{
	#region NetworkManagementResponseLeafAttributePingIP
	
	
	/// <summary>
	/// Covers the ping response, whose specific part after the base fields is a one-byte return
	/// code followed by a four-byte elapsed time, five bytes in all.
	/// </summary>
	internal class _NetworkManagementResponseLeafAttributePingIP_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributePingIP>
	{
		public _NetworkManagementResponseLeafAttributePingIP_Descriptor() 
			: base("NetworkManagementResponseLeafAttributePingIP", "Network Management Response Leaf Attribute Ping IP", "", null)
		{
		}

		/// <summary>
		/// The order must stay ReturnCode then TimeElapsed, matching Pack and
		/// UnpackClassifiedFields on the ping type, so code walking these fields meets them in wire
		/// order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				
				new NetworkManagementResponseLeafAttributePingIP_ReturnCodeFieldDescriptor(),
				
				new NetworkManagementResponseLeafAttributePingIP_TimeElapsedFieldDescriptor()
				


			};
		}
	}

	#region ReturnCode Field Descriptor

    internal class NetworkManagementResponseLeafAttributePingIP_ReturnCodeFieldDescriptor 
        : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributePingIP>
    {
        public NetworkManagementResponseLeafAttributePingIP_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Reads the property on the given parent; a null parent fails here with a
        /// NullReferenceException.
        /// </summary>
        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributePingIP parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Goes through the ReturnCode setter, so assigning the value already held raises no
        /// PropertyChanged event. Any other value is stored and reported, including one that is not
        /// a named AcmReturnCode member, because the setter does no range check.
        /// </summary>
        public override void SetValue(NetworkManagementResponseLeafAttributePingIP parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
	
	#endregion
	
	#region TimeElapsed Field Descriptor

    /// <summary>
    /// Describes the unsigned 32-bit elapsed time, which is packed as four bytes and ranges from 0
    /// to 4294967295; no unit conversion happens here.
    /// </summary>
    internal class NetworkManagementResponseLeafAttributePingIP_TimeElapsedFieldDescriptor 
        : FieldDescriptor<UInt32, NetworkManagementResponseLeafAttributePingIP>
    {
        public NetworkManagementResponseLeafAttributePingIP_TimeElapsedFieldDescriptor()
            : base("TimeElapsed", "Time Elapsed", "")
        {
        }

        public override UInt32 GetValue(NetworkManagementResponseLeafAttributePingIP parent)
        {
            return parent.TimeElapsed;
        }

        /// <summary>
        /// On a fresh instance, writing 0 fires no event because the default constructor already
        /// set 0; writing 25 stores it and raises one PropertyChanged for TimeElapsed.
        /// </summary>
        public override void SetValue(NetworkManagementResponseLeafAttributePingIP parent, UInt32 value)
        {
            parent.TimeElapsed = value;
        }
    }
	
	#endregion
	
	
	
	#endregion
	#region NetworkManagementResponseLeafAttributeResolveName
	
	
	/// <summary>
	/// Covers the resolve-name response, whose specific part is a one-byte return code followed by
	/// an IP address that GetSpecificByteLength counts as four bytes.
	/// </summary>
	internal class _NetworkManagementResponseLeafAttributeResolveName_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeResolveName>
	{
		public _NetworkManagementResponseLeafAttributeResolveName_Descriptor() 
			: base("NetworkManagementResponseLeafAttributeResolveName", "Network Management Response Leaf Attribute Resolve Name", "", null)
		{
		}

		/// <summary>
		/// ReturnCode must precede IP to match the order in which the resolve-name type packs and
		/// unpacks them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				
				new NetworkManagementResponseLeafAttributeResolveName_ReturnCodeFieldDescriptor(),
				
				new NetworkManagementResponseLeafAttributeResolveName_IPFieldDescriptor()
				


			};
		}
	}

	#region ReturnCode Field Descriptor

    internal class NetworkManagementResponseLeafAttributeResolveName_ReturnCodeFieldDescriptor 
        : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeResolveName>
    {
        public NetworkManagementResponseLeafAttributeResolveName_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeResolveName parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(NetworkManagementResponseLeafAttributeResolveName parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
	
	#endregion
	
	#region IP Field Descriptor

    /// <summary>
    /// The only descriptor here whose value is a structured IpAddress rather than an enum or
    /// integer; that value packs and unpacks itself.
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeResolveName_IPFieldDescriptor 
        : FieldDescriptor<IpAddress, NetworkManagementResponseLeafAttributeResolveName>
    {
        public NetworkManagementResponseLeafAttributeResolveName_IPFieldDescriptor()
            : base("IP", "IP", "")
        {
        }

        /// <summary>
        /// Returns whatever the parent's IP property holds; CloneSpecific on the parent is where
        /// the address gets cloned.
        /// </summary>
        public override IpAddress GetValue(NetworkManagementResponseLeafAttributeResolveName parent)
        {
            return parent.IP;
        }

        /// <summary>
        /// The IP setter throws ArgumentNullException on null, since the parent's address starts as
        /// a new IpAddress and is never null. A value that compares equal with == to the current
        /// one is ignored without an event.
        /// </summary>
        public override void SetValue(NetworkManagementResponseLeafAttributeResolveName parent, IpAddress value)
        {
            parent.IP = value;
        }
    }
	
	#endregion
	
	
	
	#endregion
	#region NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket
	
	
	/// <summary>
	/// Covers the TCP send response, which adds only the one-byte return code after the base
	/// fields.
	/// </summary>
	internal class _NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket>
	{
		public _NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket_Descriptor() 
			: base("NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket", "Network Management Response Leaf Attribute Send Packet Through TCP Socket", "", null)
		{
		}

		/// <summary>
		/// A single entry, because the TCP send response has no field other than its return code.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				
				new NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket_ReturnCodeFieldDescriptor()
				


			};
		}
	}

	#region ReturnCode Field Descriptor

    internal class NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket_ReturnCodeFieldDescriptor 
        : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket>
    {
        public NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Same setter path as the other return codes: an unchanged value raises no event.
        /// </summary>
        public override void SetValue(NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
	
	#endregion
	
	
	
	#endregion
	#region NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket
	
	
	/// <summary>
	/// Built the same way as the TCP descriptor. It differs only in the structure type it targets,
	/// whose constructor fixes a different leaf value.
	/// </summary>
	internal class _NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket>
	{
		public _NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket_Descriptor() 
			: base("NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket", "Network Management Response Leaf Attribute Send Packet Through UDP Socket", "", null)
		{
		}

		/// <summary>
		/// A single ReturnCode entry, mirroring the one byte the UDP send response writes after its
		/// base fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				
				new NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket_ReturnCodeFieldDescriptor()
				


			};
		}
	}

	#region ReturnCode Field Descriptor

    internal class NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket_ReturnCodeFieldDescriptor 
        : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket>
    {
        public NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Routes through the UDP type's ReturnCode setter, which raises PropertyChanged only when
        /// the value actually changes.
        /// </summary>
        public override void SetValue(NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
	
	#endregion
	
	
	
	#endregion
	#region NetworkManagementResponseLeafAttributeSetDeviceServerParameter
	
	
	/// <summary>
	/// Covers the set-device-server-parameter response, whose specific part is again just the
	/// one-byte return code.
	/// </summary>
	internal class _NetworkManagementResponseLeafAttributeSetDeviceServerParameter_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeSetDeviceServerParameter>
	{
		public _NetworkManagementResponseLeafAttributeSetDeviceServerParameter_Descriptor() 
			: base("NetworkManagementResponseLeafAttributeSetDeviceServerParameter", "Network Management Response Leaf Attribute Set Device Server Parameter", "", null)
		{
		}

		/// <summary>
		/// One entry, matching the one byte that type's GetSpecificByteLength reports.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
			{
				
				new NetworkManagementResponseLeafAttributeSetDeviceServerParameter_ReturnCodeFieldDescriptor()
				


			};
		}
	}

	#region ReturnCode Field Descriptor

    internal class NetworkManagementResponseLeafAttributeSetDeviceServerParameter_ReturnCodeFieldDescriptor 
        : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeSetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeSetDeviceServerParameter_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeSetDeviceServerParameter parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Assigning through this descriptor behaves like setting ReturnCode directly, including
        /// the skipped event when the value is unchanged.
        /// </summary>
        public override void SetValue(NetworkManagementResponseLeafAttributeSetDeviceServerParameter parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
	
	#endregion
	
	
	
	#endregion
	
}

#pragma warning restore 1591
