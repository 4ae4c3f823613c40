/*
 * Publishes documentation as an XPS file by running the input through an XSLT stylesheet into a
 * report layout and rendering that layout with Obmevel Report. The four Include flags and the
 * license type become stylesheet parameters, so they must be set before Publish is called. Publish
 * works in a unique temporary folder, which is always removed afterwards. Memory and file-access
 * failures are rethrown as ApplicationException messages meant for the user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Xsl;
using Obmevel.Report;

namespace Jaltetor.TechWriter.Common
{
public class XpsOutput : Output
{
	/// <summary>
	/// Chains to the default constructor so the Include defaults also apply here.
	/// </summary>
	public XpsOutput(string name, string fileName) : this()
	{
		if (name == null) {
			throw new ArgumentNullException("name");
		}

		if (fileName == null) {
			throw new ArgumentNullException("fileName");
		}

		Name = name;
		// Keeps only the bare file name and forces the extension, so "C:\docs\manual.pdf" becomes
		// "manual.xps".
		FileName = Path.GetFileNameWithoutExtension(fileName) + ".xps";
	}

    private bool mIncludeIndex;
    private bool mIncludeToc;
    private bool mIncludeBookmarks;
    /// <summary>
    /// Borders default to on here, while the other three flags are switched on in the default
    /// constructor.
    /// </summary>
    private bool mIncludeTableCellBorders = true;

	public XpsOutput()
	{
		IncludeIndex = true;
		IncludeToc = true;
		IncludeBookmarks = true;
	}

    public bool IncludeBookmarks
    {
        get
        {
            return mIncludeBookmarks;
        }
            
        set
        {
            mIncludeBookmarks = value;
        }
    }

    public bool IncludeIndex
    {
        get
        {
            return mIncludeIndex;
        }
            
        set
        {
            mIncludeIndex = value;
        }
    }

    public bool IncludeToc
    {
    	get
			{
            return mIncludeToc;
			}

    	set
			{
            mIncludeToc = value;
			}
    	}

    public bool IncludeTableCellBorders
    {
    	get
			{
            return mIncludeTableCellBorders;
			}

    	set
			{
            mIncludeTableCellBorders = value;
			}
    	}

		public override string FileName
		{
			get
			{
				return base.FileName;
			}

			set
			{
				base.FileName = value;
			}
		}

	public override Control PropertyControl
	{
		get
		{
			// A new XpsGroup is built on every access, bound to this instance.
			return new XpsGroup(this);
		}
	}

	public override void Publish(TechWriterLicense license, ISettings settings, string input, SortedDictionary<string, string> textMap, string imageFolder)
	{
		if (license == null) {
			throw new ArgumentNullException("license");
		}

		if (settings == null) {
			throw new ArgumentNullException("settings");
		}

		if (input == null) {
			throw new ArgumentNullException("input");
		}

		if (IsFileNameValid(FileName) == false) {
			throw new ApplicationException("The output file name contains invalid characters.");
		}

		string folder = null;
	    Stream inputStream = null;
		Report report = null;

		try {
			// GetTempFileName creates an empty file with a unique name; deleting it and creating a
			// directory with that name gives a private working folder.
			folder = Path.GetTempFileName();
			File.Delete(folder);
			Directory.CreateDirectory(folder);

			XsltArgumentList args = new XsltArgumentList();
			args.AddParam("includeIndex", "", IncludeIndex);
			args.AddParam("includeToc", "", IncludeToc);
			args.AddParam("includeBookmarks", "", IncludeBookmarks);
			args.AddParam("includeTableCellBorders", "", IncludeTableCellBorders);
			args.AddParam("imageFolder", "", imageFolder);
			// Beta licenses are treated like trial licenses, so both produce marked output.
			args.AddParam("license", "", (license.LicenseType == LicenseType.Trial || license.LicenseType == LicenseType.Beta) ? "trial" : "full");

			if (textMap != null) {
				// When a map is supplied it must contain all three keys, or the indexer throws
				// KeyNotFoundException.
				args.AddParam("tocText", "", textMap["ReferenceTableOfContents"]);
				args.AddParam("indexText", "", textMap["ReferenceIndex"]);
				args.AddParam("overviewText", "", textMap["ReferenceOverview"]);
			}

			// The stylesheet writes the layout into the temporary folder, which the report then
			// loads from there.
			Transform(input, "GeneratePdf.xslt", folder + "\\techwriter.xml", args);

			report = new Report();
			report.Load(folder + "\\techwriter.xml");
			report.Publish(OutputFolder + "\\" + FileName, FileFormat.XPS);
		}
		catch (OutOfMemoryException) {
			throw new ApplicationException("TechWriter was unable to create the XPS output due to insufficient memory. Either increase the amount of RAM on the system or try a different output type.");
		}
        catch (FileNotFoundException)
        {
            // FileNotFoundException derives from IOException, so this catch must stay before the
            // next one to keep it from being reported as a viewer lock.
            throw;
        }
		catch (IOException ex) {
			throw new ApplicationException("TechWriter was unable to create the XPS output file due to the following system error:\n\n" + ex.Message + "\n\nThis problem is usually caused by having the XPS open for viewing. Please close your XPS reader and try the build again.");
		}
		finally {
			if (inputStream != null) {
				inputStream.Close();
			}

			if (folder != null) {
				try {
					// A failed cleanup is ignored so it cannot hide the result or exception of the
					// publish step.
					Directory.Delete(folder, true);
				}
				catch (IOException) {}
			}
		}
	}
}
}
