#region Using directives

using System;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace SMSPerformer.Classes {
	/// <summary>
	///   Static Class for Registry Configuration Tasks
	/// </summary>
	public static class SendSmsFormReg {
        #region Regkey

        public static string RegPath = "Software\\SMSCenter\\";

	    #endregion

		#region Public Methods

		/// <summary>
		///   Static Function to save the form position in registry configuration
		/// </summary>
		public static void SaveSetting() {
			// FormOptions holds a single shared form reference, so it is pointed at this form
			// first; whatever form it held before is replaced.
			FormOptions.FormPosition = FormPosition;
			FormOptions.SaveFormSettings();
			RegistryKey key;

			// The key is named after the form, so these values sit beside the window size and
			// position that FormOptions writes under the same subkey.
			key = Registry.CurrentUser.CreateSubKey(RegPath + FormPosition.Name);
			key.SetValue("SplitDistance", SplitDistance);
			key.SetValue("UsingAddressBook", UsingAddressBook);
			key.SetValue("UsingChooseFile", UsingChooseFile);
			key.SetValue("UsingNumberList", UsingNumberList);
			key.Close();
		}

		/// <summary>
		///   Static Function to load the form position in registry configuration
		/// </summary>
		public static void LoadSetting() {
			// The window geometry is restored before the splitter and page flags, from the same
			// per-form subkey.
			FormOptions.FormPosition = FormPosition;
			FormOptions.LoadFormSettings();
			RegistryKey key;

			// When the key is missing, the splitter distance and page flags are left as they are,
			// not reset to the defaults below.
			key = Registry.CurrentUser.OpenSubKey(RegPath + FormPosition.Name);
			using (key)
			if (key != null) {
				// Read form layout informations
				if (key.GetValue("SplitDistance") != null) {
					SplitDistance = Convert.ToInt32(key.GetValue("SplitDistance"));
				}
				else {
					// A missing splitter value falls back to 150, while each missing page flag
					// falls back to false, so no page counts as last used.
					SplitDistance = 150;
				}

				if (key.GetValue("UsingAddressBook") != null) {
					UsingAddressBook = Convert.ToBoolean(key.GetValue("UsingAddressBook"));
				}
				else {
					UsingAddressBook = false;
				}

				if (key.GetValue("UsingChooseFile") != null) {
					UsingChooseFile = Convert.ToBoolean(key.GetValue("UsingChooseFile"));
				}
				else {
					UsingChooseFile = false;
				}

				if (key.GetValue("UsingNumberList") != null) {
					UsingNumberList = Convert.ToBoolean(key.GetValue("UsingNumberList"));
				}
				else {
					UsingNumberList = false;
				}
			}
		}

		#endregion

		#region Parameter

		/// <summary>
		///   Gets or sets the Form position in regkey.
		/// </summary>
		/// <value>The Form position in regkey.</value>
		public static Form FormPosition { get; set; }

		/// <summary>
		///   Gets or sets the Distance position of the Splitter.
		/// </summary>
		/// <value>The Distance position of the Splitter.</value>
		public static int SplitDistance { get; set; }

		/// <summary>
		///   Gets or sets the Indicator for last opened Page.
		/// </summary>
		/// <value>True if the address book page was used.</value>
		public static bool UsingAddressBook { get; set; }

        /// <summary>
        ///   Gets or sets the Indicator for last opened Page.
        /// </summary>
        /// <value>True if the choose file page was used.</value>
        public static bool UsingChooseFile { get; set; }

        /// <summary>
        ///   Gets or sets the Indicator for last opened Page.
        /// </summary>
        /// <value>True if the number list page was used.</value>
        public static bool UsingNumberList { get; set; }

        #endregion Parameter
    }

}
