/*
 * Describes one sub-structure choice: the type to use for a given classifier value, or a default
 * choice marked by IsDefault. The values are set once in a constructor, and the private setters
 * keep them fixed afterwards.
 */
using System;

namespace Selvorio.MetaStructure.Framework
{
    public class SubStructureDescriptor<TClassifier> : ISubStructureDescriptor where TClassifier : struct
    {
        public bool IsDefault
        {
            get { return isDefault; }
            private set { isDefault = value; }
        }

        public TClassifier ClassifierValue
        {
            get { return classifierValue; }
            private set { classifierValue = value; }
        }

        public Type TargetType
        {
            get { return targetType; }
            private set { targetType = value; }
        }

        private bool isDefault;
        private TClassifier classifierValue;
        private Type targetType;

        /// <summary>
        /// Boxes the typed classifier so ISubStructureDescriptor users can read it without knowing
        /// TClassifier.
        /// </summary>
        object ISubStructureDescriptor.ClassifierValue
        {
            get { return ClassifierValue; }
        }

        /// <summary>
        /// A default entry: IsDefault is true and ClassifierValue is default(TClassifier), for
        /// example 0 for an int classifier.
        /// </summary>
        public SubStructureDescriptor(Type target)
        {
            IsDefault = true;
            ClassifierValue = default(TClassifier);
            TargetType = target;
        }

        public SubStructureDescriptor(Type target, TClassifier classifierValue)
        {
            IsDefault = false;
            ClassifierValue = classifierValue;
            TargetType = target;
        }

    }
}
