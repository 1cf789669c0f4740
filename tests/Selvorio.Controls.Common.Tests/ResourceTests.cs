using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace Selvorio.Controls.Common.Tests
{
    public class ResourceTests
    {
        /// <summary>The names in an assembly's WPF resources, as pack URIs look them up.</summary>
        static string[] WpfResources(Assembly assembly)
        {
            // WPF builds a manifest stream named "<assembly>.g.resources" whose keys are
            // lowercased relative paths.
            using (var stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources"))
            using (var reader = new ResourceReader(stream))
                return reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();
        }

        [Fact]
        public void EveryPageAndEveryIconKeyIsInTheBuiltResources()
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test output folder to the first ancestor holding the project
            // folder; reaching the root without one makes root null and throws.
            while (!Directory.Exists(Path.Combine(root.FullName, "Selvorio.Controls.Common")))
                root = root.Parent;

            // Each page compiles to a .baml at its path below src/.
            string src = Path.Combine(root.FullName, "Selvorio.Controls.Common", "src") + Path.DirectorySeparatorChar;
            // e.g. "Dialogs\Foo.xaml" becomes "dialogs/foo.baml", matching the case and slashes of
            // the resource keys.
            var pages = Directory.GetFiles(src, "*.xaml", SearchOption.AllDirectories)
                .Select(f => Path.ChangeExtension(f.Substring(src.Length), ".baml").Replace('\\', '/').ToLowerInvariant()).ToArray();
            Assert.NotEmpty(pages);
            Assert.Empty(pages.Except(WpfResources(typeof(OKCancelDialog).Assembly)));

            // IconFunctions.GetImage("key") loads Icons/key.ico.
            string icons = File.ReadAllText(Path.Combine(root.FullName, "Selvorio.Resources.Common", "src", "Icons.cs"));
            // Only literal keys made of word characters are found; a key built at run time is not
            // checked.
            var keys = Regex.Matches(icons, @"GetImage\(""(\w+)""\)").Cast<Match>()
                .Select(m => "icons/" + m.Groups[1].Value.ToLowerInvariant() + ".ico").ToArray();
            Assert.NotEmpty(keys);
            Assert.Empty(keys.Except(WpfResources(Assembly.Load("Selvorio.Resources.Common"))));
        }
    }
}
