/*
 * A label and a drop-down list that show a MemorizedPositionManager's positions. The list is
 * refilled whenever the manager raises Changed, and picking an entry asks the manager to move the
 * axes there.
 */
using System;
using System.Windows.Forms;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// Lists the memorized positions of a manager; choosing one moves the axes there.
    /// </summary>
    public class MemorizePositionListBox : UserControl
    {
        private readonly Label m_label = new Label();
        private readonly ComboBox m_comboBox = new ComboBox();
        private MemorizedPositionManager m_manager;
        /// <summary>
        /// Set while the list is rebuilt, so selection changes caused by clearing and refilling do
        /// not move any axis.
        /// </summary>
        private bool m_filling;

        public MemorizePositionListBox()
        {
            m_label.Text = "Memorized positions :";
            m_label.Dock = DockStyle.Left;
            m_label.Width = 140;
            m_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_comboBox.Name = "comboBoxPositions";
            m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBox.Dock = DockStyle.Fill;
            m_comboBox.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            Controls.Add(m_comboBox);
            // The label is added last so that docking lays it out first on the left, and the combo
            // box then fills the remaining width.
            Controls.Add(m_label);
        }

        public MemorizedPositionManager MemorizedPositionManager
        {
            get { return m_manager; }
            set
            {
                // The old manager is unhooked so that its later changes no longer refill this
                // list.
                if (m_manager != null)
                    m_manager.Changed -= Fill;
                m_manager = value;
                if (m_manager != null)
                    m_manager.Changed += Fill;
                // Filling runs at once so a newly assigned or cleared manager shows immediately;
                // the list starts with nothing selected.
                Fill();
            }
        }

        public int SelectedIndex
        {
            get { return m_comboBox.SelectedIndex; }
            set { m_comboBox.SelectedIndex = value; }
        }

        private void Fill()
        {
            m_filling = true;
            m_comboBox.Items.Clear();
            if (m_manager != null)
            {
                foreach (MemorizedPositionManager.MemorizePosition position in m_manager.Positions)
                    m_comboBox.Items.Add(position);
            }
            m_filling = false;
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MemorizedPositionManager.MemorizePosition position = m_comboBox.SelectedItem as MemorizedPositionManager.MemorizePosition;
            if (!m_filling && m_manager != null && position != null)
                m_manager.GoToPosition(position);
        }
    }
}
