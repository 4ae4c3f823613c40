using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace Jaltetor.TechWriter.Common
{
    /// <summary>
    /// A source can have many different types of items, represented via a short key name.
    /// Each source type defines its own type constants that can be retrieved from the source instance.
    /// </summary>
    public abstract class Source : IDescribable
    {
        public const string SourceItems = "Sources";
        public const int MaximumPreviewItems = 500;
    
        private string mName = null;
        private string mStatus = null;
        private List<Filter> mFilters;
        private List<Annotation> mAnnotations;
        private CommentModel mCommentModel;
        private DocBookFragment mRemarks;
        private List<string> mImageGroups;

        /// <summary>
        /// Constructor
        /// </summary>
        protected Source()	
        { 
            mFilters = new List<Filter>();
            mAnnotations = new List<Annotation>();
            mRemarks = new DocBookFragment();
            mImageGroups = new List<string>();
        }
        [XmlIgnore]
        public List<string> ImageGroups
        {
            get
            {
                return mImageGroups;
            }
            set
            {
                mImageGroups = value;
            }
        }
        /// <summary>
        /// Name property - User defined name for source.
        /// </summary>
        [Category("Design"), Description("Name of source")]
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public DocBookFragment Remarks
        {
            get { return mRemarks; }
            set { mRemarks = value; }
        }

        [XmlIgnore]
        public string Label 
        {
            get { return Name; }
        }

        [XmlElement(typeof(Annotation), ElementName="Annotation")]
        public List<Annotation> Annotations
        {
            get { return mAnnotations; }
            set { mAnnotations = value; }
        }

        /// <summary>
        /// Filter property - Filter used to show only annotated elements
        /// </summary>
        [XmlElement(typeof(Filter), ElementName="Filter")]
        public List<Filter> Filters
        {
            get { return mFilters; }
            set { mFilters = value; }
        }

        [XmlIgnore]
        public string Status
        {
            get { return mStatus; }
            set { mStatus = value; }
        }
        
        public CommentModel CommentModel
        {
            get { return mCommentModel; }
            set { mCommentModel = value; }
        }

        /// <summary>
        /// Get the source's property controls.  All source types should have a Name property.
        /// </summary>
        public abstract System.Windows.Forms.Control[] GetPropertyControls();

        [Browsable(false)]
        public abstract DocBookFragment Description { get; set; }
        public abstract string Title {get; set; }

        public abstract string SourceType { get; }
        public abstract string SourceFamily { get; }

        [XmlIgnore]
        public abstract string Location { get; }

        public bool Exclude
        {
            get { return false; }
        }

        public override string ToString()
        {
            return Name;
        }

        public IDescribable Clone() 
        {
            return (IDescribable)this.MemberwiseClone();
        }
        /// <summary>
        /// Convert a list of sources to a dictionary.
        /// </summary>
        public static Dictionary<string,Source> ListToDictionary(List<Source> sources)
        {
            Dictionary<string, Source> sourceMap = new Dictionary<string, Source>();
            foreach (Source s in sources)
            {
                sourceMap.Add(s.Name, s);
            }
            return sourceMap;
        }

        /// <summary>
        /// The source is used to load all sources and invoke the source specific code.
        /// </summary>
        public abstract void Load(ISettings settings);

        /// <summary>
        /// Check the source for errors.  Return a list of all items which cannot be verified.
        /// </summary>
        public abstract List<IDescribable> Verify(ISettings settings);

        /// <summary>
        /// For the purpose of upgrading obsolete proj files to current structures.  It is here
        /// instead of in a sepaerate module so that it can eventually be repeated for type changes.
        /// (Specifically, when item tyes initially placed in attribute paramters are moved to
        /// exceptions.
        /// </summary>
        public virtual void PrepareForUpgrade(Project project)
        {
        }

        /// <summary>
        /// The source is used to load all filters and invoke the source specif code.
        /// </summary>
        public abstract void ApplyFilters();

        /// <summary>
        /// Given a source-supported item type such as Endpoint or LocalSchemaElement,
        /// a source item type label is returned.
        /// </summary>
        public abstract string GetItemTypeLabel(string itemType);

        /// <summary>
        /// Given an instance of a source item such as a WSDL endpoint or XML schema element,
        /// a source type label is returned.
        /// </summary>
        public abstract string GetTypeOfItem(IDescribable item);

        public abstract List<string> GetTopLevelItemTypes();
        public abstract List<IDescribable> GetTopLevelItems(string itemType);
        public abstract List<IDescribable> GetSubItems(IDescribable item, string itemType, string subItemType);

        public abstract List<Source> GetDependencies();
        public abstract List<Annotation> GetMismatchedAnnotations();
        public abstract void MinimizeAnnotations();
        public abstract void WriteAnnotationsToXml(ISettings project, XmlWriter writer, CommentModel commentModel);

        public abstract bool ValidItem(ref string itemName, ref string itemType);

        public IDescribable ApplyAnnotations(IDescribable item, string itemType, Dictionary<string, Annotation> annotationMap, string defaultTitle)
        {
            IDescribable itemWithAnnotations = item.Clone();

            Annotation key = new Annotation(itemType, item.Name, AnnotationType.Description);
            itemWithAnnotations.Description = Annotation.GetXml(annotationMap, key, item.Description);
            
            // Also check for combined title and description
            key.AnnotationType = AnnotationType.Title;
            itemWithAnnotations.Title = Annotation.GetText(annotationMap, key, defaultTitle);
            
            return itemWithAnnotations;
        }

        public string FormatComments(IDescribable item, CommentModel model, bool summaryOnly)
        {
            CommentBlock block = new CommentBlock();
            block.Summary = item.Description;

            return block.Format(model, summaryOnly);
        }

        public void ParseComments(string comments, IDescribable item)
        {
            if (comments != null)
            {
                CommentBlock block = CommentBlock.Parse(comments, CommentModel);
                if (block.Summary != null)
                    item.Description = block.Summary;
            }
        }

        public virtual string GenerateTopicReference()
        {
            return EncodeTopic(SourceItems) + "." + EncodeSourceName(Name);
        }

        public virtual string GenerateTopicReference(string itemType)
        {
            return EncodeTopic(itemType) + "." + EncodeSourceName(Name);
        }

        public virtual string GenerateTopicReference(IDescribable item)
        {
            return EncodeTopic(GetTypeOfItem(item)) + "." + EncodeSourceName(Name) + "#" + EncodeTopic(item.Name);
        }

        public static string EncodeSourceName(string name)
        {
            return name.Replace(' ', '+');
        }

        protected string EncodeTopic(string name)
        {
            return name.Replace(' ', '+');
        }

        public virtual string MakeSingular(string plural)
        {
            if (plural.EndsWith("ies"))
                return plural.Substring(0, plural.Length - 3) + "y";

            if (plural.EndsWith("shes") || plural.EndsWith("ches") 
                || plural.EndsWith("ses") || plural.EndsWith("zzes") || plural.EndsWith("oes"))
                return plural.Substring(0, plural.Length - 2);

            if (plural.EndsWith("s"))
                return plural.Substring(0, plural.Length - 1);

            return plural;
        }

        protected bool IsXmlEqual(DocBookFragment frag1, DocBookFragment frag2)
        {
            if (frag1 == null)
            {
                if (frag2 == null || frag2.Nodes.Count == 0)
                    return true;

                return false;
            }

            if (frag2 == null)
            {
                if (frag1.Nodes.Count == 0)
                    return true;

                return false;
            }

            return frag1.InnerXml == frag2.InnerXml;
        }

        protected bool IsTextEqual(string text1, string text2)
        {
            if (text1 == null)
            {
                if (text2 == null || text2.Length == 0)
                    return true;

                return false;
            }

            if (text2 == null)
            {
                if (text1.Length == 0)
                    return true;

                return false;
            }

            return text1 == text2;
        }

        public string NormalizeText(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char ch in text.ToCharArray())
            {
                if (ch <= 0x08) 
                {
                    result.Append (' ');
                } else {
                    result.Append(ch);
                }
            }
            return result.ToString();
        }
    }
}
