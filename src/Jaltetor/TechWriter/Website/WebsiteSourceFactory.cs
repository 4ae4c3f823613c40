/*
 * Keeps the registry of website source types and creates source providers from them. The registry
 * is built once, during static initialization, and holds a single entry for generic HTML or
 * scripted sites with an icon read from an embedded resource. WebsiteProject reads this registry
 * to build its XML serialization overrides.
 */
using System;
using System.Reflection; 
using System.Collections.Generic;
using Jaltetor.TechWriter.Common;

namespace Jaltetor.TechWriter.Website
{
	public class WebsiteSourceFactory
	{
        /// <summary>
        /// Built by the static initializer before first use. GetSourceTypes hands out this same
        /// dictionary, so any caller change affects every later reader.
        /// </summary>
        private static Dictionary<string, SourceType> mSourceTypes = InitializeTypes();

        private static Dictionary<string, SourceType> InitializeTypes()
        {
            Dictionary<string, SourceType> sourceTypes = new Dictionary<string, SourceType>();

            // HTML
            SourceType sourceType = new SourceType();
            sourceType.Name = "Basic Website";
            sourceType.Description = "Static HTML or dynamically scripted website.";
            sourceType.Model = "Website";
            sourceType.ProviderType = typeof(GenericSource);
            sourceType.Tag = "WebsiteSource";
            LoadIcon(sourceType, "GenericSource.png");
            // The entry is keyed by sourceType.Id, not by Name or Tag.
            sourceTypes.Add(sourceType.Id, sourceType);

            return sourceTypes;
        }

        /// <summary>
        /// Reads the named icon from the assembly's embedded resources under the
        /// "Jaltetor.TechWriter.Website.Icons." prefix. If the resource is missing, the stream is
        /// null, the Bitmap constructor rejects it, and static initialization of the factory fails.
        /// </summary>
        private static void LoadIcon(SourceType sourceType, string iconFile)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            System.IO.Stream stream = assembly.GetManifestResourceStream("Jaltetor.TechWriter.Website.Icons." + iconFile);

            sourceType.Icon = new System.Drawing.Bitmap(stream);
        }

        public static Dictionary<string, SourceType> GetSourceTypes()
        {

            return mSourceTypes;
        }

        /// <summary>
        /// Creates a provider through the type's public parameterless constructor. It returns null
        /// when no such constructor exists, or when the created object is not a Source.
        /// </summary>
        public static Source CreateSourceProvider(SourceType sourceType)
        {
            ConstructorInfo info = sourceType.ProviderType.GetConstructor(Type.EmptyTypes);
            if (info != null)
            {
                Source source = info.Invoke(null) as Source;

                return source;
            }
            else
                return null;
        }
	}
}
