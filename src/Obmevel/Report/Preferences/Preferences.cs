/*
 * Groups the PDF and XPS preference objects behind one IPreferences, creating both in the
 * constructor.
 */
using Obmevel.Report.Preferences.PDF;
using Obmevel.Report.Preferences.XPS;

namespace Obmevel.Report.Preferences
{
    internal class Preferences : IPreferences
    {
        private Obmevel.Report.Preferences.PDF.IPreferences _pdf;
        private Obmevel.Report.Preferences.XPS.IPreferences _xps;

        public Preferences()
        {
            _pdf = new Obmevel.Report.Preferences.PDF.Preferences();
            _xps = new Obmevel.Report.Preferences.XPS.Preferences();
        }

        /// <summary>
        /// Always returns the same instance, so changes made through it persist in this object.
        /// </summary>
        public Obmevel.Report.Preferences.PDF.IPreferences PDF
        {
            get { return _pdf; }
        }

        public Obmevel.Report.Preferences.XPS.IPreferences XPS
        {
            get { return _xps; }
        }
    }
}
