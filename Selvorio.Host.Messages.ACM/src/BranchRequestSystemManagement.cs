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
/// Request for the SystemManagement area. The sub-command travels in a single leaf.
/// </summary>
public class BranchRequestSystemManagement  : BranchRequest
  , IEquatable<BranchRequestSystemManagement>
  , IHasByteLength
{
	private SystemManagementRequestLeafAttribute leaf;
	/// <summary>
	/// On construction, all fields become populated with default values.
	/// </summary>
	public BranchRequestSystemManagement() 
	{
		// Set through the field, so construction raises no PropertyChanged. SoftwareReset is the
		// default sub-command.
		this.leaf=new SystemManagementRequestLeafAttributeSoftwareReset();
		// Written to the base member because the Branch override below never stores a value.
		base.Branch=AcmBranch.SystemManagement;
	}
	/// <summary>
	/// On construction, non-default values may be specified individually by name.
	/// </summary>
	public BranchRequestSystemManagement
	( SystemManagementRequestLeafAttribute leaf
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
	public SystemManagementRequestLeafAttribute Leaf { get { return this.leaf; } set { if (object.ReferenceEquals(value, this.Leaf)) return; if (value==null) throw new ArgumentNullException(); this.leaf=value; OnPropertyChanged(new PropertyChangedEventArgs("Leaf")); } }
	/// <summary>
	/// SystemManagement is accepted and ignored, and any other value throws, so type and classifier
	/// always agree.
	/// </summary>
	public override AcmBranch Branch { get { return base.Branch; } set { if (value!=AcmBranch.SystemManagement) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SystemManagement"); } }
	public virtual bool Equals(BranchRequestSystemManagement other)
	{
		if ((object)other==null) return false;
		return base.Equals(other) && this.Leaf.Equals(other.Leaf);
	}
	public override bool Equals(BranchRequest other)
	{
		// Subclass instances also pass this check and are compared as this type.
		if ((object)other!=null && typeof(BranchRequestSystemManagement).IsAssignableFrom((other.GetType()))) return Equals((BranchRequestSystemManagement)other); else return false;
	}
	public override void Pack(IEndianBinaryWriter writer)
	{
		base.Pack(writer);
		// Leaf bytes follow the base fields, and swapping the two calls changes the byte layout.
		this.Leaf.Pack(writer);
	}
	public BranchRequestSystemManagement CloneSpecific()
	{
		var clone=new BranchRequestSystemManagement();
		// The leaf is cloned so the copy shares no leaf object with this one.
		clone.Leaf=(SystemManagementRequestLeafAttribute)this.Leaf.Clone();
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
			this.Leaf=SystemManagementRequestLeafAttribute.StaticUnpack(reader);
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
internal class _BranchRequestSystemManagement_Descriptor : StructureDescriptor<BranchRequestSystemManagement>
{
public _BranchRequestSystemManagement_Descriptor()
	: base("BranchRequestSystemManagement", "Branch Request System Management", "", null)
{
}
	/// <summary>
	/// Retrieves a collection of <see cref="IFieldDescriptor"/> objects in the same order the fields are specified within the definition file.
	/// </summary>
public override IEnumerable<IFieldDescriptor> GetFields()
{
	return new IFieldDescriptor[]{
	new BranchRequestSystemManagement_LeafFieldDescriptor()};
}
}
internal class BranchRequestSystemManagement_LeafFieldDescriptor : FieldDescriptor<SystemManagementRequestLeafAttribute, BranchRequestSystemManagement>
{
	public BranchRequestSystemManagement_LeafFieldDescriptor()
		: base("Leaf", "Leaf", "")
	{}
	public override SystemManagementRequestLeafAttribute GetValue(BranchRequestSystemManagement parent)
	{
		return parent.Leaf;
	}
	public override void SetValue(BranchRequestSystemManagement parent, SystemManagementRequestLeafAttribute value)
	{
		parent.Leaf=value;
	}
}
}
