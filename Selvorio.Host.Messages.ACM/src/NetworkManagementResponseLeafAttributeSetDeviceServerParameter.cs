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
	/// LeafAttribute for Set Device Server Parameter related messages
	/// </summary>
	public class NetworkManagementResponseLeafAttributeSetDeviceServerParameter : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeSetDeviceServerParameter>, IHasByteLength
	{
		#region fields

		private AcmReturnCode returnCode;

		#endregion


		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSetDeviceServerParameter instance with default parameters.
		/// </summary>
		public NetworkManagementResponseLeafAttributeSetDeviceServerParameter()
		{

			this.returnCode = AcmReturnCode.Success;

			// Bypasses the override, which only validates and never stores, so the classifier is
			// set once here.
			base.Leaf = NetworkManagementLeaf.SetDeviceServerParameter;
		}

		/// <summary>
		/// Constructs a new NetworkManagementResponseLeafAttributeSetDeviceServerParameter instance with specified parameters.
		/// </summary>
		/// <param name="returnCode">value to initialize the ReturnCode property with</param>
		public NetworkManagementResponseLeafAttributeSetDeviceServerParameter(AcmReturnCode returnCode) : this()
		{
			// Goes through the setter after the Success default, raising PropertyChanged only for
			// another code.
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
				// An equal value exits early, so no notification is raised for it.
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
				// Only SetDeviceServerParameter is accepted, and then ignored. Other leaves throw.
				if (value != NetworkManagementLeaf.SetDeviceServerParameter)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetDeviceServerParameter");
				}
			}
		}

		public virtual bool Equals(NetworkManagementResponseLeafAttributeSetDeviceServerParameter other)
		{
			if (other == null) return false;


			return base.Equals(other)
				 && this.ReturnCode.Equals(other.ReturnCode);
		}

		public override bool Equals(NetworkManagementResponseLeafAttribute other)
		{
			// Derived types pass this type test. Other types and null yield false.
			if (other != null && typeof(NetworkManagementResponseLeafAttributeSetDeviceServerParameter).IsAssignableFrom(other.GetType()))
			{
				return Equals((NetworkManagementResponseLeafAttributeSetDeviceServerParameter)other);
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Serialize the current NetworkManagementResponseLeafAttributeSetDeviceServerParameter instance.
		/// </summary>
		/// <param name="writer">a network writer used to serialize NetworkManagementResponseLeafAttributeSetDeviceServerParameter instance</param>

		public override void Pack(IEndianBinaryWriter writer)
		{

			// Write the fields of base classe.
			base.Pack(writer);
			// Write the ReturnCode field into the stream.
			writer.Write((byte)this.ReturnCode);
		}

		#region Clone Methods

		/// <summary>
		/// Deep copy the fields of the NetworkManagementResponseLeafAttributeSetDeviceServerParameter instance and return a new instance.
		/// </summary>
		/// <returns>A new NetworkManagementResponseLeafAttributeSetDeviceServerParameter instance</returns>
		public NetworkManagementResponseLeafAttributeSetDeviceServerParameter CloneSpecific()
		{
			// Create the result instance which is the same compound structure as the source one.
			NetworkManagementResponseLeafAttributeSetDeviceServerParameter result = new NetworkManagementResponseLeafAttributeSetDeviceServerParameter();

			// Leaf is not copied because the new instance's constructor has already set it.
			result.ReturnCode = this.ReturnCode;
			return result;
		}

		#endregion


		#region GetByteLength Methods

        protected override int GetSpecificByteLength()
        {
            // One byte for the return code beyond the base fields, the same count Pack writes.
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
				// A failed read is recorded by the unpacker and reflected in its Result rather
				// than thrown.
				try
				{
					// The byte is cast without a range check, so undeclared codes are kept as they
					// are.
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
