/*
 * Describes the shape of AcmVersion to the metadata framework as a bit structure with three byte
 * fields. The fields are listed in the order Pack and ValidatedUnpack handle them, and each field
 * descriptor gets or sets one property on the AcmVersion it is given. The defaults declared for
 * Ver (1) and Reseved (0) match the AcmVersion constructor. CFM declares no default of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;


namespace Selvorio.Host.Messages.ACM
{
   internal class _AcmVersion_Descriptor
      : StructureDescriptor<AcmVersion>
   {
      public _AcmVersion_Descriptor()
         : base("AcmVersion", "ACM Version", "")
      {
      }

      /// <summary>
      /// True because all three fields share one packed byte instead of taking whole bytes each.
      /// </summary>
      public override bool IsBitStructure
      {
         get { return true; }
      }

      public override IEnumerable<IFieldDescriptor> GetFields()
      {
         // The order here follows the order in which AcmVersion packs and unpacks its fields.
         var r = new IFieldDescriptor[]
         {
            new AcmVersion_VerFieldDescriptor(),
            new AcmVersion_ResevedFieldDescriptor(),
            new AcmVersion_CFMFieldDescriptor(),
         };

         return r;
      }
   }

   internal class AcmVersion_VerFieldDescriptor
      : FieldDescriptor<byte, AcmVersion>, IDefaultValue
   {
      public AcmVersion_VerFieldDescriptor()
         : base("Ver", "Version", "")
      {
      }

      object IDefaultValue.IDefaultValue
      {
         get { return DefaultValue; }
      }

      public override bool HasDefaultValue
      {
         get { return true; }
      }

      public override byte DefaultValue
      {
         get
         {
            // Must agree with the ver = 1 set in the AcmVersion constructor, or a default-built
            // instance and the reported default will differ.
            byte r = 1;
            return r;
         }
      }

      public override byte GetValue(AcmVersion parent)
      {
         return parent.Ver;
      }

      public override void SetValue(AcmVersion parent, byte value)
      {
         parent.Ver = value;
      }
   }

   internal class AcmVersion_ResevedFieldDescriptor
      : FieldDescriptor<byte, AcmVersion>, IDefaultValue
   {
      public AcmVersion_ResevedFieldDescriptor()
         : base("Reseved", "Reseved", "")
      {
      }

      object IDefaultValue.IDefaultValue
      {
         get { return DefaultValue; }
      }

      public override bool HasDefaultValue
      {
         get { return true; }
      }

      public override byte DefaultValue
      {
         get
         {
            // Matches the reseved = 0 set in the AcmVersion constructor.
            byte r = 0;
            return r;
         }
      }

      public override byte GetValue(AcmVersion parent)
      {
         return parent.Reseved;
      }

      public override void SetValue(AcmVersion parent, byte value)
      {
         parent.Reseved = value;
      }
   }

   /// <summary>
   /// Unlike the other two field descriptors, this one does not implement IDefaultValue and
   /// overrides no default.
   /// </summary>
   internal class AcmVersion_CFMFieldDescriptor
      : FieldDescriptor<byte, AcmVersion>
   {
      public AcmVersion_CFMFieldDescriptor()
         : base("CFM", "Confirmation flag", "")
      {
      }

      public override byte GetValue(AcmVersion parent)
      {
         return parent.CFM;
      }

      public override void SetValue(AcmVersion parent, byte value)
      {
         parent.CFM = value;
      }
   }
}
