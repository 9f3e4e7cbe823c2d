using System.Windows;

namespace Dante_to_NDI_Bridge
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
