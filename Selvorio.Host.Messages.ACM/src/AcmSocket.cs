/*
 * AcmSocket holds a socket type and a socket id and converts them to and from one packed byte.
 * Pack squeezes both fields into a single byte, ValidatedUnpack reads one byte back into the same
 * bit ranges, and GetByteLength reports that one byte. Both property setters raise PropertyChanged
 * only when the value really changes, and Clone, the constructors and unpacking all assign through
 * those setters.
 */
using System;
using System.IO;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// AcmSocket
    /// </summary>
    public class AcmSocket : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<AcmSocket>
    {
        /// <summary>
        /// Backing fields; the parameterless constructor writes them directly, so setting the
        /// defaults raises no PropertyChanged.
        /// </summary>
        AcmSocketType _socketType;
		byte _socketId;
        /// <summary>
        /// Defaults are TcpClient and id 0, which packs to a zero byte.
        /// </summary>
        public AcmSocket() 
        {
            this._socketType = AcmSocketType.TcpClient;
            this._socketId = 0;
        }
        /// <summary>
        /// Runs the default constructor first, so the setters raise PropertyChanged only where an
        /// argument differs from TcpClient or 0.
        /// </summary>
        public AcmSocket(
            AcmSocketType socketType,
			byte socketId)
            :this()
        {
            this.SocketType = socketType;
            this.SocketId = socketId;
        }
        /// <summary>
        /// Gets or sets the socket type.
        /// </summary>
        /// <value>
        /// The socket type.
        /// </value>
        public AcmSocketType SocketType
        {
          
            get
            {
                return _socketType;
            }
            set
            {
                // Assigning the current value again does nothing, so no event is raised for it.
                if (value != this.SocketType)
                {
                    _socketType = value;
                    //Notify that this member changed.
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SocketType"));
                }
            }
            
        }
        /// <summary>
        /// Gets or sets the socket id.
        /// </summary>
        /// <value>
        /// The socket id.
        /// </value>
        public byte SocketId
        {
          
            get
            {
                return _socketId;
            }
            set
            {
                if (value != this.SocketId)
                {
                    _socketId = value;
                    //Notify that this member changed.
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SocketId"));
                }
            }
            
        }
        #region Implementation of IEquatable<AcmSocket>
        /// <summary>
        /// Null gives false; otherwise both fields must match.
        /// </summary>
        public virtual bool Equals(AcmSocket other)
        {
            if (other == null)
                return false;
                // ReSharper disable CompareOfFloatsByEqualityOperator
            return (SocketType.Equals(other.SocketType) &&
                    SocketId.Equals(other.SocketId)
                );
            // ReSharper restore CompareOfFloatsByEqualityOperator
        }
         
        #endregion


        #region Implementation of IPackable
        /// <summary>
        /// Builds the single output byte in a one-byte BitPacker: the type goes into bits 7 to 5
        /// and the id into bits 4 to 0. For example, Udp (3) with id 2 gives binary 011 00010,
        /// which is 0x62. Three bits hold types 0 to 7, and five bits hold ids 0 to 31.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            //Packers pack into a blank BitPacker;
            //Pack bit fields
            BitPacker acmSocket_0 = new BitPacker(1, writer.Endianness);
        
            //Pack each bit field.
            acmSocket_0.ResetData();
            acmSocket_0.Writer.Write(((byte)SocketType));
            acmSocket_0.ApplyToBits(7, 5);
            // Clears the scratch data so the type byte written above does not carry into the id
            // field.
            acmSocket_0.ResetData();
            acmSocket_0.Writer.Write(SocketId);
            acmSocket_0.ApplyToBits(4, 0);
           
            //Write out our newly packed bitfields
            writer.Write(acmSocket_0.Data);
        }
        #endregion

        #region Implementation Of ICloneable
        /// <summary>
        /// Starts from a default instance and copies the fields through the setters, so the copy
        /// shares no state with this one.
        /// </summary>
        public AcmSocket Clone()
        {
            AcmSocket rVal = new AcmSocket();
            
            rVal.SocketType = this.SocketType;
            rVal.SocketId = this.SocketId;
            return rVal;
        }
        #endregion


        #region Implementation of IBytePackable
        /// <summary>
        /// Always 1, matching the single byte that Pack writes and ValidatedUnpack reads.
        /// </summary>
        public int GetByteLength()
        {
            return 1;
        }
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #region Implementation of IEndianPackable
        //... Implemented via PackableBase
        #endregion
        #endregion

        #region Implementation of IGetDescription
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Prints the type first and then the id, using the same labels as the field
            // descriptors.
            PrintableBase.PrintField("Socket Type", SocketType, builder, indent, FieldDisplayMode.Normal);
			PrintableBase.PrintField("Socket Id", SocketId, builder, indent, FieldDisplayMode.Normal);
        }
        #endregion
        protected override Endianness GetEndianness()
        {
            return Endianness.BigEndian;
        }

        #region Implementation Of IEndianPackable
        /// <summary>
        /// Reads one byte. If the stream ends first, it returns an end-of-stream result and leaves
        /// both fields unchanged. Otherwise it pulls bits 7 to 5 into SocketType and bits 4 to 0
        /// into SocketId. A failure in one field goes to the Unpacker with that field's name, and
        /// the next field is still read.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
         
			//unpacker Object
			Unpacker unpacker;
            //Data Read handling
			BitUnpacker unpacker_0 = null;
			try
			{
				unpacker_0 = new BitUnpacker(reader.ReadBytes(1), reader.Endianness);
			}
			catch (EndOfStreamException eofe)
			{
				return ValidatedUnpackResult.GetEndOfStreamResult(eofe.Message);
			}
                unpacker = new Unpacker();
            //Unpack each bit field.
			unpacker_0.StartUnpacking(1, 7, 5);
			try
			{
                // The cast does not check that the value is a defined AcmSocketType, so values 4
                // to 7 arrive as unnamed enum values.
                SocketType = (AcmSocketType) unpacker_0.Reader.ReadByte();
			}
			catch (Exception badFieldException2)
			{
				unpacker.HandleException(badFieldException2, "SocketType", unpacker_0.Reader.BaseStream);
			}
			unpacker_0.StartUnpacking(1, 4, 0);
			try
			{
                SocketId = unpacker_0.Reader.ReadByte();
			}
			catch (Exception badFieldException2)
			{
				unpacker.HandleException(badFieldException2, "SocketId", unpacker_0.Reader.BaseStream);
			}
				// Carries any field errors that HandleException recorded.
				return unpacker.Result;
        }
        #endregion

        #region Implementation Of ICloneable
        /// <summary>
        /// Returns the same typed copy through the non-generic interface.
        /// </summary>
        object ICloneable.Clone()
        {
            //Just call the other one... they are functionally equivalent.
            return Clone();
        }
        #endregion
    }
}
