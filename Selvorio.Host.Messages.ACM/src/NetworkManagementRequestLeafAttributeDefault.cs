using System;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Request with nothing beyond the inherited part. It starts as IPConfigure, and because Leaf
	/// is not overridden here, it can be changed afterwards.
	/// </summary>
	public class NetworkManagementRequestLeafAttributeDefault : NetworkManagementRequestLeafAttribute, global::System.IEquatable<NetworkManagementRequestLeafAttributeDefault>, Utilities.IHasByteLength
	{

		public NetworkManagementRequestLeafAttributeDefault()
		{
			// IPConfigure is only the starting value; nothing in this class stops a later change.
			base.Leaf = Selvorio.Host.Messages.ACM.NetworkManagementLeaf.IPConfigure;
		}

		public virtual bool Equals(NetworkManagementRequestLeafAttributeDefault other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			return base.Equals(other);
		}

		public override bool Equals(NetworkManagementRequestLeafAttribute other)
		{
			if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeDefault).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementRequestLeafAttributeDefault)other);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Writes only the inherited bytes; this request adds none.
		/// </summary>
		public override void Pack(Utilities.IEndianBinaryWriter writer)
		{
			base.Pack(writer);

		}

		/// <summary>
		/// The copy gets the Leaf this instance currently has.
		/// </summary>
		public NetworkManagementRequestLeafAttributeDefault CloneSpecific()
		{
			NetworkManagementRequestLeafAttributeDefault retVal = new NetworkManagementRequestLeafAttributeDefault();
			retVal.Leaf = this.Leaf;

			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			// No fields of its own, so this part adds 0 bytes.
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

		/// <summary>
		/// Reads nothing, so every input byte after the base part is left unconsumed here.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();

			return unpacker.Result;
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
