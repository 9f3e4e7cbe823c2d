using System.Windows;

namespace Dante_to_NDI_Bridge
{
	/// <summary>
	/// Interaction logic for Messages.xaml
	/// </summary>
	public partial class Messages : Window
	{
		public Messages()
		{
			InitializeComponent();
		}
	}
}
