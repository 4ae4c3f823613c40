/*
 * Wraps one laid-out report page so it can be drawn to any graphics target or published alone as a
 * PDF or XPS file. Publish builds a new one-page document in the chosen format and copies the
 * report's metadata and format-specific preferences into it. It then draws the laid-out page onto
 * the new page's graphics, flushes, and writes the document to the stream. The file-name overload
 * only opens a file and passes its stream to the stream overload. PageCollection is a plain list
 * of such pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Obmevel.Graphics;
using Obmevel.PDF;
using Obmevel.Utils;
using IGraphics = Obmevel.Graphics.IGraphics;
using Stream = System.IO.Stream;

namespace Obmevel.Report
{
    public partial class Report
    {
        private partial class Page : IPage
        {
            public Page (Report report, Projection.Page page)
            {
                // Keeps the report for its metadata and preferences and the laid-out page for its
                // size and drawing. Neither is checked for null here.
                _report = report;
                _page = page;
            }

            public void Draw (IGraphics graphics)
            {
                // Drawing goes straight to the laid-out page with no document setup. The caller
                // owns the graphics target and any flushing it needs.
                _page.Draw (graphics);
            }

            public void Publish (string fileName, FileFormat format)
            {
                if (fileName == null)
                {
                    throw new ArgumentNullException ("fileName");
                }

                // FileMode.Create makes a new file or truncates an existing one. The file is
                // closed here after the stream overload returns.
                FileStream fs = new FileStream (fileName, FileMode.Create);
                try
                {
                    Publish (fs, format);
                }
                finally
                {
                    fs.Close ();
                }
            }

            public void Publish (Stream stream, FileFormat format)
            {
                // The stream is written but not closed, so the caller keeps ownership of it. A
                // format other than PDF or XPS matches no case and writes nothing.
                if (stream == null)
                {
                    throw new ArgumentNullException ("stream");
                }

                switch (format)
                {
                case FileFormat.PDF:
                    {
                        Obmevel.PDF.Document doc = new Obmevel.PDF.Document ();

                        doc.Partial = true;

                        // Document metadata
                        doc.Info.Title = _report.Info.Title;
                        doc.Info.Subject = _report.Info.Subject;
                        doc.Info.Keywords = _report.Info.Keywords;

                        // Author type
                        switch (_report.Preferences.PDF.Info.AuthorType)
                        {
                        // Only the report field chosen by AuthorType becomes the PDF author. Any
                        // other value leaves the author unset.
                        case Obmevel.Report.Preferences.PDF.AuthorType.Author:
                            doc.Info.Author = _report.Info.Author;
                            break;

                        case Obmevel.Report.Preferences.PDF.AuthorType.Company:
                            doc.Info.Author = _report.Info.Company;
                            break;

                        case Obmevel.Report.Preferences.PDF.AuthorType.Manager:
                            doc.Info.Author = _report.Info.Manager;
                            break;
                        }

                        // The creator is copied only when ShowCreator is true. Otherwise the
                        // document keeps its own default.
                        if (_report.Preferences.PDF.Info.ShowCreator == true)
                        {
                            doc.Info.Creator = _report.Info.Creator;
                        }

                        doc.Info.Created = _report.Info.Created;
                        doc.Info.Modified = _report.Info.Modified;

                        // User properties
                        foreach (KeyValuePair<string, string> property in ((Obmevel.Report.Info)_report.Info).Properties)
                        {
                            // Every custom property of the report is copied with its key and value
                            // unchanged.
                            doc.Info.AddProperty (property.Key, property.Value);
                        }

                        // Color space of document
                        switch (_report.Preferences.PDF.ColorSpace)
                        {
                        // A preference outside these three cases leaves the document's default
                        // colour space in place.
                        case Obmevel.Report.Preferences.PDF.ColorSpace.Gray:
                            doc.ColorSpace = Obmevel.PDF.ColorSpace.Gray;
                            break;

                        case Obmevel.Report.Preferences.PDF.ColorSpace.RGB:
                            doc.ColorSpace = Obmevel.PDF.ColorSpace.RGB;
                            break;

                        case Obmevel.Report.Preferences.PDF.ColorSpace.CMYK:
                            doc.ColorSpace = Obmevel.PDF.ColorSpace.CMYK;
                            break;
                        }

                        // Both passwords and all four permission flags are copied as they stand,
                        // with no checks here.
                        doc.Owner = _report.Preferences.PDF.Encryptor.Password.Owner;
                        doc.User = _report.Preferences.PDF.Encryptor.Password.User;

                        doc.Permissions.Add = _report.Preferences.PDF.Encryptor.Permissions.Add;
                        doc.Permissions.Copy = _report.Preferences.PDF.Encryptor.Permissions.Copy;
                        doc.Permissions.Modify = _report.Preferences.PDF.Encryptor.Permissions.Modify;
                        doc.Permissions.Print = _report.Preferences.PDF.Encryptor.Permissions.Print;

                        // Preferences
                        doc.ViewerPreferences.HideToolbar = _report.Preferences.PDF.Viewer.HideToolbar;
                        doc.ViewerPreferences.HideMenubar = _report.Preferences.PDF.Viewer.HideMenubar;
                        doc.ViewerPreferences.HideWindowUI = _report.Preferences.PDF.Viewer.HideWindowUI;
                        doc.ViewerPreferences.FitWindow = _report.Preferences.PDF.Viewer.FitWindow;
                        doc.ViewerPreferences.CenterWindow = _report.Preferences.PDF.Viewer.CenterWindow;
                        doc.ViewerPreferences.DisplayDocTitle = _report.Preferences.PDF.Viewer.DisplayDocTitle;

                        // Page
                        Obmevel.PDF.Page page = doc.AddPage (_page.Width, _page.Height);
                        // The document gets exactly one page, sized from the laid-out page, so
                        // each Page publishes as a file of its own rather than as part of the
                        // whole report.
                        _page.Draw (page.Graphics);
                        // Flush runs after drawing and before Generate, so whatever the page
                        // graphics still hold is written out before the document is.
                        page.Graphics.Flush ();

                        // Отрисовка документа
                        doc.Generate (stream);
                        break;
                    }

                case FileFormat.XPS:
                    {
                        // The XPS branch also copies Category. It has no colour space, password,
                        // permission or viewer settings.
                        Obmevel.XPS.Document doc = new Obmevel.XPS.Document ();

                        doc.Partial = true;

                        // Document metadata
                        doc.Info.Category = _report.Info.Category;
                        doc.Info.Title = _report.Info.Title;
                        doc.Info.Subject = _report.Info.Subject;
                        doc.Info.Keywords = _report.Info.Keywords;

                        // Creator type
                        switch (_report.Preferences.XPS.Info.CreatorType)
                        {
                        // CreatorType chooses which report field becomes the XPS creator. There is
                        // no ShowCreator switch here, and an unmatched value leaves Creator unset.
                        case Obmevel.Report.Preferences.XPS.CreatorType.Creator:
                            doc.Info.Creator = _report.Info.Creator;
                            break;

                        case Obmevel.Report.Preferences.XPS.CreatorType.Author:
                            doc.Info.Creator = _report.Info.Author;
                            break;

                        case Obmevel.Report.Preferences.XPS.CreatorType.Company:
                            doc.Info.Creator = _report.Info.Company;
                            break;

                        case Obmevel.Report.Preferences.XPS.CreatorType.Manager:
                            doc.Info.Creator = _report.Info.Manager;
                            break;
                        }

                        doc.Info.Created = _report.Info.Created;
                        doc.Info.Modified = _report.Info.Modified;

                        // User properties
                        foreach (KeyValuePair<string, string> property in ((Obmevel.Report.Info)_report.Info).Properties)
                        {
                            doc.Info.AddProperty (property.Key, property.Value);
                        }

                        // Page
                        Obmevel.XPS.Page page = doc.AddPage (_page.Width, _page.Height);
                        // As in the PDF branch, drawing is followed by Flush before Generate
                        // writes the single page to the stream.
                        _page.Draw (page.Graphics);
                        page.Graphics.Flush ();

                        // Отрисовка документа
                        doc.Generate (stream);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds no members of its own. All list behaviour comes from List&lt;IPage&gt;, and the
        /// class also satisfies IPageCollection.
        /// </summary>
        private class PageCollection : List<IPage>, IPageCollection
        {
            public PageCollection () : base ()
            {
            }
        }
    }
}
