/*
 * Page orientation: portrait or landscape.
 */
namespace Obmevel.Report
{
    public enum Orientation
    {
        Portrait,
        Landscape
    }
}
