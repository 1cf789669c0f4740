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
/// Confirmation for the ConfirmationMessage area. The sub-command travels in a single leaf.
/// </summary>
public class BranchConfirmationConfirmationMessage  : BranchConfirmation
  , IEquatable<BranchConfirmationConfirmationMessage>
  , IHasByteLength
{
	private ConfirmationLeafAttribute leaf;
	/// <summary>
	/// On construction, all fields become populated with default values.
	/// </summary>
	public BranchConfirmationConfirmationMessage() 
	{
		// Set through the field, so construction raises no PropertyChanged. ValidMessage is the
		// default sub-command.
		this.leaf=new ConfirmationLeafAttributeValidMessage();
		// Written to the base member because the Branch override below never stores a value.
		base.Branch=AcmBranch.ConfirmationMessage;
	}
	/// <summary>
	/// On construction, non-default values may be specified individually by name.
	/// </summary>
	public BranchConfirmationConfirmationMessage
	( ConfirmationLeafAttribute leaf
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
	public ConfirmationLeafAttribute Leaf { get { return this.leaf; } set { if (object.ReferenceEquals(value, this.Leaf)) return; if (value==null) throw new ArgumentNullException(); this.leaf=value; OnPropertyChanged(new PropertyChangedEventArgs("Leaf")); } }
	/// <summary>
	/// ConfirmationMessage is accepted and ignored, and any other value throws, so type and classifier
	/// always agree.
	/// </summary>
	public override AcmBranch Branch { get { return base.Branch; } set { if (value!=AcmBranch.ConfirmationMessage) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ConfirmationMessage"); } }
	public virtual bool Equals(BranchConfirmationConfirmationMessage other)
	{
		if ((object)other==null) return false;
		return base.Equals(other) && this.Leaf.Equals(other.Leaf);
	}
	public override bool Equals(BranchConfirmation other)
	{
		// Subclass instances also pass this check and are compared as this type.
		if ((object)other!=null && typeof(BranchConfirmationConfirmationMessage).IsAssignableFrom((other.GetType()))) return Equals((BranchConfirmationConfirmationMessage)other); else return false;
	}
	public override void Pack(IEndianBinaryWriter writer)
	{
		base.Pack(writer);
		// Leaf bytes follow the base fields, and swapping the two calls changes the byte layout.
		this.Leaf.Pack(writer);
	}
	public BranchConfirmationConfirmationMessage CloneSpecific()
	{
		var clone=new BranchConfirmationConfirmationMessage();
		// The leaf is cloned so the copy shares no leaf object with this one.
		clone.Leaf=(ConfirmationLeafAttribute)this.Leaf.Clone();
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
			this.Leaf=ConfirmationLeafAttribute.StaticUnpack(reader);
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
internal class _BranchConfirmationConfirmationMessage_Descriptor : StructureDescriptor<BranchConfirmationConfirmationMessage>
{
public _BranchConfirmationConfirmationMessage_Descriptor()
	: base("BranchConfirmationConfirmationMessage", "Branch Confirmation Confirmation Message", "", null)
{
}
	/// <summary>
	/// Retrieves a collection of <see cref="IFieldDescriptor"/> objects in the same order the fields are specified within the definition file.
	/// </summary>
public override IEnumerable<IFieldDescriptor> GetFields()
{
	return new IFieldDescriptor[]{
	new BranchConfirmationConfirmationMessage_LeafFieldDescriptor()};
}
}
internal class BranchConfirmationConfirmationMessage_LeafFieldDescriptor : FieldDescriptor<ConfirmationLeafAttribute, BranchConfirmationConfirmationMessage>
{
	public BranchConfirmationConfirmationMessage_LeafFieldDescriptor()
		: base("Leaf", "Leaf", "")
	{}
	public override ConfirmationLeafAttribute GetValue(BranchConfirmationConfirmationMessage parent)
	{
		return parent.Leaf;
	}
	public override void SetValue(BranchConfirmationConfirmationMessage parent, ConfirmationLeafAttribute value)
	{
		parent.Leaf=value;
	}
}
}
