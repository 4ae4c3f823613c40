/*
 * Holds PDF export settings: document info, encryption passwords and permissions, viewer window
 * options and output color space. The nested objects are exposed through getter-only properties,
 * so callers change settings on the returned objects instead of replacing them.
 */
using System;


namespace Obmevel.Report.Preferences.PDF
{
	public enum AuthorType
	{
		Author,
		Manager,
		Company
	}


	public enum ColorSpace
	{
		Gray,
		RGB,
		CMYK
	}


	public interface IEncryptor
	{
		IPassword Password { get;}
		IPermissions Permissions { get;}
	};


	public interface IInfo
	{
		AuthorType AuthorType { get; set;}
		Boolean ShowCreator { get; set;}
	};


	public interface IPassword
	{
		String Owner { get; set;}
		String User { get; set;}
	};


	public interface IPermissions
	{
		Boolean Add { get; set;}
		Boolean Copy { get; set;}
		Boolean Modify { get; set;}
		Boolean Print { get; set;}
	};


	public interface IPreferences
	{
		IInfo Info { get;}
		IEncryptor Encryptor { get;}
		IViewer Viewer { get;}
		/// <summary>
		/// ColorSpace is the only value set directly on this object; every other setting sits one
		/// level down in Info, Encryptor or Viewer.
		/// </summary>
		ColorSpace ColorSpace { get; set;}
	};


	public interface IViewer
	{
		Boolean HideToolbar { get; set;}
		Boolean HideMenubar { get; set;}
		Boolean HideWindowUI { get; set;}
		Boolean FitWindow { get; set;}
		Boolean CenterWindow { get; set;}
		Boolean DisplayDocTitle { get; set;}
	};

};
