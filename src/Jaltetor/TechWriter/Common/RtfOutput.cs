/*
 * Renders a DocBook document into a Word-readable RTF file with the iTextSharp RTF writer. Publish
 * first runs an XSLT transform into a temporary folder, then loads the result, builds the title
 * page, header, footer and optional table-of-contents field, and walks topics recursively through
 * RenderTopic. Two RenderNodes overloads share the element dispatch: the Document one places
 * block-level content, and the ITextElementArray one places inline text, links and nested blocks
 * inside a paragraph, cell or list item. The style fields are built once in the constructor and
 * registered with the writer before the document opens, while the image path, license and text map
 * are set for each Publish call and read during rendering.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.xml;
using iTextSharp.text.rtf;
using iTextSharp.text.rtf.style;
using iTextSharp.text.rtf.table;
using iTextSharp.text.rtf.field;
using iTextSharp.text.rtf.headerfooter;
using iTextSharp.text.rtf.direct;

namespace Jaltetor.TechWriter.Common
{
  public class RtfOutput : Output
  {
    /// <summary>
    /// Builds an output with the given display name and replaces the file name's directory and
    /// extension with ".doc", so "out\guide.rtf" becomes "guide.doc".
    /// </summary>
    public RtfOutput(string name, string fileName)
      : this()
    {
      if (name == null)
        throw new ArgumentNullException("name");
      if (fileName == null)
        throw new ArgumentNullException("fileName");

      this.Name = name;
      this.FileName = Path.GetFileNameWithoutExtension(fileName) + ".doc";
    }

    /// <summary>
    /// Enables index, table of contents and links, binds the "d" prefix used by every XPath query
    /// in this class to the DocBook namespace, and builds the paragraph styles that Publish later
    /// registers with the writer.
    /// </summary>
    public RtfOutput()
    {
      mIncludeIndex = true;
      mIncludeToc = true;
      mIncludeLinks = true;
      mNsMgr = new XmlNamespaceManager(new NameTable());
      mNsMgr.AddNamespace("d", "http://docbook.org/ns/docbook");

      // StyleNormal is the library's shared normal style, so the settings below change that shared
      // object instead of a copy.
      mNormalStyle = RtfParagraphStyle.StyleNormal;
      mNormalStyle.SetIndentLeft(18);
      mNormalStyle.SetSpacingBefore(5);
      mNormalStyle.SetSpacingAfter(4);
      mNormalStyle.SetFontName("Arial");
      mNormalStyle.Size = 9;

      mListStyle = new RtfParagraphStyle("List", "Arial", 9, RtfFont.NORMAL, iTextSharp.text.BaseColor.Black);
      mListStyle.SetIndentLeft(18);
      mListStyle.SetSpacingBefore(0);
      mListStyle.SetSpacingAfter(0);

      mExampleStyle = new RtfParagraphStyle("Example", "Arial", 9, RtfFont.NORMAL, iTextSharp.text.BaseColor.Black);
      mExampleStyle.SetIndentLeft(18);

      mTitleStyle = new RtfParagraphStyle("Title", "Arial", 20, RtfFont.BOLD, iTextSharp.text.BaseColor.Black);
      mTocTitleStyle = new RtfParagraphStyle("TocTitle", "Arial", 14, RtfFont.BOLD, iTextSharp.text.BaseColor.Black);
      mTocTitleStyle.SetAlignment(Element.ALIGN_RIGHT);
      mTocTitleStyle.SetSpacingAfter(9);
      mTableStyle = new RtfParagraphStyle("Table", "Arial", 9, RtfFont.NORMAL, iTextSharp.text.BaseColor.Black);
      mTableCellStyle = new RtfParagraphStyle("Table Cell", "Arial", 9, RtfFont.NORMAL, iTextSharp.text.BaseColor.Black);

      mFooterRightStyle = new RtfParagraphStyle("Footer Right", "Arial", 9, RtfFont.NORMAL, iTextSharp.text.BaseColor.Black);
      mFooterRightStyle.SetAlignment(Element.ALIGN_RIGHT);
      mFooterStyle = new RtfParagraphStyle("Footer", "Arial", 9, RtfFont.NORMAL, iTextSharp.text.BaseColor.Black);

      mSubheadingStyle = new RtfParagraphStyle("Subheading", "Arial", 10, RtfFont.BOLD, iTextSharp.text.BaseColor.Black);
      mSubheadingStyle.SetSpacingBefore(9);

      // Only the fourth heading slot is built here, because the first three slots hold the
      // library's built-in heading styles; the loop then gives every heading zero left indent and
      // 9 points of space before.
      mHeadingStyles[3] = new RtfParagraphStyle("Heading 4", "Arial", 11, RtfFont.BOLD, iTextSharp.text.BaseColor.Black);
      foreach (RtfParagraphStyle style in mHeadingStyles)
      {
        if (style != null)
        {
          style.SetIndentLeft(0);
          style.SetSpacingBefore(9);
        }
      }

      // Each table-of-contents level is indented 9 points deeper than the previous one, so "TOC 1"
      // gets 0 and "TOC 4" gets 27.
      for (int i = 0; i < mTocStyles.Length; i++)
      {
        mTocStyles[i] = new RtfParagraphStyle("TOC " + (i + 1).ToString(), "Arial", 9, RtfFont.NORMAL, iTextSharp.text.BaseColor.Black);
        mTocStyles[i].SetIndentLeft(i * 9);
      }
    }

    private bool mIncludeLinks;
    public bool IncludeLinks
    {
      get { return mIncludeLinks; }
      set { mIncludeLinks = value; }
    }

    private bool mIncludeIndex;
    public bool IncludeIndex
    {
      get { return mIncludeIndex; }
      set { mIncludeIndex = value; }
    }

    private bool mIncludeToc;
    public bool IncludeToc
    {
      get { return mIncludeToc; }
      set { mIncludeToc = value; }
    }

    /// <summary>
    /// When false, cells lose their inner borders and only the outer frame of the table is drawn.
    /// </summary>
    private bool mIncludeTableCellBorders = true;
    public bool IncludeTableCellBorders
    {
      get { return mIncludeTableCellBorders; }
      set { mIncludeTableCellBorders = value; }
    }

    public override string FileName
    {
      get { return base.FileName; }
      set { base.FileName = value; }
    }

    /// <summary>
    /// A new property editor bound to this output is created on every access.
    /// </summary>
    public override Control PropertyControl
    {
      get { return new RtfGroup(this); }
    }

    /// <summary>
    /// Set by Publish before rendering starts; RenderTopic reads the license type to decide whether
    /// to add the trial notice.
    /// </summary>
    private TechWriterLicense mLicense;
    /// <summary>
    /// Folder that print images and the key icon are loaded from, joined to file names with a
    /// backslash.
    /// </summary>
    private string mImagePath;
    private XmlNamespaceManager mNsMgr;
    /// <summary>
    /// Localized strings looked up by key for the overview heading and the table-of-contents title.
    /// </summary>
    private SortedDictionary<string, string> mTextMap;

    private RtfParagraphStyle mSubheadingStyle;
    private RtfParagraphStyle mTitleStyle;
    private RtfParagraphStyle mTocTitleStyle;
    private RtfParagraphStyle mTableStyle;
    private RtfParagraphStyle mTableCellStyle;
    private RtfParagraphStyle mNormalStyle;
    private RtfParagraphStyle mExampleStyle;
    private RtfParagraphStyle mFooterStyle;
    private RtfParagraphStyle mFooterRightStyle;
    private RtfParagraphStyle mListStyle;
    /// <summary>
    /// Indexed by topic depth; RenderTopic clamps deeper topics to the last entry.
    /// </summary>
    private RtfParagraphStyle[] mHeadingStyles = new RtfParagraphStyle[]
    {
      RtfParagraphStyle.StyleHeading1,
      RtfParagraphStyle.StyleHeading2,
      RtfParagraphStyle.StyleHeading3,
      null
    };
    private RtfParagraphStyle[] mTocStyles = new RtfParagraphStyle[4];

    /// <summary>
    /// Converts a DocBook informaltable into an iTextSharp table wrapped in a table-style
    /// paragraph, with shaded header cells, group indentation in the first column, and "endGroup"
    /// marker rows removed after their borders have been worked out.
    /// </summary>
    private Paragraph RenderTable(XmlNode tableNode)
    {
      // Create the table.
      XmlNodeList cols = tableNode.SelectNodes("d:col", mNsMgr);
      XmlNodeList headCells = tableNode.SelectNodes("d:thead/d:tr/d:th", mNsMgr);
      XmlNodeList bodyRows = tableNode.SelectNodes("d:tbody/d:tr", mNsMgr);

      // A table without a heading row (no thead) takes its columns from its first row.
      int head = headCells.Count > 0 ? 1 : 0;
      // The column count comes from the heading cells if a thead exists, otherwise from the td
      // count of the first body row; the row count adds one for the heading row.
      Table table = new Table(head > 0 ? headCells.Count : bodyRows[0].SelectNodes("d:td", mNsMgr).Count, bodyRows.Count + head);
      // With a heading row this is 0, marking row 0 as the repeated header; without one it is -1.
      table.LastHeaderRow = head - 1;

      // Render table head
      {
        // Column widths come from the d:col elements in step with the heading cells, and are
        // applied only if col elements exist.
        int[] widths = new int[headCells.Count];
        for (int i = 0; i < headCells.Count; i++)
        {
          XmlNode cell = headCells[i];

          if (cols.Count > 0)
          {
            XmlNode col = cols[i];
            string width = col.Attributes["width"].Value;
            // Drops the final character of the width attribute, so "25%" becomes 25, which serves
            // as a relative weight for SetWidths.
            widths[i] = Convert.ToInt32(width.Substring(0, width.Length - 1));
          }

          RtfCell docCell = new RtfCell(new Paragraph(cell.InnerText, mTableCellStyle));
          docCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
          docCell.VerticalAlignment = Element.ALIGN_TOP;

          RtfBorderGroup cellBorders = new RtfBorderGroup();
          // Without inner borders, heading cells keep only the left edge of the first column, the
          // right edge of the last column and their top edge.
          if (mIncludeTableCellBorders || i == 0)
            cellBorders.AddBorder(Rectangle.LEFT_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));
          if (mIncludeTableCellBorders || i == headCells.Count - 1)
            cellBorders.AddBorder(Rectangle.RIGHT_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));
          if (mIncludeTableCellBorders)
            cellBorders.AddBorder(Rectangle.BOTTOM_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));
          cellBorders.AddBorder(Rectangle.TOP_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));
          docCell.SetBorders(cellBorders);

          table.AddCell(docCell);
        }

        table.Alignment = Element.ALIGN_CENTER;
        table.Width = 93f;
        if (cols.Count > 0)
          table.SetWidths(widths);
      }

      // Determine last non-end-group row
      int endRow = bodyRows.Count - 1;
      for (int i = bodyRows.Count - 1; i >= 0; i--)
      {
        XmlNode row = bodyRows[i];
        if (row.Attributes["class"] == null || !row.Attributes["class"].Value.StartsWith("endGroup"))
          break;

        endRow = i - 1;
      }

      // Render table body
      for (int row = 0; row < bodyRows.Count; row++)
      {
        XmlNode bodyRow = bodyRows[row];
        XmlNodeList cells = bodyRow.SelectNodes("d:td", mNsMgr);
        for (int j = 0; j < cells.Count; j++)
        {
          RtfCell docCell = new RtfCell();
          docCell.VerticalAlignment = Element.ALIGN_TOP;

          XmlNode cell = cells[j];
          // An explicit indent attribute wins; otherwise only the first cell takes its depth from
          // the row class, so "startGroup2" gives 2 and "group2" gives 3, one level deeper than
          // the group's start row.
          int indent = 0;
          if (cell.Attributes["indent"] != null)
          {
            indent = Convert.ToInt32(cell.Attributes["indent"].Value);
          }
          else if (j == 0 && bodyRow.Attributes["class"] != null)
          {
            string rowClass = bodyRow.Attributes["class"].Value;
            if (rowClass.StartsWith("startGroup"))
            {
              indent = Convert.ToInt32(rowClass.Substring(10));
            }
            else if (rowClass.StartsWith("group"))
            {
              indent = Convert.ToInt32(rowClass.Substring(5)) + 1;
            }
          }
          RenderCell(docCell, cell, indent);

          RtfBorderGroup cellBorders = new RtfBorderGroup();
          if (mIncludeTableCellBorders || j == 0)
            cellBorders.AddBorder(Rectangle.LEFT_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));
          if (mIncludeTableCellBorders || j == cells.Count - 1)
            cellBorders.AddBorder(Rectangle.RIGHT_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));
          // Without inner borders, a body cell gets a bottom edge only on endRow, which closes the
          // outer frame above the deleted marker rows.
          if (mIncludeTableCellBorders || row == endRow)
            cellBorders.AddBorder(Rectangle.BOTTOM_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));
          if (mIncludeTableCellBorders)
            cellBorders.AddBorder(Rectangle.TOP_BORDER, RtfBorder.BORDER_SINGLE, 1, new iTextSharp.text.BaseColor(0, 0, 0));

          docCell.SetBorders(cellBorders);

          table.AddCell(docCell);
        }
      }

      // Delete all end group rows
      for (int i = bodyRows.Count; i > 0; i--)
      {
        XmlNode bodyRow = bodyRows[i - 1];
        if (bodyRow.Attributes["class"] != null && bodyRow.Attributes["class"].Value.StartsWith("endGroup"))
          table.DeleteRow(i);
      }

      table.Padding = 5f;


      // The paragraph is created with the table style and then emptied, so it carries only the
      // table and not the placeholder text.
      Paragraph paragraph = new Paragraph("x", mTableStyle);
      paragraph.Clear();
      paragraph.Add(table);

      return paragraph;
    }

    /// <summary>
    /// Fills one table cell: each indent level adds two spaces, a "keyIcon" cell gets the key image
    /// in front of its text, and an empty cell gets a non-breaking space so it still holds a line
    /// of text.
    /// </summary>
    private void RenderCell(Cell docCell, XmlNode cell, int indent)
    {
      Paragraph para = new Paragraph("", mTableCellStyle);
      for (int i = 0; i < indent; i++)
      {
        para.Add(new Chunk("  "));
      }

      if (cell.Attributes["class"] != null && cell.Attributes["class"].Value == "keyIcon")
      {
        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(mImagePath + "\\PrimaryKeyPrint.gif");
        // Scales the icon to fit in a 90 by 8 point box, keeping it about the height of the 9
        // point cell text.
        image.ScaleToFit(90, 8);
        image.Alignment = iTextSharp.text.Image.TEXTWRAP;
        para.Add(image);
      }

      if (cell.InnerText.Length == 0)
        para.Add(new Chunk("\u00A0"));

      RenderNodes(para, cell.ChildNodes);
      docCell.Add(para);
    }

    /// <summary>
    /// Renders a block into a normal-style paragraph; Clear removes the empty chunk the constructor
    /// adds, so only the rendered children remain.
    /// </summary>
    private Paragraph RenderParagraph(XmlNode contents)
    {
      Paragraph para = new Paragraph(String.Empty, mNormalStyle);
      para.Clear();

      RenderNodes(para, contents.ChildNodes);

      return para;
    }

    /// <summary>
    /// Uses only the imagedata whose role is "print"; with scalefit="1" the image fits the given
    /// content width and depth, or a 432 by 324 point box if either is missing. Returns null when
    /// there is no print image.
    /// </summary>
    private iTextSharp.text.Image RenderImage(XmlNode node)
    {
      XmlNode imageData = node.SelectSingleNode("d:imageobject/d:imagedata[@role = 'print']", mNsMgr);
      if (imageData != null)
      {
        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(mImagePath + "\\" + imageData.Attributes["fileref"].Value);
        if (imageData.Attributes["scalefit"] != null && imageData.Attributes["scalefit"].Value == "1")
        {
          if (imageData.Attributes["contentwidth"] != null && imageData.Attributes["contentdepth"] != null)
          {
            image.ScaleToFit(Convert.ToSingle(imageData.Attributes["contentwidth"].Value), Convert.ToSingle(imageData.Attributes["contentdepth"].Value));
          }
          else
          {
            image.ScaleToFit(432, 324);
          }
        }

        return image;
      }

      return null;
    }

    /// <summary>
    /// Renders a program listing in the example style, starting with a soft line break; a listing
    /// that wraps its content in one para has that para's children rendered directly, so no nested
    /// paragraph is created.
    /// </summary>
    private Paragraph RenderListing(XmlNode contents)
    {
      Paragraph para = new Paragraph(String.Empty, mExampleStyle);
      para.Clear();
      para.Add(RtfDirectContent.DirectSoftLinebreak);

      if (contents.ChildNodes.Count == 1 && contents.ChildNodes[0].LocalName == "para")
      {
        RenderNodes(para, contents.ChildNodes[0].ChildNodes);
      }
      else
      {
        RenderNodes(para, contents.ChildNodes);
      }

      return para;
    }

    /// <summary>
    /// Block-level dispatch used for the document body and sections; element names not listed here,
    /// such as titles, are skipped without output.
    /// </summary>
    private void RenderNodes(Document doc, XmlNodeList nodes)
    {
      foreach (XmlNode node in nodes)
      {
        switch (node.LocalName)
        {
          case "para":
            doc.Add(RenderParagraph(node));
            break;
          case "informaltable":
            doc.Add(RenderTable(node));
            break;
          case "programlisting":
            doc.Add(RenderListing(node));
            break;
          case "itemizedlist":
            doc.Add(RenderList(false, node));
            break;
          case "orderedlist":
            doc.Add(RenderList(true, node));
            break;
          case "simplelist":
            doc.Add(RenderSimpleList(node));
            break;
          case "variablelist":
            // Variable lists add several paragraphs straight to the document instead of returning
            // a single element.
            RenderVariableList(doc, node);
            break;
          case "mediaobject":
            doc.Add(RenderImage(node));
            break;
          case "#text":
            doc.Add(new Paragraph(node.Value, mNormalStyle));
            break;
        }
      }
    }

    /// <summary>
    /// Each CRLF, LF or CR becomes one space, so "a\r\nb" turns into "a b" and line breaks in the
    /// source do not show up in the RTF text.
    /// </summary>
    private string NormalizeText(string text)
    {
      // RTF does not allow newlines
      string normalized = text.Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ");
      return normalized;
    }

    /// <summary>
    /// Inline dispatch that fills a paragraph, cell or list item: text becomes chunks, the "lb"
    /// processing instruction becomes a soft line break, inline elements get bold, italic or link
    /// chunks, and block elements are rendered and nested inside the container.
    /// </summary>
    private void RenderNodes(ITextElementArray para, XmlNodeList nodes)
    {
      foreach (XmlNode node in nodes)
      {
        if (node.NodeType == XmlNodeType.Text)
        {
          // Text inside list items gets an explicit font taken from the normal style.
          if (para is ListItem)
          {
            para.Add(new Chunk(NormalizeText(node.Value), FontFactory.GetFont(mNormalStyle.Familyname, mNormalStyle.Size, RtfFont.NORMAL)));
          }
          else
          {
            para.Add(new Chunk(NormalizeText(node.Value)));
          }
        }
        else if (node.NodeType == XmlNodeType.ProcessingInstruction)
        {
          if (node.Name == "lb")
            para.Add(RtfDirectContent.DirectSoftLinebreak);
        }
        else if (node.NodeType == XmlNodeType.Element)
        {
          string name;
          switch ((name = node.LocalName))
          {
            // A variable-list term is set in bold followed by a soft line break, and its
            // definition is set in italics indented by four spaces, so each entry shows as two
            // lines in one paragraph.
            case "term":
              para.Add(new Chunk(NormalizeText(node.InnerText), FontFactory.GetFont(mNormalStyle.Familyname, mNormalStyle.Size, RtfFont.BOLD)));
              para.Add(RtfDirectContent.DirectSoftLinebreak);
              break;
            case "listitem":
              para.Add(new Chunk(String.Concat("    ", NormalizeText(node.InnerText)), FontFactory.GetFont(mNormalStyle.Familyname, mNormalStyle.Size, RtfFont.ITALIC)));
              break;
            case "emphasis":
              // Empty emphasis adds nothing; role "strong" renders bold and any other emphasis
              // renders italic.
              if (node.InnerText.Length <= 0)
                continue;

              if (node.Attributes["role"] != null && node.Attributes["role"].Value == "strong")
              {
                para.Add(new Chunk(NormalizeText(node.InnerText), FontFactory.GetFont(mNormalStyle.Familyname, mNormalStyle.Size, RtfFont.BOLD)));
              }
              else
              {
                para.Add(new Chunk(NormalizeText(node.InnerText), FontFactory.GetFont(mNormalStyle.Familyname, mNormalStyle.Size, RtfFont.ITALIC)));
              }
              break;
            case "link":
              string targetText = node.Attributes["linkend"].Value;

              // When links are turned off, web targets starting with "http:" or "https:" still
              // stay links and other targets become plain text; internal targets match the anchors
              // RenderTopic builds from each topic's xml:id.
              if (mIncludeLinks || targetText.StartsWith("http:") || targetText.StartsWith("https:"))
              {
                Anchor link = new Anchor(NormalizeText(node.InnerText), FontFactory.GetFont(mNormalStyle.Familyname, mNormalStyle.Size));
                if (node.Attributes["linkend"] != null)
                {
                  link.Reference = targetText;
                }
                para.Add(link);
              }
              else
              {
                para.Add(new Chunk(NormalizeText(node.InnerText)));
              }
              break;
            case "mediaobject":
              para.Add(RenderImage(node));
              break;
            case "para":
              para.Add(RenderParagraph(node));
              break;
            case "informaltable":
              para.Add(RenderTable(node));
              break;
            case "programlisting":
              para.Add(RenderListing(node));
              break;
            case "itemizedlist":
              para.Add(RenderList(false, node));
              break;
            case "orderedlist":
              para.Add(RenderList(true, node));
              break;
            case "simplelist":
              para.Add(RenderSimpleList(node));
              break;
          }
        }
      }
    }

    /// <summary>
    /// Builds a bulleted or numbered list whose First value is one below the startingnumber
    /// attribute, so startingnumber="3" stores 2, and an absent attribute stores 0. Only listitem
    /// children become items, each holding one list-style paragraph.
    /// </summary>
    private ITextElementArray RenderList(bool numbered, XmlNode node)
    {
      List docList = new List(numbered);
      if (node.Attributes["startingnumber"] != null)
      {
        docList.First = Convert.ToInt32(node.Attributes["startingnumber"].Value) - 1;
      }
      else
      {
        docList.First = 0;
      }

      docList.SymbolIndent = 10;
      docList.IndentationLeft = 28;

      foreach (XmlNode listItem in node.ChildNodes)
      {
        if (listItem.LocalName == "listitem")
        {
          ListItem docListItem = new ListItem();
          Paragraph para = new Paragraph(String.Empty, mListStyle);
          para.Clear();
          RenderNodes(para, listItem.ChildNodes);
          docListItem.Add(para);
          docList.Add(docListItem);
        }
      }

      return docList;
    }

    /// <summary>
    /// Each child of the variable list, normally an entry holding a term and a listitem, becomes
    /// one normal-style paragraph added straight to the document.
    /// </summary>
    private void RenderVariableList(Document doc, XmlNode node)
    {
      foreach (XmlNode varLists in node.ChildNodes)
      {
        Paragraph listItem = new Paragraph(String.Empty, mNormalStyle);
        listItem.Clear();
        RenderNodes(listItem, varLists.ChildNodes);
        doc.Add(listItem);
      }
    }

    /// <summary>
    /// A vertical simple list uses a blank symbol and renders each member's children into a
    /// list-style paragraph; every other type uses a dash from the Symbol font and renders each
    /// member through RenderParagraph in the normal style.
    /// </summary>
    private ITextElementArray RenderSimpleList(XmlNode node)
    {
      if (node.Attributes["type"] != null && node.Attributes["type"].Value == "vert")
      {
        List docList = new List(false);
        docList.Symbol = new Chunk(" ");
        docList.SymbolIndent = 10;
        docList.IndentationLeft = 18;

        foreach (XmlNode listItem in node.ChildNodes)
        {
          ListItem item = new ListItem();
          Paragraph para = new Paragraph(String.Empty, mListStyle);
          para.Clear();
          RenderNodes(para, listItem.ChildNodes);
          item.Add(para);
          docList.Add(item);
        }

        return docList;
      }
      else
      {
        List docList = new List(false);
        Font font = new Font(Font.SYMBOL);
        docList.Symbol = new Chunk("-", font);
        docList.SymbolIndent = 10;
        docList.IndentationLeft = 18;

        foreach (XmlNode listItem in node.ChildNodes)
        {
          Paragraph para = RenderParagraph(listItem);
          ListItem item = new ListItem(para);
          docList.Add(item);
        }

        return docList;
      }
    }

    /// <summary>
    /// A section is output only if it has a title, which becomes a subheading followed by all of
    /// the section's other child nodes.
    /// </summary>
    private void RenderSection(Document doc, XmlNode section)
    {
      XmlNode title = section.SelectSingleNode("d:title", mNsMgr);
      if (title != null)
      {
        Paragraph header = new Paragraph(title.InnerText, mSubheadingStyle);
        doc.Add(header);

        XmlNodeList nonTitleNodes = section.SelectNodes("node()[local-name() != 'title']", mNsMgr);
        RenderNodes(doc, nonTitleNodes);
      }
    }

    /// <summary>
    /// Starts each topic on a new page with a heading chosen by depth, where depth 0 gives Heading
    /// 1 and any depth of 3 or more gives Heading 4. It then renders the inline sections, adds the
    /// trial notice for trial or beta licenses, and recurses into child topic sections one level
    /// deeper.
    /// </summary>
    private void RenderTopic(Document doc, XmlNode topic, int depth)
    {
      doc.NewPage();

      XmlNode title = topic.SelectSingleNode("d:title", mNsMgr);
      string header = title.InnerText;
      // The article itself is headed with the localized "ReferenceOverview" text instead of its
      // own title.
      if (topic.LocalName == "article")
      {
        header = mTextMap["ReferenceOverview"];
      }
      if (header != null)
      {
        Paragraph para = new Paragraph(header, mHeadingStyles[Math.Min(depth, mHeadingStyles.Length - 1)]);
        // A named anchor built from the topic's xml:id lets internal links point to this heading.
        if (topic.Attributes["id", "http://www.w3.org/XML/1998/namespace"] != null)
        {
          Anchor anchor = new Anchor();
          anchor.Name = topic.Attributes["id", "http://www.w3.org/XML/1998/namespace"].Value;
          para.Add(anchor);
        }

        doc.Add(para);
      }

      XmlNodeList sections = topic.SelectNodes("d:section[@role='inline']", mNsMgr);
      foreach (XmlNode section in sections)
      {
        RenderSection(doc, section);
      }

      if (mLicense.LicenseType == LicenseType.Trial ||
        mLicense.LicenseType == LicenseType.Beta)
      {
        RenderTrialNotice(doc);
      }

      // Render subtopics
      XmlNodeList subtopics = topic.SelectNodes("d:section[@role='topic']", mNsMgr);
      foreach (XmlNode subtopic in subtopics)
      {
        RenderTopic(doc, subtopic, depth + 1);
      }
    }

    private void RenderTrialNotice(Document doc)
    {
      Paragraph para = new Paragraph();

      para = new Paragraph("Notice", mSubheadingStyle);
      doc.Add(para);

      para = new Paragraph(
        "This document was created with the trial version of TechWriter.  " +
        "This notice is removed once a valid license is purchased.  " +
        "Visit www.vendor.example for purchase options.", mNormalStyle);
      doc.Add(para);
    }

    /// <summary>
    /// Needs the license, settings and input, plus a valid file name. It writes
    /// OutputFolder\FileName and removes the temporary folder at the end, including when an
    /// exception is thrown.
    /// </summary>
    public override void Publish(TechWriterLicense license, ISettings settings, 
      string input, SortedDictionary<string, string> textMap, string imageFolder)
    {
      if (license == null)
        throw new ArgumentNullException("license");
      if (settings == null)
        throw new ArgumentNullException("settings");
      if (input == null)
        throw new ArgumentNullException("input");
      if (!Output.IsFileNameValid(this.FileName))
        throw new ApplicationException("The output file name contains invalid characters.");

      string tempFolder = null;
      FileStream outStream = null;

      // Stored before anything else so the rendering methods can read the text map.
      mTextMap = textMap;

      try
      {
        // Create a temp folder to transform the Docbook to RTF compatible
        // XML.
        FontFactory.RegisterDirectories();
        // GetTempFileName creates a uniquely named file, which is deleted and recreated as a
        // directory so the transform output has a private folder.
        tempFolder = Path.GetTempFileName();
        File.Delete(tempFolder);
        Directory.CreateDirectory(tempFolder);

        // Transform Docbook to RTF compatible XML.
        Output.Transform(input, "GenerateRtf.xslt", tempFolder + "\\techwriter.xml", null);

        mImagePath = imageFolder;
        mLicense = license;

        // Load the RTF document.
        Document doc = new Document();
        outStream = new FileStream(this.OutputFolder + "\\" + this.FileName, FileMode.Create, FileAccess.Write);
        RtfWriter2 writer = RtfWriter2.GetInstance(doc, outStream);
        // Styles must be registered with the writer before Open so they appear in the RTF
        // stylesheet; the first three heading styles are the library's built-in ones, so only
        // Heading 4 is added from that array.
        writer.GetDocumentSettings().RegisterParagraphStyle(mListStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mExampleStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mSubheadingStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mTableCellStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mTableStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mFooterStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mFooterRightStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mTitleStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mTocTitleStyle);
        writer.GetDocumentSettings().RegisterParagraphStyle(mHeadingStyles[3]);
        for (int i = 0; i < mTocStyles.Length; i++)
        {
          writer.GetDocumentSettings().RegisterParagraphStyle(mTocStyles[i]);
        }

        doc.Open();
        doc.SetPageSize(PageSize.Letter);
        doc.SetMargins(54, 54, 54, 54);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(tempFolder + "\\techwriter.xml");

        XmlNode title = xmlDoc.SelectSingleNode("d:article/d:titleabbrev", mNsMgr);

        // Footer is a borderless two-column table spanning the full width, with the abbreviated
        // article title in the 90 column and the page number field right-aligned in the 10 column.
        Table footerTable = new Table(2);
        footerTable.Border = 0;
        footerTable.DefaultCellBorder = 0;
        footerTable.Width = 100;

        Paragraph left;
        if (title != null)
          left = new Paragraph(title.InnerText, mFooterStyle);
        else
          left = new Paragraph(String.Empty, mFooterStyle);

        footerTable.SetWidths(new int[] { 90, 10 });
        footerTable.AddCell(new Cell(left));

        Paragraph right = new Paragraph("x", mFooterRightStyle);
        right.Clear();
        RtfPageNumber pageNumber = new RtfPageNumber();
        right.Add(pageNumber);
        footerTable.AddCell(new Cell(right));


        RtfHeaderFooterGroup footerGroup = new RtfHeaderFooterGroup();
        // An empty paragraph is set for all pages, then the footer table for left and right pages.
        footerGroup.SetHeaderFooter(new RtfHeaderFooter(new Paragraph(String.Empty, mNormalStyle)), RtfHeaderFooter.DISPLAY_ALL_PAGES);
        footerGroup.SetHeaderFooter(new RtfHeaderFooter(footerTable), RtfHeaderFooter.DISPLAY_LEFT_PAGES);
        footerGroup.SetHeaderFooter(new RtfHeaderFooter(footerTable), RtfHeaderFooter.DISPLAY_RIGHT_PAGES);
        doc.Footer = footerGroup;

        // An article with inline sections is treated as a single quick-start topic rendered at
        // depth 0; otherwise each top-level topic section is rendered at depth 1, and the first
        // one's title is used for the header and title page.
        XmlNode quickStart = xmlDoc.SelectSingleNode("d:article[d:section[@role='inline']]", mNsMgr);

        XmlNode topic;
        if (quickStart != null)
        {
          topic = quickStart.SelectSingleNode("d:title", mNsMgr);
        }
        else
        {
          topic = xmlDoc.SelectSingleNode("d:article/d:section[@role='topic']/d:title", mNsMgr);
        }
        left = new Paragraph(topic.InnerText, mNormalStyle);

        RtfHeaderFooterGroup headerGroup = new RtfHeaderFooterGroup();
        headerGroup.SetHeaderFooter(new RtfHeaderFooter(new Paragraph(String.Empty, mNormalStyle)), RtfHeaderFooter.DISPLAY_ALL_PAGES);
        headerGroup.SetHeaderFooter(new RtfHeaderFooter(left), RtfHeaderFooter.DISPLAY_LEFT_PAGES);
        headerGroup.SetHeaderFooter(new RtfHeaderFooter(left), RtfHeaderFooter.DISPLAY_RIGHT_PAGES);
        doc.Header = headerGroup;

        // Skip space at top of title page
        for (int i = 0; i < 12; i++)
        {
          doc.Add(new Paragraph("", mSubheadingStyle));
        }

        // Add title to first page
        left = new Paragraph(topic.InnerText, mTitleStyle);
        left.Alignment = Element.ALIGN_RIGHT;
        doc.Add(left);

        // Add table of contents
        if (this.IncludeToc)
        {
          doc.NewPage();

          left = new Paragraph(mTextMap["ReferenceTableOfContents"], mTocTitleStyle);
          doc.Add(left);

          Paragraph toc = new Paragraph("x", mNormalStyle);
          toc.Clear();
          // Inserts a table-of-contents field whose placeholder text shows until the user updates
          // the field in the word processor.
          RtfTableOfContents tocField = new RtfTableOfContents("Right-click here and select \"Update Field\" to see the table of contents.");
          toc.Add(tocField);
          doc.Add(toc);
        }

        if (quickStart != null)
        {
          RenderTopic(doc, quickStart, 0);
        }
        else
        {
          XmlNodeList sections = xmlDoc.SelectNodes("d:article/d:section[@role='topic']", mNsMgr);
          foreach (XmlNode section in sections)
          {
            RenderTopic(doc, section, 1);
          }
        }

        // Closing the document writes the RTF output to the stream before the finally block closes
        // it.
        doc.Close();
      }
      catch (FileNotFoundException)
      {
        // Nothing wrong with that
        throw;
      }
      catch (IOException ioe)
      {
        // Common problem of people having the output file open
        throw new ApplicationException("TechWriter was unable to create the Word/RTF output file due to the following system error:\n\n" + ioe.Message + "\n\n" +
          "This problem is usually caused by having the document open in your word processor. Please close your word processor and try the build again.");
      }
      finally
      {
        if (outStream != null)
        {
          outStream.Close();
        }

        // Delete temp folder although an exception might have occurred.
        if (tempFolder != null)
        {
          // Deletes the temporary folder and the transformed XML recursively.
          Directory.Delete(tempFolder, true);
        }
      }
    }
  }
}
