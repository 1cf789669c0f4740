using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure SetCountryCode
	/// </summary>
	public class WifiManagementResponseLeafAttributeSetCountryCode :
		WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetCountryCode>,
		IHasByteLength
	{
		/// <summary>
		/// Packed as one byte following the base bytes. The default is Success.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeSetCountryCode()
		{
			returnCode = AcmReturnCode.Success;
			// This is set via base since the Leaf override validates without storing. The
			// classifier is fixed from here on.
			base.Leaf = WifiManagementLeaf.SetCountryCode;
		}

		/// <summary>
		/// Initialization constructor, initializes all fields explicitly.
		/// </summary>
		/// <param name="returnCode">The Return Code.</param>
		public WifiManagementResponseLeafAttributeSetCountryCode(
			AcmReturnCode returnCode )
		: this()
		{
			// Because this() already chose Success, only a different code raises a change event
			// here.
			ReturnCode = returnCode;
		}

		public AcmReturnCode ReturnCode
		{
			get
			{
				return returnCode;
			}
			set
			{
				// Setting the existing value is ignored and no PropertyChanged event is raised.
				if (value == ReturnCode)
				{
					return;
				}

				returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		/// <summary>
		/// Classifier for WifiManagementResponseLeafAttributeSetCountryCode objects.
		/// </summary>
		public override WifiManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Any value other than SetCountryCode throws. Even SetCountryCode is not stored,
				// since base already holds it.
				if (value != WifiManagementLeaf.SetCountryCode)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from "
						+ "SetCountryCode");
				}
			}
		}

		/// <summary>
		/// IEquatable implementation
		/// </summary>
		/// <param name="other">Other WifiManagementResponseLeafAttributeSetCountryCode object</param>
		/// <returns>true if all fields are equal</returns>
		public virtual bool Equals(WifiManagementResponseLeafAttributeSetCountryCode other)
		{
			if (other == null)
				return false;
			
			return (base.Equals(other) &&
				ReturnCode.Equals((object)other.ReturnCode)  
				);
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="other">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(WifiManagementResponseLeafAttribute other)
		{
			// Null and other leaf kinds are unequal. This class and its subclasses use the typed
			// comparison.
			if (other != null && typeof(WifiManagementResponseLeafAttributeSetCountryCode).
				IsAssignableFrom(other.GetType()))
			{
				return Equals((WifiManagementResponseLeafAttributeSetCountryCode)other);
			}
			else
			{
				return false;
			}
		}
	
		/// <summary>
		/// Packs the contents of this object to the specified writer.
		/// </summary>
		/// <param name="writer">Writer to pack to.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The code is narrowed to one byte, which the byte length of 1 and the single ReadByte
			// in unpacking depend on.
			writer.Write((byte)ReturnCode);
		}

		/// <summary>
		/// Clones the WifiManagementResponseLeafAttributeSetCountryCode.
		/// </summary>
		public WifiManagementResponseLeafAttributeSetCountryCode CloneSpecific()
		{
			WifiManagementResponseLeafAttributeSetCountryCode newObject
				= new WifiManagementResponseLeafAttributeSetCountryCode();
			
			newObject.ReturnCode = ReturnCode;
			return newObject;
		}

		/// <summary>
		/// Gets the byte length.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// One byte, for the return code.
			return 1;
		}

		/// <summary>
		/// IHasByteLength.GetByteLength implementation
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		/// <summary>
		/// Writes a description of the object to the supplied builder.
		/// </summary>
		/// <param name="builder">Builder to use</param>
		/// <param name="indent">Indentation string</param>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintField("Return Code", ReturnCode, builder, indent);
		}

		/// <summary>
		/// Unpacks fields. This will not clear fields before unpacking. Returns a
		/// differences list, assuming the object started with default field values.
		/// The differences list may not be accurate.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try
			{
				// The cast takes any byte, even one with no named member. A failed read is
				// recorded and leaves ReturnCode as it was.
				ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "ReturnCode", reader.BaseStream);
			}
			return unpacker.Result;
		}
	
		/// <summary>
		/// Clones this Utilities.IPackable.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
