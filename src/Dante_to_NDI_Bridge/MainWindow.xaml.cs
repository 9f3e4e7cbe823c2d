using System;
using System.IO;
using System.Windows;

namespace Dante_to_NDI_Bridge
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Identifies this machine the same way at activation and deactivation.
		/// </summary>
		readonly string deviceId = Environment.MachineName;

		public MainWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Without a licence file the main window hides until Activate_Lic shows it again; if that
		/// window closes without an activation, the program ends.
		/// </summary>
		private void CheckLicense(object sender, RoutedEventArgs e)
		{
			if (File.Exists(DeActivate.Lic_file))
				return;

			Hide();
			var activate = new Activate_Lic(this, deviceId);
			activate.Closed += (s, args) =>
			{
				if (!IsVisible)
					Application.Current.Shutdown();
			};
			activate.Show();
		}

		/// <summary>
		/// Called by Activate_Lic with the activated key, which is saved to the licence file that
		/// the next start and DeActivate read.
		/// </summary>
		public void GroupNameFromAnyThread(string licenseKey)
		{
			Dispatcher.Invoke(() =>
			{
				Directory.CreateDirectory(Path.GetDirectoryName(DeActivate.Lic_file));
				File.WriteAllText(DeActivate.Lic_file, licenseKey);
			});
		}

		private void OpenDeActivate(object sender, RoutedEventArgs e)
		{
			new DeActivate(deviceId) { Owner = this }.ShowDialog();
		}
	}
}
