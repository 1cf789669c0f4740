/*
 * Byte codes 1 to 5 selecting what a BLE discovery targets: all services, services by UUID,
 * included services, characteristics, or characteristic descriptors. The value 0 is unnamed.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    
    public enum BleDiscoverType : byte
    {
        
        ServiceAll = 1,
        
        ServiceByUuid = 2,
        
        IncludedServices = 3,
        
        Characteristics = 4,
        
        CharacteristicDescriptors = 5,
    }
}
