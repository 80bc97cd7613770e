using System.Windows;

// Generic.xaml holds the default styles of the dialogs that override DefaultStyleKey.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
