namespace Zenletia.VBUMReportGenerator
{
    /// <summary>A value of an HTML report (list item or table cell) written with an inline style.</summary>
    public class HTMLElementExtended
    {
        public string Value { get; set; }
        public string Style { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
