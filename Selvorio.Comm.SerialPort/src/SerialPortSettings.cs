using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Selvorio.Comm.SerialPort
{
    /// <summary>
    /// A collection of serial port definitions.
    /// </summary>
    public class SerialPortSettings
    {
        /// <summary>
        /// Default name of the configuration file.
        /// </summary>
        private const string FileName = @"SerialPortList.atpConfig";

        /// <summary>
        /// Load clears and refills this same list, so references held to Ports stay valid across
        /// loads.
        /// </summary>
        private List<SerialPortBase> _ports;

        /// <summary>
        /// Collection of serial ports defined in this settings holder.
        /// </summary>
        public List<SerialPortBase> Ports
        {
            get { return _ports; }
            private set { _ports = value; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SerialPortSettings"/> object.
        /// </summary>
        public SerialPortSettings()
        {
            Ports = new List<SerialPortBase>();
        }

        /// <summary>
        /// Saves the settings to the current user's profile.
        /// </summary>
        public void Save()
        {
            // The default file lives under the application base path, not a per-user folder.
            Save(new FileInfo(GetDefaultSettingsFile()));
        }

        /// <summary>
        /// Saves the settings to the specified directory.
        /// </summary>
        /// <param name="directory">The directory into which to save the settings file.</param>
        /// <remarks>
        /// The settings is save with the default extension into the default file name within the specified directory.
        /// </remarks>
        public void Save(DirectoryInfo directory)
        {
            // Uses the same literal as FileName; keep the two in step or Save and Load will
            // disagree.
            Save(new FileInfo(System.IO.Path.Combine(directory.FullName, @"SerialPortList.atpConfig")));
        }

        /// <summary>
        /// Saves the settings to the specified file.
        /// </summary>
        /// <param name="file">The file where to store the settings.</param>
        public void Save(FileInfo file)
        {
            // XmlTextWriter creates or overwrites the file; a missing directory or locked file
            // throws here.
            using (var writer = new XmlTextWriter(file.FullName, Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;

                // A single root element wraps all ports, which Load relies on when scanning for
                // SerialPort elements.
                writer.WriteStartElement("SerialPortList");

                foreach (var serialPort in Ports)
                {
                    // Each port writes its own element, so the file format is defined by the port
                    // types.
                    serialPort.ToXml(writer);
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Loads the settings from the specified directory.
        /// </summary>
        /// <param name="directory">The directory from which to load the settings.</param>
        /// <remarks>
        /// The settings is loaded from the default file name within the specified directory.
        /// </remarks>
        public void Load(DirectoryInfo directory)
        {
            Load(new FileInfo(System.IO.Path.Combine(directory.FullName, @"SerialPortList.atpConfig")));
        }

        /// <summary>
        /// Loads the settings from the current user's profile.
        /// </summary>
        public void Load()
        {
            Load(new FileInfo(GetDefaultSettingsFile()));
        }

        /// <summary>
        /// Loads the settings from the specified file.
        /// </summary>
        /// <param name="file">The file from which to load the settings.</param>
        public void Load(FileInfo file)
        {
            // Ports is emptied before the existence check, so loading a missing file leaves an
            // empty list rather than stale entries.
            Ports.Clear();

            if (file.Exists)
            {
                using (var reader = new XmlTextReader(file.FullName))
                {
                    // Clearing the resolver stops the reader fetching external DTDs or entities
                    // named in the file.
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        // Only start tags named SerialPort are handed on; end tags and any other
                        // elements are skipped.
                        if (reader.Name == "SerialPort" && reader.NodeType == XmlNodeType.Element)
                        {
                            // A parse failure inside FromXml propagates and leaves Ports partly
                            // filled.
                            Ports.Add(SerialPortBase.FromXml(reader));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a string with the default path to the settings file.
        /// </summary>
        /// <returns>The path to the default settings file.</returns>
        private static string GetDefaultSettingsFile()
        {
            return System.IO.Path.Combine(Utilities.SettingsHolderBase.ApplicationBasePath, FileName);
        }
    }
}
