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
/// Request for the BluetoothLowEnergyManagement area. The sub-command travels in a single leaf.
/// </summary>
public class BranchRequestBluetoothLowEnergyManagement  : BranchRequest
  , IEquatable<BranchRequestBluetoothLowEnergyManagement>
  , IHasByteLength
{
	private BluetoothLowEnergyManagementRequestLeafAttribute leaf;
	/// <summary>
	/// On construction, all fields become populated with default values.
	/// </summary>
	public BranchRequestBluetoothLowEnergyManagement() 
	{
		// Set through the field, so construction raises no PropertyChanged. BleOn is the
		// default sub-command.
		this.leaf=new BluetoothLowEnergyManagementRequestLeafAttributeBleOn();
		// Written to the base member because the Branch override below never stores a value.
		base.Branch=AcmBranch.BluetoothLowEnergyManagement;
	}
	/// <summary>
	/// On construction, non-default values may be specified individually by name.
	/// </summary>
	public BranchRequestBluetoothLowEnergyManagement
	( BluetoothLowEnergyManagementRequestLeafAttribute leaf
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
	public BluetoothLowEnergyManagementRequestLeafAttribute Leaf { get { return this.leaf; } set { if (object.ReferenceEquals(value, this.Leaf)) return; if (value==null) throw new ArgumentNullException(); this.leaf=value; OnPropertyChanged(new PropertyChangedEventArgs("Leaf")); } }
	/// <summary>
	/// BluetoothLowEnergyManagement is accepted and ignored, and any other value throws, so type and classifier
	/// always agree.
	/// </summary>
	public override AcmBranch Branch { get { return base.Branch; } set { if (value!=AcmBranch.BluetoothLowEnergyManagement) throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BluetoothLowEnergyManagement"); } }
	public virtual bool Equals(BranchRequestBluetoothLowEnergyManagement other)
	{
		if ((object)other==null) return false;
		return base.Equals(other) && this.Leaf.Equals(other.Leaf);
	}
	public override bool Equals(BranchRequest other)
	{
		// Subclass instances also pass this check and are compared as this type.
		if ((object)other!=null && typeof(BranchRequestBluetoothLowEnergyManagement).IsAssignableFrom((other.GetType()))) return Equals((BranchRequestBluetoothLowEnergyManagement)other); else return false;
	}
	public override void Pack(IEndianBinaryWriter writer)
	{
		base.Pack(writer);
		// Leaf bytes follow the base fields, and swapping the two calls changes the byte layout.
		this.Leaf.Pack(writer);
	}
	public BranchRequestBluetoothLowEnergyManagement CloneSpecific()
	{
		var clone=new BranchRequestBluetoothLowEnergyManagement();
		// The leaf is cloned so the copy shares no leaf object with this one.
		clone.Leaf=(BluetoothLowEnergyManagementRequestLeafAttribute)this.Leaf.Clone();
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
			this.Leaf=BluetoothLowEnergyManagementRequestLeafAttribute.StaticUnpack(reader);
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
internal class _BranchRequestBluetoothLowEnergyManagement_Descriptor : StructureDescriptor<BranchRequestBluetoothLowEnergyManagement>
{
public _BranchRequestBluetoothLowEnergyManagement_Descriptor()
	: base("BranchRequestBluetoothLowEnergyManagement", "Branch Request Bluetooth Low Energy Management", "", null)
{
}
	/// <summary>
	/// Retrieves a collection of <see cref="IFieldDescriptor"/> objects in the same order the fields are specified within the definition file.
	/// </summary>
public override IEnumerable<IFieldDescriptor> GetFields()
{
	return new IFieldDescriptor[]{
	new BranchRequestBluetoothLowEnergyManagement_LeafFieldDescriptor()};
}
}
internal class BranchRequestBluetoothLowEnergyManagement_LeafFieldDescriptor : FieldDescriptor<BluetoothLowEnergyManagementRequestLeafAttribute, BranchRequestBluetoothLowEnergyManagement>
{
	public BranchRequestBluetoothLowEnergyManagement_LeafFieldDescriptor()
		: base("Leaf", "Leaf", "")
	{}
	public override BluetoothLowEnergyManagementRequestLeafAttribute GetValue(BranchRequestBluetoothLowEnergyManagement parent)
	{
		return parent.Leaf;
	}
	public override void SetValue(BranchRequestBluetoothLowEnergyManagement parent, BluetoothLowEnergyManagementRequestLeafAttribute value)
	{
		parent.Leaf=value;
	}
}
}
