/*
 * Named event member, carrying only the name from MemberData under an event root element.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("event")]
    public class EventData : MemberData
    {
        public EventData()
        {
        }
        public EventData(string name) : base(name)
        {
        }
    }
}
