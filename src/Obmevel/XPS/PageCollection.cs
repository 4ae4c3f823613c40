/*
 * Plain list of XPS pages with no added behavior.
 */
using System.Collections.Generic;

namespace Obmevel.XPS
{
	internal class PageCollection:List<Page>
	{
		public PageCollection()
		{
		}
	}
}
