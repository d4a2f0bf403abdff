using System;

namespace XmlViewer
{
    /// <summary>
    /// Arguments of the event raised after a simple value was edited.
    /// </summary>
    public class ModiffiedEvent : EventArgs
    {
    }
}
