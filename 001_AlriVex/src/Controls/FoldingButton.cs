/*
 * Holds the data for one command button: a full label, a short summary label, an enabled flag and
 * an index. The index starts at -1 and can be changed only from code inside this assembly, while
 * the labels and the enabled flag can be set by any caller.
 */
namespace AlriVex.Controls {
	public class FoldingButton {
		protected string _commandText = "Command Text";
	    protected string _commandSummaryText = "CT";
	    protected int _index = -1;
        protected bool _enabled = true;

        public FoldingButton() { }
        // This constructor assigns initial values to the properties:
        public FoldingButton(string commandText, string commandSummaryText) {
            _commandText = commandText;
		    _commandSummaryText = commandSummaryText;
        }

		public string CommandText {
			get { return _commandText; }
			set { _commandText = value; }
		}

        public string CommandSummaryText {
            get { return _commandSummaryText; }
            set { _commandSummaryText = value; }
        }

        public bool Enabled {
            get { return _enabled; }
            set { _enabled = value; }
        }

		public int Index {
			get { return _index; }
			internal set { _index = value; }
		}
	}
}
