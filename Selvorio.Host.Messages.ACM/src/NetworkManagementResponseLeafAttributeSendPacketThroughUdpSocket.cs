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
	/// LeafAttribute for Send Packet Through UDP Socket related messages
	/// </summary>
	public class NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket>, IHasByteLength
	{
		#region fields

		private AcmReturnCode returnCode;

		#endregion


		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket instance with default parameters.
		/// </summary>
		public NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket()
		{

			this.returnCode = AcmReturnCode.Success;

			// Written to base.Leaf because the override below discards any value it is given.
			base.Leaf = NetworkManagementLeaf.SendPacketThroughUdpSocket;
		}

		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket instance with specified parameters.
		/// </summary>
		/// <param name="returnCode">value to initialize the ReturnCode property with</param>
		public NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket(AcmReturnCode returnCode) : this()
		{
			// Set through the property after the Success default, so notification happens only
			// when the code differs.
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
				// Returning on an equal value keeps PropertyChanged limited to actual changes.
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
				// Setting SendPacketThroughUdpSocket again does nothing, and any other value
				// throws, so the message type is fixed.
				if (value != NetworkManagementLeaf.SendPacketThroughUdpSocket)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendPacketThroughUdpSocket");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket other)
		{
			if (other == null) return false;


			return base.Equals(other)
				 && this.ReturnCode.Equals(other.ReturnCode);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// Accepts this type and its subclasses. Every other leaf attribute, or null, compares
			// false.
			if (other != null && typeof(NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket)other);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serialize the current NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket instance.
		/// </summary>
		/// <param name="writer">a network writer used to serialize NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket instance</param>

		public override void Pack(IEndianBinaryWriter writer)
		{

			// Write the fields of base classe.
			base.Pack(writer);
			// Write the ReturnCode field into the stream.
			writer.Write((byte)this.ReturnCode);
		}

		#region Clone Methods

		/// <summary>
		/// Deep copy the fields of the NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket instance and return a new instance.
		/// </summary>
		/// <returns>A new NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket instance</returns>
		public NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket CloneSpecific()
		{
			// Create the result instance which is the same compound structure as the source one.
			NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket result = new NetworkManagementResponseLeafAttributeSendPacketThroughUdpSocket();

			// Leaf needs no copy because the constructor already assigns
			// SendPacketThroughUdpSocket.
			result.ReturnCode = this.ReturnCode;
			return result;
		}

		#endregion


		#region GetByteLength Methods

        protected override int GetSpecificByteLength()
        {
            // 1 byte for the return code after the base fields, matching the one byte Pack writes.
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
				// Exceptions are recorded by the unpacker instead of propagating, and the caller
				// receives its Result.
				try
				{
					// Any byte is cast to AcmReturnCode, including values that are not declared
					// members.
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
