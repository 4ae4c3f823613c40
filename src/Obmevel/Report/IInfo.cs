/*
 * Document metadata: string fields such as title and author, creation and modification times, and
 * AddProperty for custom name and value pairs.
 */
using System;

namespace Obmevel.Report
{
    public interface IInfo
    {
        string Title { get; set; }
        string Subject { get; set; }
        string Author { get; set; }
        string Manager { get; set; }
        string Company { get; set; }
        string Copyright { get; set; }
        string Category { get; set; }
        string Keywords { get; set; }
        string Comments { get; set; }
        string Creator { get; set; }
        DateTime Created { get; set; }
        DateTime Modified { get; set; }

        void AddProperty(string name, string value);
    }
}
