#region Using directives

using System;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace SMSPerformer.Classes {
	/// <summary>
	///   Static Class for loading and saving user settings
	/// </summary>
	public static class UserSettings {

        #region Regkey

        public static string RegPath = "Software\\SMSCenter\\";

        #endregion

        #region Public Methods

        /// <summary>
        ///   Static Function to save user settings
        /// </summary>
        public static void SaveSettings() {
			RegistryKey key;

			// Logging choices live under a fixed "Current" subkey, apart from the per-form
			// subkeys.
			key = Registry.CurrentUser.CreateSubKey(RegPath + "Current");
			key.SetValue("LogToScreen", LogToScreen);
			key.Close();

			// The form geometry is saved through the shared FormOptions reference, which is
			// replaced by this assignment.
			FormOptions.FormPosition = FormPosition;
			FormOptions.SaveFormSettings();
		}

		/// <summary>
		///   Static Function to load user settings
		/// </summary>
		public static void LoadSettings() {
			RegistryKey key;

			key = Registry.CurrentUser.OpenSubKey(RegPath + "Current");
			using (key)
			if (key != null) {
				// Read logging informations
			    var logtoscreen = key.GetValue("LogToScreen");
                if (logtoscreen != null)
                {
                    LogToScreen = Convert.ToBoolean(key.GetValue("LogToScreen"));
                }
			    else
			    {
			        // Screen logging is on by default when the value is missing, and also when the
			        // whole key is missing (see below).
			        LogToScreen = true;
			    }
			}
			else {
				LogToScreen = true;
			}

			// The geometry load runs whether or not the "Current" key exists.
			FormOptions.FormPosition = FormPosition;
			FormOptions.LoadFormSettings();
		}

		#endregion

		#region Parameter

		/// <summary>
		///   Gets or sets the LogToScreen.
		/// </summary>
		/// <value>The LogToScreen.</value>
		public static bool LogToScreen { get; set; }

		/// <summary>
		///   Gets or sets the Form position in regkey.
		/// </summary>
		/// <value>The Form position in regkey.</value>
		public static Form FormPosition { get; set; }

		#endregion Parameter
	}
}
