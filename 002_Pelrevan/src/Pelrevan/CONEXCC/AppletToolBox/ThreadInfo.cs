using System.Threading;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    ///  Contains infromation for talking to thred
    /// </summary>
    public class ThreadInfo
    {
        /// <summary>
        ///  Thread declaration
        /// </summary>
        public Thread m_threadForCycle;
        
        /// <summary>
        ///  Target position value
        /// </summary>
        public string m_targetValue;

        /// <summary>
        /// Applet status box value when exiting
        /// </summary>
        public string m_listBoxStatusValue;

        /// <summary>
        /// Current loop value 
        /// </summary>
        public string m_currentLoopValue;
    }
}
