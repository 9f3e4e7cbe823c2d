/*
 * A window shows the license key stored in lic.CDM and sends it, with the device id, to the
 * licensing service's delete endpoint. Once a reply arrives, it deletes the local key file and
 * shuts the application down without looking at what the service returned. If the file is missing
 * at construction, no key is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dante_to_NDI_Bridge
{
	/// <summary>
	/// Interaction logic for DeActivate.xaml
	/// </summary>
	public partial class DeActivate : Window
	{
		/// <summary>
		/// Fixed to the same File folder the logs use; if the file is missing, licenseKey stays null
		/// and no key is shown.
		/// </summary>
		public static readonly string Lic_file = Directory.GetCurrentDirectory() + "\\File\\lic.CDM";
		string deviceId;
        /// <summary>
        /// Filled only by the constructor when lic.CDM exists; otherwise it stays null and that
        /// null goes into the request form.
        /// </summary>
        string licenseKey = null;
        public DeActivate(string DeviceId)
        {

            InitializeComponent();
            deviceId = DeviceId;

            if (CheckFileExists(Lic_file))
            {
                licenseKey = File.ReadAllText(Lic_file);
                License_key.Content = "License Key: " + licenseKey;

            }
        }

        /// <summary>
        /// If PostAsync or reading the reply throws, the file delete and the shutdown after it do
        /// not run.
        /// </summary>
        private async void DeActivate_LicenseKey()
        {

            string url = "https://apps.licensing.example/rest/delete-license?api_token=YOUR_API_TOKEN";

            var values = new Dictionary<string, string>
            {
                { "license_key", licenseKey},
                { "device_id", deviceId },
               { "app_key", "YOUR_APP_KEY" },
                { "os", "windows" }
               };
            using (var httpClient = new HttpClient())
            {

                using (var content = new FormUrlEncodedContent(values))
                {
                    content.Headers.Clear();
                    content.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                    HttpResponseMessage response = await httpClient.PostAsync(url, content);

                    // The reply text is read but not checked; deletion and shutdown follow any
                    // reply.
                    string responseString = await response.Content.ReadAsStringAsync();
                   
                   File.Delete(Lic_file);
                   // Shuts down the whole application after the key file is gone.
                   Application.Current.Shutdown();

                }
            }
        }

        private static bool CheckFileExists(string fileName)
        {
            return File.Exists(fileName);
        }


        private void ok(object sender, RoutedEventArgs e)
		{
			// Disabled before the request starts, so a second click cannot send a second request
			// while the first is pending.
			Deactivate.IsEnabled = false;
			DeActivate_LicenseKey();

		}

		private void Close(object sender, RoutedEventArgs e)
		{

			// Closes only this window; the application keeps running.
			this.Close();
		}
	}


}
