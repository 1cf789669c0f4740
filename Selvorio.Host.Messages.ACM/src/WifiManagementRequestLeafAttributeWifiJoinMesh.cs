/*
 * Holds, compares, copies and serializes one fixed-length request payload of seven fields: a
 * MeshIDLen byte, a 32-byte MeshID list, a SecurityMode written as one byte, a PasswordLen byte, a
 * 64-byte Password list, a Channel byte and a BeRoot byte. Each field sits behind a property that
 * raises PropertyChanged only on a real change, and the two list setters reject null or wrongly
 * sized lists. Pack writes the fields in that order after base.Pack, and UnpackClassifiedFields
 * reads them back in the same order. The Leaf classifier is set to WifiJoinMesh at construction
 * and cannot be changed afterwards. The internal descriptor classes expose the fields by name, in
 * wire order, through the same properties, so their checks and notifications apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages;

namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementRequestLeafAttributeWifiJoinMesh
		: WifiManagementRequestLeafAttribute
		, IEquatable<WifiManagementRequestLeafAttributeWifiJoinMesh>
		, IHasByteLength
	{
		// Constructor
		public WifiManagementRequestLeafAttributeWifiJoinMesh()
			: base()
		{
			// The backing fields are assigned directly, so no PropertyChanged is raised and the
			// list count checks in the setters do not run here; the lists are created with bounds
			// 32, 32 and 64, 64, the fixed sizes that the setters, Pack and the descriptors
			// assume.
			meshIDLen = 0;
			meshID = new BoundedList<byte>(typeof(byte), 32, 32);
			securityMode = WifiSecurityCode.Open;
			passwordLen = 0;
			password = new BoundedList<byte>(typeof(byte), 64, 64);
			channel = 0;
			beRoot = 0;
			// Leaf is set through the base property because the override's setter stores nothing;
			// it only throws for a value other than WifiJoinMesh.
			base.Leaf = WifiManagementLeaf.WifiJoinMesh;
		}

		/// <summary>
		/// Each argument is assigned through its property, so PropertyChanged fires for every value
		/// that differs from the defaults set by this().
		/// </summary>
		public WifiManagementRequestLeafAttributeWifiJoinMesh(byte meshIDLen, IEnumerable<byte> meshID, WifiSecurityCode securityMode, byte passwordLen, IEnumerable<byte> password, byte channel, byte beRoot)
			: this()
		{
			MeshIDLen = meshIDLen;
			// ListOps.SetEntries writes into the existing list made by the default constructor
			// rather than assigning a new one, so the MeshID setter's count check is not involved.
			ListOps.SetEntries(MeshID, meshID);
			SecurityMode = securityMode;
			PasswordLen = passwordLen;
			ListOps.SetEntries(Password, password);
			Channel = channel;
			BeRoot = beRoot;
		}

		//
		// Properties
		//
		private byte meshIDLen;

		/// <summary>
		/// The value is stored and packed as given; nothing in this class compares it with the
		/// bytes held in MeshID.
		/// </summary>
		public byte MeshIDLen
		{
			get { return meshIDLen; }
			set
			{
				// Assigning the current value returns early, so no PropertyChanged is raised
				// unless the value actually changes.
				if (value.Equals(this.MeshIDLen))
					return;
				meshIDLen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MeshIDLen"));
			}
		}

		private IList<byte> meshID;

		public IList<byte> MeshID
		{
			get { return meshID; }
			set
			{
				// The early return compares references: assigning the same list instance does
				// nothing, while a different list holding identical bytes still replaces the field
				// and raises PropertyChanged. Null or any count other than 32 throws before the
				// field changes.
				if (value == this.MeshID)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.Count != 32)
					throw new ArgumentException("List count must be fixed size of 32");
				meshID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MeshID"));
			}
		}

		private WifiSecurityCode securityMode;

		public WifiSecurityCode SecurityMode
		{
			get { return securityMode; }
			set
			{
				if (value.Equals(this.SecurityMode))
					return;
				securityMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SecurityMode"));
			}
		}

		private byte passwordLen;

		public byte PasswordLen
		{
			get { return passwordLen; }
			set
			{
				if (value.Equals(this.PasswordLen))
					return;
				passwordLen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PasswordLen"));
			}
		}

		private IList<byte> password;

		/// <summary>
		/// The same rules apply as for MeshID, with a count of 64: the same instance is ignored,
		/// null throws ArgumentNullException, and a list of, for example, 63 or 65 entries throws
		/// ArgumentException.
		/// </summary>
		public IList<byte> Password
		{
			get { return password; }
			set
			{
				if (value == this.Password)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.Count != 64)
					throw new ArgumentException("List count must be fixed size of 64");
				password = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Password"));
			}
		}

		private byte channel;

		public byte Channel
		{
			get { return channel; }
			set
			{
				if (value.Equals(this.Channel))
					return;
				channel = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Channel"));
			}
		}

		private byte beRoot;

		public byte BeRoot
		{
			get { return beRoot; }
			set
			{
				if (value.Equals(this.BeRoot))
					return;
				beRoot = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BeRoot"));
			}
		}

		//
		// Classifier
		//
		public override WifiManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			// The setter never stores a value: WifiJoinMesh is accepted and has no effect, and any
			// other value throws, so the classifier stays what the constructor wrote through
			// base.Leaf.
			set
			{
				if ((value) != (WifiManagementLeaf.WifiJoinMesh))
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiJoinMesh");
			}
		}

		//
		// Equals methods
		//
		public virtual bool Equals(WifiManagementRequestLeafAttributeWifiJoinMesh other)
		{
			if (other == null)
				return false;
			// Both lists are compared with SequenceEqual, element by element, so two instances
			// whose distinct list objects hold the same bytes are equal.
			if (base.Equals(other)
				&& MeshIDLen.Equals(other.MeshIDLen)
				&& MeshID.SequenceEqual(other.MeshID)
				&& SecurityMode.Equals(other.SecurityMode)
				&& PasswordLen.Equals(other.PasswordLen)
				&& Password.SequenceEqual(other.Password)
				&& Channel.Equals(other.Channel)
				&& BeRoot.Equals(other.BeRoot)
				)
				return true;
			return false;
		}

		public override bool Equals(WifiManagementRequestLeafAttribute other)
		{
			// IsAssignableFrom accepts this type and any subclass of it; null or any other kind of
			// leaf attribute compares unequal.
			if ((other != null) && typeof(WifiManagementRequestLeafAttributeWifiJoinMesh).IsAssignableFrom(other.GetType()))
				return Equals((WifiManagementRequestLeafAttributeWifiJoinMesh)other);
			return false;
		}

		//
		// Pack method
		//
		public override void Pack(IEndianBinaryWriter writer)
		{
			// Fields follow whatever base.Pack writes, in the order UnpackClassifiedFields reads
			// them and GetFields lists them.
			base.Pack(writer);
			writer.Write(MeshIDLen);
			// The loop runs over the list's actual Count, so the output agrees with the fixed
			// 101-byte length only while the lists hold 32 and 64 entries, which the setters
			// enforce for assigned lists.
			for (int i = 0; i < MeshID.Count; ++i)
			{
				writer.Write(MeshID[i]);
			}
			// The enum goes out as a single byte, and UnpackClassifiedFields casts the byte
			// straight back; C# allows that cast even for a byte with no named WifiSecurityCode
			// member.
			writer.Write((byte)SecurityMode);
			writer.Write(PasswordLen);
			for (int i = 0; i < Password.Count; ++i)
			{
				writer.Write(Password[i]);
			}
			writer.Write(Channel);
			writer.Write(BeRoot);
		}

		//
		// Clone method
		//
		public WifiManagementRequestLeafAttributeWifiJoinMesh CloneSpecific()
		{
			// A fresh instance is built and each value is copied in through its property setter.
			WifiManagementRequestLeafAttributeWifiJoinMesh ret = new WifiManagementRequestLeafAttributeWifiJoinMesh();
			ret.MeshIDLen = this.MeshIDLen;
			// Both lists are passed through ListOps.Clone rather than assigned as references; the
			// setters then require the results to hold 32 and 64 entries, or they throw.
			ret.MeshID = ListOps.Clone(MeshID);
			ret.SecurityMode = this.SecurityMode;
			ret.PasswordLen = this.PasswordLen;
			ret.Password = ListOps.Clone(Password);
			ret.Channel = this.Channel;
			ret.BeRoot = this.BeRoot;
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			// Summed in wire order: MeshIDLen 1 + MeshID 32 + SecurityMode 1 + PasswordLen 1 +
			// Password 64 + Channel 1 + BeRoot 1 = 101; this sum must change together with Pack
			// and UnpackClassifiedFields.
			return 1 + 32 + 1 + 64 + 1 + 1 + 1; // = 101;
		}

		/// <summary>
		/// The explicit interface member only forwards to GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		//
		// WriteDescription method
		//
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			// Labels are printed after the base description, in wire order, and each list is
			// passed whole to PrintField.
			PrintableBase.PrintField("MeshID Length", MeshIDLen, builder, indent);
			PrintableBase.PrintField("Mesh ID", MeshID, builder, indent);
			PrintableBase.PrintField("Security Mode", SecurityMode, builder, indent);
			PrintableBase.PrintField("Password Length", PasswordLen, builder, indent);
			PrintableBase.PrintField("Password", Password, builder, indent);
			PrintableBase.PrintField("Channel", Channel, builder, indent);
			PrintableBase.PrintField("Be Root", BeRoot, builder, indent);
		}
		//
		// UnpackFields method
		//

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// Each field is read in its own try block, so a failure is handed to
			// unpacker.HandleException with the field name and the stream, and reading goes on
			// with the next field unless that call throws; unpacker.Result carries the collected
			// outcome.
			var unpacker = new Unpacker();
			try
			{
				// The read order must match Pack exactly, because a single swapped field shifts
				// every field after it.
				MeshIDLen = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "MeshIDLen", reader.BaseStream);
			}
			try
			{
				// The lists are filled in place by index, so their counts stay at 32 and 64; if a
				// read fails partway, earlier entries hold the new bytes and later ones keep their
				// previous values.
				for (int i = 0; i < MeshID.Count; ++i)
				{
					MeshID[i] = reader.ReadByte();
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "MeshID", reader.BaseStream);
			}
			try
			{
				// Any byte is accepted by this cast, including values with no named member.
				SecurityMode = (WifiSecurityCode)reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "SecurityMode", reader.BaseStream);
			}
			try
			{
				PasswordLen = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "PasswordLen", reader.BaseStream);
			}
			try
			{
				for (int i = 0; i < Password.Count; ++i)
				{
					Password[i] = reader.ReadByte();
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "Password", reader.BaseStream);
			}
			try
			{
				Channel = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "Channel", reader.BaseStream);
			}
			try
			{
				BeRoot = reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "BeRoot", reader.BaseStream);
			}
			return unpacker.Result;
		}

		public override Object Clone()
		{
			return CloneSpecific();
		}
	}

	/// <summary>
	/// Names the structure by its type name and a spaced display name; GetFields returns one
	/// descriptor for each property, in wire order.
	/// </summary>
	internal class _WifiManagementRequestLeafAttributeWifiJoinMesh_Descriptor
		: StructureDescriptor<WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public _WifiManagementRequestLeafAttributeWifiJoinMesh_Descriptor()
			: base("WifiManagementRequestLeafAttributeWifiJoinMesh", "Wifi Management Request Leaf Attribute Wifi Join Mesh", "", null)
		{
		}

		//
		// Fields
		//
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
				new WifiManagementRequestLeafAttributeWifiJoinMesh_MeshIDLenFieldDescriptor(),
				new WifiManagementRequestLeafAttributeWifiJoinMesh_MeshIDFieldDescriptor(),
				new WifiManagementRequestLeafAttributeWifiJoinMesh_SecurityModeFieldDescriptor(),
				new WifiManagementRequestLeafAttributeWifiJoinMesh_PasswordLenFieldDescriptor(),
				new WifiManagementRequestLeafAttributeWifiJoinMesh_PasswordFieldDescriptor(),
				new WifiManagementRequestLeafAttributeWifiJoinMesh_ChannelFieldDescriptor(),
				new WifiManagementRequestLeafAttributeWifiJoinMesh_BeRootFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// Reads and writes go through the MeshIDLen property, so writing an unchanged value raises no
	/// PropertyChanged.
	/// </summary>
	internal class WifiManagementRequestLeafAttributeWifiJoinMesh_MeshIDLenFieldDescriptor
		: FieldDescriptor<byte, WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public WifiManagementRequestLeafAttributeWifiJoinMesh_MeshIDLenFieldDescriptor()
			: base("MeshIDLen", "MeshID Length", "")
		{
		}

		public override byte GetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent)
		{
			return parent.MeshIDLen;
		}

		public override void SetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent, byte value)
		{
			parent.MeshIDLen = value;
		}
	}

	/// <summary>
	/// SetValue assigns through the MeshID setter, so a null list or one whose count is not 32
	/// throws there.
	/// </summary>
	internal class WifiManagementRequestLeafAttributeWifiJoinMesh_MeshIDFieldDescriptor
		: FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public WifiManagementRequestLeafAttributeWifiJoinMesh_MeshIDFieldDescriptor()
			: base("MeshID", "Mesh ID", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// The 32, 32 bounds mirror the fixed list size that the constructor, setter and Pack
			// use.
			return new ListFieldInfo<byte>(32, 32);
		}

		public override IList<byte> GetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent)
		{
			return parent.MeshID;
		}

		public override void SetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent, IList<byte> value)
		{
			parent.MeshID = value;
		}
	}

	internal class WifiManagementRequestLeafAttributeWifiJoinMesh_SecurityModeFieldDescriptor
		: FieldDescriptor<WifiSecurityCode, WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public WifiManagementRequestLeafAttributeWifiJoinMesh_SecurityModeFieldDescriptor()
			: base("SecurityMode", "Security Mode", "")
		{
		}

		public override WifiSecurityCode GetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent)
		{
			return parent.SecurityMode;
		}

		public override void SetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent, WifiSecurityCode value)
		{
			parent.SecurityMode = value;
		}
	}

	internal class WifiManagementRequestLeafAttributeWifiJoinMesh_PasswordLenFieldDescriptor
		: FieldDescriptor<byte, WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public WifiManagementRequestLeafAttributeWifiJoinMesh_PasswordLenFieldDescriptor()
			: base("PasswordLen", "Password Length", "")
		{
		}

		public override byte GetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent)
		{
			return parent.PasswordLen;
		}

		public override void SetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent, byte value)
		{
			parent.PasswordLen = value;
		}
	}

	/// <summary>
	/// SetValue assigns through the Password setter, so a null list or one whose count is not 64
	/// throws there.
	/// </summary>
	internal class WifiManagementRequestLeafAttributeWifiJoinMesh_PasswordFieldDescriptor
		: FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public WifiManagementRequestLeafAttributeWifiJoinMesh_PasswordFieldDescriptor()
			: base("Password", "Password", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// The 64, 64 bounds mirror the fixed Password size.
			return new ListFieldInfo<byte>(64, 64);
		}

		public override IList<byte> GetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent)
		{
			return parent.Password;
		}

		public override void SetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent, IList<byte> value)
		{
			parent.Password = value;
		}
	}

	internal class WifiManagementRequestLeafAttributeWifiJoinMesh_ChannelFieldDescriptor
		: FieldDescriptor<byte, WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public WifiManagementRequestLeafAttributeWifiJoinMesh_ChannelFieldDescriptor()
			: base("Channel", "Channel", "")
		{
		}

		public override byte GetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent)
		{
			return parent.Channel;
		}

		public override void SetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent, byte value)
		{
			parent.Channel = value;
		}
	}

	internal class WifiManagementRequestLeafAttributeWifiJoinMesh_BeRootFieldDescriptor
		: FieldDescriptor<byte, WifiManagementRequestLeafAttributeWifiJoinMesh>
	{
		public WifiManagementRequestLeafAttributeWifiJoinMesh_BeRootFieldDescriptor()
			: base("BeRoot", "Be Root", "")
		{
		}

		public override byte GetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent)
		{
			return parent.BeRoot;
		}

		public override void SetValue(WifiManagementRequestLeafAttributeWifiJoinMesh parent, byte value)
		{
			parent.BeRoot = value;
		}
	}
}
