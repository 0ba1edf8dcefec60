/*
 * Arguments for the before-open event. They carry the document that was current when the event was
 * raised, possibly null, and a Cancel flag that starts false. The raiser checks Cancel only after
 * all handlers have run, so the last write wins.
 */
using System;


namespace SolteTo.Framework.Config
{
    public class ConfigEventArgs : EventArgs
    {
        private BaseConfigDocument document;
        private bool cancel;

        public ConfigEventArgs(BaseConfigDocument document)
        {
            this.document = document; 
        }

        public BaseConfigDocument Document
        {
            get
            {
                return this.document;
            }
        }

        public bool Cancel
        {
            get
            {
                return this.cancel;
            }
            set
            {
                this.cancel = value;
            }
        }
    }
}
