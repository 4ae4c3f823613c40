/*
 * Defines a documentation project and extends IDescribable with its path, output location, author,
 * version, language, sources, outputs, annotations and image cache. A project can be written to an
 * XmlWriter, saved to a path, loaded, upgraded and closed. IsDirty is settable by callers, so it
 * is up to them to keep it in step with edits. Building always takes a license, either with no
 * output name and no result, or with a named output and a bool result.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Jaltetor.TechWriter.Common
{
	public interface ISettings : IDescribable
	{
		// project path (root folder of all source folders)
		string Path { get; set; }
		string Footer { get; set; }
		string Author { get; set; }
		string OutputPath { get; set; }
		double Version { get; set; }
		bool IsDirty { get; set; }
		bool OmitDocumentSummary { get; set; }
		bool MarkMissingDescriptions { get; set; }
		bool UseAdvancedFilters { get; set; }
		List<Source> Sources { get; set; }
		List<Output> Outputs { get; set; }
		List<Annotation> Annotations { get; set; }
		string Language { get; set; }				// language code, ex: "en-us"
		ImageCache ImageCache { get; set; }
		List<string> ImageGroups { get; set; }

		void Serialize(XmlWriter writer);

		void Save(string path);

		void Close();

		void Build(TechWriterLicense license, bool view);
		bool Build(TechWriterLicense license, string outputName, bool view);

		void Load();		

		void Upgrade();
		SortedDictionary<string, string> GetLanguageText(string customFile);
		}
}
