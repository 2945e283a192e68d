// Lets WPF find the default control styles in Themes/Generic.xaml of this assembly.
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
