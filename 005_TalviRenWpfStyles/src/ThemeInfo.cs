using System.Windows;

// Lets WPF find Themes/Generic.xaml, which holds the style keyed by BaseDataGrid.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
