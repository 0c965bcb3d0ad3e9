/*
 * Element and attribute names shared by the report model's serialization attributes. Names such as
 * name, library, type, file_path, members and member repeat across levels, because each applies to
 * its own element. The kind values are matched exactly when read, so Enum keeps its capital E
 * while the others stay lowercase. The text vb marks a primitive member.
 */
namespace ExtractedDesignInfoFeeder.Model.PropertyValuesReport
{
    internal class XmlTags
    {
        public const string Root = "properties_values_report";
        public const string RootProjectName = "name";
        public const string RootProjectFilePath = "file_path";
        public const string RootDesignerList = "designers";
        public const string RootDesignerItem = "designer";

        public const string DesignerElementLibraryName = "library";
        public const string DesignerElementTypeName = "type";
        public const string DesignerElementName = "name";
        public const string DesignerElementFilePath = "file_path";
        public const string DesignerElementControlList = "controls";
        public const string DesignerElementControlItem = "control";

        public const string PropertyElementLibraryName = "library";
        public const string PropertyElementTypeName = "type";
        public const string PropertyElementName = "name";
        public const string PropertyElementMemberList = "members";
        public const string PropertyElementMemberItem = "member";

        public const string MemberElementKind = "kind";
        public const string MemberElementValue = "value";
        public const string MemberElementMemberList = "members";
        public const string MemberElementMemberItem = "member";

        public const string MemberElementKindPrimitive = "vb";
        public const string MemberElementKindEnum = "Enum";
        public const string MemberElementKindClass = "class";
        public const string MemberElementKindInterface = "interface";
    }
}
