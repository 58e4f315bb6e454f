using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace VolumeControl.My
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal sealed partial class InternalXmlHelper
    {
        /// <summary>
        /// The private constructor blocks instances; only the static members are used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private InternalXmlHelper() { }

        // allows LINQ expressions to get/set the first element in the source collection.
        public static string get_Value(IEnumerable<XElement> source)
        {
            // Only the first element is read; an empty sequence gives null, not an empty string.
            foreach (XElement item in source)
            {
                return item.Value;
            }
            return null;
        }

        public static void set_Value(IEnumerable<XElement> source, string value)
        {
            // Sets the first element only, and does nothing on an empty sequence.
            foreach (XElement item in source)
            {
                item.Value = value;
                break;
            }
        }

        // allows LINQ expressions to get/set the first element in the source collection.
        public static string get_AttributeValue(IEnumerable<XElement> source, XName name)
        {
            foreach (XElement item in source)
            {
                // Null when the sequence is empty or its first element lacks the attribute. Later
                // elements are not searched.
                return (string)item.Attribute(name);
            }
            return null;
        }

        public static void set_AttributeValue(IEnumerable<XElement> source, XName name, string value)
        {
            foreach (XElement item in source)
            {
                // A null value removes the attribute instead of setting it.
                item.SetAttributeValue(name, value);
                break;
            }
        }

        // allows LINQ expressions to get/set the attribute value of a XElement
        public static string get_AttributeValue(XElement source, XName name)
        {
            return (string)source.Attribute(name);
        }

        public static void set_AttributeValue(XElement source, XName name, string value)
        {
            source.SetAttributeValue(name, value);
        }

        // allows LINQ expressions to set an XAttribute annotated with its namespace
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static XAttribute CreateAttribute(XName name, object value)
        {
            // XElement skips a null attribute passed as content, so a null value leaves the
            // attribute out entirely.
            return (value == null) ? null : new XAttribute(name, value);
        }

        // allows LINQ expressions to set an XAttribute annotated with its namespace
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static XAttribute CreateNamespaceAttribute(XName name, XNamespace ns)
        {
            XAttribute attribute = new XAttribute(name, ns.NamespaceName);
            // The XNamespace annotation is the mark RemoveNamespaceAttributes looks for;
            // declarations without it are left alone.
            attribute.AddAnnotation(ns);
            return attribute;
        }

        // Recursively removes attributes that are namespace declarations.
        // For any attribute that declares a namespace, we check the ancestors of
        // node that it is attached to. If an ancestor has that namespace defined
        // with the same prefix then we can remove the attribute from the node. If
        // the ancestor has the namespace defined with a different prefix then we
        // move the attribute to the ancestor.
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static object RemoveNamespaceAttributes(string[] inScopePrefixes, XNamespace[] inScopeNs,
                                                             List<XAttribute> attributes, object obj)
        {
            if (obj != null)
            {
                XElement elem = obj as XElement;
                if (elem != null)
                    return RemoveNamespaceAttributes(inScopePrefixes, inScopeNs, attributes, elem);
                IEnumerable children = obj as IEnumerable;
                if (children != null)
                    return RemoveNamespaceAttributes(inScopePrefixes, inScopeNs, attributes, children);
            }
            // Null, and objects that are neither an element nor a sequence, are returned
            // unchanged.
            return obj;
        }

        // Recursively removes attributes that are namespace declarations.
        // For any attribute that declares a namespace, we check the ancestors of
        // node that it is attached to. If an ancestor has that namespace defined
        // with the same prefix then we can remove the attribute from the node. If
        // the ancestor has the namespace defined with a different prefix then we
        // move the attribute to the ancestor.
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static XElement RemoveNamespaceAttributes(string[] inScopePrefixes, XNamespace[] inScopeNs,
                                                              List<XAttribute> attributes, XElement e)
        {
            if (e != null)
            {
                // Process attributes
                for (XAttribute a = e.FirstAttribute; a != null; )
                {
                    // Saved first because Remove detaches the attribute; after that its
                    // NextAttribute is null and the walk would stop.
                    XAttribute next = a.NextAttribute;
                    if (a.IsNamespaceDeclaration)
                    {
                        // Only declarations annotated by CreateNamespaceAttribute are touched. Any
                        // other namespace declaration stays where it is.
                        XNamespace ns = a.Annotation<XNamespace>();
                        if (ns != null)
                        {
                            XNamespace ancestorNs = null;

                            // For a declaration xmlns:p this is the prefix p.
                            string prefix = a.Name.LocalName;

                            // Check if ancestor has the same prefix defined
                            if ((inScopePrefixes != null) && (inScopeNs != null))
                            {
                                // inScopePrefixes and inScopeNs are parallel arrays, read at the
                                // same index.
                                int len = inScopePrefixes.Length - 1;
                                for (int i = 0; i <= len; i++)
                                {
                                    if (prefix.Equals(inScopePrefixes[i]))
                                    {
                                        ancestorNs = inScopeNs[i];
                                        // A prefix already in scope with the same namespace is
                                        // redundant and is removed. With a different namespace,
                                        // the declaration stays on this element. Either way,
                                        // setting a to null ends its handling.
                                        if (ns == ancestorNs)
                                            a.Remove();
                                        a = null;
                                        break;
                                    }
                                }
                            }

                            // Check if new attributes defines ancestors the same prefix
                            if (a != null)
                            {
                                if (attributes != null)
                                {
                                    int len = attributes.Count - 1;
                                    for (int i = 0; i <= len; i++)
                                    {
                                        XAttribute attribute = attributes[i];
                                        string attributePrefix = attribute.Name.LocalName;
                                        XNamespace attrNs = attribute.Annotation<XNamespace>();
                                        if (attrNs != null)
                                        {
                                            if (prefix.Equals(attributePrefix))
                                            {
                                                // The same rule, applied to declarations already
                                                // collected from earlier elements.
                                                if (ns == attrNs)
                                                    a.Remove();
                                                a = null;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (a != null)
                                {
                                    // Otherwise the declaration is detached from the element and
                                    // added to the shared list, so later elements with the same
                                    // prefix drop theirs.
                                    a.Remove();
                                    attributes.Add(a);
                                }
                            }
                        }
                    }
                    // Advances via the saved sibling, which stays valid whether or not a was
                    // removed.
                    a = next;
                }
            }
            return e;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        private sealed class RemoveNamespaceAttributesClosure
        {
            private readonly string[] m_inScopePrefixes;
            private readonly XNamespace[] m_inScopeNs;
            private readonly List<XAttribute> m_attributes;

            [EditorBrowsable(EditorBrowsableState.Never)]
            internal RemoveNamespaceAttributesClosure(string[] inScopePrefixes, XNamespace[] inScopeNs, List<XAttribute> attributes)
            {
                m_inScopePrefixes = inScopePrefixes;
                m_inScopeNs = inScopeNs;
                m_attributes = attributes;
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            internal XElement ProcessXElement(XElement elem)
            {
                return InternalXmlHelper.RemoveNamespaceAttributes(m_inScopePrefixes, m_inScopeNs, m_attributes, elem);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            internal object ProcessObject(object obj)
            {
                // Unlike the object overload of RemoveNamespaceAttributes, non-elements are
                // returned as they are, without descending into sequences.
                XElement elem = obj as XElement;
                if (elem != null)
                    return InternalXmlHelper.RemoveNamespaceAttributes(m_inScopePrefixes, m_inScopeNs, m_attributes, elem);
                return obj;
            }
        }
    }
}
