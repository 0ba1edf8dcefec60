/*
 * Keeps a static registry of open configuration dialogs and mirrors it in a Window menu. The menu
 * starts with two fixed entries, Close All and a separator, followed by one entry per dialog whose
 * Tag holds that dialog's record. AttachWindowMenu has to run before AddWindow, because AddWindow
 * and every menu handler use the menu fields it sets. Closing a dialog by any route (its close
 * box, Close All, or lost authorisation) passes through OnDialogClosed into RemoveWindow, which
 * drops both the menu entry and the list record.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SolteTo.Framework;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Observer;

namespace SolteTo.Gui.Windows
{
    public static class WindowManager
    {
        // # # # # # # # # # # #
        // P U B L I C   C O N S T
        // # # # # # # # # # # #

        public const Int32 MAX_NUM_CHILD_WINDOWS = 10;

        // # # # # # # # # # # #
        // P U B L I C   E N U M
        // # # # # # # # # # # #

        public enum WindowIdType
        {
            /// <summary>
            /// Undefined is the zero value and serves as RemoveWindow's not-found default; the
            /// other ids are the keys that FindWindow and menu clicks search by.
            /// </summary>
            Undefined = 0,
            MainControl,
            Processing,
            Output1_InputMix,
            Output2_InputMix,
            Output3_InputMix,
            Output4_InputMix,
            Output1_Crossover,
            Output2_Crossover,
            Output3_Crossover,
            Output4_Crossover,
            Output1_Filter,
            Output2_Filter,
            Output3_Filter,
            Output4_Filter,
            Output1_Delay,
            Output2_Delay,
            Output3_Delay,
            Output4_Delay,
            Output1_Drc,
            Output2_Drc,
            Output3_Drc,
            Output4_Drc,
            Output1_Output,
            Output2_Output,
            Output3_Output,
            Output4_Output,
            AmpStandbySettings,
            NamesSetup,
            Presets,

            // PotProcessor pages
            CallStationSetup,
            ControlPanelSetup,
            DuckingSetup,
            OverrideSetup,
            OverrideTrims,
            GlobalToneTrims,
            RemoteRS485Devs,
            ZoneOutput1_Filter,
            ZoneOutput1_Delay,
            ZoneOutput1_Drc,
            ZoneOutput1_Output,
            ZoneOutput2_Filter,
            ZoneOutput2_Delay,
            ZoneOutput2_Drc,
            ZoneOutput2_Output,
            ZoneOutput3_Filter,
            ZoneOutput3_Delay,
            ZoneOutput3_Drc,
            ZoneOutput3_Output,
            ZoneOutput4_Filter,
            ZoneOutput4_Delay,
            ZoneOutput4_Drc,
            ZoneOutput4_Output,
            ZoneOutput5_Filter,
            ZoneOutput5_Delay,
            ZoneOutput5_Drc,
            ZoneOutput5_Output,
            ZoneOutput6_Filter,
            ZoneOutput6_Delay,
            ZoneOutput6_Drc,
            ZoneOutput6_Output,
            ZoneOutput7_Filter,
            ZoneOutput7_Delay,
            ZoneOutput7_Drc,
            ZoneOutput7_Output,
            ZoneOutput8_Filter,
            ZoneOutput8_Delay,
            ZoneOutput8_Drc,
            ZoneOutput8_Output
        }

        // # # # # # # # # # # # #
        // P U B L I C  S T A T I C
        // # # # # # # # # # # # #


        public static void AttachWindowMenu(ToolStripMenuItem w)
        {
            _windowMenu = w;

            // These two items are the NUM_FIXED_ITEMS_IN_WINDOW_MENU fixed entries, so every
            // per-window entry sits at index 2 or above; they start disabled and hidden because no
            // window is registered yet.
            _closeAllItem = new ToolStripMenuItem(Localisation.Strings.IdCloseAll, null, OnWindowMenuCloseAllClicked);
            _closeAllItem.Enabled = false;

            _separatorItem = new ToolStripSeparator();
            _separatorItem.Visible = false;

            _windowMenu.DropDownItems.Add(_closeAllItem);
            _windowMenu.DropDownItems.Add(_separatorItem);
        }

        /// <summary>
        /// Registers a dialog under an id and adds its menu entry; when MAX_NUM_CHILD_WINDOWS (10)
        /// records already exist, an 11th call only shows a note, and the dialog is neither
        /// registered, hooked nor shown.
        /// </summary>
        public static void AddWindow(WindowIdType w, BaseConfigDialog f, bool isAdminOnly, Boolean show)
        {
            if (_windowList.Count >= MAX_NUM_CHILD_WINDOWS)
            {
                MessageBox.Show(Localisation.Strings.IdTooManyWindowsOpen, Localisation.Strings.IdNote, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                WindowManagerRecord rec = new WindowManagerRecord();

                rec.WindowId = w;
                rec.Window = f;
                // Both handlers are removed again in OnDialogClosed; FormClosed is what keeps the
                // list and the menu in step with a dialog that is closed directly.
                rec.Window.TextChanged += new EventHandler(OnDialogNameChanged);
                rec.IsAdminOnlyWindow = isAdminOnly;

                f.FormClosed += new FormClosedEventHandler(OnDialogClosed);

                _windowList.Add(rec);

                // Add to window menu///////////////////////////////////
                var newMenuItem = new ToolStripMenuItem(rec.Window.Text, null, OnWindowMenuItemClicked);
                // The Tag links the menu entry back to its record; RemoveWindow,
                // OnDialogNameChanged, Close All and menu clicks all reach the dialog through it.
                newMenuItem.Tag = rec;

                _windowMenu.DropDownItems.Add(newMenuItem);
                // With at least one window listed, the separator is shown and Close All is
                // enabled; RemoveWindow reverses this when the last entry goes.
                _separatorItem.Visible = true;
                _closeAllItem.Enabled = true;
                ///////////////////////////////////

                if (show == true)
                    f.Show();
            }
        }

        /// <summary>
        /// Returns the first registered dialog with the given id, optionally raising it, or null
        /// when no record has that id.
        /// </summary>
        public static BaseConfigDialog FindWindow(WindowIdType w, Boolean bringToFront)
        {
            foreach (WindowManagerRecord rec in _windowList)
            {
                if (rec.WindowId == w)
                {
                    if (bringToFront) rec.Window.BringToFront();

                    return rec.Window;

                }
            }

            return null;
            
        }

        /// <summary>
        /// Asks every registered dialog to refresh itself through OnUpdate, in registration order.
        /// </summary>
        public static void UpdateAllWindows()
        {
            foreach (WindowManagerRecord rec in _windowList)
            {
                rec.Window.OnUpdate();
            }
        }    

        /// <summary>
        /// The list entry and the menu item are both matched by reference.
        /// </summary>
        public static void RemoveWindow(BaseConfigDialog f)
        {
            // foundIndex stays -1 and foundMenuItem null when f is not registered; neither removal
            // below then runs, so a second call for the same dialog does nothing.
            Int32 foundIndex = -1;
            WindowIdType foundType = WindowIdType.Undefined;
            ToolStripMenuItem foundMenuItem = null;
            
            Int32 c = 0;

            foreach (WindowManagerRecord rec in _windowList)
            {
                if (rec.Window == f)
                {
                    foundIndex = c;
                    foundType = rec.WindowId;
                    break;
                }

                c += 1;
            }

            // Remove from window menu
                     
            for (Int32 i = NUM_FIXED_ITEMS_IN_WINDOW_MENU; i < _windowMenu.DropDownItems.Count; i++)
            {
                // Scanning starts after the two fixed entries; an entry whose Tag is not a record
                // makes winRec null, and the resulting exception is swallowed so that entry is
                // skipped.
                if (_windowMenu.DropDownItems[i] is ToolStripMenuItem)
                {

                    try
                    {
                        ToolStripMenuItem parsedItem = _windowMenu.DropDownItems[i] as ToolStripMenuItem;
                        WindowManagerRecord winRec = parsedItem.Tag as WindowManagerRecord;

                        if (winRec.Window == f)
                        {
                            foundMenuItem = parsedItem;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // Do nothing
                    }
                }
            }

            if (foundMenuItem != null)
            {
                _windowMenu.DropDownItems.Remove(foundMenuItem);

                // Only the two fixed items remaining means no window is listed, so the menu
                // returns to the state AttachWindowMenu left it in.
                if (_windowMenu.DropDownItems.Count == NUM_FIXED_ITEMS_IN_WINDOW_MENU)
                {
                    _separatorItem.Visible = false;
                    _closeAllItem.Enabled = false;
                }
            }


            // Remove from window list
            if (foundIndex >= 0)
            {
                _windowList.RemoveAt(foundIndex);
            }


        }

        /// <summary>
        /// Runs whenever a registered dialog closes: removes the two handlers AddWindow attached,
        /// then drops the dialog from the menu and the list.
        /// </summary>
        private static void OnDialogClosed(Object sender, FormClosedEventArgs e)
        {
            var w = sender as BaseConfigDialog;
            w.FormClosed -= new FormClosedEventHandler(OnDialogClosed);
            w.TextChanged -= new EventHandler(OnDialogNameChanged);
            
            RemoveWindow(w);
        }

        /// <summary>
        /// Copies a dialog's new title into its menu entry, found by comparing each Tag record's
        /// dialog with the sender; entries without a record throw inside the try and are skipped.
        /// </summary>
        private static void OnDialogNameChanged(Object sender, EventArgs e)
        {
            for (Int32 i = NUM_FIXED_ITEMS_IN_WINDOW_MENU; i < _windowMenu.DropDownItems.Count; i++)
            {
                try
                {
                    ToolStripMenuItem parsedItem = _windowMenu.DropDownItems[i] as ToolStripMenuItem;
                    WindowManagerRecord winRec = parsedItem.Tag as WindowManagerRecord;

                    if (winRec.Window == sender)
                    {
                        _windowMenu.DropDownItems[i].Text = winRec.Window.Text;
                        break;
                    }
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
        }

        private static void OnAuthorisationChanged(Object sender, EventArgs e)
        {
            if (_windowList == null) return;
            if (_windowList.Count == 0) return;

            // Nothing happens when the user becomes authenticated; dialogs are closed only when
            // the state changes to not authenticated.
            if (!ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated)
            {
                // Admin-only records are gathered first and closed afterwards because each Close
                // raises FormClosed, whose handler removes the record from _windowList; closing
                // inside the foreach would change the list while it is being enumerated.
                List<WindowManagerRecord> lst = new List<WindowManagerRecord>();

                foreach (WindowManagerRecord rec in _windowList)
                {
                    if (rec.IsAdminOnlyWindow)
                    {
                        lst.Add(rec);
                    }
                }

                if (lst.Count > 0)
                {
                    foreach (WindowManagerRecord rec in lst)
                    {
                        rec.Window.Close();
                    }
                }
            }
        }

        private static void OnWindowMenuCloseAllClicked(Object sender, EventArgs e)
        {
            // Returns at once when only the fixed items remain, that is, when no window is open.
            if (_windowMenu.DropDownItems.Count == NUM_FIXED_ITEMS_IN_WINDOW_MENU) return;

            // Records are copied out first since each Close removes its entry from DropDownItems
            // through OnDialogClosed, which would shift the indices this loop walks.
            var toDelete = new List<WindowManagerRecord>();

            for (Int32 i = NUM_FIXED_ITEMS_IN_WINDOW_MENU; i < _windowMenu.DropDownItems.Count; i++)
            {
                try
                {  
                    toDelete.Add((_windowMenu.DropDownItems[i] as ToolStripMenuItem).Tag as WindowManagerRecord);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }


            foreach (var m in toDelete)
            {
                m.Window.Close();
            }

        }

        /// <summary>
        /// Raises the dialog behind the clicked entry by looking up its id, so if two records share
        /// an id the first one registered is raised.
        /// </summary>
        private static void OnWindowMenuItemClicked(Object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                WindowManagerRecord rec = (sender as ToolStripMenuItem).Tag as WindowManagerRecord;

                if (rec != null)
                {
                    FindWindow(rec.WindowId, true);
                }

            }
        }

        /// <summary>
        /// Binds a dialog to its id and to whether it must close when authorisation is lost; the
        /// same instance sits in _windowList and in the menu entry's Tag, so reference comparisons
        /// match them.
        /// </summary>
        private class WindowManagerRecord
        {
            public WindowIdType WindowId;
            public BaseConfigDialog Window;     
            public Boolean IsAdminOnlyWindow;
        }

        /// <summary>
        /// Runs before the class is first used, so the list exists before AddWindow or any handler
        /// runs; the authorisation subscription is never removed and lasts for the process.
        /// </summary>
        static WindowManager()
        {
            _windowList = new List<WindowManagerRecord>();

            AuthorisationObserver.AuthorisationChanged += OnAuthorisationChanged;
        }

        private static List<WindowManagerRecord> _windowList;
        private static ToolStripMenuItem _windowMenu;
        private static ToolStripMenuItem _closeAllItem;
        private static ToolStripSeparator _separatorItem;

        // Amount of items item window menu
        private const Int32 NUM_FIXED_ITEMS_IN_WINDOW_MENU = 2;

    }   
}
