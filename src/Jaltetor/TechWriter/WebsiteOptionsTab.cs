/*
 * A settings tab of checkboxes, grouped into six boxes, that switch individual output items on or
 * off for a website project. Bind ties each checkbox's Checked state to a same-named boolean
 * property on the project, so a click writes the new value straight into the project. Each click
 * then climbs the parent controls to the MainForm and tells it the project changed. The tab's
 * starting width, box width and right-column position are recorded once, and every resize splits
 * the width change evenly between the left and right columns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter
{
	/// <summary>
	/// A user control derived from OptionsTab. It holds no option values itself; the bound project
	/// object stores them.
	/// </summary>
	public class WebsiteOptionsTab : OptionsTab
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		#region Designer Generated Code

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Six group boxes form two columns: website and page options on the left at x=3, and style
		/// sheet, image, media and script options on the right at x=332.
		/// </summary>
		private System.Windows.Forms.GroupBox mScriptOptionBox;
		private System.Windows.Forms.CheckBox mIncludeScriptComments;
		private System.Windows.Forms.GroupBox mMediaOptionBox;
		private System.Windows.Forms.CheckBox mIncludeMediaComments;
		private System.Windows.Forms.GroupBox mImageOptionBox;
		private System.Windows.Forms.CheckBox mIncludeImageComments;
		private System.Windows.Forms.GroupBox mStyleSheetOptionBox;
		private System.Windows.Forms.CheckBox mIncludeStyleSheetRemarks;
		private System.Windows.Forms.CheckBox mIncludeStyleSheetLastModified;
		private System.Windows.Forms.CheckBox mIncludeStyleSheetComments;
		private System.Windows.Forms.CheckBox mIncludeMediaType;
		private System.Windows.Forms.CheckBox mIncludeStyleSheetFileLength;
		private System.Windows.Forms.GroupBox mPageOptionBox;
		private System.Windows.Forms.CheckBox mIncludePageComments;
		private System.Windows.Forms.CheckBox mIncludePageScreenshot;
		private System.Windows.Forms.CheckBox mIncludePageTitle;
		private System.Windows.Forms.CheckBox mIncludePageAuthor;
		private System.Windows.Forms.GroupBox mServiceOptionBox;
		private System.Windows.Forms.CheckBox mIncludeHomePage;
		private System.Windows.Forms.CheckBox mIncludeWebsiteDomain;
		private System.Windows.Forms.CheckBox mIncludeScriptReferences;

		private System.Windows.Forms.CheckBox mIncludeMediaReferences;
		private System.Windows.Forms.CheckBox mIncludeImageThumbnail;
		private System.Windows.Forms.CheckBox mIncludeScriptRemarks;
		private System.Windows.Forms.CheckBox mIncludeMediaRemarks;
		private System.Windows.Forms.CheckBox mIncludeImageRemarks;
		private System.Windows.Forms.CheckBox mIncludePageRemarks;
		private System.Windows.Forms.CheckBox mIncludeWebsiteRemarks;
		private System.Windows.Forms.CheckBox mIncludeWebsiteComments;
		private System.Windows.Forms.CheckBox mIncludePageFileLength;
		private System.Windows.Forms.CheckBox mIncludePageLastModified;
		private System.Windows.Forms.CheckBox mIncludePageMetaTags;
		private System.Windows.Forms.CheckBox mIncludePageKeywords;
		private System.Windows.Forms.CheckBox mIncludeImageFileLength;
		private System.Windows.Forms.CheckBox mIncludeImageLastModified;
		private System.Windows.Forms.CheckBox mIncludeImageReferences;
		private System.Windows.Forms.CheckBox mIncludeImageType;
		private System.Windows.Forms.CheckBox mIncludeMediaFileLength;
		private System.Windows.Forms.CheckBox mIncludeMediaLastModified;
		private System.Windows.Forms.CheckBox mIncludeScriptFileLength;
		private System.Windows.Forms.CheckBox mIncludeScriptLastModified;
		private System.Windows.Forms.CheckBox mIncludeScriptLanguage;
		private System.Windows.Forms.CheckBox mIncludeStyleSheetReferences;
		private System.Windows.Forms.CheckBox mIncludePageReferences;
		private System.Windows.Forms.CheckBox mIncludePageScripts;
		private System.Windows.Forms.CheckBox mIncludePageExternalLinks;
		private System.Windows.Forms.CheckBox mIncludePageInternalLinks;
		private System.Windows.Forms.CheckBox mIncludePageMedia;
		private System.Windows.Forms.CheckBox mIncludePageStyleSheets;
		private System.Windows.Forms.CheckBox mIncludePageImages;
		#endregion

		/// <summary>
		/// Disposes the designer container when there is one. The base Control.Dispose then
		/// disposes the child controls held in Controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds every box and checkbox inside a SuspendLayout/ResumeLayout pair and routes every
		/// checkbox Click to OnOptionClick. The Layout and Resize handlers are attached last, after
		/// the tab's own Size is set.
		/// </summary>
		private void InitializeComponent()
		{
			this.mScriptOptionBox = new System.Windows.Forms.GroupBox();
			this.mIncludeScriptFileLength = new System.Windows.Forms.CheckBox();
			this.mIncludeScriptLastModified = new System.Windows.Forms.CheckBox();
			this.mIncludeScriptRemarks = new System.Windows.Forms.CheckBox();
			this.mIncludeScriptReferences = new System.Windows.Forms.CheckBox();
			this.mIncludeScriptLanguage = new System.Windows.Forms.CheckBox();
			this.mIncludeScriptComments = new System.Windows.Forms.CheckBox();
			this.mMediaOptionBox = new System.Windows.Forms.GroupBox();
			this.mIncludeMediaFileLength = new System.Windows.Forms.CheckBox();
			this.mIncludeMediaLastModified = new System.Windows.Forms.CheckBox();
			this.mIncludeMediaRemarks = new System.Windows.Forms.CheckBox();
			this.mIncludeMediaReferences = new System.Windows.Forms.CheckBox();
			this.mIncludeMediaType = new System.Windows.Forms.CheckBox();
			this.mIncludeMediaComments = new System.Windows.Forms.CheckBox();
			this.mImageOptionBox = new System.Windows.Forms.GroupBox();
			this.mIncludeImageReferences = new System.Windows.Forms.CheckBox();
			this.mIncludeImageType = new System.Windows.Forms.CheckBox();
			this.mIncludeImageFileLength = new System.Windows.Forms.CheckBox();
			this.mIncludeImageLastModified = new System.Windows.Forms.CheckBox();
			this.mIncludeImageRemarks = new System.Windows.Forms.CheckBox();
			this.mIncludeImageThumbnail = new System.Windows.Forms.CheckBox();
			this.mIncludeImageComments = new System.Windows.Forms.CheckBox();
			this.mStyleSheetOptionBox = new System.Windows.Forms.GroupBox();
			this.mIncludeStyleSheetReferences = new System.Windows.Forms.CheckBox();
			this.mIncludeStyleSheetFileLength = new System.Windows.Forms.CheckBox();
			this.mIncludeStyleSheetRemarks = new System.Windows.Forms.CheckBox();
			this.mIncludeStyleSheetLastModified = new System.Windows.Forms.CheckBox();
			this.mIncludeStyleSheetComments = new System.Windows.Forms.CheckBox();
			this.mPageOptionBox = new System.Windows.Forms.GroupBox();
			this.mIncludePageScripts = new System.Windows.Forms.CheckBox();
			this.mIncludePageExternalLinks = new System.Windows.Forms.CheckBox();
			this.mIncludePageInternalLinks = new System.Windows.Forms.CheckBox();
			this.mIncludePageMedia = new System.Windows.Forms.CheckBox();
			this.mIncludePageStyleSheets = new System.Windows.Forms.CheckBox();
			this.mIncludePageImages = new System.Windows.Forms.CheckBox();
			this.mIncludePageReferences = new System.Windows.Forms.CheckBox();
			this.mIncludePageMetaTags = new System.Windows.Forms.CheckBox();
			this.mIncludePageKeywords = new System.Windows.Forms.CheckBox();
			this.mIncludePageFileLength = new System.Windows.Forms.CheckBox();
			this.mIncludePageLastModified = new System.Windows.Forms.CheckBox();
			this.mIncludePageRemarks = new System.Windows.Forms.CheckBox();
			this.mIncludePageAuthor = new System.Windows.Forms.CheckBox();
			this.mIncludePageScreenshot = new System.Windows.Forms.CheckBox();
			this.mIncludePageTitle = new System.Windows.Forms.CheckBox();
			this.mIncludePageComments = new System.Windows.Forms.CheckBox();
			this.mServiceOptionBox = new System.Windows.Forms.GroupBox();
			this.mIncludeWebsiteComments = new System.Windows.Forms.CheckBox();
			this.mIncludeWebsiteRemarks = new System.Windows.Forms.CheckBox();
			this.mIncludeHomePage = new System.Windows.Forms.CheckBox();
			this.mIncludeWebsiteDomain = new System.Windows.Forms.CheckBox();
			this.mScriptOptionBox.SuspendLayout();
			this.mMediaOptionBox.SuspendLayout();
			this.mImageOptionBox.SuspendLayout();
			this.mStyleSheetOptionBox.SuspendLayout();
			this.mPageOptionBox.SuspendLayout();
			this.mServiceOptionBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mScriptOptionBox
			//
			this.mScriptOptionBox.Controls.Add(this.mIncludeScriptFileLength);
			this.mScriptOptionBox.Controls.Add(this.mIncludeScriptLastModified);
			this.mScriptOptionBox.Controls.Add(this.mIncludeScriptRemarks);
			this.mScriptOptionBox.Controls.Add(this.mIncludeScriptReferences);
			this.mScriptOptionBox.Controls.Add(this.mIncludeScriptLanguage);
			this.mScriptOptionBox.Controls.Add(this.mIncludeScriptComments);
			this.mScriptOptionBox.Location = new System.Drawing.Point(332, 302);
			this.mScriptOptionBox.Name = "mScriptOptionBox";
			this.mScriptOptionBox.Size = new System.Drawing.Size(321, 89);
			this.mScriptOptionBox.TabIndex = 10;
			this.mScriptOptionBox.TabStop = false;
			this.mScriptOptionBox.Text = "Script Options";
			// 
			// mIncludeScriptFileLength
			//
			this.mIncludeScriptFileLength.AutoSize = true;
			this.mIncludeScriptFileLength.Location = new System.Drawing.Point(170, 39);
			this.mIncludeScriptFileLength.Name = "mIncludeScriptFileLength";
			this.mIncludeScriptFileLength.Size = new System.Drawing.Size(98, 17);
			this.mIncludeScriptFileLength.TabIndex = 21;
			this.mIncludeScriptFileLength.Text = "Include file size";
			this.mIncludeScriptFileLength.UseVisualStyleBackColor = true;
			this.mIncludeScriptFileLength.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeScriptLastModified
			//
			this.mIncludeScriptLastModified.AutoSize = true;
			this.mIncludeScriptLastModified.Location = new System.Drawing.Point(6, 39);
			this.mIncludeScriptLastModified.Name = "mIncludeScriptLastModified";
			this.mIncludeScriptLastModified.Size = new System.Drawing.Size(146, 17);
			this.mIncludeScriptLastModified.TabIndex = 20;
			this.mIncludeScriptLastModified.Text = "Include last modified date";
			this.mIncludeScriptLastModified.UseVisualStyleBackColor = true;
			this.mIncludeScriptLastModified.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeScriptRemarks
			//
			this.mIncludeScriptRemarks.AutoSize = true;
			this.mIncludeScriptRemarks.Location = new System.Drawing.Point(170, 17);
			this.mIncludeScriptRemarks.Name = "mIncludeScriptRemarks";
			this.mIncludeScriptRemarks.Size = new System.Drawing.Size(101, 17);
			this.mIncludeScriptRemarks.TabIndex = 13;
			this.mIncludeScriptRemarks.Text = "Include remarks";
			this.mIncludeScriptRemarks.UseVisualStyleBackColor = true;
			this.mIncludeScriptRemarks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeScriptReferences
			//
			this.mIncludeScriptReferences.AutoSize = true;
			this.mIncludeScriptReferences.Location = new System.Drawing.Point(170, 62);
			this.mIncludeScriptReferences.Name = "mIncludeScriptReferences";
			this.mIncludeScriptReferences.Size = new System.Drawing.Size(114, 17);
			this.mIncludeScriptReferences.TabIndex = 6;
			this.mIncludeScriptReferences.Text = "Include references";
			this.mIncludeScriptReferences.UseVisualStyleBackColor = true;
			this.mIncludeScriptReferences.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeScriptLanguage
			//
			this.mIncludeScriptLanguage.AutoSize = true;
			this.mIncludeScriptLanguage.Location = new System.Drawing.Point(6, 62);
			this.mIncludeScriptLanguage.Name = "mIncludeScriptLanguage";
			this.mIncludeScriptLanguage.Size = new System.Drawing.Size(136, 17);
			this.mIncludeScriptLanguage.TabIndex = 3;
			this.mIncludeScriptLanguage.Text = "Include script language";
			this.mIncludeScriptLanguage.UseVisualStyleBackColor = true;
			this.mIncludeScriptLanguage.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeScriptComments
			//
			this.mIncludeScriptComments.AutoSize = true;
			this.mIncludeScriptComments.Location = new System.Drawing.Point(6, 17);
			this.mIncludeScriptComments.Name = "mIncludeScriptComments";
			this.mIncludeScriptComments.Size = new System.Drawing.Size(148, 17);
			this.mIncludeScriptComments.TabIndex = 1;
			this.mIncludeScriptComments.Text = "Include script descriptions";
			this.mIncludeScriptComments.UseVisualStyleBackColor = true;
			this.mIncludeScriptComments.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mMediaOptionBox
			//
			this.mMediaOptionBox.Controls.Add(this.mIncludeMediaFileLength);
			this.mMediaOptionBox.Controls.Add(this.mIncludeMediaLastModified);
			this.mMediaOptionBox.Controls.Add(this.mIncludeMediaRemarks);
			this.mMediaOptionBox.Controls.Add(this.mIncludeMediaReferences);
			this.mMediaOptionBox.Controls.Add(this.mIncludeMediaType);
			this.mMediaOptionBox.Controls.Add(this.mIncludeMediaComments);
			this.mMediaOptionBox.Location = new System.Drawing.Point(332, 208);
			this.mMediaOptionBox.Name = "mMediaOptionBox";
			this.mMediaOptionBox.Size = new System.Drawing.Size(321, 88);
			this.mMediaOptionBox.TabIndex = 13;
			this.mMediaOptionBox.TabStop = false;
			this.mMediaOptionBox.Text = "Embedded Media Options";
			// 
			// mIncludeMediaFileLength
			//
			this.mIncludeMediaFileLength.AutoSize = true;
			this.mIncludeMediaFileLength.Location = new System.Drawing.Point(170, 39);
			this.mIncludeMediaFileLength.Name = "mIncludeMediaFileLength";
			this.mIncludeMediaFileLength.Size = new System.Drawing.Size(98, 17);
			this.mIncludeMediaFileLength.TabIndex = 19;
			this.mIncludeMediaFileLength.Text = "Include file size";
			this.mIncludeMediaFileLength.UseVisualStyleBackColor = true;
			this.mIncludeMediaFileLength.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeMediaLastModified
			//
			this.mIncludeMediaLastModified.AutoSize = true;
			this.mIncludeMediaLastModified.Location = new System.Drawing.Point(6, 39);
			this.mIncludeMediaLastModified.Name = "mIncludeMediaLastModified";
			this.mIncludeMediaLastModified.Size = new System.Drawing.Size(146, 17);
			this.mIncludeMediaLastModified.TabIndex = 18;
			this.mIncludeMediaLastModified.Text = "Include last modified date";
			this.mIncludeMediaLastModified.UseVisualStyleBackColor = true;
			this.mIncludeMediaLastModified.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeMediaRemarks
			//
			this.mIncludeMediaRemarks.AutoSize = true;
			this.mIncludeMediaRemarks.Location = new System.Drawing.Point(170, 16);
			this.mIncludeMediaRemarks.Name = "mIncludeMediaRemarks";
			this.mIncludeMediaRemarks.Size = new System.Drawing.Size(101, 17);
			this.mIncludeMediaRemarks.TabIndex = 13;
			this.mIncludeMediaRemarks.Text = "Include remarks";
			this.mIncludeMediaRemarks.UseVisualStyleBackColor = true;
			this.mIncludeMediaRemarks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeMediaReferences
			//
			this.mIncludeMediaReferences.AutoSize = true;
			this.mIncludeMediaReferences.Location = new System.Drawing.Point(170, 62);
			this.mIncludeMediaReferences.Name = "mIncludeMediaReferences";
			this.mIncludeMediaReferences.Size = new System.Drawing.Size(114, 17);
			this.mIncludeMediaReferences.TabIndex = 8;
			this.mIncludeMediaReferences.Text = "Include references";
			this.mIncludeMediaReferences.UseVisualStyleBackColor = true;
			this.mIncludeMediaReferences.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeMediaType
			//
			this.mIncludeMediaType.AutoSize = true;
			this.mIncludeMediaType.Location = new System.Drawing.Point(6, 62);
			this.mIncludeMediaType.Name = "mIncludeMediaType";
			this.mIncludeMediaType.Size = new System.Drawing.Size(115, 17);
			this.mIncludeMediaType.TabIndex = 4;
			this.mIncludeMediaType.Text = "Include media type";
			this.mIncludeMediaType.UseVisualStyleBackColor = true;
			this.mIncludeMediaType.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeMediaComments
			//
			this.mIncludeMediaComments.AutoSize = true;
			this.mIncludeMediaComments.Location = new System.Drawing.Point(6, 17);
			this.mIncludeMediaComments.Name = "mIncludeMediaComments";
			this.mIncludeMediaComments.Size = new System.Drawing.Size(151, 17);
			this.mIncludeMediaComments.TabIndex = 1;
			this.mIncludeMediaComments.Text = "Include media descriptions";
			this.mIncludeMediaComments.UseVisualStyleBackColor = true;
			this.mIncludeMediaComments.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mImageOptionBox
			//
			this.mImageOptionBox.Controls.Add(this.mIncludeImageReferences);
			this.mImageOptionBox.Controls.Add(this.mIncludeImageType);
			this.mImageOptionBox.Controls.Add(this.mIncludeImageFileLength);
			this.mImageOptionBox.Controls.Add(this.mIncludeImageLastModified);
			this.mImageOptionBox.Controls.Add(this.mIncludeImageRemarks);
			this.mImageOptionBox.Controls.Add(this.mIncludeImageThumbnail);
			this.mImageOptionBox.Controls.Add(this.mIncludeImageComments);
			this.mImageOptionBox.Location = new System.Drawing.Point(332, 94);
			this.mImageOptionBox.Name = "mImageOptionBox";
			this.mImageOptionBox.Size = new System.Drawing.Size(321, 108);
			this.mImageOptionBox.TabIndex = 12;
			this.mImageOptionBox.TabStop = false;
			this.mImageOptionBox.Text = "Image Options";
			// 
			// mIncludeImageReferences
			//
			this.mIncludeImageReferences.AutoSize = true;
			this.mIncludeImageReferences.Location = new System.Drawing.Point(6, 86);
			this.mIncludeImageReferences.Name = "mIncludeImageReferences";
			this.mIncludeImageReferences.Size = new System.Drawing.Size(114, 17);
			this.mIncludeImageReferences.TabIndex = 21;
			this.mIncludeImageReferences.Text = "Include references";
			this.mIncludeImageReferences.UseVisualStyleBackColor = true;
			this.mIncludeImageReferences.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeImageType
			//
			this.mIncludeImageType.AutoSize = true;
			this.mIncludeImageType.Location = new System.Drawing.Point(6, 40);
			this.mIncludeImageType.Name = "mIncludeImageType";
			this.mIncludeImageType.Size = new System.Drawing.Size(124, 17);
			this.mIncludeImageType.TabIndex = 20;
			this.mIncludeImageType.Text = "Include image format";
			this.mIncludeImageType.UseVisualStyleBackColor = true;
			this.mIncludeImageType.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeImageFileLength
			//
			this.mIncludeImageFileLength.AutoSize = true;
			this.mIncludeImageFileLength.Location = new System.Drawing.Point(170, 63);
			this.mIncludeImageFileLength.Name = "mIncludeImageFileLength";
			this.mIncludeImageFileLength.Size = new System.Drawing.Size(98, 17);
			this.mIncludeImageFileLength.TabIndex = 17;
			this.mIncludeImageFileLength.Text = "Include file size";
			this.mIncludeImageFileLength.UseVisualStyleBackColor = true;
			this.mIncludeImageFileLength.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeImageLastModified
			//
			this.mIncludeImageLastModified.AutoSize = true;
			this.mIncludeImageLastModified.Location = new System.Drawing.Point(6, 63);
			this.mIncludeImageLastModified.Name = "mIncludeImageLastModified";
			this.mIncludeImageLastModified.Size = new System.Drawing.Size(146, 17);
			this.mIncludeImageLastModified.TabIndex = 16;
			this.mIncludeImageLastModified.Text = "Include last modified date";
			this.mIncludeImageLastModified.UseVisualStyleBackColor = true;
			this.mIncludeImageLastModified.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeImageRemarks
			//
			this.mIncludeImageRemarks.AutoSize = true;
			this.mIncludeImageRemarks.Location = new System.Drawing.Point(170, 17);
			this.mIncludeImageRemarks.Name = "mIncludeImageRemarks";
			this.mIncludeImageRemarks.Size = new System.Drawing.Size(101, 17);
			this.mIncludeImageRemarks.TabIndex = 13;
			this.mIncludeImageRemarks.Text = "Include remarks";
			this.mIncludeImageRemarks.UseVisualStyleBackColor = true;
			this.mIncludeImageRemarks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeImageThumbnail
			//
			this.mIncludeImageThumbnail.AutoSize = true;
			this.mIncludeImageThumbnail.Location = new System.Drawing.Point(170, 40);
			this.mIncludeImageThumbnail.Name = "mIncludeImageThumbnail";
			this.mIncludeImageThumbnail.Size = new System.Drawing.Size(109, 17);
			this.mIncludeImageThumbnail.TabIndex = 5;
			this.mIncludeImageThumbnail.Text = "Include thumbnail";
			this.mIncludeImageThumbnail.UseVisualStyleBackColor = true;
			this.mIncludeImageThumbnail.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeImageComments
			//
			this.mIncludeImageComments.AutoSize = true;
			this.mIncludeImageComments.Location = new System.Drawing.Point(6, 17);
			this.mIncludeImageComments.Name = "mIncludeImageComments";
			this.mIncludeImageComments.Size = new System.Drawing.Size(151, 17);
			this.mIncludeImageComments.TabIndex = 1;
			this.mIncludeImageComments.Text = "Include image descriptions";
			this.mIncludeImageComments.UseVisualStyleBackColor = true;
			this.mIncludeImageComments.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mStyleSheetOptionBox
			//
			this.mStyleSheetOptionBox.Controls.Add(this.mIncludeStyleSheetReferences);
			this.mStyleSheetOptionBox.Controls.Add(this.mIncludeStyleSheetFileLength);
			this.mStyleSheetOptionBox.Controls.Add(this.mIncludeStyleSheetRemarks);
			this.mStyleSheetOptionBox.Controls.Add(this.mIncludeStyleSheetLastModified);
			this.mStyleSheetOptionBox.Controls.Add(this.mIncludeStyleSheetComments);
			this.mStyleSheetOptionBox.Location = new System.Drawing.Point(332, 3);
			this.mStyleSheetOptionBox.Name = "mStyleSheetOptionBox";
			this.mStyleSheetOptionBox.Size = new System.Drawing.Size(321, 85);
			this.mStyleSheetOptionBox.TabIndex = 11;
			this.mStyleSheetOptionBox.TabStop = false;
			this.mStyleSheetOptionBox.Text = "Style Sheet Options";
			// 
			// mIncludeStyleSheetReferences
			//
			this.mIncludeStyleSheetReferences.AutoSize = true;
			this.mIncludeStyleSheetReferences.Location = new System.Drawing.Point(6, 63);
			this.mIncludeStyleSheetReferences.Name = "mIncludeStyleSheetReferences";
			this.mIncludeStyleSheetReferences.Size = new System.Drawing.Size(114, 17);
			this.mIncludeStyleSheetReferences.TabIndex = 9;
			this.mIncludeStyleSheetReferences.Text = "Include references";
			this.mIncludeStyleSheetReferences.UseVisualStyleBackColor = true;
			this.mIncludeStyleSheetReferences.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeStyleSheetFileLength
			//
			this.mIncludeStyleSheetFileLength.AutoSize = true;
			this.mIncludeStyleSheetFileLength.Location = new System.Drawing.Point(170, 40);
			this.mIncludeStyleSheetFileLength.Name = "mIncludeStyleSheetFileLength";
			this.mIncludeStyleSheetFileLength.Size = new System.Drawing.Size(98, 17);
			this.mIncludeStyleSheetFileLength.TabIndex = 4;
			this.mIncludeStyleSheetFileLength.Text = "Include file size";
			this.mIncludeStyleSheetFileLength.UseVisualStyleBackColor = true;
			this.mIncludeStyleSheetFileLength.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeStyleSheetRemarks
			//
			this.mIncludeStyleSheetRemarks.AutoSize = true;
			this.mIncludeStyleSheetRemarks.Location = new System.Drawing.Point(170, 17);
			this.mIncludeStyleSheetRemarks.Name = "mIncludeStyleSheetRemarks";
			this.mIncludeStyleSheetRemarks.Size = new System.Drawing.Size(101, 17);
			this.mIncludeStyleSheetRemarks.TabIndex = 3;
			this.mIncludeStyleSheetRemarks.Text = "Include remarks";
			this.mIncludeStyleSheetRemarks.UseVisualStyleBackColor = true;
			this.mIncludeStyleSheetRemarks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeStyleSheetLastModified
			//
			this.mIncludeStyleSheetLastModified.AutoSize = true;
			this.mIncludeStyleSheetLastModified.Location = new System.Drawing.Point(6, 40);
			this.mIncludeStyleSheetLastModified.Name = "mIncludeStyleSheetLastModified";
			this.mIncludeStyleSheetLastModified.Size = new System.Drawing.Size(146, 17);
			this.mIncludeStyleSheetLastModified.TabIndex = 2;
			this.mIncludeStyleSheetLastModified.Text = "Include last modified date";
			this.mIncludeStyleSheetLastModified.UseVisualStyleBackColor = true;
			this.mIncludeStyleSheetLastModified.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeStyleSheetComments
			//
			this.mIncludeStyleSheetComments.AutoSize = true;
			this.mIncludeStyleSheetComments.Location = new System.Drawing.Point(6, 17);
			this.mIncludeStyleSheetComments.Name = "mIncludeStyleSheetComments";
			this.mIncludeStyleSheetComments.Size = new System.Drawing.Size(149, 17);
			this.mIncludeStyleSheetComments.TabIndex = 1;
			this.mIncludeStyleSheetComments.Text = "Include sheet descriptions";
			this.mIncludeStyleSheetComments.UseVisualStyleBackColor = true;
			this.mIncludeStyleSheetComments.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mPageOptionBox
			//
			this.mPageOptionBox.Controls.Add(this.mIncludePageScripts);
			this.mPageOptionBox.Controls.Add(this.mIncludePageExternalLinks);
			this.mPageOptionBox.Controls.Add(this.mIncludePageInternalLinks);
			this.mPageOptionBox.Controls.Add(this.mIncludePageMedia);
			this.mPageOptionBox.Controls.Add(this.mIncludePageStyleSheets);
			this.mPageOptionBox.Controls.Add(this.mIncludePageImages);
			this.mPageOptionBox.Controls.Add(this.mIncludePageReferences);
			this.mPageOptionBox.Controls.Add(this.mIncludePageMetaTags);
			this.mPageOptionBox.Controls.Add(this.mIncludePageKeywords);
			this.mPageOptionBox.Controls.Add(this.mIncludePageFileLength);
			this.mPageOptionBox.Controls.Add(this.mIncludePageLastModified);
			this.mPageOptionBox.Controls.Add(this.mIncludePageRemarks);
			this.mPageOptionBox.Controls.Add(this.mIncludePageAuthor);
			this.mPageOptionBox.Controls.Add(this.mIncludePageScreenshot);
			this.mPageOptionBox.Controls.Add(this.mIncludePageTitle);
			this.mPageOptionBox.Controls.Add(this.mIncludePageComments);
			this.mPageOptionBox.Location = new System.Drawing.Point(3, 94);
			this.mPageOptionBox.Name = "mPageOptionBox";
			this.mPageOptionBox.Size = new System.Drawing.Size(323, 202);
			this.mPageOptionBox.TabIndex = 14;
			this.mPageOptionBox.TabStop = false;
			this.mPageOptionBox.Text = "Web Page Options";
			// 
			// mIncludePageScripts
			//
			this.mIncludePageScripts.AutoSize = true;
			this.mIncludePageScripts.Location = new System.Drawing.Point(6, 179);
			this.mIncludePageScripts.Name = "mIncludePageScripts";
			this.mIncludePageScripts.Size = new System.Drawing.Size(94, 17);
			this.mIncludePageScripts.TabIndex = 29;
			this.mIncludePageScripts.Text = "Include scripts";
			this.mIncludePageScripts.UseVisualStyleBackColor = true;
			this.mIncludePageScripts.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageExternalLinks
			//
			this.mIncludePageExternalLinks.AutoSize = true;
			this.mIncludePageExternalLinks.Location = new System.Drawing.Point(170, 132);
			this.mIncludePageExternalLinks.Name = "mIncludePageExternalLinks";
			this.mIncludePageExternalLinks.Size = new System.Drawing.Size(125, 17);
			this.mIncludePageExternalLinks.TabIndex = 27;
			this.mIncludePageExternalLinks.Text = "Include external links";
			this.mIncludePageExternalLinks.UseVisualStyleBackColor = true;
			this.mIncludePageExternalLinks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageInternalLinks
			//
			this.mIncludePageInternalLinks.AutoSize = true;
			this.mIncludePageInternalLinks.Location = new System.Drawing.Point(170, 109);
			this.mIncludePageInternalLinks.Name = "mIncludePageInternalLinks";
			this.mIncludePageInternalLinks.Size = new System.Drawing.Size(122, 17);
			this.mIncludePageInternalLinks.TabIndex = 26;
			this.mIncludePageInternalLinks.Text = "Include internal links";
			this.mIncludePageInternalLinks.UseVisualStyleBackColor = true;
			this.mIncludePageInternalLinks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageMedia
			//
			this.mIncludePageMedia.AutoSize = true;
			this.mIncludePageMedia.Location = new System.Drawing.Point(6, 156);
			this.mIncludePageMedia.Name = "mIncludePageMedia";
			this.mIncludePageMedia.Size = new System.Drawing.Size(145, 17);
			this.mIncludePageMedia.TabIndex = 25;
			this.mIncludePageMedia.Text = "Include embedded media";
			this.mIncludePageMedia.UseVisualStyleBackColor = true;
			this.mIncludePageMedia.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageStyleSheets
			//
			this.mIncludePageStyleSheets.AutoSize = true;
			this.mIncludePageStyleSheets.Location = new System.Drawing.Point(6, 132);
			this.mIncludePageStyleSheets.Name = "mIncludePageStyleSheets";
			this.mIncludePageStyleSheets.Size = new System.Drawing.Size(119, 17);
			this.mIncludePageStyleSheets.TabIndex = 24;
			this.mIncludePageStyleSheets.Text = "Include style sheets";
			this.mIncludePageStyleSheets.UseVisualStyleBackColor = true;
			this.mIncludePageStyleSheets.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageImages
			//
			this.mIncludePageImages.AutoSize = true;
			this.mIncludePageImages.Location = new System.Drawing.Point(6, 109);
			this.mIncludePageImages.Name = "mIncludePageImages";
			this.mIncludePageImages.Size = new System.Drawing.Size(97, 17);
			this.mIncludePageImages.TabIndex = 23;
			this.mIncludePageImages.Text = "Include images";
			this.mIncludePageImages.UseVisualStyleBackColor = true;
			this.mIncludePageImages.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageReferences
			//
			this.mIncludePageReferences.AutoSize = true;
			this.mIncludePageReferences.Location = new System.Drawing.Point(170, 179);
			this.mIncludePageReferences.Name = "mIncludePageReferences";
			this.mIncludePageReferences.Size = new System.Drawing.Size(114, 17);
			this.mIncludePageReferences.TabIndex = 22;
			this.mIncludePageReferences.Text = "Include references";
			this.mIncludePageReferences.UseVisualStyleBackColor = true;
			this.mIncludePageReferences.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageMetaTags
			//
			this.mIncludePageMetaTags.AutoSize = true;
			this.mIncludePageMetaTags.Location = new System.Drawing.Point(170, 156);
			this.mIncludePageMetaTags.Name = "mIncludePageMetaTags";
			this.mIncludePageMetaTags.Size = new System.Drawing.Size(110, 17);
			this.mIncludePageMetaTags.TabIndex = 17;
			this.mIncludePageMetaTags.Text = "Include meta tags";
			this.mIncludePageMetaTags.UseVisualStyleBackColor = true;
			this.mIncludePageMetaTags.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageKeywords
			//
			this.mIncludePageKeywords.AutoSize = true;
			this.mIncludePageKeywords.Location = new System.Drawing.Point(170, 86);
			this.mIncludePageKeywords.Name = "mIncludePageKeywords";
			this.mIncludePageKeywords.Size = new System.Drawing.Size(109, 17);
			this.mIncludePageKeywords.TabIndex = 16;
			this.mIncludePageKeywords.Text = "Include keywords";
			this.mIncludePageKeywords.UseVisualStyleBackColor = true;
			this.mIncludePageKeywords.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageFileLength
			//
			this.mIncludePageFileLength.AutoSize = true;
			this.mIncludePageFileLength.Location = new System.Drawing.Point(170, 63);
			this.mIncludePageFileLength.Name = "mIncludePageFileLength";
			this.mIncludePageFileLength.Size = new System.Drawing.Size(98, 17);
			this.mIncludePageFileLength.TabIndex = 15;
			this.mIncludePageFileLength.Text = "Include file size";
			this.mIncludePageFileLength.UseVisualStyleBackColor = true;
			this.mIncludePageFileLength.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageLastModified
			//
			this.mIncludePageLastModified.AutoSize = true;
			this.mIncludePageLastModified.Location = new System.Drawing.Point(6, 63);
			this.mIncludePageLastModified.Name = "mIncludePageLastModified";
			this.mIncludePageLastModified.Size = new System.Drawing.Size(146, 17);
			this.mIncludePageLastModified.TabIndex = 14;
			this.mIncludePageLastModified.Text = "Include last modified date";
			this.mIncludePageLastModified.UseVisualStyleBackColor = true;
			this.mIncludePageLastModified.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageRemarks
			//
			this.mIncludePageRemarks.AutoSize = true;
			this.mIncludePageRemarks.Location = new System.Drawing.Point(170, 17);
			this.mIncludePageRemarks.Name = "mIncludePageRemarks";
			this.mIncludePageRemarks.Size = new System.Drawing.Size(101, 17);
			this.mIncludePageRemarks.TabIndex = 13;
			this.mIncludePageRemarks.Text = "Include remarks";
			this.mIncludePageRemarks.UseVisualStyleBackColor = true;
			this.mIncludePageRemarks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageAuthor
			//
			this.mIncludePageAuthor.AutoSize = true;
			this.mIncludePageAuthor.Location = new System.Drawing.Point(6, 86);
			this.mIncludePageAuthor.Name = "mIncludePageAuthor";
			this.mIncludePageAuthor.Size = new System.Drawing.Size(94, 17);
			this.mIncludePageAuthor.TabIndex = 4;
			this.mIncludePageAuthor.Text = "Include author";
			this.mIncludePageAuthor.UseVisualStyleBackColor = true;
			this.mIncludePageAuthor.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageScreenshot
			//
			this.mIncludePageScreenshot.AutoSize = true;
			this.mIncludePageScreenshot.Location = new System.Drawing.Point(170, 40);
			this.mIncludePageScreenshot.Name = "mIncludePageScreenshot";
			this.mIncludePageScreenshot.Size = new System.Drawing.Size(116, 17);
			this.mIncludePageScreenshot.TabIndex = 3;
			this.mIncludePageScreenshot.Text = "Include screenshot";
			this.mIncludePageScreenshot.UseVisualStyleBackColor = true;
			this.mIncludePageScreenshot.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageTitle
			//
			this.mIncludePageTitle.AutoSize = true;
			this.mIncludePageTitle.Location = new System.Drawing.Point(6, 40);
			this.mIncludePageTitle.Name = "mIncludePageTitle";
			this.mIncludePageTitle.Size = new System.Drawing.Size(107, 17);
			this.mIncludePageTitle.TabIndex = 2;
			this.mIncludePageTitle.Text = "Include page title";
			this.mIncludePageTitle.UseVisualStyleBackColor = true;
			this.mIncludePageTitle.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludePageComments
			//
			this.mIncludePageComments.AutoSize = true;
			this.mIncludePageComments.Location = new System.Drawing.Point(6, 17);
			this.mIncludePageComments.Name = "mIncludePageComments";
			this.mIncludePageComments.Size = new System.Drawing.Size(147, 17);
			this.mIncludePageComments.TabIndex = 1;
			this.mIncludePageComments.Text = "Include page descriptions";
			this.mIncludePageComments.UseVisualStyleBackColor = true;
			this.mIncludePageComments.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mServiceOptionBox
			//
			this.mServiceOptionBox.Controls.Add(this.mIncludeWebsiteComments);
			this.mServiceOptionBox.Controls.Add(this.mIncludeWebsiteRemarks);
			this.mServiceOptionBox.Controls.Add(this.mIncludeHomePage);
			this.mServiceOptionBox.Controls.Add(this.mIncludeWebsiteDomain);
			this.mServiceOptionBox.Location = new System.Drawing.Point(3, 3);
			this.mServiceOptionBox.Name = "mServiceOptionBox";
			this.mServiceOptionBox.Size = new System.Drawing.Size(323, 85);
			this.mServiceOptionBox.TabIndex = 15;
			this.mServiceOptionBox.TabStop = false;
			this.mServiceOptionBox.Text = "Website Options";
			// 
			// mIncludeWebsiteComments
			//
			this.mIncludeWebsiteComments.AutoSize = true;
			this.mIncludeWebsiteComments.Location = new System.Drawing.Point(6, 17);
			this.mIncludeWebsiteComments.Name = "mIncludeWebsiteComments";
			this.mIncludeWebsiteComments.Size = new System.Drawing.Size(159, 17);
			this.mIncludeWebsiteComments.TabIndex = 14;
			this.mIncludeWebsiteComments.Text = "Include website descriptions";
			this.mIncludeWebsiteComments.UseVisualStyleBackColor = true;
			this.mIncludeWebsiteComments.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeWebsiteRemarks
			//
			this.mIncludeWebsiteRemarks.AutoSize = true;
			this.mIncludeWebsiteRemarks.Location = new System.Drawing.Point(170, 17);
			this.mIncludeWebsiteRemarks.Name = "mIncludeWebsiteRemarks";
			this.mIncludeWebsiteRemarks.Size = new System.Drawing.Size(101, 17);
			this.mIncludeWebsiteRemarks.TabIndex = 13;
			this.mIncludeWebsiteRemarks.Text = "Include remarks";
			this.mIncludeWebsiteRemarks.UseVisualStyleBackColor = true;
			this.mIncludeWebsiteRemarks.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeHomePage
			//
			this.mIncludeHomePage.AutoSize = true;
			this.mIncludeHomePage.Location = new System.Drawing.Point(170, 40);
			this.mIncludeHomePage.Name = "mIncludeHomePage";
			this.mIncludeHomePage.Size = new System.Drawing.Size(117, 17);
			this.mIncludeHomePage.TabIndex = 4;
			this.mIncludeHomePage.Text = "Include home page";
			this.mIncludeHomePage.UseVisualStyleBackColor = true;
			this.mIncludeHomePage.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// mIncludeWebsiteDomain
			//
			this.mIncludeWebsiteDomain.AutoSize = true;
			this.mIncludeWebsiteDomain.Location = new System.Drawing.Point(6, 40);
			this.mIncludeWebsiteDomain.Name = "mIncludeWebsiteDomain";
			this.mIncludeWebsiteDomain.Size = new System.Drawing.Size(137, 17);
			this.mIncludeWebsiteDomain.TabIndex = 1;
			this.mIncludeWebsiteDomain.Text = "Include website domain";
			this.mIncludeWebsiteDomain.UseVisualStyleBackColor = true;
			this.mIncludeWebsiteDomain.Click += new System.EventHandler(this.OnOptionClick);
			// 
			// WebsiteOptionsTab
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mServiceOptionBox);
			this.Controls.Add(this.mPageOptionBox);
			this.Controls.Add(this.mStyleSheetOptionBox);
			this.Controls.Add(this.mMediaOptionBox);
			this.Controls.Add(this.mImageOptionBox);
			this.Controls.Add(this.mScriptOptionBox);
			this.Name = "WebsiteOptionsTab";
			this.Size = new System.Drawing.Size(656, 475);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.WebServiceOptionsTab_Layout);
			this.Resize += new System.EventHandler(this.OptionsTab_Resize);
			this.mScriptOptionBox.ResumeLayout(false);
			this.mScriptOptionBox.PerformLayout();
			this.mMediaOptionBox.ResumeLayout(false);
			this.mMediaOptionBox.PerformLayout();
			this.mImageOptionBox.ResumeLayout(false);
			this.mImageOptionBox.PerformLayout();
			this.mStyleSheetOptionBox.ResumeLayout(false);
			this.mStyleSheetOptionBox.PerformLayout();
			this.mPageOptionBox.ResumeLayout(false);
			this.mPageOptionBox.PerformLayout();
			this.mServiceOptionBox.ResumeLayout(false);
			this.mServiceOptionBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Member Variables

		/// <summary>
		/// Zero means the layout baseline has not been captured yet. Resize does nothing until it
		/// is set.
		/// </summary>
		private int mOriginalTabWidth;
		/// <summary>
		/// One baseline width serves all six boxes, read from the script box (321 at design size).
		/// </summary>
		private int mOriginalBoxWidth;
		/// <summary>
		/// The right column's starting Left, read from the media box (332 at design size).
		/// </summary>
		private int mOriginalBoxLeft;
		/// <summary>
		/// Null when Bind receives settings that are not a WebsiteProject, because the cast uses
		/// "as".
		/// </summary>
		private Website.WebsiteProject mProject;

		#endregion

		#region Constructor

		public WebsiteOptionsTab()
		{
			InitializeComponent();

			// Calls the layout handler directly, with a null argument, so the baseline comes from
			// the designer sizes before any resize can run.
			if ( mOriginalTabWidth == 0 )
			{
				WebServiceOptionsTab_Layout( this, null );
			}
		}

		#endregion

		#region Event Handlers

		private void OptionsTab_Resize(object sender, System.EventArgs e)
		{
			// Skips resizing until the baseline exists, so no width is computed against a zero
			// original.
			if ( mOriginalTabWidth != 0 )
			{
				// Example: the tab grows from 656 to 756, so change is 100 and each half is 50.
				// Boxes become 321+50=371 wide and the right column moves to 332+50=382. Integer
				// division truncates toward zero, so a change of 101 also gives 50, and -3 gives
				// -1.
				int change = Width - mOriginalTabWidth;

				mScriptOptionBox.Width = mOriginalBoxWidth + change / 2;
				mStyleSheetOptionBox.Width = mOriginalBoxWidth + change / 2;
				mImageOptionBox.Width = mOriginalBoxWidth + change / 2;
				mMediaOptionBox.Width = mOriginalBoxWidth + change / 2;
				mPageOptionBox.Width = mOriginalBoxWidth + change / 2;
				mServiceOptionBox.Width = mOriginalBoxWidth + change / 2;

				// Only the right-column boxes move. The left column keeps its Left and only
				// widens.
				mStyleSheetOptionBox.Left = mOriginalBoxLeft + change / 2;
				mImageOptionBox.Left = mOriginalBoxLeft + change / 2;
				mMediaOptionBox.Left = mOriginalBoxLeft + change / 2;
				mScriptOptionBox.Left = mOriginalBoxLeft + change / 2;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The project must expose every property name below as a bool, because bindings resolve
		/// members by name at run time. The home-page box binds to "IncludeWebsiteHomePage", which
		/// is not the checkbox field's name. Calling Bind again replaces every binding with the new
		/// source.
		/// </summary>
		public override void Bind( ISettings project )
		{
			mProject = project as Website.WebsiteProject;

			// Bind the fields to the settings properties.

			BindField( mIncludeWebsiteDomain, "Checked", mProject, "IncludeWebsiteDomain" );
			BindField( mIncludeHomePage, "Checked", mProject, "IncludeWebsiteHomePage" );
			BindField( mIncludeWebsiteComments, "Checked", mProject, "IncludeWebsiteComments" );
			BindField( mIncludeWebsiteRemarks, "Checked", mProject, "IncludeWebsiteRemarks" );

			BindField( mIncludePageComments, "Checked", mProject, "IncludePageComments" );
			BindField( mIncludePageTitle, "Checked", mProject, "IncludePageTitle" );
			BindField( mIncludePageScreenshot, "Checked", mProject, "IncludePageScreenshot" );
			BindField( mIncludePageLastModified, "Checked", mProject, "IncludePageLastModified" );
			BindField( mIncludePageAuthor, "Checked", mProject, "IncludePageAuthor" );
			BindField( mIncludePageKeywords, "Checked", mProject, "IncludePageKeywords" );
			BindField( mIncludePageMetaTags, "Checked", mProject, "IncludePageMetaTags" );
			BindField( mIncludePageFileLength, "Checked", mProject, "IncludePageFileLength" );
			BindField( mIncludePageRemarks, "Checked", mProject, "IncludePageRemarks" );
			BindField( mIncludePageReferences, "Checked", mProject, "IncludePageReferences" );
			BindField( mIncludePageImages, "Checked", mProject, "IncludePageImages" );
			BindField( mIncludePageMedia, "Checked", mProject, "IncludePageMedia" );
			BindField( mIncludePageStyleSheets, "Checked", mProject, "IncludePageStyleSheets" );
			BindField( mIncludePageScripts, "Checked", mProject, "IncludePageScripts" );
			BindField( mIncludePageInternalLinks, "Checked", mProject, "IncludePageInternalLinks" );
			BindField( mIncludePageExternalLinks, "Checked", mProject, "IncludePageExternalLinks" );

			BindField( mIncludeStyleSheetComments, "Checked", mProject, "IncludeStyleSheetComments" );
			BindField( mIncludeStyleSheetRemarks, "Checked", mProject, "IncludeStyleSheetRemarks" );
			BindField( mIncludeStyleSheetLastModified, "Checked", mProject, "IncludeStyleSheetLastModified" );
			BindField( mIncludeStyleSheetFileLength, "Checked", mProject, "IncludeStyleSheetFileLength" );
			BindField( mIncludeStyleSheetReferences, "Checked", mProject, "IncludeStyleSheetReferences" );

			BindField( mIncludeImageLastModified, "Checked", mProject, "IncludeImageLastModified" );
			BindField( mIncludeImageComments, "Checked", mProject, "IncludeImageComments" );
			BindField( mIncludeImageThumbnail, "Checked", mProject, "IncludeImageThumbnail" );
			BindField( mIncludeImageRemarks, "Checked", mProject, "IncludeImageRemarks" );
			BindField( mIncludeImageFileLength, "Checked", mProject, "IncludeImageFileLength" );
			BindField( mIncludeImageType, "Checked", mProject, "IncludeImageType" );
			BindField( mIncludeImageReferences, "Checked", mProject, "IncludeImageReferences" );

			BindField( mIncludeScriptComments, "Checked", mProject, "IncludeScriptComments" );
			BindField( mIncludeScriptRemarks, "Checked", mProject, "IncludeScriptRemarks" );
			BindField( mIncludeScriptLastModified, "Checked", mProject, "IncludeScriptLastModified" );
			BindField( mIncludeScriptFileLength, "Checked", mProject, "IncludeScriptFileLength" );
			BindField( mIncludeScriptLanguage, "Checked", mProject, "IncludeScriptLanguage" );
			BindField( mIncludeScriptReferences, "Checked", mProject, "IncludeScriptReferences" );

			BindField( mIncludeMediaType, "Checked", mProject, "IncludeMediaType" );
			BindField( mIncludeMediaRemarks, "Checked", mProject, "IncludeMediaRemarks" );
			BindField( mIncludeMediaLastModified, "Checked", mProject, "IncludeMediaLastModified" );
			BindField( mIncludeMediaComments, "Checked", mProject, "IncludeMediaComments" );
			BindField( mIncludeMediaFileLength, "Checked", mProject, "IncludeMediaFileLength" );
			BindField( mIncludeMediaReferences, "Checked", mProject, "IncludeMediaReferences" );
		}

		#endregion

		#region Utility Methods

		/// <summary>
		/// Clearing first lets Bind run repeatedly. WinForms throws if the same control property is
		/// bound twice. OnPropertyChanged pushes each Checked change into the source at once,
		/// instead of waiting for validation.
		/// </summary>
		private void BindField(Control control, string property, object source, string member)
		{
			control.DataBindings.Clear();
			control.DataBindings.Add( property, source, member, false, DataSourceUpdateMode.OnPropertyChanged );
		}

		/// <summary>
		/// Click fires after Checked has toggled, so the binding has already stored the value when
		/// the modified notice is sent.
		/// </summary>
		private void OnOptionClick(object sender, System.EventArgs e)
		{
			UpdateProject();
		}

		/// <summary>
		/// The tab must sit somewhere under a MainForm when clicked. The loop compares the exact
		/// type, so a subclass of MainForm does not stop it, and running out of parents leaves
		/// owner null.
		/// </summary>
		private void UpdateProject()
		{
			// Indicate that the project has been modified.

			Control owner = Parent;

			while ( owner.GetType() != typeof(MainForm) )
				owner = owner.Parent;

			( (MainForm) owner ).UpdateProject();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Records the baseline only on the first call, whether from the constructor or a real
		/// Layout event. Later layouts leave it unchanged, so resizes always measure against the
		/// original sizes.
		/// </summary>
		private void WebServiceOptionsTab_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			if ( mOriginalTabWidth == 0 )
			{
				mOriginalTabWidth = Width;
				mOriginalBoxWidth = mScriptOptionBox.Width;
				mOriginalBoxLeft = mMediaOptionBox.Left;
			}
		}

		#endregion
	}
}
