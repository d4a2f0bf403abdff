/*
 * Shows two incremental-motion rows, "#1" and "#2", inside one group box, and hands a single
 * device to both rows. Each row then sends its own relative step to that same device.
 * SetDefaultValues clears both step boxes. SetEnabled switches the whole box on or off.
 */
using System.Windows.Forms;
using Pelrevan.CONEXCC.AppletFormInterface;

namespace Pelrevan.CONEXCC.AppletToolBox
{
	/// <summary>
	/// Summary description for IncrementalMotionGroupControl.
	/// </summary>
	public class IncrementalMotionGroupControl : UserControl
	{
		private System.Windows.Forms.GroupBox groupBoxIMotion;
		private Pelrevan.CONEXCC.AppletToolBox.Controls.IncrementalMotionControl incrementalMotionControl1;
		private Pelrevan.CONEXCC.AppletToolBox.Controls.IncrementalMotionControl incrementalMotionControl2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Device Property
		private IMoveableDeviceInterface m_device;
		/// <summary>
		/// Setting this property is the only way the rows get a device here. Setting it to null
		/// leaves both rows' buttons without effect.
		/// </summary>
		public IMoveableDeviceInterface Device
		{
			get
			{
				return m_device;
			}
			set
			{
				// The value goes to both rows before it is stored, so the getter returns the same
				// instance the rows use.
				incrementalMotionControl1.Device = value;
				incrementalMotionControl2.Device = value;

				m_device = value;
			}
		}
		#endregion

		public IncrementalMotionGroupControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void SetDefaultValues()
		{
			// Each row clears its own step box, which disables that row's buttons.
			this.incrementalMotionControl1.SetDefaultValues();
			this.incrementalMotionControl2.SetDefaultValues();
		}

		public void SetEnabled(bool value)
		{
			// Disabling the group box disables every control inside it, so both rows are blocked
			// together.
			groupBoxIMotion.Enabled = value;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxIMotion = new System.Windows.Forms.GroupBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.incrementalMotionControl1 = new Pelrevan.CONEXCC.AppletToolBox.Controls.IncrementalMotionControl();
			this.incrementalMotionControl2 = new Pelrevan.CONEXCC.AppletToolBox.Controls.IncrementalMotionControl();
			this.groupBoxIMotion.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxIMotion
			// 
			this.groupBoxIMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxIMotion.Controls.Add(this.splitContainer1);
			this.groupBoxIMotion.Location = new System.Drawing.Point(4, 0);
			this.groupBoxIMotion.Name = "groupBoxIMotion";
			this.groupBoxIMotion.Size = new System.Drawing.Size(386, 54);
			this.groupBoxIMotion.TabIndex = 11;
			this.groupBoxIMotion.TabStop = false;
			this.groupBoxIMotion.Text = "Incremental Motion / PR-Move Relative";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(8, 16);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.incrementalMotionControl1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.incrementalMotionControl2);
			this.splitContainer1.Size = new System.Drawing.Size(371, 34);
			this.splitContainer1.SplitterDistance = 185;
			this.splitContainer1.TabIndex = 12;
			// 
			// incrementalMotionControl1
			// 
			this.incrementalMotionControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.incrementalMotionControl1.Device = null;
			this.incrementalMotionControl1.Location = new System.Drawing.Point(6, 6);
			this.incrementalMotionControl1.Name = "incrementalMotionControl1";
			this.incrementalMotionControl1.Size = new System.Drawing.Size(176, 24);
			this.incrementalMotionControl1.TabIndex = 11;
			// 
			// incrementalMotionControl2
			// 
			this.incrementalMotionControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.incrementalMotionControl2.Device = null;
			this.incrementalMotionControl2.Location = new System.Drawing.Point(3, 6);
			this.incrementalMotionControl2.Name = "incrementalMotionControl2";
			this.incrementalMotionControl2.Number = "2";
			this.incrementalMotionControl2.Size = new System.Drawing.Size(176, 24);
			this.incrementalMotionControl2.TabIndex = 12;
			// 
			// IncrementalMotionGroupControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.groupBoxIMotion);
			this.Name = "IncrementalMotionGroupControl";
			this.Size = new System.Drawing.Size(393, 60);
			this.groupBoxIMotion.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
