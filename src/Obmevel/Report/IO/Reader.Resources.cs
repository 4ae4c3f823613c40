/*
 * Parses an XML report or fragment into the report model and into per-read caches. Read resets the
 * caches and sends each top-level Report or Fragment element to a loader, which walks its children
 * with Next() until the end tag whose symbol value is 1. Embedded resources are base64-decoded
 * into memory streams keyed by Id. Styles are then built from the attributes and child elements,
 * and their fonts, images and metafiles are resolved through the cache dictionaries, so repeated
 * sources share one object. Resources must be read before any style or content that names them,
 * because lookups check _resources only at the moment of resolution.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Obmevel.Utils;
using Obmevel.Utils.Inflater;
using Font       = Obmevel.Graphics.Font;
using Fonts      = Obmevel.Graphics.Fonts;
using Image      = Obmevel.Graphics.Image;
using Stream     = System.IO.Stream;
using Style      = Obmevel.Report.Text.Style;
using Brush      = Obmevel.Graphics.Brush;
using Pen        = Obmevel.Graphics.Pen;

namespace Obmevel.Report.IO
{
  internal partial class Reader
  {
    /// <summary>
    /// Each call replaces every cache, so nothing carries over between documents. _report is not
    /// set here and must already exist before Read runs.
    /// </summary>
    public void Read(XmlTextReader reader)
    {
      _reader = reader;
      _resources = new Dictionary<string, MemoryStream>(25);
      _styles = new Dictionary<string, Style>(25);
      _fonts = new Dictionary<string, Font>(25);
      _images = new Dictionary<string, Graphics.Image>(25);
      _metafiles = new Dictionary<string, Graphics.Metafile>(25);
      _brushes = new Dictionary<Brush, Brush>(25);
      _pens = new Dictionary<Pen, Pen>(25);
      // Both names are checked on the same node. A document can hold several Report or Fragment
      // elements, and they all share the caches created above.
      while (Next())
      {
        if (_reader.Name == "Report")
          LoadReport();
        if (_reader.Name == "Fragment")
          LoadFragment();
      }
    }

    private void LoadReport()
    {
      // For an empty element there are no children and no end tag to wait for. Without this
      // return, the loop would consume the siblings that follow.
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        // Node names not found in _reportSymbols are skipped. An unknown child element is not
        // loaded, but its contents are still visited by the loop.
        if (_reportSymbols.ContainsKey(_reader.Name))
        {
          // Only element starts dispatch to a loader. Each loader consumes its element up to and
          // including its own end tag before control comes back to this loop.
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              switch (_reportSymbols[_reader.Name])
              {
                case 2: LoadInfo(_report.Info);
                  break;
                case 3: LoadPreferences(_report.Preferences);
                  break;
                case 4: LoadResources();
                  break;
                case 5: LoadStyles();
                  break;
                case 6: LoadBookmarks();
                  break;
                case 7: LoadSections();
                  break;
              }
              break;
            // An end tag whose symbol value is 1 ends this loop. End tags with other known values,
            // such as those left by child loaders, are ignored.
            case XmlNodeType.EndElement:
              if (_reportSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    /// <summary>
    /// Works like LoadReport but accepts a smaller set of children, resources, styles and body,
    /// through _fragmentSymbols. It has no info, preferences, bookmarks or sections.
    /// </summary>
    private void LoadFragment()
    {
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_fragmentSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              switch (_fragmentSymbols[_reader.Name])
              {
                case 2: LoadResources();
                  break;
                case 3: LoadStyles();
                  break;
                case 4: LoadBody();
                  break;
              }
              break;
            case XmlNodeType.EndElement:
              if (_fragmentSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    private void LoadInfo(IInfo info)
    {
      // Every attribute is read before the IsEmptyElement check and before the loop, because
      // Next() moves the reader off this element. The current value is passed as the default
      // argument, so an existing value is the fallback when the attribute is absent.
      info.Title     = GetAttribute("Title", info.Title);
      info.Subject   = GetAttribute("Subject", info.Subject);
      info.Author    = GetAttribute("Author", info.Author);
      info.Manager   = GetAttribute("Manager", info.Manager);
      info.Company   = GetAttribute("Company", info.Company);
      info.Creator   = GetAttribute("Creator", info.Creator);
      info.Copyright = GetAttribute("Copyright", info.Copyright);
      info.Category  = GetAttribute("Category", info.Category);
      info.Keywords  = GetAttribute("Keywords", info.Keywords);
      info.Comments  = GetAttribute("Comments", info.Comments);
      // Created and Modified go through the same GetAttribute pattern as the text fields, with the
      // existing value passed as the fallback.
      info.Created   = GetAttribute("Created", info.Created);
      info.Modified  = GetAttribute("Modified", info.Modified);
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_infoSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              // Only child elements whose symbol value is 2 add a property. Each one is read from
              // its own Name and Value attributes.
              if (_infoSymbols[_reader.Name] == 2)
                LoadInfoProperty(info);
              break;
            case XmlNodeType.EndElement:
              if (_infoSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    private void LoadInfoProperty(IInfo info)
    {
      // A missing Name or Value becomes an empty string, so the property is still added. No check
      // is made here for duplicate names.
      string name  = GetAttribute("Name", string.Empty);
      string value = GetAttribute("Value", string.Empty);
      info.AddProperty(name, value);
    }

    /// <summary>
    /// The reader dispatches PDF and XPS preferences to the overloads below, which are chosen by
    /// the static type of the argument.
    /// </summary>
    private void LoadPreferences(Preferences.IPreferences preferences)
    {
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_preferencesSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              switch (_preferencesSymbols[_reader.Name])
              {
                case 2: LoadPreferences(preferences.PDF);
                  break;
                case 3: LoadPreferences(preferences.XPS);
                  break;
              }
              break;
            case XmlNodeType.EndElement:
              if (_preferencesSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    private void LoadPreferences(Preferences.PDF.IPreferences preferences)
    {
      // Enum.Parse matches the attribute text against the member names, case-sensitively, and
      // throws on an unknown name. An absent attribute falls back to the name "RGB".
      preferences.ColorSpace = (Preferences.PDF.ColorSpace)Enum.Parse(typeof(Preferences.PDF.ColorSpace), GetAttribute("ColorSpace", "RGB"));
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_pdfSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              switch (_pdfSymbols[_reader.Name])
              {
                // This call goes to the PDF info overload, not to the report-level LoadInfo,
                // because the argument is of type Preferences.PDF.IInfo.
                case 2: LoadInfo(preferences.Info);
                  break;
                case 3: LoadViewer(preferences.Viewer);
                  break;
                case 4: LoadEncryptor(preferences.Encryptor);
                  break;
              }
              break;
            case XmlNodeType.EndElement:
              if (_pdfSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    private void LoadInfo(Preferences.PDF.IInfo info)
    {
      // Same parsing rule as ColorSpace: an absent attribute defaults to "Author", and an unknown
      // name throws from Enum.Parse.
      info.AuthorType = (Preferences.PDF.AuthorType)Enum.Parse(typeof(Preferences.PDF.AuthorType), GetAttribute("AuthorType", "Author"));
      // Has no child loop, so any content inside this element is left for the caller's loop to
      // pass over.
      info.ShowCreator = GetAttribute("ShowCreator", info.ShowCreator);
    }

    private void LoadViewer(Preferences.PDF.IViewer viewer)
    {
      // Six flags, each read from the attribute of the same name. Each flag's current value is
      // passed as the default argument.
      viewer.HideToolbar    = GetAttribute("HideToolbar", viewer.HideToolbar);
      viewer.HideMenubar    = GetAttribute("HideMenubar", viewer.HideMenubar);
      viewer.HideWindowUI   = GetAttribute("HideWindowUI", viewer.HideWindowUI);
      viewer.FitWindow      = GetAttribute("FitWindow", viewer.FitWindow);
      viewer.CenterWindow   = GetAttribute("CenterWindow", viewer.CenterWindow);
      viewer.DisplayDocTitle = GetAttribute("DisplayDocTitle", viewer.DisplayDocTitle);
    }

    private void LoadEncryptor(Preferences.PDF.IEncryptor encryptor)
    {
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_encryptorSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              switch (_encryptorSymbols[_reader.Name])
              {
                // Password and permissions are read only from attributes. Their elements have no
                // loops of their own, and the encryptor loop resumes after them.
                case 2: LoadPassword(encryptor.Password);
                  break;
                case 3: LoadPermissions(encryptor.Permissions);
                  break;
              }
              break;
            case XmlNodeType.EndElement:
              if (_encryptorSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    private void LoadPassword(Preferences.PDF.IPassword password)
    {
      // The owner and user passwords are read from plain attributes of this element, with each
      // current value passed as the fallback.
      password.Owner = GetAttribute("Owner", password.Owner);
      password.User  = GetAttribute("User", password.User);
    }

    private void LoadPermissions(Preferences.PDF.IPermissions permissions)
    {
      // Each permission is read from a boolean attribute of the same name, with the current value
      // as the fallback.
      permissions.Add    = GetAttribute("Add", permissions.Add);
      permissions.Copy   = GetAttribute("Copy", permissions.Copy);
      permissions.Modify = GetAttribute("Modify", permissions.Modify);
      permissions.Print  = GetAttribute("Print", permissions.Print);
    }

    /// <summary>
    /// XPS preferences accept only an info child, marked by symbol value 2. End tags with symbol
    /// value 1 end the loop.
    /// </summary>
    private void LoadPreferences(Preferences.XPS.IPreferences preferences)
    {
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_xpsSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              if (_xpsSymbols[_reader.Name] == 2)
                LoadInfo(preferences.Info);
              break;
            case XmlNodeType.EndElement:
              if (_xpsSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    private void LoadInfo(Preferences.XPS.IInfo info)
    {
      // An unknown CreatorType name throws from Enum.Parse. An absent attribute defaults to
      // "Creator".
      info.CreatorType = (Preferences.XPS.CreatorType)Enum.Parse(typeof(Preferences.XPS.CreatorType), GetAttribute("CreatorType", "Creator"));
    }

    /// <summary>
    /// Fonts, images and metafiles are all stored in the one _resources dictionary. Their Ids
    /// therefore share a single namespace.
    /// </summary>
    private void LoadResources()
    {
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_resourcesSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              switch (_resourcesSymbols[_reader.Name])
              {
                case 2: LoadFontResource();
                  break;
                case 3: LoadImageResource();
                  break;
                case 4: LoadMetafileResource();
                  break;
              }
              break;
            case XmlNodeType.EndElement:
              if (_resourcesSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    private void LoadFontResource()
    {
      // An empty element returns before its Id is checked. Such an element adds nothing, even when
      // its Id is missing or repeated.
      if (_reader.IsEmptyElement)
        return;
      var id = GetAttribute("Id", (string)null);
      // The Id must be non-empty and unused by any resource of any kind; otherwise
      // ArgumentException is thrown. For example, a font and an image that both use Id "A" fail on
      // the second one.
      if (string.IsNullOrEmpty(id) || _resources.ContainsKey(id))
        throw new ArgumentException("Id");
      var res = new MemoryStream();
      var buf = new byte[100000];
      // ReadBase64 decodes the element's text in chunks of up to 100000 bytes. The loop appends
      // chunks until the reader reaches end of input or moves off a node named Font.
      while (!_reader.EOF && _reader.Name == "Font")
      {
        var bytes = _reader.ReadBase64(buf, 0, buf.Length);
        if (bytes > 0)
          res.Write(buf, 0, bytes);
      }
      // --
      res.Position = 0;
      // Position is reset first so Inflate reads the stream from its start. The inflated stream,
      // not the raw decoded bytes, is stored under the Id.
      res = _compressor.Inflate(res);
      // --
      _resources.Add(id, res);
    }

    private void LoadImageResource()
    {
      if (_reader.IsEmptyElement)
        return;
      var id = GetAttribute("Id", (string)null);
      if (string.IsNullOrEmpty(id) || _resources.ContainsKey(id))
        throw new ArgumentException("Id");
      var res = new MemoryStream();
      var buf = new byte[100000];
      // Image data is stored exactly as decoded; unlike font and metafile data, it is not passed
      // through the inflater.
      while (!_reader.EOF && _reader.Name == "Image")
      {
        var bytes = _reader.ReadBase64(buf, 0, buf.Length);
        if (bytes > 0)
          res.Write(buf, 0, bytes);
      }
      // --
      _resources.Add(id, res);
    }

    private void LoadMetafileResource()
    {
      if (_reader.IsEmptyElement)
        return;
      var id = GetAttribute("Id", (string)null);
      if (string.IsNullOrEmpty(id) || _resources.ContainsKey(id))
        throw new ArgumentException("Id");
      var res = new MemoryStream();
      var buf = new byte[100000];
      while (!_reader.EOF && _reader.Name == "Metafile")
      {
        var bytes = _reader.ReadBase64(buf, 0, buf.Length);
        if (bytes > 0)
          res.Write(buf, 0, bytes);
      }
      // --
      res.Position = 0;
      // Metafile data is handled the same way as fonts: it is rewound, inflated and then stored.
      res = _compressor.Inflate(res);
      // --
      _resources.Add(id, res);
    }

    private void LoadStyles()
    {
      if (_reader.IsEmptyElement)
        return;
      while (Next())
      {
        if (_stylesSymbols.ContainsKey(_reader.Name))
        {
          switch (_reader.NodeType)
          {
            case XmlNodeType.Element:
              if (_stylesSymbols[_reader.Name] == 2)
                LoadStyle();
              break;
            case XmlNodeType.EndElement:
              if (_stylesSymbols[_reader.Name] == 1)
                return;
              break;
          }
        }
      }
    }

    /// <summary>
    /// Duplicate or missing style Ids throw, so every Id maps to exactly one Style. The attributes
    /// are read before the child loop because Next() moves the reader off this element.
    /// </summary>
    private void LoadStyle()
    {
      var id = GetAttribute("Id", (string)null);
      if (string.IsNullOrEmpty(id) || _styles.ContainsKey(id))
        throw new ArgumentException("Id");
      var properties = new PropertyCollection();
      // --
      properties.SetValue("CharSpacing", GetAttribute("CharSpacing", (float)0));
      properties.SetValue("WordSpacing", GetAttribute("WordSpacing", (float)0));
      // --
      LoadFont("Font", properties, Converter.Split(GetAttribute("Font", (string)null)));
      // With path "Font", the attributes Font.Style, Font.Source, Font.Size and so on are read
      // from the Style element itself.
      LoadFont("Font", "Font", properties);
      // --
      LoadBrush("Brush", properties, Converter.Split(GetAttribute("Brush", (string)null)));
      // Brush uses the same order as Font: first the shorthand tokens, then the Brush.* attributes
      // on this element.
      LoadBrush("Brush", "Brush", properties);
      // --
      LoadBrush("Highlight", properties, Converter.Split(GetAttribute("Highlight", (string)null)));
      LoadBrush("Highlight", "Highlight", properties);
      // --
      LoadPen("Strikeout", properties, Converter.Split(GetAttribute("Strikeout", (string)null)));
      // Underline and Strikeout are pens here. They are stored under keys separate from the
      // boolean Font.Underline and Font.Strikeout flags.
      LoadPen("Strikeout", "Strikeout", properties);
      // --
      LoadPen("Underline", properties, Converter.Split(GetAttribute("Underline", (string)null)));
      LoadPen("Underline", "Underline", properties);
      // --
      if (!_reader.IsEmptyElement)
      {
        var loop = true;
        while (loop)
        {
          // If the input ends inside the style, the method returns before the Style is built. That
          // Id is then never added to _styles.
          if (!Next())
            return;
          if (_styleSymbols.ContainsKey(_reader.Name))
          {
            switch (_reader.NodeType)
            {
              case XmlNodeType.Element:
                switch (_styleSymbols[_reader.Name])
                {
                  // Child elements pass an empty path, so their attributes are read without a
                  // prefix, such as Source and Size. The properties they set replace the values
                  // taken from the Style element.
                  case 2: LoadFont("Font", "", properties);
                    break;
                  case 3: LoadBrush("Brush", "", properties);
                    break;
                  case 4: LoadBrush("Highlight", "", properties);
                    break;
                  case 5: LoadPen("Strikeout", "", properties);
                    break;
                  case 6: LoadPen("Underline", "", properties);
                    break;
                }
                break;
              case XmlNodeType.EndElement:
                // An end tag with symbol value 1 stops the loop, and the code then goes on to
                // build the style.
                if (_styleSymbols[_reader.Name] == 1)
                  loop = false;
                break;
            }
          }
        }
      }
      // --
      var font = GetFont("Font", properties);
      // A style without a Font.Source gets the default text style's font. The same fallback
      // applies to the brush below.
      if (font == null)
        font = Obmevel.Report.Text.Text.DefaultStyle.Font;
      // --
      var brush = GetBrush("Brush", properties);
      if (brush == null)
        brush = Obmevel.Report.Text.Text.DefaultStyle.Brush;
      // --
      var style = new Style(font, brush);
      if (properties.GetValue("Font.Subscript", false))
        style.FontVariant = FontVariant.Subscript;
      // When both flags are true, Superscript wins because it is assigned last.
      if (properties.GetValue("Font.Superscript", false))
        style.FontVariant = FontVariant.Superscript;
      // Highlight, Strikeout and Underline may be null when nothing set them. No default is
      // supplied for these three.
      style.Highlight   = GetBrush("Highlight", properties);
      style.Strikeout   = GetPen("Strikeout", properties);
      style.Underline   = GetPen("Underline", properties);
      style.CharSpacing = properties.GetValue("CharSpacing", (float)0);
      style.WordSpacing = properties.GetValue("WordSpacing", (float)0);
      // --
      _styles.Add(id, style);
    }

    /// <summary>
    /// A null or empty token list leaves the properties untouched. One token sets only Source, and
    /// tokens after the second become boolean flags under the category.
    /// </summary>
    private void LoadFont(string category, PropertyCollection properties, string[] values)
    {
      if (values == null)
        return;
      var valuescount = values.Length;
      if (valuescount == 0)
        return;
      // --
      category = category + ".";
      // --
      properties.SetValue(category + "Source", values[0]);
      if (valuescount == 1)
        return;
      // --
      properties.SetValue(category + "Size", Converter.ToPoints(values[1]));
      for (var i = 2; i < valuescount; i++)
        properties.SetValue(category + values[i], true);
    }

    private void LoadFont(string category, string path, PropertyCollection properties)
    {
      category = category + ".";
      // A non-empty path gets a dot, so "Font" becomes "Font." and then "Font.Size". An empty path
      // stays empty, giving plain names such as "Size".
      path = path + (path != "" ? "." : "");
      // --
      LoadFontStyle(category, properties, Converter.Split(GetAttribute(path + "Style", (string)null)));
      // Each value already collected is passed as the default, so an absent attribute keeps it.
      // Size falls back to 12 only when no earlier step set it.
      properties.SetValue(category + "Source", GetAttribute(path + "Source", properties.GetValue(category + "Source", (string)null)));
      properties.SetValue(category + "Size", GetAttribute(path + "Size", properties.GetValue(category + "Size", (float)12)));
      properties.SetValue(category + "Strikeout", GetAttribute(path + "Strikeout", properties.GetValue(category + "Strikeout", false)));
      properties.SetValue(category + "Underline", GetAttribute(path + "Underline", properties.GetValue(category + "Underline", false)));
      properties.SetValue(category + "Subscript", GetAttribute(path + "Subscript", properties.GetValue(category + "Subscript", false)));
      properties.SetValue(category + "Superscript", GetAttribute(path + "Superscript", properties.GetValue(category + "Superscript", false)));
    }

    private void LoadFontStyle(string category, PropertyCollection properties, string[] values)
    {
      if (values == null)
        return;
      // Each token becomes a key such as "Font.Italic" set to true. Repeated tokens just set the
      // same key again.
      foreach (var font in values)
        properties.SetValue(category + font, true);
    }

    /// <summary>
    /// Returns null when no Source was set, which lets LoadStyle apply its default. Otherwise it
    /// resolves the font once for each source and size pair and caches it.
    /// </summary>
    private Font GetFont(string category, PropertyCollection properties)
    {
      category = category + ".";
      // --
      var source = properties.GetValue(category + "Source", (string)null);
      if (source == null)
        return null;
      var size = properties.GetValue(category + "Size", (float)12);
      // --
      var key = source + ", " + Converter.ToString(size, 3);
      if (_fonts.ContainsKey(key))
        return _fonts[key];
      // --
      Font font = null;
      // The lookup order is: the built-in font table, then embedded resources by Id, then the
      // report callback, and last the source used directly as a path.
      if (_resourceFonts.ContainsKey(source))
      {
        // Each value in _resourceFonts selects one built-in Fonts class, created at the requested
        // size. A value outside 1 to 27 leaves font null, and that null is cached.
        switch (_resourceFonts[source])
        {
          case 1: font = new Fonts.Arial(size);
            break;
          case 2: font = new Fonts.ArialBold(size);
            break;
          case 3: font = new Fonts.ArialBoldItalic(size);
            break;
          case 4: font = new Fonts.ArialItalic(size);
            break;
          case 5: font = new Fonts.CourierNew(size);
            break;
          case 6: font = new Fonts.CourierNewBold(size);
            break;
          case 7: font = new Fonts.CourierNewBoldItalic(size);
            break;
          case 8: font = new Fonts.CourierNewItalic(size);
            break;
          case 9: font = new Fonts.Garamond(size);
            break;
          case 10: font = new Fonts.GaramondBold(size);
            break;
          case 11: font = new Fonts.GaramondItalic(size);
            break;
          case 12: font = new Fonts.Impact(size);
            break;
          case 13: font = new Fonts.MonotypeCorsiva(size);
            break;
          case 14: font = new Fonts.SansSerif(size);
            break;
          case 15: font = new Fonts.Symbol(size);
            break;
          case 16: font = new Fonts.Tahoma(size);
            break;
          case 17: font = new Fonts.TahomaBold(size);
            break;
          case 18: font = new Fonts.TimesNewRoman(size);
            break;
          case 19: font = new Fonts.TimesNewRomanBold(size);
            break;
          case 20: font = new Fonts.TimesNewRomanBoldItalic(size);
            break;
          case 21: font = new Fonts.TimesNewRomanItalic(size);
            break;
          case 22: font = new Fonts.Verdana(size);
            break;
          case 23: font = new Fonts.VerdanaBold(size);
            break;
          case 24: font = new Fonts.VerdanaBoldItalic(size);
            break;
          case 25: font = new Fonts.VerdanaItalic(size);
            break;
          case 26: font = new Fonts.Webdings(size);
            break;
          case 27: font = new Fonts.Wingding(size);
            break;
        }
      }
      else if (_resources.ContainsKey(source))
        font = new Font(_resources[source], size);
      else if (_report.Callback != null)
      {
        // The "Loader:" prefix is seven characters long. For "Loader:X", the callback receives
        // "X"; any other source goes through ResolvePath instead.
        if (source.StartsWith("Loader:"))
          font = new Font(_report.Callback.LoadFont(source.Substring(7)), size);
        else
          font = new Font(_report.Callback.ResolvePath(source), size);
      }
      else
        font = new Font(source, size);
      // --
      _fonts.Add(key, font);
      return font;
    }

    /// <summary>
    /// Images are cached by source string, so each distinct source produces one Graphics.Image. The
    /// resolution order is the same as for fonts, but there is no built-in table.
    /// </summary>
    private Graphics.Image GetImage(string source)
    {
      if (_images.ContainsKey(source))
        return _images[source];
      // --
      Graphics.Image  image = null;
      // An embedded resource image is built from the stored MemoryStream itself. Every source
      // naming the same Id goes through this cache entry.
      if (_resources.ContainsKey(source))
        image = new Graphics.Image(_resources[source]);
      else if (_report.Callback != null)
      {
        if (source.StartsWith("Loader:"))
          image = new Graphics.Image(_report.Callback.LoadImage(source.Substring(7)));
        else
          image = new Graphics.Image(_report.Callback.ResolvePath(source));
      }
      else
        image = new Graphics.Image(source);
      // --
      _images.Add(source, image);
      return image;
    }

    /// <summary>
    /// Unlike images and fonts, metafiles never use the report callback. A source that is not a
    /// resource Id goes straight to the Metafile constructor.
    /// </summary>
    private Graphics.Metafile GetMetafile(string source)
    {
      if (_metafiles.ContainsKey(source))
        return _metafiles[source];
      // --
      Graphics.Metafile metafile = null;
      if (_resources.ContainsKey(source))
        metafile = new Graphics.Metafile(_resources[source]);
      else
        metafile = new Graphics.Metafile(source);
      // --
      _metafiles.Add(source, metafile);
      return metafile;
    }

    /// <summary>
    /// The number of tokens selects the brush type. Any other count, including zero, sets nothing,
    /// and a later GetBrush sees only what was set before.
    /// </summary>
    private void LoadBrush(string category, PropertyCollection properties, string[] values)
    {
      if (values == null)
        return;
      category = category + ".";
      switch (values.Length)
      {
        case 1: // SolidColor
          properties.SetValue(category + "Type", "SolidColor");
          // Color.Parse is applied to each token, so a bad color token surfaces as whatever
          // exception Parse raises.
          properties.SetValue(category + "Color", Obmevel.Graphics.Color.Parse(values[0]));
          break;
        case 2: // LinearGradient
          properties.SetValue(category + "Type", "LinearGradient");
          properties.SetValue(category + "StartColor", Obmevel.Graphics.Color.Parse(values[0]));
          properties.SetValue(category + "EndColor", Obmevel.Graphics.Color.Parse(values[1]));
          break;
        // For example, three tokens such as ["red","blue","45"] give a LinearGradient from red to
        // blue. The angle 45 is parsed with Converter.NumberFormatInfo, so the decimal separator
        // follows that format and not the current culture.
        case 3: // LinearGradient
          properties.SetValue(category + "Type", "LinearGradient");
          properties.SetValue(category + "StartColor", Obmevel.Graphics.Color.Parse(values[0]));
          properties.SetValue(category + "EndColor", Obmevel.Graphics.Color.Parse(values[1]));
          properties.SetValue(category + "Angle", Convert.ToSingle(values[2], Converter.NumberFormatInfo));
          break;
      }
    }
  }
}
