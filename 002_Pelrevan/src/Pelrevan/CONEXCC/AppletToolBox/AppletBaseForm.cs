using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Pelrevan.CONEXCC.AppletFormInterface;
using Diagnostics.Logging.Applet;
using XmlViewer;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// This classclass is designed to provide common functionality to
    /// CONEX monitoring or archiving applets 
    /// </summary>
    public class AppletBaseForm : System.Windows.Forms.Form, IAppletBaseForm, IStatusContainer
    {
        #region Local members

        /// <summary>
        /// A Log to write to file 
        /// </summary>
        private Log m_conexLog;

        /// <summary>
        /// Name of the log source instance
        /// </summary>
        private string m_logSource;

        /// <summary>
        /// Present controller configuration XML file
        /// </summary>
        protected string m_configurationXML;

        /// <summary>
        /// Present controller configuration XML file name
        /// </summary>
        protected string m_configurationXMLFileName;

        /// <summary>
        /// Present controller configuration XML path
        /// </summary>
        protected string m_configurationXMLPath;

        /// <summary>
        /// Present controller configuration XML fullpath
        /// </summary>
        protected string m_configurationXMLFullPath;

        /// <summary>
        /// Present controller error XML file
        /// </summary>
        protected string m_errorXML;

        /// <summary>
        /// Flag indicating that the form is loaded 
        /// </summary>
        protected bool m_isLoaded;

        /// <summary>
        /// Instance of XmlViewer grid
        /// </summary>
        protected XmlGrid m_xmlGridsetup;

        /// <summary>
        /// definition to the path of the Configsxml file 
        /// </summary>
        protected string m_configurationPath;

        /// <summary>
        /// Delegate invoking into thread safe listbox update
        /// </summary>
        protected SetListboxStatusValue m_setListBoxDelegate;

        /// <summary>
        /// String that contains current controller error message
        /// </summary>
        protected string m_currentControllerError;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ListBox listBoxStatus;
        protected System.Windows.Forms.Label labelStatusBar;
        protected System.Windows.Forms.OpenFileDialog openFileDialogSendFileCmd;
        protected System.Windows.Forms.ContextMenuStrip contextMenuStripHideCntrls;
        protected System.Windows.Forms.ToolStripMenuItem MenuItemHideStatusBar;
        protected System.Windows.Forms.ToolStripMenuItem MenuItemHideStatusBox;
        protected System.Windows.Forms.Button buttonClearListBox;
        protected System.Windows.Forms.TabPage tabPageAbout;
        protected System.Windows.Forms.ListView listViewAbout;
        protected System.Windows.Forms.ColumnHeader columnHeaderProperty;
        protected System.Windows.Forms.ColumnHeader columnHeaderValue;
        protected System.Windows.Forms.TextBox textBoxAboutHeader;
        protected System.Windows.Forms.TabPage tabPageSetUp;
        protected System.Windows.Forms.Button buttonSetupSave;
        protected System.Windows.Forms.Panel panelSetUp;
        protected System.Windows.Forms.TabControl tabControl;
        #endregion                                                                            

        #region Delegate and its implementation for UpdateStatusListbox
        /// <summary>
        /// The signature must match UpdateStatusListbox, which is the only method bound to this
        /// delegate here.
        /// </summary>
        protected delegate void SetListboxStatusValue(string status);
        #endregion

        #region Windows Form Designer generated code


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppletBaseForm));
            this.listBoxStatus = new System.Windows.Forms.ListBox();
            this.labelStatusBar = new System.Windows.Forms.Label();
            this.openFileDialogSendFileCmd = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStripHideCntrls = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemHideStatusBox = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHideStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonClearListBox = new System.Windows.Forms.Button();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.listViewAbout = new System.Windows.Forms.ListView();
            this.columnHeaderProperty = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.textBoxAboutHeader = new System.Windows.Forms.TextBox();
            this.tabPageSetUp = new System.Windows.Forms.TabPage();
            this.buttonSetupSave = new System.Windows.Forms.Button();
            this.panelSetUp = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.contextMenuStripHideCntrls.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.tabPageSetUp.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxStatus
            // 
            this.listBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxStatus.FormattingEnabled = true;
            this.listBoxStatus.HorizontalScrollbar = true;
            this.listBoxStatus.ItemHeight = 16;
            this.listBoxStatus.Location = new System.Drawing.Point(5, 458);
            this.listBoxStatus.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxStatus.Name = "listBoxStatus";
            this.listBoxStatus.Size = new System.Drawing.Size(540, 98);
            this.listBoxStatus.TabIndex = 9;
            // 
            // labelStatusBar
            // 
            this.labelStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelStatusBar.Location = new System.Drawing.Point(5, 561);
            this.labelStatusBar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStatusBar.Name = "labelStatusBar";
            this.labelStatusBar.Size = new System.Drawing.Size(570, 28);
            this.labelStatusBar.TabIndex = 10;
            this.labelStatusBar.Text = "Status";
            // 
            // contextMenuStripHideCntrls
            // 
            this.contextMenuStripHideCntrls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemHideStatusBox,
            this.MenuItemHideStatusBar});
            this.contextMenuStripHideCntrls.Name = "contextMenuStripHideCntrls";
            this.contextMenuStripHideCntrls.Size = new System.Drawing.Size(187, 48);
            // 
            // MenuItemHideStatusBox
            // 
            this.MenuItemHideStatusBox.Checked = true;
            this.MenuItemHideStatusBox.CheckOnClick = true;
            this.MenuItemHideStatusBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemHideStatusBox.Name = "MenuItemHideStatusBox";
            this.MenuItemHideStatusBox.Size = new System.Drawing.Size(186, 22);
            this.MenuItemHideStatusBox.Text = "Show Status Box";
            this.MenuItemHideStatusBox.Click += new System.EventHandler(this.MenuItemHideStatusBox_Click);
            // 
            // MenuItemHideStatusBar
            // 
            this.MenuItemHideStatusBar.Checked = true;
            this.MenuItemHideStatusBar.CheckOnClick = true;
            this.MenuItemHideStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemHideStatusBar.Name = "MenuItemHideStatusBar";
            this.MenuItemHideStatusBar.Size = new System.Drawing.Size(186, 22);
            this.MenuItemHideStatusBar.Text = "Show Status Bar";
            this.MenuItemHideStatusBar.Click += new System.EventHandler(this.MenuItemHideStatusBar_Click);
            // 
            // buttonClearListBox
            // 
            this.buttonClearListBox.Location = new System.Drawing.Point(549, 458);
            this.buttonClearListBox.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClearListBox.Name = "buttonClearListBox";
            this.buttonClearListBox.Size = new System.Drawing.Size(26, 100);
            this.buttonClearListBox.TabIndex = 12;
            this.buttonClearListBox.Text = "C\r\nL\r\nE\r\nA\r\nR";
            this.buttonClearListBox.UseVisualStyleBackColor = true;
            this.buttonClearListBox.Click += new System.EventHandler(this.buttonClearListBox_Click);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.BackColor = System.Drawing.Color.Transparent;
            this.tabPageAbout.Controls.Add(this.listViewAbout);
            this.tabPageAbout.Controls.Add(this.textBoxAboutHeader);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 25);
            this.tabPageAbout.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Size = new System.Drawing.Size(564, 421);
            this.tabPageAbout.TabIndex = 3;
            this.tabPageAbout.Text = "About";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // listViewAbout
            // 
            this.listViewAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewAbout.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProperty,
            this.columnHeaderValue});
            this.listViewAbout.Location = new System.Drawing.Point(14, 90);
            this.listViewAbout.Margin = new System.Windows.Forms.Padding(4);
            this.listViewAbout.Name = "listViewAbout";
            this.listViewAbout.Size = new System.Drawing.Size(533, 324);
            this.listViewAbout.TabIndex = 5;
            this.listViewAbout.UseCompatibleStateImageBehavior = false;
            this.listViewAbout.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderProperty
            // 
            this.columnHeaderProperty.Text = "Property";
            this.columnHeaderProperty.Width = 170;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 231;
            // 
            // textBoxAboutHeader
            // 
            this.textBoxAboutHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAboutHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxAboutHeader.Location = new System.Drawing.Point(14, 4);
            this.textBoxAboutHeader.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxAboutHeader.Multiline = true;
            this.textBoxAboutHeader.Name = "textBoxAboutHeader";
            this.textBoxAboutHeader.ReadOnly = true;
            this.textBoxAboutHeader.Size = new System.Drawing.Size(533, 78);
            this.textBoxAboutHeader.TabIndex = 0;
            // 
            // tabPageSetUp
            // 
            this.tabPageSetUp.BackColor = System.Drawing.Color.Transparent;
            this.tabPageSetUp.Controls.Add(this.buttonSetupSave);
            this.tabPageSetUp.Controls.Add(this.panelSetUp);
            this.tabPageSetUp.Location = new System.Drawing.Point(4, 25);
            this.tabPageSetUp.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageSetUp.Name = "tabPageSetUp";
            this.tabPageSetUp.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageSetUp.Size = new System.Drawing.Size(564, 421);
            this.tabPageSetUp.TabIndex = 0;
            this.tabPageSetUp.Text = "Configuration";
            this.tabPageSetUp.UseVisualStyleBackColor = true;
            // 
            // buttonSetupSave
            // 
            this.buttonSetupSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetupSave.Location = new System.Drawing.Point(448, 382);
            this.buttonSetupSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSetupSave.Name = "buttonSetupSave";
            this.buttonSetupSave.Size = new System.Drawing.Size(94, 29);
            this.buttonSetupSave.TabIndex = 4;
            this.buttonSetupSave.Text = "Save";
            this.buttonSetupSave.UseVisualStyleBackColor = true;
            // 
            // panelSetUp
            // 
            this.panelSetUp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSetUp.BackColor = System.Drawing.SystemColors.Control;
            this.panelSetUp.Location = new System.Drawing.Point(4, 4);
            this.panelSetUp.Margin = new System.Windows.Forms.Padding(4);
            this.panelSetUp.Name = "panelSetUp";
            this.panelSetUp.Size = new System.Drawing.Size(555, 371);
            this.panelSetUp.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSetUp);
            this.tabControl.Controls.Add(this.tabPageAbout);
            this.tabControl.Location = new System.Drawing.Point(2, 4);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(572, 450);
            this.tabControl.TabIndex = 5;
            // 
            // AppletBaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(578, 592);
            this.ContextMenuStrip = this.contextMenuStripHideCntrls;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.listBoxStatus);
            this.Controls.Add(this.labelStatusBar);
            this.Controls.Add(this.buttonClearListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "AppletBaseForm";
            this.contextMenuStripHideCntrls.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.tabPageSetUp.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public AppletBaseForm()
        {
            // Fields start empty rather than null. LogSource stays empty unless a derived class
            // sets it before calling InitializeLog.
            m_logSource = String.Empty;
            m_configurationXML = String.Empty;
            m_configurationXMLFileName = String.Empty;
            m_configurationXMLPath = String.Empty;
            m_configurationXMLFullPath = String.Empty;
            m_errorXML = String.Empty;
            m_configurationPath = String.Empty;
            m_currentControllerError = String.Empty;

            // Load standard components
            InitializeComponent();

            // UpdateStatusListbox reposts itself through this delegate when called from another
            // thread, so the delegate must exist before any worker thread reports status.
            m_setListBoxDelegate = new SetListboxStatusValue(UpdateStatusListbox);
        }
        #endregion  

        #region Component initialization

        /// <summary>
        ///  Initialize log engine.  This is to be called for each dll implementing
        ///  an applet such as Motion Control
        ///  To be called once during applet dll initialization.
        /// </summary>
        protected void InitializeLog()
        {
            // Define properties used in the Common Manager Portal.
            Assembly ass = this.GetType().Assembly;   // any type from your derived class object will do
            // Index 0 assumes the applet assembly declares AssemblyTitleAttribute. Without it the
            // cast below throws IndexOutOfRangeException. The same holds for
            // AssemblyFileVersionAttribute.
            object[] attr1 = ass.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            string title = ((AssemblyTitleAttribute)attr1[0]).Title;

            object[] attr2 = ass.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
            string version = ((AssemblyFileVersionAttribute)attr2[0]).Version;
            
            // set the required log properties.  Make sure this is done 
            // only once.  All other types of log files WILL inherent
            // from the base settings (rootLog)
            LogManager.Instance.SetBaseProperty("loggingMechanism", typeof(SingleFileLoggingMethod).FullName);
            LogManager.Instance.SetBaseProperty("applicationName", title);
            LogManager.Instance.SetBaseProperty("applicationVersion", version);
            // This reads LogSource, so a derived class has to assign it before calling this
            // method.
            LogManager.Instance.SetBaseProperty("instanceName", LogSource);
            LogManager.Instance.SetBaseProperty("logFileExtension", "log");

        }
        #endregion

        #region Public properties

        /// <summary>
        ///  A Log to write to file 
        /// </summary>
        public Log ConexLog
        {
            get { return m_conexLog; }
            protected set { m_conexLog = value; }
        }

        /// <summary>
        /// This is the name of the log file to be written to if it 
        /// is desired to create a separate log file for this applet.
        /// The name of the log file will initially contain this value.
        /// It can be appended with additional status.
        /// </summary>
        public string LogSource
        {
            get { return m_logSource; }
            protected set { m_logSource = value; }

        }

        /// <summary>
        /// Allow external applet object set the status bar text
        /// </summary>
        public string StatusBarText
        {
            set
            {
                // There is no thread marshalling here, so set this only from the UI thread.
                labelStatusBar.Text = value;
            }
        }
        #endregion

        #region Virtual public methods

        /// <summary>
        /// Allows this applet to be started based on a list of name
        /// value parameters.  Descendant classes will make use of these
        /// parameters.  Base class has none.
        /// </summary>
        /// <param name="parameterName">list of parameter names</param>
        /// <param name="parameterValue">list of parameter values corresponding to the names</param>
        public virtual void StartApplet(string[] parameterName, string[] parameterValue)
        {
        }

        /// <summary>
        /// Allows to externally control which tab is active
        /// </summary>
        /// <param name="appletTab">tab name, currently can be "setup", "start", "help", or "archive"</param>
        public virtual void SetAppletActiveTab(string appletTab)
        {
            /* Remark - overrided method */
        }
        #endregion

        #region Common public methods

        /// <summary>
        /// This method is a callback to the Master Application.
        /// Outbound strings tagged with this method are forwarded
        /// to the master.
        /// </summary>
        /// <param name="text">string of text</param>
        /// <returns>string of text</returns>
        public virtual string GetString(string text)
        {
            // virtual string to be over ridden by the user supplied master form
            return text;
        }

        /// <summary>
        ///   This method directs any received controller response to the listbox
        ///   This code supports the thread marshalling techniques required by Windows
        /// </summary>
        /// <param name="status">new value to be posted to the listbox</param>
        public void UpdateStatusListbox(string status)
        {
            if (listBoxStatus.InvokeRequired)
            {
                // BeginInvoke returns at once and runs this method again on the UI thread, where
                // InvokeRequired is false. The timestamp is therefore taken when the UI thread
                // handles the message, not when the caller posted it.
                listBoxStatus.BeginInvoke(m_setListBoxDelegate, new Object[] { status });
            }
            else
            {
                // Get the system timestamp
                DateTime currentDT = DateTime.Now;
                // The prefix uses 24-hour time with milliseconds and is followed by " - " before
                // the message.
                string strDTValue = currentDT.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - ";
                // Add new command at the end of the list box
                listBoxStatus.Items.Add(strDTValue + status);
                // Scroll down listbox with new message 
                listBoxStatus.TopIndex = listBoxStatus.Items.Count - 1;
            }

        }

        /// <summary>
        ///  Handliing the CLEAR button click event.
        ///  It clears the contents of the listbox
        /// </summary>
        private void buttonClearListBox_Click(object sender, EventArgs e)
        {
            // Clearing also blanks the status bar text, not only the list.
            listBoxStatus.Items.Clear();
            labelStatusBar.Text = "";
        }

        /// <summary>
        /// This method writes text string to the status listbox adding date and time
        /// </summary>
        /// <param name="msgString">Text string for writing</param>
        public void InsertTextInStatusListBox(string msgString)
        {
            // Unlike UpdateStatusListbox, this does not marshal, so it must run on the UI thread.
            // Only an empty string is skipped. A null message is added as a bare timestamp.
            if (msgString != String.Empty)
            {
                // Get the system timestamp
                DateTime currentDT = DateTime.Now;
                string strDTValue = currentDT.ToString("yyyy-MM-dd HH:mm:ss.fff") + " - ";

                // Add new command at the end of the list box
                listBoxStatus.Items.Add(strDTValue + msgString);
                // Scroll down listbox with new message 
                listBoxStatus.TopIndex = listBoxStatus.Items.Count - 1;
            }
        }

        /// <summary>
        /// Get the active tab 
        /// </summary>
        /// <returns></returns>
        public string AppletActiveTab()
        {
            // The text of the selected tab. It throws if no tab is selected.
            return tabControl.SelectedTab.Text;
        }

        /// <summary>
        /// Show/hide Status Box in applet Form
        /// </summary>
        /// <param name="stateStatusBar"></param>
        public void SetStatusBoxStatus(bool stateStatusBar)
        {
            // This only toggles visibility. Unlike the context menu handler, it does not resize
            // the form, move the status bar or update the menu check mark.
            this.listBoxStatus.Visible = stateStatusBar;
            this.buttonClearListBox.Visible = stateStatusBar;

        }

        /// <summary>
        /// Show/hide Status Bar in applet Form
        /// </summary>
        /// <param name="stateStatusBar"></param>
        public void SetStatusBarStatus(bool stateStatusBar)
        {
            // This only toggles visibility. It does not resize the form or update the menu check
            // mark.
            this.labelStatusBar.Visible = stateStatusBar;
        }

        /// <summary>
        ///  Get the visaboility status of Status Bar
        /// </summary>
        /// <returns></returns>
        public bool StatusBarStatus()
        {
            return this.labelStatusBar.Visible;
        }

        /// <summary>
        ///  Get the visaboility status of Status Box
        /// </summary>
        /// <returns></returns>
        public bool StatusBoxStatus()
        {
            return this.listBoxStatus.Visible;
        }

        /// <summary>
        ///  Hide/shows Status Box
        /// </summary>
        private void MenuItemHideStatusBox_Click(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before Click fires, so Checked is already the new state.
            // Hiding shrinks the form by the list box height and lifts the status bar by the same
            // amount. With the designer sizes and no border, the height goes from 592 to 494 and
            // the bar's Top from 561 to 463. Showing adds both back, which stays balanced only
            // while each click alternates the state.
            if (this.MenuItemHideStatusBox.Checked == false)
            {          
                listBoxStatus.Visible = false;
                buttonClearListBox.Visible = false;
                // Change window size
                this.Height = this.Height - listBoxStatus.Height;
                // Change labelStatusBar Position
                labelStatusBar.Top = labelStatusBar.Top - listBoxStatus.Height;
            }
            else
            {
                listBoxStatus.Visible = true;
                buttonClearListBox.Visible = true;
                // Change window size
                this.Height = this.Height + listBoxStatus.Height;
                // Change labelStatusBar Position
                labelStatusBar.Top = labelStatusBar.Top + listBoxStatus.Height;
            }

        }

        /// <summary>
        ///  Hide/shows Status Bar
        /// </summary>
        private void MenuItemHideStatusBar_Click(object sender, EventArgs e)
        {
            // This shrinks the form by the label height (28) but moves no other control. Hiding
            // both status parts takes 592 down to 466.
            if (this.MenuItemHideStatusBar.Checked == false)
            {
                labelStatusBar.Visible = false;
                // Change window size
                this.Height = this.Height - labelStatusBar.Height;
            }
            else
            {
                labelStatusBar.Visible = true;
                this.Height = this.Height + labelStatusBar.Height;
            }

        }

        #endregion
    }
}
