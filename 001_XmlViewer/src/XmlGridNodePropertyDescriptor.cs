/*
 * Exposes one complex XML node as a single grid property whose value is the XmlGridNode itself, so
 * the shared XmlGridNodeConverter supplies its summary text and lets it expand. The shown name is
 * the XML node name. The description is built from the schema element's type name and
 * documentation annotations. SetValue and ResetValue have empty bodies, so changes made through
 * this descriptor leave the XML as it was.
 */
using System;
using System.ComponentModel;
using System.Xml;

namespace XmlViewer
{
    /// <summary>
    /// This class wrap the XmlGridNode and repreasents one node in a O/R xml.
    /// </summary>
    internal class XmlGridNodePropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// One converter instance serves every descriptor; the converter keeps no per-node fields.
        /// </summary>
        private static TypeConverter _converter = new XmlGridNodeConverter();

        private XmlGridNode _node;

        public XmlGridNodePropertyDescriptor(XmlGridNode node)
            : base(node.XmlNode.Name, null)
        {
            _node = node;
        }

        public override AttributeCollection Attributes
        {
            get
            {
                return new AttributeCollection(null);
            }
        }

        public override bool CanResetValue(object component)
        {
            return true;
        }

        public override Type ComponentType
        {
            get { return null; }
        }

        public override string DisplayName
        {
            get
            {
                return _node.XmlNode.Name;
            }
        }

        public override string Description
        {
            get
            {
                // Type name and documentation are filled only when the node has a schema element
                // with a resolved type; otherwise only the name is passed on.
                XmlNodeDescription desc = new XmlNodeDescription(DisplayName);                
                System.Xml.Schema.XmlSchemaElement schemaElement = _node.SchemaElement;
                if (schemaElement != null)
                {
                    if (schemaElement.ElementSchemaType != null)
                    {
                        desc.DataType = schemaElement.ElementSchemaType.Name;

                        if (schemaElement.Annotation != null)
                        {
                            System.Xml.Schema.XmlSchemaDocumentation doc;
                            String info2 = null;

                            System.Xml.Schema.XmlSchemaObjectCollection schemaCollect = schemaElement.Annotation.Items;

                            foreach (System.Xml.Schema.XmlSchemaObject item in schemaCollect)
                            {
                                doc = item as System.Xml.Schema.XmlSchemaDocumentation;
                                if (doc == null)
                                {
                                    continue;
                                }

                                // Each documentation markup node adds a newline and its trimmed
                                // text, so nodes "A" and "B" give "\nA\nB"; info2 starts null,
                                // which concatenation treats as empty, and stays null when no
                                // documentation item exists.
                                foreach (XmlNode n in doc.Markup)
                                {
                                    info2 += "\n" + n.InnerText.Trim();
                                }
                            }
                            desc.Documentation = info2;
                        }
                    }
                }

                return desc.ToString();
            }
        }

        public override object GetValue(object component)
        {
            // Returning the node object rather than text lets the grid expand it through the
            // converter.
            return _node;
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            get
            {
                try
                {
                    // SchemaType holds only a type declared inline in the element; when it is
                    // absent or has no datatype, the NullReferenceException makes the property a
                    // string.
                    return _node.SchemaElement.SchemaType.Datatype.ValueType;
                }
                catch (NullReferenceException)
                {
                    return typeof(string);
                }
                
            }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return true;
        }

        public override TypeConverter Converter
        {
            get { return _converter; }
        }

        public override void SetValue(object component, object value)
        {
        }

    }
}
