using Selvorio.MetaStructure;
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;
namespace  Selvorio.Host.Messages.ACM
{ 
/// <summary>
/// Request for the OssAliyunManagement area. The sub-command travels in a single leaf.
/// </summary>
public class BranchRequestOssAliyunManagement  : BranchRequest
  , IEquatable<BranchRequestOssAliyunManagement>
  , IHasByteLength
{
	private OssAliyunManagementRequestLeafAttribute leaf;
	/// <summary>
	/// On construction, all fields become populated with default values.
	/// </summary>
	public BranchRequestOssAliyunManagement() 
	{
		// Set through the field, so construction raises no PropertyChanged. OssInitialization is
		// the default sub-command.
		this.leaf=new OssAliyunManagementRequestLeafAttributeOssInitialization();
		// Written to the base member because the Branch override below never stores a value.
		base.Branch=AcmBranch.OssAliyunManagement;
	}
	/// <summary>
	/// On construction, non-default values may be specified individually by name.
	/// </summary>
	public BranchRequestOssAliyunManagement
	( OssAliyunManagementRequestLeafAttribute leaf
	)
	: this()
	{ 
		// Uses the property after the defaults are in place, so a null leaf throws
		// ArgumentNullException.
		this.Leaf=leaf;
	}
	/// <summary>
	/// Assigning the same instance returns without an event. Null throws, so Leaf is never null.
	/// </summary>
	public OssAliyunManagementRequestLeafAttribute Leaf { get { return this.leaf; } set { if (object.ReferenceEquals(value, this.Leaf)) return; if (value==null) throw new ArgumentNullException(); this.leaf=value; OnPropertyChanged(new PropertyChangedEventArgs("Leaf")); } }
	/// <summary>
	/// OssAliyunManagement is accepted and ignored, and any other value throws, so type and
	/// classifier always agree.
	/// </summary>
	public override AcmBranch Branch { get { return base.Branch; } set { if (value!=AcmBranch.OssAliyunManagement) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from OssAliyunManagement"); } }
	public virtual bool Equals(BranchRequestOssAliyunManagement other)
	{
		if ((object)other==null) return false;
		return base.Equals(other) && this.Leaf.Equals(other.Leaf);
	}
	public override bool Equals(BranchRequest other)
	{
		// Subclass instances also pass this check and are compared as this type.
		if ((object)other!=null && typeof(BranchRequestOssAliyunManagement).IsAssignableFrom((other.GetType()))) return Equals((BranchRequestOssAliyunManagement)other); else return false;
	}
	public override void Pack(IEndianBinaryWriter writer)
	{
		base.Pack(writer);
		// Leaf bytes follow the base fields, and swapping the two calls changes the byte layout.
		this.Leaf.Pack(writer);
	}
	public BranchRequestOssAliyunManagement CloneSpecific()
	{
		var clone=new BranchRequestOssAliyunManagement();
		// The leaf is cloned so the copy shares no leaf object with this one.
		clone.Leaf=(OssAliyunManagementRequestLeafAttribute)this.Leaf.Clone();
		return clone;
	}
	protected override int GetSpecificByteLength()
	{
		int temp=0;
		temp+=((IHasByteLength)this.Leaf).IGetByteLength();
		return temp;
	}
	int IHasByteLength.IGetByteLength()
	{
		return GetByteLength();
	}
	/// <summary>
	/// Extension of <see cref="object.ToString()"/> allowing the composition of more complex string representations without knowledge of how the base string is generated.
	/// </summary>
	/// <param name="builder"><see cref="StringBuilder"/> containing the string representation.</param>
	/// <param name="indent">Prefix to place at the beginning of each new line of text.</param>
	public override void WriteDescription(StringBuilder builder, string indent)
	{
		base.WriteDescription(builder, indent);
		PrintableBase.PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.None);
	}
	protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
	{
		var unpacker=new PackableBase.Unpacker();
		// Leaf.
		try
		{ 
			this.Leaf=OssAliyunManagementRequestLeafAttribute.StaticUnpack(reader);
		} 
		catch (Exception ex)
		{
			// The error is recorded in the result under "Leaf" instead of thrown, and Leaf keeps
			// its previous value.
			unpacker.HandleException(ex, "Leaf", reader.BaseStream);
		} 
		return unpacker.Result;
	}
	public override object Clone()
	{
		return CloneSpecific();
	}
}
internal class _BranchRequestOssAliyunManagement_Descriptor : StructureDescriptor<BranchRequestOssAliyunManagement>
{
public _BranchRequestOssAliyunManagement_Descriptor()
	: base("BranchRequestOssAliyunManagement", "Branch Request Oss Aliyun Management", "", null)
{
}
	/// <summary>
	/// Retrieves a collection of <see cref="IFieldDescriptor"/> objects in the same order the fields are specified within the definition file.
	/// </summary>
public override IEnumerable<IFieldDescriptor> GetFields()
{
	return new IFieldDescriptor[]{
	new BranchRequestOssAliyunManagement_LeafFieldDescriptor()};
}
}
internal class BranchRequestOssAliyunManagement_LeafFieldDescriptor : FieldDescriptor<OssAliyunManagementRequestLeafAttribute, BranchRequestOssAliyunManagement>
{
	public BranchRequestOssAliyunManagement_LeafFieldDescriptor()
		: base("Leaf", "Leaf", "")
	{}
	public override OssAliyunManagementRequestLeafAttribute GetValue(BranchRequestOssAliyunManagement parent)
	{
		return parent.Leaf;
	}
	public override void SetValue(BranchRequestOssAliyunManagement parent, OssAliyunManagementRequestLeafAttribute value)
	{
		parent.Leaf=value;
	}
}
}
