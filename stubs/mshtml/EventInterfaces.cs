// Stand-in declarations for the missing parts of Microsoft's MSHTML COM interop assembly (Microsoft.mshtml),
// whose pieces are in src/mshtml.
// The event object and the event interfaces named in the sink helpers' base lists.
// Declarations only.

namespace mshtml
{
    public interface HTMLAnchorEvents
    {
    }

    public interface HTMLButtonElementEvents
    {
    }

    public interface HTMLButtonElementEvents2
    {
    }

    public interface HTMLControlElementEvents
    {
    }

    public interface HTMLControlElementEvents2
    {
    }

    public interface HTMLElementEvents
    {
    }

    public interface HTMLElementEvents2
    {
    }

    public interface HTMLFormElementEvents
    {
    }

    public interface HTMLImgEvents
    {
    }

    public interface HTMLImgEvents2
    {
    }

    public interface HTMLInputImageEvents
    {
    }

    public interface HTMLInputTextElementEvents2
    {
    }

    public interface HTMLLabelEvents
    {
    }

    public interface HTMLLabelEvents2
    {
    }

    public interface HTMLLinkElementEvents
    {
    }

    public interface HTMLLinkElementEvents2
    {
    }

    public interface HTMLMarqueeElementEvents2
    {
    }

    public interface HTMLSelectElementEvents2
    {
    }

    public interface HTMLStyleElementEvents
    {
    }

    public interface HTMLTextContainerEvents
    {
    }

    public interface HTMLTextContainerEvents2
    {
    }

    public interface IHTMLEventObj
    {
    }
}
