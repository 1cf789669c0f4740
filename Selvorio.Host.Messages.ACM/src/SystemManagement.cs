/*
 * Serializes and parses a system management request, which starts with a one-byte leaf code that
 * can be followed by bytes specific to that leaf. An abstract base class stores the leaf, writes
 * and reads it, and leaves the trailing bytes to its subclasses. StaticUnpack reads the leaf byte,
 * compares it with each known leaf to create the matching subclass, and has that instance read
 * only its own fields; any code that matches no subclass falls back to the Default class. Every
 * leaf-specific subclass pins Leaf to one value, while Default accepts any value. Descriptor
 * classes give the metadata framework the leaf classifier, the table mapping each leaf to its
 * subclass, and getters and setters for each field.
 */
using System;
using System.Collections.Generic;

using System.Text;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    #region 引用部分
    using Selvorio.MetaStructure.Framework;
    using Utilities;
    using ParentStructure = SystemManagementRequestLeafAttribute;
    
    #endregion
    
    /// <summary>
    /// Base of every leaf-specific request. The wire form is the leaf byte followed by whatever the
    /// concrete subclass packs, and byte length, packing and unpacking all split along that same
    /// common-versus-specific line.
    /// </summary>
    public abstract class SystemManagementRequestLeafAttribute : PackableNotifyBase, IPackableType, IHasByteLength, IEquatable<SystemManagementRequestLeafAttribute>
    {
        #region 字段及支持该字段的属性或方法
        /// <summary>
        /// The base constructor writes this field directly, and subclass constructors write it
        /// through base.Leaf, because their own Leaf setters never store a value.
        /// </summary>
        private SystemManagementLeaf leaf;
        
        // 属性定义
        public virtual SystemManagementLeaf Leaf
        {
            get { return leaf; }
            set
            {
                // Returns early when the value is unchanged, so no change event fires. The
                // comparison reads Leaf through the virtual getter, so a subclass override of the
                // getter is used here.
                if (value == Leaf)
                    return;
                leaf = value;
                // The event is raised only after the new value is stored, so handlers that read
                // Leaf see the updated code.
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
            }
        }
        #endregion // 字段及支持该字段的属性或方法
        
        public SystemManagementRequestLeafAttribute()
        {
            // Sets the field rather than the property, so no change notification is raised during
            // construction. Subclass constructors then replace PowerUp with their own leaf.
            this.leaf = SystemManagementLeaf.PowerUp;
        }
        #region 重写PackableBase
        #region 以下为SerializableBase重写成员
        
        /// <summary>
        /// Little-endian order applies to everything this writer and reader handle. The Leaf and
        /// Type fields in this file are single bytes, so their encoding does not depend on byte
        /// order.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }
        #endregion // 以下为SerializableBase重写成员
        #endregion // 重写PackableBase
        #region 重写Object
        /// <summary>
        /// Base equality compares only the leaf code. Subclasses override this to also require a
        /// matching runtime type and to compare their own fields.
        /// </summary>
        public virtual bool Equals(SystemManagementRequestLeafAttribute other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            
            return this.Leaf.Equals(other.Leaf);
        }
        #endregion // 重写Object
        
        #region IPackable实现
        
        /// <summary>
        /// Writes only the leaf byte. Every subclass calls this first and then appends its own
        /// fields, so the leaf always leads the encoded form.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            writer.Write((byte)this.Leaf); // PCDom.PackableBase.PackNormalField
        }
        
        /// <summary>
        /// Unpacks into an existing instance: the leaf first, then the subclass fields. The
        /// classified read runs even if the leaf read failed, and both results are merged so that
        /// errors from both parts are reported together.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            ValidatedUnpackResult failedAction = this.UnpackCommonFields(ref reader);
            failedAction.Append(this.UnpackClassifiedFields(reader));
            return failedAction;
        }
        
        /// <summary>
        /// Shared by ValidatedUnpack. Exceptions are not allowed to escape: they are turned into
        /// entries in the returned result.
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            Unpacker unpacker = new Unpacker();
            #region 分类属性段
            try
            {
                // On a subclass with a fixed leaf, a byte that decodes to a different leaf makes
                // the overridden setter throw. The catch below records that under "Leaf", just
                // like a failed read.
                this.Leaf = (SystemManagementLeaf)reader.ReadByte(); // PCDom.PackableBase.UnpackNormalField
            }
            catch(System.Exception ex)
            {
                unpacker.HandleException(ex,"Leaf",reader.BaseStream);
            }
            #endregion // 分类属性段
            return unpacker.Result;
        }
        
        /// <summary>
        /// Each subclass reads the bytes that follow the leaf and returns its own result.
        /// Subclasses with no extra fields read nothing and return an empty result.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        
        /// <summary>
        /// Factory that builds the subclass matching the leaf byte on the stream. The leaf is read
        /// here once, and the chosen instance's UnpackClassifiedFields continues from the byte
        /// right after it.
        /// </summary>
        public static ParentStructure StaticUnpack(IEndianBinaryReader reader)
        {
            Unpacker unpackStatus = new Unpacker();
            // Starting value kept if the read throws. No branch below matches PowerUp, so a failed
            // leaf read ends in the Default fallback with Leaf equal to PowerUp.
            SystemManagementLeaf leaf = SystemManagementLeaf.PowerUp;
            
            try
            {
                leaf = (SystemManagementLeaf)reader.ReadByte(); // PCDom.PackableBase.UnpackReadField
            }
            catch(System.Exception ex)
            {
                unpackStatus.HandleException(ex,"Leaf",reader.BaseStream);
            }

            // The try block exists only to pair with the finally block. Each branch returns from
            // inside it, so the error check below runs after the return value has already been
            // chosen.
            try
            {
                #region 读取子结构
                // Every branch follows the same steps: create the subclass, assign the leaf, read
                // that subclass's fields, merge its result into the shared status, and return the
                // instance.
                if (leaf == SystemManagementLeaf.SoftwareReset)
                {
                    SystemManagementRequestLeafAttributeSoftwareReset packable = new SystemManagementRequestLeafAttributeSoftwareReset();
                    // The value assigned equals the one the constructor already set, so the
                    // overridden setter accepts it without throwing and stores nothing.
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetSystemInformation)
                {
                    SystemManagementRequestLeafAttributeGetSystemInformation packable = new SystemManagementRequestLeafAttributeGetSystemInformation();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.SetChecksumType)
                {
                    SystemManagementRequestLeafAttributeSetChecksumType packable = new SystemManagementRequestLeafAttributeSetChecksumType();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetChecksumType)
                {
                    SystemManagementRequestLeafAttributeGetChecksumType packable = new SystemManagementRequestLeafAttributeGetChecksumType();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.SetFlowControl)
                {
                    SystemManagementRequestLeafAttributeSetFlowControl packable = new SystemManagementRequestLeafAttributeSetFlowControl();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetFlowControl)
                {
                    SystemManagementRequestLeafAttributeGetFlowControl packable = new SystemManagementRequestLeafAttributeGetFlowControl();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.SetLogLevel)
                {
                    SystemManagementRequestLeafAttributeSetLogLevel packable = new SystemManagementRequestLeafAttributeSetLogLevel();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetLogLevel)
                {
                    SystemManagementRequestLeafAttributeGetLogLevel packable = new SystemManagementRequestLeafAttributeGetLogLevel();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.SetPowerSaveConfiguration)
                {
                    SystemManagementRequestLeafAttributeSetPowerSaveConfiguration packable = new SystemManagementRequestLeafAttributeSetPowerSaveConfiguration();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetPowerSaveConfiguration)
                {
                    SystemManagementRequestLeafAttributeGetPowerSaveConfiguration packable = new SystemManagementRequestLeafAttributeGetPowerSaveConfiguration();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.SetUartBaudRate)
                {
                    SystemManagementRequestLeafAttributeSetUartBaudRate packable = new SystemManagementRequestLeafAttributeSetUartBaudRate();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetUartBaudRate)
                {
                    SystemManagementRequestLeafAttributeGetUartBaudRate packable = new SystemManagementRequestLeafAttributeGetUartBaudRate();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                // Of the subclasses defined in this file, this is the only branch whose
                // UnpackClassifiedFields consumes a further byte, which becomes its Type.
                if (leaf == SystemManagementLeaf.EnterUpgradeMode)
                {
                    SystemManagementRequestLeafAttributeEnterUpgradeMode packable = new SystemManagementRequestLeafAttributeEnterUpgradeMode();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.EnterFlashLinkMode)
                {
                    SystemManagementRequestLeafAttributeEnterFlashLinkMode packable = new SystemManagementRequestLeafAttributeEnterFlashLinkMode();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetFlashLinkInfo)
                {
                    SystemManagementRequestLeafAttributeGetFlashLinkInfo packable = new SystemManagementRequestLeafAttributeGetFlashLinkInfo();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetMacAndSIM)
                {
                    SystemManagementRequestLeafAttributeGetMacAndSIM packable = new SystemManagementRequestLeafAttributeGetMacAndSIM();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.GetBroadcastDevice)
                {
                    SystemManagementRequestLeafAttributeGetBroadcastDevice packable = new SystemManagementRequestLeafAttributeGetBroadcastDevice();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                if (leaf == SystemManagementLeaf.SetN25DeviceName)
                {
                    SystemManagementRequestLeafAttributeSetN25DeviceName packable = new SystemManagementRequestLeafAttributeSetN25DeviceName();
                    packable.Leaf = (SystemManagementLeaf)leaf;
                    unpackStatus.Result.Append(packable.UnpackClassifiedFields(reader));
                    return packable;
                }
                // Reached for any code not matched above, for example PowerUp or a value missing
                // from the comparisons. Default keeps the raw leaf code and reads no more bytes.
                SystemManagementRequestLeafAttributeDefault defaultPack = new SystemManagementRequestLeafAttributeDefault();
                defaultPack.Leaf = leaf;
                unpackStatus.Result.Append(defaultPack.UnpackClassifiedFields(reader));
                return defaultPack;
                #endregion // 读取子结构
            }
            finally
            {
                // Runs on every exit path, after the instance to return has been built. Errors
                // collected from either the leaf read or the subclass read are passed to
                // ThrowExceptionIfError before the caller receives the object.
                unpackStatus.Result.ThrowExceptionIfError();
            }
        }
        #endregion // IPackable实现
        #region 描述相关
        
        /// <summary>
        /// Prints only the leaf. Subclasses call this first and then print their own fields after
        /// it.
        /// </summary>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            PrintableBase.PrintField("Leaf", this.Leaf, builder, indent); // PCDom.PrintableBase.WriteDescriptionPrintEnum
        }
        #endregion // 描述相关
        #region 字节长度
        
        /// <summary>
        /// The common part is only the leaf, which is always one byte.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;
            
            // COMMON WalkerLengthActionEnum2.EnumLenth
            length += 1;
            
            return length;
        }
        
        /// <summary>
        /// Each subclass returns the number of bytes its Pack writes after the leaf.
        /// </summary>
        protected abstract int GetSpecificByteLength();
        
        /// <summary>
        /// Total length is the common length plus the specific length. For example, Default gives 1
        /// + 0 = 1, and EnterUpgradeMode gives 1 + 1 = 2, which matches the two bytes its Pack
        /// writes.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        
        /// <summary>
        /// The explicit interface member delegates to the public method. Subclasses re-implement
        /// the interface the same way, so the result is identical whichever route is used.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        #endregion // 字节长度
        
        /// <summary>
        /// Each subclass implements this by returning its typed CloneSpecific copy.
        /// </summary>
        public abstract object Clone();

    }
    #region 类描述器
    /// <summary>
    /// Describes the base class as a classified structure keyed by SystemManagementLeaf. The Leaf
    /// field descriptor passed to the base constructor is the classifier.
    /// </summary>
    internal class _SystemManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<SystemManagementRequestLeafAttribute, SystemManagementLeaf>, ICanGetSubStructurees
    {
        public _SystemManagementRequestLeafAttribute_Descriptor()
            : base("SystemManagementRequestLeafAttribute","System Management Request Leaf Attribute","", null, new SystemManagementRequestLeafAttribute_LeafFieldDescriptor())
        {}
        #region 重写ClassifiedDescriptorTemplate
        
        /// <summary>
        /// The only common field is Leaf. A new descriptor instance is created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                new SystemManagementRequestLeafAttribute_LeafFieldDescriptor(),};
        }
        #endregion // 重写ClassifiedDescriptorTemplate
        #region 重写StructureDescriptor
        
        /// <summary>
        /// Maps each leaf to the subclass that handles it, with Default listed first and given no
        /// key. This table and the comparisons in StaticUnpack are maintained separately, so a new
        /// leaf subclass must be added to both.
        /// </summary>
        public override IEnumerable<Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>> GetSubStructures()
        {
            return new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>[] {
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeDefault)),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeSoftwareReset), SystemManagementLeaf.SoftwareReset),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetSystemInformation), SystemManagementLeaf.GetSystemInformation),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeSetChecksumType), SystemManagementLeaf.SetChecksumType),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetChecksumType), SystemManagementLeaf.GetChecksumType),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeSetFlowControl), SystemManagementLeaf.SetFlowControl),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetFlowControl), SystemManagementLeaf.GetFlowControl),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeSetLogLevel), SystemManagementLeaf.SetLogLevel),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetLogLevel), SystemManagementLeaf.GetLogLevel),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration), SystemManagementLeaf.SetPowerSaveConfiguration),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetPowerSaveConfiguration), SystemManagementLeaf.GetPowerSaveConfiguration),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeSetUartBaudRate), SystemManagementLeaf.SetUartBaudRate),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetUartBaudRate), SystemManagementLeaf.GetUartBaudRate),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeEnterUpgradeMode), SystemManagementLeaf.EnterUpgradeMode),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeEnterFlashLinkMode), SystemManagementLeaf.EnterFlashLinkMode),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetFlashLinkInfo), SystemManagementLeaf.GetFlashLinkInfo),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetMacAndSIM), SystemManagementLeaf.GetMacAndSIM),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeGetBroadcastDevice), SystemManagementLeaf.GetBroadcastDevice),
                new Selvorio.MetaStructure.Framework.SubStructureDescriptor<SystemManagementLeaf>(typeof(SystemManagementRequestLeafAttributeSetN25DeviceName), SystemManagementLeaf.SetN25DeviceName),};
        }
        
        /// <summary>
        /// The interface version returns the same sequence, typed as the non-generic descriptor
        /// interface.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }
        #endregion // 重写StructureDescriptor
    }
    /// <summary>
    /// Gets and sets Leaf on behalf of the framework.
    /// </summary>
    internal class SystemManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<SystemManagementLeaf, SystemManagementRequestLeafAttribute>
    {
        public SystemManagementRequestLeafAttribute_LeafFieldDescriptor() : base("Leaf","Leaf", "")
        {}
        #region 重写FieldDescriptor
        
        public override SystemManagementLeaf GetValue(SystemManagementRequestLeafAttribute parent)
        {
            return parent.Leaf;
        }
        
        /// <summary>
        /// Assigns through the property, so on a subclass with a fixed leaf a different value
        /// throws, while on Default any value is stored.
        /// </summary>
        public override void SetValue(SystemManagementRequestLeafAttribute parent, SystemManagementLeaf value)
        {
            parent.Leaf = value;
        }
        #endregion // 重写FieldDescriptor
    }
    #endregion // 类描述器
    /// <summary>
    /// Fallback for leaf codes that no dedicated subclass handles. Leaf is not overridden here, so
    /// it can hold any value, and there are no fields after it.
    /// </summary>
    public class SystemManagementRequestLeafAttributeDefault : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeDefault>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeDefault()
        {
            // The base constructor has already set PowerUp, so this assignment hits the
            // unchanged-value check and raises no event.
            Leaf = SystemManagementLeaf.PowerUp;
        }
        // 默认方法
        public virtual bool Equals(SystemManagementRequestLeafAttributeDefault other)
        {
            // The cast plus the base. call binds to the base implementation without virtual
            // dispatch, so execution does not loop back into the override below; only the leaf
            // codes are compared.
            if (object.ReferenceEquals(other, null))
                return false;
            return base.Equals((SystemManagementRequestLeafAttribute)other);
        }
        
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // Matches only when other is a Default or a type derived from it. For example, a
            // Default whose Leaf is GetChecksumType is not equal to a GetChecksumType instance,
            // even though both leaf codes are the same.
            if (!object.ReferenceEquals(other, null) && typeof(SystemManagementRequestLeafAttributeDefault).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementRequestLeafAttributeDefault)other);
            return false;
        }
        // 默认方法
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Adds no bytes after the leaf.
            base.Pack(writer);
        }
        // 默认方法
        public SystemManagementRequestLeafAttributeDefault CloneSpecific()
        {
            SystemManagementRequestLeafAttributeDefault cloned = new SystemManagementRequestLeafAttributeDefault();
            // The leaf has to be copied because Default's leaf varies between instances, unlike
            // the fixed-leaf subclasses.
            cloned.Leaf = this.Leaf;
            return cloned;
        }
        // 默认方法
        protected override int GetSpecificByteLength()
        {
            // There are no fields after the leaf.
            return 0;
        }
        // 默认方法
        int IHasByteLength.IGetByteLength()
        {
            // Re-implementing the interface points it at the base GetByteLength, which then calls
            // this class's GetSpecificByteLength.
            return this.GetByteLength();
        }
        // 默认方法
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }
        // 默认方法
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Reads nothing, so the reader position is left exactly where the leaf read stopped.
            Unpacker unpackStatus = new Unpacker();
            return unpackStatus.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Metadata for Default, which exposes no fields beyond the shared leaf.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeDefault_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeDefault>
    {
        public _SystemManagementRequestLeafAttributeDefault_Descriptor()
            : base("SystemManagementRequestLeafAttributeDefault","System Management Request Leaf Attribute Default","")
        {}
        // 默认方法
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                };
        }
    }
    /// <summary>
    /// Request with no payload: its encoded form is just the EnterFlashLinkMode leaf byte.
    /// </summary>
    public class SystemManagementRequestLeafAttributeEnterFlashLinkMode : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeEnterFlashLinkMode>, IHasByteLength
    {
        #region 属性重写
        /// <summary>
        /// Pins the classifier. The getter reads the base value, and the setter never stores
        /// anything: it throws for any other leaf and silently ignores the same leaf.
        /// </summary>
        public override SystemManagementLeaf Leaf
        {
            get{ return base.Leaf;}
            set 
            { 
                // Assigning EnterFlashLinkMode again passes through, which is what StaticUnpack
                // and UnpackCommonFields rely on when they set the leaf they just read.
                if (value != SystemManagementLeaf.EnterFlashLinkMode)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EnterFlashLinkMode");
            }
        }
        #endregion // 属性重写
        
        public SystemManagementRequestLeafAttributeEnterFlashLinkMode()
        {
            // Writes through base.Leaf to get past the guarded override. Because the value changes
            // from PowerUp, this raises a change event.
            base.Leaf = SystemManagementLeaf.EnterFlashLinkMode;
        }
        // 默认方法
        public virtual bool Equals(SystemManagementRequestLeafAttributeEnterFlashLinkMode other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            // Calls the base implementation directly, so only the leaf codes are compared and
            // there is no recursion into the override.
            return base.Equals((SystemManagementRequestLeafAttribute)other);
        }
        
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // Instances of other subclasses, Default included, never compare equal to this type.
            if (!object.ReferenceEquals(other, null) && typeof(SystemManagementRequestLeafAttributeEnterFlashLinkMode).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementRequestLeafAttributeEnterFlashLinkMode)other);
            return false;
        }
        // 默认方法
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }
        // 默认方法
        public SystemManagementRequestLeafAttributeEnterFlashLinkMode CloneSpecific()
        {
            // Nothing needs copying, because the constructor fixes the leaf and the class has no
            // other state.
            SystemManagementRequestLeafAttributeEnterFlashLinkMode cloned = new SystemManagementRequestLeafAttributeEnterFlashLinkMode();
            return cloned;
        }
        // 默认方法
        protected override int GetSpecificByteLength()
        {
            // The encoded form is the leaf byte alone.
            return 0;
        }
        // 默认方法
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        // 默认方法
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }
        // 默认方法
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Consumes no bytes.
            Unpacker unpackStatus = new Unpacker();
            return unpackStatus.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Metadata for EnterFlashLinkMode, with no fields of its own.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeEnterFlashLinkMode_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeEnterFlashLinkMode>
    {
        public _SystemManagementRequestLeafAttributeEnterFlashLinkMode_Descriptor()
            : base("SystemManagementRequestLeafAttributeEnterFlashLinkMode","System Management Request Leaf Attribute Enter Flash Link Mode","")
        {}
        // 默认方法
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                };
        }
    }
    /// <summary>
    /// Request that carries one extra byte, the upgrade Type, after the EnterUpgradeMode leaf.
    /// </summary>
    public class SystemManagementRequestLeafAttributeEnterUpgradeMode : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeEnterUpgradeMode>, IHasByteLength
    {
        #region 字段及支持该字段的属性或方法
        /// <summary>
        /// Uart is the value used when no type is given and when a fresh instance is created for
        /// unpacking.
        /// </summary>
        private AcmUpgradeType type = AcmUpgradeType.Uart;
        
        // 属性定义
        public AcmUpgradeType Type
        {
            get { return type; }
            set
            {
                // Unchanged values are skipped, so no event fires.
                if (value == Type)
                    return;
                type = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
            }
        }
        #endregion // 字段及支持该字段的属性或方法
        
        public SystemManagementRequestLeafAttributeEnterUpgradeMode()
        {
            base.Leaf = SystemManagementLeaf.EnterUpgradeMode;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the leaf is set before Type is assigned.
        /// </summary>
        public SystemManagementRequestLeafAttributeEnterUpgradeMode(AcmUpgradeType type):this()
        {
            this.Type = type;
        }
        #region 属性重写
        public override SystemManagementLeaf Leaf
        {
            get{ return base.Leaf;}
            set 
            { 
                // The same pinning as the other fixed-leaf subclasses: only EnterUpgradeMode is
                // accepted, and it is ignored.
                if (value != SystemManagementLeaf.EnterUpgradeMode)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EnterUpgradeMode");
            }
        }
        #endregion // 属性重写
        #region 重写Object
        public virtual bool Equals(SystemManagementRequestLeafAttributeEnterUpgradeMode other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            
            // Equal only when both the leaf and the upgrade type match.
            return base.Equals((SystemManagementRequestLeafAttribute)other) &&
            this.Type.Equals(other.Type);
        }
        
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // Requires other to be this type or a subclass of it before the field comparison runs.
            if (!object.ReferenceEquals(other, null) && typeof(SystemManagementRequestLeafAttributeEnterUpgradeMode).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementRequestLeafAttributeEnterUpgradeMode)other);
            return false;
        }
        #endregion // 重写Object
        
        #region IPackable实现
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Written as one byte right after the leaf, giving a two-byte message. For example,
            // Uart is followed by its byte value.
            writer.Write((byte)this.Type);
        }
        
        public SystemManagementRequestLeafAttributeEnterUpgradeMode CloneSpecific()
        {
            SystemManagementRequestLeafAttributeEnterUpgradeMode cloned = new SystemManagementRequestLeafAttributeEnterUpgradeMode();
            // Only Type needs copying; the clone's constructor has already set the leaf.
            cloned.Type = (AcmUpgradeType)this.Type;
            return cloned;
        }
        
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            
            // OTHER WalkerLengthActionEnum2.EnumLenth
            length += 1;
            
            return length;
        }
        
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            // The upgrade type is printed after the leaf line.
            PrintableBase.PrintField("Type", this.Type, builder, indent); // PCDom.PrintableBase.WriteDescriptionPrintEnum
        }
        
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            Unpacker unpackStatus = new Unpacker();
            #region 读取子结构
            try
            {
                // Reads the byte that follows the leaf. If the read fails, Type keeps its previous
                // value and the error is recorded under "Type".
                this.Type = (AcmUpgradeType)reader.ReadByte(); // PCDom.PackableBase.UnpackNormalField
            }
            catch(System.Exception ex)
            {
                unpackStatus.HandleException(ex,"Type",reader.BaseStream);
            }
            #endregion // 读取子结构
            return unpackStatus.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
        #endregion // IPackable实现
    }
    /// <summary>
    /// Metadata for EnterUpgradeMode, exposing Type as its only field.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeEnterUpgradeMode_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeEnterUpgradeMode>
    {
        public _SystemManagementRequestLeafAttributeEnterUpgradeMode_Descriptor()
            : base("SystemManagementRequestLeafAttributeEnterUpgradeMode","System Management Request Leaf Attribute Enter Upgrade Mode","")
        {}
        #region 重写StructureDescriptor
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new SystemManagementRequestLeafAttributeEnterUpgradeMode_TypeFieldDescriptor(),};
        }
        #endregion // 重写StructureDescriptor
    }
    /// <summary>
    /// Gets and sets Type through the property, so change notification still applies.
    /// </summary>
    internal class SystemManagementRequestLeafAttributeEnterUpgradeMode_TypeFieldDescriptor : FieldDescriptor<AcmUpgradeType, SystemManagementRequestLeafAttributeEnterUpgradeMode>
    {
        public SystemManagementRequestLeafAttributeEnterUpgradeMode_TypeFieldDescriptor() : base("Type","Type", "")
        {}
        #region 重写FieldDescriptor
        
        public override AcmUpgradeType GetValue(SystemManagementRequestLeafAttributeEnterUpgradeMode parent)
        {
            return parent.Type;
        }
        
        public override void SetValue(SystemManagementRequestLeafAttributeEnterUpgradeMode parent, AcmUpgradeType value)
        {
            parent.Type = value;
        }
        #endregion // 重写FieldDescriptor
    }
    /// <summary>
    /// Request with no payload: its encoded form is just the GetBroadcastDevice leaf byte.
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetBroadcastDevice : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetBroadcastDevice>, IHasByteLength
    {
        #region 属性重写
        public override SystemManagementLeaf Leaf
        {
            get{ return base.Leaf;}
            set 
            { 
                // Any leaf other than GetBroadcastDevice throws. The same value is accepted
                // without being stored.
                if (value != SystemManagementLeaf.GetBroadcastDevice)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBroadcastDevice");
            }
        }
        #endregion // 属性重写
        
        public SystemManagementRequestLeafAttributeGetBroadcastDevice()
        {
            // Bypasses the guarded override to store the fixed leaf.
            base.Leaf = SystemManagementLeaf.GetBroadcastDevice;
        }
        // 默认方法
        public virtual bool Equals(SystemManagementRequestLeafAttributeGetBroadcastDevice other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return base.Equals((SystemManagementRequestLeafAttribute)other);
        }
        
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // A Default instance holding GetBroadcastDevice still compares unequal, because the
            // runtime type check fails first.
            if (!object.ReferenceEquals(other, null) && typeof(SystemManagementRequestLeafAttributeGetBroadcastDevice).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementRequestLeafAttributeGetBroadcastDevice)other);
            return false;
        }
        // 默认方法
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }
        // 默认方法
        public SystemManagementRequestLeafAttributeGetBroadcastDevice CloneSpecific()
        {
            // The new instance already carries the fixed leaf, and there is nothing else to copy.
            SystemManagementRequestLeafAttributeGetBroadcastDevice cloned = new SystemManagementRequestLeafAttributeGetBroadcastDevice();
            return cloned;
        }
        // 默认方法
        protected override int GetSpecificByteLength()
        {
            // One byte in total once the leaf is counted.
            return 0;
        }
        // 默认方法
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        // 默认方法
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }
        // 默认方法
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Leaves the reader just after the leaf byte.
            Unpacker unpackStatus = new Unpacker();
            return unpackStatus.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Metadata for GetBroadcastDevice, with no fields of its own.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeGetBroadcastDevice_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetBroadcastDevice>
    {
        public _SystemManagementRequestLeafAttributeGetBroadcastDevice_Descriptor()
            : base("SystemManagementRequestLeafAttributeGetBroadcastDevice","System Management Request Leaf Attribute Get Broadcast Device","")
        {}
        // 默认方法
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                };
        }
    }
    /// <summary>
    /// Request with no payload: its encoded form is just the GetChecksumType leaf byte.
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetChecksumType : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetChecksumType>, IHasByteLength
    {
        #region 属性重写
        public override SystemManagementLeaf Leaf
        {
            get{ return base.Leaf;}
            set 
            { 
                // Rejects every other leaf. Re-assigning GetChecksumType is a no-op.
                if (value != SystemManagementLeaf.GetChecksumType)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetChecksumType");
            }
        }
        #endregion // 属性重写
        
        public SystemManagementRequestLeafAttributeGetChecksumType()
        {
            // Set through base.Leaf, because the override's setter discards values.
            base.Leaf = SystemManagementLeaf.GetChecksumType;
        }
        // 默认方法
        public virtual bool Equals(SystemManagementRequestLeafAttributeGetChecksumType other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return base.Equals((SystemManagementRequestLeafAttribute)other);
        }
        
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // Equality requires this type or a derived type, then falls through to the leaf-only
            // comparison.
            if (!object.ReferenceEquals(other, null) && typeof(SystemManagementRequestLeafAttributeGetChecksumType).IsAssignableFrom(other.GetType()))
                return Equals((SystemManagementRequestLeafAttributeGetChecksumType)other);
            return false;
        }
        // 默认方法
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }
        // 默认方法
        public SystemManagementRequestLeafAttributeGetChecksumType CloneSpecific()
        {
            // A fresh instance is a full copy, since the leaf is fixed and there are no other
            // fields.
            SystemManagementRequestLeafAttributeGetChecksumType cloned = new SystemManagementRequestLeafAttributeGetChecksumType();
            return cloned;
        }
        // 默认方法
        protected override int GetSpecificByteLength()
        {
            // Contributes nothing beyond the shared one-byte leaf.
            return 0;
        }
        // 默认方法
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        // 默认方法
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }
        // 默认方法
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // No bytes are read and the returned result contains no errors.
            Unpacker unpackStatus = new Unpacker();
            return unpackStatus.Result;
        }
        
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Metadata for GetChecksumType.
    /// </summary>
    internal class _SystemManagementRequestLeafAttributeGetChecksumType_Descriptor : StructureDescriptor<SystemManagementRequestLeafAttributeGetChecksumType>
    {
        public _SystemManagementRequestLeafAttributeGetChecksumType_Descriptor()
            : base("SystemManagementRequestLeafAttributeGetChecksumType","System Management Request Leaf Attribute Get Checksum Type","")
        {}
        // 默认方法
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // An empty field list, because every byte of this request belongs to the shared leaf.
            return new IFieldDescriptor[] {
                };
        }
    }
}
