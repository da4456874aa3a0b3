// Stand-in for the Xceed Extended WPF Toolkit (not served by the package registry).
// Maps the toolkit's XAML namespace, used as xmlns:xctk in the PC client's views, to this assembly.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: XmlnsPrefix("http://schemas.xceed.com/wpf/xaml/toolkit", "xctk")]
