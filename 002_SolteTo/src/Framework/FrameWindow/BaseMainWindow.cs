/*
 * Provides a base Windows Forms main window that hosts one config control inside panelContent
 * under a menu strip, and builds File, Config and Help menus whose entries carry IAction commands.
 * The menu and toolbar helpers all end in one builder that attaches a handler, by default
 * OnCommandClick, which reads the command back from the clicked item and executes it.
 * OnInitialUpdate must be called after a config control has been placed in panelContent, because
 * it uses that control before building the menus. The recent-files submenu is rebuilt from the
 * document manager's MRU list each time File drops down. Window position and size are read from
 * the profile in OnLoad and written back in OnClosing when rememberPosition is set.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Localisation;
using System.ComponentModel;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using SolteTo.Framework.Authorisation;

#endregion

namespace SolteTo.Framework.FrameWindow
{
    #region Class BaseMainWindow

    /// <summary>
    /// Creates a new instance of a window object.	
    /// </summary>
    public class BaseMainWindow : Form
    {
        #region Members

        /// <summary>
        /// Designer category under which RememberPosition appears in the property grid.
        /// </summary>
        internal const string DESIGNER_CATEGORY = "SolteTo.Framework";

        /// <summary>
        /// These menus are created in OnInitialUpdate and stay null before it runs; menuRecentFiles
        /// is only created when a document manager exists.
        /// </summary>
        protected ToolStripMenuItem menuFile;
        protected ToolStripMenuItem menuRecentFiles;
        protected ToolStripMenuItem menuConfig;
        protected ToolStripMenuItem menuHelp;

        /// <summary>
        /// Command objects are created in OnInitialUpdate; the four config commands only exist when
        /// a document manager is present, while commandCloseWindow is always created.
        /// </summary>
        protected Commands.CloseWindow commandCloseWindow;
        protected Commands.NewConfig commandNewConfig;
        protected Commands.OpenConfig commandOpenConfig;
        protected Commands.SaveConfig commandSaveConfig;
        protected Commands.SaveAsConfig commandSaveAsConfig;

        private System.ComponentModel.IContainer components;
        public MenuStrip menuStrip;
        public Panel panelContent;

        /// <summary>
        /// Defaults to true and controls both the restore in OnLoad and the save in OnClosing.
        /// </summary>
        protected bool rememberPosition = true;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseMainWindow"/> class.
        /// </summary>
        public BaseMainWindow()
        {
            // Creates only the empty menu strip and content panel; no menus exist until
            // OnInitialUpdate runs.
            InitializeComponent();
            
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="text">The text.</param>
        [SuppressMessage( "Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope" )]
        protected ToolStripMenuItem AddMenuItem( string text )
        {
            // Appends to the end of the strip, so the order of calls sets the left-to-right order
            // of top-level menus.
            ToolStripMenuItem item = new ToolStripMenuItem( text );
            menuStrip.Items.Add( item );
            return item;
        }

        /// <summary>
        /// Adds a top-level menu that the caller has already built, again at the end of the strip.
        /// </summary>
        protected void AddMenuItem( ToolStripMenuItem menu )
        {
            menuStrip.Items.Add( menu );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, string text )
        {
            // The shorter overloads fill in defaults for the full builder: OnCommandClick as
            // handler, no image, Magenta as transparent colour and no shortcut.
            AddMenuItem( menu, command, new EventHandler( OnCommandClick ), text, null, Color.Magenta, Keys.None );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        /// <param name="shortcutKeys">the shortcut keys</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, string text, Keys shortcutKeys )
        {
            AddMenuItem( menu, command, new EventHandler( OnCommandClick ), text, null, Color.Magenta, shortcutKeys );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, string text, EventHandler eventHandler )
        {
            // Here the caller's handler replaces OnCommandClick, so the command is only executed
            // if that handler does so itself.
            AddMenuItem( menu, command, eventHandler, text, null, Color.Magenta, Keys.None );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        /// <param name="shortcutKeys">the shortcut keys</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, string text, EventHandler eventHandler, Keys shortcutKeys )
        {
            AddMenuItem( menu, command, eventHandler, text, null, Color.Magenta, shortcutKeys );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        /// <param name="image">The icon.</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, string text, Image image, Color mask )
        {
            AddMenuItem( menu, command, new EventHandler( OnCommandClick ), text, image, mask, Keys.None );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        /// <param name="shortcutKeys">the shortcut keys</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, string text, Image image, Color mask, Keys shortcutKeys )
        {
            AddMenuItem( menu, command, new EventHandler( OnCommandClick ), text, image, mask, shortcutKeys );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        /// <param name="image">The icon.</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, EventHandler eventHandler, string text, Image image, Color mask )
        {
            AddMenuItem( menu, command, eventHandler, text, image, mask, Keys.None );
        }

        /// <summary>
        /// Adds the menu item.
        /// </summary>
        /// <param name="menu">The menu.</param>
        /// <param name="command">The command.</param>
        /// <param name="text">The text.</param>
        /// <param name="image">The icon.</param>
        /// <param name="shortcutKeys">the shortcut keys</param>
        protected void AddMenuItem( ToolStripMenuItem menu, IAction command, EventHandler eventHandler, string text, Image image, Color mask, Keys shortcutKeys )
        {
            // The command is stored on the item itself; the default click handler reads it back
            // from the sender rather than from a lookup table.
            BaseToolstripMenuItem item = new BaseToolstripMenuItem();
            item.ImageTransparentColor = mask;
            item.Text = text;
            item.Command = command;
            // Each call builds a new item, so the handler is attached once per item.
            item.Click += eventHandler;
            item.Image = image != null ? image : null;
            
            // Keys.None means no shortcut; otherwise, for example, Keys.N | Keys.Control is
            // assigned and shown beside the text.
            if (shortcutKeys != Keys.None)
            {
                item.ShortcutKeys = shortcutKeys;
                item.ShowShortcutKeys = true;
            }

            // Appended to the given menu's drop-down, so items appear in the order they are added.
            menu.DropDownItems.Add( item );
        }

        /// <summary>
        /// Adds the menu item seperator.
        /// </summary>
        /// <param name="menu">The menu.</param>
        protected void AddMenuItemSeparator( ToolStripMenuItem menu )
        {
            menu.DropDownItems.Add( new ToolStripSeparator() );
        }

        /// <summary>
        /// Toolbar counterpart of the menu builder; the button always uses OnCommandClick and shows
        /// tooltipText on hover.
        /// </summary>
        protected void AddButtonItem(ToolStrip toolStrip, IAction command, Image image, Color mask, string tooltipText)
        {
            BaseToolstripButton toolStripButton = new BaseToolstripButton();
            toolStripButton.ImageTransparentColor = mask;
            toolStripButton.Command = command;
            toolStripButton.Click += new EventHandler(OnCommandClick);
            toolStripButton.Image = image != null ? image : null;
            toolStripButton.ToolTipText = tooltipText;
            toolStrip.Items.Add(toolStripButton);
            
        }

        /// <summary>
        /// Gets the document view.
        /// </summary>
        /// <value>The document view.</value>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable(false)]
        protected internal BaseConfigControl ChildConfigControl
        {
            // Scans panelContent's children in order and returns the first BaseConfigControl,
            // skipping other control types; returns null when the panel holds none.
            get
            {
                BaseConfigControl configControl = null;

                for ( int i = 0; i < this.panelContent.Controls.Count; i++ )
                {
                    if ( this.panelContent.Controls[i] is BaseConfigControl )
                    {
                        configControl = (BaseConfigControl)this.panelContent.Controls[i];
                        break;
                    }
                }

                return configControl;
            }
        }

        /// <summary>
        /// Inserts the menu item before last item in collection.
        /// </summary>
        /// <param name="text">The text.</param>
        [SuppressMessage( "Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope" )]
        protected ToolStripMenuItem InsertMenuItem( string text )
        {
            ToolStripMenuItem item = new ToolStripMenuItem( text );
            // Inserts before the current last item; with File, Config and Help present (Count 3)
            // the new menu goes to index 2, just before Help. The strip needs at least one item,
            // since an empty strip gives index -1, which Insert rejects.
            menuStrip.Items.Insert( this.menuStrip.Items.Count - 1, item );
            return item;
        }

        /// <summary>
        /// Called when window is closing.
        /// </summary>        
        protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
        {
            // Save the contents of the view
            BaseConfigControl configControl = ChildConfigControl;

            // The document is only consulted when both a config control and its document exist.
            if ( configControl != null && configControl.Document != null )
            {
                // The document's close check runs only for an authenticated user; otherwise
                // closing goes ahead without asking it. A false return from OnFileClose sets
                // Cancel and keeps the window open.
                if (ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated)
                {
                    e.Cancel = !configControl.Document.OnFileClose();
                }
            }

            // Write window pos etc
            if ( !e.Cancel )
            {
                // The recent-files list is only written when the close was not cancelled and a
                // document manager exists.
                if ( ApplicationManager.DocumentManager != null )
                    ApplicationManager.DocumentManager.WriteMenuRecentlyUsedList();

                // Geometry is stored as strings under the section "BaseFrameWindow" with the keys
                // Top, Left, Width and Height, the same keys OnLoad reads.
                if ( this.rememberPosition )
                {
                    Profile.WriteString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Top", this.Top.ToString() );
                    Profile.WriteString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Left", this.Left.ToString() );
                    Profile.WriteString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Width", this.Width.ToString() );
                    Profile.WriteString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Height", this.Height.ToString() );
                }
            }


            // Close window - let base handle message
            base.OnClosing( e );
        }

        /// <summary>
        /// Event handler called when command is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public virtual void OnCommandClick( object sender, EventArgs e )
        {
            // A direct cast, so a sender that is not an IActionHolder throws InvalidCastException
            // instead of being ignored.
            IActionHolder actionHolder = (IActionHolder)sender;

            // Virtual so a derived window can intercept or wrap every command click.
            actionHolder.Command.Execute();
        }

        /// <summary>
        /// Called when [load].
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            // The base call raises the Load event before the saved geometry is applied.
            base.OnLoad( e );

            if ( this.rememberPosition )
            {
                // The current values serve as defaults, so missing profile entries leave the
                // window where it is.
                string top = Profile.ReadString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Top", this.Top.ToString() );
                string left = Profile.ReadString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Left", this.Left.ToString() );
                string width = Profile.ReadString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Width", this.Width.ToString() );
                string height = Profile.ReadString( ApplicationManager.ApplicationName, "BaseFrameWindow", "Height", this.Height.ToString() );

                int result = 0;

                // Each value is parsed on its own; if Top were stored as "abc" it keeps its
                // current value while a valid Width is still applied.
                if ( Int32.TryParse( top, out result ) )
                    this.Top = result;

                if ( Int32.TryParse( left, out result ) )
                    this.Left = result;

                if ( Int32.TryParse( width, out result ) )
                    this.Width = result;

                if ( Int32.TryParse( height, out result ) )
                    this.Height = result;
            }
        }

        /// <summary>
        /// Sets the title from the document, then asks the child control to refresh; a config
        /// control must already be in panelContent.
        /// </summary>
        internal void InitialUpdateFrame( BaseConfigDocument configDocument )
        {
            UpdateFrameTitle( configDocument.Title );

            ChildConfigControl.OnUpdate();
        }

        /// <summary>
        /// Order matters: the form is localised, then the child control is initialised, then the
        /// menus are built; File, Config and Help are appended in that order, so InsertMenuItem
        /// later places new menus just before Help.
        /// </summary>
        public virtual void OnInitialUpdate()
        {
            // Localise form
            ApplicationManager.LocalisationProvider.Localise( this );

            // Localise child view
            BaseConfigControl childView = this.ChildConfigControl;
            // Needs a config control in panelContent, as ChildConfigControl returns null
            // otherwise.
            childView.OnInitialUpdate();

            //
            // Create core file menu
            //
            menuFile = new ToolStripMenuItem(Strings.IdFile);
            // Hooked so the recent-files submenu is refreshed just before the File menu opens.
            menuFile.DropDownOpening += new EventHandler(OnMenuFileDropDownOpening);
            AddMenuItem( menuFile );

            // -- Config --
            menuConfig = new ToolStripMenuItem(Strings.IdConfig);
            AddMenuItem(menuConfig);

            // -- Help --
            menuHelp = new ToolStripMenuItem( Strings.IdHelp );
            AddMenuItem( menuHelp );

            //
            // Add standard file commands
            //
            if ( ApplicationManager.DocumentManager != null )
            {
                commandNewConfig = new Commands.NewConfig();
                commandOpenConfig = new Commands.OpenConfig();
                commandSaveAsConfig = new Commands.SaveAsConfig();
                commandSaveConfig = new Commands.SaveConfig();

                // New, Open and Save get Ctrl+N, Ctrl+O and Ctrl+S; Save As reuses the save image
                // with no shortcut. Black is the transparent colour for these images.
                AddMenuItem( menuFile, commandNewConfig, new EventHandler( OnCommandClick ), Strings.IdNew, Properties.Resources.ImgCmdNew, Color.Black, Keys.N | Keys.Control );
                AddMenuItem( menuFile, commandOpenConfig, new EventHandler( OnCommandClick ), Strings.IdOpen, Properties.Resources.ImgCmdOpen, Color.Black, Keys.O | Keys.Control );
                AddMenuItem( menuFile, commandSaveConfig, new EventHandler( OnCommandClick ), Strings.IdSave, Properties.Resources.ImgCmdSave, Color.Black, Keys.S | Keys.Control );
                AddMenuItem( menuFile, commandSaveAsConfig, new EventHandler( OnCommandClick ), Strings.IdSaveAs, Properties.Resources.ImgCmdSave, Color.Black, Keys.None );

                // Menu -> File ->
                this.AddMenuItemSeparator( menuFile );

                // Menu -> File -> Recent Files
                menuRecentFiles = new ToolStripMenuItem(Strings.IdRecentFiles);
                // Left empty here; entries are filled in each time the File menu drops down.
                menuFile.DropDownItems.Add( menuRecentFiles );

                // Menu -> File ->
                this.AddMenuItemSeparator( menuFile );
            }

            // Menu -> File -> Exit
            commandCloseWindow = new Commands.CloseWindow();
            // Exit is added whether or not a document manager exists, without an image or
            // shortcut.
            AddMenuItem( menuFile, commandCloseWindow, Strings.IdExit );
        }

        /// <summary>
        /// File menu about to open.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMenuFileDropDownOpening( object sender, EventArgs e )
        {
            // Same guard as in OnInitialUpdate, so menuRecentFiles has been created whenever this
            // branch runs.
            if ( ApplicationManager.DocumentManager != null )
            {
                //
                // Update recent files menu
                //
                menuRecentFiles.DropDownItems.Clear();
                // The submenu is cleared and rebuilt on every opening, so changes to the MRU list
                // show up the next time File is opened.
                for ( int i = 0; i < ApplicationManager.DocumentManager.MRUList.Count; i++ )
                {
                    string path = ApplicationManager.DocumentManager.MRUList[i];
                    string file = Path.GetFileName( path );
                    // Index 0 with path "C:\Data\a.cfg" gives "&1 a.cfg"; the ampersand makes the
                    // digit the item's access key, and only the file name is shown.
                    string num = String.Format( "&{0} {1}", i + 1, file );

                    // Each entry carries an OpenConfigMRU command bound to its full path and is
                    // run through OnCommandClick.
                    AddMenuItem( menuRecentFiles, new OpenConfigMRU( path ), num );
                }
            }
        }

        /// <summary>
        /// Delegates to the child config control and passes its result back to the caller.
        /// </summary>
        public virtual bool OnSave()
        {
            BaseConfigControl child = this.ChildConfigControl;

            return child.OnSave();
        }

        /// <summary>
        /// Same as OnSave, passing through the flag that says whether the child should validate.
        /// </summary>
        public virtual bool OnSave(bool performValidation)
        {
            BaseConfigControl child = this.ChildConfigControl;

            return child.OnSave(performValidation);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [remember position].
        /// </summary>
        /// <value><c>true</c> if [remember position]; otherwise, <c>false</c>.</value>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [Category( DESIGNER_CATEGORY )]
        public bool RememberPosition
        {
            // Exposed to the designer so derived windows can turn off saving and restoring of
            // geometry.
            get
            {
                return rememberPosition;
            }
            set
            {
                this.rememberPosition = value;
            }
        }

        #endregion

        public virtual void UpdateFrameTitle(string title)
        {
            // Builds "title - ApplicationName" followed by a fixed name in parentheses; a title of
            // "Settings" with application name "Tool" starts "Settings - Tool".
            this.Text = String.Format("{0} - {1} ({2})", title, ApplicationManager.ApplicationName, "Ixdalin");
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: panelContent is added before menuStrip, so the strip docks at the top
        /// and the panel fills the rest of the client area; the menu strip is also registered as
        /// the form's MainMenuStrip.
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
            // BaseMainWindow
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

    #endregion
}
