/*
 * Carries an unexpected failure of a background task to the user interface thread, where it
 * reaches the program's handler for unhandled exceptions.
 */
using System;

namespace Jaltetor.TechWriter.Common
{
	public class BackgroundException : Exception
	{
		public BackgroundException( Exception innerException ) : base( innerException.Message, innerException )
		{
		}
	}
}
