/*
 * Report entry for one designer control; all its attributes and members come from ElementProperty.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ExtractedDesignInfoFeeder.Model.PropertyValuesReport
{
    public class ElementControl : ElementProperty
    {
        private ElementControl()
        {

        }
    }
}
