/*
 * Describes one simple-valued element row of the property grid from the schema information that
 * validation attached to the node. The row is bool for schema booleans and string otherwise. Its
 * description pane text joins the name, the type name and the annotation's documentation.
 * Enumeration facets become an exclusive drop-down, and a default value enables Reset and the
 * non-bold display. Subclasses supply the restriction facets, default, fixed value and annotation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;

namespace XmlViewer
{
    /// <summary>
    /// The schema-driven part of a simple value row: its type, description, drop-down values and
    /// default.
    /// </summary>
    internal abstract class XmlGridSimpleNodeGenericPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The element this row edits; its InnerText is compared with the default to decide reset
        /// and bold display.
        /// </summary>
        private XmlNode _xmlNode;

        protected XmlGridSimpleNodeGenericPropertyDescriptor(XmlNode node)
            : base(node.Name, null)
        {
            _xmlNode = node;
        }

        public XmlNode XmlNode
        {
            get { return _xmlNode; }
        }

        protected abstract XmlSchemaObjectCollection Restrictions { get; }

        protected abstract string DefaultValue { get; }

        protected abstract string FixedValue { get; }

        protected abstract XmlSchemaAnnotation Annotation { get; }

        public override Type ComponentType
        {
            get { return typeof(XmlGridNode); }
        }

        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override Type PropertyType
        {
            get
            {
                XmlSchemaType type = _xmlNode.SchemaInfo.SchemaType;
                // Only a schema type whose datatype is boolean becomes bool, which gives a
                // true/false drop-down; a node with no schema type falls back to string.
                if (type != null && type.Datatype != null && type.Datatype.TypeCode == XmlTypeCode.Boolean)
                {
                    return typeof(bool);
                }
                return typeof(string);
            }
        }

        public override string Description
        {
            get
            {
                XmlNodeDescription desc = new XmlNodeDescription(Name);
                XmlSchemaType type = _xmlNode.SchemaInfo.SchemaType;
                if (type != null)
                {
                    // An anonymous type has no qualified name, so its type code names it instead:
                    // an inline restriction of xs:string shows as "name (String)".
                    desc.DataType = type.QualifiedName.IsEmpty ? type.TypeCode.ToString() : type.QualifiedName.Name;
                }
                if (Annotation != null)
                {
                    foreach (XmlSchemaObject item in Annotation.Items)
                    {
                        XmlSchemaDocumentation doc = item as XmlSchemaDocumentation;
                        if (doc != null && doc.Markup != null)
                        {
                            foreach (XmlNode n in doc.Markup)
                            {
                                // Each documentation node adds its trimmed text as a new line,
                                // which XmlNodeDescription.ToString appends after "Name (type)".
                                desc.Documentation += "\n" + n.InnerText.Trim();
                            }
                        }
                    }
                }
                return desc.ToString();
            }
        }

        /// <summary>
        /// The enumeration facets of the type are offered as a drop-down list.
        /// </summary>
        public override TypeConverter Converter
        {
            get
            {
                List<string> values = new List<string>();
                if (Restrictions != null)
                {
                    foreach (XmlSchemaObject facet in Restrictions)
                    {
                        XmlSchemaEnumerationFacet enumeration = facet as XmlSchemaEnumerationFacet;
                        if (enumeration != null)
                        {
                            values.Add(enumeration.Value);
                        }
                    }
                }
                // For example, facets "low" and "high" give a list of exactly those two, and since
                // the list is exclusive no other text can be typed; without facets the default
                // converter of PropertyType applies.
                if (values.Count > 0)
                {
                    return new EnumerationConverter(values);
                }
                return TypeDescriptor.GetConverter(PropertyType);
            }
        }

        public override bool CanResetValue(object component)
        {
            // Reset is offered only when a default exists and the current text differs from it.
            return DefaultValue != null && DefaultValue != _xmlNode.InnerText && !IsReadOnly;
        }

        public override void ResetValue(object component)
        {
            SetValue(component, DefaultValue);
        }

        public override bool ShouldSerializeValue(object component)
        {
            // The grid draws a value bold when this is true, so a value equal to the schema
            // default appears normal.
            return DefaultValue == null || DefaultValue != _xmlNode.InnerText;
        }

        private class EnumerationConverter : StringConverter
        {
            private List<string> _values;

            public EnumerationConverter(List<string> values)
            {
                _values = values;
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(_values);
            }
        }
    }
}
