using System;

namespace SolteTo.Gui.Observer
{
    /// <summary>
    /// Observe authorisation changes
    /// </summary>
    public static class AuthorisationObserver
    {
        #region User Changed NotifyPropertyChange event

        /// <summary>
        /// Event for user authorisation changes
        /// </summary>
        public static event EventHandler AuthorisationChanged;

        /// <summary>
        /// Notify that the authorisation mode has changed
        /// </summary>
        public static void NotifyAuthorisationChanged()
        {
            // Sender is null because the class is static; the check skips raising when nothing has
            // subscribed.
            if (null != AuthorisationChanged)
            {
                AuthorisationChanged(null, EventArgs.Empty);
            }
        }
        #endregion
    }
}
