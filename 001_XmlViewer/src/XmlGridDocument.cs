using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace XmlViewer
{
    /// <summary>
    /// An xml document validated against the schema it names, shown by the XmlGrid.
    /// </summary>
    public class XmlGridDocument
    {
        private XmlDocument _document;
        private XmlGridNode _rootNode;
        private string _fileName;

        /// <summary>
        /// Loads the file and validates it against the schema named by its
        /// xsi:noNamespaceSchemaLocation or xsi:schemaLocation, looked up beside the file, so every
        /// node carries its schema information.
        /// </summary>
        public XmlGridDocument(string fileName)
        {
            _fileName = fileName;
            _document = new XmlDocument();
            _document.Load(fileName);

            XmlElement root = _document.DocumentElement;
            string targetNamespace = null;
            string location = root.GetAttribute("noNamespaceSchemaLocation", XmlSchema.InstanceNamespace);
            if (location.Length == 0)
            {
                // schemaLocation holds "namespace location" pairs; the first pair is used.
                string[] pair = root.GetAttribute("schemaLocation", XmlSchema.InstanceNamespace).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (pair.Length >= 2)
                {
                    targetNamespace = pair[0];
                    location = pair[1];
                }
            }
            if (location.Length != 0)
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                _document.Schemas.Add(targetNamespace, Path.Combine(folder, location));
                _document.Validate(null);
            }
            _rootNode = new XmlGridNode(root);
        }

        public string FileName
        {
            get { return _fileName; }
        }

        public XmlGridNode RootNode
        {
            get { return _rootNode; }
        }

        /// <summary>
        /// Writes the document back to the file it was loaded from.
        /// </summary>
        public void Save()
        {
            _document.Save(_fileName);
        }
    }
}
