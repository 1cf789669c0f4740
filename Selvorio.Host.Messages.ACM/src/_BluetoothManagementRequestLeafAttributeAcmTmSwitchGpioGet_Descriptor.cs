/*
 * Describes AcmTmSwitchGpioGet to the metadata framework as a structure with no fields of its own,
 * matching its zero specific byte length and its unpack step that reads nothing.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// 内部类，反映BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet的元数据。
    /// 注意：这个类的作用是用来在原有的BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet类上挂载
    /// 元数据的信息，而不引入特别的属性语法，这是保证向下兼容的重要手段。
    /// 另外，模块可以参考这里的写法去为其它类型挂载元数据。
    /// </summary>
    internal class _BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet>
    {

        public _BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet_Descriptor()
            : base("BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet", "Bluetooth Management Request Leaf Attribute  Acm Tm Switch Gpio Get", "", null)
        {
        }

        /// <summary>
        /// Empty because the Leaf classifier is listed as a common field by the parent classified
        /// descriptor, not by each subtype.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{};
        }

    }
}
