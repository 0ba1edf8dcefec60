using System;

namespace AlriVex.Controls {
    /// <summary>
    /// Event Args for Value Changed Event
    /// </summary>
    public class ValueChangedEventArgs : EventArgs {
        #region Fields

        /// <summary>
        /// Zero when the parameterless constructor is used.
        /// </summary>
        private double value;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Class Constructor
        /// </summary>
        public ValueChangedEventArgs() {
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public ValueChangedEventArgs(double value) {
            this.value = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The value to send with the event
        /// </summary>
        public double Value {
            get { return this.value; }
            // Handlers can overwrite the value, and the raiser sees the change.
            set { this.value = value; }
        }

        #endregion

    }   // End of ValueChangedEventArgs
}
