// Stand-in for the COM interface mshtml.HTMLAnchorElement (the HTML document object model of
// Internet Explorer), which has no COM here: the one call the program makes on a link.
namespace mshtml
{
    public interface HTMLAnchorElement
    {
        void click();
    }
}
