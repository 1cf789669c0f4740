/*
 * Models the response leaf for a sent PUBLISH packet: a 4-byte SequenceId followed by a one-byte
 * Code, tagged with the SendPublishPacket classifier. Pack writes these fields after base.Pack,
 * UnpackClassifiedFields reads them back in the same order, and GetSpecificByteLength reports the
 * 5 bytes they take. The property setters raise change events only when a value actually changes.
 * The overridden Leaf rejects any other classifier, so an instance stays bound to this leaf type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages.ACM;


namespace Selvorio.Host.Messages.ACM
{
    public class CcpManagementResponseLeafAttributeSendPublishPacket : CcpManagementResponseLeafAttribute,
                      IEquatable<CcpManagementResponseLeafAttributeSendPublishPacket>,
                      Utilities.IHasByteLength
    {
        // Fields

        private UInt32 sequenceId;

        /// <summary>
        /// Held as an enum but carried on the wire as a single byte; see Pack and
        /// UnpackClassifiedFields.
        /// </summary>
        private CcpPublishStatus code;

         // Constructors

        /// <summary>
        /// Class Constructor
        /// </summary>
        public CcpManagementResponseLeafAttributeSendPublishPacket() : base()
        {
            // Fields are set directly rather than through the properties, so construction raises
            // no PropertyChanged events.
            sequenceId = 0;

              code = CcpPublishStatus.SUCCESS;
          // Goes through base.Leaf, the base setter, because the override below only validates and
          // stores nothing.
          base.Leaf=Selvorio.Host.Messages.ACM.CcpManagementLeaf.SendPublishPacket;

        }
        /// <summary>
        /// Class Constructor
        /// </summary>
        public CcpManagementResponseLeafAttributeSendPublishPacket(UInt32 sequenceId, CcpPublishStatus code) : this()
        {
           // Assigned through the properties after this() has set the defaults, so a change event
           // fires only for arguments that differ from 0 and SUCCESS.
           SequenceId = sequenceId;
            Code = code;
        }

        // End Constructors

        // NotifyChanged Block

       /// <summary>
       /// SequenceId - Sequence ID in PUBLISH message
       /// </summary>
       public UInt32 SequenceId
       {
         get
         {
           return sequenceId;           
         }
         set
         {
            // An equal value returns early, so assigning the same SequenceId twice raises at most
            // one event.
            if (value.Equals(SequenceId)) return;
            
              sequenceId = value;
            OnPropertyChanged(new PropertyChangedEventArgs( @"SequenceId" ));            
         }
       }



       /// <summary>
       /// Code
       /// </summary>
       public CcpPublishStatus Code
       {
         get
         {
           return code;           
         }
         set
         {
            if (value.Equals(Code)) return;
            
              code = value;
            OnPropertyChanged(new PropertyChangedEventArgs( @"Code" ));            
         }
       }

        /// <summary>
		/// Drill down via Leaf to implement classified behaviour
        /// </summary>
        public override CcpManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any other classifier throws; the matching value is accepted but not stored,
                // since the constructor already set base.Leaf.
                if (value != CcpManagementLeaf.SendPublishPacket)
                {
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendPublishPacket");
                }
                
            }
        }



        // End NotifyChanged Block

        public virtual Boolean Equals(CcpManagementResponseLeafAttributeSendPublishPacket other)
        {
            if (other == null) return false;


            // Equal only when base equality holds and both SequenceId and Code match.
            return (base.Equals(other) && // not strict base class comparison!!
                  ( SequenceId.Equals(other.SequenceId) ) &&
                  ( Code.Equals(other.Code) ) );
       }

        public override Boolean Equals(CcpManagementResponseLeafAttribute other)
        {
            // Accepts this type and its subclasses; null and other leaf types compare unequal.
            if ((other != null) && (typeof (CcpManagementResponseLeafAttributeSendPublishPacket).IsAssignableFrom(other.GetType())))
            {
                return Equals((CcpManagementResponseLeafAttributeSendPublishPacket) other);
            }
            else
            {
                return false;
            }
        }

        // Methods

        /// <summary>
        /// Write the binary contents of this object to the supplied writer
        /// </summary>
        /// <param name="writer">Endian (byte order aware) binary writer</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
           base.Pack(writer);


              // Wire layout after the base part is SequenceId as 4 bytes in the writer's byte
              // order, then Code cast to one byte.
              writer.Write(SequenceId);                    


              writer.Write((Byte)Code);                    


        }

          #region IDeepClone

          public CcpManagementResponseLeafAttributeSendPublishPacket CloneSpecific()
          {
              // Built with the default constructor so the classifier is already set, then the two
              // values are copied.
              CcpManagementResponseLeafAttributeSendPublishPacket result 
      = new CcpManagementResponseLeafAttributeSendPublishPacket();

              ///copy fields and properties

              result.SequenceId = SequenceId;
 
              result.Code = Code;
 

              return result;
          }

          #endregion IDeepClone




      protected override Int32 GetSpecificByteLength()
      {
         Int32 result=0;

         // The classifier adds nothing to this count.
         result+=0; //sizeof (Selvorio.Host.Leaf);

         result+=4; //sizeof (SequenceId);

         // Matches the Byte cast in Pack, so the total here is 0 + 4 + 1 = 5.
         result+=1; //sizeof (Code);


      return result;

      }

      Int32 IHasByteLength.IGetByteLength()
      {
          return GetByteLength();
      }




        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);


               PrintField(@"Sequence Id",SequenceId, builder,indent,FieldDisplayMode.Default);

               PrintField(@"code",Code, builder,indent,FieldDisplayMode.Default);


        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();


               // Each field has its own try, so an exception is passed to the unpacker along with
               // that field's name and the reader's stream; the result gathered there is returned.
               try
               {
                 SequenceId = reader.ReadUInt32();
               }
               catch (Exception ex)
               {
                  unpacker.HandleException(ex , @"SequenceId", reader.BaseStream);
               }


               try
               {
                 // Any byte read is cast to CcpPublishStatus, including values that have no named
                 // entry.
                 Code = (CcpPublishStatus)reader.ReadByte();
               }
               catch (Exception ex)
               {
                  unpacker.HandleException(ex , @"Code", reader.BaseStream);
               }


            return unpacker.Result;
        }

        #region IDeepClone

        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion IDeepClone

        // End Methods
    }
}
