using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{

/// <summary>
/// Station status indication: the base fields followed by a single status-code byte.
/// </summary>
public class WifiManagementIndicationLeafAttributeStaStatus : WifiManagementIndicationLeafAttribute, IEquatable<WifiManagementIndicationLeafAttributeStaStatus>, IHasByteLength
{

	#region Private instance fields.

	private AcmStaStatusCode statusCode;

	#endregion

	#region Constructors.

	//
	// No-parameter constructor
	//
	public WifiManagementIndicationLeafAttributeStaStatus()
	{
		// The default status is WifiOff, so constructing with WifiOff raises no change event.
		statusCode = AcmStaStatusCode.WifiOff;

		// Sets the base field directly, because the overridden setter only checks the value and
		// never stores it.
		base.Leaf = WifiManagementLeaf.StaStatus;
	}

	//
	// All-parameter constructor
	//
	public WifiManagementIndicationLeafAttributeStaStatus(AcmStaStatusCode statusCode) :
		this()
	{
		this.StatusCode = statusCode;
	}

	#endregion

	#region Public instance properties.

	public AcmStaStatusCode StatusCode 
	{
		get { return statusCode; }    
		set 
		{ 
			// An unchanged value returns early, so no change event is raised.
			if (value == StatusCode) return;
			
			statusCode = value; 
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StatusCode")); 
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
			// Only StaStatus is accepted, and even that is not stored. Anything else throws.
			if (value != WifiManagementLeaf.StaStatus) throw new 
				MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "StaStatus");
		}
	}

	#endregion

	#region Public instance methods.

	//
	// Typed Equals method for IEquatable interface.
	//
	public virtual bool Equals(WifiManagementIndicationLeafAttributeStaStatus other)
	{
		if ((object)other == null) return false;

		return 
			base.Equals(other) &&
			StatusCode.Equals(other.StatusCode);
	}

	//
	// Override of abstract Equals method specified by base class.
	//
	public override bool Equals(WifiManagementIndicationLeafAttribute other)
	{
		if (other != null && typeof(WifiManagementIndicationLeafAttributeStaStatus).IsAssignableFrom(other.GetType()))
			return Equals((WifiManagementIndicationLeafAttributeStaStatus)other);
		else
			return false;
	}


	/// <summary>
	/// Writes packable object to a stream using binary serialization.
	/// </summary>
	public override void Pack(IEndianBinaryWriter writer)
	{
		base.Pack(writer);

		// Written as one byte, matching the single byte read back in UnpackClassifiedFields and
		// counted in GetSpecificByteLength.
		writer.Write((byte)StatusCode);
	}

	/// <summary>
	/// Secondary Clone method which creates a deep copy of this object.
	/// </summary>
	public WifiManagementIndicationLeafAttributeStaStatus CloneSpecific()
	{
		WifiManagementIndicationLeafAttributeStaStatus clone = new WifiManagementIndicationLeafAttributeStaStatus();

		clone.StatusCode = StatusCode;

		return clone;
	}

	//
	//  This function calculates the size of the WifiManagementIndicationLeafAttributeStaStatus content
	//
	protected override int GetSpecificByteLength ()
	{
		int byteLength = 0;
		// The content is always 1 byte, whatever the status.
		byteLength++; // Calculate the length of the variable "StatusCode"
		return byteLength;
	}

	//
	// Returns the byte length of this instance as an interface.
	//
	int IHasByteLength.IGetByteLength()
	{
		return GetByteLength();
	}


	public override void WriteDescription(StringBuilder builder, string indent)
	{
		base.WriteDescription(builder, indent);

		PrintableBase.PrintField("Status Code", StatusCode, builder, indent);
	}


	//
	// Helper method used to unpack fields which are specific to this class.
	//
	protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
	{
		PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

		//*** StatusCode (AcmStaStatusCode)
		try
		{
			// Any byte is accepted, including values with no named AcmStaStatusCode member.
			StatusCode = (AcmStaStatusCode)reader.ReadByte();
		}
		catch (Exception e)
		{
			unpacker.HandleException(e, "StatusCode", reader.BaseStream);
		}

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

internal class _WifiManagementIndicationLeafAttributeStaStatus_Descriptor : StructureDescriptor<WifiManagementIndicationLeafAttributeStaStatus>
{
	/// <summary>
	/// The display name matches the "Sta Status Indication" entry that the leaf descriptor gives
	/// code 10.
	/// </summary>
	public _WifiManagementIndicationLeafAttributeStaStatus_Descriptor()
		: base("WifiManagementIndicationLeafAttributeStaStatus", "Wifi Management Indication Leaf Attribute Sta Status Indication", "", null)
	{
	}


	public override IEnumerable<IFieldDescriptor> GetFields()
	{
		return new IFieldDescriptor []
		{
			new WifiManagementIndicationLeafAttributeStaStatus_StatusCodeFieldDescriptor() ,
		};
	}
}

internal class WifiManagementIndicationLeafAttributeStaStatus_StatusCodeFieldDescriptor : FieldDescriptor<AcmStaStatusCode, WifiManagementIndicationLeafAttributeStaStatus>
{
	public WifiManagementIndicationLeafAttributeStaStatus_StatusCodeFieldDescriptor() :
		base("StatusCode", "Status Code", "")
	{
	}

	public override AcmStaStatusCode GetValue(WifiManagementIndicationLeafAttributeStaStatus parent)
	{
		return parent.StatusCode;
	}

	public override void SetValue(WifiManagementIndicationLeafAttributeStaStatus parent, AcmStaStatusCode value)
	{
		parent.StatusCode = value;
	}
}

}
