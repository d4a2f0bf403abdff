/*
 * Runs a cycle of absolute moves between two targets on a worker thread. It also hosts two
 * target-motion controls for single moves. A click on the cycle button sets m_startCycle and
 * starts a background thread that runs StartCycle. StartCycle stops device polling, moves to
 * target 1, and then for each loop moves to target 2 and back. After each move it waits until
 * IsMoving is false and then sleeps for the dwell. A second click clears m_startCycle, and the
 * worker checks that flag before each move. Device and FormInterface must be set before a run, and
 * control updates from the worker go through Invoke or BeginInvoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using Pelrevan.CONEXCC.AppletFormInterface;
using Pelrevan.CONEXCC.AppletToolBox;
using CONEXCC.StandAlone.Properties;

namespace Pelrevan.CONEXCC.CommonApplet.AppletToolBox.Controls
{
	/// <summary>
	/// Summary description for CyclicMotionGroupControl.
	/// </summary>
	public class CyclicMotionGroupControl : UserControl
	{
		private System.Windows.Forms.GroupBox groupBoxCMotion;
		private System.Windows.Forms.GroupBox groupBoxTMotion;
		private System.Windows.Forms.Label     labelCurrentLoop;
		private Pelrevan.CONEXCC.AppletToolBox.Controls.TargetMotionControl targetMotionControl1;
		private Pelrevan.CONEXCC.AppletToolBox.Controls.TargetMotionControl targetMotionControl2;
		private System.Windows.Forms.TextBox   textBoxLoop;
		private System.Windows.Forms.Label     labelTempoTime;
		private System.Windows.Forms.Label     labelLoop;
		private System.Windows.Forms.TextBox   textBoxCurrentLoop;
		private System.Windows.Forms.Button    buttonCyclic;
		private System.Windows.Forms.TextBox   textBoxTempoTime;
		private System.Windows.Forms.Label     labelMsec;
		private System.Windows.Forms.SplitContainer splitContainer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The UI thread sets and clears this flag, and the worker reads it and clears it when it
		/// ends. It is true from the click until the run finishes.
		/// </summary>
		private bool m_startCycle;

		private ICyclicMotionDeviceInterface m_device;
		public ICyclicMotionDeviceInterface Device
		{
			get
			{
				return m_device;
			}
			set
			{
				// Both target controls share the device that the cycle drives.
				this.targetMotionControl1.Device = value;
				this.targetMotionControl2.Device = value;
				m_device = value;
			}
		}
		/// <summary>
		/// StartCycle and targetMotionControl_CommandSent use this for strings, logging and status
		/// without checking for null, so it must be set before either runs.
		/// </summary>
		private IAppletBaseForm m_formInterface;
		public IAppletBaseForm FormInterface
		{
			set
			{
				m_formInterface = value;
			}
		}

		public CyclicMotionGroupControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The delegate is created once and lets UpdateCurrentLoopTextbox call itself again on
			// the UI thread.
			m_setTextBoxDelegate = new SetTextboxCurrentLoopValue(this.UpdateCurrentLoopTextbox);
		}

		public void SetDefaultValues()
		{
			//Reset status loop to 0
			this.textBoxLoop.Text = "";
			this.textBoxCurrentLoop.Text = "";
			// Dwell is reset to "0" rather than to empty, so it still counts as filled for
			// CalculateCyclicEnabled.
			this.textBoxTempoTime.Text = "0";

			this.targetMotionControl1.SetDefaultValues();
			this.targetMotionControl2.SetDefaultValues();
		}

		/// <summary>
		/// Both callers here pass false, so loop and dwell boxes accept only digits, control keys
		/// and '-'.
		/// </summary>
		private void NumericTextbox(object sender, System.Windows.Forms.KeyPressEventArgs e, bool allowDecimal)
		{
			if (allowDecimal)
			{
				string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				{
					if (e.KeyChar.ToString() != decimalSeparator && e.KeyChar != '-')
						e.Handled = true;
				}
				//Allow only one decimal point
				if (e.KeyChar.ToString() == decimalSeparator && ((TextBox)sender).Text.IndexOf(decimalSeparator) > -1)
				{
					e.Handled = true;
				}
			}
			else
			{
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
					e.Handled = true;
			}
		}

		private delegate void SetTextboxCurrentLoopValue (string currentLoop);
		private SetTextboxCurrentLoopValue m_setTextBoxDelegate;
		private void UpdateCurrentLoopTextbox(string currentLoop)
		{
			//If this control is on a different thread, we need to marshal the call back to the UI thread
			if (this.textBoxCurrentLoop.InvokeRequired)
			{
				// Invoke blocks the worker until the UI thread has run the delegate. That call
				// re-enters this method, where InvokeRequired is false, and sets the text.
				textBoxCurrentLoop.Invoke(m_setTextBoxDelegate, new object[]{currentLoop});
				return;
			}
			textBoxCurrentLoop.Text = currentLoop;
		}

		/// <summary>
		/// Sends an absolute move and blocks the calling thread until the device reports it has
		/// stopped. It returns true after IsMoving gives false, and false at once for a target
		/// that does not parse, such as "-" alone.
		/// </summary>
		private bool cyclicCommand(string targetPosition)
		{
			bool isMoving = true;

			// The polling interval plus 150 ms, capped at 1000. A polling interval of 100 gives
			// 250, and 900 gives 1000.
			int waitingInterval = Device.PollingInterval + 150;
			if (waitingInterval > 1000)
				waitingInterval = 1000;

			double target;
			if (!double.TryParse(targetPosition, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out target))
				return false;
			Device.MoveAbsolute(target);

			// The loop sleeps before the first check, so even a move that ends at once waits one
			// interval. It has no timeout and does not look at m_startCycle, so a stop takes
			// effect only after the current move ends.
			while (isMoving)
			{
				Thread.Sleep(waitingInterval);

				Device.UpdateControllerState();
				isMoving = Device.IsMoving();
                Device.UpdateCurrentPosition();
			}

			return true;
		}

		private void StartCycle(object targetMotion)
		{
			bool retVal = true;	
			// A count of zero or less skips the loop, so only the first move to target 1 takes
			// place. A count or dwell that does not parse, such as "-" alone, starts no run.
			int numOfLoop;
			int typedDwell;
			if (!int.TryParse(this.textBoxLoop.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out numOfLoop)
				|| !int.TryParse(this.textBoxTempoTime.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out typedDwell))
			{
				m_startCycle = false;
				return;
			}
			int dwellWaitingTime = 0;

	        // The dwell is never shorter than the polling interval. With polling at 100, a typed 0
	        // gives 100 ms and a typed 500 gives 500 ms.
	        dwellWaitingTime = Device.PollingInterval;
			if (dwellWaitingTime < typedDwell)
				dwellWaitingTime = typedDwell;

			UpdateCurrentLoopTextbox(string.Empty);

			// Polling is stopped for the whole run and restarted only after the loop.
			Device.StopPolling();
			// BeginInvoke posts the image change to the UI thread without waiting for it.
			this.buttonCyclic.BeginInvoke(new MethodInvoker(delegate { this.buttonCyclic.Image = Resources.CycleStop; }));

			Device.ExecuteGetErrorCommand(); 

            // The first move to target 1 does not check m_startCycle. If it fails, the first loop
            // pass logs Motion_Stop and breaks.
            retVal = cyclicCommand(((string)this.targetMotionControl1.Target).Trim());

			if (dwellWaitingTime > 0)
				Thread.Sleep(dwellWaitingTime);

			// With 2 loops the moves are T1, then "1/2", T2, T1, then "2/2", T2, T1: five moves,
			// each followed by the dwell.
			for (int i = 1; i <= numOfLoop; i++)
			{
				// The flag and the last result are checked before each move. On a stop or a failed
				// parse, the worker logs if ConexLog exists, sets the status bar and leaves the
				// loop.
				if (m_startCycle && retVal != false)
				{
					//Display loop number
					string currentLoopStr = i.ToString()+ "/" + numOfLoop.ToString();
					UpdateCurrentLoopTextbox(currentLoopStr);

                    retVal = cyclicCommand(((string)this.targetMotionControl2.Target).Trim());

					if (dwellWaitingTime > 0)
						Thread.Sleep(dwellWaitingTime);
				}
				else
				{
					if(m_formInterface.ConexLog != null) m_formInterface.ConexLog.Info(m_formInterface.LogSource, m_formInterface.GetString("Motion_Stop"));
					m_formInterface.StatusBarText = m_formInterface.GetString("Motion_Stop");
					break;
				}

				if (m_startCycle && retVal != false)
				{
                    retVal = cyclicCommand(((string)this.targetMotionControl1.Target).Trim());

					if (dwellWaitingTime > 0)
						Thread.Sleep(dwellWaitingTime);
					// A cycle counts as complete only after the return to target 1. The entry is
					// the loop number followed by the Cycle_Complete text.
					m_formInterface.UpdateStatusListbox(string.Format("{0} {1}", i.ToString(), m_formInterface.GetString("Cycle_Complete")));
				}
				else
				{
					if(m_formInterface.ConexLog != null) m_formInterface.ConexLog.Info(m_formInterface.LogSource, m_formInterface.GetString("Motion_Stop"));
					m_formInterface.StatusBarText = m_formInterface.GetString("Motion_Stop");
					break;
				}
			}

			// Every path out of the loop reaches this line, so the next click starts a new run and
			// the button shows the Cycle image again.
			m_startCycle = false;
			this.buttonCyclic.BeginInvoke(new MethodInvoker(delegate { this.buttonCyclic.Image = Resources.Cycle; }));

			Device.StartPolling();
		}


		private void StartThread(string targetValue)
		{
			ThreadInfo thr = new ThreadInfo();
			thr.m_targetValue = targetValue;
			thr.m_threadForCycle = new Thread(new ParameterizedThreadStart(StartCycle));
			// As a background thread, the worker does not keep the process alive on exit.
			thr.m_threadForCycle.IsBackground = true;
			//Start the thread
			thr.m_threadForCycle.Start(thr.m_targetValue); 
		}
	
		/// <summary>
		/// During a run, a click only clears the flag, and the worker stops at its next check.
		/// </summary>
		private void buttonCyclic_Click(object sender, System.EventArgs e)
		{
			if(!m_startCycle)
			{
				// Set before the worker starts, so that a second click stops this run instead of
				// starting another.
				m_startCycle = true;
				StartThread(((string)this.targetMotionControl1.Target).Trim());
			}
			else
				StopCycle();
		}

		//Check if cyclic group enabled
		//if all textbox are filled-up then return true
		//else false
		private bool CalculateCyclicEnabled()
		{
			bool retVal = false;

			// The second condition is the exact negation of the first, so the result is true only
			// when all four trimmed texts are non-empty.
			if(this.textBoxLoop.Text.Trim() == string.Empty || this.targetMotionControl1.Target.Trim() == string.Empty
				|| this.targetMotionControl2.Target.Trim() == string.Empty || this.textBoxTempoTime.Text.Trim() == string.Empty)
				retVal = false;
			else if (this.textBoxLoop.Text.Trim() != string.Empty && this.targetMotionControl1.Target.Trim() != string.Empty
				&& this.targetMotionControl2.Target.Trim() != string.Empty && this.textBoxTempoTime.Text.Trim() != string.Empty)
				retVal = true;

			return retVal;
		}

		//any textbox related has been changed, check if cyclic group must be enabled
		private void textBox_TextChanged(object sender, System.EventArgs e)
		{		
			// Shared by the loop and dwell boxes and by both target controls' TargetChanged.
			this.buttonCyclic.Enabled = CalculateCyclicEnabled();
		}

		private void textBoxLoop_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			NumericTextbox(sender, e, false);
		}

		private void textBoxTempoTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			NumericTextbox(sender, e, false);
		}

		public void SetEnabled(bool value)
		{
			this.groupBoxTMotion.Enabled = value;
			this.groupBoxCMotion.Enabled = value;

			// buttonCyclic sits outside both group boxes, so it stays clickable for stopping a run
			// even while the groups are disabled.
			if (m_startCycle) //If cyclic command is running, cyclic group must be enabled
				this.buttonCyclic.Enabled = true;
			else
				this.buttonCyclic.Enabled = value && CalculateCyclicEnabled(); 
		}
		#region Stop Cycle
		public void StopCycle()
		{
			// Only the flag is cleared, and the worker stops before its next move.
			m_startCycle = false;
		}
		#endregion

		//If PA or PR command is sent,  check error in the command
		private void targetMotionControl_CommandSent(object sender, System.EventArgs e)
		{
			//Check if there is error in the command		
			if (Device != null)
			{
                // Runs after either target control raises CommandSent, and does nothing without a
                // device. It passes the localized Error_Target_Move text, the Target_Move_Success
                // text twice, and the PA text.
                Device.CheckErrorInCommand(m_formInterface.GetString("Error_Target_Move"), m_formInterface.GetString("Target_Move_Success"),
					m_formInterface.GetString("Target_Move_Success"), m_formInterface.GetString("PA"));
			}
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
            this.groupBoxCMotion = new System.Windows.Forms.GroupBox();
            this.labelMsec = new System.Windows.Forms.Label();
            this.groupBoxTMotion = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.targetMotionControl1 = new Pelrevan.CONEXCC.AppletToolBox.Controls.TargetMotionControl();
            this.targetMotionControl2 = new Pelrevan.CONEXCC.AppletToolBox.Controls.TargetMotionControl();
            this.textBoxLoop = new System.Windows.Forms.TextBox();
            this.labelTempoTime = new System.Windows.Forms.Label();
            this.labelLoop = new System.Windows.Forms.Label();
            this.textBoxCurrentLoop = new System.Windows.Forms.TextBox();
            this.textBoxTempoTime = new System.Windows.Forms.TextBox();
            this.labelCurrentLoop = new System.Windows.Forms.Label();
            this.buttonCyclic = new System.Windows.Forms.Button();
            this.groupBoxCMotion.SuspendLayout();
            this.groupBoxTMotion.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCMotion
            // 
            this.groupBoxCMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCMotion.Controls.Add(this.labelMsec);
            this.groupBoxCMotion.Controls.Add(this.groupBoxTMotion);
            this.groupBoxCMotion.Controls.Add(this.textBoxLoop);
            this.groupBoxCMotion.Controls.Add(this.labelTempoTime);
            this.groupBoxCMotion.Controls.Add(this.labelLoop);
            this.groupBoxCMotion.Controls.Add(this.textBoxCurrentLoop);
            this.groupBoxCMotion.Controls.Add(this.textBoxTempoTime);
            this.groupBoxCMotion.Controls.Add(this.labelCurrentLoop);
            this.groupBoxCMotion.Location = new System.Drawing.Point(2, 0);
            this.groupBoxCMotion.Name = "groupBoxCMotion";
            this.groupBoxCMotion.Size = new System.Drawing.Size(432, 93);
            this.groupBoxCMotion.TabIndex = 14;
            this.groupBoxCMotion.TabStop = false;
            this.groupBoxCMotion.Text = "Cyclic Motion ";
            // 
            // labelMsec
            // 
            this.labelMsec.AutoSize = true;
            this.labelMsec.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMsec.Location = new System.Drawing.Point(102, 61);
            this.labelMsec.Name = "labelMsec";
            this.labelMsec.Size = new System.Drawing.Size(37, 15);
            this.labelMsec.TabIndex = 18;
            this.labelMsec.Text = "msec";
            // 
            // groupBoxTMotion
            // 
            this.groupBoxTMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTMotion.Controls.Add(this.splitContainer1);
            this.groupBoxTMotion.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTMotion.Location = new System.Drawing.Point(244, 8);
            this.groupBoxTMotion.Name = "groupBoxTMotion";
            this.groupBoxTMotion.Size = new System.Drawing.Size(177, 81);
            this.groupBoxTMotion.TabIndex = 4;
            this.groupBoxTMotion.TabStop = false;
            this.groupBoxTMotion.Text = "Target Motion / PA";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(6, 17);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.targetMotionControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.targetMotionControl2);
            this.splitContainer1.Size = new System.Drawing.Size(164, 59);
            this.splitContainer1.SplitterDistance = 78;
            this.splitContainer1.TabIndex = 15;
            // 
            // targetMotionControl1
            // 
            this.targetMotionControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetMotionControl1.Device = null;
            this.targetMotionControl1.Location = new System.Drawing.Point(4, 3);
            this.targetMotionControl1.Name = "targetMotionControl1";
            this.targetMotionControl1.Size = new System.Drawing.Size(69, 52);
            this.targetMotionControl1.TabIndex = 14;
            this.targetMotionControl1.TargetChanged += new System.EventHandler(this.textBox_TextChanged);
            this.targetMotionControl1.CommandSent += new System.EventHandler(this.targetMotionControl_CommandSent);
            // 
            // targetMotionControl2
            // 
            this.targetMotionControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.targetMotionControl2.Device = null;
            this.targetMotionControl2.Location = new System.Drawing.Point(7, 3);
            this.targetMotionControl2.Name = "targetMotionControl2";
            this.targetMotionControl2.Number = "2";
            this.targetMotionControl2.Size = new System.Drawing.Size(69, 52);
            this.targetMotionControl2.TabIndex = 15;
            this.targetMotionControl2.TargetChanged += new System.EventHandler(this.textBox_TextChanged);
            this.targetMotionControl2.CommandSent += new System.EventHandler(this.targetMotionControl_CommandSent);
            // 
            // textBoxLoop
            // 
            this.textBoxLoop.Location = new System.Drawing.Point(52, 30);
            this.textBoxLoop.Name = "textBoxLoop";
            this.textBoxLoop.Size = new System.Drawing.Size(48, 22);
            this.textBoxLoop.TabIndex = 12;
            this.textBoxLoop.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLoop_KeyPress);
            // 
            // labelTempoTime
            // 
            this.labelTempoTime.AutoSize = true;
            this.labelTempoTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTempoTime.Location = new System.Drawing.Point(9, 61);
            this.labelTempoTime.Name = "labelTempoTime";
            this.labelTempoTime.Size = new System.Drawing.Size(38, 15);
            this.labelTempoTime.TabIndex = 16;
            this.labelTempoTime.Text = "Dwell";
            // 
            // labelLoop
            // 
            this.labelLoop.AutoSize = true;
            this.labelLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoop.Location = new System.Drawing.Point(10, 33);
            this.labelLoop.Name = "labelLoop";
            this.labelLoop.Size = new System.Drawing.Size(36, 15);
            this.labelLoop.TabIndex = 0;
            this.labelLoop.Text = "Cycle";
            // 
            // textBoxCurrentLoop
            // 
            this.textBoxCurrentLoop.Location = new System.Drawing.Point(186, 30);
            this.textBoxCurrentLoop.Name = "textBoxCurrentLoop";
            this.textBoxCurrentLoop.ReadOnly = true;
            this.textBoxCurrentLoop.Size = new System.Drawing.Size(49, 22);
            this.textBoxCurrentLoop.TabIndex = 15;
            // 
            // textBoxTempoTime
            // 
            this.textBoxTempoTime.Location = new System.Drawing.Point(52, 58);
            this.textBoxTempoTime.Name = "textBoxTempoTime";
            this.textBoxTempoTime.Size = new System.Drawing.Size(48, 22);
            this.textBoxTempoTime.TabIndex = 14;
            this.textBoxTempoTime.Text = "0";
            this.textBoxTempoTime.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxTempoTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTempoTime_KeyPress);
            // 
            // labelCurrentLoop
            // 
            this.labelCurrentLoop.AutoSize = true;
            this.labelCurrentLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentLoop.Location = new System.Drawing.Point(106, 32);
            this.labelCurrentLoop.Name = "labelCurrentLoop";
            this.labelCurrentLoop.Size = new System.Drawing.Size(77, 15);
            this.labelCurrentLoop.TabIndex = 17;
            this.labelCurrentLoop.Text = "Current cycle";
            // 
            // buttonCyclic
            // 
            this.buttonCyclic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCyclic.Enabled = false;
            this.buttonCyclic.Image = global::CONEXCC.StandAlone.Properties.Resources.Cycle;
            this.buttonCyclic.Location = new System.Drawing.Point(186, 56);
            this.buttonCyclic.Name = "buttonCyclic";
            this.buttonCyclic.Size = new System.Drawing.Size(51, 26);
            this.buttonCyclic.TabIndex = 13;
            this.buttonCyclic.UseVisualStyleBackColor = true;
            this.buttonCyclic.Click += new System.EventHandler(this.buttonCyclic_Click);
            // 
            // CyclicMotionGroupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonCyclic);
            this.Controls.Add(this.groupBoxCMotion);
            this.Name = "CyclicMotionGroupControl";
            this.Size = new System.Drawing.Size(437, 99);
            this.groupBoxCMotion.ResumeLayout(false);
            this.groupBoxCMotion.PerformLayout();
            this.groupBoxTMotion.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
