using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure ScanWifiNetwork
	/// </summary>
	public class WifiManagementResponseLeafAttributeScanWifiNetwork :
		WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeScanWifiNetwork>,
		IHasByteLength
	{
		/// <summary>
		/// Sent as one byte after the base bytes. Success is the default.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeScanWifiNetwork()
		{
			returnCode = AcmReturnCode.Success;
			// The classifier goes through base because the overridden Leaf setter only checks the
			// value and never stores it.
			base.Leaf = WifiManagementLeaf.ScanWifiNetwork;
		}

		/// <summary>
		/// Initialization constructor, initializes all fields explicitly.
		/// </summary>
		/// <param name="returnCode">The Return Code.</param>
		public WifiManagementResponseLeafAttributeScanWifiNetwork(
			AcmReturnCode returnCode )
		: this()
		{
			// Success matches the default set by this(), so passing it raises no change event.
			// Other codes do raise one.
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
				// An unchanged value returns early, without a PropertyChanged event.
				if (value == ReturnCode)
				{
					return;
				}

				returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		/// <summary>
		/// Classifier for WifiManagementResponseLeafAttributeScanWifiNetwork objects.
		/// </summary>
		public override WifiManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only ScanWifiNetwork is allowed, and it is not stored. Any other value throws,
				// so the leaf cannot change.
				if (value != WifiManagementLeaf.ScanWifiNetwork)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from "
						+ "ScanWifiNetwork");
				}
			}
		}

		/// <summary>
		/// IEquatable implementation
		/// </summary>
		/// <param name="other">Other WifiManagementResponseLeafAttributeScanWifiNetwork object</param>
		/// <returns>true if all fields are equal</returns>
		public virtual bool Equals(WifiManagementResponseLeafAttributeScanWifiNetwork other)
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
			// Null and unrelated leaf types compare unequal. Instances of this class or a subclass
			// use the typed Equals.
			if (other != null && typeof(WifiManagementResponseLeafAttributeScanWifiNetwork).
				IsAssignableFrom(other.GetType()))
			{
				return Equals((WifiManagementResponseLeafAttributeScanWifiNetwork)other);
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
			// Narrowed to a single byte to match the 1 counted by GetSpecificByteLength and the
			// single ReadByte when unpacking.
			writer.Write((byte)ReturnCode);
		}

		/// <summary>
		/// Clones the WifiManagementResponseLeafAttributeScanWifiNetwork.
		/// </summary>
		public WifiManagementResponseLeafAttributeScanWifiNetwork CloneSpecific()
		{
			WifiManagementResponseLeafAttributeScanWifiNetwork newObject
				= new WifiManagementResponseLeafAttributeScanWifiNetwork();
			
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
				// Any byte is accepted by the cast, named member or not. If the read fails, the
				// error is recorded and ReturnCode keeps its prior value.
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
