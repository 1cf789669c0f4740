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
	/// LeafAttribute for Ping IP related messages
	/// </summary>
	public class NetworkManagementResponseLeafAttributePingIP : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributePingIP>, IHasByteLength
	{
		#region fields

		/// <summary>
		/// Fields are declared in wire order: Pack writes and UnpackClassifiedFields reads the
		/// return code first, then the elapsed time.
		/// </summary>
		private AcmReturnCode returnCode;
		private UInt32 timeElapsed;

		#endregion


		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributePingIP instance with default parameters.
		/// </summary>
		public NetworkManagementResponseLeafAttributePingIP()
		{

			this.returnCode = AcmReturnCode.Success;
			this.timeElapsed = 0;

			// Sets base.Leaf directly because the override below never stores a value. This is the
			// only place the classifier gets set.
			base.Leaf = NetworkManagementLeaf.PingIP;
		}

		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributePingIP instance with specified parameters.
		/// </summary>
		/// <param name="returnCode">value to initialize the ReturnCode property with</param>
		/// <param name="timeElapsed">value to initialize the TimeElapsed property with</param>
		public NetworkManagementResponseLeafAttributePingIP(AcmReturnCode returnCode, UInt32 timeElapsed) : this()
		{
			// Runs the setters after this() has applied the defaults, so PropertyChanged fires
			// only for values that differ from Success and 0.
			this.ReturnCode = returnCode;
			this.TimeElapsed = timeElapsed;
		}

		/// <summary>
		/// Gets or sets whether the server executed the request respond by the server. 
		/// </summary>
		public AcmReturnCode ReturnCode
		{
			get { return this.returnCode; }

			set 
			{
				// An unchanged value returns early, so PropertyChanged is raised only on a real
				// change.
				if (value == this.ReturnCode) return;

				this.returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		/// <summary>
		/// Gets or sets the time elapsed from the ping request sent to the notification triggered by Host
		/// </summary>
		public UInt32 TimeElapsed
		{
			get { return this.timeElapsed; }

			set 
			{
				if (value == this.TimeElapsed) return;

				this.timeElapsed = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TimeElapsed"));
			}
		}

		public override NetworkManagementLeaf Leaf
		{
			get { return base.Leaf; }
			// Assigning PingIP again is accepted and ignored, and any other leaf throws. The
			// message type of an instance therefore never changes.
			set
			{
				if (value != NetworkManagementLeaf.PingIP)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from PingIP");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributePingIP other)
		{
			if (other == null) return false;


			return base.Equals(other)
				 && this.ReturnCode.Equals(other.ReturnCode)
				 && this.TimeElapsed.Equals(other.TimeElapsed);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// IsAssignableFrom also admits types derived from this one. Any other leaf attribute
			// type compares unequal.
			if (other != null && typeof(NetworkManagementResponseLeafAttributePingIP).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributePingIP)other);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serialize the current NetworkManagementResponseLeafAttributePingIP instance.
		/// </summary>
		/// <param name="writer">a network writer used to serialize NetworkManagementResponseLeafAttributePingIP instance</param>

		public override void Pack(IEndianBinaryWriter writer)
		{

			// Write the fields of base classe.
			base.Pack(writer);
			// Write the ReturnCode field into the stream.
			writer.Write((byte)this.ReturnCode);

			// Write the TimeElapsed field into the stream.
			writer.Write((UInt32)(this.TimeElapsed));
		}

		#region Clone Methods

		/// <summary>
		/// Deep copy the fields of the NetworkManagementResponseLeafAttributePingIP instance and return a new instance.
		/// </summary>
		/// <returns>A new NetworkManagementResponseLeafAttributePingIP instance</returns>
		public NetworkManagementResponseLeafAttributePingIP CloneSpecific()
		{
			// Create the result instance which is the same compound structure as the source one.
			NetworkManagementResponseLeafAttributePingIP result = new NetworkManagementResponseLeafAttributePingIP();

			// Leaf is not copied because the constructor above has already set it to PingIP.
			result.ReturnCode = this.ReturnCode;
			result.TimeElapsed = this.TimeElapsed;

			return result;
		}

		#endregion


		#region GetByteLength Methods

        protected override int GetSpecificByteLength()
        {
            // Must match Pack: 1 byte for the return code plus 4 for the UInt32 gives 5 bytes
            // after the base fields.
            int byteLength = 1 // ReturnCode
				 + 4; // TimeElapsed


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
			PrintField("Time Elapsed", this.TimeElapsed, builder, indent);

		}
		
		/// <summary>
		/// Extracts all the fields of the derived class from the specified stream.
		/// </summary>
		/// <param name="reader">the network reader used to desrialize the instance.</param>
		/// <returns> true if the derived structure is validated, false otherwise</returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			
			var unpacker = new Unpacker();

				// Each field is read in its own try. A failure is recorded by the unpacker and the
				// next field is still attempted.
				try
				{
					// Any byte value is cast as it stands, without checking that it is a defined
					// return code.
					this.ReturnCode = (AcmReturnCode)reader.ReadByte();
				}
				catch (Exception ex)
				{
					unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
				}
	
	
				try
				{
					this.TimeElapsed = (UInt32)reader.ReadUInt32();
				}
				catch (Exception ex)
				{
					unpacker.HandleException(ex, "TimeElapsed", reader.BaseStream);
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
