/*
 * Holds a client event code and the client's MAC address, packed as one event byte followed by the
 * MAC for a fixed content length of 7 bytes. The constructor stores SoftApClientUp as the Leaf
 * classifier, and the Leaf override refuses any other value. Unpacking reads the event through its
 * property and fills the existing MacAddress in place, collecting errors per field in one
 * unpacker. Equality compares the base state, the event and the MAC, and cloning gives the copy
 * its own MacAddress through Clone. The descriptor classes expose both fields as readable and
 * settable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{

public class WifiManagementIndicationLeafAttributeSoftApClientUp : WifiManagementIndicationLeafAttribute, IEquatable<WifiManagementIndicationLeafAttributeSoftApClientUp>, IHasByteLength
{

	#region Private instance fields.

	/// <summary>
	/// The @ prefix is needed because event is a C# keyword.
	/// </summary>
	private AcmWifiClientEvent @event;
	private MacAddress clientMac;

	#endregion

	#region Constructors.

	//
	// No-parameter constructor
	//
	public WifiManagementIndicationLeafAttributeSoftApClientUp()
	{
		@event = default(AcmWifiClientEvent);
		// Starting with a MacAddress object keeps ClientMac non-null and gives
		// UnpackClassifiedFields an instance to fill in place.
		clientMac = new MacAddress();

		base.Leaf = WifiManagementLeaf.SoftApClientUp;
	}

	//
	// All-parameter constructor
	//
	public WifiManagementIndicationLeafAttributeSoftApClientUp(AcmWifiClientEvent @event, MacAddress clientMac) :
		this()
	{
		// These assignments go through the setters, so a null MAC throws, and a change event is
		// raised only when a value differs from the default.
		this.Event = @event;
		this.ClientMac = clientMac;
	}

	#endregion

	#region Public instance properties.

	public AcmWifiClientEvent Event 
	{
		get { return @event; }    
		set 
		{ 
			// Enum values compare by value, so setting the current event again raises no change
			// event.
			if (value == Event) return;
			
			@event = value; 
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Event")); 
		}
	}

	public MacAddress ClientMac 
	{
		get { return clientMac; }    
		set 
		{ 
			// The no-op check comes before the null check, so the current value can be assigned
			// again without raising an event.
			if (value == ClientMac) return;
			
			if (value == null) throw new ArgumentNullException();
			
			clientMac = value; 
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientMac")); 
		}
	}

	/// <summary>
	/// This is the classifier value.
	/// </summary>
	public override WifiManagementLeaf Leaf 
	{
		get { return base.Leaf; }    
		set 
		{
			// Assigning SoftApClientUp again is accepted and does nothing; any other leaf throws.
			if (value != WifiManagementLeaf.SoftApClientUp) throw new 
				MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "SoftApClientUp");
		}
	}

	#endregion

	#region Public instance methods.

	//
	// Typed Equals method for IEquatable interface.
	//
	public virtual bool Equals(WifiManagementIndicationLeafAttributeSoftApClientUp other)
	{
		// The cast to object makes this a plain reference test for null.
		if ((object)other == null) return false;

		// The event compares by enum value, and the MAC by MacAddress's own Equals.
		return 
			base.Equals(other) &&
			Event.Equals(other.Event) &&
			ClientMac.Equals(other.ClientMac);
	}

	//
	// Override of abstract Equals method specified by base class.
	//
	public override bool Equals(WifiManagementIndicationLeafAttribute other)
	{
		// IsAssignableFrom also admits subclasses; other leaf attribute types and null are never
		// equal.
		if (other != null && typeof(WifiManagementIndicationLeafAttributeSoftApClientUp).IsAssignableFrom(other.GetType()))
			return Equals((WifiManagementIndicationLeafAttributeSoftApClientUp)other);
		else
			return false;
	}


	/// <summary>
	/// Writes packable object to a stream using binary serialization.
	/// </summary>
	public override void Pack(IEndianBinaryWriter writer)
	{
		base.Pack(writer);

		// The event is narrowed to one byte here and read back with ReadByte during unpacking, so
		// the two sides agree on one byte.
		writer.Write((byte)Event);
		// The MAC follows the event byte, and unpacking reads them in the same order.
		ClientMac.Pack(writer);
	}

	/// <summary>
	/// Secondary Clone method which creates a deep copy of this object.
	/// </summary>
	public WifiManagementIndicationLeafAttributeSoftApClientUp CloneSpecific()
	{
		WifiManagementIndicationLeafAttributeSoftApClientUp clone = new WifiManagementIndicationLeafAttributeSoftApClientUp();

		clone.Event = Event;
		// The clone gets the result of MacAddress.Clone rather than this instance's MAC reference.
		clone.ClientMac = ClientMac.Clone();

		return clone;
	}

	//
	//  This function calculates the size of the WifiManagementIndicationLeafAttributeSoftApClientUp content
	//
	protected override int GetSpecificByteLength ()
	{
		int byteLength = 0;
		byteLength++; // Calculate the length of the variable "Event"
		// 1 event byte plus 6 MAC bytes gives 7.
		byteLength += 6; // Calculate the length of the variable "ClientMac"
		return byteLength;
	}

	//
	// Returns the byte length of this instance as an interface.
	//
	int IHasByteLength.IGetByteLength()
	{
		// An explicit interface implementation, reachable only through an IHasByteLength
		// reference.
		return GetByteLength();
	}


	public override void WriteDescription(StringBuilder builder, string indent)
	{
		base.WriteDescription(builder, indent);

		PrintableBase.PrintField("Event", Event, builder, indent);
		PrintableBase.PrintField("Client Mac", ClientMac, builder, indent);
	}


	//
	// Helper method used to unpack fields which are specific to this class.
	//
	protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
	{
		PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

		//*** Event (AcmWifiClientEvent)
		try
		{
			// Assigning through the property raises a change event when the unpacked event
			// differs.
			Event = (AcmWifiClientEvent)reader.ReadByte();
		}
		catch (Exception e)
		{
			unpacker.HandleException(e, "Event", reader.BaseStream);
		}

		//*** ClientMac (MacAddress)
		try
		{
			// Unpack fills the current MacAddress in place, so no ClientMac change event is raised
			// and any outside holder of that object sees the new bytes.
			ClientMac.Unpack(reader);
		}
		catch (Exception e)
		{
			unpacker.HandleException(e, "ClientMac", reader.BaseStream);
		}

		// Errors from both fields are gathered in the one unpacker, and its result is returned.
		return unpacker.Result;
	}


	//
	// Implements IClonable interface to create a deep copy of this object.
	//
	public override object Clone()
	{
		return CloneSpecific();
	}

	#endregion

}

/// <summary>
/// Describes the structure and lists its two fields in packing order.
/// </summary>
internal class _WifiManagementIndicationLeafAttributeSoftApClientUp_Descriptor : StructureDescriptor<WifiManagementIndicationLeafAttributeSoftApClientUp>
{
	public _WifiManagementIndicationLeafAttributeSoftApClientUp_Descriptor()
		: base("WifiManagementIndicationLeafAttributeSoftApClientUp", "Wifi Management Indication Leaf Attribute Soft Ap Client Up", "", null)
	{
	}


	public override IEnumerable<IFieldDescriptor> GetFields()
	{
		return new IFieldDescriptor []
		{
			new WifiManagementIndicationLeafAttributeSoftApClientUp_EventFieldDescriptor() ,
			new WifiManagementIndicationLeafAttributeSoftApClientUp_ClientMacFieldDescriptor() ,
		};
	}
}

/// <summary>
/// Gives read and write access to the event through the property, so writes raise change events.
/// </summary>
internal class WifiManagementIndicationLeafAttributeSoftApClientUp_EventFieldDescriptor : FieldDescriptor<AcmWifiClientEvent, WifiManagementIndicationLeafAttributeSoftApClientUp>
{
	public WifiManagementIndicationLeafAttributeSoftApClientUp_EventFieldDescriptor() :
		base("Event", "Event", "")
	{
	}

	public override AcmWifiClientEvent GetValue(WifiManagementIndicationLeafAttributeSoftApClientUp parent)
	{
		return parent.Event;
	}

	public override void SetValue(WifiManagementIndicationLeafAttributeSoftApClientUp parent, AcmWifiClientEvent value)
	{
		parent.Event = value;
	}
}

internal class WifiManagementIndicationLeafAttributeSoftApClientUp_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, WifiManagementIndicationLeafAttributeSoftApClientUp>
{
	public WifiManagementIndicationLeafAttributeSoftApClientUp_ClientMacFieldDescriptor() :
		base("ClientMac", "Client Mac", "")
	{
	}

	public override MacAddress GetValue(WifiManagementIndicationLeafAttributeSoftApClientUp parent)
	{
		return parent.ClientMac;
	}

	public override void SetValue(WifiManagementIndicationLeafAttributeSoftApClientUp parent, MacAddress value)
	{
		// A null MAC is rejected by the ClientMac setter.
		parent.ClientMac = value;
	}
}

}
