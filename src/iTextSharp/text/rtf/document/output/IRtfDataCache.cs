using System.IO;


namespace iTextSharp.text.rtf.document.output
{
	/**
	* This interface defines data caches used in the RtfWriter.
	*/
	public interface IRtfDataCache
	{
		/**
		* Gets an OutputStream to write data to.
		*
		* @return OutputStream to write to.
		*/
		Stream GetOutputStream();

		/**
		* Copies the data from this cache to the stream passed.
		*
		* @param target The Stream to copy the data to.
		*/
		void WriteTo(Stream target);
	}
}
