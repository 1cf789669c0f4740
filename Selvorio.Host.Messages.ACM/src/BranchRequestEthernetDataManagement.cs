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
/// Request for the EthernetDataManagement area. The sub-command travels in a single leaf.
/// </summary>
public class BranchRequestEthernetDataManagement  : BranchRequest
  , IEquatable<BranchRequestEthernetDataManagement>
  , IHasByteLength
{
	private EthernetDataManagementRequestLeafAttribute leaf;
	/// <summary>
	/// On construction, all fields become populated with default values.
	/// </summary>
	public BranchRequestEthernetDataManagement() 
	{
		// Set through the field, so construction raises no PropertyChanged. SendDataToWifi is the
		// default sub-command.
		this.leaf=new EthernetDataManagementRequestLeafAttributeSendDataToWifi();
		// Written to the base member because the Branch override below never stores a value.
		base.Branch=AcmBranch.EthernetDataManagement;
	}
	/// <summary>
	/// On construction, non-default values may be specified individually by name.
	/// </summary>
	public BranchRequestEthernetDataManagement
	( EthernetDataManagementRequestLeafAttribute leaf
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
	public EthernetDataManagementRequestLeafAttribute Leaf { get { return this.leaf; } set { if (object.ReferenceEquals(value, this.Leaf)) return; if (value==null) throw new ArgumentNullException(); this.leaf=value; OnPropertyChanged(new PropertyChangedEventArgs("Leaf")); } }
	/// <summary>
	/// EthernetDataManagement is accepted and ignored, and any other value throws, so type and classifier
	/// always agree.
	/// </summary>
	public override AcmBranch Branch { get { return base.Branch; } set { if (value!=AcmBranch.EthernetDataManagement) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EthernetDataManagement"); } }
	public virtual bool Equals(BranchRequestEthernetDataManagement other)
	{
		if ((object)other==null) return false;
		return base.Equals(other) && this.Leaf.Equals(other.Leaf);
	}
	public override bool Equals(BranchRequest other)
	{
		// Subclass instances also pass this check and are compared as this type.
		if ((object)other!=null && typeof(BranchRequestEthernetDataManagement).IsAssignableFrom((other.GetType()))) return Equals((BranchRequestEthernetDataManagement)other); else return false;
	}
	public override void Pack(IEndianBinaryWriter writer)
	{
		base.Pack(writer);
		// Leaf bytes follow the base fields, and swapping the two calls changes the byte layout.
		this.Leaf.Pack(writer);
	}
	public BranchRequestEthernetDataManagement CloneSpecific()
	{
		var clone=new BranchRequestEthernetDataManagement();
		// The leaf is cloned so the copy shares no leaf object with this one.
		clone.Leaf=(EthernetDataManagementRequestLeafAttribute)this.Leaf.Clone();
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
			this.Leaf=EthernetDataManagementRequestLeafAttribute.StaticUnpack(reader);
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
internal class _BranchRequestEthernetDataManagement_Descriptor : StructureDescriptor<BranchRequestEthernetDataManagement>
{
public _BranchRequestEthernetDataManagement_Descriptor()
	: base("BranchRequestEthernetDataManagement", "Branch Request Ethernet Data Management", "", null)
{
}
	/// <summary>
	/// Retrieves a collection of <see cref="IFieldDescriptor"/> objects in the same order the fields are specified within the definition file.
	/// </summary>
public override IEnumerable<IFieldDescriptor> GetFields()
{
	return new IFieldDescriptor[]{
	new BranchRequestEthernetDataManagement_LeafFieldDescriptor()};
}
}
internal class BranchRequestEthernetDataManagement_LeafFieldDescriptor : FieldDescriptor<EthernetDataManagementRequestLeafAttribute, BranchRequestEthernetDataManagement>
{
	public BranchRequestEthernetDataManagement_LeafFieldDescriptor()
		: base("Leaf", "Leaf", "")
	{}
	public override EthernetDataManagementRequestLeafAttribute GetValue(BranchRequestEthernetDataManagement parent)
	{
		return parent.Leaf;
	}
	public override void SetValue(BranchRequestEthernetDataManagement parent, EthernetDataManagementRequestLeafAttribute value)
	{
		parent.Leaf=value;
	}
}
}
