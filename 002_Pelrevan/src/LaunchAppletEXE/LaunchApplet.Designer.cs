using System;
using System.Windows.Forms;

namespace LaunchAppletEXE
{
    partial class LaunchApplet
    {

        private delegate void LabelViewUpdate(string[] instrumentList);
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaunchApplet));
            this.labelInsDiscovered = new System.Windows.Forms.Label();
            this.labelInstrumentsNumber = new System.Windows.Forms.Label();
            this.buttonDiscover = new System.Windows.Forms.Button();
            this.DiscoveredInstrumentList = new System.Windows.Forms.CheckedListBox();
            this.buttonlaunch = new System.Windows.Forms.Button();
            this.labelInstrumentKeyY = new System.Windows.Forms.Label();
            this.labelInstrumentKeyX = new System.Windows.Forms.Label();
            this.buttonSwitchInstrumentKeys = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonDiscover
            // 
            this.buttonDiscover.Location = new System.Drawing.Point(215, 9);
            this.buttonDiscover.Name = "buttonDiscover";
            this.buttonDiscover.Size = new System.Drawing.Size(86, 23);
            this.buttonDiscover.TabIndex = 2;
            this.buttonDiscover.Text = "Discover";
            this.buttonDiscover.UseVisualStyleBackColor = true;
            this.buttonDiscover.Click += new System.EventHandler(this.buttonDiscover_Click);
            // 
            // buttonlaunch
            // 
            this.buttonlaunch.Location = new System.Drawing.Point(215, 210);
            this.buttonlaunch.Name = "buttonlaunch";
            this.buttonlaunch.Size = new System.Drawing.Size(86, 37);
            this.buttonlaunch.TabIndex = 41;
            this.buttonlaunch.Text = "Launch Applet";
            this.buttonlaunch.UseVisualStyleBackColor = true;
            this.buttonlaunch.Click += new System.EventHandler(this.buttonlaunch_Click);
            // 
            // labelInsDiscovered
            // 
            this.labelInsDiscovered.AutoSize = true;
            this.labelInsDiscovered.Location = new System.Drawing.Point(12, 19);
            this.labelInsDiscovered.Name = "labelInsDiscovered";
            this.labelInsDiscovered.Size = new System.Drawing.Size(127, 13);
            this.labelInsDiscovered.TabIndex = 0;
            this.labelInsDiscovered.Text = "Instruments Discovered : ";
            // 
            // labelInstrumentsNumber
            // 
            this.labelInstrumentsNumber.AutoSize = true;
            this.labelInstrumentsNumber.Location = new System.Drawing.Point(137, 19);
            this.labelInstrumentsNumber.Name = "labelInstrumentsNumber";
            this.labelInstrumentsNumber.Size = new System.Drawing.Size(0, 13);
            this.labelInstrumentsNumber.TabIndex = 1;
            // 
            // DiscoveredInstrumentList
            // 
            this.DiscoveredInstrumentList.CheckOnClick = true;
            this.DiscoveredInstrumentList.FormattingEnabled = true;
            this.DiscoveredInstrumentList.Location = new System.Drawing.Point(15, 47);
            this.DiscoveredInstrumentList.Name = "DiscoveredInstrumentList";
            this.DiscoveredInstrumentList.Size = new System.Drawing.Size(286, 154);
            this.DiscoveredInstrumentList.TabIndex = 42;
            this.DiscoveredInstrumentList.SelectedIndexChanged += new System.EventHandler(this.DiscoveredInstrumentList_SelectedIndexChanged);
            // 
            // labelInstrumentKeyY
            // 
            this.labelInstrumentKeyY.AutoSize = true;
            this.labelInstrumentKeyY.Location = new System.Drawing.Point(44, 232);
            this.labelInstrumentKeyY.Name = "labelInstrumentKeyY";
            this.labelInstrumentKeyY.Size = new System.Drawing.Size(50, 13);
            this.labelInstrumentKeyY.TabIndex = 46;
            this.labelInstrumentKeyY.Text = "Y = Key2";
            this.labelInstrumentKeyY.Visible = false;
            // 
            // labelInstrumentKeyX
            // 
            this.labelInstrumentKeyX.AutoSize = true;
            this.labelInstrumentKeyX.Location = new System.Drawing.Point(44, 214);
            this.labelInstrumentKeyX.Name = "labelInstrumentKeyX";
            this.labelInstrumentKeyX.Size = new System.Drawing.Size(49, 13);
            this.labelInstrumentKeyX.TabIndex = 45;
            this.labelInstrumentKeyX.Text = "X = key1";
            this.labelInstrumentKeyX.Visible = false;
            // 
            // buttonSwitchInstrumentKeys
            // 
            this.buttonSwitchInstrumentKeys.Image = global::CONEXCC.StandAlone.Properties.Resources.Switch;
            this.buttonSwitchInstrumentKeys.Location = new System.Drawing.Point(15, 210);
            this.buttonSwitchInstrumentKeys.Name = "buttonSwitchInstrumentKeys";
            this.buttonSwitchInstrumentKeys.Size = new System.Drawing.Size(24, 37);
            this.buttonSwitchInstrumentKeys.TabIndex = 44;
            this.buttonSwitchInstrumentKeys.UseVisualStyleBackColor = true;
            this.buttonSwitchInstrumentKeys.Visible = false;
            this.buttonSwitchInstrumentKeys.Click += new System.EventHandler(this.buttonSwitchInstrumentKeys_Click);
            // 
            // LaunchApplet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 256);
            this.Controls.Add(this.labelInstrumentKeyY);
            this.Controls.Add(this.labelInstrumentKeyX);
            this.Controls.Add(this.buttonSwitchInstrumentKeys);
            this.Controls.Add(this.DiscoveredInstrumentList);
            this.Controls.Add(this.buttonlaunch);
            this.Controls.Add(this.buttonDiscover);
            this.Controls.Add(this.labelInstrumentsNumber);
            this.Controls.Add(this.labelInsDiscovered);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LaunchApplet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONEX-CC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LaunchApplet_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Label labelInsDiscovered;
        private Label labelInstrumentsNumber;
        private Button buttonDiscover;
        private CheckedListBox DiscoveredInstrumentList;
        private Button buttonlaunch;
        private string m_configurationINIPath = string.Empty;
        private string m_configurationINIFullPath = string.Empty;
        private string m_strAssemblyPath;
        private Label labelInstrumentKeyY;
        private Label labelInstrumentKeyX;
        private Button buttonSwitchInstrumentKeys;
    }
}
