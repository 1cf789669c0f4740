/*
 * Defines the wire layouts for two MQTT management request leaf bodies, subscribe and
 * set-TLS-certification, and the field descriptors that expose their fields, and those of a
 * publish body, to the metadata framework by name and label. Each body class stores its fixed
 * classifier through the base setter in its parameterless constructor. Pack writes the base part
 * first and then the class's own fields in one fixed order. UnpackClassifiedFields reads the same
 * fields back in that order, and GetSpecificByteLength must agree with both. The descriptor
 * classes do nothing but forward get and set calls to the matching properties, so property
 * validation and change notification apply to framework edits too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	#region _MqttManagementRequestLeafAttributeMqttSubscribe_Descriptor

	/// <summary>
	/// Structure descriptor for the subscribe body; the framework finds the fields through
	/// GetFields rather than by reflection.
	/// </summary>
	internal class _MqttManagementRequestLeafAttributeMqttSubscribe_Descriptor : StructureDescriptor<MqttManagementRequestLeafAttributeMqttSubscribe>
	{
		public _MqttManagementRequestLeafAttributeMqttSubscribe_Descriptor()
			: base("MqttManagementRequestLeafAttributeMqttSubscribe",
				"MQTT Management Request Leaf Attfribute MQTT Subscribe",
				"",
				null)
		{
		}

		/// <summary>
		/// Builds fresh descriptor instances on every call, listed in the same order that Pack
		/// writes and UnpackClassifiedFields reads the fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			 
			return new IFieldDescriptor []
			{	
				new MqttManagementRequestLeafAttributeMqttSubscribe_SubscribeTopicTopicFilterLengthFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSubscribe_TopicTopicFilterFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSubscribe_QOSFieldDescriptor()
				
			};
		}
	}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSubscribe_SubscribeTopicTopicFilterLengthFieldDescriptor

	/// <summary>
	/// Forwards to SubscribeTopicTopicFilterLength. The value is stored and packed as given and is
	/// not tied to the 128-entry count of TopicTopicFilter.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttSubscribe_SubscribeTopicTopicFilterLengthFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttSubscribe>
	{
		public MqttManagementRequestLeafAttributeMqttSubscribe_SubscribeTopicTopicFilterLengthFieldDescriptor()
			: base("SubscribeTopicTopicFilterLength",
				"Subscribe topic/topicfilter length",
				"")
		{ }
		
					public override byte GetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent)
					{
						return parent.SubscribeTopicTopicFilterLength;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent, byte value)
					{
						parent.SubscribeTopicTopicFilterLength = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSubscribe_TopicTopicFilterFieldDescriptor

	/// <summary>
	/// Descriptor for the fixed-size topic buffer, shown as text rather than as a list of numbers.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttSubscribe_TopicTopicFilterFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttSubscribe>
	{
		public MqttManagementRequestLeafAttributeMqttSubscribe_TopicTopicFilterFieldDescriptor()
			: base("TopicTopicFilter",
				"Topic/topicfilter",
				"")
		{ }

		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Text; } }

		public override IListFieldInfo GetListInfo()
		{
			// Min and max are both 128 and no size field is named, because the wire form carries
			// exactly 128 bytes with no count prefix.
			return new ListFieldInfo<byte>(128, // MinListCount,
				128, // MaxListCount, 
				null, // SizeFieldDescriptor, 
				null); // SizeGroup);

		}

		public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent)
		{
			return parent.TopicTopicFilter;
		}

		public override void SetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent, IList<byte> value)
		{
			parent.TopicTopicFilter = value;
		}
	}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSubscribe_QOSFieldDescriptor

	/// <summary>
	/// Forwards to QOS. Any byte passes through, since the property setter does no range check.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttSubscribe_QOSFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttSubscribe>
	{
		public MqttManagementRequestLeafAttributeMqttSubscribe_QOSFieldDescriptor()
			: base("QOS",
				"QOS",
				"")
		{ }
		
					public override byte GetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent)
					{
						return parent.QOS;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttSubscribe parent, byte value)
					{
						parent.QOS = value;
					}
			}

	#endregion 

    #region MqttManagementRequestLeafAttributeMqttSubscribe

    #region MqttManagementRequestLeafAttributeMqttSubscribe

	/// <summary>
	/// Subscribe request body. The wire order is length byte, 128 topic bytes, then QOS, after
	/// whatever the base Pack writes.
	/// </summary>
	public class MqttManagementRequestLeafAttributeMqttSubscribe :
        MqttManagementRequestLeafAttribute,
            IEquatable<MqttManagementRequestLeafAttributeMqttSubscribe>, IHasByteLength
    {
		#region Fields

		/// <summary>
		/// Backing fields. Each property setter compares against its field so it can skip the
		/// change event.
		/// </summary>
		byte subscribeTopicTopicFilterLength;
		IList<byte> topicTopicFilter;
		byte qOS;

		#endregion
		
		#region Constructors

		public MqttManagementRequestLeafAttributeMqttSubscribe()
				: base()
            {
								subscribeTopicTopicFilterLength =  (byte) 0;
								// The list is created with min and max count both 128, and the
								// TopicTopicFilter setter keeps the same rule, so the packed size
								// stays constant.
								topicTopicFilter =  new BoundedList<byte>(typeof(byte), 128, 128);
								qOS =  (byte) 0;
				                // The classifier is stored through the base setter; the override
				                // below only checks that it is this one value.
				                base.Leaf = MqttManagementLeaf.MqttSubscribe;
                
            }

        /// <summary>
        /// Chains to the parameterless constructor first, so the classifier and the 128-entry
        /// buffer exist before any values are applied.
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttSubscribe(
				 byte subscribeTopicTopicFilterLength
					,IEnumerable<byte> topicTopicFilter
					
					,byte qOS
					
                )
            : this()
            {
		        SubscribeTopicTopicFilterLength = subscribeTopicTopicFilterLength;
				// Writes the entries into the existing bounded list instead of replacing it, so
				// the list's 128-entry bounds govern what the sequence may hold.
				TopicTopicFilter.SetEntries(topicTopicFilter);
				QOS = qOS;
				
            }

        #endregion

         #region properties

        /// <summary>
        /// Raises PropertyChanged only on a real change; setting the same value is a silent no-op.
        /// </summary>
        public byte SubscribeTopicTopicFilterLength
        {
            get { return subscribeTopicTopicFilterLength;  }
            set
            {
                if (value == SubscribeTopicTopicFilterLength)
                    return;
                    
                subscribeTopicTopicFilterLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SubscribeTopicTopicFilterLength"));
                
            }
        }
		
		
		
		/// <summary>
		/// The setter replaces the whole list. Per-entry edits through the indexer go straight into
		/// the held list and raise no event from this class.
		/// </summary>
		public IList<byte> TopicTopicFilter
		{
		get { return topicTopicFilter;  } 
		set
		{
			// This is a reference comparison, so a different list with the same contents still
			// replaces the field and raises the event.
			if (value == TopicTopicFilter)
				return;
			// Null is rejected before the count check, which would otherwise fail on value.Count.
			if (value == null)
				throw new ArgumentNullException();
			// Only an exact count of 128 is accepted; for example, a 20-byte topic must be padded
			// to 128 entries before it is assigned.
			if (value.Count != 128)
				throw new ArgumentException("List count must be fixed size of 128");
			topicTopicFilter = value; 
			OnPropertyChanged(new PropertyChangedEventArgs("TopicTopicFilter")); 
		}
		}
        
		
        public byte QOS
        {
            get { return qOS;  }
            set
            {
                if (value == QOS)
                    return;
                    
                qOS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QOS"));
                
            }
        }
        

        #endregion
        


		/// <summary>
		/// The getter reads the value stored by the constructor. The setter never stores anything:
		/// it accepts only MqttSubscribe and throws for any other value, so the classifier cannot
		/// change after construction.
		/// </summary>
		public override MqttManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}

			set
			{
				if (value != MqttManagementLeaf.MqttSubscribe)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttSubscribe");
			}
		}

		
		/// <summary>
		/// Equal only when the base parts match and all three fields match, with the topic compared
		/// entry by entry.
		/// </summary>
		public virtual Boolean Equals(MqttManagementRequestLeafAttributeMqttSubscribe other)
		
		{
			if (ReferenceEquals(other, null))
				return false;
			return  base.Equals(other) && 
 				SubscribeTopicTopicFilterLength.Equals(other.SubscribeTopicTopicFilterLength) && 
				 TopicTopicFilter.SequenceEqual(other.TopicTopicFilter) && 
				 QOS.Equals(other.QOS);
		}
		
		/// <summary>
		/// Used when comparing through the base type. Any other leaf body is unequal, while an
		/// instance of a class derived from this one is compared field by field.
		/// </summary>
		public override bool Equals(MqttManagementRequestLeafAttribute other)
		{
			if (!ReferenceEquals(other, null) && typeof(MqttManagementRequestLeafAttributeMqttSubscribe).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((MqttManagementRequestLeafAttributeMqttSubscribe)other);
			}
			return false;
		}
		
		/// <summary>
		/// The base part is written first. The field order below must match UnpackClassifiedFields
		/// and GetSpecificByteLength.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
				
			writer.Write(SubscribeTopicTopicFilterLength);
			// All entries are written with no length prefix, so the reader relies on the fixed
			// count of 128 to know where QOS starts.
			for (int i = 0; i < TopicTopicFilter.Count; i++)
			{	
				writer.Write(TopicTopicFilter[i]);
			}
			writer.Write(QOS);
		}

		/// <summary>
		/// Builds a new instance and copies each field through its property setter, so the same
		/// validation and events apply.
		/// </summary>
		public MqttManagementRequestLeafAttributeMqttSubscribe CloneSpecific()
		{
			var result = new MqttManagementRequestLeafAttributeMqttSubscribe();
		// The topic list goes through the TopicTopicFilter setter, which throws unless the list
		// passed to it has exactly 128 entries.
		result.SubscribeTopicTopicFilterLength = SubscribeTopicTopicFilterLength;result.TopicTopicFilter = ListOps.Clone(TopicTopicFilter);result.QOS = QOS;
			return result;
		}
	
		/// <summary>
		/// Size of the class's own fields only: 1 length byte + 128 topic entries of 1 byte each +
		/// 1 QOS byte = 130, whatever the contents.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			return 1 + // SubscribeTopicTopicFilterLength
 				128  * // TopicTopicFilter
 				1  + // TopicTopicFilter
 				1 ; // QOS
		}
		
		/// <summary>
		/// Explicit interface implementation that gives IHasByteLength callers the full length
		/// reported by the base GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}
		
		/// <summary>
		/// Appends the base description first and then each field under its display label, with the
		/// topic printed as text.
		/// </summary>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			
			PrintField("Subscribe topic/topicfilter length", SubscribeTopicTopicFilterLength, builder, indent);
			PrintField("Topic/topicfilter", TopicTopicFilter, builder, indent, FieldDisplayMode.Text);
			PrintField("QOS", QOS, builder, indent);
		}
		
		/// <summary>
		/// Reads the fields in Pack order. Each field has its own try block, so a failed read is
		/// recorded through the unpacker and reading moves on to the next field instead of
		/// stopping.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// Collects the failures passed to HandleException, each with the field name and the
			// stream; its Result is returned at the end.
			var unpacker = new Unpacker();
					
			try
			{
				SubscribeTopicTopicFilterLength = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "SubscribeTopicTopicFilterLength", reader.BaseStream);
			}
			
			try
			{
					// Overwrites the 128 existing entries in place, reading one byte per entry,
					// rather than building a new list. If the stream ends partway, the later
					// entries keep their old values.
					for (int i = 0; i < TopicTopicFilter.Count; i++)
					{
				TopicTopicFilter[i] = reader.ReadByte(); 
				}
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "TopicTopicFilter", reader.BaseStream);
			}
			
			try
			{
				QOS = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "QOS", reader.BaseStream);
			}
			

			// Returned even when some fields failed, so callers must check the result rather than
			// assume every field was read.
			return unpacker.Result;
		}
		
		/// <summary>
		/// Object-level clone that hands back the typed copy from CloneSpecific.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}


    }

	#endregion 
    
	#endregion

    #region MqttManagementRequestLeafAttributeMqttPublish

	#region MqttManagementRequestLeafAttributeMqttPublish_TopicTopicFilterFieldDescriptor

	/// <summary>
	/// Publish topic descriptor with the same fixed 128-byte, text-displayed layout as the
	/// subscribe topic.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttPublish_TopicTopicFilterFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttPublish>
	{
		public MqttManagementRequestLeafAttributeMqttPublish_TopicTopicFilterFieldDescriptor()
			: base("TopicTopicFilter",
				"Topic/topicfilter",
				"")
		{ }

		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Text; } }

		public override IListFieldInfo GetListInfo()
		{
			// Fixed 128 entries with no size field; a 128-entry count is required on both read and
			// write.
			return new ListFieldInfo<byte>(128, // MinListCount,
				128, // MaxListCount, 
				null, // SizeFieldDescriptor, 
				null); // SizeGroup);

		}

		public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttPublish parent)
		{
			return parent.TopicTopicFilter;
		}

		public override void SetValue(MqttManagementRequestLeafAttributeMqttPublish parent, IList<byte> value)
		{
			parent.TopicTopicFilter = value;
		}
	}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttPublish_QOSFieldDescriptor

	/// <summary>
	/// Forwards to the publish body's QOS property.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttPublish_QOSFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttPublish>
	{
		public MqttManagementRequestLeafAttributeMqttPublish_QOSFieldDescriptor()
			: base("QOS",
				"QOS",
				"")
		{ }
		
					public override byte GetValue(MqttManagementRequestLeafAttributeMqttPublish parent)
					{
						return parent.QOS;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttPublish parent, byte value)
					{
						parent.QOS = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttPublish_RetainFlagFieldDescriptor

	/// <summary>
	/// Forwards the publish body's retain flag, which uses the LastWillRetainFlag type.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttPublish_RetainFlagFieldDescriptor : FieldDescriptor<LastWillRetainFlag, MqttManagementRequestLeafAttributeMqttPublish>
	{
		public MqttManagementRequestLeafAttributeMqttPublish_RetainFlagFieldDescriptor()
			: base("RetainFlag",
				"Retain flag",
				"")
		{ }
		
					public override LastWillRetainFlag GetValue(MqttManagementRequestLeafAttributeMqttPublish parent)
					{
						return parent.RetainFlag;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttPublish parent, LastWillRetainFlag value)
					{
						parent.RetainFlag = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttPublish_PayloadLengthFieldDescriptor

	/// <summary>
	/// Read-only descriptor for the publish payload count; the framework uses it as the size field
	/// of the payload list.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttPublish_PayloadLengthFieldDescriptor : FieldDescriptor<ushort, MqttManagementRequestLeafAttributeMqttPublish>
	{
		public MqttManagementRequestLeafAttributeMqttPublish_PayloadLengthFieldDescriptor()
			: base("PayloadLength",
				"Payload length(N)",
				"")
		{ }

		/// <summary>
		/// Reports that the value cannot be set, since the count follows from the payload itself,
		/// so no SetValue override is given.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
        
		public override ushort GetValue(MqttManagementRequestLeafAttributeMqttPublish parent)
		{
			return parent.PayloadLength;
		}
	}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttPublish_PayloadFieldDescriptor

	internal class MqttManagementRequestLeafAttributeMqttPublish_PayloadFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttPublish>
	{
		public MqttManagementRequestLeafAttributeMqttPublish_PayloadFieldDescriptor()
			: base("Payload",
				"Payload",
				"")
		{ }

		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Text; } }

		public override IListFieldInfo GetListInfo()
		{
			// Leaves min and max unset and names the length descriptor as the size field, so the
			// payload count comes from PayloadLength rather than from fixed bounds.
			return new ListFieldInfo<byte>(null, // MinListCount,
				null, // MaxListCount, 
				new MqttManagementRequestLeafAttributeMqttPublish_PayloadLengthFieldDescriptor(), // SizeFieldDescriptor, 
				null); // SizeGroup);

		}

		public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttPublish parent)
		{
			return parent.Payload;
		}

		public override void SetValue(MqttManagementRequestLeafAttributeMqttPublish parent, IList<byte> value)
		{
			parent.Payload = value;
		}
	}

	#endregion 

    #endregion

    #region MqttManagementRequestLeafAttributeMqttSetTLSCertification

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification

	/// <summary>
	/// Set-TLS-certification request body. A file is sent in packets, each carrying the total file
	/// length, the packet total and the current packet index beside a length-prefixed chunk of
	/// content.
	/// </summary>
	public class MqttManagementRequestLeafAttributeMqttSetTLSCertification :
        MqttManagementRequestLeafAttribute,
            IEquatable<MqttManagementRequestLeafAttributeMqttSetTLSCertification>, IHasByteLength
    {
		#region Fields

		MqttCertificationType mqttCertificationType;
		AcmCertificationFileType mqttCertificationFileType;
		ushort fileTotalLength;
		/// <summary>
		/// Packet total and current index are single bytes and are stored as given, with no check
		/// that the index is below the total.
		/// </summary>
		byte packetTotalNumber;
		byte currentPacketIndex;
		IList<byte> payloadContent;

		#endregion
		
		#region Constructors

		public MqttManagementRequestLeafAttributeMqttSetTLSCertification()
				: base()
            {
								mqttCertificationType =  MqttCertificationType.CACertification;
								mqttCertificationFileType =  AcmCertificationFileType.Crt;
								fileTotalLength =  (ushort) 0;
								packetTotalNumber =  (byte) 0;
								currentPacketIndex =  (byte) 0;
								// Created with the parameterless BoundedList constructor. Neither
								// the PayloadContent setter nor this class sets a count limit.
								payloadContent =  new BoundedList<byte>();
				                base.Leaf = MqttManagementLeaf.MqttSetTLSCertification;
                
            }

        /// <summary>
        /// Chains to the parameterless constructor, then applies each value through its property.
        /// The content is appended to the empty list that constructor creates.
        /// </summary>
        public MqttManagementRequestLeafAttributeMqttSetTLSCertification(
				 MqttCertificationType mqttCertificationType
					,AcmCertificationFileType mqttCertificationFileType
					,ushort fileTotalLength
					,byte packetTotalNumber
					,byte currentPacketIndex
					,IEnumerable<byte> payloadContent
					
                )
            : this()
            {
		        MqttCertificationType = mqttCertificationType;
				MqttCertificationFileType = mqttCertificationFileType;
				FileTotalLength = fileTotalLength;
				PacketTotalNumber = packetTotalNumber;
				CurrentPacketIndex = currentPacketIndex;
				// AddRange appends onto the list made by this(), so after construction
				// PayloadLength equals the number of bytes supplied.
				PayloadContent.AddRange(payloadContent);
				
            }

		/// <summary>
		/// Same as the sequence overload, but takes the content as a byte array or as separate byte
		/// arguments.
		/// </summary>
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification(
				 MqttCertificationType mqttCertificationType
					,AcmCertificationFileType mqttCertificationFileType
					,ushort fileTotalLength
					,byte packetTotalNumber
					,byte currentPacketIndex
					,params byte[] payloadContent
					
                )
            : this()
            {
		        MqttCertificationType = mqttCertificationType;
				MqttCertificationFileType = mqttCertificationFileType;
				FileTotalLength = fileTotalLength;
				PacketTotalNumber = packetTotalNumber;
				CurrentPacketIndex = currentPacketIndex;
				PayloadContent.AddRange(payloadContent);
				
            }

        #endregion

         #region properties

        public MqttCertificationType MqttCertificationType
        {
            get { return mqttCertificationType;  }
            set
            {
                if (value == MqttCertificationType)
                    return;
                    
                mqttCertificationType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MqttCertificationType"));
                
            }
        }
		
		
		
        public AcmCertificationFileType MqttCertificationFileType
        {
            get { return mqttCertificationFileType;  }
            set
            {
                if (value == MqttCertificationFileType)
                    return;
                    
                mqttCertificationFileType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MqttCertificationFileType"));
                
            }
        }
		
		
		
        public ushort FileTotalLength
        {
            get { return fileTotalLength;  }
            set
            {
                if (value == FileTotalLength)
                    return;
                    
                fileTotalLength = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FileTotalLength"));
                
            }
        }
		
		
		
        public byte PacketTotalNumber
        {
            get { return packetTotalNumber;  }
            set
            {
                if (value == PacketTotalNumber)
                    return;
                    
                packetTotalNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PacketTotalNumber"));
                
            }
        }
		
		
		
        public byte CurrentPacketIndex
        {
            get { return currentPacketIndex;  }
            set
            {
                if (value == CurrentPacketIndex)
                    return;
                    
                currentPacketIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CurrentPacketIndex"));
                
            }
        }
		
		
		
		/// <summary>
		/// Derived on every read from the content count, so it cannot disagree with the content.
		/// The ushort cast keeps the low 16 bits, so 65,536 bytes would report 0.
		/// </summary>
		public ushort PayloadLength
		{ get { return (ushort)PayloadContent.Count; }  }
		
		
		public IList<byte> PayloadContent
		{
		get { return payloadContent;  } 
		set
		{
			// Reference check only; an equal but distinct list is still stored and raises the
			// change event.
			if (value == PayloadContent)
				return;
			if (value == null)
				throw new ArgumentNullException();
			payloadContent = value; 
			OnPropertyChanged(new PropertyChangedEventArgs("PayloadContent")); 
		}
		}
        
		

        #endregion
        


		/// <summary>
		/// The getter reads the value stored by the constructor. The setter throws for any value
		/// but MqttSetTLSCertification and never stores, so the classifier is fixed.
		/// </summary>
		public override MqttManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}

			set
			{
				if (value != MqttManagementLeaf.MqttSetTLSCertification)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from MqttSetTLSCertification");
			}
		}

		
		/// <summary>
		/// Compares the base part and every stored field, with the content compared byte by byte.
		/// PayloadLength is not compared separately, since it follows from the content.
		/// </summary>
		public virtual Boolean Equals(MqttManagementRequestLeafAttributeMqttSetTLSCertification other)
		
		{
			if (ReferenceEquals(other, null))
				return false;
			return  base.Equals(other) && 
 				MqttCertificationType.Equals(other.MqttCertificationType) && 
				 MqttCertificationFileType.Equals(other.MqttCertificationFileType) && 
				 FileTotalLength.Equals(other.FileTotalLength) && 
				 PacketTotalNumber.Equals(other.PacketTotalNumber) && 
				 CurrentPacketIndex.Equals(other.CurrentPacketIndex) && 
				 PayloadContent.SequenceEqual(other.PayloadContent);
		}
		
		public override bool Equals(MqttManagementRequestLeafAttribute other)
		{
			if (!ReferenceEquals(other, null) && typeof(MqttManagementRequestLeafAttributeMqttSetTLSCertification).IsAssignableFrom(other.GetType()))
			{
				return this.Equals((MqttManagementRequestLeafAttributeMqttSetTLSCertification)other);
			}
			return false;
		}
		
		/// <summary>
		/// Writes the base part, then the fields in order: type, file type, file length, packet
		/// total, packet index, a 2-byte count, and the content bytes.
		/// </summary>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
				// Both enums are written as one byte each, so only their low 8 bits reach the
				// wire.
				writer.Write((byte)MqttCertificationType);
writer.Write((byte)MqttCertificationFileType);
			writer.Write(FileTotalLength);
			writer.Write(PacketTotalNumber);
			writer.Write(CurrentPacketIndex);
			// The count prefix comes from PayloadLength, so it always describes the content
			// written just after it.
			writer.Write(PayloadLength);
			for (int i = 0; i < PayloadContent.Count; i++)
			{	
				writer.Write(PayloadContent[i]);
			}
		}

		public MqttManagementRequestLeafAttributeMqttSetTLSCertification CloneSpecific()
		{
			var result = new MqttManagementRequestLeafAttributeMqttSetTLSCertification();
		result.MqttCertificationType = this.MqttCertificationType;result.MqttCertificationFileType = this.MqttCertificationFileType;result.FileTotalLength = FileTotalLength;result.PacketTotalNumber = PacketTotalNumber;result.CurrentPacketIndex = CurrentPacketIndex;result.PayloadContent = ListOps.Clone(PayloadContent);
			return result;
		}
	
		/// <summary>
		/// The class's own size is 8 fixed bytes plus one byte per content entry; for example, 100
		/// content bytes give 1+1+2+1+1+2+100 = 108.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			return 1 + // MqttCertificationType
 				1 + // MqttCertificationFileType
 				2 + // FileTotalLength
 				1 + // PacketTotalNumber
 				1 + // CurrentPacketIndex
 				2 + // PayloadLength
 				this.PayloadContent.Count  * // PayloadContent
 				1 ; // PayloadContent
		}
		
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}
		
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			
			PrintField("MQTT certification type", MqttCertificationType, builder, indent);
			PrintField("MQTT certification file type", MqttCertificationFileType, builder, indent);
			PrintField("File total length", FileTotalLength, builder, indent);
			PrintField("Packet total number", PacketTotalNumber, builder, indent);
			PrintField("Current packet index", CurrentPacketIndex, builder, indent);
			PrintField("Payload length", PayloadLength, builder, indent);
			PrintField("PayloadContent", PayloadContent, builder, indent, FieldDisplayMode.Text);
		}
		
		/// <summary>
		/// Reads each field in Pack order inside its own try block, recording failures through the
		/// unpacker and going on with the next field.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var unpacker = new Unpacker();					
			try
			{
				// The byte is cast straight to the enum, so a value with no named member is still
				// stored as it is.
				MqttCertificationType = (MqttCertificationType)reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "MqttCertificationType", reader.BaseStream);
			}
			try
			{
				MqttCertificationFileType = (AcmCertificationFileType)reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "MqttCertificationFileType", reader.BaseStream);
			}
			try
			{
				FileTotalLength = reader.ReadUInt16();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "FileTotalLength", reader.BaseStream);
			}
			try
			{
				PacketTotalNumber = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "PacketTotalNumber", reader.BaseStream);
			}
			try
			{
				CurrentPacketIndex = reader.ReadByte();
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "CurrentPacketIndex", reader.BaseStream);
			}
			
			// Starts at 0, so if the count cannot be read the loop below reads no content and the
			// list is left empty.
			ushort deseriablizedPayloadContentCount = 0;
			try { deseriablizedPayloadContentCount = reader.ReadUInt16(); } 
			catch (Exception ex) { unpacker.HandleException(ex, "PayloadLength", reader.BaseStream); }
			
			try
			{
				// Any earlier content is cleared first, so the list holds only the bytes of this
				// message.
				PayloadContent.Clear();
				// Reads one byte at a time until the list reaches the count. If the stream ends
				// first, the bytes read so far stay in the list and the failure is recorded.
				while (PayloadContent.Count < deseriablizedPayloadContentCount) 
				{
					byte readByte = reader.ReadByte();
					PayloadContent.Add(readByte); 
				}
			}
			catch (Exception ex)
			{
				unpacker.HandleException(ex, "PayloadContent", reader.BaseStream);
			}
			
			return unpacker.Result;
		}
		
		public override object Clone()
		{
			return CloneSpecific();
		}


    }

	#endregion 

	#region _MqttManagementRequestLeafAttributeMqttSetTLSCertification_Descriptor

	/// <summary>
	/// Structure descriptor for the TLS body, with its fields listed for the framework.
	/// </summary>
	internal class _MqttManagementRequestLeafAttributeMqttSetTLSCertification_Descriptor : StructureDescriptor<MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public _MqttManagementRequestLeafAttributeMqttSetTLSCertification_Descriptor()
			: base("MqttManagementRequestLeafAttributeMqttSetTLSCertification",
				"MQTT Management Request Leaf Attfribute MQTT Set TLS Certification",
				"",
				null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			 
			// The seven descriptors follow the Pack order. The read-only payload length sits
			// before the content it sizes.
			return new IFieldDescriptor []
			{	
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationTypeFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationFileTypeFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_FileTotalLengthFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_PacketTotalNumberFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_CurrentPacketIndexFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadLengthFieldDescriptor()
				,
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadContentFieldDescriptor()
				
			};
		}
	}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationTypeFieldDescriptor

	internal class MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationTypeFieldDescriptor : FieldDescriptor<MqttCertificationType, MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationTypeFieldDescriptor()
			: base("MqttCertificationType",
				"MQTT certification type",
				"")
		{ }
		
					public override MqttCertificationType GetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent)
					{
						return parent.MqttCertificationType;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent, MqttCertificationType value)
					{
						parent.MqttCertificationType = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationFileTypeFieldDescriptor

	internal class MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationFileTypeFieldDescriptor : FieldDescriptor<AcmCertificationFileType, MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification_MqttCertificationFileTypeFieldDescriptor()
			: base("MqttCertificationFileType",
				"MQTT certification file type",
				"")
		{ }
		
					public override AcmCertificationFileType GetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent)
					{
						return parent.MqttCertificationFileType;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent, AcmCertificationFileType value)
					{
						parent.MqttCertificationFileType = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification_FileTotalLengthFieldDescriptor

	internal class MqttManagementRequestLeafAttributeMqttSetTLSCertification_FileTotalLengthFieldDescriptor : FieldDescriptor<ushort, MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification_FileTotalLengthFieldDescriptor()
			: base("FileTotalLength",
				"File total length",
				"")
		{ }
		
					public override ushort GetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent)
					{
						return parent.FileTotalLength;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent, ushort value)
					{
						parent.FileTotalLength = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification_PacketTotalNumberFieldDescriptor

	internal class MqttManagementRequestLeafAttributeMqttSetTLSCertification_PacketTotalNumberFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification_PacketTotalNumberFieldDescriptor()
			: base("PacketTotalNumber",
				"Packet total number",
				"")
		{ }
		
					public override byte GetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent)
					{
						return parent.PacketTotalNumber;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent, byte value)
					{
						parent.PacketTotalNumber = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification_CurrentPacketIndexFieldDescriptor

	internal class MqttManagementRequestLeafAttributeMqttSetTLSCertification_CurrentPacketIndexFieldDescriptor : FieldDescriptor<byte, MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification_CurrentPacketIndexFieldDescriptor()
			: base("CurrentPacketIndex",
				"Current packet index",
				"")
		{ }
		
					public override byte GetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent)
					{
						return parent.CurrentPacketIndex;
					}

					public override void SetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent, byte value)
					{
						parent.CurrentPacketIndex = value;
					}
			}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadLengthFieldDescriptor

	/// <summary>
	/// Read-only descriptor that reports the derived content count. It has no setter, because the
	/// count changes only when the content changes.
	/// </summary>
	internal class MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadLengthFieldDescriptor : FieldDescriptor<ushort, MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadLengthFieldDescriptor()
			: base("PayloadLength",
				"Payload length",
				"")
		{ }

		public override bool CanSetValue { get { return false; } }
        
		public override ushort GetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent)
		{
			return parent.PayloadLength;
		}
	}

	#endregion 

	#region MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadContentFieldDescriptor

	internal class MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadContentFieldDescriptor : FieldDescriptor<IList<byte>, MqttManagementRequestLeafAttributeMqttSetTLSCertification>
	{
		public MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadContentFieldDescriptor()
			: base("PayloadContent",
				"PayloadContent",
				"")
		{ }

		public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Text; } }

		public override IListFieldInfo GetListInfo()
		{
			// Min and max are left unset and the length descriptor is named as the size field, so
			// the framework sizes the content list from PayloadLength.
			return new ListFieldInfo<byte>(null, // MinListCount,
				null, // MaxListCount, 
				new MqttManagementRequestLeafAttributeMqttSetTLSCertification_PayloadLengthFieldDescriptor(), // SizeFieldDescriptor, 
				null); // SizeGroup);

		}

		public override IList<byte> GetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent)
		{
			return parent.PayloadContent;
		}

		public override void SetValue(MqttManagementRequestLeafAttributeMqttSetTLSCertification parent, IList<byte> value)
		{
			parent.PayloadContent = value;
		}
	}

	#endregion 

    #endregion

}
