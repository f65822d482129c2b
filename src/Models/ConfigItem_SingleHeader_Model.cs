/*
 * Describes a configuration entry with a fixed header text. Validate always succeeds, and
 * CreateXMLElement writes the header as an entry element whose name attribute is Entry.
 */
using Elviria_MCB.Models;
using System.Xml.Linq;

namespace JalmeRix.Models
{
    public class ConfigItem_SingleHeader_Model : ConfigItem_Base_Model
    {
        private string header;

        public string Header
        {
            get { return header; }
            set { header = value; }
        }

        public ConfigItem_SingleHeader_Model(string entry, string title, string header)
        {
            this.Entry = entry;
            // A colon is appended, as the in/out list model also does.
            this.Title = title + ":";
            this.Header = header;
        }

        public ValidationResult Validate()
        {
            return new ValidationResult(true, "");
        }

        public XElement CreateXMLElement()
        {
            XElement element = new XElement("entry", Header);
            element.SetAttributeValue("name", Entry);
            return element;
        }
    }
}
