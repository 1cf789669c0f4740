using System.Collections.Generic;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
	/// <summary>
	/// Describes a custom type that consists of @optionally many possible messages, that are distinguished by the value of the
	/// classifier field.
	/// </summary>
	/// <typeparam name="TClassifier">The classifier type.</typeparam>
	public abstract class ClassifiedStructureDescriptor<TStruct, TClassifier> : CustomTypeDescriptor<TStruct>, IClassifiedStructureDescriptor
		where TClassifier : struct
	{
		/// <summary>
		/// Both values are kept as given; nothing here checks that the classifier field appears in
		/// any substructure.
		/// </summary>
		public ILengthFieldInfo LengthFieldInfo { get; private set; }
		public FieldDescriptor<TClassifier> ClassifierField { get; private set; }

		IFieldDescriptor IClassifiedStructureDescriptor.ClassifierField { get { return this.ClassifierField; } }

		public ClassifiedStructureDescriptor(string shortName, string longName, string description,
			ILengthFieldInfo lengthFieldInfo, FieldDescriptor<TClassifier> classifierField)
			: base(shortName, longName, description)
		{
			this.LengthFieldInfo = lengthFieldInfo;
			this.ClassifierField = classifierField;
		}

		/// <summary>
		/// Gets a list of all of the known subclasses of this.
		/// </summary>
		public abstract IEnumerable<SubStructureDescriptor<TClassifier>> GetSubStructures();

		/// <summary>
		/// Gets a list of all of the fields that are in the body (not the header or classifier-specific parts).
		/// </summary>
		public abstract IEnumerable<IFieldDescriptor> GetCommonFields();

		/// <summary>
		/// Re-yields each item so the typed sequence can be exposed through the non-generic
		/// interface without creating a new list.
		/// </summary>
		IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
		{
			foreach (var sub in this.GetSubStructures())
			{
				yield return sub;
			}
		}
	}
}
