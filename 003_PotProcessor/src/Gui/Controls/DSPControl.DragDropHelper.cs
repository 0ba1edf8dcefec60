namespace PotProcessor.Gui.Controls {
    /// <summary>
    /// The DSP control.
    /// </summary>
    public partial class DSPControl {
        #region DragDropHelper class
        /// <summary>
        /// Helper class for drag and drop operation.
        /// </summary>
        private class DragDropHelper {
            /// <summary>
            /// Initializes a new instance of the DragDropHelper class.
            /// </summary>
            public DragDropHelper() {
                // With no count and no ids this helper exports nothing, so GetPresetObjects
                // returns an empty list.
                this.Button = null;
                this.Content = DragDropContentId.Undefined;
                this.BasePresetObjectId = 0;
                this.NumSeqObjects = 0;
                this.SpecificObjectIds = null;
            }

            /// <summary>
            /// Initializes a new instance of the DragDropHelper class.
            /// </summary>
            /// <param name="b">The button.</param>
            /// <param name="c">The content id.</param>
            /// <param name="p">The base preset object id.</param>
            /// <param name="n">The number of seq objects.</param>
            public DragDropHelper(AlriVex.Controls.DspButtonControl b, DragDropContentId c, ushort p, int n) {
                this.Button = b;
                this.Content = c;
                this.BasePresetObjectId = p;
                this.NumSeqObjects = n;
                // Clearing the specific ids keeps this helper in sequential mode only, so the two
                // ways of naming objects never mix.
                this.SpecificObjectIds = null;
            }

            /// <summary>
            /// Initializes a new instance of the DragDropHelper class.
            /// </summary>
            /// <param name="b">The button.</param>
            /// <param name="c">The content id.</param>
            /// <param name="p">The preset object ids.</param>
            public DragDropHelper(AlriVex.Controls.DspButtonControl b, DragDropContentId c, ushort[] p) {
                this.Button = b;
                this.Content = c;
                // Zeroing the sequential count here is what makes GetPresetObjects use the
                // specific ids. A non-zero count would override them.
                this.BasePresetObjectId = 0;
                this.NumSeqObjects = 0;
                // The array is stored as given, so later changes to it by the caller change what
                // gets exported.
                this.SpecificObjectIds = p;
            }

            /// <summary>
            /// Gets the preset objects.
            /// </summary>
            /// <param name="config">The PotProcessor config document.</param>
            /// <returns>A list of preset objects.</returns>
            public System.Collections.Generic.List<SolteTo.Device.PresetObj.BasePresetObject> GetPresetObjects(PotProcessor.Device.Config.PotProcessorCfgDoc config) {
                // The list is built fresh on each call from the live preset of the given config,
                // so it reflects the current settings at drop time.
                System.Collections.Generic.List<SolteTo.Device.PresetObj.BasePresetObject> presetObjects;

                //create list
                presetObjects = new System.Collections.Generic.List<SolteTo.Device.PresetObj.BasePresetObject>();
                // The sequential range takes precedence: when NumSeqObjects is above zero,
                // SpecificObjectIds is ignored even if set. A zero or negative count falls through
                // to the specific ids.
                if (this.NumSeqObjects > 0) {
                    //get sequential objects
                    for (int i = 0; i < this.NumSeqObjects; i++) {
                        // The cast wraps past 65535, so base 65534 with three objects reads ids
                        // 65534, 65535 and 0.
                        presetObjects.Add(config.LivePreset.GetPresetObject((ushort) (this.BasePresetObjectId + i)));
                    }
                } else if (this.SpecificObjectIds != null) {
                    //get specific objects
                    for (int i = 0; i < this.SpecificObjectIds.Length; i++) {
                        // Objects are returned in the order of the array, and duplicate ids give
                        // duplicate entries.
                        presetObjects.Add(config.LivePreset.GetPresetObject(this.SpecificObjectIds[i]));
                    }
                }

                // Never null: with no count and no ids, or an empty id array, the caller gets an
                // empty list.
                return presetObjects;
            }

            /// <summary>
            /// The corresponding button.
            /// </summary>
            public AlriVex.Controls.DspButtonControl Button;

            /// <summary>
            /// The drag drop content id.
            /// </summary>
            public DragDropContentId Content;

            /// <summary>
            /// The base preset object id with the other sequential ids will be exported during drag and drop.
            /// </summary>
            public ushort BasePresetObjectId;

            /// <summary>
            /// The number of sequential preset objects to export.
            /// </summary>
            public int NumSeqObjects;

            /// <summary>
            /// Specific preset object ids to export.
            /// </summary>
            public ushort[] SpecificObjectIds;
        }
        #endregion

        #region ActiveDragDropData class
        /// <summary>
        /// Active drag and drop data.
        /// </summary>
        private class ActiveDragDropData {
            /// <summary>
            /// Initializes a new instance of the ActiveDragDropData class.
            /// </summary>
            public ActiveDragDropData() {
            }

            /// <summary>
            /// The associated sender.
            /// </summary>
            public System.Windows.Forms.Control Sender;

            /// <summary>
            /// The data object.
            /// </summary>
            public object Data;

            /// <summary>
            /// The drag drop content id.
            /// </summary>
            public DragDropContentId DataContentId;
        }
        #endregion

        /// <summary>
        /// Drag drop content id
        /// </summary>
        private enum DragDropContentId {
            /// <summary>
            /// Undefined content
            /// </summary>
            Undefined = 0,

            /// <summary>
            /// Input generator mic/line function
            /// </summary>
            InputGenMicLine = 1,

            /// <summary>
            /// Input generator BGM function
            /// </summary>
            InputGenBgm = 2,

            /// <summary>
            /// Input DRC function
            /// </summary>
            InputDrc = 3,

            /// <summary>
            /// Input EQ mic/line function
            /// </summary>
            InputEqMicLine = 4,

            /// <summary>
            /// Input EQ BGM function
            /// </summary>
            InputEqBgm = 5,

            /// <summary>
            /// Output crossover function
            /// </summary>
            OutputCrossover = 6,

            /// <summary>
            /// Output EQ function
            /// </summary>
            OutputEq = 7,

            /// <summary>
            /// Output delay function
            /// </summary>
            OutputDelay = 8,

            /// <summary>
            /// Output DRC function
            /// </summary>
            OutputDrc = 9,

            /// <summary>
            /// Output signal generator function
            /// </summary>
            OutputGen = 10
        }
    }
}
