/*
 * A hyperlink carried by text units: the reference is "Page:n[,y]" or "Page:n,x,y", the Id of a
 * report element, or any other string, which is an external URI.
 */
namespace Obmevel.Report.Text
{
	public class Hyperlink
	{
		private string _reference;

		public Hyperlink(string reference)
		{
			_reference = reference;
		}

		public string Reference
		{
			get { return _reference; }
		}
	}
}
