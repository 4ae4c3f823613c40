using System;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace NMatrix.Schematron
{
	#region Exceptions
	/// <summary>
	/// An exception that gets thrown when a malformed schema is found.
	/// </summary>
	[Serializable]
	public class BadSchemaException : ApplicationException
	{
		/// <summary>Creates a new BadSchemaException</summary>
		public BadSchemaException() : base()
		{
		}

		/// <summary>Creates a new BadSchemaException with a message describing the problem</summary>
		public BadSchemaException(string message) : base(message)
		{
		}

		/// <summary>Re-creates a serialized BadSchemaException </summary>
		protected BadSchemaException(SerializationInfo info, StreamingContext context) :
			base(info,context)
		{}
		
		/// <summary>Create a BadSchemaException to wrap another, lower-level exception.</summary>
		public BadSchemaException(string message, Exception innerException) :
			base(message, innerException)
		{}
	}
	#endregion	
}
