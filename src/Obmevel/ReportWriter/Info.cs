using System;


namespace Obmevel.ReportWriter
{
	static class Info
	{ 
		public const String Company = "Obmevel Technologies";
		public const String Product = "Obmevel Report Writer";
		public const String Version = "9.6.359";
		public const String Copyright = "© 2003-2010 Obmevel Technologies, Canada.";
	}
};
