// Stand-in for Fluent.Ribbon: the XAML namespace 003's views use ("urn:fluent-ribbon") and the place of the default styles.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("urn:fluent-ribbon", "Fluent")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
