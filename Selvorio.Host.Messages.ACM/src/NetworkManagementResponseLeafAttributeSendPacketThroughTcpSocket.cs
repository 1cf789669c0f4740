using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
#pragma warning disable 1591

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// LeafAttribute for Send Packet Through TCP Socket related messages
	/// </summary>
	public class NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket>, IHasByteLength
	{
		#region fields

		private AcmReturnCode returnCode;

		#endregion


		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket instance with default parameters.
		/// </summary>
		public NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket()
		{

			this.returnCode = AcmReturnCode.Success;

			// Goes past the override, which never stores a value; only the constructor sets the
			// classifier.
			base.Leaf = NetworkManagementLeaf.SendPacketThroughTcpSocket;
		}

		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket instance with specified parameters.
		/// </summary>
		/// <param name="returnCode">value to initialize the ReturnCode property with</param>
		public NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket(AcmReturnCode returnCode) : this()
		{
			// Runs the setter after the Success default, so PropertyChanged fires only for a
			// different code.
			this.ReturnCode = returnCode;
		}

		/// <summary>
		/// Gets or sets whether the server executed the request respond by the server. 
		/// </summary>
		public AcmReturnCode ReturnCode
		{
			get { return this.returnCode; }

			set 
			{
				// Unchanged values return early to avoid spurious PropertyChanged events.
				if (value == this.ReturnCode) return;

				this.returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		public override NetworkManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Reassigning SendPacketThroughTcpSocket is a silent no-op, and any other leaf
				// throws.
				if (value != NetworkManagementLeaf.SendPacketThroughTcpSocket)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendPacketThroughTcpSocket");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket other)
		{
			if (other == null) return false;


			return base.Equals(other)
				 && this.ReturnCode.Equals(other.ReturnCode);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// IsAssignableFrom lets derived types compare. Anything else, including null, is
			// unequal.
			if (other != null && typeof(NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket)other);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serialize the current NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket instance.
		/// </summary>
		/// <param name="writer">a network writer used to serialize NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket instance</param>

		public override void Pack(IEndianBinaryWriter writer)
		{

			// Write the fields of base classe.
			base.Pack(writer);
			// Write the ReturnCode field into the stream.
			writer.Write((byte)this.ReturnCode);
		}

		#region Clone Methods

		/// <summary>
		/// Deep copy the fields of the NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket instance and return a new instance.
		/// </summary>
		/// <returns>A new NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket instance</returns>
		public NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket CloneSpecific()
		{
			// Create the result instance which is the same compound structure as the source one.
			NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket result = new NetworkManagementResponseLeafAttributeSendPacketThroughTcpSocket();

			// Leaf is left to the constructor, which already sets SendPacketThroughTcpSocket.
			result.ReturnCode = this.ReturnCode;
			return result;
		}

		#endregion


		#region GetByteLength Methods

        protected override int GetSpecificByteLength()
        {
            // Only the return code follows the base fields: 1 byte, matching the single Write in
            // Pack.
            int byteLength = 1; // ReturnCode


            return byteLength;
        }
		
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		#endregion

		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			PrintField("Return Code", this.ReturnCode, builder, indent);

		}
		
		/// <summary>
		/// Extracts all the fields of the derived class from the specified stream.
		/// </summary>
		/// <param name="reader">the network reader used to desrialize the instance.</param>
		/// <returns> true if the derived structure is validated, false otherwise</returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			
			var unpacker = new Unpacker();
				// A read failure is handed to the unpacker rather than thrown, and its Result
				// reports it.
				try
				{
					// The byte is cast directly, so values that name no AcmReturnCode member are
					// kept as they are.
					this.ReturnCode = (AcmReturnCode)reader.ReadByte();
				}
				catch (Exception ex)
				{
					unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
				}
	
			return unpacker.Result;
					
			
		}

		#region IClonable Interface Implementation

		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion
	}
}
#pragma warning restore 1591
