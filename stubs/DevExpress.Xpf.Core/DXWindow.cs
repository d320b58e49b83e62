// Stand-in for DevExpress.Xpf.Core.DXWindow (DevExpress WPF is not served by any registry):
// a plain WPF Window under the DevExpress name and XAML namespace, so MileLio's windows compile and run.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]

namespace DevExpress.Xpf.Core
{
    public class DXWindow : Window
    {
    }
}
