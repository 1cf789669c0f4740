/*
 * Lists the named values of CharacteristicsProperties for the MetaStructure framework over a Byte
 * underlying type. Unlike the other enum descriptors here, it passes true as the last constructor
 * argument, and its entries are single bits.
 */
using System;
using System.Collections.Generic;

using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
    internal class _CharacteristicsProperties_Descriptor : EnumDescriptor<CharacteristicsProperties, Byte>, IGetEntries
    {
        public _CharacteristicsProperties_Descriptor()
         : base(@"CharacteristicsProperties",
                @"Characteristics Properties",
                @"", true)
        {
        }

           public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
           {
               // Each value is a distinct power of two from 1 to 128, so properties combine by
               // bitwise OR into one byte; for example, Read (2) with Notify (16) gives 18, and
               // all eight together give 255.
               return new []{ 
                   new EnumEntryDescriptor<Byte> ( "Broadcast", "Broadcast" , @"", 1, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "Read", "Read" , @"", 2, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "WriteNoResponse", "Write No Response" , @"", 4, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "Write", "Write" , @"", 8, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "Notify", "Notify" , @"", 16, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "Indicate", "Indicate" , @"", 32, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "Authenticate", "Authenticate" , @"", 64, EnumEntryOptions.None ),
               new EnumEntryDescriptor<Byte> ( "ExtendedProperties", "Extended Properties" , @"", 128, EnumEntryOptions.None ),
               };
          }

          /// <summary>
          /// Returns the same entries through the non-generic interface for callers that do not
          /// know the Byte type.
          /// </summary>
          IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries() {return GetEntries();}
    }
}
