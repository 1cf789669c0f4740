using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	/// <summary>
	/// Structure GetWifiSleepParam
	/// </summary>
	public class WifiManagementResponseLeafAttributeGetWifiSleepParam :
		WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetWifiSleepParam>,
		IHasByteLength
	{
		/// <summary>
		/// Wire layout after the base bytes is ReturnToSleepDelay as 2 bytes, then ListenInterval
		/// as 1 byte. Pack, UnpackClassifiedFields and GetSpecificByteLength must agree on it.
		/// </summary>
		private ushort returnToSleepDelay;
		private byte listenInterval;

		public WifiManagementResponseLeafAttributeGetWifiSleepParam()
		{
			returnToSleepDelay = 0;
			listenInterval = 0;
			// The classifier is set through base because this class's Leaf setter only validates
			// and never stores. The leaf stays fixed for the object's lifetime.
			base.Leaf = WifiManagementLeaf.GetWifiSleepParam;
		}

		/// <summary>
		/// Initialization constructor, initializes all fields explicitly.
		/// </summary>
		/// <param name="returnToSleepDelay">The Return To Sleep Delay.</param>
		/// <param name="listenInterval">The Listen Interval.</param>
		public WifiManagementResponseLeafAttributeGetWifiSleepParam(
			ushort returnToSleepDelay, 
			byte listenInterval )
		: this()
		{
			// These go through the properties after this() has set both to 0, so only non-zero
			// arguments raise a change event.
			ReturnToSleepDelay = returnToSleepDelay;
			ListenInterval = listenInterval;
		}

		/// <summary>
		/// Value
		/// </summary>
		public ushort ReturnToSleepDelay
		{
			get
			{
				return returnToSleepDelay;
			}
			set
			{
				// Assigning the current value is a no-op and raises no PropertyChanged event.
				if (value == ReturnToSleepDelay)
				{
					return;
				}

				returnToSleepDelay = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnToSleepDelay"));
			}
		}

		/// <summary>
		/// Value
		/// </summary>
		public byte ListenInterval
		{
			get
			{
				return listenInterval;
			}
			set
			{
				if (value == ListenInterval)
				{
					return;
				}

				listenInterval = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ListenInterval"));
			}
		}

		/// <summary>
		/// Classifier for WifiManagementResponseLeafAttributeGetWifiSleepParam objects.
		/// </summary>
		public override WifiManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only GetWifiSleepParam is accepted, and even that stores nothing. Any other
				// value throws, so this object can never report a different leaf.
				if (value != WifiManagementLeaf.GetWifiSleepParam)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from "
						+ "GetWifiSleepParam");
				}
			}
		}

		/// <summary>
		/// IEquatable implementation
		/// </summary>
		/// <param name="other">Other WifiManagementResponseLeafAttributeGetWifiSleepParam object</param>
		/// <returns>true if all fields are equal</returns>
		public virtual bool Equals(WifiManagementResponseLeafAttributeGetWifiSleepParam other)
		{
			if (other == null)
				return false;
			
			// The base comparison and both fields must all match.
			return (base.Equals(other) &&
				ReturnToSleepDelay.Equals(other.ReturnToSleepDelay)  && 
				ListenInterval.Equals(other.ListenInterval) 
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
			// Null and any leaf type other than this class or a subclass of it are unequal.
			if (other != null && typeof(WifiManagementResponseLeafAttributeGetWifiSleepParam).
				IsAssignableFrom(other.GetType()))
			{
				return Equals((WifiManagementResponseLeafAttributeGetWifiSleepParam)other);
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
			// The base bytes are written first. The field order here must match
			// UnpackClassifiedFields, or a round trip puts values in the wrong fields.
			base.Pack(writer);
			writer.Write(ReturnToSleepDelay);
			writer.Write( ListenInterval );
		}

		/// <summary>
		/// Clones the WifiManagementResponseLeafAttributeGetWifiSleepParam.
		/// </summary>
		public WifiManagementResponseLeafAttributeGetWifiSleepParam CloneSpecific()
		{
			// The copy gets its leaf from the default constructor. Only the two declared fields
			// are copied across.
			WifiManagementResponseLeafAttributeGetWifiSleepParam newObject
				= new WifiManagementResponseLeafAttributeGetWifiSleepParam();
			
			newObject.ReturnToSleepDelay = ReturnToSleepDelay;
			newObject.ListenInterval = ListenInterval;
			return newObject;
		}

		/// <summary>
		/// Gets the byte length.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			// 2 bytes for the ushort plus 1 for the byte gives 3. This must change whenever Pack
			// changes.
			return 3;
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
			PrintField("Return To Sleep Delay", ReturnToSleepDelay, builder, indent);
			PrintField("Listen Interval", ListenInterval, builder, indent);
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
				// Each read has its own try, so a short stream is recorded against the failing
				// field and later fields are still attempted. A field whose read fails keeps its
				// previous value.
				ReturnToSleepDelay = reader.ReadUInt16();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "ReturnToSleepDelay", reader.BaseStream);
			}

			try
			{
				ListenInterval = reader.ReadByte();
			}
			catch (Exception exception)
			{
				unpacker.HandleException(exception, "ListenInterval", reader.BaseStream);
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
