using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Selvorio.MetaStructure.Framework.WellKnownTypeDesc;
using Utilities;

namespace Selvorio.MetaStructure.Framework
{
    /// <summary>
    /// Registry of the built-in address and tag types, filled lazily on first lookup and never
    /// cleared afterwards.
    /// </summary>
    public static class WellKnownTypeDescriptors
    {
		/// <summary>
		/// Stays null until Initialize runs; the null check there, made under initLock, guards
		/// against filling it twice.
		/// </summary>
		private static HashSet<IStructureDescriptor> descs = null;

		private static readonly object initLock = new object ();

		public static IEnumerable<Type> GetAllTypes ()
		{
			Initialize ();

			// Sorted by ShortName so callers get a stable order regardless of hash set
			// enumeration.
			return descs.OrderBy (d => d.ShortName).Select (t => t.Type);
		}

		public static IEnumerable<string> GetAllTypeNames ()
		{
			Initialize ();

			return descs.OrderBy (d => d.ShortName).Select (t => t.ShortName);
		}

		public static IStructureDescriptor GetDescriptor (Type type)
		{
			Initialize ();

			// Returns null when the type was never registered.
			return descs.FirstOrDefault (d => d.Type == type);
		}

		public static IStructureDescriptor GetDescriptor (string typeName)
		{
			Initialize ();

			// Match is exact and case-sensitive; an unknown name gives null.
			return descs.FirstOrDefault (d => d.ShortName == typeName); 
		}

		public static Type GetType (string typeName)
		{
			// An unknown name makes GetDescriptor return null, so this line throws
			// NullReferenceException.
			return GetDescriptor (typeName).Type;
		}

        /// <summary>
        /// Must be called before accessing descs
        /// </summary>
        private static void Initialize ()
        {
            // The null check and the filling below run under initLock, so a thread arriving
            // while the set is filled waits until it is complete.
            lock (initLock)
            {
            if (descs != null)
            {
                return;
            }

            // create hashset
            descs = new HashSet<IStructureDescriptor> ();

            // register descriptors
            Register<MacAddress, MacAddressDescriptor> ();
            // Each registration validates its type first, so a type without a matching Parse,
            // ToString and Clone stops the whole registry from initializing.
            Register<IpAddress, IpAddressDescriptor> ();
            Register<Ipv6Address, Ipv6AddressDescriptor> ();
            Register<VlanTag, VlanTagDescriptor> ();
            Register<PortLabel, PortLabelDescriptor> ();
            }
        }

        /// <summary>
        /// Register a new type with its descriptor and do basic validation of the type.
        /// </summary>
        /// <typeparam name="TType">The class.</typeparam>
        /// <typeparam name="TDescriptorType">The descriptor of the class.</typeparam>
        private static void Register<TType, TDescriptorType> ()
            where TType : IEndianPackable, ICloneable, IHasByteLength, new ()
            where TDescriptorType : WellKnownStructureDescriptorBase<TType>, new ()
        {
            // validate the data type
            ValidateWellKnownType<TType> ();

            var desc = new TDescriptorType ();
            // The set uses the descriptor's own equality, so a second registration of the same
            // descriptor may be dropped silently.
            descs.Add (desc);
        }

        private static void ValidateWellKnownType<T>()
            where T : new()
        {
            Type type = typeof(T);

            // verify that we can round-trip the Parse/ToString
            var parseMethod = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static);
            // Only the first parameter is checked, so Parse(string, ...) overloads with extra
            // parameters also pass here.
            if (parseMethod == null ||
                (parseMethod.ReturnType != type) ||
                (!parseMethod.GetParameters().Any()) ||
                (parseMethod.GetParameters()[0].ParameterType != typeof(string)))
            {
                throw new InvalidOperationException(
                    String.Format("Well-known type {0} does not have a Parse method", type.Name));
            }

            // The round trip is checked only on a default-constructed instance, not on arbitrary
            // values.
            T instance = new T();

            // An exception thrown inside Parse arrives wrapped in a TargetInvocationException.
            var obj = parseMethod.Invoke(null, new object[] { instance.ToString() });

            // Relies on T overriding Equals; with reference equality a fresh parsed object never
            // matches and registration throws.
            if (!EqualityComparer<T>.Default.Equals (instance, (T)obj))
            {
                throw new InvalidOperationException(
                    String.Format("Well-known type {0} Parse/ToString/Equals are not in sync", type.Name));
            }

            // verify Clone
            MethodInfo cloneMethod = type.GetMethod("Clone", BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance);
            // DeclaredOnly requires Clone to be declared on the type itself, not inherited, and it
            // must return that exact type.
            if ((cloneMethod == null) ||
                (cloneMethod.ReturnType != type) ||
                (cloneMethod.GetParameters().Any()))
            {
                throw new InvalidOperationException(
                    String.Format("Well-known type {0} does not have a Clone method of its own type", type.Name));
            }
        }
    }
}
