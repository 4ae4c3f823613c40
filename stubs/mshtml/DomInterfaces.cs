// Stand-in declarations for the missing parts of Microsoft's MSHTML COM interop assembly (Microsoft.mshtml),
// whose pieces are in src/mshtml. The document and DOM node interfaces that the program reads a loaded
// page through (GenericSource casts the browser's DomDocument to IHTMLDocument3, HtmlUtility walks IHTMLDOMNode).
// Declarations only, with just the members the program calls; the browser stand-in in stubs/browser implements them.

namespace mshtml
{
    public interface IHTMLElement
    {
    }

    public interface IHTMLDocument3
    {
        IHTMLElement documentElement { get; }
    }

    public interface IHTMLDOMNode
    {
        int nodeType { get; }
        string nodeName { get; }
        object nodeValue { get; }
        object attributes { get; }
        IHTMLDOMNode firstChild { get; }
        IHTMLDOMNode nextSibling { get; }
    }

    public interface IHTMLAttributeCollection
    {
        int length { get; }
        object item(ref object name);
    }

    public interface IHTMLDOMAttribute
    {
        string nodeName { get; }
        object nodeValue { get; }
        bool specified { get; }
    }
}
