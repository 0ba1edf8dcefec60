/*
 * Carries the document held when an open starts, and a Cancel flag that BeforeDocumentOpened
 * handlers set to stop the open.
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
				return document;
			}
		}

		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
			}
		}
	}
}
