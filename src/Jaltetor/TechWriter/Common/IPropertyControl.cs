/*
 * Contract for a property-editor component that binds to a project and source, shows a heading and
 * summary, and validates.
 */
using System;
using System.ComponentModel;

namespace Jaltetor.TechWriter.Common
{
	public interface IPropertyControl : IDisposable, IComponent
	{
		bool IsValid(bool suppressMessages);
		string Heading { get; }
		string Summary { get; }
		void Bind(ISettings project, Source source);
	}
}
