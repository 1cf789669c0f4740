/*
 * Tells the MetaStructure framework about the SetBtDiscoverability leaf attribute: its name, its
 * display name and its single field. The field descriptor gets and sets BtDiscoverability on a
 * given instance. It declares a 0 to 1 range with default 1 and offers that default untyped
 * through IDefaultValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Pipes;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using Selvorio.MetaStructure;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	internal class _BluetoothManagementRequestLeafAttributeSetBtDiscoverability_Descriptor
		: Selvorio.MetaStructure.Framework.StructureDescriptor<BluetoothManagementRequestLeafAttributeSetBtDiscoverability>
	{
		public _BluetoothManagementRequestLeafAttributeSetBtDiscoverability_Descriptor()
			: base("BluetoothManagementRequestLeafAttributeSetBtDiscoverability", "Bluetooth Management Request Leaf Attribute  Set Bt Discoverability", "", null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// One entry, for the single byte the class packs and unpacks.
			return new IFieldDescriptor[] {
				new BluetoothManagementRequestLeafAttributeSetBtDiscoverability_BtDiscoverabilityFieldDescriptor(),
			};
		}
	}

	internal class BluetoothManagementRequestLeafAttributeSetBtDiscoverability_BtDiscoverabilityFieldDescriptor
		: FieldDescriptor<sbyte, BluetoothManagementRequestLeafAttributeSetBtDiscoverability>, IDefaultValue
	{
		public BluetoothManagementRequestLeafAttributeSetBtDiscoverability_BtDiscoverabilityFieldDescriptor()
			: base("BtDiscoverability", "Bt Discoverability", "")
		{
		}
		/// <summary>
		/// Boxes the typed default, so callers holding only IDefaultValue get 1 as an object.
		/// </summary>
		object IDefaultValue.IDefaultValue { get { return this.DefaultValue; } }
		public override bool HasMinimumValue { get { return true; } }
		public override sbyte MinimumValue { get { return 0; } }
		public override bool HasMaximumValue { get { return true; } }
		/// <summary>
		/// Maximum 1 and minimum 0 are metadata for framework consumers; the setter on the class
		/// accepts any sbyte.
		/// </summary>
		public override sbyte MaximumValue { get { return 1; } }
		public override bool HasDefaultValue { get { return true; } }
		public override sbyte DefaultValue { get { return 1; } }
		public override sbyte GetValue(BluetoothManagementRequestLeafAttributeSetBtDiscoverability parent)
		{
			return parent.BtDiscoverability;
		}
		public override void SetValue(BluetoothManagementRequestLeafAttributeSetBtDiscoverability parent, sbyte value)
		{
			// Setting through the property raises PropertyChanged only when the value differs.
			parent.BtDiscoverability =
				value;
		}
	}
}
