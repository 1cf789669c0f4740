using System.Windows;

// The default templates of DirectoryBox, IconImage, MdiItem and SplitButton are in Themes/Generic.xaml
// of this assembly; there are no per-theme dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
