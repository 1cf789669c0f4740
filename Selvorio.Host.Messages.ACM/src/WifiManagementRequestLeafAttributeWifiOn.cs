/*
 * Represents a request leaf attribute that holds no fields, only the Leaf classifier, which is
 * fixed to WifiOn. Every serialization, description and equality member defers to the base class
 * or does nothing, the specific byte length is 0, and the descriptor returns no fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages;

namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementRequestLeafAttributeWifiOn
		: WifiManagementRequestLeafAttribute
		, IEquatable<WifiManagementRequestLeafAttributeWifiOn>
		, IHasByteLength
	{
		// Constructor
		public WifiManagementRequestLeafAttributeWifiOn()
			: base()
		{
			// Assigned through the base property because the override's setter keeps no value and
			// only rejects anything other than WifiOn.
			base.Leaf = WifiManagementLeaf.WifiOn;
		}

		//
		// Classifier
		//
		public override WifiManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// WifiOn is accepted and has no effect; any other value throws, so the classifier
				// set by the constructor stays fixed.
				if ((value) != (WifiManagementLeaf.WifiOn))
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiOn");
			}
		}

		//
		// Equals methods
		//
		public virtual bool Equals(WifiManagementRequestLeafAttributeWifiOn other)
		{
			if (other == null)
				return false;
			// Equality depends only on base.Equals, as there are no extra fields.
			if (base.Equals(other)
				)
				return true;
			return false;
		}

		public override bool Equals(WifiManagementRequestLeafAttribute other)
		{
			// Subclasses of this type pass the IsAssignableFrom check; null and other kinds of
			// leaf attribute compare unequal.
			if ((other != null) && typeof(WifiManagementRequestLeafAttributeWifiOn).IsAssignableFrom(other.GetType()))
				return Equals((WifiManagementRequestLeafAttributeWifiOn)other);
			return false;
		}

		//
		// Pack method
		//
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
		}

		//
		// Clone method
		//
		public WifiManagementRequestLeafAttributeWifiOn CloneSpecific()
		{
			// A new instance already equals this one in all state, because the constructor sets
			// the only value, the classifier.
			WifiManagementRequestLeafAttributeWifiOn ret = new WifiManagementRequestLeafAttributeWifiOn();
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			// Zero, as Pack writes nothing after base.Pack.
			return 0; // = 0;
		}

		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		//
		// WriteDescription method
		//
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

		}
		//
		// UnpackFields method
		//

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// The stream is left untouched, and the new Unpacker's Result is returned with no
			// field reads made.
			var unpacker = new Unpacker();
			return unpacker.Result;
		}

		public override Object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class _WifiManagementRequestLeafAttributeWifiOn_Descriptor
		: StructureDescriptor<WifiManagementRequestLeafAttributeWifiOn>
	{
		public _WifiManagementRequestLeafAttributeWifiOn_Descriptor()
			: base("WifiManagementRequestLeafAttributeWifiOn", "Wifi Management Request Leaf Attribute Wifi On", "", null)
		{
		}

		//
		// Fields
		//
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Empty, because the structure has no fields to describe.
			return new IFieldDescriptor[] {
			};
		}
	}
}
