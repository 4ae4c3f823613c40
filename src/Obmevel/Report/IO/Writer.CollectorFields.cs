/*
 * Fields of the report writer's resource collector: the fonts, images, metafiles and styles met
 * while visiting the report, in order, with the Id each is written under.
 */
using System.Collections.Generic;

namespace Obmevel.Report.IO
{
	internal partial class Writer
	{
		private Collector _collector;

		private partial class Collector
		{
			private Dictionary<Graphics.Font, string> _fontIds;
			private Dictionary<Graphics.Image, string> _imageIds;
			private Dictionary<Graphics.Metafile, string> _metafileIds;
			private Dictionary<Text.Style, string> _styleIds;
			private List<Graphics.Font> _fonts;
			private List<Graphics.Image> _images;
			private List<Graphics.Metafile> _metafiles;
			private List<Text.Style> _styles;
		}
	}
}
