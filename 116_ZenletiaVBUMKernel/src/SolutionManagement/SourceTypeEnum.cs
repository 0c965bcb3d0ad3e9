/*
 * Tags each kind of source entry a solution can hold with an attribute that carries a flag, a
 * display name and, for most designer entries, a braced GUID string. Each value is a single bit,
 * so several kinds fit in one integer: FRM_FormFile | CLS_ClassFile gives 5.
 */
using System;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// The enum has no [Flags] attribute, so ToString on a combined value such as 5 yields the
    /// digits rather than member names. Test for a kind with a bitwise AND against its bit.
    /// </summary>
    public enum SourceTypeEnum 
    {
        [SourceTypeEnumAttribute(true,"Form", "")]
        FRM_FormFile = 1,
        [SourceTypeEnumAttribute(true, "User Control", "")]
        CTL_UserControlFile = 2,
        [SourceTypeEnumAttribute(true, "Class", "")]
        CLS_ClassFile = 4,
        [SourceTypeEnumAttribute(true, "Module", "")]
        BAS_ModuleFile = 8,
        [SourceTypeEnumAttribute(true,"ASP File", "")]
        ASP_AspFile = 16,
        [SourceTypeEnumAttribute(true,"Resource File", "")]
        RES_ResourcesFile = 32,
        [SourceTypeEnumAttribute(true, "WebClassDesigner.WebClass", "{17016CEE-E118-11D0-94B8-00A0C91110ED}")]
        DSR_WebClassDesignerWebClass = 64,
        [SourceTypeEnumAttribute(true, "DEDesignerData.Environment", "{C0E45035-5775-11D0-B388-00A0C9055D8E}")]
        DSR_DEDesignerDataEnvironment = 128,
        [SourceTypeEnumAttribute(true, "Crystal Reports Designer", "{BD4B4E61-F7B8-11D0-964D-00A0C9273C2A}")]
        DSR_CrystalReportsDesigner = 256,
        /// <summary>
        /// From here to the end, every entry passes false as the first attribute argument. All
        /// entries above pass true.
        /// </summary>
        [SourceTypeEnumAttribute(false, "User Connection", "{FB079AE3-551B-11CF-A0BE-00AA0062BE57}")]
        DSR_UserConnection = 512,
        [SourceTypeEnumAttribute(false, "AddIn Designer", "{AC0714F6-3D04-11D1-AE7D-00A0C90F26F4}")]
        DSR_AddInDesigner = 1024,
        [SourceTypeEnumAttribute(false, "DTC Designer", "{89E8C959-CCB2-11D0-B0B1-00C04FD61157}")]
        DSR_DTCDesigner = 2048,
        [SourceTypeEnumAttribute(false, "DHTML Page", "{90290CCD-F27D-11D0-8031-00C04FB6C701}")]
        DSR_DHTMLPage = 4096,
        [SourceTypeEnumAttribute(false, "MSDataReportLib.DataReport", "{78E93846-85FD-11D0-8487-00A0C90DC8A9}")]
        DSR_DataReport = 8192,
        [SourceTypeEnumAttribute(false, "User Document", "")]
        DOB_UserDocument = 16384,
        [SourceTypeEnumAttribute(false, "Property Page File", "")]
        PAG_PropertyPageFile = 32768,
        [SourceTypeEnumAttribute(false,"Unknown Designer","")]
        UnknownDesigner = 65536,
        /// <summary>
        /// FileNotFound takes the highest bit, 131072, which is 1 shifted left 17 places.
        /// </summary>
        [SourceTypeEnumAttribute(false,"File not found","")]
		FileNotFound = 131072,
    }
}
