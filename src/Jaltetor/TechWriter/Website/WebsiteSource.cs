/*
 * Models a website as a documentation source, holding its pages, style sheets, images, embedded
 * media and scripts in five lists, along with crawl and screen-capture settings that XmlSerializer
 * stores. ApplyFilters turns the inherited Filters into per-item Exclude flags and whole-category
 * ExcludeAll flags, and ValidItem answers from those flags. ApplyAnnotations lays annotation text
 * over cloned items, and WriteAnnotationsToXml writes the result. MinimizeAnnotations drops
 * annotations that repeat an item's own text, and GetMismatchedAnnotations finds annotations whose
 * item has gone. Subclasses supply Cancel.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;

using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website
{
  /// <summary>
  /// Abstract base for website sources. The category constants below are shared by annotations,
  /// filters and every switch in the class.
  /// </summary>
  public abstract class WebsiteSource : Source
  {
    /// <summary>
    /// These category names are matched as plain strings against Annotation.ItemType and
    /// Filter.ItemType. If one is changed, stored annotations and filters that still hold the old
    /// text no longer match any case.
    /// </summary>
    public const string PageItems       = "Pages";
    public const string StyleSheetItems = "Style Sheets";
    public const string ImageItems      = "Images";
    public const string EmbeddedMediaItems = "Embedded Media";
    public const string ScriptItems     = "Scripts";

    private string mHomePage;
    private List<string> mOtherUrls;
    private string mRootPath;
    /// <summary>
    /// Whole-category exclusion flags. ApplyFilters recomputes them, and ValidItem reads them when
    /// it is asked about a category rather than a named item.
    /// </summary>
    private bool mExcludeAllPages;
    private bool mExcludeAllImages;
    private bool mExcludeAllMedia;
    private bool mExcludeAllStyleSheets;
    private bool mExcludeAllScripts;
    private DocBookFragment mDescription;
    private List<WebsitePage> mPages;
    private List<WebsiteStyleSheet> mStyleSheets;
    private List<WebsiteImage> mImages;
    private List<WebsiteEmbeddedMedia> mMedia;
    private List<WebsiteScript> mScripts;
    /// <summary>
    /// Crawl settings. The constructor gives them their defaults.
    /// </summary>
    private int mPageCrawlDepth;
    private int mPageCrawlBreadth;
    private bool mEnablePageCrawling;
    private bool mLimitCrawlDepth;
    private bool mLimitCrawlBreadth;
    private string mDynamicParameter;
    private double mPageWaitTime;
    /// <summary>
    /// Screen-capture settings. The constructor turns capture on and sets a default width and
    /// height.
    /// </summary>
    private bool mEnableScreenCapture;
    private int mScreenWidth;
    private int mScreenHeight;

    public abstract void Cancel();

    public bool EnableScreenCapture
    {
      get { return mEnableScreenCapture; }
      set { mEnableScreenCapture = value; }
    }

    public string Domain
    {
      // Built fresh on every read. A null RootPath makes the Uri constructor throw
      // ArgumentNullException, and a relative or malformed path makes it throw UriFormatException.
      get { return new Uri(mRootPath).Host; }
    }

    public int ScreenWidth
    {
      get { return mScreenWidth; }
      set { mScreenWidth = value; }
    }

    public int ScreenHeight
    {
      get { return mScreenHeight; }
      set { mScreenHeight = value; }
    }


    //
    // BEGIN-FIXUP (CASE: 166)
    //

    public int PageCrawlDepth
    {
      get { return mPageCrawlDepth; }
      set { mPageCrawlDepth = value; }
    }
    
    public int PageCrawlBreadth
    {
      get { return mPageCrawlBreadth; }
      set { mPageCrawlBreadth = value; }
    }

    public bool EnablePageCrawling
    {
      get { return mEnablePageCrawling; }
      set { mEnablePageCrawling = value; }
    }

    public bool LimitCrawlDepth
    {
      get { return mLimitCrawlDepth; }
      set { mLimitCrawlDepth = value; }
    }

    public bool LimitCrawlBreadth
    {
      get { return mLimitCrawlBreadth; }
      set { mLimitCrawlBreadth = value; }
    }

    public string DynamicParameter
    {
      get { return mDynamicParameter; }
      set { mDynamicParameter = value; }
    }


    public double PageWaitTime
    {
      get { return mPageWaitTime; }
      set { mPageWaitTime = value; }
    }

    //
    // END-FIXUP
    //

    public string RootPath
    {
      get { return mRootPath; }
      set { mRootPath = value; }
    }

    public override DocBookFragment Description
    {
      get { return mDescription; }
      set { mDescription = value; }
    }

    public override string SourceFamily
    {
      get { return "Website"; }
    }

    /// <summary>
    /// Not serialized because ApplyFilters derives it from Filters. After deserialization these
    /// flags stay false until ApplyFilters runs, since the constructor never sets them.
    /// </summary>
    [XmlIgnore]
    public bool ExcludeAllPages
    {
      get { return mExcludeAllPages; }
      set { mExcludeAllPages = value; }
    }

    [XmlIgnore]
    public bool ExcludeAllImages
    {
      get { return mExcludeAllImages; }
      set { mExcludeAllImages = value; }
    }

    [XmlIgnore]
    public bool ExcludeAllMedia
    {
      get { return mExcludeAllMedia; }
      set { mExcludeAllMedia = value; }
    }

    [XmlIgnore]
    public bool ExcludeAllStyleSheets
    {
      get { return mExcludeAllStyleSheets; }
      set { mExcludeAllStyleSheets = value; }
    }

    [XmlIgnore]
    public bool ExcludeAllScripts
    {
      get { return mExcludeAllScripts; }
      set { mExcludeAllScripts = value; }
    }

    /// <summary>
    /// With XmlElement on a list, each page is written as a sibling "Page" element with no wrapping
    /// list element. The other item lists and OtherUrls follow the same pattern.
    /// </summary>
    [XmlElement(typeof(WebsitePage), ElementName="Page")]
    public List<WebsitePage> Pages
    {
      get { return mPages; }
      set { mPages = value; }
    }

    [XmlElement(typeof(WebsiteStyleSheet), ElementName="StyleSheet")]
    public List<WebsiteStyleSheet> StyleSheets
    {
      get { return mStyleSheets; }
      set { mStyleSheets = value; }
    }

    [XmlElement(typeof(WebsiteImage), ElementName="Image")]
    public List<WebsiteImage> Images
    {
      get { return mImages; }
      set { mImages = value; }
    }

    [XmlElement(typeof(WebsiteEmbeddedMedia), ElementName="Media")]
    public List<WebsiteEmbeddedMedia> Media
    {
      get { return mMedia; }
      set { mMedia = value; }
    }

    [XmlElement(typeof(WebsiteScript), ElementName="Script")]
    public List<WebsiteScript> Scripts
    {
      get { return mScripts; }
      set { mScripts = value; }
    }

    public string HomePage
    {
      get { return mHomePage; }
      set { mHomePage = value; }
    }

    /// <summary>
    /// Read-only, so XmlSerializer skips it. HomePage is the value that gets stored.
    /// </summary>
    public override string Location
    {
      get { return mHomePage; }
    }

    [XmlElement(typeof(string), ElementName="OtherUrl")]
    public List<string> OtherUrls
    {
      get { return mOtherUrls; }
      set { mOtherUrls = value; }
    }

    /// <summary>
    /// Initializes an instance of WebsiteSource class.
    /// </summary>

    public WebsiteSource()
    {
      // Every list starts empty rather than null. This lets GetTopLevelItemTypes, ApplyFilters and
      // the annotation loops read Count and iterate on a fresh source.
      mPages       = new List<WebsitePage>();
      mStyleSheets = new List<WebsiteStyleSheet>();
      mImages      = new List<WebsiteImage>();
      mMedia       = new List<WebsiteEmbeddedMedia>();
      mScripts     = new List<WebsiteScript>();
      mDescription = new DocBookFragment();
      mOtherUrls   = new List<string>();

      // XmlSerializer calls this constructor and then sets only the properties present in the XML.
      // A source loaded from older XML that lacks capture or crawl elements therefore keeps these
      // defaults: capture on at 988 by 741, a wait of 0.5, crawling on with both limit flags set,
      // depth 2 and breadth 15.
      mEnableScreenCapture = true;
      mScreenHeight  = 741;
      mScreenWidth   = 988;

      //
      // BEGIN-FIXUP (CASE: 166)
      // 

      mPageWaitTime = 0.5;
      mEnablePageCrawling = true;
      mLimitCrawlBreadth = true;
      mLimitCrawlDepth = true;

      mPageCrawlBreadth = 15;
      mPageCrawlDepth = 2;

      //
      // END-FIXUP
      //

      ImageGroups.Add("Web Page Screenshots");
      // Paired with the Add on the previous line. PrepareForUpgrade picks the screenshot group by
      // index 0 and the thumbnail group by index 1, so reordering or inserting groups changes
      // where upgraded images are filed.
      ImageGroups.Add("Image Thumbnails");
    }

    /// <summary>
    /// Returns the text map built from the embedded DefaultLanguageText.xml resource, with
    /// Content.LoadCustomTextMap given the chance to merge in customFile.
    /// </summary>
    public static SortedDictionary<string, string> GetLanguageText(string customFile)
    {
      Assembly assem = Assembly.GetExecutingAssembly();
      Stream langStream = null;

      try
      {
        // GetManifestResourceStream returns null when no resource has this exact name, and that
        // null is then passed on to LoadTextMap.
        langStream = assem.GetManifestResourceStream("Jaltetor.TechWriter.Website.DefaultLanguageText.xml");

        SortedDictionary<string, string> textMap = Content.LoadTextMap(langStream);

        return Content.LoadCustomTextMap(textMap, customFile);
      }
      finally
      {
        // Runs whether loading succeeds or throws, so the resource stream is closed on both paths.
        if (langStream != null)
        {
          langStream.Close();
        }
      }
    }

    /// <summary>
    /// A website source depends on no other source. A new empty list is returned on each call, so
    /// callers may add to it.
    /// </summary>
    public override List<Source> GetDependencies()
    {
      return new List<Source>();
    }

    /// <summary>
    /// Writes one Source element named after this source. It holds Annotation elements in a fixed
    /// order: the source itself, category-level descriptions, every item of the five lists, and
    /// then annotations whose item is gone. Items are written even when they have no annotation,
    /// falling back to their own title, description and remarks.
    /// </summary>
    public override void WriteAnnotationsToXml(ISettings project, XmlWriter writer, CommentModel commentModel)
		{
      Dictionary<string, Annotation> annotationMap = Annotation.ListToDictionary(Annotations);

      writer.WriteStartElement("Source");
      writer.WriteAttributeString("name", Name);

      // The site and each of its items with the texts the output shows: the annotation or else the default.
      WebsiteSource source = ApplyAnnotations(this, annotationMap, Title);
      // A null itemName means the source-level entry carries no name attribute. Its type attribute
      // is SourceItems.
      WriteAnnotationToXml(writer, commentModel, SourceItems, null, source.Title, source.Description, source.Remarks);

      // Only categories that currently have items are checked. A stored category description for
      // an empty list is therefore not written here.
      foreach (string itemType in GetTopLevelItemTypes())
      {
        // Built only for its Key, with an empty item name and the Description type, so the lookup
        // uses the key shape that category-level annotations are stored under.
        Annotation key = new Annotation(itemType, string.Empty, AnnotationType.Description);
        if (annotationMap.ContainsKey(key.Key))
        {
          WriteAnnotationToXml(writer, commentModel, itemType, string.Empty, null, annotationMap[key.Key].Xml, null);
        }
      }
      // Every item goes through ApplyAnnotations, so the written title is the annotated one when
      // present and otherwise the item's own Title.
      foreach (WebsitePage item in Pages)
      {
        WebsitePage annotated = ApplyAnnotations(item, annotationMap, item.Title);
        WriteAnnotationToXml(writer, commentModel, PageItems, item.Name, annotated.Title, annotated.Description, annotated.Remarks);
      }
      foreach (WebsiteStyleSheet item in StyleSheets)
      {
        WebsiteStyleSheet annotated = ApplyAnnotations(item, annotationMap, item.Title);
        WriteAnnotationToXml(writer, commentModel, StyleSheetItems, item.Name, annotated.Title, annotated.Description, annotated.Remarks);
      }
      foreach (WebsiteImage item in Images)
      {
        WebsiteImage annotated = ApplyAnnotations(item, annotationMap, item.Title);
        WriteAnnotationToXml(writer, commentModel, ImageItems, item.Name, annotated.Title, annotated.Description, annotated.Remarks);
      }
      foreach (WebsiteEmbeddedMedia item in Media)
      {
        WebsiteEmbeddedMedia annotated = ApplyAnnotations(item, annotationMap, item.Title);
        WriteAnnotationToXml(writer, commentModel, EmbeddedMediaItems, item.Name, annotated.Title, annotated.Description, annotated.Remarks);
      }
      foreach (WebsiteScript item in Scripts)
      {
        WebsiteScript annotated = ApplyAnnotations(item, annotationMap, item.Title);
        WriteAnnotationToXml(writer, commentModel, ScriptItems, item.Name, annotated.Title, annotated.Description, annotated.Remarks);
      }

      // The annotations of items the site no longer has.
      List<string> written = new List<string>();
      // One missing item can have up to three mismatched annotations: title, description and
      // remarks. The written list lets each item be emitted once, and its three texts are then
      // fetched by fresh lookups with null as the fallback.
      foreach (Annotation annotation in GetMismatchedAnnotations())
      {
        // For example, ItemType "Pages" and ItemName "old.html" give the key "Pages|old.html".
        string itemKey = annotation.ItemType + "|" + annotation.ItemName;
        if (written.Contains(itemKey)) continue;
        written.Add(itemKey);
        Annotation key = new Annotation(annotation.ItemType, annotation.ItemName, AnnotationType.Title);
        string title = Annotation.GetText(annotationMap, key, null);
        key.AnnotationType = AnnotationType.Description;
        DocBookFragment description = Annotation.GetXml(annotationMap, key, null);
        key.AnnotationType = AnnotationType.Remarks;
        WriteAnnotationToXml(writer, commentModel, annotation.ItemType, annotation.ItemName, title, description, Annotation.GetXml(annotationMap, key, null));
      }

      writer.WriteEndElement();
		}

    /// <summary>
    /// Emits a single Annotation element. Description becomes the CommentBlock Summary, and remarks
    /// become its Remarks, formatted by FormatToXml with false as its second argument.
    /// </summary>
    private static void WriteAnnotationToXml(XmlWriter writer, CommentModel commentModel, string itemType, string itemName, string title, DocBookFragment description, DocBookFragment remarks)
    {
      CommentBlock block = new CommentBlock();
      block.Summary = description;
      block.Remarks = remarks;

      writer.WriteStartElement("Annotation");
      writer.WriteAttributeString("type", itemType);
      // A null name omits the attribute, but string.Empty still writes name="". Category-level
      // entries pass string.Empty.
      if (itemName != null) writer.WriteAttributeString("name", itemName);
      if (title != null) writer.WriteAttributeString("title", title);
      block.FormatToXml(commentModel, false, writer);
      writer.WriteEndElement();
    }

    /// <summary>
    /// Removes annotations that add nothing. These are annotations whose text equals what the
    /// source or item already has, annotations of a type other than Title, Description or Remarks,
    /// and category-level annotations other than a Description with content. Annotations for items
    /// missing from the lists, or with an ItemType that no case matches, are kept so
    /// GetMismatchedAnnotations can still report them.
    /// </summary>
    public override void MinimizeAnnotations()
    {
      // Lookups by item name, built once, so each annotation is matched without rescanning the
      // lists.
      Dictionary<string, WebsitePage>          pageMap   = WebsitePage.ListToDictionary(this.Pages);
      Dictionary<string, WebsiteStyleSheet>    styleMap  = WebsiteStyleSheet.ListToDictionary(this.StyleSheets);
      Dictionary<string, WebsiteImage>         imageMap  = WebsiteImage.ListToDictionary(this.Images);
      Dictionary<string, WebsiteEmbeddedMedia> mediaMap  = WebsiteEmbeddedMedia.ListToDictionary(this.Media);
      Dictionary<string, WebsiteScript>        scriptMap = WebsiteScript.ListToDictionary(this.Scripts);

      // Walks backwards because RemoveAt(i) shifts every later element down one place. Those later
      // elements have already been visited, so none is skipped. With three annotations, removing
      // index 2 leaves indexes 0 and 1 where they were.
      for (int i = Annotations.Count - 1; i >= 0; i--)
      {
        Annotation annotation = Annotations[i];

        switch (annotation.ItemType)
        {
          case SourceItems:
            // Source-level annotations that name a different source are left untouched.
            if (annotation.ItemName != Name) continue;

            switch (annotation.AnnotationType)
            {
              case AnnotationType.Title:
                // The annotation is redundant when it matches the source's own title.
                if (IsTextEqual(annotation.Text, Title))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Description:
                if (IsXmlEqual(annotation.Xml, Description))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Remarks:
                if (IsXmlEqual(annotation.Xml, Remarks))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              // An annotation type outside Title, Description and Remarks has nothing to compare
              // against and is dropped.
              default: Annotations.RemoveAt(i); break;
            }
            break;

          case PageItems:
            // A null or empty name means the annotation belongs to the whole Pages category. Only
            // a Description with content survives. The continue skips the per-item switch because
            // no page is involved.
            if ((annotation.ItemName == null) || (annotation.ItemName.Length <= 0))
            {
              if ((annotation.AnnotationType != AnnotationType.Description) || IsXmlEqual(annotation.Xml, null))
              {
                Annotations.RemoveAt(i);
              }
              continue;
            }

            // Annotations for pages that are not in the list are kept so GetMismatchedAnnotations
            // can report them.
            if (!pageMap.ContainsKey(annotation.ItemName)) continue;

            WebsitePage page = pageMap[annotation.ItemName];

            switch (annotation.AnnotationType)
            {
              case AnnotationType.Title:
                if (IsTextEqual(annotation.Text, page.Title))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Description:
                if (IsXmlEqual(annotation.Xml, page.Description))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Remarks:
                if (IsXmlEqual(annotation.Xml, page.Remarks))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              default: Annotations.RemoveAt(i); break;
            }
            break;

          // Applies the same rules as pages: category level, then missing items kept, then
          // per-field comparison against the style sheet.
          case StyleSheetItems:
            if ((annotation.ItemName == null) || (annotation.ItemName.Length <= 0))
            {
              if ((annotation.AnnotationType != AnnotationType.Description) || IsXmlEqual(annotation.Xml, null))
              {
                Annotations.RemoveAt(i);
              }
              continue;
            }

            if (!styleMap.ContainsKey(annotation.ItemName)) continue;

            WebsiteStyleSheet style = styleMap[annotation.ItemName];

            switch (annotation.AnnotationType)
            {
              case AnnotationType.Title:
                if (IsTextEqual(annotation.Text, style.Title))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Description:
                if (IsXmlEqual(annotation.Xml, style.Description))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Remarks:
                if (IsXmlEqual(annotation.Xml, style.Remarks))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              default: Annotations.RemoveAt(i); break;
            }
            break;

          // Applies the same rules again, this time to images.
          case ImageItems:
            if ((annotation.ItemName == null) || (annotation.ItemName.Length <= 0))
            {
              if ((annotation.AnnotationType != AnnotationType.Description) || IsXmlEqual(annotation.Xml, null))
              {
                Annotations.RemoveAt(i);
              }
              continue;
            }

            if (!imageMap.ContainsKey(annotation.ItemName)) continue;

            WebsiteImage image = imageMap[annotation.ItemName];

            switch (annotation.AnnotationType)
            {
              case AnnotationType.Title:
                if (IsTextEqual(annotation.Text, image.Title))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Description:
                if (IsXmlEqual(annotation.Xml, image.Description))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Remarks:
                if (IsXmlEqual(annotation.Xml, image.Remarks))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              default: Annotations.RemoveAt(i); break;
            }
            break;

          // Applies the same rules to embedded media.
          case EmbeddedMediaItems:
            if ((annotation.ItemName == null) || (annotation.ItemName.Length <= 0))
            {
              if ((annotation.AnnotationType != AnnotationType.Description) || IsXmlEqual(annotation.Xml, null))
              {
                Annotations.RemoveAt(i);
              }
              continue;
            }

            if (!mediaMap.ContainsKey(annotation.ItemName)) continue;

            WebsiteEmbeddedMedia media = mediaMap[annotation.ItemName];

            switch (annotation.AnnotationType)
            {
              case AnnotationType.Title:
                if (IsTextEqual(annotation.Text, media.Title))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Description:
                if (IsXmlEqual(annotation.Xml, media.Description))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Remarks:
                if (IsXmlEqual(annotation.Xml, media.Remarks))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              default: Annotations.RemoveAt(i); break;
            }
            break;

          // Applies the same rules to scripts.
          case ScriptItems:
            if ((annotation.ItemName == null) || (annotation.ItemName.Length <= 0))
            {
              if ((annotation.AnnotationType != AnnotationType.Description) || IsXmlEqual(annotation.Xml, null))
              {
                Annotations.RemoveAt(i);
              }
              continue;
            }

            if (!scriptMap.ContainsKey(annotation.ItemName)) continue;

            WebsiteScript script = scriptMap[annotation.ItemName];

            switch (annotation.AnnotationType)
            {
              case AnnotationType.Title:
                if (IsTextEqual(annotation.Text, script.Title))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Description:
                if (IsXmlEqual(annotation.Xml, script.Description))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              case AnnotationType.Remarks:
                if (IsXmlEqual(annotation.Xml, script.Remarks))
                {
                  Annotations.RemoveAt(i);
                }
                break;

              default: Annotations.RemoveAt(i); break;
            }
            break;

          // Annotations with an ItemType outside the six handled categories are always kept.
          default: continue;
        }
      }
    }

    /// <summary>
    /// Collects annotations that name an item no longer present in its list. Category-level
    /// annotations (null or empty name) are skipped. Source-level annotations have no case in the
    /// switch, so they are never reported.
    /// </summary>
    public override List<Annotation> GetMismatchedAnnotations()
    {
      Dictionary<string, WebsitePage> pageMap = WebsitePage.ListToDictionary(this.Pages);
      List<Annotation> mismatched = new List<Annotation>();

      foreach (Annotation annotation in Annotations)
      {
        if ((annotation.ItemName == null) || (annotation.ItemName.Length <= 0))
        {
          continue;
        }

        switch (annotation.ItemType)
        {
          // Pages are checked through a dictionary keyed by name.
          case PageItems:
            if (!pageMap.ContainsKey(annotation.ItemName))
            {
              mismatched.Add(annotation);
            }
            break;

          case StyleSheetItems:
          case ImageItems:
          case EmbeddedMediaItems:
          case ScriptItems:
            // The other four types call GetTopLevelItems, which builds a new list for each
            // annotation. The anonymous delegate captures the current annotation and compares item
            // names by exact string equality.
            if (!GetTopLevelItems(annotation.ItemType).Exists(delegate(IDescribable item) { return item.Name == annotation.ItemName; }))
            {
              mismatched.Add(annotation);
            }
            break;
        }
      }
      return mismatched;
    }

    /// <summary>
    /// Returns only the categories that have at least one item, always in the order pages, style
    /// sheets, images, media, scripts. A site with no items gives an empty list.
    /// </summary>
    public override List<string> GetTopLevelItemTypes()
    {
      List<string> types = new List<string>();

      if (Pages.Count > 0)       types.Add(PageItems);
      if (StyleSheets.Count > 0) types.Add(StyleSheetItems);
      if (Images.Count > 0)      types.Add(ImageItems);
      if (Media.Count > 0)       types.Add(EmbeddedMediaItems);
      if (Scripts.Count > 0)     types.Add(ScriptItems);

      return types;
    }

    /// <summary>
    /// Reports whether a category or a named item is included after ApplyFilters. Neither ref
    /// argument is changed.
    /// </summary>
    public override bool ValidItem(ref string itemName, ref string itemType)
    {
      switch (itemType)
      {
        case PageItems:
          // A null name asks about the whole category, and the answer is the negation of its
          // ExcludeAll flag. A name is answered by the first item with that exact name.
          if (itemName == null) return ExcludeAllPages == false;
          foreach (WebsitePage page in Pages)
          {
            if (page.Name == itemName)
            {
              return page.Exclude == false;
            }
          }
          break;

        case StyleSheetItems:
          if (itemName == null) return ExcludeAllStyleSheets == false;
          foreach (WebsiteStyleSheet styleSheet in StyleSheets)
          {
            if (styleSheet.Name == itemName)
            {
              return styleSheet.Exclude == false;
            }
          }
          break;

        case ImageItems:
          if (itemName == null) return ExcludeAllImages == false;
          foreach (WebsiteImage image in Images)
          {
            if (image.Name == itemName)
            {
              return image.Exclude == false;
            }
          }
          break;

        case EmbeddedMediaItems:
          if (itemName == null) return ExcludeAllMedia == false;
          foreach (WebsiteEmbeddedMedia media in Media)
          {
            if (media.Name == itemName)
            {
              return media.Exclude == false;
            }
          }
          break;

        case ScriptItems:
          if (itemName == null) return ExcludeAllScripts == false;
          foreach (WebsiteScript script in Scripts)
          {
            if (script.Name == itemName)
            {
              return script.Exclude == false;
            }
          }
          break;
      }
      // Reached when an itemType is unknown or a name matches no item. Both cases count as not
      // valid.
      return false;
    }

    /// <summary>
    /// Gives the singular label for each category. Unknown types throw.
    /// </summary>
    public override string GetItemTypeLabel(string itemType)
    {
      switch (itemType)
      {
        case PageItems:       return "Page";
        case StyleSheetItems: return "Style Sheet";
        case ImageItems:      return "Image";
        // Embedded media is the one category whose label is its category name unchanged.
        case EmbeddedMediaItems:return EmbeddedMediaItems;
        case ScriptItems:     return "Script";
      }
      throw new ArgumentException("Invalid item type", "itemType");
    }

    /// <summary>
    /// Chooses the category by runtime type, testing page, style sheet, image, media and script in
    /// that order. A null item makes every cast null, so it throws ArgumentException, as does any
    /// other type.
    /// </summary>
    public override string GetTypeOfItem(IDescribable item)
    {
      WebsitePage      page      = item as WebsitePage;
      WebsiteScript    script    = item as WebsiteScript;
      WebsiteStyleSheet style    = item as WebsiteStyleSheet;
      WebsiteImage     image     = item as WebsiteImage;
      WebsiteEmbeddedMedia media = item as WebsiteEmbeddedMedia;

      if (page != null)       return PageItems;
      if (style != null)      return StyleSheetItems;
      if (image != null)      return ImageItems;
      if (media != null)      return EmbeddedMediaItems;
      if (script != null)     return ScriptItems;

      throw new ArgumentException("Invalid item", "item");
    }

    /// <summary>
    /// Returns a new list each call. Adding to or removing from it leaves the source's own lists
    /// alone, while the item objects are shared with them.
    /// </summary>
    public override List<IDescribable> GetTopLevelItems(string itemType)
    {
      switch (itemType)
      {
        case PageItems:
          return new List<IDescribable>(this.Pages.ToArray());

        case StyleSheetItems:
          return new List<IDescribable>(this.StyleSheets.ToArray());

        case ImageItems:
          return new List<IDescribable>(this.Images.ToArray());

        case EmbeddedMediaItems:
          return new List<IDescribable>(this.Media.ToArray());

        case ScriptItems:
          return new List<IDescribable>(this.Scripts.ToArray());
      }
      throw new ArgumentException("Invalid item type", "itemType");
    }

    /// <summary>
    /// Website items have no sub-items, so every call throws whatever the arguments.
    /// </summary>
    public override List<IDescribable> GetSubItems(IDescribable item, string itemType, string subItemType)
    {
      throw new ArgumentException("Invalid item type", "itemType");
    }

    /// <summary>
    /// Applies include/exclude filters to the items that belong to this source.
    /// </summary>

    public override void ApplyFilters()
    {
      // The flags are reset first so that a filter removed since the last run no longer excludes
      // anything.
      mExcludeAllPages       = false;
      mExcludeAllImages      = false;
      mExcludeAllScripts     = false;
      mExcludeAllMedia       = false;
      mExcludeAllStyleSheets = false;

      // A category starts fully excluded only when an Exclude filter for it has exactly the
      // pattern "*".
      foreach (Filter filter in Filters)
      {
        // Other patterns never set the flag here. They act per item in the loops below.
        if ((filter.FilterType == FilterType.Exclude) && (filter.Pattern == "*"))
        {
          switch (filter.ItemType)
          {
            case PageItems:       mExcludeAllPages  = true; break;
            case StyleSheetItems: mExcludeAllStyleSheets = true; break;
            case ImageItems:      mExcludeAllImages = true; break;
            case EmbeddedMediaItems:mExcludeAllMedia = true; break;
            case ScriptItems:     mExcludeAllScripts = true; break;
          }
        }
      }

      // Every page starts at the category default. Example: with pages INDEX.HTML and ABOUT.HTML
      // and the filters [Exclude "*", Include matching ABOUT], both pages start excluded. The
      // include then clears ABOUT.HTML's flag and mExcludeAllPages, leaving one page in.
      foreach (WebsitePage page in mPages)
      {
        page.Exclude = mExcludeAllPages;
      }

      // Filters are tried in list order, and each match overwrites Exclude, so the last matching
      // filter decides for each page.
      foreach (WebsitePage page in mPages)
      {
        foreach (Filter filter in Filters)
        {
          if (filter.ItemType == PageItems)
          {
            // Names are upper-cased before matching, so RegularExpressionPattern has to match
            // upper-case text.
            if (Regex.IsMatch(page.Name.ToUpper(), filter.RegularExpressionPattern))
            {
              page.Exclude = (filter.FilterType == FilterType.Exclude);
              // Any included page clears the category flag, so ValidItem with a null name reports
              // the category as present.
              if (page.Exclude == false) mExcludeAllPages = false;
            }
          }
        }
      }

      // This check runs only when no "*" exclude left the flag set.
      if (mExcludeAllPages == false)
      {
        bool anyIncludedPages = false;

        foreach (WebsitePage page in mPages)
        {
          if (page.Exclude == false)
          {
            anyIncludedPages = true;
            break;
          }
        }

        // When every page ended up excluded, or there are no pages at all, the whole category
        // counts as excluded.
        if (anyIncludedPages == false)
        {
          mExcludeAllPages = true;
        }
      }

      // Style sheets go through the same three steps: start from the category default, let the
      // last matching filter win, then mark the category excluded when nothing is included.
      foreach (WebsiteStyleSheet styleSheet in mStyleSheets)
      {
        styleSheet.Exclude = mExcludeAllStyleSheets;
      }

      foreach (WebsiteStyleSheet styleSheet in mStyleSheets)
      {
        foreach (Filter filter in Filters)
        {
          if (filter.ItemType == StyleSheetItems)
          {
            if (Regex.IsMatch(styleSheet.Name.ToUpper(), filter.RegularExpressionPattern))
            {
              styleSheet.Exclude = (filter.FilterType == FilterType.Exclude);
              if (styleSheet.Exclude == false) mExcludeAllStyleSheets = false;
            }
          }
        }
      }

      if (mExcludeAllStyleSheets == false)
      {
        bool anyIncludedStyleSheets = false;

        foreach (WebsiteStyleSheet styleSheet in mStyleSheets)
        {
          if (styleSheet.Exclude == false)
          {
            anyIncludedStyleSheets = true;
            break;
          }
        }

        if (anyIncludedStyleSheets == false)
        {
          mExcludeAllStyleSheets = true;
        }
      }

      // Images go through the same three steps, using image filters and mExcludeAllImages.
      foreach (WebsiteImage image in mImages)
      {
        image.Exclude = mExcludeAllImages;
      }

      foreach (WebsiteImage image in mImages)
      {
        foreach (Filter filter in Filters)
        {
          if (filter.ItemType == ImageItems)
          {
            if (Regex.IsMatch(image.Name.ToUpper(), filter.RegularExpressionPattern))
            {
              image.Exclude = (filter.FilterType == FilterType.Exclude);
              if (image.Exclude == false) mExcludeAllImages = false;
            }
          }
        }
      }

      if (mExcludeAllImages == false)
      {
        bool anyIncludedImages = false;

        foreach (WebsiteImage image in mImages)
        {
          if (image.Exclude == false)
          {
            anyIncludedImages = true;
            break;
          }
        }

        if (anyIncludedImages == false)
        {
          mExcludeAllImages = true;
        }
      }


      // Embedded media go through the same three steps, using media filters and mExcludeAllMedia.
      foreach (WebsiteEmbeddedMedia media in mMedia)
      {
        media.Exclude = mExcludeAllMedia;
      }

      foreach (WebsiteEmbeddedMedia media in mMedia)
      {
        foreach (Filter filter in Filters)
        {
          if (filter.ItemType == EmbeddedMediaItems)
          {
            if (Regex.IsMatch(media.Name.ToUpper(), filter.RegularExpressionPattern))
            {
              media.Exclude = (filter.FilterType == FilterType.Exclude);
              if (media.Exclude == false) mExcludeAllMedia = false;
            }
          }
        }
      }

      if (mExcludeAllMedia == false)
      {
        bool anyIncludedMedia = false;

        foreach (WebsiteEmbeddedMedia media in mMedia)
        {
          if (media.Exclude == false)
          {
            anyIncludedMedia = true;
            break;
          }
        }

        if (anyIncludedMedia == false)
        {
          mExcludeAllMedia = true;
        }
      }


      // Scripts go through the same three steps. An empty script list also ends with
      // mExcludeAllScripts set.
      foreach (WebsiteScript script in mScripts)
      {
        script.Exclude = mExcludeAllScripts;
      }

      foreach (WebsiteScript script in mScripts)
      {
        foreach (Filter filter in Filters)
        {
          if (filter.ItemType == ScriptItems)
          {
            if (Regex.IsMatch(script.Name.ToUpper(), filter.RegularExpressionPattern))
            {
              script.Exclude = (filter.FilterType == FilterType.Exclude);
              if (script.Exclude == false) mExcludeAllScripts = false;
            }
          }
        }
      }

      if (mExcludeAllScripts == false)
      {
        bool anyIncludedScrpts = false;

        foreach (WebsiteScript script in mScripts)
        {
          if (script.Exclude == false)
          {
            anyIncludedScrpts = true;
            break;
          }
        }

        if (anyIncludedScrpts == false)
        {
          mExcludeAllScripts = true;
        }
      }
    }

    /// <summary>
    /// Creates a shallow copy of the source.
    /// </summary>

    public WebsiteSource Clone()
    {
      // The copy shares the five item lists, OtherUrls and Description with the original, so
      // adding an item to one shows up in both.
      return this.MemberwiseClone() as WebsiteSource;
    }

    /// <summary>
    /// Parses with this source's CommentModel but writes Summary and Remarks into the given source,
    /// which may be a different instance.
    /// </summary>
    public void ParseComments(string comments, WebsiteSource source)
    {
      // Null comments leave the target's description and remarks unchanged.
      if (comments != null)
      {
        CommentBlock comment = CommentBlock.Parse(comments, CommentModel);

        source.Description = comment.Summary;
        source.Remarks     = comment.Remarks;
      }
    }

    /// <summary>
    /// A virtual overload for pages with the same null rule. Subclasses may replace how page
    /// comments are read.
    /// </summary>
    public virtual void ParseComments(string comments, WebsitePage page)
    {
      if (comments != null)
      {
        CommentBlock comment = CommentBlock.Parse(comments, CommentModel);

        page.Description = comment.Summary;
        page.Remarks     = comment.Remarks;
      }
    }

    /// <summary>
    /// Returns a clone of the page with title, description and remarks taken from matching Pages
    /// annotations. Where an annotation is absent, it uses the page's own description and remarks
    /// and the given defaultTitle.
    /// </summary>
    public WebsitePage ApplyAnnotations(WebsitePage item, Dictionary<string, Annotation> annotationMap, string defaultTitle)
    {
      // The overlaid values are set on the clone, leaving the page passed in for callers such as
      // MinimizeAnnotations to compare against.
      WebsitePage annotatedItem = item.Clone() as WebsitePage;
      Annotation annotation     = new Annotation(WebsiteSource.PageItems, item.Name, AnnotationType.Description);

      annotatedItem.Description = Annotation.GetXml(annotationMap, annotation, item.Description);

      // One key is reused by switching only AnnotationType, so all three lookups share the
      // category and item name.
      annotation.AnnotationType = AnnotationType.Title;
      annotatedItem.Title       = Annotation.GetText(annotationMap, annotation, defaultTitle);

      annotation.AnnotationType = AnnotationType.Remarks;
      annotatedItem.Remarks     = Annotation.GetXml(annotationMap, annotation, item.Remarks);

      return annotatedItem;
    }

    /// <summary>
    /// Performs the same overlay as the page overload, keyed by ImageItems and the image name.
    /// </summary>
    public WebsiteImage ApplyAnnotations(WebsiteImage item, Dictionary<string, Annotation> annotationMap, string defaultTitle)
    {
      WebsiteImage annotatedItem = item.Clone() as WebsiteImage;
      Annotation annotation      = new Annotation(WebsiteSource.ImageItems, item.Name, AnnotationType.Description);

      annotatedItem.Description = Annotation.GetXml(annotationMap, annotation, item.Description);

      annotation.AnnotationType = AnnotationType.Title;
      annotatedItem.Title       = Annotation.GetText(annotationMap, annotation, defaultTitle);

      annotation.AnnotationType = AnnotationType.Remarks;
      annotatedItem.Remarks     = Annotation.GetXml(annotationMap, annotation, item.Remarks);

      return annotatedItem;
    }

    /// <summary>
    /// Performs the same overlay, keyed by ScriptItems and the script name.
    /// </summary>
    public WebsiteScript ApplyAnnotations(WebsiteScript item, Dictionary<string, Annotation> annotationMap, string defaultTitle)
    {
      WebsiteScript annotatedItem = item.Clone() as WebsiteScript;

      Annotation annotation = new Annotation(WebsiteSource.ScriptItems, item.Name, AnnotationType.Description);

      annotatedItem.Description = Annotation.GetXml(annotationMap, annotation, item.Description);

      annotation.AnnotationType = AnnotationType.Title;
      annotatedItem.Title       = Annotation.GetText(annotationMap, annotation, defaultTitle);

      annotation.AnnotationType = AnnotationType.Remarks;
      annotatedItem.Remarks     = Annotation.GetXml(annotationMap, annotation, item.Remarks);

      return annotatedItem;
    }

    /// <summary>
    /// Performs the same overlay, keyed by StyleSheetItems and the style sheet name.
    /// </summary>
    public WebsiteStyleSheet ApplyAnnotations(WebsiteStyleSheet item, Dictionary<string, Annotation> annotationMap, string defaultTitle)
    {
      WebsiteStyleSheet annotatedItem = item.Clone() as WebsiteStyleSheet;

      Annotation annotation = new Annotation(WebsiteSource.StyleSheetItems, item.Name, AnnotationType.Description);

      annotatedItem.Description = Annotation.GetXml(annotationMap, annotation, item.Description);

      annotation.AnnotationType = AnnotationType.Title;
      annotatedItem.Title       = Annotation.GetText(annotationMap, annotation, defaultTitle);

      annotation.AnnotationType = AnnotationType.Remarks;
      annotatedItem.Remarks     = Annotation.GetXml(annotationMap, annotation, item.Remarks);

      return annotatedItem;
    }

    /// <summary>
    /// Performs the same overlay, keyed by EmbeddedMediaItems and the media name.
    /// </summary>
    public WebsiteEmbeddedMedia ApplyAnnotations(WebsiteEmbeddedMedia item, Dictionary<string, Annotation> annotationMap, string defaultTitle)
    {
      WebsiteEmbeddedMedia annotatedItem = item.Clone() as WebsiteEmbeddedMedia;

      Annotation annotation = new Annotation(WebsiteSource.EmbeddedMediaItems, item.Name, AnnotationType.Description);

      annotatedItem.Description = Annotation.GetXml(annotationMap, annotation, item.Description);

      annotation.AnnotationType = AnnotationType.Title;
      annotatedItem.Title       = Annotation.GetText(annotationMap, annotation, defaultTitle);

      annotation.AnnotationType = AnnotationType.Remarks;
      annotatedItem.Remarks     = Annotation.GetXml(annotationMap, annotation, item.Remarks);

      return annotatedItem;
    }

    /// <summary>
    /// Title and description come from the inherited four-argument overload, called with
    /// SourceItems. Remarks are then looked up here by the source's name, falling back to its own
    /// remarks.
    /// </summary>
    public WebsiteSource ApplyAnnotations(WebsiteSource item, Dictionary<string, Annotation> annotationMap, string defaultTitle)
    {
      Annotation annotation             = null;
      WebsiteSource  annotatedCaptureDef = this.ApplyAnnotations(item, WebsiteSource.SourceItems, annotationMap, defaultTitle) as WebsiteSource;

      // Remarks are looked up under the source's Name, matching the name attribute
      // WriteAnnotationsToXml writes for the Source element.
      annotation = new Annotation(WebsiteSource.SourceItems, item.Name, AnnotationType.Remarks);
      annotatedCaptureDef.Remarks  = Annotation.GetXml(annotationMap, annotation, item.Remarks);

      return annotatedCaptureDef;
    }

    //
    // BEGIN-FIXUP (CASE: 130)
    //

    /// <summary>
    /// If necessary moves outdated screenshot and thumbnail images into the project's image cache.
    /// </summary>
    /// 
    /// <param name="project">
    /// The project whose image cache holds the outdated data.
    /// </param>

    public override void PrepareForUpgrade(Project project)
    {
      // Acts only while the project's image cache reports that it needs upgrading.
      if (project.ImageCache.NeedsUpgraded)
      {
        foreach (WebsitePage page in this.Pages)
        {
          // Pages without a screenshot id are skipped.
          if (page.ScreenshotId != null)
          {
            // The new id is the page name, then " Screenshot", then the old extension. Page "Home"
            // with id "a1.png" becomes "Home Screenshot.png", filed under ImageGroups[0] joined to
            // the source name by a dot.
            string id = page.Name + " Screenshot" + Path.GetExtension(page.ScreenshotId);

            project.ImageCache.UpgradeImage(page.ScreenshotId, id, ImageGroups[0] + '.' + Name);
            // The stored id is replaced after UpgradeImage, so the page now refers to the image by
            // its new id.
            page.ScreenshotId = id;
          }
        }

        // Thumbnails follow the same steps using ImageGroups[1]. Images without a thumbnail id are
        // skipped.
        foreach (WebsiteImage image in this.Images)
        {
          if (image.ThumbnailId != null)
          {
            // Image "logo.gif" with thumbnail id "t.jpg" becomes "logo.gif Thumbnail.jpg", because
            // GetExtension takes the extension from the old id.
            string id = image.Name + " Thumbnail" + Path.GetExtension(image.ThumbnailId);

            project.ImageCache.UpgradeImage(image.ThumbnailId, id, ImageGroups[1] + '.' + Name);
            image.ThumbnailId = id;
          }
        }
      }
    }

    //
    // END-FIXUP
    //    
  }
}
