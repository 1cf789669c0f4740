/*
 * Models the CreateUdpSocket response leaf attribute: a one-byte return code and a one-byte socket
 * number that follow the base attribute's data. Pack emits the base part, then ReturnCode, then
 * SocketId. UnpackClassifiedFields reads the two bytes back in that order, and
 * GetSpecificByteLength accounts for them as 2. Setters notify through PropertyChanged only when
 * the value changes. The constructor sets the Leaf classifier to CreateUdpSocket, and the Leaf
 * override refuses any other value.
 */
using System;
using System.ComponentModel;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class NetworkManagementResponseLeafAttributeCreateUdpSocket : NetworkManagementResponseLeafAttribute, global::System.IEquatable<NetworkManagementResponseLeafAttributeCreateUdpSocket>, Utilities.IHasByteLength
	{
		private AcmReturnCode returnCode;
		private System.Byte socketId;

		public NetworkManagementResponseLeafAttributeCreateUdpSocket()
		{
			returnCode = AcmReturnCode.Success;
			socketId = 0;

			// Goes to base.Leaf because the overriding setter below validates but never stores.
			base.Leaf = Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateUdpSocket;
		}

		public NetworkManagementResponseLeafAttributeCreateUdpSocket(Selvorio.Host.Messages.ACM.AcmReturnCode returnCode, System.Byte socketId)
			: this()
		{
			// Runs after this() has set the defaults, so a value equal to Success or 0 raises no
			// PropertyChanged.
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
				// Re-setting CreateUdpSocket is a no-op; any other leaf throws
				// MetaStructureFrameworkOperationException.
				switch (value)
				{
					case Selvorio.Host.Messages.ACM.NetworkManagementLeaf.CreateUdpSocket:
						break;
					default:
						throw new global::Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from CreateUdpSocket");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeCreateUdpSocket other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}

			return base.Equals(other) && ReturnCode.Equals(other.ReturnCode) && SocketId.Equals(other.SocketId);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// Null or a different leaf attribute type gives false; this type and its subclasses
			// are compared field by field.
			if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementResponseLeafAttributeCreateUdpSocket).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeCreateUdpSocket)other);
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

		public NetworkManagementResponseLeafAttributeCreateUdpSocket CloneSpecific()
		{
			NetworkManagementResponseLeafAttributeCreateUdpSocket retVal = new NetworkManagementResponseLeafAttributeCreateUdpSocket();

			retVal.ReturnCode = this.ReturnCode;
			retVal.SocketId = this.SocketId;

			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			// Two bytes: ReturnCode and SocketId, one write each in Pack.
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
				// The reads are wrapped separately, so a failure on ReturnCode is handed to the
				// unpacker and SocketId is still read.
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
