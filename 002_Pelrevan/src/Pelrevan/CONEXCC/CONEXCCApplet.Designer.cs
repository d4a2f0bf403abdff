namespace Pelrevan.CONEXCC
{
    partial class CONEXCCApplet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CONEXCCApplet));
            this.memorizePositionListBox3 = new Pelrevan.CONEXCC.AppletToolBox.MemorizePositionListBox();
            this.memorizePositionListBox1 = new Pelrevan.CONEXCC.AppletToolBox.MemorizePositionListBox();
            this.m_trackingControl = new Pelrevan.CONEXCC.AppletToolBox.TrackingControl();
            this.m_mainX = new Pelrevan.CONEXCC.MainControl();
            this.m_mainY = new Pelrevan.CONEXCC.MainControl();
            this.tabPageMainX.SuspendLayout();
            this.tabPageMainY.SuspendLayout();
            this.tabPageTracking.SuspendLayout();
            this.tabPageDiagnostics.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.tabPageSetUp.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageMainX
            // 
            this.tabPageMainX.Controls.Add(this.memorizePositionListBox3);
            this.tabPageMainX.Controls.Add(this.m_mainX);
            this.tabPageMainX.Margin = new System.Windows.Forms.Padding(5);
            this.tabPageMainX.Size = new System.Drawing.Size(549, 421);
            // 
            // tabPageMainY
            // 
            this.tabPageMainY.Controls.Add(this.memorizePositionListBox1);
            this.tabPageMainY.Controls.Add(this.m_mainY);
            this.tabPageMainY.Margin = new System.Windows.Forms.Padding(5);
            this.tabPageMainY.Size = new System.Drawing.Size(549, 421);
            // 
            // tabPageTracking
            // 
            this.tabPageTracking.Controls.Add(this.m_trackingControl);
            this.tabPageTracking.Margin = new System.Windows.Forms.Padding(5);
            this.tabPageTracking.Size = new System.Drawing.Size(549, 421);
            this.tabPageTracking.Controls.SetChildIndex(this.label1, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.label2, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.m_trackingControl, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.buttonActionX_Tracking, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.buttonActionY_Tracking, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.textBoxPositionX, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.textBoxPositionY, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.ledAppletStatusTrackingX, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.ledAppletStatusTrackingY, 0);
            this.tabPageTracking.Controls.SetChildIndex(this.memorizePositionListBox2, 0);
            // 
            // memorizePositionListBox2
            // 
            this.memorizePositionListBox2.Location = new System.Drawing.Point(6, 389);
            this.memorizePositionListBox2.Size = new System.Drawing.Size(536, 30);
            // 
            // textBoxPositionY
            // 
            this.textBoxPositionY.Margin = new System.Windows.Forms.Padding(5);
            // 
            // textBoxPositionX
            // 
            this.textBoxPositionX.Margin = new System.Windows.Forms.Padding(5);
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.Margin = new System.Windows.Forms.Padding(5);
            this.tabPageDiagnostics.Size = new System.Drawing.Size(549, 421);
            // 
            // buttonSendFileCmdsY
            // 
            this.buttonSendFileCmdsY.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendFileCmdsY.Location = new System.Drawing.Point(386, 45);
            this.buttonSendFileCmdsY.Margin = new System.Windows.Forms.Padding(5);
            this.buttonSendFileCmdsY.Click += new System.EventHandler(this.buttonSendFileCmdsY_Click);
            // 
            // buttonSendY
            // 
            this.buttonSendY.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendY.Location = new System.Drawing.Point(151, 45);
            this.buttonSendY.Click += new System.EventHandler(this.buttonSendY_Click);
            // 
            // listBoxCommandHistory
            // 
            this.listBoxCommandHistory.Margin = new System.Windows.Forms.Padding(5);
            this.listBoxCommandHistory.Size = new System.Drawing.Size(483, 68);
            this.listBoxCommandHistory.Click += new System.EventHandler(this.listBoxCommandHistory_Click);
            // 
            // richTextBoxResponse
            // 
            this.richTextBoxResponse.Margin = new System.Windows.Forms.Padding(5);
            this.richTextBoxResponse.Size = new System.Drawing.Size(483, 202);
            this.richTextBoxResponse.TextChanged += new System.EventHandler(this.richTextBoxResponse_TextChanged);
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxCommand.Size = new System.Drawing.Size(447, 22);
            this.textBoxCommand.TextChanged += new System.EventHandler(this.textBoxCommand_TextChanged);
            this.textBoxCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabControl_KeyPress);
            // 
            // buttonSendFileCmdsX
            // 
            this.buttonSendFileCmdsX.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendFileCmdsX.Location = new System.Drawing.Point(230, 45);
            this.buttonSendFileCmdsX.Margin = new System.Windows.Forms.Padding(5);
            this.buttonSendFileCmdsX.Click += new System.EventHandler(this.buttonSendFileCmdsX_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClear.Location = new System.Drawing.Point(508, 102);
            this.buttonClear.Margin = new System.Windows.Forms.Padding(5);
            this.buttonClear.Size = new System.Drawing.Size(30, 303);
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSendX
            // 
            this.buttonSendX.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSendX.Location = new System.Drawing.Point(87, 45);
            this.buttonSendX.Click += new System.EventHandler(this.buttonSendX_Click);
            // 
            // listBoxStatus
            // 
            this.listBoxStatus.Location = new System.Drawing.Point(3, 455);
            this.listBoxStatus.Margin = new System.Windows.Forms.Padding(6);
            this.listBoxStatus.Size = new System.Drawing.Size(524, 98);
            // 
            // labelStatusBar
            // 
            this.labelStatusBar.Location = new System.Drawing.Point(3, 558);
            this.labelStatusBar.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelStatusBar.Size = new System.Drawing.Size(554, 28);
            // 
            // buttonClearListBox
            // 
            this.buttonClearListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClearListBox.Location = new System.Drawing.Point(531, 453);
            this.buttonClearListBox.Margin = new System.Windows.Forms.Padding(6);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Size = new System.Drawing.Size(549, 421);
            // 
            // listViewAbout
            // 
            this.listViewAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewAbout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listViewAbout.Location = new System.Drawing.Point(0, 97);
            this.listViewAbout.Margin = new System.Windows.Forms.Padding(5);
            this.listViewAbout.Size = new System.Drawing.Size(549, 324);
            // 
            // textBoxAboutHeader
            // 
            this.textBoxAboutHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxAboutHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxAboutHeader.Location = new System.Drawing.Point(0, 0);
            this.textBoxAboutHeader.Size = new System.Drawing.Size(549, 84);
            // 
            // tabPageSetUp
            // 
            this.tabPageSetUp.Size = new System.Drawing.Size(549, 421);
            // 
            // buttonSetupSave
            // 
            this.buttonSetupSave.Location = new System.Drawing.Point(445, 382);
            this.buttonSetupSave.Margin = new System.Windows.Forms.Padding(5);
            this.buttonSetupSave.Click += new System.EventHandler(this.buttonSetupSave_Click);
            // 
            // panelSetUp
            // 
            this.panelSetUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.panelSetUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSetUp.Location = new System.Drawing.Point(5, 5);
            this.panelSetUp.Margin = new System.Windows.Forms.Padding(5);
            this.panelSetUp.Size = new System.Drawing.Size(539, 371);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(6);
            this.tabControl.Size = new System.Drawing.Size(557, 450);
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            this.tabControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabControl_KeyPress);
            // 
            // memorizePositionListBox3
            // 
            this.memorizePositionListBox3.Location = new System.Drawing.Point(6, 388);
            this.memorizePositionListBox3.Margin = new System.Windows.Forms.Padding(4);
            this.memorizePositionListBox3.Name = "memorizePositionListBox3";
            this.memorizePositionListBox3.SelectedIndex = -1;
            this.memorizePositionListBox3.Size = new System.Drawing.Size(539, 31);
            this.memorizePositionListBox3.TabIndex = 5;
            // 
            // memorizePositionListBox1
            // 
            this.memorizePositionListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memorizePositionListBox1.Location = new System.Drawing.Point(6, 389);
            this.memorizePositionListBox1.Margin = new System.Windows.Forms.Padding(4);
            this.memorizePositionListBox1.Name = "memorizePositionListBox1";
            this.memorizePositionListBox1.SelectedIndex = -1;
            this.memorizePositionListBox1.Size = new System.Drawing.Size(536, 30);
            this.memorizePositionListBox1.TabIndex = 7;
            // 
            // m_trackingControl
            // 
            this.m_trackingControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_trackingControl.Location = new System.Drawing.Point(154, 6);
            this.m_trackingControl.Margin = new System.Windows.Forms.Padding(4);
            this.m_trackingControl.Name = "m_trackingControl";
            this.m_trackingControl.Size = new System.Drawing.Size(392, 375);
            this.m_trackingControl.TabIndex = 31;
            this.m_trackingControl.MemorizeCurrentPosition += new Pelrevan.CONEXCC.AppletFormHandler.VoidHandler(this.OnMemorizeCurrentPosition);
            // 
            // m_mainX
            // 
            this.m_mainX.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_mainX.Location = new System.Drawing.Point(0, 0);
            this.m_mainX.Margin = new System.Windows.Forms.Padding(4);
            this.m_mainX.Name = "m_mainX";
            this.m_mainX.Size = new System.Drawing.Size(549, 353);
            this.m_mainX.StatusVal = "";
            this.m_mainX.TabIndex = 4;
            this.m_mainX.MemorizeCurrentPosition += new Pelrevan.CONEXCC.AppletFormHandler.VoidHandler(this.OnMemorizeCurrentPosition);
            // 
            // m_mainY
            // 
            this.m_mainY.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_mainY.Location = new System.Drawing.Point(0, 0);
            this.m_mainY.Margin = new System.Windows.Forms.Padding(4);
            this.m_mainY.Name = "m_mainY";
            this.m_mainY.Size = new System.Drawing.Size(549, 352);
            this.m_mainY.StatusVal = "";
            this.m_mainY.TabIndex = 6;
            this.m_mainY.MemorizeCurrentPosition += new Pelrevan.CONEXCC.AppletFormHandler.VoidHandler(this.OnMemorizeCurrentPosition);
            // 
            // CONEXCCApplet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(557, 589);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CONEXCCApplet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConexCCApplet_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConexCCApplet_FormClosed);
            this.Load += new System.EventHandler(this.ConexCCApplet_Load);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.buttonClearListBox, 0);
            this.Controls.SetChildIndex(this.labelStatusBar, 0);
            this.Controls.SetChildIndex(this.listBoxStatus, 0);
            this.tabPageMainX.ResumeLayout(false);
            this.tabPageMainY.ResumeLayout(false);
            this.tabPageTracking.ResumeLayout(false);
            this.tabPageTracking.PerformLayout();
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabPageDiagnostics.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.tabPageSetUp.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Pelrevan.CONEXCC.AppletToolBox.MemorizePositionListBox memorizePositionListBox3;
        private Pelrevan.CONEXCC.MainControl m_mainX;
        private Pelrevan.CONEXCC.AppletToolBox.MemorizePositionListBox memorizePositionListBox1;
        private Pelrevan.CONEXCC.MainControl m_mainY;
        private Pelrevan.CONEXCC.AppletToolBox.TrackingControl m_trackingControl;
    }
}
