// STAND-IN: replaces the controller's command library together with the controller itself. Each
// instrument key named by PELREVAN_SIMULATED_INSTRUMENTS (see VCPWrap.cs) is one simulated
// single-axis controller, kept for the life of the process, whose answers are computed from the
// commands it was sent.
//
// Return codes: 0 = the command reached the controller, -1 = the instrument is not open.
// Controller states (TS, two hex digits):
//   0A not referenced from reset (start), 0B from homing (ST while homing), 0C from configuration,
//   14 configuration (PW1), 1E homing (OR), 28 moving (PA/PR),
//   32 ready from homing, 33 ready from moving, 34 ready from disable, 35 ready from tracking,
//   38 ready T from disable, 3C disable from ready, 3D disable from moving, 3E disable from tracking,
//   3F disable from ready T (MM0 from 36 to 38; MM1 goes back to 38), 46 tracking (TK1).
// Command errors (read and cleared by TE, "@" when none):
//   A unknown command, C parameter out of range, G target out of the SL..SR limits,
//   H command not allowed in the current state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Diagnostics.Logging.Applet;
using Pelrevan.Communication.VCP;

namespace CommandInterfaceConexCC
{
    public class ConexCC
    {
        public const string Version = "CONEX-CC 2.0.1";

        private static readonly Dictionary<string, Controller> s_controllers = new Dictionary<string, Controller>();
        private Controller m_controller;

        public ConexCC(Log log)
        {
        }

        public int OpenInstrument(string key)
        {
            if (Array.IndexOf(VCPWrap.GetInstruments(), key) < 0)
                return -1;
            lock (s_controllers)
            {
                if (!s_controllers.TryGetValue(key, out m_controller))
                {
                    m_controller = new Controller();
                    s_controllers.Add(key, m_controller);
                }
            }
            return 0;
        }

        public int CloseInstrument()
        {
            m_controller = null;
            return 0;
        }

        /// <summary>
        /// Sends raw text such as "1PA5", "1TP?" or "1VE": a query answers "1TP&lt;value&gt;",
        /// a command that sets something answers nothing.
        /// </summary>
        public int WriteToInstrument(string command, ref string response, int channel)
        {
            response = string.Empty;
            string error;
            if (!IsOpen(out error))
                return -1;
            Match m = Regex.Match(command.Trim(), @"^(\d*)([A-Za-z]{2})(\??)(.*)$");
            string name = m.Success ? m.Groups[2].Value.ToUpperInvariant() : string.Empty;
            string prefix = m.Success ? m.Groups[1].Value + name : string.Empty;
            bool query = m.Success && m.Groups[3].Value == "?";
            double value;
            bool hasValue = double.TryParse(m.Groups[4].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            lock (m_controller)
            {
                switch (name)
                {
                    case "TP": response = prefix + Format(m_controller.Position); break;
                    case "TS": response = prefix + "0000" + m_controller.State.ToString("X2"); break;
                    case "TE": response = prefix + m_controller.TakeError(); break;
                    case "VE": response = prefix + " " + Version; break;
                    case "OR": m_controller.Home(); break;
                    case "ST": m_controller.Stop(); break;
                    case "VA":
                    case "SL":
                    case "SR":
                        if (query)
                            response = prefix + Format(m_controller.Get(name));
                        else if (hasValue)
                            m_controller.Set(name, value);
                        else
                            m_controller.Error = "C";
                        break;
                    case "PA":
                    case "PR":
                    case "MM":
                    case "PW":
                    case "TK":
                        if (!hasValue)
                            m_controller.Error = "C";
                        else if (name == "PA" || name == "PR")
                            m_controller.Move(name == "PR", value);
                        else
                            m_controller.Mode(name, (int)value);
                        break;
                    default: m_controller.Error = "A"; break;
                }
            }
            return 0;
        }

        public int VE(int address, out string version, out string error)
        {
            version = IsOpen(out error) ? Version : string.Empty;
            return error.Length == 0 ? 0 : -1;
        }

        public int TS(int address, out string positionerError, out string state, out string error)
        {
            positionerError = string.Empty;
            state = string.Empty;
            if (!IsOpen(out error))
                return -1;
            lock (m_controller)
                state = m_controller.State.ToString("X2");
            return 0;
        }

        public int TE(int address, out string code, out string error)
        {
            code = string.Empty;
            if (!IsOpen(out error))
                return -1;
            lock (m_controller)
                code = m_controller.TakeError();
            return 0;
        }

        public int TP(int address, out double position, out string error)
        {
            position = 0;
            if (!IsOpen(out error))
                return -1;
            lock (m_controller)
                position = m_controller.Position;
            return 0;
        }

        public int OR(int address, out string error)
        {
            return Run(out error, c => c.Home());
        }

        public int ST(int address, out string error)
        {
            return Run(out error, c => c.Stop());
        }

        public int PA_Set(int address, double target, out string error)
        {
            return Run(out error, c => c.Move(false, target));
        }

        public int PR_Set(int address, double step, out string error)
        {
            return Run(out error, c => c.Move(true, step));
        }

        public int PW_Set(int address, int value, out string error)
        {
            return Run(out error, c => c.Mode("PW", value));
        }

        public int MM_Set(int address, int value, out string error)
        {
            return Run(out error, c => c.Mode("MM", value));
        }

        public int TK_Set(int address, int value, out string error)
        {
            return Run(out error, c => c.Mode("TK", value));
        }

        public int VA_Get(int address, out double value, out string error)
        {
            return Get("VA", out value, out error);
        }

        public int VA_Set(int address, double value, out string error)
        {
            return Run(out error, c => c.Set("VA", value));
        }

        public int SL_Get(int address, out double value, out string error)
        {
            return Get("SL", out value, out error);
        }

        public int SL_Set(int address, double value, out string error)
        {
            return Run(out error, c => c.Set("SL", value));
        }

        public int SR_Get(int address, out double value, out string error)
        {
            return Get("SR", out value, out error);
        }

        public int SR_Set(int address, double value, out string error)
        {
            return Run(out error, c => c.Set("SR", value));
        }

        private bool IsOpen(out string error)
        {
            error = m_controller == null ? "Instrument not open" : string.Empty;
            return m_controller != null;
        }

        private int Run(out string error, Action<Controller> action)
        {
            Controller controller = m_controller;
            if (!IsOpen(out error))
                return -1;
            lock (controller)
                action(controller);
            return 0;
        }

        private int Get(string name, out double value, out string error)
        {
            value = 0;
            Controller controller = m_controller;
            if (!IsOpen(out error))
                return -1;
            lock (controller)
                value = controller.Get(name);
            return 0;
        }

        private static string Format(double value)
        {
            return value.ToString("0.######", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One simulated axis. A move runs from m_start to m_target at the velocity in force when
        /// it began; Position and State follow the clock.
        /// </summary>
        private class Controller
        {
            private int m_state = 0x0A;
            private int m_endState;
            private double m_start;
            private double m_target;
            private DateTime m_startTime;
            private double m_moveVelocity;
            private readonly Dictionary<string, double> m_values = new Dictionary<string, double> { { "VA", 2.5 }, { "SL", -12.5 }, { "SR", 12.5 } };

            public string Error = string.Empty;

            public int State
            {
                get { Update(); return m_state; }
            }

            public double Position
            {
                get
                {
                    if (!InMotion)
                        return m_target;
                    double travelled = m_moveVelocity * (DateTime.Now - m_startTime).TotalSeconds;
                    double distance = Math.Abs(m_target - m_start);
                    return travelled >= distance ? m_target : m_start + Math.Sign(m_target - m_start) * travelled;
                }
            }

            private bool InMotion
            {
                get { return m_state == 0x1E || m_state == 0x28 || (m_state == 0x46 && m_start != m_target); }
            }

            public string TakeError()
            {
                string code = Error.Length == 0 ? "@" : Error;
                Error = string.Empty;
                return code;
            }

            public double Get(string name)
            {
                return m_values[name];
            }

            public void Set(string name, double value)
            {
                Update();
                if (InMotion && m_state != 0x46)
                    Error = "H";
                else if ((name == "VA" && value <= 0) || (name == "SL" && value >= m_values["SR"]) || (name == "SR" && value <= m_values["SL"]))
                    Error = "C";
                else
                    m_values[name] = value;
            }

            public void Home()
            {
                Update();
                if (m_state >= 0x0A && m_state <= 0x10)
                    Begin(0, 0x1E, 0x32);
                else
                    Error = "H";
            }

            public void Move(bool relative, double value)
            {
                Update();
                bool ready = m_state >= 0x32 && m_state <= 0x38;
                if (!ready && m_state != 0x46)
                {
                    Error = "H";
                    return;
                }
                double target = relative ? Position + value : value;
                if (target < m_values["SL"] || target > m_values["SR"])
                    Error = "G";
                else if (m_state == 0x46)
                    Begin(target, 0x46, 0x46);
                else
                    Begin(target, 0x28, 0x33);
            }

            public void Stop()
            {
                Update();
                if (m_state == 0x1E || m_state == 0x28 || m_state == 0x46)
                    Halt(m_state == 0x1E ? 0x0B : m_state == 0x28 ? 0x33 : 0x46);
            }

            /// <summary>MM, PW and TK with 0 or 1.</summary>
            public void Mode(string name, int value)
            {
                Update();
                int next = -1;
                if (name == "MM" && value == 0)
                    next = m_state >= 0x32 && m_state <= 0x35 ? 0x3C : m_state == 0x28 ? 0x3D : m_state == 0x46 ? 0x3E : m_state >= 0x36 && m_state <= 0x38 ? 0x3F : -1;
                else if (name == "MM" && value == 1)
                    next = m_state == 0x3C || m_state == 0x3D ? 0x34 : m_state == 0x3E || m_state == 0x3F ? 0x38 : -1;
                else if (name == "PW" && value == 1)
                    next = m_state >= 0x0A && m_state <= 0x10 ? 0x14 : -1;
                else if (name == "PW" && value == 0)
                    next = m_state == 0x14 ? 0x0C : -1;
                else if (name == "TK" && value == 1)
                    next = m_state >= 0x32 && m_state <= 0x38 ? 0x46 : -1;
                else if (name == "TK" && value == 0)
                    next = m_state == 0x46 ? 0x35 : -1;
                if (next < 0)
                    Error = value == 0 || value == 1 ? "H" : "C";
                else
                    Halt(next);
            }

            private void Begin(double target, int movingState, int endState)
            {
                m_start = Position;
                m_target = target;
                m_startTime = DateTime.Now;
                m_moveVelocity = m_values["VA"];
                m_state = movingState;
                m_endState = endState;
            }

            private void Halt(int state)
            {
                m_target = Position;
                m_start = m_target;
                m_state = state;
            }

            private void Update()
            {
                if (InMotion && Position == m_target)
                    Halt(m_endState);
            }
        }
    }
}
