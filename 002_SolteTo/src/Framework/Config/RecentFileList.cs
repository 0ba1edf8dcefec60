using System;
using System.Collections.Generic;

using SolteTo.Framework.Config;

namespace SolteTo.Framework.Config
{
    /// <summary>
    /// Represents a static utility class that provides caching of recently used file names.
    /// </summary>
    /// 
    internal class RecentFileList
    {
        /// SECTION NAME FOR PROFILE SETTING
		private const string RECENT_FILELIST_KEY = "RecentFileList";

        /// STORES RECENT FILE NAMES
        private List<string> arrayNames = new List<string>();

        /// STORES SIZE OF FILE LIST
        private int arraySize = 8;

        /// <summary>
        /// Constructs a new RecentFileList objects.
        /// This function reads the previously saved filelist (if any) from the configuration
        /// file and initializes the internal data.
        /// </summary>
        public RecentFileList()
        {
            // The list always holds exactly arraySize (8) slots. An empty string marks an unused
            // slot, and All skips those.
            arrayNames = new List<string>(arraySize);
            for (int i = 0; i < this.arraySize; i++)
            {
                arrayNames.Add(string.Empty);
            }
            // Overwrites every slot from RecentFile1..RecentFile8; missing values become empty.
            ReadList();
        }

        /// <summary>
        /// Adds a new filename to the header of the list.
        /// </summary>
        /// <param name="pathName">pathname of the new file being added</param>
        public void Add(string pathName)
        {
            //Loop through list to see if the file already exists
            //If so move it to the top of the list
            int i;
            // Searches slots 0..arraySize-2. A path that is not found leaves i = 7, so the shift
            // below drops the last entry.
            for (i = 0; i < (arraySize - 1); i++)
            {
                // String.CompareTo uses a culture-sensitive, case-sensitive comparison.
                if ((arrayNames[i]).CompareTo(pathName) == 0)
                {
                    break;
                }
            }

            // Shifts entries above the match down one slot. Adding D to A..H gives
            // D,A,B,C,E,F,G,H.
            while (i > 0)
            {
                arrayNames[i] = arrayNames[i - 1];
                i--;
            }
            arrayNames[0] = pathName;
        }

        /// <summary>
        /// Reads the previously saved filelist from the configuration
        /// file and initializes the internal data.
        /// </summary>
        private void ReadList()
        {
            for (int i = 0; i < arraySize; i++)
            {
                string key = string.Format("RecentFile{0}", i + 1);
                arrayNames[i] = Profile.ReadString(ApplicationManager.ApplicationName, RECENT_FILELIST_KEY, key, string.Empty);
            }
        }

        /// <summary>
        /// Gets all the files currently saved in this instance.
        /// </summary>
        public List<string> All
        {
            get
            {
                List<string> filenames = new List<string>();
                for (int i = 0; i < arraySize; i++)
                {
                    if (!string.IsNullOrEmpty(arrayNames[i]))
                    {
                        filenames.Add(arrayNames[i]);
                    }
                }
                return filenames;
            }
        }

        /// <summary>
        /// Removes a file from the current list of recently used files.
        /// </summary>
        /// <param name="pathName">pathname of the file to be removed as string</param>
        public void Remove(string pathName)
        {
            /// Looping thro string array to see if file already exists. If so
            /// remove the entry from the from list.
            for (int i = 0; i < arraySize; i++)
            {
                // Blanks the slot in place without shifting, leaving a gap that All skips.
                if ((arrayNames[i]).CompareTo(pathName) == 0)
                {
                    arrayNames[i] = string.Empty;
                    break;
                }
            }
        }

        /// <summary>
        /// Removes a file present at a specific loaction of list.
        /// </summary>
        public void Remove(int index)
        {
            // index must be 0..arraySize-1, or ArgumentOutOfRangeException is thrown. Later
            // entries move up one slot and the last slot is emptied.
            arrayNames[index] = string.Empty;

            int i = index;

            while (i < (arraySize - 1))
            {
                arrayNames[i] = arrayNames[i + 1];
                i++;
            }
            arrayNames[i] = string.Empty;
        }

        /// <summary>
        /// Writes the list of files in the current file list to configuration file.
        /// </summary>
        public void WriteList()
        {
            // Writes all 8 slots, including empty ones, so removed entries are also cleared in the
            // registry.
            for (int i = 0; i < arraySize; i++)
            {
                string key = string.Format("RecentFile{0}", i + 1);
                Profile.WriteString(ApplicationManager.ApplicationName, RECENT_FILELIST_KEY, key, arrayNames[i]);
            }
        }
    }
}
