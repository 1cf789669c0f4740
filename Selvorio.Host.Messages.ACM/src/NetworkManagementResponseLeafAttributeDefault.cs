/*
 * Represents a network management response leaf attribute with no fields of its own. Packing,
 * description and equality all defer to the base attribute, and the attribute adds nothing to the
 * byte length. The constructor starts the leaf at IPConfigure, and this class has no Leaf override
 * guarding that value.
 */
using System;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class NetworkManagementResponseLeafAttributeDefault : NetworkManagementResponseLeafAttribute, global::System.IEquatable<NetworkManagementResponseLeafAttributeDefault>, Utilities.IHasByteLength
	{

		public NetworkManagementResponseLeafAttributeDefault()
		{
			base.Leaf = Selvorio.Host.Messages.ACM.NetworkManagementLeaf.IPConfigure;
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeDefault other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			return base.Equals(other);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// Instances of this type or a derived one go to the typed Equals; null and other leaf
			// attribute types are unequal.
			if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementResponseLeafAttributeDefault).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeDefault)other);
			}
			else
			{
				return false;
			}
		}

		public override void Pack(Utilities.IEndianBinaryWriter writer)
		{
			base.Pack(writer);

		}

		/// <summary>
		/// The copy gets the Leaf this instance currently has.
		/// </summary>
		public NetworkManagementResponseLeafAttributeDefault CloneSpecific()
		{
			NetworkManagementResponseLeafAttributeDefault retVal = new NetworkManagementResponseLeafAttributeDefault();
			retVal.Leaf = this.Leaf;

			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			// Pack writes nothing after the base part, so the specific length is zero.
			return 0;
		}

		int Utilities.IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		public override void WriteDescription(System.Text.StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

		}

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// There are no fields to read, so the fresh unpacker's result is returned as it is.
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();

			return unpacker.Result;
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
