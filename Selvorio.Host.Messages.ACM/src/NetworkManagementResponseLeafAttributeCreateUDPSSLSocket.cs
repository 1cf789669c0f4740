/*
 * Models the CreateUDPSSLSocket response leaf attribute, which holds a return code and a socket
 * number of one byte each after whatever the base attribute writes. Pack writes the base part and
 * then ReturnCode and SocketId in that order. UnpackClassifiedFields reads them back in the same
 * order, and GetSpecificByteLength reports the 2 bytes they add. Both setters raise
 * PropertyChanged only on a real change. The constructor fixes the Leaf classifier at
 * CreateUDPSSLSocket, and the Leaf override guards it.
 */
using System;
using System.ComponentModel;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class NetworkManagementResponseLeafAttributeCreateUDPSSLSocket : NetworkManagementResponseLeafAttribute, global::System.IEquatable<NetworkManagementResponseLeafAttributeCreateUDPSSLSocket>, Utilities.IHasByteLength
	{
		private AcmReturnCode returnCode;
		private System.Byte socketId;

		public NetworkManagementResponseLeafAttributeCreateUDPSSLSocket()
		{
			returnCode = AcmReturnCode.Success;
			socketId = 0;

			// Writes base.Leaf directly, because the override below only checks the value and
			// never stores it.
			base.Leaf = Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateUDPSSLSocket;
		}

		public NetworkManagementResponseLeafAttributeCreateUDPSSLSocket(Selvorio.Host.Messages.ACM.AcmReturnCode returnCode, System.Byte socketId)
			: this()
		{
			// Assigned through the properties after this() has set Success and 0, so
			// PropertyChanged fires only for arguments that differ from those defaults.
			this.ReturnCode = returnCode;
			this.SocketId = socketId;
		}

		public Selvorio.Host.Messages.ACM.AcmReturnCode ReturnCode
		{
			get
			{
				return returnCode;
			}

			set
			{
				if (value == ReturnCode)
				{
					return;
				}

				returnCode = value;

				OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
			}
		}

		public System.Byte SocketId
		{
			get
			{
				return socketId;
			}

			set
			{
				if (value == SocketId)
				{
					return;
				}

				socketId = value;

				OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SocketId"));
			}
		}

		public override Selvorio.Host.Messages.ACM.NetworkManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}

			set
			{
				// CreateUDPSSLSocket is accepted and nothing is stored; any other leaf throws, so
				// an instance can never be reclassified.
				switch (value)
				{
					case Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateUDPSSLSocket:
						break;
					default:
						throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateUDPSSLSocket");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeCreateUDPSSLSocket other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			return base.Equals(other) && ReturnCode.Equals(other.ReturnCode) && SocketId.Equals(other.SocketId);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// IsAssignableFrom lets derived instances go to the typed Equals; null or any other
			// leaf attribute type is unequal.
			if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementResponseLeafAttributeCreateUDPSSLSocket).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeCreateUDPSSLSocket)other);
			}
			else
			{
				return false;
			}
		}

		public override void Pack(Utilities.IEndianBinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write((byte)ReturnCode);
			writer.Write((byte)SocketId);
		}

		public NetworkManagementResponseLeafAttributeCreateUDPSSLSocket CloneSpecific()
		{
			NetworkManagementResponseLeafAttributeCreateUDPSSLSocket retVal = new NetworkManagementResponseLeafAttributeCreateUDPSSLSocket();

			retVal.ReturnCode = this.ReturnCode;
			retVal.SocketId = this.SocketId;

			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			// One byte each for ReturnCode and SocketId, matching the two writes in Pack.
			return 2;
		}

		int Utilities.IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		public override void WriteDescription(System.Text.StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			PrintField("Return Code", ReturnCode, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
			PrintField("Socket", SocketId, builder, indent, global::Selvorio.MetaStructure.Framework.FieldDisplayMode.Default);
		}

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new global::Selvorio.MetaStructure.Framework.PackableBase.Unpacker();

			try
			{
				// Each field has its own try, so a failed read is reported to the unpacker with
				// the field name and stream, and the next field is still attempted.
				ReturnCode = ((Selvorio.Host.Messages.ACM.AcmReturnCode)(reader.ReadByte()));
			}
			catch (global::System.Exception exc)
			{
				unpacker.HandleException(exc, "ReturnCode", reader.BaseStream);
			}

			try
			{
				SocketId = ((byte)(reader.ReadByte()));
			}
			catch (global::System.Exception exc)
			{
				unpacker.HandleException(exc, "SocketId", reader.BaseStream);
			}

			return unpacker.Result;
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
