/*
 * Models the response leaf for a sent RPC request packet, tagged with the SendRpcRequestPacket
 * classifier: a SequenceId, a StatusCode and a variable-length Message of bytes. Pack writes
 * SequenceId and StatusCode as 4 bytes each, then MessageLen (a count derived from Message), then
 * each byte. UnpackClassifiedFields reads the same sequence and refills Message up to the length
 * it read. GetSpecificByteLength follows that layout, so its result grows by one for each message
 * byte. Scalar setters raise change events only on change, the Message setter rejects null, and
 * the overridden Leaf rejects any other classifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;
using Selvorio.Host.Messages.ACM;


namespace Selvorio.Host.Messages.ACM
{
    public class CcpManagementResponseLeafAttributeSendRpcRequestPacket : CcpManagementResponseLeafAttribute,
                      IEquatable<CcpManagementResponseLeafAttributeSendRpcRequestPacket>,
                      Utilities.IHasByteLength
    {
        // Fields

        private UInt32 sequenceId;

        /// <summary>
        /// Held as an enum but carried on the wire as a 4-byte UInt32.
        /// </summary>
        private CcpRpcRespStatus statusCode;
	
	    /// <summary>
	    /// Never null: the constructor creates a BoundedList and the Message setter throws on null.
	    /// </summary>
	    private IList<Byte> message;
 
         // Constructors

        /// <summary>
        /// Class Constructor
        /// </summary>
        public CcpManagementResponseLeafAttributeSendRpcRequestPacket() : base()
        {
            sequenceId = 0;

              // Starts at the numeric value 0; because the field is set directly, no
              // PropertyChanged event is raised.
              statusCode = 0;
	
	    
	         message = new BoundedList<Byte> ();
          // Uses the base setter because the Leaf override only validates and stores nothing.
          base.Leaf=Selvorio.Host.Messages.ACM.CcpManagementLeaf.SendRpcRequestPacket;

        }
        /// <summary>
        /// Class Constructor
        /// </summary>
        public CcpManagementResponseLeafAttributeSendRpcRequestPacket(UInt32 sequenceId, CcpRpcRespStatus statusCode, IEnumerable<Byte> message) : this()
        {
           SequenceId = sequenceId;
            StatusCode = statusCode;
        // Bytes are appended to the empty list made by this() rather than assigned, so no Message
        // change event is raised here.
        Message.AddRange(message);
          
        }
        /// <summary>
        /// Class Constructor
        /// </summary>
        public CcpManagementResponseLeafAttributeSendRpcRequestPacket(UInt32 sequenceId, CcpRpcRespStatus statusCode, params Byte[] message) : this()
        {
           SequenceId = sequenceId;
            StatusCode = statusCode;
        // Same as the IEnumerable overload, for bytes passed as an array or as separate arguments.
        Message.AddRange(message);
          
        }

        // End Constructors

        // NotifyChanged Block

       /// <summary>
       /// SequenceId
       /// </summary>
       public UInt32 SequenceId
       {
         get
         {
           return sequenceId;           
         }
         set
         {
            if (value.Equals(SequenceId)) return;
            
              sequenceId = value;
            OnPropertyChanged(new PropertyChangedEventArgs( @"SequenceId" ));            
         }
       }



       /// <summary>
       /// StatusCode
       /// </summary>
       public CcpRpcRespStatus StatusCode
       {
         get
         {
           return statusCode;           
         }
         set
         {
            if (value.Equals(StatusCode)) return;
            
              statusCode = value;
            OnPropertyChanged(new PropertyChangedEventArgs( @"StatusCode" ));            
         }
       }


	   /// <summary>
	   /// Message length
	   /// </summary>
       public UInt32 MessageLen
       {
         get
         {
           // Not stored: always the current Message.Count, so the count written by Pack cannot
           // disagree with the bytes that follow it.
           return (UInt32)Message.Count;           
         }
       }



	   /// <summary>
	   /// Message
	   /// </summary>
       public IList<Byte> Message
       {
         get
         {
           return message;           
         }
         set
         {
            if (value == null)
            {
                throw new ArgumentNullException();
            }
          
            // Assigning the same list instance does nothing; a different list with equal contents
            // still replaces it and raises the event.
            if (ReferenceEquals( value, Message)) return;

               message = value;
            
            OnPropertyChanged(new PropertyChangedEventArgs( @"Message" ));            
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
                // Only SendRpcRequestPacket passes; any other value throws.
                if (value != CcpManagementLeaf.SendRpcRequestPacket)
                {
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendRpcRequestPacket");
                }
                
            }
        }



        // End NotifyChanged Block

        public virtual Boolean Equals(CcpManagementResponseLeafAttributeSendRpcRequestPacket other)
        {
            if (other == null) return false;


            return (base.Equals(other) && // not strict base class comparison!!
                  ( SequenceId.Equals(other.SequenceId) ) &&
                  ( StatusCode.Equals(other.StatusCode) ) &&

                  Message.SequenceEqual(other.Message)
                  );
       }

        public override Boolean Equals(CcpManagementResponseLeafAttribute other)
        {
            // Accepts this type and its subclasses; null and other leaf types compare unequal.
            if ((other != null) && (typeof (CcpManagementResponseLeafAttributeSendRpcRequestPacket).IsAssignableFrom(other.GetType())))
            {
                return Equals((CcpManagementResponseLeafAttributeSendRpcRequestPacket) other);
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


              writer.Write(SequenceId);                    


              // Widened to UInt32 so it always takes 4 bytes, which UnpackClassifiedFields reads
              // back with ReadUInt32.
              writer.Write((UInt32)StatusCode);                    

	          // The count goes before the bytes so a reader knows how many to take; for example, a
	          // two-byte Message packs as the 4-byte value 2 followed by those two bytes.
	          writer.Write(MessageLen);	
	          for(Int32 i=0; i < Message.Count; i++)	
	          {	
	              writer.Write(Message[i]);                    
	          }	
	


        }

          #region IDeepClone

          public CcpManagementResponseLeafAttributeSendRpcRequestPacket CloneSpecific()
          {
              CcpManagementResponseLeafAttributeSendRpcRequestPacket result 
      = new CcpManagementResponseLeafAttributeSendRpcRequestPacket();

              ///copy fields and properties

              result.SequenceId = SequenceId;
 
              result.StatusCode = StatusCode;
 
   
              // deep clone member vectors
		      result.Message = Message.Clone();		


              return result;
          }

          #endregion IDeepClone




      protected override Int32 GetSpecificByteLength()
      {
         Int32 result=0;

         result+=0; //sizeof (Selvorio.Host.Leaf);

         result+=4; //sizeof (SequenceId);

         result+=4; //sizeof (StatusCode);

         result+=4; //sizeof (MessageLen);

		 // Adds one per element; for example, a 10-byte Message gives 0 + 4 + 4 + 4 + 10 = 22.
		 result+=Message.Count;	//sizeof(IList<Byte>)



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

               PrintField(@"Status Code",StatusCode, builder,indent,FieldDisplayMode.Default);

               PrintField(@"Message Len",MessageLen, builder,indent,FieldDisplayMode.Default);

               PrintField(@"Message",Message, builder,indent,FieldDisplayMode.Default);


        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();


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
                 StatusCode = (CcpRpcRespStatus)reader.ReadUInt32();
               }
               catch (Exception ex)
               {
                  unpacker.HandleException(ex , @"StatusCode", reader.BaseStream);
               }



	            // Starts at 0, so if the length read fails the loop below adds nothing and Message
	            // ends up empty.
	            UInt32 messageLen = 0;

	           try
	           {
	             messageLen = reader.ReadUInt32();
	           }
	           catch (Exception ex)
	           {
	              unpacker.HandleException(ex , @"MessageLen", reader.BaseStream);
	           }



               try
               {
	              // The current list is cleared and refilled in place, so a list assigned through
	              // the setter is modified, and no Message change event fires.
	              Message.Clear();

				  // Reads one byte per pass until the count reaches messageLen; if a read throws,
				  // the bytes already added stay in Message.
				  while (Message.Count < messageLen)
				  {

	               Byte Message_item = reader.ReadByte();

                   Message.Add(Message_item);

				  }



	           }
	           catch (Exception ex)
	           {
	              unpacker.HandleException(ex , @"Message", reader.BaseStream);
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
