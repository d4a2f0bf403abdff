namespace Pelrevan.CONEXCC.AppletToolBox
{
    public class AppletTwoAxesForm : AppletBaseForm
    {
        public const int X = 0;
        public const int Y = 1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.TabPage tabPageMainX;
        protected System.Windows.Forms.TabPage tabPageMainY;
        protected System.Windows.Forms.TabPage tabPageTracking;
        protected MemorizePositionListBox memorizePositionListBox2;
        protected StateLed ledAppletStatusTrackingY;
        protected StateLed ledAppletStatusTrackingX;
        protected PositionTextBox textBoxPositionY;
        protected PositionTextBox textBoxPositionX;
        protected StateButton buttonActionY_Tracking;
        protected StateButton buttonActionX_Tracking;
        protected System.Windows.Forms.TabPage tabPageDiagnostics;
        protected System.Windows.Forms.Button buttonSendFileCmdsY;
        protected System.Windows.Forms.Button buttonSendY;
        protected System.Windows.Forms.ListBox listBoxCommandHistory;
        protected System.Windows.Forms.RichTextBox richTextBoxResponse;
        protected System.Windows.Forms.TextBox textBoxCommand;
        protected System.Windows.Forms.Label labelCmdhistotry;
        protected System.Windows.Forms.Button buttonSendFileCmdsX;
        protected System.Windows.Forms.Button buttonClear;
        protected System.Windows.Forms.Button buttonSendX;
        protected System.Windows.Forms.Label labelResponse;
        protected System.Windows.Forms.Label labelCommand;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;

        /// <summary>
        /// Standard constructor
        /// </summary>
        public AppletTwoAxesForm()
        {
            InitializeComponent();

            // Move tabPage About to end
            tabControl.TabPages.Remove(tabPageAbout);
            tabControl.TabPages.Add(tabPageAbout);
        }

        /// <summary>
        /// Update tabs when changing axis X, Y or tracking or not
        /// </summary>
        public void UpdateTabVisible(bool isX, bool isY, bool isTracking)
        {
            int index = 3;

            if (isX == false && isY == false || isTracking == false)
            {
                if (tabControl.TabPages.Contains(tabPageTracking))
                {
                    tabControl.TabPages.Remove(tabPageTracking);
                }
                return;
            }

            if (tabControl.TabPages.Contains(tabPageTracking) == false)
            {
                tabControl.TabPages.Insert(index, tabPageTracking);
            }
            index++;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPageMainX = new System.Windows.Forms.TabPage();
            this.tabPageMainY = new System.Windows.Forms.TabPage();
            this.tabPageTracking = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.memorizePositionListBox2 = new Pelrevan.CONEXCC.AppletToolBox.MemorizePositionListBox();
            this.ledAppletStatusTrackingY = new Pelrevan.CONEXCC.AppletToolBox.StateLed();
            this.ledAppletStatusTrackingX = new Pelrevan.CONEXCC.AppletToolBox.StateLed();
            this.textBoxPositionY = new Pelrevan.CONEXCC.AppletToolBox.PositionTextBox();
            this.textBoxPositionX = new Pelrevan.CONEXCC.AppletToolBox.PositionTextBox();
            this.buttonActionY_Tracking = new Pelrevan.CONEXCC.AppletToolBox.StateButton();
            this.buttonActionX_Tracking = new Pelrevan.CONEXCC.AppletToolBox.StateButton();
            this.tabPageDiagnostics = new System.Windows.Forms.TabPage();
            this.buttonSendFileCmdsY = new System.Windows.Forms.Button();
            this.buttonSendY = new System.Windows.Forms.Button();
            this.listBoxCommandHistory = new System.Windows.Forms.ListBox();
            this.richTextBoxResponse = new System.Windows.Forms.RichTextBox();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.labelCmdhistotry = new System.Windows.Forms.Label();
            this.buttonSendFileCmdsX = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonSendX = new System.Windows.Forms.Button();
            this.labelResponse = new System.Windows.Forms.Label();
            this.labelCommand = new System.Windows.Forms.Label();
            this.tabPageAbout.SuspendLayout();
            this.tabPageSetUp.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageTracking.SuspendLayout();
            this.tabPageDiagnostics.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxStatus
            // 
            this.listBoxStatus.ItemHeight = 16;
            this.listBoxStatus.Location = new System.Drawing.Point(6, 459);
            this.listBoxStatus.Margin = new System.Windows.Forms.Padding(5);
            this.listBoxStatus.Size = new System.Drawing.Size(540, 114);
            // 
            // labelStatusBar
            // 
            this.labelStatusBar.Location = new System.Drawing.Point(6, 562);
            this.labelStatusBar.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            // 
            // buttonClearListBox
            // 
            this.buttonClearListBox.Location = new System.Drawing.Point(550, 459);
            this.buttonClearListBox.Margin = new System.Windows.Forms.Padding(5);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Location = new System.Drawing.Point(4, 25);
            this.tabPageAbout.Margin = new System.Windows.Forms.Padding(5);
            this.tabPageAbout.Size = new System.Drawing.Size(564, 421);
            // 
            // listViewAbout
            // 
            this.listViewAbout.Size = new System.Drawing.Size(535, 327);
            // 
            // textBoxAboutHeader
            // 
            this.textBoxAboutHeader.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxAboutHeader.Size = new System.Drawing.Size(535, 96);
            // 
            // tabPageSetUp
            // 
            this.tabPageSetUp.Location = new System.Drawing.Point(4, 25);
            this.tabPageSetUp.Margin = new System.Windows.Forms.Padding(5);
            this.tabPageSetUp.Padding = new System.Windows.Forms.Padding(5);
            this.tabPageSetUp.Size = new System.Drawing.Size(564, 421);
            // 
            // buttonSetupSave
            // 
            this.buttonSetupSave.Location = new System.Drawing.Point(450, 385);
            // 
            // panelSetUp
            // 
            this.panelSetUp.Size = new System.Drawing.Size(557, 374);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageMainX);
            this.tabControl.Controls.Add(this.tabPageMainY);
            this.tabControl.Controls.Add(this.tabPageTracking);
            this.tabControl.Controls.Add(this.tabPageDiagnostics);
            this.tabControl.Location = new System.Drawing.Point(4, 4);
            this.tabControl.Margin = new System.Windows.Forms.Padding(5);
            this.tabControl.Controls.SetChildIndex(this.tabPageDiagnostics, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageTracking, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageMainY, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageMainX, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageAbout, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageSetUp, 0);
            // 
            // tabPageMainX
            // 
            this.tabPageMainX.Location = new System.Drawing.Point(4, 25);
            this.tabPageMainX.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageMainX.Name = "tabPageMainX";
            this.tabPageMainX.Size = new System.Drawing.Size(564, 421);
            this.tabPageMainX.TabIndex = 4;
            this.tabPageMainX.Text = "Main X";
            this.tabPageMainX.UseVisualStyleBackColor = true;
            // 
            // tabPageMainY
            // 
            this.tabPageMainY.Location = new System.Drawing.Point(4, 25);
            this.tabPageMainY.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageMainY.Name = "tabPageMainY";
            this.tabPageMainY.Size = new System.Drawing.Size(564, 421);
            this.tabPageMainY.TabIndex = 5;
            this.tabPageMainY.Text = "Main Y";
            this.tabPageMainY.UseVisualStyleBackColor = true;
            // 
            // tabPageTracking
            // 
            this.tabPageTracking.Controls.Add(this.label2);
            this.tabPageTracking.Controls.Add(this.label1);
            this.tabPageTracking.Controls.Add(this.memorizePositionListBox2);
            this.tabPageTracking.Controls.Add(this.ledAppletStatusTrackingY);
            this.tabPageTracking.Controls.Add(this.ledAppletStatusTrackingX);
            this.tabPageTracking.Controls.Add(this.textBoxPositionY);
            this.tabPageTracking.Controls.Add(this.textBoxPositionX);
            this.tabPageTracking.Controls.Add(this.buttonActionY_Tracking);
            this.tabPageTracking.Controls.Add(this.buttonActionX_Tracking);
            this.tabPageTracking.Location = new System.Drawing.Point(4, 25);
            this.tabPageTracking.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageTracking.Name = "tabPageTracking";
            this.tabPageTracking.Size = new System.Drawing.Size(564, 421);
            this.tabPageTracking.TabIndex = 6;
            this.tabPageTracking.Text = "Tracking";
            this.tabPageTracking.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 148);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 17);
            this.label2.TabIndex = 29;
            this.label2.Text = "Y";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 17);
            this.label1.TabIndex = 29;
            this.label1.Text = "X";
            // 
            // memorizePositionListBox2
            // 
            this.memorizePositionListBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memorizePositionListBox2.Location = new System.Drawing.Point(6, 495);
            this.memorizePositionListBox2.Margin = new System.Windows.Forms.Padding(4);
            this.memorizePositionListBox2.Name = "memorizePositionListBox2";
            this.memorizePositionListBox2.SelectedIndex = -1;
            this.memorizePositionListBox2.Size = new System.Drawing.Size(691, 30);
            this.memorizePositionListBox2.TabIndex = 36;
            // 
            // ledAppletStatusTrackingY
            // 
            this.ledAppletStatusTrackingY.BackColor = System.Drawing.Color.Transparent;
            this.ledAppletStatusTrackingY.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.ledAppletStatusTrackingY.Location = new System.Drawing.Point(104, 110);
            this.ledAppletStatusTrackingY.Margin = new System.Windows.Forms.Padding(4);
            this.ledAppletStatusTrackingY.Name = "ledAppletStatusTrackingY";
            this.ledAppletStatusTrackingY.OffColor = System.Drawing.Color.Empty;
            this.ledAppletStatusTrackingY.OnColor = System.Drawing.Color.Empty;
            this.ledAppletStatusTrackingY.Size = new System.Drawing.Size(38, 38);
            this.ledAppletStatusTrackingY.TabIndex = 34;
            // 
            // ledAppletStatusTrackingX
            // 
            this.ledAppletStatusTrackingX.BackColor = System.Drawing.Color.Transparent;
            this.ledAppletStatusTrackingX.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.ledAppletStatusTrackingX.Location = new System.Drawing.Point(104, 19);
            this.ledAppletStatusTrackingX.Margin = new System.Windows.Forms.Padding(4);
            this.ledAppletStatusTrackingX.Name = "ledAppletStatusTrackingX";
            this.ledAppletStatusTrackingX.OffColor = System.Drawing.Color.Empty;
            this.ledAppletStatusTrackingX.OnColor = System.Drawing.Color.Empty;
            this.ledAppletStatusTrackingX.Size = new System.Drawing.Size(38, 38);
            this.ledAppletStatusTrackingX.TabIndex = 35;
            // 
            // textBoxPositionY
            // 
            this.textBoxPositionY.Location = new System.Drawing.Point(6, 168);
            this.textBoxPositionY.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPositionY.Name = "textBoxPositionY";
            this.textBoxPositionY.ReadOnly = true;
            this.textBoxPositionY.Size = new System.Drawing.Size(93, 22);
            this.textBoxPositionY.TabIndex = 33;
            // 
            // textBoxPositionX
            // 
            this.textBoxPositionX.Location = new System.Drawing.Point(6, 76);
            this.textBoxPositionX.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPositionX.Name = "textBoxPositionX";
            this.textBoxPositionX.ReadOnly = true;
            this.textBoxPositionX.Size = new System.Drawing.Size(93, 22);
            this.textBoxPositionX.TabIndex = 32;
            // 
            // buttonActionY_Tracking
            // 
            this.buttonActionY_Tracking.Enabled = false;
            this.buttonActionY_Tracking.Location = new System.Drawing.Point(8, 115);
            this.buttonActionY_Tracking.Margin = new System.Windows.Forms.Padding(4);
            this.buttonActionY_Tracking.Name = "buttonActionY_Tracking";
            this.buttonActionY_Tracking.Size = new System.Drawing.Size(94, 29);
            this.buttonActionY_Tracking.TabIndex = 30;
            this.buttonActionY_Tracking.Text = "Init Y";
            this.buttonActionY_Tracking.UseVisualStyleBackColor = true;
            // 
            // buttonActionX_Tracking
            // 
            this.buttonActionX_Tracking.Enabled = false;
            this.buttonActionX_Tracking.Location = new System.Drawing.Point(8, 24);
            this.buttonActionX_Tracking.Margin = new System.Windows.Forms.Padding(4);
            this.buttonActionX_Tracking.Name = "buttonActionX_Tracking";
            this.buttonActionX_Tracking.Size = new System.Drawing.Size(94, 29);
            this.buttonActionX_Tracking.TabIndex = 29;
            this.buttonActionX_Tracking.Text = "Init X";
            this.buttonActionX_Tracking.UseVisualStyleBackColor = true;
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.Controls.Add(this.buttonSendFileCmdsY);
            this.tabPageDiagnostics.Controls.Add(this.buttonSendY);
            this.tabPageDiagnostics.Controls.Add(this.listBoxCommandHistory);
            this.tabPageDiagnostics.Controls.Add(this.richTextBoxResponse);
            this.tabPageDiagnostics.Controls.Add(this.textBoxCommand);
            this.tabPageDiagnostics.Controls.Add(this.labelCmdhistotry);
            this.tabPageDiagnostics.Controls.Add(this.buttonSendFileCmdsX);
            this.tabPageDiagnostics.Controls.Add(this.buttonClear);
            this.tabPageDiagnostics.Controls.Add(this.buttonSendX);
            this.tabPageDiagnostics.Controls.Add(this.labelResponse);
            this.tabPageDiagnostics.Controls.Add(this.labelCommand);
            this.tabPageDiagnostics.Location = new System.Drawing.Point(4, 25);
            this.tabPageDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageDiagnostics.Name = "tabPageDiagnostics";
            this.tabPageDiagnostics.Size = new System.Drawing.Size(564, 421);
            this.tabPageDiagnostics.TabIndex = 7;
            this.tabPageDiagnostics.Text = "Diagnostics";
            this.tabPageDiagnostics.UseVisualStyleBackColor = true;
            // 
            // buttonSendFileCmdsY
            // 
            this.buttonSendFileCmdsY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendFileCmdsY.Location = new System.Drawing.Point(526, 45);
            this.buttonSendFileCmdsY.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSendFileCmdsY.Name = "buttonSendFileCmdsY";
            this.buttonSendFileCmdsY.Size = new System.Drawing.Size(152, 29);
            this.buttonSendFileCmdsY.TabIndex = 31;
            this.buttonSendFileCmdsY.Text = "Send Command file Y";
            this.buttonSendFileCmdsY.UseVisualStyleBackColor = true;
            // 
            // buttonSendY
            // 
            this.buttonSendY.Enabled = false;
            this.buttonSendY.Location = new System.Drawing.Point(156, 45);
            this.buttonSendY.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSendY.Name = "buttonSendY";
            this.buttonSendY.Size = new System.Drawing.Size(62, 29);
            this.buttonSendY.TabIndex = 30;
            this.buttonSendY.Text = "Send Y";
            this.buttonSendY.UseVisualStyleBackColor = true;
            // 
            // listBoxCommandHistory
            // 
            this.listBoxCommandHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxCommandHistory.FormattingEnabled = true;
            this.listBoxCommandHistory.HorizontalScrollbar = true;
            this.listBoxCommandHistory.ItemHeight = 16;
            this.listBoxCommandHistory.Location = new System.Drawing.Point(15, 102);
            this.listBoxCommandHistory.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxCommandHistory.Name = "listBoxCommandHistory";
            this.listBoxCommandHistory.Size = new System.Drawing.Size(642, 68);
            this.listBoxCommandHistory.TabIndex = 29;
            // 
            // richTextBoxResponse
            // 
            this.richTextBoxResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxResponse.BackColor = System.Drawing.Color.White;
            this.richTextBoxResponse.Location = new System.Drawing.Point(15, 200);
            this.richTextBoxResponse.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxResponse.Name = "richTextBoxResponse";
            this.richTextBoxResponse.ReadOnly = true;
            this.richTextBoxResponse.Size = new System.Drawing.Size(642, 310);
            this.richTextBoxResponse.TabIndex = 28;
            this.richTextBoxResponse.Text = "";
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCommand.Location = new System.Drawing.Point(92, 12);
            this.textBoxCommand.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(585, 22);
            this.textBoxCommand.TabIndex = 22;
            // 
            // labelCmdhistotry
            // 
            this.labelCmdhistotry.Location = new System.Drawing.Point(11, 82);
            this.labelCmdhistotry.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCmdhistotry.Name = "labelCmdhistotry";
            this.labelCmdhistotry.Size = new System.Drawing.Size(125, 16);
            this.labelCmdhistotry.TabIndex = 27;
            this.labelCmdhistotry.Text = "Command History :";
            // 
            // buttonSendFileCmdsX
            // 
            this.buttonSendFileCmdsX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSendFileCmdsX.Location = new System.Drawing.Point(371, 45);
            this.buttonSendFileCmdsX.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSendFileCmdsX.Name = "buttonSendFileCmdsX";
            this.buttonSendFileCmdsX.Size = new System.Drawing.Size(154, 29);
            this.buttonSendFileCmdsX.TabIndex = 26;
            this.buttonSendFileCmdsX.Text = "Send Command file X";
            this.buttonSendFileCmdsX.UseVisualStyleBackColor = true;
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClear.Location = new System.Drawing.Point(665, 102);
            this.buttonClear.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(30, 409);
            this.buttonClear.TabIndex = 25;
            this.buttonClear.Text = "C\r\nL\r\nE\r\nA\r\nR";
            this.buttonClear.UseVisualStyleBackColor = true;
            // 
            // buttonSendX
            // 
            this.buttonSendX.Enabled = false;
            this.buttonSendX.Location = new System.Drawing.Point(92, 45);
            this.buttonSendX.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSendX.Name = "buttonSendX";
            this.buttonSendX.Size = new System.Drawing.Size(62, 29);
            this.buttonSendX.TabIndex = 24;
            this.buttonSendX.Text = "Send X";
            this.buttonSendX.UseVisualStyleBackColor = true;
            // 
            // labelResponse
            // 
            this.labelResponse.Location = new System.Drawing.Point(11, 180);
            this.labelResponse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelResponse.Name = "labelResponse";
            this.labelResponse.Size = new System.Drawing.Size(126, 16);
            this.labelResponse.TabIndex = 23;
            this.labelResponse.Text = "Response History : ";
            // 
            // labelCommand
            // 
            this.labelCommand.AutoSize = true;
            this.labelCommand.Location = new System.Drawing.Point(11, 12);
            this.labelCommand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCommand.Name = "labelCommand";
            this.labelCommand.Size = new System.Drawing.Size(83, 17);
            this.labelCommand.TabIndex = 21;
            this.labelCommand.Text = "Command : ";
            // 
            // AppletTwoAxesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(580, 595);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "AppletTwoAxesForm";
            this.Controls.SetChildIndex(this.buttonClearListBox, 0);
            this.Controls.SetChildIndex(this.labelStatusBar, 0);
            this.Controls.SetChildIndex(this.listBoxStatus, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.tabPageSetUp.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageTracking.ResumeLayout(false);
            this.tabPageTracking.PerformLayout();
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabPageDiagnostics.PerformLayout();
            this.ResumeLayout(false);

        }
#endregion

    }
}
