namespace XmlViewer
{
    /// <summary>
    /// The text of the grid's description pane for one element.
    /// </summary>
    internal class XmlNodeDescription
    {
        private string _name;

        public XmlNodeDescription(string name)
        {
            _name = name;
        }

        public string DataType { get; set; }

        public string Documentation { get; set; }

        /// <summary>
        /// "Name (type)" followed by the documentation lines, each of which starts with "\n".
        /// </summary>
        public override string ToString()
        {
            string text = _name;
            if (!string.IsNullOrEmpty(DataType))
            {
                text += " (" + DataType + ")";
            }
            return text + Documentation;
        }
    }
}
