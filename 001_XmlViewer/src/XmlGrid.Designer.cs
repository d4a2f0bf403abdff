using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XmlViewer
{
    /// <summary>
    /// This is the desiner class for the XmlGrid UserControl.
    /// </summary>
    public partial class XmlGrid : System.Windows.Forms.UserControl
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fileNameStatusBar = new System.Windows.Forms.StatusStrip();
            this.XmlFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.Grid = new CustomPropertyGrid();
            this.toolTipFileName = new System.Windows.Forms.ToolTip(this.components);
            this.fileNameStatusBar.SuspendLayout();
            this.SuspendLayout();

            this.fileNameStatusBar.BackColor = System.Drawing.SystemColors.Control;
            this.fileNameStatusBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.fileNameStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.XmlFileName});
            this.fileNameStatusBar.Location = new System.Drawing.Point(0, 507);
            this.fileNameStatusBar.Name = "fileNameStatusBar";
            this.fileNameStatusBar.Size = new System.Drawing.Size(657, 22);
            this.fileNameStatusBar.TabIndex = 2;
            this.fileNameStatusBar.MouseHover += new EventHandler(fileNameStatusBar_MouseHover);

            this.XmlFileName.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.XmlFileName.Name = "XmlFileName";
            this.XmlFileName.Size = new System.Drawing.Size(611, 17);
            this.XmlFileName.Spring = true;
            this.XmlFileName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
           
            this.Grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.Grid.DescriptionAreaHeight = 60;
            this.Grid.DescriptionAreaLineCount = 13;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.Name = "Grid";
            this.Grid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.Grid.Size = new System.Drawing.Size(657, 507);
            this.Grid.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.fileNameStatusBar);
            this.Name = "XmlGrid";
            this.Size = new System.Drawing.Size(657, 529);
            this.fileNameStatusBar.ResumeLayout(false);
            this.fileNameStatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomPropertyGrid Grid;
        private ToolStripStatusLabel XmlFileName;
        private StatusStrip fileNameStatusBar;
        private ToolTip toolTipFileName;
        
    }
}
