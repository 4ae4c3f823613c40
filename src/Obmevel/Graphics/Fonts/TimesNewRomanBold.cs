/*
 * Every TimesNewRomanBold, at any size, hands Font the stream of the one Resource that the static
 * constructor creates before the first instance exists.
 */
namespace Obmevel.Graphics.Fonts
{
    public partial class TimesNewRomanBold : Font, IResource
    {
        private static Resource _resource;
        public TimesNewRomanBold(float size)
            : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get { return "TimesNewRomanBold"; }
        }

        static TimesNewRomanBold()
        {
            _resource = new Resource();
        }
    }
}
