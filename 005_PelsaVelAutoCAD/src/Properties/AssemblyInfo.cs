using System.Windows;

// Generic.xaml holds the default styles of the PelsaVel dialogs, which override DefaultStyleKey.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
