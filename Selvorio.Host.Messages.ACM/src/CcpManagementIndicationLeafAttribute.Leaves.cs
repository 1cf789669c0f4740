/*
 * Defines the variants of a CCP management indication leaf attribute, each of which fixes its own
 * CcpManagementLeaf classifier and carries its own payload fields, along with descriptor classes
 * that expose those fields by name through typed get and set calls. The classified descriptor maps
 * leaf values to variant types, and registers the default variant without a value. Each variant
 * calls base.Pack before writing its own fields and reads them back in the same order in
 * UnpackClassifiedFields. It reports its extra size from GetSpecificByteLength, and compares and
 * clones itself field by field. Setters skip unchanged values and otherwise raise PropertyChanged,
 * and the non-default variants reject any Leaf other than their own.
 */
namespace Selvorio.Host.Messages.ACM
{
	using Selvorio.MetaStructure.Framework;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.ComponentModel;
	using Utilities;
	
	/// <summary>
	/// Describes the classified base type, whose Leaf value selects which variant class a structure
	/// belongs to.
	/// </summary>
	internal class _CcpManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<CcpManagementIndicationLeafAttribute, CcpManagementLeaf>, ICanGetSubStructurees
	{
    	/// <summary>
    	/// Registers the Leaf field descriptor as the classifier field and passes no length field
    	/// info.
    	/// </summary>
    	public _CcpManagementIndicationLeafAttribute_Descriptor()
    	: base("CcpManagementIndicationLeafAttribute", "CCP Management Indication Leaf Attribute", "", (ILengthFieldInfo)null, new CcpManagementIndicationLeafAttribute_LeafFieldDescriptor())
    	{
    	}
    	
		/// <summary>
		/// Fields shared by every variant; only Leaf, since each payload field belongs to one
		/// variant's own descriptor.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[]
			{
				new CcpManagementIndicationLeafAttribute_LeafFieldDescriptor()
			};
		}
		
		/// <summary>
		/// The first entry carries no leaf value and names the default variant, and each later
		/// entry pairs one leaf value with the class that holds its payload. A variant class left
		/// out of this table has no entry here.
		/// </summary>
		public override IEnumerable<SubStructureDescriptor<CcpManagementLeaf>> GetSubStructures()
		{
			return new SubStructureDescriptor<CcpManagementLeaf>[]
			{
				new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementIndicationLeafAttributeDefault)),
				new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication), CcpManagementLeaf.ReceivePublishPacketIndication),
				new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication), CcpManagementLeaf.ReceiveRrpcRequestIndication),
				new SubStructureDescriptor<CcpManagementLeaf>(typeof(CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication), CcpManagementLeaf.AliyunConnectionStatusIndication)
			};
		}
		
		/// <summary>
		/// Returns the same sequence for callers that only know the non-generic interface.
		/// </summary>
		IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
		{
			return this.GetSubStructures();
		}
	}
	
	/// <summary>
	/// Reads and writes Leaf through the property, so SetValue on a variant that overrides Leaf
	/// throws for any value but that variant's own.
	/// </summary>
	internal class CcpManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<CcpManagementLeaf, CcpManagementIndicationLeafAttribute>
	{
		public CcpManagementIndicationLeafAttribute_LeafFieldDescriptor()
			: base("Leaf", "Leaf", "")
		{
		}
		
		public override CcpManagementLeaf GetValue(CcpManagementIndicationLeafAttribute parent)
		{
			return parent.Leaf;
		}
		
		public override void SetValue(CcpManagementIndicationLeafAttribute parent, CcpManagementLeaf value)
		{
			parent.Leaf = value;
		}
		
	}
	
	/// <summary>
	/// Variant whose payload is a single return-code byte.
	/// </summary>
	public class CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication : CcpManagementIndicationLeafAttribute, IEquatable<CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication>, IHasByteLength
	{
	    /// <summary>
	    /// Starts as Success, and the constructor sets it directly so that no change event fires
	    /// during construction.
	    /// </summary>
	    private AcmReturnCode returnCode;
	    
	    
		/// <summary>
		/// base.Leaf calls the base setter directly, which stores the classifier without passing
		/// through the rejecting override below.
		/// </summary>
		public CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication()
		{
			this.returnCode = AcmReturnCode.Success;

			base.Leaf = CcpManagementLeaf.AliyunConnectionStatusIndication;
		}
		
		/// <summary>
		/// Runs the default constructor first, so the setter raises PropertyChanged only when the
		/// given code differs from Success.
		/// </summary>
		public CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication(AcmReturnCode returnCode)
		: this()
		{
			this.ReturnCode = returnCode;
		}
		
        public AcmReturnCode ReturnCode
        {
        	get
        	{
        		return this.returnCode;
        	}
        	set
        	{
        	    // Assigning the current value returns early, so no PropertyChanged event fires for
        	    // a no-op.
        	    if (value == this.ReturnCode)
        	    {
        	    	return;
        	    }
        	    
        		this.returnCode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
        	}
        }
        /// <summary>
        /// Do not use this to initialize a leaf attribute, instead use
        /// one of the constructors which does not accept this parameter
        /// </summary>
		public override CcpManagementLeaf Leaf 
		{
			get
			{
				return base.Leaf;
			}
			// Assigning the variant's own leaf is accepted but stores nothing, because the
			// classifier was already set in the constructor. Any other value throws, which keeps
			// the type and the classifier consistent.
			set
			{
				if (value != CcpManagementLeaf.AliyunConnectionStatusIndication)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from AliyunConnectionStatusIndication");
				}
			}
		}
		
		/// <summary>
		/// Equal only when the base comparison holds and both return codes match.
		/// </summary>
		public virtual bool Equals(CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication other)
		{
			if (other == null)
			{
				return false;
			}
			
			return
				base.Equals(other) &&
				this.ReturnCode.Equals(other.ReturnCode);
		}
		
		/// <summary>
		/// Accepts instances of this type or its subclasses. For anything else, including a default
		/// variant with the same leaf, it returns false.
		/// </summary>
		public override bool Equals(CcpManagementIndicationLeafAttribute other)
		{
			if (other != null && typeof(CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication)other);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// The base data is written first and the return code follows it, in the same order that
		/// UnpackClassifiedFields reads them back.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			
			// The enum is narrowed to a byte, so the wire field is exactly one byte, as counted in
			// GetSpecificByteLength.
			writer.Write((byte)this.ReturnCode);
		}
		
		/// <summary>
		/// The new instance already carries this variant's leaf from its constructor, so only
		/// ReturnCode needs copying.
		/// </summary>
		public CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication CloneSpecific()
		{
			var copy = new CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication();
			
			copy.ReturnCode = this.ReturnCode;
			
			return copy;
		}
		
		/// <summary>
		/// Counts only this variant's own bytes, which is the single return-code byte.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			var length = 0;
			
			length += 1;
			
			return length;
		}
		/// <summary>
		/// Explicit interface member that returns the same GetByteLength result.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}
		
		/// <summary>
		/// Prints the base description first, then the return code as a plain value.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Plain);
		}

		/// <summary>
		/// Any read failure goes to the unpacker, tagged with the field name and the stream,
		/// instead of propagating. The byte is cast straight to AcmReturnCode with no check against
		/// defined members.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker();
			
			try
			{
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
			}
			
			return unpacker.Result;
		}
		
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
	
	/// <summary>
	/// Lists the variant's one payload field, for code that works through descriptors.
	/// </summary>
	internal class _CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication_Descriptor : StructureDescriptor<CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication>
	{
    	public _CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication_Descriptor()
    	: base("CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication", "CCP Management Indication Leaf Attribute Aliyun-connection Status indication", "", (ILengthFieldInfo)null)
    	{
    	}
    	
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{new CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication_ReturnCodeFieldDescriptor()};
		}
		
	}
	
	/// <summary>
	/// Gives descriptor-based code typed access to ReturnCode, and its writes raise the property's
	/// change event.
	/// </summary>
	internal class CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication>
	{
		public CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}
		
		public override AcmReturnCode GetValue(CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication parent)
		{
			return parent.ReturnCode;
		}
		
		public override void SetValue(CcpManagementIndicationLeafAttributeAliyunConnectionStatusIndication parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
		
	}
	
	/// <summary>
	/// Variant with no payload. It does not override Leaf, so unlike the other variants its
	/// classifier can hold any value.
	/// </summary>
	public class CcpManagementIndicationLeafAttributeDefault : CcpManagementIndicationLeafAttribute, IEquatable<CcpManagementIndicationLeafAttributeDefault>, IHasByteLength
	{
	    
		public CcpManagementIndicationLeafAttributeDefault()
		{
			// Starts at the enum's zero value, because this variant is registered in the table
			// without a leaf value of its own.
			base.Leaf = default(CcpManagementLeaf);
		}
		

		
		/// <summary>
		/// With no payload fields, equality rests entirely on the base comparison.
		/// </summary>
		public virtual bool Equals(CcpManagementIndicationLeafAttributeDefault other)
		{
			if (other == null)
			{
				return false;
			}
			
			return base.Equals(other);
		}
		
		public override bool Equals(CcpManagementIndicationLeafAttribute other)
		{
			if (other != null && typeof(CcpManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((CcpManagementIndicationLeafAttributeDefault)other);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Writes nothing beyond the base data.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			
		}
		
		/// <summary>
		/// Copies Leaf explicitly, unlike the other variants, because this one does not pin its
		/// classifier and may carry any leaf value.
		/// </summary>
		public CcpManagementIndicationLeafAttributeDefault CloneSpecific()
		{
			var copy = new CcpManagementIndicationLeafAttributeDefault();
			copy.Leaf = this.Leaf;
			
			return copy;
		}
		
		/// <summary>
		/// Contributes zero bytes beyond the base length.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			var length = 0;
			
			return length;
		}
		int IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}
		
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

		}

		/// <summary>
		/// Nothing is read, so the result of a fresh unpacker is returned.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker();
			
			return unpacker.Result;
		}
		
		
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
	
	internal class _CcpManagementIndicationLeafAttributeDefault_Descriptor : StructureDescriptor<CcpManagementIndicationLeafAttributeDefault>
	{
    	public _CcpManagementIndicationLeafAttributeDefault_Descriptor()
    	: base("CcpManagementIndicationLeafAttributeDefault", "CCP Management Indication Leaf Attribute Default", "", (ILengthFieldInfo)null)
    	{
    	}
    	
		/// <summary>
		/// An empty array, because the variant has no payload fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[0];
		}
		
	}
	
	/// <summary>
	/// Variant carrying two 32-bit counters, a topic of exactly 65 bytes and a message whose length
	/// is written before it on the wire.
	/// </summary>
	public class CcpManagementIndicationLeafAttributeReceivePublishPacketIndication : CcpManagementIndicationLeafAttribute, IEquatable<CcpManagementIndicationLeafAttributeReceivePublishPacketIndication>, IHasByteLength
	{
	    private uint sequenceId;
	    private uint aliveSecond;
	    /// <summary>
	    /// Must hold exactly 65 bytes, because Pack writes each entry, unpacking fills each entry
	    /// in place, and the byte length counts a flat 65.
	    /// </summary>
	    private IList<byte> topic;
	    /// <summary>
	    /// Has no fixed size, and its count is what MessageLen reports.
	    /// </summary>
	    private IList<byte> message;
	    
	    
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication()
		{
			this.sequenceId = 0;
			this.aliveSecond = 0;
			// Built with 65 and 65 to match the fixed topic size that the Topic setter enforces.
			this.topic = new BoundedList<byte>(typeof(byte), 65, 65);
			this.message = new BoundedList<byte>();

			base.Leaf = CcpManagementLeaf.ReceivePublishPacketIndication;
		}
		
		/// <summary>
		/// The topic and message bytes go through ListOps into the lists created by this(), not
		/// through the property setters.
		/// </summary>
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication(uint sequenceId, uint aliveSecond, IEnumerable<byte> topic, IEnumerable<byte> message)
		: this()
		{
			this.SequenceId = sequenceId;
			this.AliveSecond = aliveSecond;
			ListOps.SetEntries(this.Topic, topic);
			ListOps.AddRange(this.Message, message);
		}

		/// <summary>
		/// The params overload lets callers pass the message bytes inline.
		/// </summary>
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication(uint sequenceId, uint aliveSecond, IEnumerable<byte> topic, params byte[] message)
		: this()
		{
			this.SequenceId = sequenceId;
			this.AliveSecond = aliveSecond;
			ListOps.SetEntries(this.Topic, topic);
			ListOps.AddRange(this.Message, message);
		}

        public uint SequenceId
        {
        	get
        	{
        		return this.sequenceId;
        	}
        	set
        	{
        	    if (value == this.SequenceId)
        	    {
        	    	return;
        	    }
        	    
        		this.sequenceId = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SequenceId"));
        	}
        }
        public uint AliveSecond
        {
        	get
        	{
        		return this.aliveSecond;
        	}
        	set
        	{
        	    if (value == this.AliveSecond)
        	    {
        	    	return;
        	    }
        	    
        		this.aliveSecond = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("AliveSecond"));
        	}
        }
        public IList<byte> Topic
        {
        	get
        	{
        		return this.topic;
        	}
        	set
        	{
				// A reference check comes first, so reassigning the same list is a no-op even
				// before validation.
				if (object.ReferenceEquals(value, this.Topic))
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				// Any count other than 65 is rejected, so the wire layout and
				// GetSpecificByteLength stay correct.
				if (value.Count != 65)
				{
					throw new ArgumentException("List count must be fixed size of 65");
				}

				this.topic = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Topic"));
        	}
        }
        /// <summary>
        /// Has no backing field. It is computed from Message, so it cannot disagree with the bytes
        /// that Pack writes after it.
        /// </summary>
        public uint MessageLen => (uint)this.Message.Count;
        public IList<byte> Message
        {
        	get
        	{
        		return this.message;
        	}
        	set
        	{
				// Unlike Topic, any non-null list of any length is accepted.
				if (object.ReferenceEquals(value, this.Message))
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.message = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Message"));
        	}
        }
        /// <summary>
        /// Do not use this to initialize a leaf attribute, instead use
        /// one of the constructors which does not accept this parameter
        /// </summary>
		public override CcpManagementLeaf Leaf 
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != CcpManagementLeaf.ReceivePublishPacketIndication)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ReceivePublishPacketIndication");
				}
			}
		}
		
		public virtual bool Equals(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication other)
		{
			if (other == null)
			{
				return false;
			}
			
			// Topic and Message are compared by content through SequenceEqual, not by reference.
			return
				base.Equals(other) &&
				this.SequenceId.Equals(other.SequenceId) &&
				this.AliveSecond.Equals(other.AliveSecond) &&
				this.Topic.SequenceEqual(other.Topic) &&
				this.Message.SequenceEqual(other.Message);
		}
		
		public override bool Equals(CcpManagementIndicationLeafAttribute other)
		{
			if (other != null && typeof(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((CcpManagementIndicationLeafAttributeReceivePublishPacketIndication)other);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Wire order after the base data is SequenceId (4 bytes), AliveSecond (4), 65 topic bytes,
		/// MessageLen (4), then the message bytes. For example, a 10-byte message adds 87 bytes.
		/// UnpackClassifiedFields must read the fields in this same order.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			
			writer.Write(this.SequenceId);
			writer.Write(this.AliveSecond);
			for (var iter = 0; iter < this.Topic.Count; iter++)
			{
				writer.Write(this.Topic[iter]);
			}
			writer.Write(this.MessageLen);
			for (var iter = 0; iter < this.Message.Count; iter++)
			{
				writer.Write(this.Message[iter]);
			}
		}
		
		/// <summary>
		/// The lists go through ListOps.Clone before being assigned. The Topic setter then requires
		/// the cloned topic to have 65 entries.
		/// </summary>
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication CloneSpecific()
		{
			var copy = new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication();
			
			copy.SequenceId = this.SequenceId;
			copy.AliveSecond = this.AliveSecond;
			copy.Topic = ListOps.Clone(this.Topic);
			copy.Message = ListOps.Clone(this.Message);
			
			return copy;
		}
		
		/// <summary>
		/// Adds 4 + 4 + 65 + 4 = 77 fixed bytes plus the message count. For example, 10 message
		/// bytes give 87.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			var length = 0;
			
			length += 4;
			length += 4;
			length += 65;
			length += 4;
			length += this.Message.Count;
			
			return length;
		}
		int IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}
		
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			PrintableBase.PrintField("Sequence Id", this.SequenceId, builder, indent, FieldDisplayMode.Plain);
			PrintableBase.PrintField("alive Second", this.AliveSecond, builder, indent, FieldDisplayMode.Plain);
			PrintableBase.PrintField("topic", this.Topic, builder, indent, FieldDisplayMode.Hex);
			PrintableBase.PrintField("Message Len", this.MessageLen, builder, indent, FieldDisplayMode.Plain);
			PrintableBase.PrintField("Message", this.Message, builder, indent, FieldDisplayMode.Hex);
		}

		/// <summary>
		/// Each field is read in its own try block. A failure is recorded against that field's
		/// name, and reading goes on with the next field instead of aborting.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker();
			
			try
			{
				this.SequenceId = reader.ReadUInt32();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "SequenceId", reader.BaseStream);
			}
			try
			{
				this.AliveSecond = reader.ReadUInt32();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "AliveSecond", reader.BaseStream);
			}
			try
			{

				// Overwrites the existing entries in place rather than adding new ones, so exactly
				// Topic.Count bytes are consumed. That is 65 while the setter's rule holds.
				for (var iter = 0; iter < this.Topic.Count; iter++)
				{
					this.Topic[iter] = reader.ReadByte();
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "Topic", reader.BaseStream);
			}
			// Starts at zero, so if reading the length fails, the message loop below adds nothing.
			uint messageLen = 0;
			try
			{
				messageLen = reader.ReadUInt32();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "MessageLen", reader.BaseStream);
			}
			try
			{
				// Clears first, then adds one byte at a time until the count reaches messageLen.
				// For example, a length of 3 reads three bytes. If the stream ends early, the
				// error is recorded and Message keeps the bytes it read before the failure.
				this.Message.Clear();
				while (this.Message.Count < messageLen)
				{
					var item = reader.ReadByte();
					this.Message.Add(item);
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "Message", reader.BaseStream);
			}
			
			return unpacker.Result;
		}
		
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
	
	/// <summary>
	/// Lists the five fields in the same order that Pack writes them.
	/// </summary>
	internal class _CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_Descriptor : StructureDescriptor<CcpManagementIndicationLeafAttributeReceivePublishPacketIndication>
	{
    	public _CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_Descriptor()
    	: base("CcpManagementIndicationLeafAttributeReceivePublishPacketIndication", "CCP Management Indication Leaf Attribute Receive PUBLISH Packet Indication", "", (ILengthFieldInfo)null)
    	{
    	}
    	
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// MessageLen appears among the fields even though it is derived from Message and
			// cannot be set.
			return new IFieldDescriptor[]{new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_SequenceIdFieldDescriptor(), new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_AliveSecondFieldDescriptor(), new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_TopicFieldDescriptor(), new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_MessageLenFieldDescriptor(), new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_MessageFieldDescriptor()};
		}
		
	}
	
	/// <summary>
	/// Gives typed access to SequenceId, and its writes raise the property's change event.
	/// </summary>
	internal class CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_SequenceIdFieldDescriptor : FieldDescriptor<uint, CcpManagementIndicationLeafAttributeReceivePublishPacketIndication>
	{
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_SequenceIdFieldDescriptor()
			: base("SequenceId", "Sequence Id", "")
		{
		}
		
		public override uint GetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent)
		{
			return parent.SequenceId;
		}
		
		public override void SetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent, uint value)
		{
			parent.SequenceId = value;
		}
		
	}
	
	/// <summary>
	/// Gives typed access to AliveSecond through the property, with the same skip-if-unchanged
	/// behaviour.
	/// </summary>
	internal class CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_AliveSecondFieldDescriptor : FieldDescriptor<uint, CcpManagementIndicationLeafAttributeReceivePublishPacketIndication>
	{
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_AliveSecondFieldDescriptor()
			: base("AliveSecond", "alive Second", "")
		{
		}
		
		public override uint GetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent)
		{
			return parent.AliveSecond;
		}
		
		public override void SetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent, uint value)
		{
			parent.AliveSecond = value;
		}
		
	}
	
	internal class CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_TopicFieldDescriptor : FieldDescriptor<IList<byte>, CcpManagementIndicationLeafAttributeReceivePublishPacketIndication>
	{
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_TopicFieldDescriptor()
			: base("Topic", "topic", "")
		{
		}
		
		/// <summary>
		/// Shows the topic bytes in hex, matching how WriteDescription prints them.
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Hex;
			}
		}
		
		/// <summary>
		/// Reports 65 as both bounds, which mirrors the fixed size enforced by the Topic setter.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(65, 65, null, null);
		}
		
		public override IList<byte> GetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent)
		{
			return parent.Topic;
		}
		
		public override void SetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent, IList<byte> value)
		{
			// Passes through the Topic setter, so a list that is not 65 entries long throws here
			// too.
			parent.Topic = value;
		}
		
	}
	/// <summary>
	/// Read-only view of the derived message length.
	/// </summary>
	internal class CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_MessageLenFieldDescriptor : FieldDescriptor<uint, CcpManagementIndicationLeafAttributeReceivePublishPacketIndication>
	{
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_MessageLenFieldDescriptor()
			: base("MessageLen", "Message Len", "")
		{
		}
		
		/// <summary>
		/// Returns false and no SetValue is overridden, because MessageLen follows Message.Count
		/// and has nothing to store.
		/// </summary>
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}
		
		public override uint GetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent)
		{
			return parent.MessageLen;
		}
	}
	
	internal class CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_MessageFieldDescriptor : FieldDescriptor<IList<byte>, CcpManagementIndicationLeafAttributeReceivePublishPacketIndication>
	{
		public CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_MessageFieldDescriptor()
			: base("Message", "Message", "")
		{
		}
		
		/// <summary>
		/// Shows the message bytes in hex, matching WriteDescription.
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get
			{
				return FieldDisplayMode.Hex;
			}
		}
		
		public override IListFieldInfo GetListInfo()
		{
			// Where the topic's list info passes fixed counts, this one passes no bounds but a
			// MessageLen descriptor instead.
			return new ListFieldInfo<byte>(null, null, new CcpManagementIndicationLeafAttributeReceivePublishPacketIndication_MessageLenFieldDescriptor(), null);
		}
		
		public override IList<byte> GetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent)
		{
			return parent.Message;
		}
		
		public override void SetValue(CcpManagementIndicationLeafAttributeReceivePublishPacketIndication parent, IList<byte> value)
		{
			// Any non-null list is accepted, and MessageLen follows its count.
			parent.Message = value;
		}
		
	}
	
	/// <summary>
	/// Variant carrying a 32-bit SequenceId and a message whose length is written before it on the
	/// wire.
	/// </summary>
	public class CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication : CcpManagementIndicationLeafAttribute, IEquatable<CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication>, IHasByteLength
	{
	    private uint sequenceId;
	    private IList<byte> message;
	    
	    
		public CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication()
		{
			this.sequenceId = 0;
			this.message = new BoundedList<byte>();

			// Goes through base.Leaf so the rejecting override below is bypassed during
			// construction.
			base.Leaf = CcpManagementLeaf.ReceiveRrpcRequestIndication;
		}
		
		/// <summary>
		/// Runs this() first, so the message bytes are added to the empty list that constructor
		/// created.
		/// </summary>
		public CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication(uint sequenceId, IEnumerable<byte> message)
		: this()
		{
			this.SequenceId = sequenceId;
			ListOps.AddRange(this.Message, message);
		}

		public CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication(uint sequenceId, params byte[] message)
		: this()
		{
			this.SequenceId = sequenceId;
			ListOps.AddRange(this.Message, message);
		}

        public uint SequenceId
        {
        	get
        	{
        		return this.sequenceId;
        	}
        	set
        	{
        	    if (value == this.SequenceId)
        	    {
        	    	return;
        	    }
        	    
        		this.sequenceId = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SequenceId"));
        	}
        }
        /// <summary>
        /// Computed from Message.Count, so the length written by Pack always matches the bytes that
        /// follow it.
        /// </summary>
        public uint MessageLen => (uint)this.Message.Count;
        public IList<byte> Message
        {
        	get
        	{
        		return this.message;
        	}
        	set
        	{
				// Reassigning the same list is a no-op, and a null value throws.
				if (object.ReferenceEquals(value, this.Message))
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.message = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Message"));
        	}
        }
        /// <summary>
        /// Do not use this to initialize a leaf attribute, instead use
        /// one of the constructors which does not accept this parameter
        /// </summary>
		public override CcpManagementLeaf Leaf 
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only this variant's own leaf is accepted, and even that is not stored, since the
				// constructor already set it.
				if (value != CcpManagementLeaf.ReceiveRrpcRequestIndication)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ReceiveRrpcRequestIndication");
				}
			}
		}
		
		/// <summary>
		/// Also compares the message bytes by content.
		/// </summary>
		public virtual bool Equals(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication other)
		{
			if (other == null)
			{
				return false;
			}
			
			return
				base.Equals(other) &&
				this.SequenceId.Equals(other.SequenceId) &&
				this.Message.SequenceEqual(other.Message);
		}
		
		public override bool Equals(CcpManagementIndicationLeafAttribute other)
		{
			// Returns false for any other variant type, even one with an equal base part.
			if (other != null && typeof(CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication)other);
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Wire order after the base data is SequenceId (4 bytes), MessageLen (4), then the message
		/// bytes. For example, a 5-byte message adds 13 bytes.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			
			writer.Write(this.SequenceId);
			writer.Write(this.MessageLen);
			for (var iter = 0; iter < this.Message.Count; iter++)
			{
				writer.Write(this.Message[iter]);
			}
		}
		
		/// <summary>
		/// The fresh instance already holds the correct leaf, so only the payload is copied, with
		/// the message going through ListOps.Clone.
		/// </summary>
		public CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication CloneSpecific()
		{
			var copy = new CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication();
			
			copy.SequenceId = this.SequenceId;
			copy.Message = ListOps.Clone(this.Message);
			
			return copy;
		}
		
		/// <summary>
		/// Adds 8 fixed bytes plus the message count, for example 8 + 5 = 13.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			var length = 0;
			
			length += 4;
			length += 4;
			length += this.Message.Count;
			
			return length;
		}
		int IHasByteLength.IGetByteLength()
		{
			return this.GetByteLength();
		}
		
		/// <summary>
		/// Prints the base description first, then the fields in wire order, with the message bytes
		/// in hex.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			PrintableBase.PrintField("Sequence Id", this.SequenceId, builder, indent, FieldDisplayMode.Plain);
			PrintableBase.PrintField("Message Len", this.MessageLen, builder, indent, FieldDisplayMode.Plain);
			PrintableBase.PrintField("Message", this.Message, builder, indent, FieldDisplayMode.Hex);
		}

		/// <summary>
		/// Follows the same per-field error recording as the publish variant, reading in Pack's
		/// order.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker();
			
			try
			{
				this.SequenceId = reader.ReadUInt32();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "SequenceId", reader.BaseStream);
			}
			// Stays zero if reading the length fails, which leaves Message empty after it is
			// cleared.
			uint messageLen = 0;
			try
			{
				messageLen = reader.ReadUInt32();
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "MessageLen", reader.BaseStream);
			}
			try
			{
				// Clears, then reads messageLen bytes one at a time. A short stream records an
				// error and keeps only the bytes read before it.
				this.Message.Clear();
				while (this.Message.Count < messageLen)
				{
					var item = reader.ReadByte();
					this.Message.Add(item);
				}
			}
			catch (Exception e)
			{
				unpacker.HandleException(e, "Message", reader.BaseStream);
			}
			
			return unpacker.Result;
		}
		
		public override object Clone()
		{
			return this.CloneSpecific();
		}
	}
	
	/// <summary>
	/// Lists the three fields in wire order, including the read-only derived length.
	/// </summary>
	internal class _CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_Descriptor : StructureDescriptor<CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication>
	{
    	public _CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_Descriptor()
    	: base("CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication", "CCP Management Indication Leaf Attribute Receive RRPC request Indication", "", (ILengthFieldInfo)null)
    	{
    	}
    	
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{new CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_SequenceIdFieldDescriptor(), new CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_MessageLenFieldDescriptor(), new CcpManagementIndicationLeafAttributeReceiveRrpcRequestIndication_MessageFieldDescriptor()};
		}
		
	}
}
