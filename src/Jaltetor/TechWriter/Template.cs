/*
 * Fills an XML template with values read by reflection from an item and with stored annotations,
 * then reads edited copies of that XML back into the same annotation list. Binding always starts
 * from the untouched template text and walks every outermost element that carries xlink role and
 * href attributes. Edit and display roles follow a dotted property path, while the enumerate role
 * clones its element once for each included collection member. Fragment values and edit text are
 * filled by the GetAnnotated methods, which prefer a stored annotation and tag the element default
 * or annotated. Unbind takes the edited Xml, resolves the same paths and indices, and lets the
 * SetAnnotated methods add, update or drop entries in the shared list.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Collections.Generic;

using Jaltetor.TechWriter;
using Jaltetor.TechWriter.Common;


namespace Jaltetor.TechWriter
{
    /// <summary>
    /// Holds one template text plus the caller's annotation list; the expected order of calls is
    /// Bind, then setting Xml to the edited result, then Unbind.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// The caller's own list, kept by reference: Unbind adds and removes entries in it
        /// directly, so the caller sees every change without anything being returned.
        /// </summary>
        private List<Annotation> mAnnotations;
        /// <summary>
        /// The current XML: the bound output after Bind, or whatever a caller assigns through Xml;
        /// only Unbind reads it.
        /// </summary>
        private string mXml;
        /// <summary>
        /// The template exactly as constructed; nothing reassigns it, so every bind starts from the
        /// unbound template however often Bind runs.
        /// </summary>
        private string mOriginalXml;
        /// <summary>
        /// Setting this affects only Unbind, because binding always reads the original template
        /// instead.
        /// </summary>
        public string Xml
        {
            get { return mXml; }
            set { mXml = value; }
        }
        #region constructors
        /// <summary>
        /// Constructs a new Template
        /// </summary>
        /// <param name="xml"></param>
        public Template(List<Annotation> annotations, string xml)
        {
            mAnnotations = annotations;
            mXml = xml;
            mOriginalXml = xml;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Binds without storing the result and writes only the children of the root element, so
        /// the template's wrapper element never reaches the writer.
        /// </summary>
        public void WriteInnerXml(IDescribable item, string itemType, Source source, XmlWriter writer)
        {
            XmlDocument xmlDoc = DoBind(item, itemType, source);
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                node.WriteTo(writer);
            }
        }
        /// <summary>
        /// Binds data to the template and stores the result as XML
        /// </summary>
        /// <param name="item"></param>
        public void Bind(IDescribable item, string itemType, Source source)
        {
            XmlDocument xmlDoc = DoBind(item, itemType, source);
            // Stores the whole document, root included, so that Unbind can reload it later with
            // the same structure.
            mXml = xmlDoc.OuterXml;
        }
        private XmlDocument DoBind(IDescribable item, string itemType, Source source)
        {
            //get namespace manager
            XmlNamespaceManager ns = new XmlNamespaceManager(new NameTable());
            // The prefixes serve only the XPath queries; lookups such as Attributes["a:role"]
            // match the qualified name, so the template must write these attributes with the
            // prefix a.
            ns.AddNamespace("a", "http://www.w3.org/1999/xlink");
            ns.AddNamespace("d", "http://docbook.org/ns/docbook");

            //load the template
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            xmlDoc.XmlResolver = null;
            // Loads the original template rather than mXml, so values bound by an earlier call are
            // never bound a second time.
            xmlDoc.LoadXml(mOriginalXml);

            // The map is built once per bind, so each annotation lookup below is a key test rather
            // than a list scan.
            Dictionary<String, Annotation> annotationMap = Annotation.ListToDictionary(mAnnotations);
            //find all property xrole nodes
            XmlNodeList nodes = xmlDoc.SelectNodes("//*[@a:role and @a:href and not(ancestor::*[@a:role])]", ns);

            // Only outermost bound elements are selected; bound elements nested inside them, such
            // as the children of an enumerate template, are handled later through the clones.
            foreach (XmlNode node in nodes)
            {
                string role = node.Attributes["a:role"].Value;
                string href = node.Attributes["a:href"].Value;
                // Edit and display share the property walk; they differ only for plain string
                // properties further down.
                if (role == "http://jaltetor.com/bind/edit" || role == "http://jaltetor.com/bind/display")
                {
                    if (href.StartsWith("property:"))
                    {
                        // Example: the href property:Parent.Remarks gives the path Parent.Remarks,
                        // and the walk reads item.Parent and then Parent.Remarks. This leaves obj1
                        // as the Parent object when it is IDescribable, propertyName as Remarks
                        // and myProperty as the Remarks property.
                        string propertyName = href.Substring(href.IndexOf(':') + 1);
                        string[] s1 = propertyName.Split('.');
                        PropertyInfo myProperty = null;
                        object obj = item;
                        IDescribable obj1 = null;
                        bool nullobj = false;
                        foreach (string prop in s1)
                        {
                            // The null test runs before each step, so nullobj is set only when the
                            // item or an intermediate value is null; a null final value still goes
                            // on to binding.
                            if (obj == null)
                            {
                                nullobj = true;
                                break;
                            }
                            obj1 = obj as IDescribable;
                            // A segment that names no public property gives null here, and the
                            // GetValue call on the next line then throws.
                            myProperty = obj.GetType().GetProperty(prop);
                            propertyName = prop;
                            obj = myProperty.GetValue(obj, null);

                        }
                        // When the path breaks on a null value, an enclosing element with a
                        // condition attribute is removed, so the whole conditional section
                        // disappears instead of showing empty.
                        XmlNode n = node.SelectSingleNode("ancestor::*[@condition]");
                        if (nullobj && n != null)
                        {
                            n.ParentNode.RemoveChild(n);

                        }
                        // Without a conditional ancestor, the element keeps its template content
                        // unchanged.
                        if (nullobj) continue;
                        // The last segment must name an AnnotationType member, because Enum.Parse
                        // throws ArgumentException for any other name.
                        if (myProperty.PropertyType == typeof(DocBookFragment))
                        {

                            // A single-segment path leaves obj1 equal to item, so the annotation
                            // is keyed on the item alone. A longer path keys it on the owner with
                            // the item as parent, so the same owner property can carry separate
                            // annotations under each parent.
                            if (item == obj1)
                            {
                                GetAnnotatedContent(item, itemType, annotationMap,
                                     (AnnotationType)Enum.Parse(typeof(AnnotationType), propertyName),
                                     (myProperty.GetValue(obj1, null) as DocBookFragment), node);
                            }
                            else
                            {
                                // The source supplies the owner's type name for the key.
                                GetAnnotatedContent(obj1, source.GetTypeOfItem(obj1), item, itemType,
                                    annotationMap, (AnnotationType)Enum.Parse(typeof(AnnotationType), propertyName),
                                    (myProperty.GetValue(obj1, null) as DocBookFragment), node);
                            }
                        }
                        else
                        {
                            // Edit strings become annotatable text. Display strings are written
                            // plainly with no type attribute, so Unbind has nothing to read back
                            // from them.
                            if (role == "http://jaltetor.com/bind/edit")
                            {
                                GetAnnotatedText(obj1, itemType, annotationMap,
                                    (AnnotationType)Enum.Parse(typeof(AnnotationType), propertyName),
                                    (myProperty.GetValue(obj1, null) as string), node);
                            }
                            else
                            {
                                node.InnerText = (myProperty.GetValue(obj1, null) as string);
                            }
                        }
                    }
                }
                else if (role == "http://jaltetor.com/bind/enumerate" && href.StartsWith("property:"))
                {
                    string propertyName = href.Substring(href.IndexOf(':') + 1);
                    System.Collections.IEnumerable collection;
                    PropertyInfo myProperty;

                    // Counts the clones actually emitted; it becomes each clone's [n] suffix, and
                    // if it is still zero at the end it marks an empty collection.
                    int repeatIndex = 0;

                    // A path of . means the item itself is the collection.
                    if (propertyName == ".")
                    {
                        collection = item as System.Collections.IEnumerable;
                    }
                    else
                    {
                        myProperty = item.GetType().GetProperty(propertyName);
                        collection = myProperty.GetValue(item, null) as System.Collections.IEnumerable;
                    }

                    foreach (object element in collection)
                    {
                        // Elements whose Exclude property reads true are skipped; an element
                        // without that property is always cloned.
                        PropertyInfo p = element.GetType().GetProperty("Exclude");
                        if (p == null || !(bool)p.GetValue(element, null))
                        {
                            // A deep clone keeps the template's nested bound elements, which
                            // are then filled for this element.
                            XmlNode clone = node.CloneNode(true);
                            // Example: property:Parameters becomes property:Parameters[0],
                            // then [1], and so on. Excluded elements do not advance
                            // repeatIndex, so the index counts included elements only, which
                            // is the numbering Unbind reproduces.
                            clone.Attributes["a:href"].Value =
                                string.Format("{0}[{1}]", clone.Attributes["a:href"].Value, repeatIndex);

                            // Selects bound descendants at any depth inside the clone, not
                            // only direct children.
                            XmlNodeList cloneNodes = clone.SelectNodes(".//*[@a:role and @a:href]", ns);



                            foreach (XmlNode cloneNode in cloneNodes)
                            {

                                role = cloneNode.Attributes["a:role"].Value;
                                href = cloneNode.Attributes["a:href"].Value;
                                // Inside a clone, edit and display are handled alike.
                                if (role == "http://jaltetor.com/bind/edit" || role == "http://jaltetor.com/bind/display")
                                {
                                    if (href.StartsWith("property:"))
                                    {
                                        string p1Name = href.Substring(href.IndexOf(':') + 1);
                                        // A path of . binds the element itself, which suits
                                        // string collections; an element that is not a string
                                        // gives null text.
                                        if (p1Name == ".")
                                        {
                                            cloneNode.InnerText = element as string;
                                        }
                                        else
                                        {
                                            PropertyInfo p1 = element.GetType().GetProperty(p1Name);

                                            #region  if (p1.PropertyType == typeof(DocBookFragment))
                                            if (p1.PropertyType == typeof(DocBookFragment))
                                            {
                                                IDescribable i1 = element as IDescribable;

                                                DocBookFragment df = (p1.GetValue(element, null) as DocBookFragment);

                                                AnnotationType at = (AnnotationType)Enum.Parse(typeof(AnnotationType), p1Name);

                                                // A Source element uses its own annotation list with
                                                // the type Sources, so edits land with that source
                                                // rather than in this template's list.
                                                if (i1 is Source) 
                                                
                                                {

                                                    Dictionary<string, Annotation> annotationMap1 = Annotation.ListToDictionary((i1 as Source).Annotations);
                                                  
                                                    GetAnnotatedContent(i1, "Sources", annotationMap1, at,
                                                         df, cloneNode);
                                                  

                                                }
                                                else if (item.GetType() == typeof(Summary))
                                                {
                                                    // The exact type test on Summary means subclasses
                                                    // take the parent-keyed branch below; under Summary
                                                    // the element is annotated on its own, without the
                                                    // item as parent.
                                                    GetAnnotatedContent(i1, source.GetTypeOfItem(i1), annotationMap, at,
                                                     df, cloneNode);
                                                }
                                                else
                                                {
                                                    // Keys the element's annotation with the current
                                                    // item as parent, matching the owner-based case
                                                    // outside enumerations.
                                                    GetAnnotatedContent(i1, source.GetTypeOfItem(i1), item, itemType, annotationMap,at,
                                                        df, cloneNode);
                                                }
                                            }
                                            #endregion
                                            else
                                            {
                                                // Properties that are not fragments become plain
                                                // text, with no annotation and no type attribute.
                                                cloneNode.InnerText = p1.GetValue(element, null) as string;
                                            }
                                        }
                                    }
                                }


                            }


                            repeatIndex++;
                            // Clones are appended at the end of the template element's parent,
                            // so they follow any siblings that came after the template
                            // element.
                            node.ParentNode.AppendChild(clone);

                        }
                    }
                    // The conditional ancestor is looked up before removal, because once the node
                    // is detached the ancestor axis finds nothing.
                    XmlNode xn = node.SelectSingleNode("ancestor::*[@condition]");

                    // Removing the template element leaves only the clones in the output.
                    node.ParentNode.RemoveChild(node);
                    // An empty or fully excluded collection drops its whole conditional section.
                    if (repeatIndex == 0 && xn != null)
                        xn.ParentNode.RemoveChild(xn);


                }
            }
            return xmlDoc;
        }

        /// <summary>
        /// Reads the edited content back from the bound XML and updates the annotations
        /// </summary>
        public void Unbind(IDescribable item, string itemType, Source source)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(new NameTable());
            ns.AddNamespace("a", "http://www.w3.org/1999/xlink");
            ns.AddNamespace("d", "http://docbook.org/ns/docbook");

            //load the bound document
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Keeps whitespace text nodes from the edited XML, so the fragments read back hold
            // exactly what was written; any whitespace difference then counts in the InnerXml
            // comparison.
            xmlDoc.PreserveWhitespace = true;
            // Binding adds an a:type attribute through the GetAnnotated methods; edit elements
            // without one were never filled, so they are skipped below.
            xmlDoc.LoadXml(mXml);

            Dictionary<String, Annotation> annotationMap = Annotation.ListToDictionary(mAnnotations);
            XmlNodeList nodes = xmlDoc.SelectNodes("//*[@a:role and @a:href and not(ancestor::*[@a:role])]", ns);

            foreach (XmlNode node in nodes)
            {
                string role = node.Attributes["a:role"].Value;
                string href = node.Attributes["a:href"].Value;
                // Only edit elements are read back; display elements are never annotated.
                if (role == "http://jaltetor.com/bind/edit" && href.StartsWith("property:"))
                {
                    if (node.Attributes["a:type"] == null)
                        continue;
                    // Holds the default or annotated tag written at bind time, or reset; only
                    // reset changes the outcome, by forcing removal of the annotation.
                    string bindType = node.Attributes["a:type"].Value;
                    string propertyName = href.Substring(href.IndexOf(':') + 1);
                    PropertyInfo myProperty = null;
                    object obj = item;
                    IDescribable owner = null;
                    // The same walk as in binding, without the null test, so owner and
                    // propertyName end at the last segment.
                    foreach (string prop in propertyName.Split('.'))
                    {
                        owner = obj as IDescribable;
                        myProperty = obj.GetType().GetProperty(prop);
                        propertyName = prop;
                        obj = myProperty.GetValue(obj, null);
                    }

                    AnnotationType annotationType = (AnnotationType)Enum.Parse(typeof(AnnotationType), propertyName);
                    if (myProperty.PropertyType == typeof(DocBookFragment))
                    {
                        // Mirrors binding: a single-segment path keys on the item alone, and a
                        // longer path keys on the owner with the item as parent.
                        if (owner == item)
                        {
                            SetAnnotatedContent(item, itemType, annotationMap, mAnnotations, annotationType,
                                myProperty.GetValue(item, null) as DocBookFragment,
                                new DocBookFragment(node.ChildNodes), bindType);
                        }
                        else
                        {
                            SetAnnotatedContent(owner, source.GetTypeOfItem(owner), item, itemType, annotationMap,
                                mAnnotations, annotationType, myProperty.GetValue(owner, null) as DocBookFragment,
                                new DocBookFragment(node.ChildNodes), bindType);
                        }
                    }
                    else
                    {
                        // Text edits are compared with the item's current string value, and the
                        // element's text is taken as the new value.
                        SetAnnotatedText(owner, itemType, annotationMap, mAnnotations, annotationType,
                            myProperty.GetValue(owner, null) as string, node.InnerText, bindType);
                    }
                }
                else if (role == "http://jaltetor.com/bind/enumerate" && href.StartsWith("property:"))
                {
                    string propertyName = href.Substring(href.IndexOf(':') + 1);
                    int elementIndex = 0;
                    int bracket = propertyName.IndexOf('[');
                    if (bracket != -1)
                    {
                        // Example: Parameters[12] has its bracket at index 10 and length 14, so
                        // Substring(11, 2) yields 12 and the name becomes Parameters.
                        elementIndex = Convert.ToInt32(propertyName.Substring(bracket + 1, propertyName.Length - bracket - 2));
                        propertyName = propertyName.Substring(0, bracket);
                    }

                    System.Collections.IEnumerable collection;
                    if (propertyName == ".")
                    {
                        collection = item as System.Collections.IEnumerable;
                    }
                    else
                    {
                        PropertyInfo collectionProperty = item.GetType().GetProperty(propertyName);
                        collection = collectionProperty.GetValue(item, null) as System.Collections.IEnumerable;
                    }

                    //find the element the repeated node was bound to, skipping excluded ones
                    object element = null;
                    int position = 0;
                    foreach (object candidate in collection)
                    {
                        // Excluded elements are skipped only when an index is present, reproducing
                        // the numbering given to clones; without an index, the first element is
                        // used and Exclude is not read.
                        if (bracket != -1)
                        {
                            PropertyInfo exclude = candidate.GetType().GetProperty("Exclude");
                            if (exclude != null && (bool)exclude.GetValue(candidate, null))
                                continue;
                        }
                        if (position == elementIndex)
                        {
                            element = candidate;
                            break;
                        }
                        position++;
                    }

                    // Only nested edit elements are read; display elements inside the clone are
                    // ignored.
                    XmlNodeList editNodes = node.SelectNodes(".//*[@a:role = 'http://jaltetor.com/bind/edit' and @a:href]", ns);
                    foreach (XmlNode editNode in editNodes)
                    {
                        role = editNode.Attributes["a:role"].Value;
                        href = editNode.Attributes["a:href"].Value;
                        if (editNode.Attributes["a:type"] == null)
                            continue;
                        string bindType = editNode.Attributes["a:type"].Value;
                        if (!role.StartsWith("http://jaltetor.com/bind/") || !href.StartsWith("property:"))
                            continue;

                        string elementProperty = href.Substring(href.IndexOf(':') + 1);
                        // Elements bound as plain strings through . have no property to annotate.
                        if (elementProperty == ".")
                            continue;

                        PropertyInfo p1 = element.GetType().GetProperty(elementProperty);
                        AnnotationType at = (AnnotationType)Enum.Parse(typeof(AnnotationType), elementProperty);
                        DocBookFragment df = p1.GetValue(element, null) as DocBookFragment;
                        // An empty fragment stands in as the default when the element has none.
                        if (df == null)
                            df = new DocBookFragment();

                        IDescribable describable = element as IDescribable;
                        // These three branches mirror the ones used when binding, so each
                        // annotation goes back to the list and key it was read from.
                        if (element is Source)
                        {
                            Source elementSource = element as Source;
                            Dictionary<string, Annotation> sourceMap = Annotation.ListToDictionary(elementSource.Annotations);
                            SetAnnotatedContent(describable, "Sources", sourceMap, elementSource.Annotations, at,
                                df, new DocBookFragment(editNode.ChildNodes), bindType);
                        }
                        else if (item.GetType() == typeof(Summary))
                        {
                            SetAnnotatedContent(describable, source.GetTypeOfItem(describable), annotationMap, mAnnotations, at,
                                df, new DocBookFragment(editNode.ChildNodes), bindType);
                        }
                        else
                        {
                            SetAnnotatedContent(describable, source.GetTypeOfItem(describable), item, itemType, annotationMap,
                                mAnnotations, at, df, new DocBookFragment(editNode.ChildNodes), bindType);
                        }
                    }
                }
            }
        }

        #region SetAnnotatedContent
        /// <summary>
        /// Saves the new control data and reverts annotations that will be unnecessary
        /// </summary>
        /// <param name="item">The item containing the relavent property</param>
        /// <param name="itemType">The item type</param>
        /// <param name="annotationMap">A dictionary mapping annotation keys to their corresponding objects.  Needed to easily delete or find the annotation object.</param>
        /// <param name="annotations">The actual annotationlist contained by the source object.</param>
        /// <param name="annotationType">The type of annotation</param>
        /// <param name="defaultContent">The content originally in the template. Only used to decide whether or not the new content is the same</param>
        /// <param name="newContent">The bound content from the edit control</param>
        protected void SetAnnotatedContent(IDescribable item, string itemType,IDescribable parent,string parentType,
            Dictionary<String, Annotation> annotationMap, List<Annotation> annotations,AnnotationType annotationType, 
            DocBookFragment defaultContent, DocBookFragment newContent, string bindType)
        {
            // The key combines the item's type and name with the parent's type and name, matching
            // the one GetAnnotatedContent builds when binding, so an edit finds the annotation
            // that was shown.
            Annotation a = new Annotation(itemType, GetItemName(item), parentType, GetItemName(parent), annotationType);
            // Content matching the default, or a reset tag, deletes the annotation. The comparison
            // uses serialized InnerXml, so any markup or whitespace difference counts as an edit.
            if ((defaultContent == null && newContent.InnerXml.Length == 0) ||
                (defaultContent != null && newContent.InnerXml == defaultContent.InnerXml) ||
                bindType == "reset")
            {
                if (annotationMap.ContainsKey(a.Key))
                {
                    // Removes the entry from both the list and the map, so later edits in the same
                    // Unbind see them in step.
                    annotations.Remove(annotationMap[a.Key]);
                    annotationMap.Remove(a.Key);
                }

            }
            else
            {
                // Reuses the stored object, so updating Xml changes the entry already in the list
                // instead of adding a duplicate.
                if (annotationMap.ContainsKey(a.Key))
                    a = annotationMap[a.Key];
                else
                {
                    annotationMap.Add(a.Key, a);
                    annotations.Add(a);
                }
                a.Xml = newContent;
            }
        }

        protected void SetAnnotatedContent(IDescribable item, string itemType,
            Dictionary<String, Annotation> annotationMap, List<Annotation> annotations, AnnotationType annotationType,
            DocBookFragment defaultContent, DocBookFragment newContent, string bindType)
        {
            Annotation a = new Annotation(itemType, GetItemName(item),  annotationType);
            // A null default with empty new content counts as unchanged, and reset always deletes,
            // whatever the content.
            if ((defaultContent == null && newContent.InnerXml.Length == 0) || ( defaultContent != null && newContent.InnerXml == defaultContent.InnerXml ||
                bindType == "reset"))
            {
                if (annotationMap.ContainsKey(a.Key))
                {
                    annotations.Remove(annotationMap[a.Key]);
                    annotationMap.Remove(a.Key);
                }

            }
            else
            {
                if (annotationMap.ContainsKey(a.Key))
                    a = annotationMap[a.Key];
                else
                {
                    annotationMap.Add(a.Key, a);
                    annotations.Add(a);
                }
                a.Xml = newContent;
            }
        }

        /// <summary>
        /// Saves the new control data and reverts annotations that will be unnecessary
        /// </summary>
        /// <param name="item">The item containing the relavent property</param>
        /// <param name="itemType">The item type</param>
        /// <param name="annotationMap">A dictionary mapping annotation keys to their corresponding objects.  Needed to easily delete or find the annotation object.</param>
        /// <param name="annotations">The actual annotationlist contained by the source object.</param>
        /// <param name="annotationType">The type of annotation</param>
        /// <param name="defaultContent">The content originally in the template. Only used to decide whether or not the new content is the same</param>
        /// <param name="newContent">The bound content from the edit control</param>
        protected void SetAnnotatedText(IDescribable item, string itemType, 
            Dictionary<String, Annotation> annotationMap, List<Annotation> annotations, AnnotationType annotationType, 
            String defaultContent, string newContent, string bindType)
        {
            // Text annotations are keyed only on the item's type and name, without a parent.
            Annotation a = new Annotation(itemType, GetItemName(item), annotationType);
            // Plain ordinal string equality decides whether the text matches the default.
            if (newContent == defaultContent || bindType == "reset")
            {
                if (annotationMap.ContainsKey(a.Key))
                {
                    annotations.Remove(annotationMap[a.Key]);
                    annotationMap.Remove(a.Key);
                }
            }
            else
            {
                if (annotationMap.ContainsKey(a.Key))
                    a = annotationMap[a.Key];
                else
                {
                    annotationMap.Add(a.Key, a);
                    annotations.Add(a);
                }
                a.Text = newContent;
            }
        }
        #endregion
        #region GetAnnotatedContent
        /// <summary>
        /// Sets the XML of the XmlNode.
        /// If an annotation is not found, it uses the default content
        /// </summary>
        /// <param name="parentNode">The  XmlNode that will have it's XML set.</param>
        protected void GetAnnotatedContent(IDescribable item, string itemType,IDescribable parent, 
            string parentType, Dictionary<String, Annotation> annotationMap, AnnotationType annotationType, DocBookFragment defaultContent, XmlNode parentNode)
        {
            DocBookFragment newContent = null;
            // Builds the same key that SetAnnotatedContent uses, so what is shown here is what an
            // edit later replaces.
            Annotation annotation = new Annotation(itemType, GetItemName(item), parentType,GetItemName(parent), annotationType);
            //check if our new annotation object equals an existing annotation object
            if (annotationMap.ContainsKey(annotation.Key))
            {
                annotation = annotationMap[annotation.Key];
                newContent = annotation.Xml;
                // This tag is what Unbind later reads back as bindType.
                XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute("type", "http://www.w3.org/1999/xlink");
                attribute.Value = "annotated";
                parentNode.Attributes.Append(attribute);
            }
            else
            {
                newContent = defaultContent;
                XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute("type", "http://www.w3.org/1999/xlink");
                attribute.Value = "default";
                parentNode.Attributes.Append(attribute);
            }
            // Iterates backwards so that removing from the live ChildNodes list does not skip
            // nodes. Attributes are not child nodes, so all content is cleared while role, href
            // and type attributes remain.
            for (int i = parentNode.ChildNodes.Count - 1; i >= 0; i--)
            {
                XmlNode node = parentNode.ChildNodes[i];
                if (node.NodeType != XmlNodeType.Attribute)
                    parentNode.RemoveChild(node);
            }
            // A null fragment leaves the element empty.
            if (newContent != null)
            {
                foreach (XmlNode node in newContent.Nodes)
                {
                    // ImportNode deep-copies each node into this document; the fragment's own
                    // nodes stay untouched, and appending a node owned by another document would
                    // throw.
                    XmlNode adoptNode = parentNode.OwnerDocument.ImportNode(node, true);
                    parentNode.AppendChild(adoptNode);
                }
            }
        }

        /// <summary>
        /// Settings objects always give an empty name, so their annotations are keyed by type
        /// alone.
        /// </summary>
        static string GetItemName(IDescribable item)
        {
            if (item is ISettings)
            {
                return string.Empty;
            }

            return item.Name;
        }
        
        protected void GetAnnotatedText(IDescribable item, string itemType, Dictionary<String, Annotation> annotationMap, 
            AnnotationType annotationType, string defaultContent, XmlNode parentNode)
        {
            string newContent = null;
            // The key is the item's type and name, without a parent, matching SetAnnotatedText.
            Annotation annotation = new Annotation(itemType, GetItemName(item), annotationType);
            //check if our new annotation object equals an existing annotation object
            if (annotationMap.ContainsKey(annotation.Key))
            {
                annotation = annotationMap[annotation.Key];
                newContent = annotation.Text;
                XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute("type", "http://www.w3.org/1999/xlink");
                attribute.Value = "annotated";
                parentNode.Attributes.Append(attribute);
            }
            else
            {
                newContent = defaultContent;
                XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute("type", "http://www.w3.org/1999/xlink");
                attribute.Value = "default";
                parentNode.Attributes.Append(attribute);
            }
            for (int i = parentNode.ChildNodes.Count - 1; i >= 0; i--)
            {
                XmlNode node = parentNode.ChildNodes[i];
                if (node.NodeType != XmlNodeType.Attribute)
                    parentNode.RemoveChild(node);
            }
            // InnerText stores the value as a single text node, so markup characters in annotation
            // text appear literally; null leaves the element empty.
            if (newContent != null)
                parentNode.InnerText = newContent;
        }
        protected void GetAnnotatedContent(IDescribable item, string itemType, 
            Dictionary<String, Annotation> annotationMap, AnnotationType annotationType, DocBookFragment defaultContent, XmlNode parentNode)
        {
            DocBookFragment newContent = null;
            // This key has no parent part, so it matches only annotations stored by the parentless
            // SetAnnotatedContent.
            Annotation annotation = new Annotation(itemType, GetItemName(item), annotationType);
            //check if our new annotation object equals an existing annotation object
            if (annotationMap.ContainsKey(annotation.Key))
            {
                annotation = annotationMap[annotation.Key];
                newContent = annotation.Xml;
                XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute("type", "http://www.w3.org/1999/xlink");
                attribute.Value = "annotated";
                parentNode.Attributes.Append(attribute);
            }
            else
            {
                newContent = defaultContent;
                XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute("type", "http://www.w3.org/1999/xlink");
                attribute.Value = "default";
                parentNode.Attributes.Append(attribute);
            }
            for (int i = parentNode.ChildNodes.Count - 1; i >= 0; i--)
            {
                XmlNode node = parentNode.ChildNodes[i];
                if (node.NodeType != XmlNodeType.Attribute)
                    parentNode.RemoveChild(node);
            }
            if (newContent != null)
            {
                foreach (XmlNode node in newContent.Nodes)
                {
                    XmlNode adoptNode = parentNode.OwnerDocument.ImportNode(node, true);
                    parentNode.AppendChild(adoptNode);
                }
            }
        }
        #endregion
        #endregion
        #region static
        /// <summary>
        /// Returns a template
        /// </summary>
        /// <param name="item">The item to be regarded as the data origin</param>
        /// <param name="templateType">Type type of template.</param>
        /// <param name="templateStyle">The style of the template</param>
        /// <returns>A template holding the embedded template XML</returns>
        public static Template GetTemplate(IDescribable item, List<Annotation> annotations, string templateType, string templateStyle)
        {
            // Templates are embedded resources in the assembly that defines the item's runtime
            // type.
            Assembly assembly = item.GetType().Assembly;

            //build our path:
            System.IO.Stream s = null;
            // Example: an item whose type is in namespace N, with templateType Class and
            // templateStyle Edit, gives the resource name N.Templates.ClassEdit.xml.
            string path = item.GetType().Namespace + ".Templates." + templateType + templateStyle + ".xml";

            // Returns null when no resource has that name, and the StreamReader constructor then
            // throws ArgumentNullException.
            s = assembly.GetManifestResourceStream(path);

            StreamReader sr = new StreamReader(s);

            string xml = sr.ReadToEnd();
            s.Close();
            sr.Close();

            // The annotation list is passed on by reference, so this template's Unbind edits the
            // caller's list.
            return new Template(annotations, xml);
        }
        #endregion
    }
}
