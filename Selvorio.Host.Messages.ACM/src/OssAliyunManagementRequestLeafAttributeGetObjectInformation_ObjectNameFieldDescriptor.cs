/*
 * Exposes the ObjectName byte list of its parent structure to the metastructure framework.
 * GetValue and SetValue read and assign the parent's ObjectName property directly, and the field
 * is displayed as a value. Its list info passes 64 for both size arguments and no length
 * descriptor, unlike the variable-length Packet descriptor here, which passes null sizes and its
 * PacketLength descriptor.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Field descriptor for ObjectName.
	/// </summary>
	internal class OssAliyunManagementRequestLeafAttributeGetObjectInformation_ObjectNameFieldDescriptor : FieldDescriptor<IList<byte>, OssAliyunManagementRequestLeafAttributeGetObjectInformation>
	{
		/// <summary>
		/// Construct a new OssAliyunManagementRequestLeafAttributeGetObjectInformation_ObjectNameFieldDescriptor.
		/// </summary>
		public OssAliyunManagementRequestLeafAttributeGetObjectInformation_ObjectNameFieldDescriptor()
			:base("ObjectName", "Object name", "")
		{ }

		/// <inheritdoc />
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Value;
			}
		}
		
		/// <inheritdoc />
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(
				 ( 64 ),
				 ( 64 ),
				 null);
		}

		/// <inheritdoc />
		public override IList<byte> GetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent)
		{
			return parent.ObjectName;
		}
		
		/// <inheritdoc />
		public override void SetValue(OssAliyunManagementRequestLeafAttributeGetObjectInformation parent, IList<byte> value)
		{
			parent.ObjectName = value;
		}
	}
}
