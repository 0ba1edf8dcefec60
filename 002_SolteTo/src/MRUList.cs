/*
 * Keeps eight recent file names in fixed slots, loaded from the current user's registry profile on
 * construction and written back by Save. Empty strings mark free slots, which GetEntries leaves
 * out.
 */
using System;
using System.Collections.Generic;
using SolteTo.Framework;
using SolteTo.Framework.Config;

internal class MruList
{
    private List<String> mruList = new List<string>();

    private int mruListSize = 8;

    public MruList() 
    {
        // Eight empty strings are added because readList assigns by index, and a List only allows
        // that for existing elements.
        mruList = new List<string>(mruListSize);
        for (int i = 0; i < mruListSize; i++)
        {
            mruList.Add(string.Empty);
        }
        readList();
    }

    public void AddRecent(string fileName)
    {
        int i = 0;
        // Searches the first seven slots; if the name is absent, i ends at 7 and the last entry
        // drops off. Example: adding c to [a,b,c,…] gives [c,a,b,…].
        for (; i < mruListSize - 1; i++)
        {
            if (mruList[i].CompareTo(fileName) == 0)
            {
                break;
            }
        }
        for (; i > 0; i--)
        {
            mruList[i] = mruList[i - 1];
        }
        mruList[0] = fileName;
    }

    private void readList()
    {
        for (int i = 0; i < mruListSize; i++)
        {
            string valueName = string.Format("RecentFile{0}", i + 1);
            mruList[i] = Profile.ReadString(ApplicationManager.ApplicationName, "RecentFileList", valueName, string.Empty);
        }

    }

    public List<String> GetEntries()
    {
        List<String> buffer = new List<string>();
        for (int i = 0; i < mruListSize; i++)
        {
            if (!string.IsNullOrEmpty(mruList[i]))
            {
                buffer.Add(mruList[i]);
            }
        }
        return buffer;
    }

    public void RemoveEntry(string fileName)
    {
        for (int i = 0; i < mruListSize; i++)
        {
            // Only the first match is cleared, in place, leaving a gap that GetEntries skips.
            if (mruList[i].CompareTo(fileName) == 0)
            {
                mruList[i] = string.Empty;
                return;
            }
        }
    }

    public void RemoveAt(int index)
    {
        mruList[index] = string.Empty;
        int i = index;
        // Moves later entries up one slot, then empties the last slot.
        for (; i < mruListSize - 1; i++)
        {
            mruList[i] = mruList[i + 1];
        }
        mruList[i] = string.Empty;
    }

    public void Save()
    {
        for (int i = 0; i < mruListSize; i++)
        {
            string valueName = string.Format("RecentFile{0}", i + 1);
            Profile.WriteString(ApplicationManager.ApplicationName, "RecentFileList", valueName, mruList[i]);
        }
    }

}
