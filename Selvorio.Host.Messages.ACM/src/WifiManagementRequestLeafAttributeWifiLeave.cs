/*
 * Represents a request leaf attribute with no fields of its own, identified only by the Leaf
 * classifier, which is fixed to WifiLeave. Pack, WriteDescription and equality do nothing beyond
 * the base calls, UnpackClassifiedFields reads nothing, the specific byte length is 0, and the
 * descriptor exposes no fields.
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
	public class WifiManagementRequestLeafAttributeWifiLeave
		: WifiManagementRequestLeafAttribute
		, IEquatable<WifiManagementRequestLeafAttributeWifiLeave>
		, IHasByteLength
	{
		// Constructor
		public WifiManagementRequestLeafAttributeWifiLeave()
			: base()
		{
			// Written through the base property because the override's setter stores nothing; it
			// only rejects values other than WifiLeave.
			base.Leaf = WifiManagementLeaf.WifiLeave;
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
				// WifiLeave is accepted and has no effect, so the classifier cannot move away from
				// what the constructor set.
				if ((value) != (WifiManagementLeaf.WifiLeave))
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiLeave");
			}
		}

		//
		// Equals methods
		//
		public virtual bool Equals(WifiManagementRequestLeafAttributeWifiLeave other)
		{
			if (other == null)
				return false;
			// With no fields of its own, equality rests entirely on base.Equals.
			if (base.Equals(other)
				)
				return true;
			return false;
		}

		public override bool Equals(WifiManagementRequestLeafAttribute other)
		{
			// IsAssignableFrom admits this type and its subclasses; null or another leaf attribute
			// gives false.
			if ((other != null) && typeof(WifiManagementRequestLeafAttributeWifiLeave).IsAssignableFrom(other.GetType()))
				return Equals((WifiManagementRequestLeafAttributeWifiLeave)other);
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
		public WifiManagementRequestLeafAttributeWifiLeave CloneSpecific()
		{
			// A new instance is a full copy, because its only state, the classifier, is set by the
			// constructor.
			WifiManagementRequestLeafAttributeWifiLeave ret = new WifiManagementRequestLeafAttributeWifiLeave();
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			// Zero, because Pack adds nothing after base.Pack.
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
			// Nothing is read from the stream, so the fresh Unpacker's Result comes back without
			// any field read having been attempted.
			var unpacker = new Unpacker();
			return unpacker.Result;
		}

		public override Object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class _WifiManagementRequestLeafAttributeWifiLeave_Descriptor
		: StructureDescriptor<WifiManagementRequestLeafAttributeWifiLeave>
	{
		public _WifiManagementRequestLeafAttributeWifiLeave_Descriptor()
			: base("WifiManagementRequestLeafAttributeWifiLeave", "Wifi Management Request Leaf Attribute Wifi Leave", "", null)
		{
		}

		//
		// Fields
		//
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// An empty array, since there are no fields to describe.
			return new IFieldDescriptor[] {
			};
		}
	}
}
