/*
 * Describes HttpPostHeaderList for the metadata framework with three field descriptors in wire
 * order: header type, value length and value bytes. The length descriptor is read-only because
 * ValueLength is computed from Value.Count. The value descriptor links its list to that length
 * field through GetListInfo.
 */
namespace Selvorio.Host.Messages.ACM
{
	internal class _HttpPostHeaderList_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<global::Selvorio.Host.Messages.ACM.HttpPostHeaderList>
	{
		public _HttpPostHeaderList_Descriptor()
			: base("HttpPostHeaderList", "Http Post Header List", "", null)
		{
		}

		public override global::System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[]
			{
				new HttpPostHeaderList_HeaderTypeFieldDescriptor(),
				new HttpPostHeaderList_ValueLengthFieldDescriptor(),
				new HttpPostHeaderList_ValueFieldDescriptor()
			};
		}
	}

	internal class HttpPostHeaderList_HeaderTypeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<global::Selvorio.Host.Messages.ACM.HttpPostHeaderType, global::Selvorio.Host.Messages.ACM.HttpPostHeaderList>
	{
		public HttpPostHeaderList_HeaderTypeFieldDescriptor()
			: base("HeaderType", "Header Type", "")
		{
		}

		public override global::Selvorio.Host.Messages.ACM.HttpPostHeaderType GetValue(global::Selvorio.Host.Messages.ACM.HttpPostHeaderList parent)
		{
			return parent.HeaderType;
		}

		/// <summary>
		/// Assigns through the HeaderType setter, so an unchanged type raises no notification.
		/// </summary>
		public override void SetValue(global::Selvorio.Host.Messages.ACM.HttpPostHeaderList parent, global::Selvorio.Host.Messages.ACM.HttpPostHeaderType value)
		{
			parent.HeaderType = value;
		}
	}
	internal class HttpPostHeaderList_ValueLengthFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<ushort, global::Selvorio.Host.Messages.ACM.HttpPostHeaderList>
	{
		public HttpPostHeaderList_ValueLengthFieldDescriptor()
			: base("ValueLength", "Value Length", "")
		{
		}

		/// <summary>
		/// Returns false because ValueLength has no setter, and this descriptor overrides no
		/// SetValue.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		public override ushort GetValue(global::Selvorio.Host.Messages.ACM.HttpPostHeaderList parent)
		{
			return parent.ValueLength;
		}
	}
	internal class HttpPostHeaderList_ValueFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<global::System.Collections.Generic.IList<byte>, global::Selvorio.Host.Messages.ACM.HttpPostHeaderList>
	{
		public HttpPostHeaderList_ValueFieldDescriptor()
			: base("Value", "Value", "")
		{
		}

		public override global::Selvorio.MetaStructure.Framework.IListFieldInfo GetListInfo()
		{
			// The third argument is a new ValueLength descriptor, the field Pack writes just
			// before the bytes. The other three arguments are null.
			return new global::Selvorio.MetaStructure.Framework.ListFieldInfo<byte>(null, null, new HttpPostHeaderList_ValueLengthFieldDescriptor(), null);
		}

		public override global::System.Collections.Generic.IList<byte> GetValue(global::Selvorio.Host.Messages.ACM.HttpPostHeaderList parent)
		{
			return parent.Value;
		}

		/// <summary>
		/// Replaces the whole list through the Value setter, so null throws ArgumentNullException
		/// and passing the same list does nothing.
		/// </summary>
		public override void SetValue(global::Selvorio.Host.Messages.ACM.HttpPostHeaderList parent, global::System.Collections.Generic.IList<byte> value)
		{
			parent.Value = value;
		}
	}
}
