using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;

namespace XmlViewer
{
    /// <summary>
    /// The object the property grid shows for an element: one property per child element.
    /// </summary>
    public class XmlGridNode : CustomTypeDescriptor
    {
        private XmlNode _xmlNode;

        public XmlGridNode(XmlNode xmlNode)
        {
            _xmlNode = xmlNode;
        }

        public XmlNode XmlNode
        {
            get { return _xmlNode; }
        }

        public XmlSchemaElement SchemaElement
        {
            get { return _xmlNode.SchemaInfo == null ? null : _xmlNode.SchemaInfo.SchemaElement; }
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// An element with element children is an expandable node; any other element is a simple
        /// value edited in place.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
            foreach (XmlNode child in _xmlNode.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (child.SelectSingleNode("*") != null)
                {
                    properties.Add(new XmlGridNodePropertyDescriptor(new XmlGridNode(child)));
                }
                else
                {
                    XmlGridSimpleNodePropertyDescriptor simple = new XmlGridSimpleNodePropertyDescriptor(child);
                    // The edit is already in the document, which Save writes out.
                    simple.ModiffiedEv += delegate { };
                    properties.Add(simple);
                }
            }
            return new PropertyDescriptorCollection(properties.ToArray());
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
    }
}
