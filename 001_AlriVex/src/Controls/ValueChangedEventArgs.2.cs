/*
 * Event arguments carrying one double, which can be set at construction or later.
 */
using System;

namespace AlriVex.Controls
{
    public class ValueChangedEventArgs : EventArgs
    {
        double value;

        /// <summary>
        /// Leaves Value at 0.
        /// </summary>
        public ValueChangedEventArgs()
        {
        }

        public ValueChangedEventArgs(double value)
        {
            this.value = value;
        }

        public double Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
