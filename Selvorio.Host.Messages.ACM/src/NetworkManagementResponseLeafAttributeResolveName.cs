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
	/// LeafAttribute for Resolve Name related messages
	/// </summary>
	public class NetworkManagementResponseLeafAttributeResolveName : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeResolveName>, IHasByteLength
	{
		#region fields

		private AcmReturnCode returnCode;
		/// <summary>
		/// Never null: the constructor creates an instance and the setter rejects null.
		/// </summary>
		private IpAddress iP;

		#endregion


		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeResolveName instance with default parameters.
		/// </summary>
		public NetworkManagementResponseLeafAttributeResolveName()
		{

			this.returnCode = AcmReturnCode.Success;
			this.iP = new IpAddress();

			// Assigns base.Leaf directly because the override below accepts ResolveName without
			// storing it.
			base.Leaf = NetworkManagementLeaf.ResolveName;
		}

		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeResolveName instance with specified parameters.
		/// </summary>
		/// <param name="returnCode">value to initialize the ReturnCode property with</param>
		/// <param name="iP">value to initialize the IP property with</param>
		public NetworkManagementResponseLeafAttributeResolveName(AcmReturnCode returnCode, IpAddress iP) : this()
		{
			// Applied through the setters after the defaults, so a null iP throws
			// ArgumentNullException here.
			this.ReturnCode = returnCode;
			this.IP = iP;
		}

		/// <summary>
		/// Gets or sets whether the server executed the request respond by the server. 
		/// </summary>
		public AcmReturnCode ReturnCode
		{
			get { return this.returnCode; }

			set 
			{
				if (value == this.ReturnCode) return;

				this.returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		public IpAddress IP
		{
			get { return this.iP; }

			set 
			{
				// An unchanged value returns before the null check, and nothing is raised for it.
				if (value == this.IP) return;

				if (value == null)
					throw new ArgumentNullException();
					
				this.iP = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IP"));
			}
		}

		public override NetworkManagementLeaf Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Only ResolveName is accepted, as a no-op, so the classifier can never be changed
				// after construction.
				if (value != NetworkManagementLeaf.ResolveName)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ResolveName");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeResolveName other)
		{
			if (other == null) return false;


			return base.Equals(other)
				 && this.ReturnCode.Equals(other.ReturnCode)
				 && this.IP.Equals(other.IP);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// Instances of derived types pass this check as well. Other leaf attribute types are
			// never equal.
			if (other != null && typeof(NetworkManagementResponseLeafAttributeResolveName).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeResolveName)other);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serialize the current NetworkManagementResponseLeafAttributeResolveName instance.
		/// </summary>
		/// <param name="writer">a network writer used to serialize NetworkManagementResponseLeafAttributeResolveName instance</param>
		
		public override void Pack(IEndianBinaryWriter writer)
		{
			
			// Write the fields of base classe.
			base.Pack(writer);
			// Write the ReturnCode field into the stream.
			writer.Write((byte)this.ReturnCode);

			// Write the IP field into the stream.
			this.IP.Pack(writer);
		}

		#region Clone Methods

		/// <summary>
		/// Deep copy the fields of the NetworkManagementResponseLeafAttributeResolveName instance and return a new instance.
		/// </summary>
		/// <returns>A new NetworkManagementResponseLeafAttributeResolveName instance</returns>
		public NetworkManagementResponseLeafAttributeResolveName CloneSpecific()
		{
			// Create the result instance which is the same compound structure as the source one.
			NetworkManagementResponseLeafAttributeResolveName result = new NetworkManagementResponseLeafAttributeResolveName();

			result.ReturnCode = this.ReturnCode;
			// Cloning the address keeps the copy from sharing the mutable IP object that Unpack
			// writes into.
			result.IP = this.IP.Clone();
			return result;
		}

		#endregion


		#region GetByteLength Methods

        protected override int GetSpecificByteLength()
        {
            // Counts the IP as 4 bytes, so 1 + 4 = 5. This must equal what IpAddress.Pack writes,
            // or the length and the packed data disagree.
            int byteLength = 1 // ReturnCode
				 + 4; // IP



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
			PrintField("IP", this.IP, builder, indent);

		}
		
		/// <summary>
		/// Extracts all the fields of the derived class from the specified stream.
		/// </summary>
		/// <param name="reader">the network reader used to desrialize the instance.</param>
		/// <returns> true if the derived structure is validated, false otherwise</returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			
			var unpacker = new Unpacker();
		
			try
			{
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}
	
	
			try
			{
				// Unpacks into the existing IP object in place, so the IP setter runs no check and
				// raises no PropertyChanged.
				this.IP.Unpack(reader);
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "IP", reader.BaseStream);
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
