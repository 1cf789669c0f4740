using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure HideSoftAp
	/// </summary>
	public class WifiManagementResponseLeafAttributeHideSoftAp :
		WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeHideSoftAp>,
		IHasByteLength
	{
		/// <summary>
		/// Packed as a single byte after the base bytes. Defaults to Success.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeHideSoftAp()
		{
			returnCode = AcmReturnCode.Success;
			// The classifier is set through base because the overriding Leaf setter never stores a
			// value.
			base.Leaf = WifiManagementLeaf.HideSoftAp;
		}

		/// <summary>
		/// Initialization constructor, initializes all fields explicitly.
		/// </summary>
		/// <param name="returnCode">The Return Code.</param>
		public WifiManagementResponseLeafAttributeHideSoftAp(
			AcmReturnCode returnCode )
		: this()
		{
			// Passing Success is a no-op here, since the default constructor already chose it. Any
			// other code raises a change event.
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
				// Assigning the same code is a no-op and raises no PropertyChanged event.
				if (value == ReturnCode)
				{
					return;
				}

				returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		/// <summary>
		/// Classifier for WifiManagementResponseLeafAttributeHideSoftAp objects.
		/// </summary>
		public override WifiManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only HideSoftAp passes, and nothing is stored. Any other value throws, which
				// keeps the classifier fixed.
				if (value != WifiManagementLeaf.HideSoftAp)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from "
						+ "HideSoftAp");
				}
			}
		}

		/// <summary>
		/// IEquatable implementation
		/// </summary>
		/// <param name="other">Other WifiManagementResponseLeafAttributeHideSoftAp object</param>
		/// <returns>true if all fields are equal</returns>
		public virtual bool Equals(WifiManagementResponseLeafAttributeHideSoftAp other)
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
			// Null and other leaf types are unequal. This class and its subclasses go to the typed
			// Equals.
			if (other != null && typeof(WifiManagementResponseLeafAttributeHideSoftAp).
				IsAssignableFrom(other.GetType()))
			{
				return Equals((WifiManagementResponseLeafAttributeHideSoftAp)other);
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
			// The code is narrowed to one byte, which is exactly the byte that
			// GetSpecificByteLength counts.
			writer.Write((byte)ReturnCode);
		}

		/// <summary>
		/// Clones the WifiManagementResponseLeafAttributeHideSoftAp.
		/// </summary>
		public WifiManagementResponseLeafAttributeHideSoftAp CloneSpecific()
		{
			WifiManagementResponseLeafAttributeHideSoftAp newObject
				= new WifiManagementResponseLeafAttributeHideSoftAp();
			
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
				// The cast accepts any byte, including values with no named AcmReturnCode member.
				// A failed read leaves ReturnCode unchanged and is recorded by the unpacker.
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
