using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Base of the settings classes that are kept in an XML file. The file holds the public
    /// read/write properties and public fields of the derived class, as XmlSerializer writes them;
    /// members marked [TestSettingsSerialization(false)] are left out.
    /// </summary>
    public class SettingsHolderBase
    {
        private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// The folder of the running application, always ending in a directory separator, so a
        /// file name can be appended with +.
        /// </summary>
        public static string ApplicationBasePath
        {
            get
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path += Path.DirectorySeparatorChar;
                }
                return path;
            }
        }

        /// <summary>
        /// The settings file; a relative name is taken from ApplicationBasePath.
        /// </summary>
        protected string SettingsFileName { get; set; }

        public SettingsHolderBase()
        {
        }

        /// <summary>
        /// Names the settings file; nothing is read until Reload.
        /// </summary>
        public SettingsHolderBase(string file)
        {
            SettingsFileName = file;
        }

        private string FullFileName
        {
            get
            {
                if (string.IsNullOrEmpty(SettingsFileName))
                {
                    throw new SelvorioInvalidOperationException("No settings file name is set for " + GetType().Name);
                }
                return Path.IsPathRooted(SettingsFileName) ? SettingsFileName : Path.Combine(ApplicationBasePath, SettingsFileName);
            }
        }

        private static bool IsSerialized(MemberInfo member)
        {
            var attr = (TestSettingsSerializationAttribute)Attribute.GetCustomAttribute(member, typeof(TestSettingsSerializationAttribute));
            return attr == null || attr.ShouldSerialize;
        }

        /// <summary>
        /// The members kept in the file: public instance fields that can be written, and public
        /// properties with a public getter and setter.
        /// </summary>
        private IEnumerable<MemberInfo> SettingMembers()
        {
            Type t = GetType();
            IEnumerable<MemberInfo> fields = t.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => !f.IsInitOnly && !f.IsLiteral);
            IEnumerable<MemberInfo> properties = t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null && p.GetSetMethod() != null);
            return fields.Concat(properties).Where(IsSerialized);
        }

        private XmlSerializer Serializer()
        {
            Type t = GetType();
            lock (serializers)
            {
                XmlSerializer s;
                if (!serializers.TryGetValue(t, out s))
                {
                    // Members marked [TestSettingsSerialization(false)] are ignored.
                    var overrides = new XmlAttributeOverrides();
                    foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.Instance)
                        .Where(m => (m is FieldInfo || m is PropertyInfo) && !IsSerialized(m)))
                    {
                        overrides.Add(m.DeclaringType, m.Name, new XmlAttributes { XmlIgnore = true });
                    }
                    s = new XmlSerializer(t, overrides);
                    serializers[t] = s;
                }
                return s;
            }
        }

        /// <summary>
        /// Writes these settings to the settings file, replacing it.
        /// </summary>
        public void Save()
        {
            string file = FullFileName;
            string dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                Serializer().Serialize(stream, this);
            }
        }

        /// <summary>
        /// Reads the settings file into this object. Without a file the current values stay.
        /// </summary>
        /// <exception cref="SettingLoadException">The file is not a valid settings file for this class.</exception>
        protected void Reload()
        {
            string file = FullFileName;
            if (!File.Exists(file))
            {
                return;
            }
            object loaded;
            try
            {
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    loaded = Serializer().Deserialize(stream);
                }
            }
            catch (InvalidOperationException e)
            {
                // XmlSerializer reports malformed or mismatched XML this way.
                throw new SettingLoadException(string.Format("Cannot load settings file {0}: {1}",
                    file, e.InnerException != null ? e.InnerException.Message : e.Message));
            }

            foreach (MemberInfo m in SettingMembers())
            {
                FieldInfo f = m as FieldInfo;
                if (f != null)
                {
                    f.SetValue(this, f.GetValue(loaded));
                }
                else
                {
                    PropertyInfo p = (PropertyInfo)m;
                    p.SetValue(this, p.GetValue(loaded, null), null);
                }
            }
        }
    }
}
