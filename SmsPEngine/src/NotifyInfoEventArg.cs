namespace SmsP_Engine
{
    #region Using directives

    using System;

    #endregion

    /// <summary>
    /// Event argument class for notifications.
    /// </summary>
    public class NotifyInfoEventArg : EventArgs
    {
        #region Public fields

        /// <summary>
        /// Object for a notification.
        /// </summary>
        public readonly Notify Notification;

        #endregion

        #region Constructor

        /// <summary>
        /// Object initialization.
        /// </summary>
        /// <param name="notify">
        /// Object for a notification.
        /// </param>
        public NotifyInfoEventArg(Notify notify)
        {
            // The notification is kept in a readonly field, so handlers cannot replace the
            // reference.
            Notification = notify;
        }

        #endregion
    }
}
