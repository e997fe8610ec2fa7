#region Using directives

using System;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace SMSPerformer.Classes {
	/// <summary>
	///   Static Class for loading and saving form settings
	/// </summary>
    /// Support only save size and position
	public static class FormOptions {
        #region Regkey

        public static string RegPath = "Software\\SMSCenter\\";

		#endregion

		#region Public Methods
		/// <summary>
		///   Static Function to save the form position in registry configuration
		/// </summary>
		public static void SaveFormSettings() {
			RegistryKey key;

			// The subkey is named after the form, so each form gets its own set of values.
			// FormPosition must be set before this call.
			key = Registry.CurrentUser.CreateSubKey(RegPath + FormPosition.Name);
			// While maximized, only the flag is written, so the last normal size and position stay
			// as they were saved before.
			if ( FormPosition.WindowState == FormWindowState.Maximized ) {
				key.SetValue("IsMaximized", true);
			}
			else {
				// A minimized window reports off-screen bounds, so its normal bounds are saved.
				System.Drawing.Rectangle bounds = FormPosition.WindowState == FormWindowState.Minimized ? FormPosition.RestoreBounds : FormPosition.Bounds;
				key.SetValue("Height", bounds.Height);
				key.SetValue("Width", bounds.Width);
				key.SetValue("Left", bounds.Left);
				key.SetValue("Top", bounds.Top);
				key.SetValue("IsMaximized", false);
			}
			key.Close();
		}

		/// <summary>
		///   Static Function to load the form position in registry configuration
		/// </summary>
		public static void LoadFormSettings() {
			RegistryKey key;

			key = Registry.CurrentUser.OpenSubKey(RegPath + FormPosition.Name);
			using (key)
			if (key != null) {


				// Read form position informations
				bool max = false;
				// A missing flag counts as not maximized.
				if ( key.GetValue("IsMaximized") != null ) {
					max = Convert.ToBoolean(key.GetValue("IsMaximized"));
				}
				if ( !max ) {
					// The unboxing cast needs an integer value. It throws if a value is absent, as
					// happens when the window has only ever been saved while maximized.
					FormPosition.Height = (int) key.GetValue("Height");
					FormPosition.Width = (int) key.GetValue("Width");
					FormPosition.Left = (int) key.GetValue("Left");
					FormPosition.Top = (int) key.GetValue("Top");
				}
				else {
					FormPosition.WindowState = FormWindowState.Maximized;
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

		#endregion Parameter
	}
}
