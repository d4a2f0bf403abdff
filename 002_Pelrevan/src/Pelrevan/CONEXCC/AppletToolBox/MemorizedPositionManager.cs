using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pelrevan.CONEXCC.AppletFormHandler;
using Pelrevan.CONEXCC.AppletFormInterface;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// The rolling buffer of memorized positions of the axes, shared by the position lists.
    /// </summary>
    public class MemorizedPositionManager
    {
        /// <summary>
        /// One memorized position: its name and the position of each axis (by axis index).
        /// </summary>
        public class MemorizePosition
        {
            public MemorizePosition(string name, Dictionary<int, double> positions)
            {
                Name = name;
                Positions = positions;
            }

            public string Name { get; private set; }

            public Dictionary<int, double> Positions { get; private set; }

            /// <summary>The axes' positions in axis order, such as "1.5; -2".</summary>
            public string PointStr
            {
                get { return string.Join("; ", Positions.OrderBy(p => p.Key).Select(p => p.Value.ToString(CultureInfo.CurrentCulture)).ToArray()); }
            }

            public override string ToString()
            {
                return string.Format("{0} ({1})", Name, PointStr);
            }
        }

        private readonly ITrackingDeviceInterface[] m_devices;
        private readonly List<MemorizePosition> m_positions = new List<MemorizePosition>();
        private int m_maxMemorizePosition = 10;
        private int m_lastNumber;

        public MemorizedPositionManager(int axes)
        {
            m_devices = new ITrackingDeviceInterface[axes];
        }

        public event VoidHandler Changed;

        public IList<MemorizePosition> Positions
        {
            get { return m_positions.AsReadOnly(); }
        }

        /// <summary>
        /// Depth of the rolling buffer: past it, the oldest positions go.
        /// </summary>
        public int MaxMemorizePosition
        {
            get { return m_maxMemorizePosition; }
            set
            {
                m_maxMemorizePosition = Math.Max(1, value);
                if (Trim())
                    OnChanged();
            }
        }

        /// <summary>
        /// The whole list as one text, "P1:0=1.5,1=-2;P2:0=3,1=4" (invariant numbers), which reads
        /// back to the same list. Assigning an unchanged list raises nothing.
        /// </summary>
        public string ConfigurationString
        {
            get
            {
                return string.Join(";", m_positions.Select(p => p.Name + ":" + string.Join(",",
                    p.Positions.Select(a => a.Key.ToString(CultureInfo.InvariantCulture) + "=" + a.Value.ToString("R", CultureInfo.InvariantCulture)).ToArray())).ToArray());
            }
            set
            {
                string text = value ?? string.Empty;
                if (text == ConfigurationString)
                    return;
                m_positions.Clear();
                m_lastNumber = 0;
                foreach (string entry in text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int colon = entry.IndexOf(':');
                    Dictionary<int, double> axes = new Dictionary<int, double>();
                    foreach (string axis in entry.Substring(colon + 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] pair = axis.Split('=');
                        axes[int.Parse(pair[0], CultureInfo.InvariantCulture)] = double.Parse(pair[1], CultureInfo.InvariantCulture);
                    }
                    string name = entry.Substring(0, Math.Max(0, colon)).Trim();
                    m_positions.Add(new MemorizePosition(name, axes));
                    int number;
                    if (name.StartsWith("P") && int.TryParse(name.Substring(1), out number))
                        m_lastNumber = Math.Max(m_lastNumber, number);
                }
                Trim();
                OnChanged();
            }
        }

        /// <summary>
        /// Stores the axes' positions under the next name, "P1", "P2"...
        /// </summary>
        public MemorizePosition AddPosition(Dictionary<int, double> positions)
        {
            m_lastNumber++;
            MemorizePosition position = new MemorizePosition("P" + m_lastNumber.ToString(CultureInfo.InvariantCulture), new Dictionary<int, double>(positions));
            m_positions.Add(position);
            Trim();
            OnChanged();
            return position;
        }

        /// <summary>
        /// The device that moves an axis; null clears the axis.
        /// </summary>
        public void initializeInterface(int axis, ITrackingDeviceInterface device)
        {
            m_devices[axis] = device;
        }

        /// <summary>
        /// Moves each axis that has a device to its memorized position.
        /// </summary>
        public void GoToPosition(MemorizePosition position)
        {
            foreach (KeyValuePair<int, double> axis in position.Positions)
            {
                if (axis.Key < m_devices.Length && m_devices[axis.Key] != null)
                    m_devices[axis.Key].MoveAbsolute(axis.Value);
            }
        }

        private bool Trim()
        {
            bool trimmed = m_positions.Count > m_maxMemorizePosition;
            if (trimmed)
                m_positions.RemoveRange(0, m_positions.Count - m_maxMemorizePosition);
            return trimmed;
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed();
        }
    }
}
