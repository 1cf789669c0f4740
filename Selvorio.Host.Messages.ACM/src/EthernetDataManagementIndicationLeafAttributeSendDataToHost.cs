/*
 * Represents the indication leaf attribute for Leaf value SendDataToHost, which carries a byte
 * packet after the Leaf byte. On the wire it is the Leaf byte, then a two-byte count taken from
 * the packet size, then the packet bytes. UnpackClassifiedFields reads the count and then that
 * many bytes. Leaf is fixed by the constructor, and its setter only checks the value, so the
 * classifier cannot drift from the type.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Utilities;

#region EthernetDataManagementIndicationLeafAttributeSendDataToHost Class

namespace Selvorio.Host.Messages.ACM {
  
  public class EthernetDataManagementIndicationLeafAttributeSendDataToHost : EthernetDataManagementIndicationLeafAttribute, IEquatable<EthernetDataManagementIndicationLeafAttributeSendDataToHost>, IHasByteLength {
    
    /// <summary>
    /// Never null: it is created in the constructor and the setter rejects null.
    /// </summary>
    private System.Collections.Generic.IList<byte> packet;
    
    public EthernetDataManagementIndicationLeafAttributeSendDataToHost() : base() {
      this.packet = new BoundedList<byte>();
      base.Leaf = EthernetDataManagementLeaf.SendDataToHost;
    }
    
    public EthernetDataManagementIndicationLeafAttributeSendDataToHost(System.Collections.Generic.IEnumerable<byte> packet) : 
        this() {
      // this() has already created the empty list and fixed Leaf, so the given bytes are appended
      // to that list.
      ListOps.AddRange(this.Packet, packet);
    }
    
    public EthernetDataManagementIndicationLeafAttributeSendDataToHost(params byte[] packet) : 
            this() {
      ListOps.AddRange(this.Packet, packet);
    }
    
    public ushort Length {
      get {
        // Derived from the packet size rather than stored; the cast keeps the low 16 bits of
        // Count, and the documented size of up to 1518 fits.
        return   ((ushort)(this.Packet.Count));
      }
    }
    
    /// <summary>
    /// Packet
    /// </summary>
    /// <remarks>
    /// Available size:[0:1518]
    /// </remarks>
    public System.Collections.Generic.IList<byte> Packet {
      get {
        return this.packet;
      }
      set {
        // Assigning the same list again does nothing and raises no event.
        if ((object)value == (object)this.Packet) 
          return ;
        if (value == null)
          throw new System.ArgumentNullException();
        this.packet = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Packet"));
      }
    }
    
    /// <summary>
    /// Leaf
    /// </summary>
    public override EthernetDataManagementLeaf Leaf {
      get {
        return base.Leaf;
      }
      set {
        // The setter stores nothing. SendDataToHost is accepted as a no-op because the constructor
        // already set it through base.Leaf, and any other value throws. This lets StaticUnpack
        // assign the value it read without error.
        if ((value != Selvorio.Host.Messages.ACM.EthernetDataManagementLeaf.SendDataToHost)) 
          throw new Selvorio.MetaStructure.Framework.MetaStructureFrameworkOperationException("Classifier value cannot be changed from SendDataToHost");
      }
    }
    
    public virtual bool Equals(EthernetDataManagementIndicationLeafAttributeSendDataToHost other) {
      if ((object)other == null) 
        return false;
      // Equal only when Leaf matches and both packets hold the same bytes in the same order.
      return (base.Equals(other) 
                  && System.Linq.Enumerable.SequenceEqual(this.Packet, other.Packet));
    }
    
    public override bool Equals(EthernetDataManagementIndicationLeafAttribute other) {
      if (((other != null) 
            && typeof(EthernetDataManagementIndicationLeafAttributeSendDataToHost).IsAssignableFrom(other.GetType()))) 
        return this.Equals(((EthernetDataManagementIndicationLeafAttributeSendDataToHost)(other)));
      else
        return false;
    }
    
    public override void Pack(IEndianBinaryWriter writer) {
      base.Pack(writer);
      // The count comes before the bytes so the reader knows how many to take; an empty packet
      // writes a count of 0 and nothing more.
      writer.Write(this.Length);
      for (int i = 0; (i < this.Packet.Count); i = (i + 1)) {
        writer.Write(this.Packet[i]);
      }
    }
    
    public EthernetDataManagementIndicationLeafAttributeSendDataToHost CloneSpecific() {
      EthernetDataManagementIndicationLeafAttributeSendDataToHost result = new EthernetDataManagementIndicationLeafAttributeSendDataToHost();
      // The new object's constructor already fixed Leaf, so only the packet needs carrying over.
      result.Packet = ListOps.Clone(this.Packet);
      return result;
    }
    
    protected override int GetSpecificByteLength() {
      int length = 0;
      // Two bytes for the count field, then one per packet byte.
      length = (length + 2);
      length = (length + this.Packet.Count);
      return length;
    }
    
    int Utilities.IHasByteLength.IGetByteLength() {
      return GetByteLength();
    }
    
    public override void WriteDescription(System.Text.StringBuilder builder, string indent) {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Length", this.Length, builder, indent);
      PrintableBase.PrintField("Packet", this.Packet, builder, indent);
    }
    
    protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
      Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
      // Stays 0 if the count cannot be read, so the packet below ends up empty.
      ushort length = ((ushort)(0));
      // Length
      try {
        length = reader.ReadUInt16();
      }
      catch (Exception __ex) {
        unpacker.HandleException(__ex, "Length", reader.BaseStream);
      }
      // Packet
      try {
        // Clears the current list in place, so a list passed earlier to the Packet setter is
        // emptied and refilled here.
        this.Packet.Clear();
        // Loops until the list holds the announced count; a count of 3 reads exactly three bytes.
        while ((this.Packet.Count < length)) {
          byte RepeatedPacketElement = reader.ReadByte();
          this.Packet.Add(RepeatedPacketElement);
        }
      }
      catch (Exception __ex) {
        // If a read throws partway through, the bytes already read stay in Packet and the error is
        // recorded under Packet.
        unpacker.HandleException(__ex, "Packet", reader.BaseStream);
      }
      return unpacker.Result;
    }
    
    public override object Clone() {
      return this.CloneSpecific();
    }
  }
}
#endregion
