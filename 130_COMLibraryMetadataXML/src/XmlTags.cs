namespace COMLibraryMetadataXML
{
    /// <summary>
    /// Element and attribute names of the COM library metadata XML.
    /// </summary>
    internal class XmlTags
    {
        /// <summary>
        /// These strings are the file format. Renaming a constant changes the element or attribute
        /// name in every file written.
        /// </summary>
        public const string Root = "com_library_metadata";
        public const string RootLibraryName = "name";
        public const string RootLibraryFilePath = "file_path";
        public const string RootLibraryGUID = "guid";
        public const string RootEnumList = "enums";
        public const string RootEnumItem = "enum";
        public const string RootInterfaceList = "interfaces";
        public const string RootInterfaceItem = "interface";
        public const string RootCoclassList = "coclasses";
        public const string RootCoclassItem = "coclass";

        /// <summary>
        /// "name" serves both the root's library name and every element's Name.
        /// </summary>
        public const string Name = "name";
        /// <summary>
        /// "library" serves both ElementInterface.LibraryName and ElementType.Library.
        /// </summary>
        public const string LibraryName = "library";
        public const string Kind = "kind";
        public const string Value = "value";
        public const string Type = "type";
        public const string ArrayItemType = "array_item_type";
        public const string Members = "members";
        public const string MethodList = "methods";
        public const string MethodItem = "method";
        public const string FieldList = "fields";
        /// <summary>
        /// "field" is the item name for both enum fields and interface fields.
        /// </summary>
        public const string FieldItem = "field";
        public const string PropertyList = "properties";
        public const string PropertyItem = "property";
        public const string ParameterList = "parameters";
        public const string ParameterItem = "parameter";
        public const string ParameterIsOptional = "optional";
        public const string ParameterFlags = "flags";
        public const string FlagIn = "in";
        public const string FlagOut = "out";
        public const string FlagOpt = "opt";
        public const string FlagRetVal = "retval";
        public const string CoclassInterfaceLibrary = "interface_library";
    }
}
