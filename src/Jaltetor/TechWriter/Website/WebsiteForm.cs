/*
 * Models an HTML form as a form element that also carries a method, an action and a list of child
 * elements. When the form is serialized, each child is written as a nested XML node named Element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jaltetor.TechWriter.Website
{
    public class WebsiteForm : WebsiteFormElement
    {
        private List<WebsiteFormElement> mElements;
        private string mMethod;
        private string mAction;

        public WebsiteForm() : base()
        {
            this.mElements = new List<WebsiteFormElement>();
            // Sets the inherited type so that a form can be told apart, by ElementType, from the
            // elements it contains.
            this.ElementType = "form";
        }

        [XmlElement(typeof(WebsiteFormElement), ElementName = "Element")]
        public List<WebsiteFormElement> Elements
        {
            get
            {
                return mElements;
            }
            set
            {
                mElements = value;
            }
        }

        public string Method
        {
            get { return mMethod; }
            set { mMethod = value; }
        }

        public string Action
        {
            get { return mAction; }
            set { mAction = value; }
        }
    }
}
