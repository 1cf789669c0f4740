/*
 * Holds the access-point records of a scan result and packs them as one count byte followed by
 * each record in list order. Unpacking reads that count, clears the current list and unpacks that
 * many records into it. The constructor stores ScanResult as the Leaf classifier, and the Leaf
 * override refuses any other value. Equality compares the base state plus the records element by
 * element, and cloning copies the list through ListOps.Clone. The descriptor classes expose
 * NumberOfAps as read-only and ApRecords as settable, and the list info ties the list's length to
 * the count field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{

public class WifiManagementIndicationLeafAttributeScanResult : WifiManagementIndicationLeafAttribute, IEquatable<WifiManagementIndicationLeafAttributeScanResult>, IHasByteLength
{

	#region Private instance fields.

	/// <summary>
	/// Starts as a BoundedList, but the ApRecords setter can replace it with any non-null IList, so
	/// code here must not rely on the concrete list type.
	/// </summary>
	private IList<AcmApRecord> apRecords;

	#endregion

	#region Constructors.

	//
	// No-parameter constructor
	//
	public WifiManagementIndicationLeafAttributeScanResult()
	{
		apRecords = new BoundedList<AcmApRecord>();

		// The Leaf override's setter only validates and never stores, so writing through base.Leaf
		// is the only place the classifier value is actually set.
		base.Leaf = WifiManagementLeaf.ScanResult;
	}

	//
	// All-parameter constructor
	//
	public WifiManagementIndicationLeafAttributeScanResult(IEnumerable<AcmApRecord> apRecords) :
		this()
	{
		// this() has already created the list, so the caller's records are added to it one by one
		// and the caller's enumerable itself is not kept.
		Utilities.ListOps.AddRange(ApRecords, apRecords);
	}

	//
	// All-parameter constructor using params array syntax.
	//
	public WifiManagementIndicationLeafAttributeScanResult(params AcmApRecord[] apRecords) :
		this()
	{
		Utilities.ListOps.AddRange(ApRecords, apRecords);
	}

	#endregion

	#region Public instance properties.

	// This is a read-only property.
	public byte NumberOfAps 
	{
		// The count is narrowed to a byte, so it matches the list only for up to 255 records, the
		// most one count byte can hold.
		get { return (byte)ApRecords.Count; } 
	}

	public IList<AcmApRecord> ApRecords 
	{
		get { return apRecords; }    
		set 
		{ 
			// This is a reference comparison, so assigning the list already held is a no-op and
			// raises no change event.
			if (value == ApRecords) return;
			
			if (value == null) throw new ArgumentNullException();
			
			apRecords = value; 
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApRecords")); 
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
			// Assigning ScanResult again is accepted and does nothing; any other leaf throws,
			// which keeps a scan result from being relabelled as another leaf.
			if (value != WifiManagementLeaf.ScanResult) throw new 
				MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "ScanResult");
		}
	}

	#endregion

	#region Public instance methods.

	//
	// Typed Equals method for IEquatable interface.
	//
	public virtual bool Equals(WifiManagementIndicationLeafAttributeScanResult other)
	{
		// The cast to object makes this a plain reference test for null, untouched by any ==
		// operator.
		if ((object)other == null) return false;

		// SequenceEqual compares the records pairwise and in order, so the same records in a
		// different order are unequal, and two empty lists are equal.
		return 
			base.Equals(other) &&
			ApRecords.SequenceEqual(other.ApRecords);
	}

	//
	// Override of abstract Equals method specified by base class.
	//
	public override bool Equals(WifiManagementIndicationLeafAttribute other)
	{
		// IsAssignableFrom also admits subclasses; any other leaf attribute type, or null, is
		// never equal.
		if (other != null && typeof(WifiManagementIndicationLeafAttributeScanResult).IsAssignableFrom(other.GetType()))
			return Equals((WifiManagementIndicationLeafAttributeScanResult)other);
		else
			return false;
	}


	/// <summary>
	/// Writes packable object to a stream using binary serialization.
	/// </summary>
	public override void Pack(IEndianBinaryWriter writer)
	{
		// The base fields go first, then the count, then the records; UnpackClassifiedFields reads
		// in this same order, so the two must change together.
		base.Pack(writer);

		writer.Write(NumberOfAps);

		// The records are written back to back with no separator, so a reader can find where they
		// end only from the count byte.
		for (int i = 0;  i < ApRecords.Count; i++)
		{
			ApRecords[i].Pack(writer);
		}
	}

	/// <summary>
	/// Secondary Clone method which creates a deep copy of this object.
	/// </summary>
	public WifiManagementIndicationLeafAttributeScanResult CloneSpecific()
	{
		WifiManagementIndicationLeafAttributeScanResult clone = new WifiManagementIndicationLeafAttributeScanResult();

		// Leaf is not copied because the constructor already sets it; the copied list goes through
		// the setter and so raises a change event on the clone.
		clone.ApRecords = ListOps.Clone(ApRecords);

		return clone;
	}

	//
	//  This function calculates the size of the WifiManagementIndicationLeafAttributeScanResult content
	//
	protected override int GetSpecificByteLength ()
	{
		int byteLength = 0;
		byteLength++; // Calculate the length of the variable "NumberOfAps"
		// Each record is counted as a fixed 48 bytes, so three records give 1 + 3 × 48 = 145
		// bytes.
		byteLength = byteLength + 48 * ApRecords.Count; // Calculate the length of the variable "ApRecords"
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

		PrintableBase.PrintField("Number Of APs", NumberOfAps, builder, indent);
		PrintableBase.PrintField("Ap Records", ApRecords, builder, indent);
	}


	//
	// Helper method used to unpack fields which are specific to this class.
	//
	protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
	{
		PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

		//*** NumberOfAps (byte)
		byte numberOfAps = 0;
		// If reading the count fails and HandleException returns, numberOfAps stays 0 and the loop
		// below adds no records.
		try
		{
			numberOfAps = reader.ReadByte();
		}
		catch (Exception e)
		{
			unpacker.HandleException(e, "NumberOfAps", reader.BaseStream);
		}

		//*** ApRecords (List<AcmApRecord>)
		try
		{
			// Clearing first means old records are not counted toward numberOfAps; the loop
			// compares against the list's own Count, so a count of 2 unpacks exactly two records.
			ApRecords.Clear();
			while(ApRecords.Count < numberOfAps)
			{
				AcmApRecord newElement = new AcmApRecord();
				// If Unpack throws, the element is never added, so the list keeps only the records
				// read before the failure.
				newElement.Unpack(reader);
				ApRecords.Add(newElement);
			}
		}
		catch (Exception e)
		{
			unpacker.HandleException(e, "ApRecords", reader.BaseStream);
		}

		// Errors from both the count and the records are gathered in the one unpacker, and its
		// result is returned.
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
/// Describes the structure by name and display name, listing its fields in the same order as they
/// are packed.
/// </summary>
internal class _WifiManagementIndicationLeafAttributeScanResult_Descriptor : StructureDescriptor<WifiManagementIndicationLeafAttributeScanResult>
{
	public _WifiManagementIndicationLeafAttributeScanResult_Descriptor()
		: base("WifiManagementIndicationLeafAttributeScanResult", "Wifi Management Indication Leaf Attribute Scan Result", "", null)
	{
	}


	public override IEnumerable<IFieldDescriptor> GetFields()
	{
		return new IFieldDescriptor []
		{
			new WifiManagementIndicationLeafAttributeScanResult_NumberOfApsFieldDescriptor() ,
			new WifiManagementIndicationLeafAttributeScanResult_ApRecordsFieldDescriptor() ,
		};
	}
}

internal class WifiManagementIndicationLeafAttributeScanResult_NumberOfApsFieldDescriptor : FieldDescriptor<byte, WifiManagementIndicationLeafAttributeScanResult>
{
	public WifiManagementIndicationLeafAttributeScanResult_NumberOfApsFieldDescriptor() :
		base("NumberOfAps", "Number Of APs", "")
	{
	}

	/// <summary>
	/// NumberOfAps is derived from the list's count, so the descriptor offers no setter.
	/// </summary>
	public override bool CanSetValue 
	{
		get { return false; }
	}

	public override byte GetValue(WifiManagementIndicationLeafAttributeScanResult parent)
	{
		return parent.NumberOfAps;
	}
}

internal class WifiManagementIndicationLeafAttributeScanResult_ApRecordsFieldDescriptor : FieldDescriptor<IList<AcmApRecord >, WifiManagementIndicationLeafAttributeScanResult>
{
	public WifiManagementIndicationLeafAttributeScanResult_ApRecordsFieldDescriptor() :
		base("ApRecords", "Ap Records", "")
	{
	}

	public override IListFieldInfo GetListInfo()
	{
		// The list info names the NumberOfAps descriptor as the field that gives this list's
		// length.
		return new ListFieldInfo<AcmApRecord>(null, null, new WifiManagementIndicationLeafAttributeScanResult_NumberOfApsFieldDescriptor(),  null);
	}

	public override IList<AcmApRecord> GetValue(WifiManagementIndicationLeafAttributeScanResult parent)
	{
		return parent.ApRecords;
	}

	public override void SetValue(WifiManagementIndicationLeafAttributeScanResult parent, IList<AcmApRecord> value)
	{
		// This goes through the property setter, so a null list throws and the same list is a
		// no-op.
		parent.ApRecords = value;
	}
}

}
