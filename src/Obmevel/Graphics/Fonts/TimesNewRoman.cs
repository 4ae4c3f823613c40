/*
 * One Resource, created by the static constructor, backs all TimesNewRoman instances: each
 * constructor forwards that single stream together with its own size to Font.
 */
namespace Obmevel.Graphics.Fonts
{
    /// <summary>
    /// Times New Roman - Linear, Regular Normal.
    /// </summary>

    public partial class TimesNewRoman : Font, IResource
    {
        private static Resource _resource;
        static TimesNewRoman()
        {
            _resource = new Resource();
        }

        public TimesNewRoman(float size) : base(_resource.Stream, size)
        {
        }

        public string ResourceName
        {
            get
            {
                return "TimesNewRoman";
            }
        }
    }
}
