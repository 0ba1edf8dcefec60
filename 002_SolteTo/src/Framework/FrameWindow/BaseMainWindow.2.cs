/*
 * Main application window: a menu strip over a fill panel that hosts the document's
 * BaseConfigControl. OnInitialUpdate must run once after construction; it localises the form,
 * initialises the config control and builds the File, Config and Help menus. The New, Open, Save,
 * Save As and recent-files entries are added only when ApplicationManager has a DocumentManager.
 * Menu items and toolbar buttons carry an IAction and by default route clicks to OnCommandClick,
 * which executes it. Closing asks the document to close, finishes the document manager and stores
 * the window bounds in the profile, which OnLoad reads back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Localisation;
using SolteTo;
using SolteTo.Framework;
using SolteTo.Framework.Dialogs;


namespace SolteTo.Framework.FrameWindow
{
    public class BaseMainWindow : System.Windows.Forms.Form
    {
        #region Data members

        public System.Windows.Forms.MenuStrip menuStrip;
        /// <summary>
        /// Searched by ChildConfigControl; OnInitialUpdate, OnDocumentChanged and OnSave assume it
        /// contains a BaseConfigControl.
        /// </summary>
        public Panel panelContent;                        

        protected ToolStripMenuItem menuFile;
        protected ToolStripMenuItem menuRecentFiles;
        protected ToolStripMenuItem menuConfig;                
        protected ToolStripMenuItem menuHelp;                

        protected CloseWindow commandCloseWindow;
        protected NewConfig commandNewConfig;
        protected OpenConfig commandOpenConfig;

        // config management
        protected SaveConfig commandSaveConfig;
        protected SaveAsConfig commandSaveAsConfig;

        /// <summary>
        /// When true, OnLoad restores the window bounds and OnClosing saves them.
        /// </summary>
        protected bool rememberPosition = true;

        private System.ComponentModel.IContainer components = null;
        #endregion
        
        #region Constructor

        public BaseMainWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Menu utility methods

        protected ToolStripMenuItem AddMenuItem(string text)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            menuStrip.Items.Add(menu);

            return menu;
        }

        protected void AddMenuItem(ToolStripMenuItem menu)
        {
            menuStrip.Items.Add(menu);
        }

        /// <summary>
        /// The shorter overloads fill in OnCommandClick as the handler, no image, Color.Magenta as
        /// the transparent mask and Keys.None, then defer to the full overload at the end of this
        /// group.
        /// </summary>
        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, string text)
        {
            AddMenuItem(menu, command, new EventHandler(OnCommandClick), text, null, Color.Magenta, Keys.None);
        }

        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, string text, Keys shortcutKeys)
        {
            AddMenuItem(menu, command, new EventHandler(OnCommandClick), text, null, Color.Magenta, shortcutKeys);
        }

        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, string text, EventHandler eventHandler)
        {
            AddMenuItem(menu, command, eventHandler, text, null, Color.Magenta, Keys.None); 
        }

        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, string text, EventHandler eventHandler, Keys shortcutKeys)
        {
            AddMenuItem(menu, command, eventHandler, text, null, Color.Magenta, shortcutKeys);
        }

        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, string text, Image image, Color mask)
        {
            AddMenuItem(menu, command, new EventHandler(OnCommandClick), text, image, mask, Keys.None);
        }

        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, string text, Image image, Color mask, Keys shortcutKeys)
        {
            AddMenuItem(menu, command, new EventHandler(OnCommandClick), text, image, mask, shortcutKeys);
        }

        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, EventHandler eventHandler, string text, Image image, Color mask)
        {
            AddMenuItem(menu, command, eventHandler, text, image, mask, Keys.None);
        }

        /// <summary>
        /// The command is stored on the item, so OnCommandClick can fetch it from the sender;
        /// passing a custom handler replaces that routing. Shortcut keys are set and displayed only
        /// when they are not Keys.None.
        /// </summary>
        protected void AddMenuItem(ToolStripMenuItem menu, IAction command, EventHandler eventHandler, string text, Image image, Color mask, Keys shortcutKeys)
        {
            BaseToolstripMenuItem item = new BaseToolstripMenuItem();
            item.ImageTransparentColor = mask;
            item.Text = text;
            item.Command = command;
            item.Click += eventHandler;
            if (image != null)
                item.Image = image;
            else
                item.Image = null;
            if (shortcutKeys != Keys.None)
            {
                item.ShortcutKeys = shortcutKeys;
                item.ShowShortcutKeys = true;
            }

            menu.DropDownItems.Add(item);
        }
             
        protected void AddMenuItemSeparator(ToolStripMenuItem menu)
        {
            menu.DropDownItems.Add(new ToolStripSeparator());
        }

        #endregion

        #region Tool bar utility methods

        /// <summary>
        /// Same pattern as the menu items, but the handler is always OnCommandClick and the text
        /// goes to the tooltip.
        /// </summary>
        protected void AddButtonItem(ToolStrip toolStrip, IAction command, Image image, Color mask, string tooltipText)
        {
            BaseToolstripButton button = new BaseToolstripButton();
            button.ImageTransparentColor = mask;
            button.Command = command;
            button.Click += new EventHandler(OnCommandClick);
            if (image != null)
                button.Image = image;
            else
                button.Image = null;
            button.ToolTipText = tooltipText;

            toolStrip.Items.Add(button);
        }
        #endregion
      
        #region Members

        /// <summary>
        /// Returns the first BaseConfigControl among panelContent's children, or null when there is
        /// none; it is hidden from the designer and from its serialisation.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected internal BaseConfigControl ChildConfigControl
        {
            get
            {
                BaseConfigControl ctrl = null;
                for (int i = 0; i < this.panelContent.Controls.Count; ++i)
                {
                    if ((this.panelContent.Controls[i] as BaseConfigControl) != null)
                    {
                        ctrl = (BaseConfigControl)this.panelContent.Controls[i];
                        break;
                    }
                }
                return ctrl;
            }
        }
        #endregion

        #region Menu utility methods

        /// <summary>
        /// Inserts before the last top-level item. For example, with [File, Config, Help] Count is
        /// 3, so the new menu goes to index 2, ahead of Help. On an empty strip the index is -1 and
        /// Insert throws ArgumentOutOfRangeException.
        /// </summary>
        protected ToolStripMenuItem InsertMenuItem(string text)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);            
            this.menuStrip.Items.Insert(this.menuStrip.Items.Count -1, menu);

            return menu;
        }
       
        /// <summary>
        /// The document is asked to close only when a config control with a document exists and the
        /// user is authenticated. OnFileClose returning false cancels, and a cancel skips the
        /// document-manager finish and the position writes. Those steps run before base.OnClosing
        /// raises the Closing event.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // finish config control jobs (bevor shooting it down)
            BaseConfigControl baseConfigCtrl = this.ChildConfigControl;
            if (baseConfigCtrl != null && baseConfigCtrl.Document != null && ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated)
                e.Cancel = (!baseConfigCtrl.Document.OnFileClose());

            // finish MRU file stuff, if neccessary
            if (!e.Cancel && ApplicationManager.DocumentManager != null)
                ApplicationManager.DocumentManager.OnFinishDocumentManager();

            // Stored as strings under the section "BaseFrameWindow" with keys Top, Left, Width and
            // Height, the same keys OnLoad reads.
            if (!e.Cancel && this.rememberPosition)
            {
                // save last position
                Profile.WriteString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Top", this.Top.ToString());
                Profile.WriteString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Left", this.Left.ToString());
                Profile.WriteString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Width", this.Width.ToString());
                Profile.WriteString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Height", this.Height.ToString());
            }
            
            base.OnClosing(e);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Items and buttons built by AddMenuItem and AddButtonItem reach here as sender; a sender
        /// that does not implement ICommandSource throws InvalidCastException.
        /// </summary>
        public virtual void OnCommandClick(object sender, EventArgs e)
        {
            ICommandSource menuItem = ((ICommandSource)(sender));
            menuItem.Command.Execute();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Each current value serves as the default, so a missing entry reads back unchanged.
            // Each value is parsed on its own: a stored Width of "abc" fails TryParse and leaves
            // only the width as it was.
            if (this.rememberPosition)
            {
                // restore last position
                string top = Profile.ReadString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Top", this.Top.ToString());
                string left = Profile.ReadString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Left", this.Left.ToString());
                string width = Profile.ReadString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Width", this.Width.ToString());
                string height = Profile.ReadString(ApplicationManager.ApplicationName, "BaseFrameWindow", "Height", this.Height.ToString());

                int tmp = 0;
                if (int.TryParse(top, out tmp))
                    this.Top = tmp;
                if (int.TryParse(left, out tmp))
                    this.Left = tmp;
                if (int.TryParse(width, out tmp))
                    this.Width = tmp;
                if (int.TryParse(height, out tmp))
                    this.Height = tmp;
            }
        }

        #endregion

        /// <summary>
        /// Requires a config control in panelContent, since OnUpdate is called on
        /// ChildConfigControl without a null check.
        /// </summary>
        internal void OnDocumentChanged(BaseConfigDocument document)
        {
            // update title            
            UpdateFrameTitle(document.Title);

            // update control
            this.ChildConfigControl.OnUpdate();
        }

        public virtual void OnInitialUpdate()
        {
            // Localisation runs before the menus are created, so the menu texts set below come
            // straight from Strings and are not passed through the localiser. Calling this method
            // twice adds a second set of menus.
            ApplicationManager.Instance.Localise(this);

            BaseConfigControl configCtrl = this.ChildConfigControl;
            configCtrl.OnInitialUpdate();

            //1. file menu
            menuFile = new ToolStripMenuItem(Strings.File);
            menuFile.DropDownOpening += new EventHandler(OnFileMenuOpening);         
            this.AddMenuItem(menuFile);

            //2. config menu
            menuConfig = new ToolStripMenuItem(Strings.Config);
            this.AddMenuItem(menuConfig);

            // 3. help menu
            menuHelp = new ToolStripMenuItem(Strings.Help);
            AddMenuItem(menuHelp);

            //file menu items (commands)
            if (ApplicationManager.DocumentManager != null)
            {
                // new config file
                commandNewConfig = new NewConfig();
                // Color.Black marks the transparent pixels of these images.
                AddMenuItem(menuFile, commandNewConfig, new EventHandler(OnCommandClick), Strings.NewDocument, Properties.Resources.ImgCmdNew, Color.Black, Keys.N | Keys.Control);

                // open config file
                commandOpenConfig = new OpenConfig();
                AddMenuItem(menuFile, commandOpenConfig, new EventHandler(OnCommandClick), Strings.OpenDocument, Properties.Resources.ImgCmdOpen, Color.Black, Keys.O | Keys.Control);

                // save config file
                commandSaveConfig = new SaveConfig();
                AddMenuItem(menuFile, commandSaveConfig, new EventHandler(OnCommandClick), Strings.SaveDocument, Properties.Resources.ImgCmdSave, Color.Black, Keys.S | Keys.Control); 
                
                // save config file as
                commandSaveAsConfig = new SaveAsConfig();
                AddMenuItem(menuFile, commandSaveAsConfig, new EventHandler(OnCommandClick), Strings.SaveAsDocument, Properties.Resources.ImgCmdSave, Color.Black, Keys.None); 
                
                AddMenuItemSeparator(menuFile);

                // Left empty here; OnFileMenuOpening fills it each time the File menu drops down.
                menuRecentFiles = new ToolStripMenuItem(Strings.RecentFiles);
                menuFile.DropDownItems.Add(menuRecentFiles);

                AddMenuItemSeparator(menuFile);
            }
            
            // close window
            commandCloseWindow = new CloseWindow();
            AddMenuItem(menuFile, commandCloseWindow, Strings.Exit);
        }

        #region Private methods

        /// <summary>
        /// Rebuilds the recent-files submenu from MRUList on every opening, so it reflects any
        /// changes since the last one. Entries show only the file name after a 1-based mnemonic: an
        /// MRUList[0] of "configs\plant.xml" becomes "&amp;1 plant.xml". Each entry gets its own
        /// OpenConfigMRU command for that path.
        /// </summary>
        private void OnFileMenuOpening(object sender, EventArgs e)
        {
            if (ApplicationManager.DocumentManager != null)
            {
                // add recent files
                this.menuRecentFiles.DropDownItems.Clear();
                for (int i = 0; i < ApplicationManager.DocumentManager.MRUList.Count; ++i)
                {
                    string file = ApplicationManager.DocumentManager.MRUList[i];
                    string text = Path.GetFileName(file);
                    string item = string.Format("&{0} {1}", i+1, text);

                    AddMenuItem(menuRecentFiles, new OpenConfigMRU(file), item);
                }
            }
        }
      
        #endregion

        /// <summary>
        /// Both overloads delegate to the config control's OnSave and return its result, so a
        /// config control must be present.
        /// </summary>
        public virtual bool OnSave()
        {
            BaseConfigControl configCtrl = this.ChildConfigControl;
            return configCtrl.OnSave();
        }

        public virtual bool OnSave(bool performValidation)
        {
            BaseConfigControl configCtrl = this.ChildConfigControl;
            return configCtrl.OnSave(performValidation);
        }

        [Category("SolteTo.Framework")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool RememberPosition
        {
            set { this.rememberPosition = value; }
            get { return this.rememberPosition; }
        }

        /// <summary>
        /// Produces the document title, then ApplicationName, then a fixed literal in parentheses,
        /// in the form "title - name (literal)".
        /// </summary>
        public virtual void UpdateFrameTitle(string title)
        {
            this.Text = string.Format("{0} - {1} ({2})", title, ApplicationManager.ApplicationName, "Ixdalin");
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelContent is added before menuStrip, so the menu strip is laid out first and the fill
        /// panel takes the area below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.panelContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip.Size = new System.Drawing.Size(609, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 24);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(609, 436);
            this.panelContent.TabIndex = 1;
            // 
            // BaseFrameWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 460);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "BaseFrameWindow";
            this.Text = "BaseFrameWindow";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
