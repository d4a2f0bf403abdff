/*
 * Supplies the one-line text the grid shows beside each expandable XML node, while the
 * ExpandableObjectConverter base still lets the grid open the node's children. For a string target
 * it goes from the node's schema element to that element type's annotation. It then looks for an
 * appinfo block whose text names an attribute of the node and shows that attribute's value in
 * parentheses. Failing that, it shows the schema type name. Any other target type goes to the base
 * converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace XmlViewer
{
    /// <summary>
    /// This Class is used to default convert an XmlGridNode 
    /// according to the xsd annotation (if such exist)
    /// </summary>
    internal class XmlGridNodeConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destType)
        {
            // Only conversion to string is customised; a node with no schema element or no
            // resolved type shows an empty string.
            if (destType == typeof(string))
            {
                XmlGridNode node = value as XmlGridNode;

                if (node != null)
                {
                    System.Xml.Schema.XmlSchemaElement schemaElement = node.SchemaElement;
                    if (schemaElement != null)
                    {
                        System.Xml.Schema.XmlSchemaType schemaType = schemaElement.ElementSchemaType;
                        if (schemaType != null)
                        {
                            System.Xml.Schema.XmlSchemaAnnotation annotation = schemaType.Annotation;
                            if (annotation != null)
                            {
                                if (annotation.Items != null)
                                {
                                    foreach (System.Xml.Schema.XmlSchemaObject obj in annotation.Items)
                                    {
                                        System.Xml.Schema.XmlSchemaAppInfo info = obj as System.Xml.Schema.XmlSchemaAppInfo;
                                        if (info != null && info.Markup != null)
                                        {
                                            foreach (System.Xml.XmlNode xn in info.Markup)
                                            {
                                                // Each markup node's trimmed text is taken as an
                                                // attribute name; for example, appinfo text "id" on
                                                // a node with id="7" returns "(7)", and blank text
                                                // is skipped.
                                                string nodeName = xn.InnerText.Trim();
                                                if (nodeName.Length != 0)
                                                {
                                                    XmlAttribute attribute = node.XmlNode.Attributes[nodeName];
                                                    if (attribute != null)
                                                    {
                                                        return "(" + attribute.Value + ")";
                                                    }
                                                }
                                            }
                                            // Only the first appinfo block that has markup is
                                            // searched; if none of its names match, later appinfo
                                            // blocks are ignored and the type name is used.
                                            break;
                                        }
                                    }
                                }
                            }
                            
                            
                            if (schemaType != null)
                            {
                                // An anonymous type has a null Name, which concatenates to "()".
                                return "(" + schemaType.Name + ")";
                            }
                            else
                            {
                                return string.Empty;
                            }
                        }
                    }
                }
                return string.Empty;
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
