/*
 * Represents a request leaf attribute that carries no data of its own and is identified only by
 * its Leaf classifier, which is fixed to WifiOff. Packing, description and equality defer entirely
 * to the base class, unpacking reads no bytes, the specific byte length is 0, and the descriptor
 * lists no fields.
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
	public class WifiManagementRequestLeafAttributeWifiOff
		: WifiManagementRequestLeafAttribute
		, IEquatable<WifiManagementRequestLeafAttributeWifiOff>
		, IHasByteLength
	{
		// Constructor
		public WifiManagementRequestLeafAttributeWifiOff()
			: base()
		{
			// The base property is used because the override's setter keeps nothing; it only
			// throws for a value other than WifiOff.
			base.Leaf = WifiManagementLeaf.WifiOff;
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
				// Assigning WifiOff passes silently, and any other value throws, leaving the
				// classifier unchanged.
				if ((value) != (WifiManagementLeaf.WifiOff))
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiOff");
			}
		}

		//
		// Equals methods
		//
		public virtual bool Equals(WifiManagementRequestLeafAttributeWifiOff other)
		{
			if (other == null)
				return false;
			// No fields of its own, so the result is just base.Equals.
			if (base.Equals(other)
				)
				return true;
			return false;
		}

		public override bool Equals(WifiManagementRequestLeafAttribute other)
		{
			// A subclass of this type also passes the IsAssignableFrom test; null and other leaf
			// attributes return false.
			if ((other != null) && typeof(WifiManagementRequestLeafAttributeWifiOff).IsAssignableFrom(other.GetType()))
				return Equals((WifiManagementRequestLeafAttributeWifiOff)other);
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
		public WifiManagementRequestLeafAttributeWifiOff CloneSpecific()
		{
			// Constructing a new instance reproduces all state, since the classifier is the only
			// value and the constructor sets it.
			WifiManagementRequestLeafAttributeWifiOff ret = new WifiManagementRequestLeafAttributeWifiOff();
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			// Zero extra bytes, matching a Pack that writes nothing past base.Pack.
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
			// No bytes are consumed; the result is that of a new Unpacker with no fields read.
			var unpacker = new Unpacker();
			return unpacker.Result;
		}

		public override Object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class _WifiManagementRequestLeafAttributeWifiOff_Descriptor
		: StructureDescriptor<WifiManagementRequestLeafAttributeWifiOff>
	{
		public _WifiManagementRequestLeafAttributeWifiOff_Descriptor()
			: base("WifiManagementRequestLeafAttributeWifiOff", "Wifi Management Request Leaf Attribute Wifi Off", "", null)
		{
		}

		//
		// Fields
		//
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Empty, because the structure has no fields to expose.
			return new IFieldDescriptor[] {
			};
		}
	}
}
