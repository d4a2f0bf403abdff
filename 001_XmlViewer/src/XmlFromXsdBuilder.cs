using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;

namespace XmlViewer
{
    /// <summary>
    /// This class holds the implementation of a generator that generates an XML document
    /// based on an XML Schema (xsd). 
    /// </summary>
    static class XmlFromXsdBuilder
    {

        #region Public Methods

        /// <summary>
        /// Builds an node based on an XmlSchemaElement
        ///</summary>
        /// <param name="ownerDoc">The nodes owner document.</param>
        /// <param name="parentNode">The parent Node.</param>
        /// <param name="nodePrototype">The xsd node for the prototype node</param>
        /// <returns></returns>
        public static XmlNode BuildNode(XmlDocument ownerDoc, XmlNode parentNode, XmlSchemaElement nodePrototype)
        {
            // The element takes the parent's namespace URI and the prototype's unqualified name.
            XmlNode node = ownerDoc.CreateNode(XmlNodeType.Element, nodePrototype.Name, parentNode.NamespaceURI);
            XmlSchemaComplexType complexType = nodePrototype.ElementSchemaType as XmlSchemaComplexType;
            
            if (complexType != null)
            {
                // AttributeUses is filled only after the schema set is compiled, and it includes
                // inherited attributes. Only required attributes are created; optional ones are
                // left out.
                foreach (XmlSchemaAttribute attribute in complexType.AttributeUses.Values)
                {
                    if (attribute.Use == XmlSchemaUse.Required)
                    {
                        XmlAttribute attr = BuildAttribute(ownerDoc, attribute);
                        node.Attributes.Append(attr);
                    }
                }

                XmlSchemaGroupBase particle = complexType.ContentTypeParticle as XmlSchemaGroupBase;

                if (particle != null)
                {
                    foreach (XmlSchemaObject item in particle.Items)
                    {
                        // A nested group or wildcard is not an element and builds nothing. Each
                        // element is built minOccurs times in schema order. For example,
                        // minOccurs=2 gives two children, and minOccurs=0 gives none.
                        XmlSchemaElement elPrototype = item as XmlSchemaElement;
                        if (elPrototype == null)
                            continue;
                        /*Loop construct ensures correct amounts of each element when MinOccurs>1*/
                        for (int n = 0; n < elPrototype.MinOccurs; n++)
                        {
                            XmlNode newNode = BuildNode(ownerDoc, node, elPrototype);
                            node.AppendChild(newNode);
                        }
                        // A choice takes its first alternative only.
                        if (particle is XmlSchemaChoice)
                            break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Builds the attribute.
        /// </summary>
        /// <param name="ownerDoc">The owner doc.</param>
        /// <param name="attribPrototype">The attrib prototype.</param>
        /// <returns></returns>
        public static XmlAttribute BuildAttribute(XmlDocument ownerDoc, XmlSchemaAttribute attribPrototype)
        {
            XmlAttribute attribute = ownerDoc.CreateAttribute(attribPrototype.Name);
            // A fixed value wins outright. Otherwise the default is set first, and the first
            // recognized facet then replaces it.
            if (attribPrototype.FixedValue != null)
            {
                attribute.Value = attribPrototype.FixedValue;
            }
            else
            {
                attribute.Value = attribPrototype.DefaultValue;
                
                try
                {
                    // A type that is not a restriction leaves restriction null. The
                    // NullReferenceException is caught and the default is kept.
                    XmlSchemaSimpleTypeRestriction restriction = 
                        attribPrototype.AttributeSchemaType.Content as XmlSchemaSimpleTypeRestriction;
                    
                    XmlSchemaObjectCollection schemaCollect = restriction.Facets;
                    
                    foreach (XmlSchemaObject item in schemaCollect)
                    {
                        // Facets are scanned in schema order, and the first recognized kind
                        // decides. Other facets, such as pattern or totalDigits, are passed over.
                        XmlSchemaFacet facet = (XmlSchemaFacet)item;
                        
                        if (facet is XmlSchemaEnumerationFacet)
                        {
                            attribute.Value = facet.Value;
                            break;
                        }
                        else if (facet is XmlSchemaNumericFacet)
                        {
                            if (facet is XmlSchemaMinLengthFacet)
                            {
                                // Length facets produce that many spaces. For example, minLength 3
                                // gives "   ".
                                attribute.Value = "".PadRight(Convert.ToInt32(facet.Value));
                                break;
                            }
                            else if (facet is XmlSchemaMaxLengthFacet)
                            {
                                attribute.Value = "".PadRight(Convert.ToInt32(facet.Value));
                                break;
                            }
                            else if (facet is XmlSchemaLengthFacet)
                            {
                                attribute.Value = "".PadRight(Convert.ToInt32(facet.Value));
                                break;
                            }
                        }
                        else if (facet is XmlSchemaMinInclusiveFacet)
                        {
                            attribute.Value = facet.Value;
                            break;
                        }
                        else if (facet is XmlSchemaMinExclusiveFacet)
                        {
                            // Exclusive bounds step one unit inside the range. For example,
                            // minExclusive 5 gives "6", 0.5 gives "1.5", and maxExclusive 10 gives
                            // "9".
                            attribute.Value = Convert.ToString(Convert.ToDecimal(facet.Value, CultureInfo.InvariantCulture) + 1, CultureInfo.InvariantCulture);
                            break;
                        }
                        else if (facet is XmlSchemaMaxInclusiveFacet)
                        {
                            attribute.Value = facet.Value;
                            break;
                        }
                        else if (facet is XmlSchemaMaxExclusiveFacet)
                        {
                            attribute.Value = Convert.ToString(Convert.ToDecimal(facet.Value, CultureInfo.InvariantCulture) - 1, CultureInfo.InvariantCulture);
                            break;
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    //do nothing, its ok ;)
                }
                catch (FormatException)
                {
                    // An exclusive bound that is not a number, such as a date, keeps the default.
                }

                // When the value is still empty, bool gets "false" and other primitive types get
                // "0". Non-primitive types such as decimal, string or DateTime stay empty.
                if (string.IsNullOrEmpty(attribute.Value))
                {
                    Type valueType = attribPrototype.AttributeSchemaType.Datatype.ValueType;

                    if (valueType == typeof(bool))
                    {
                        attribute.Value = "false";
                    }
                    else if (valueType.IsPrimitive)
                    {
                        attribute.Value = "0";
                    }
                }
            }

            return attribute;
        }
        #endregion //Public Methods
    }
}
