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
	/// LeafAttribute for Set Socket Options related messages
	/// </summary>
	public class NetworkManagementResponseLeafAttributeSetSocketOptions : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeSetSocketOptions>, IHasByteLength
	{
		#region fields

		private AcmReturnCode returnCode;

		#endregion


		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSetSocketOptions instance with default parameters.
		/// </summary>
		public NetworkManagementResponseLeafAttributeSetSocketOptions()
		{

			this.returnCode = AcmReturnCode.Success;

			// Set via base.Leaf because the override below never stores its value.
			base.Leaf = NetworkManagementLeaf.SetSocketOptions;
		}

		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSetSocketOptions instance with specified parameters.
		/// </summary>
		/// <param name="returnCode">value to initialize the ReturnCode property with</param>
		public NetworkManagementResponseLeafAttributeSetSocketOptions(AcmReturnCode returnCode) : this()
		{
			// Applied through the setter after the Success default, so only a differing code
			// raises PropertyChanged.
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
				// Skipping equal values keeps change notifications limited to real changes.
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
				// Reassigning SetSocketOptions is ignored. Any other leaf throws, keeping the
				// message type fixed.
				if (value != NetworkManagementLeaf.SetSocketOptions)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetSocketOptions");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeSetSocketOptions other)
		{
			if (other == null) return false;


			return base.Equals(other)
				 && this.ReturnCode.Equals(other.ReturnCode);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// Subclasses of this type also pass, and all other types or null compare unequal.
			if (other != null && typeof(NetworkManagementResponseLeafAttributeSetSocketOptions).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeSetSocketOptions)other);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serialize the current NetworkManagementResponseLeafAttributeSetSocketOptions instance.
		/// </summary>
		/// <param name="writer">a network writer used to serialize NetworkManagementResponseLeafAttributeSetSocketOptions instance</param>

		public override void Pack(IEndianBinaryWriter writer)
		{

			// Write the fields of base classe.
			base.Pack(writer);
			// Write the ReturnCode field into the stream.
			writer.Write((byte)this.ReturnCode);
		}

		#region Clone Methods

		/// <summary>
		/// Deep copy the fields of the NetworkManagementResponseLeafAttributeSetSocketOptions instance and return a new instance.
		/// </summary>
		/// <returns>A new NetworkManagementResponseLeafAttributeSetSocketOptions instance</returns>
		public NetworkManagementResponseLeafAttributeSetSocketOptions CloneSpecific()
		{
			// Create the result instance which is the same compound structure as the source one.
			NetworkManagementResponseLeafAttributeSetSocketOptions result = new NetworkManagementResponseLeafAttributeSetSocketOptions();

			// The constructor has already set Leaf to SetSocketOptions, so it is not copied.
			result.ReturnCode = this.ReturnCode;
			return result;
		}

		#endregion


		#region GetByteLength Methods

        protected override int GetSpecificByteLength()
        {
            // Only the 1-byte return code follows the base fields, matching Pack.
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
				// Read errors go to the unpacker, whose Result carries them back to the caller.
				try
				{
					// Any byte is cast as is, with no check against the declared return codes.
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
