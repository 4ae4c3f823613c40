/*
 * Carries a failure of a source's worker thread back to the thread that waited for it, as a
 * DataException whose message is the failure's own.
 */
using System;
using System.Data;

namespace Jaltetor.TechWriter.Common
{
	public class ThreadException : DataException
	{
		public ThreadException( Exception innerException ) : base( innerException.Message, innerException )
		{
		}
	}
}
