/*
 * Lists the kinds of source entry a VB project names; ASP is a second name for Asp.
 */
namespace Zenletia.VBUMKernel.SolutionManagement
{
    public enum SourceTypeFromVBProject
    {
        Class,
        Module,
        UserControl,
        Form,
        Designer,
        PropertyPage,
        UserDocument,
        Asp,
        [System.Xml.Serialization.XmlIgnore] ASP = Asp,

    }
}
