namespace Jaltetor.TechWriter.Common
{
	/// <remarks>
	/// Encapsulates an HTML parse error
	/// </remarks>
	public class HtmlParseError 
	{	
		private HtmlParseErrorCode _code;
		private int _line;
		private int _linePosition;
		private int _streamPosition;
		private string _sourceText;
		private string _reason;
		
		/// <summary>
		/// Initializes a parse error object.
		/// </summary>
		internal HtmlParseError(HtmlParseErrorCode code, int line, int linePosition, int streamPosition, string sourceText, string reason)
		{
			_code = code;
			_line = line;
			_linePosition = linePosition;
			_streamPosition = streamPosition;
			_sourceText = sourceText;
			_reason = reason;
		}
		
		/// <summary>
		/// Returns the offending error code.
		/// </summary>
		public HtmlParseErrorCode Code
		{
			get { return _code; }
		}

		/// <summary>
		/// Returns the offending line number (1 based).
		/// </summary>
		public int Line
		{
			get { return _line; }
		}

		/// <summary>
		/// Returns the offending line position (1 based).
		/// </summary>
		public int LinePosition
		{
			get { return _linePosition; }
		}

		/// <summary>
		/// Returns the offending position in the whole stream (absolute).
		/// </summary>
		public int StreamPosition
		{
			get { return _streamPosition; }
		}

		/// <summary>
		/// Returns the offending source text at position.
		/// </summary>
		public string SourceText
		{
			get { return _sourceText;}
		}

		/// <summary>
		/// Returns the error reason intent.
		/// </summary>
		public string Reason
		{
			get { return _reason; }
		}
	}
}
