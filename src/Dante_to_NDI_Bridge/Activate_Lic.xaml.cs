/*
 * A window takes a license key and posts it, with the device id passed to the constructor, as a
 * form to the activation endpoint. If the reply starts with "License activated", it shows the main
 * window, hands the key to it and closes itself. Any other reply is shown in a Messages dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Dante_to_NDI_Bridge;
using System.ComponentModel;

namespace Dante_to_NDI_Bridge
{
	/// <summary>
	/// Interaction logic for Activate_Lic.xaml
	/// </summary>
	public partial class Activate_Lic : Window
	{

		/// <summary>
		/// Main window that is shown and given the entered key once activation succeeds.
		/// </summary>
		MainWindow m_mainWindow;
		string deviceId;

		public Activate_Lic(MainWindow mainWindow, string DeviceId)
		{
			InitializeComponent();
			m_mainWindow = mainWindow;
			deviceId = DeviceId;
		}

		
		public string ResponseText
		{
			get
			{
				return ActivationCode.Text;
			}
			set
			{
				ActivationCode.Text = value;
			}
		}

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// Runs as async void, so the Activate click handler returns at once while the request is
        /// still in flight.
        /// </summary>
        public async void Activate_License()
        {
			
            string url = "https://apps.licensing.example/api/activate?api_token=YOUR_API_TOKEN";

            var values = new Dictionary<string, string>
			   {
				   { "license_key", ActivationCode.Text },
				   { "device_id", deviceId },
				   { "app_key", "YOUR_APP_KEY" },
				   { "version", "0.1" }
			   };
			using (var httpClient = new HttpClient())
			{

				using (var content = new FormUrlEncodedContent(values))
				{
					// Replaces the headers that FormUrlEncodedContent set with a single explicit
					// form content type.
					content.Headers.Clear();
					content.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

					HttpResponseMessage response = await httpClient.PostAsync(url, content);

					string responseString = await response.Content.ReadAsStringAsync();
					// An ordinal prefix match, so any other reply text, including error messages,
					// takes the dialog branch.
					if (responseString.StartsWith("License activated", StringComparison.Ordinal))
					{
						m_mainWindow.Show();
						// Passes the key from the text box, not the server reply, on to the main
						// window.
						m_mainWindow.GroupNameFromAnyThread(ActivationCode.Text);
						
						this.Close();


					}
					else
					{
						var messagesWindow = new Messages();
						messagesWindow.Message.Content = responseString;
						messagesWindow.ShowDialog();

					}

				}
			}
		}


		private void Activate(object sender, RoutedEventArgs e)
		{

			Activate_License();

		}

		private void Close(object sender, RoutedEventArgs e)
		{

			// Ends the whole process rather than closing just this window, so the application
			// exits without activation.
			Process.GetCurrentProcess().Kill();
		}
	}
}
