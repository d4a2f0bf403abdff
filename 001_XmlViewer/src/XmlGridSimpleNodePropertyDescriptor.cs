/*
 * Represents a leaf XML element as an editable grid property whose value is the element's inner
 * text. The facets, default, fixed value and annotation that the base class uses come from the
 * element's schema info captured at construction. An edit writes the new text and revalidates the
 * element against the owner document's schemas. A validation error rolls the text back; otherwise
 * ModiffiedEv is raised. SetFixedValue marks the property restricted, so later edits are refused
 * before anything changes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace XmlViewer
{
    ///<summary>
    ///This class repreasents a simple type xml nodes in the grid.
    ///</summary>
    internal class XmlGridSimpleNodePropertyDescriptor : XmlGridSimpleNodeGenericPropertyDescriptor
    {
        private XmlSchemaElement _schemaElement;
        private bool restrictedValue;

        public XmlGridSimpleNodePropertyDescriptor(XmlNode node) : base(node)
        {           
            // Read once here, so schema info that a later validation of the document attaches to
            // the node is not picked up.
            _schemaElement = this.XmlNode.SchemaInfo.SchemaElement; 
        }

        public override object GetValue(object component)
        {
            return XmlNode.InnerText;
        }

        protected override XmlSchemaObjectCollection Restrictions
        {
            get
            {
                // No schema element, a complex type, or a list or union type leaves a link null,
                // and the catch returns null to mean no facets.
                try
                {
                    XmlSchemaSimpleType oneFa = SchemaElement.ElementSchemaType as XmlSchemaSimpleType;
                    XmlSchemaSimpleTypeRestriction restriction = oneFa.Content as XmlSchemaSimpleTypeRestriction;
                    return restriction.Facets;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }
        }

        private XmlSchemaElement SchemaElement
        {
            get
            {
                return _schemaElement;
            }
        }

        protected override string DefaultValue
        {
            get
            {
                if (SchemaElement != null)
                {
                    return SchemaElement.DefaultValue;
                }
                return null;
            }
        }

        protected override string FixedValue
        {
            get
            {
                if (SchemaElement != null)
                {
                    return SchemaElement.FixedValue;
                }
                return null;
            }
        }

        protected override XmlSchemaAnnotation Annotation
        {
            
            get
            {
                if (SchemaElement != null)
                {
                    return SchemaElement.Annotation;
                }
                return null;
            }
        }

        public delegate void ModiffiedEventHandler(Object sender, ModiffiedEvent ev);
        public event ModiffiedEventHandler ModiffiedEv;

        public override void SetValue(object component, object Value)
        {
            // A restricted descriptor refuses the edit before the XML is touched.
            if (restrictedValue)
            {
                MessageBox.Show("You have no rights to modiffy this configuration parameter");
                return;
            }

            string oldValue = this.XmlNode.InnerText;
            string val = Value.ToString();            
            bool restoreOldValue = true;

	        if (PropertyType == typeof(bool))
	        {
		        // A bool value's text is "True" or "False", but xs:boolean accepts only lowercase,
		        // so it is lowered.
		        val = val.ToLower();
	        }

            this.XmlNode.InnerText = val;

            try
            {
                // With a null handler, a validation error throws XmlSchemaValidationException; an
                // InvalidOperationException is caught with no action, so the new text stays and
                // the event is still raised.
                XmlNode.OwnerDocument.Validate(null, this.XmlNode);
            }
#pragma warning disable 0168
            catch (System.InvalidOperationException e)
            {               
            }
#pragma warning restore 0168
            catch (XmlSchemaValidationException schemaValidationException)
            {
                MessageBox.Show(schemaValidationException.Message, "Value not validated!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.XmlNode.InnerText = oldValue;
                restoreOldValue = false;
            }

            // The event follows every edit that passed the restricted check and was not rolled
            // back. A handler must be subscribed before any edit.
            if (restoreOldValue)
	        {
                ModiffiedEvent ev = new ModiffiedEvent();
                
                ModiffiedEv(this, ev);
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                if (SchemaElement != null)
                {
                    // A fixed value in the schema makes the property read-only in the grid.
                    return !(SchemaElement.FixedValue == null);
                }
                return base.IsReadOnly;
            }
        }
        
        public void SetFixedValue(bool value)
        {
            restrictedValue = value;
        }
    }
}
