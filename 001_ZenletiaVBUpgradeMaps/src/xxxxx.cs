/*
 * Holds a fixed set of s-expression atoms as public static fields of one class, built once when
 * the type is initialized. Most StringAtom fields hold a fully qualified .NET type or enum-member
 * name, a System.Drawing name, a bare member or property name, or an all-caps word, and one
 * IntegerAtom holds zero. Compound fields are interleaved with them; each starts as null and gets
 * no other value here. The class has no methods, so it shares state only through these fields,
 * which are not readonly: any code that can reach the type can read or overwrite them, and every
 * later reader in the process sees the change.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serialization of this kind covers instance fields only, and every field here is static, so
	/// serializing an xxxxx instance writes no atom or Compound values at all.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
        /// <summary>
        /// Field initializers run in the order written when the type is initialized. With no static
        /// constructor, the runtime may do this at or before the first read of any static field, so
        /// once one atom is reached, all of them exist. Each atom is created once per type
        /// initialization, not on each read.
        /// </summary>
        public static StringAtom z11135 = new StringAtom ( "Accusoft.ISISXpressSdk.SetupOptions.Return" );
        /// <summary>
        /// Like every Compound field below, m1136 starts as null and nothing in this class assigns
        /// it. Reading it before other code sets it yields null, and calling a member on that value
        /// throws NullReferenceException.
        /// </summary>
        public static Compound m1136 = null;
        public static StringAtom m1130 = new StringAtom ( "Accusoft.ISISXpressSdk.SetupOptions.Normal" );
        public static Compound z11131 = null;
        public static StringAtom z11125 = new StringAtom ( "Accusoft.ISISXpressSdk.SetupOptions.Binary" );
        public static Compound m1126 = null;
        public static StringAtom m1120 = new StringAtom ( "Accusoft.ISISXpressSdk.SetupOptions.AreaPreview" );
        public static Compound z11121 = null;
        public static StringAtom z11115 = new StringAtom ( "Accusoft.ISISXpressSdk.SetupOptions.Area" );
        public static Compound m1116 = null;
        /// <summary>
        /// The bare SetupOptions type name comes after its five member names, Return, Normal,
        /// Binary, AreaPreview and Area, which are listed in reverse alphabetical order. The
        /// ScanSettingInfo and FileTypeInfo blocks below follow the same layout.
        /// </summary>
        public static StringAtom z11109 = new StringAtom ( "Accusoft.ISISXpressSdk.SetupOptions" );
        /// <summary>
        /// Two Compound fields follow this type name instead of one, so one atom paired with one
        /// Compound does not hold everywhere; find a field by its name, not by its position next to
        /// an atom.
        /// </summary>
        public static Compound z11111 = null;
        public static Compound m1110 = null;
        /// <summary>
        /// Seventeen ScanSettingInfo member names run from here down to AdvancedTag, each followed
        /// by one null Compound, before the type name itself.
        /// </summary>
        public static StringAtom m1104 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.YResolution" );
        public static Compound z11105 = null;
        public static StringAtom z11099 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.YPosition" );
        public static Compound m1100 = null;
        public static StringAtom m1094 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.XResolution" );
        public static Compound z11095 = null;
        public static StringAtom z11089 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.XPosition" );
        public static Compound m1090 = null;
        public static StringAtom m1084 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.Source" );
        public static Compound z11085 = null;
        public static StringAtom z11079 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.ScanAheadPages" );
        public static Compound m1080 = null;
        public static StringAtom m1074 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.ScanAheadMaxPages" );
        public static Compound z11075 = null;
        public static StringAtom z11069 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.ScanAhead" );
        public static Compound m1070 = null;
        public static StringAtom m1064 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.SamplesPerPixel" );
        public static Compound z11065 = null;
        public static StringAtom z11059 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.ResUnit" );
        public static Compound m1060 = null;
        public static StringAtom m1054 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.PageSize" );
        public static Compound z11055 = null;
        public static StringAtom z11049 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.ImageWidth" );
        public static Compound m1050 = null;
        public static StringAtom m1044 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.ImageLength" );
        public static Compound z11045 = null;
        public static StringAtom z11039 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.Contrast" );
        public static Compound m1040 = null;
        public static StringAtom m1034 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.Brightness" );
        public static Compound z11035 = null;
        public static StringAtom z11029 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.BitsPerSample" );
        public static Compound m1030 = null;
        public static StringAtom m1024 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo.AdvancedTag" );
        public static Compound z11025 = null;
        /// <summary>
        /// Unlike the SetupOptions block, only one Compound follows this type name.
        /// </summary>
        public static StringAtom m1018 = new StringAtom ( "Accusoft.ISISXpressSdk.ScanSettingInfo" );
        public static Compound z11019 = null;
        /// <summary>
        /// Eight FileTypeInfo member names follow, from TiffRaw down to Dcx, each followed by one
        /// null Compound. TiffG3M sorts after TiffG3, which keeps the reverse alphabetical order.
        /// </summary>
        public static StringAtom z11013 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.TiffRaw" );
        public static Compound m1020 = null;
        public static StringAtom m1008 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.TiffPackBits" );
        public static Compound z11009 = null;
        public static StringAtom z11003 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.TiffG4" );
        public static Compound m1014 = null;
        public static StringAtom m998 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.TiffG3M" );
        public static Compound z1999 = null;
        public static StringAtom z1993 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.TiffG3" );
        public static Compound m1004 = null;
        public static StringAtom m988 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.JpegGray" );
        public static Compound z1989 = null;
        public static StringAtom z1983 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.JpegColor" );
        public static Compound m994 = null;
        public static StringAtom m978 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo.Dcx" );
        public static Compound z1979 = null;
        /// <summary>
        /// This type name is followed by three Compound fields, the longest run of Compound fields
        /// in the class.
        /// </summary>
        public static StringAtom m972 = new StringAtom ( "Accusoft.ISISXpressSdk.FileTypeInfo" );
        public static Compound m984 = null;
        public static Compound m974 = null;
        public static Compound z1973 = null;
        /// <summary>
        /// From here the strings change from qualified names to short identifiers such as
        /// ScannerModel, DriverName and Count. Within this class, only field order places a short
        /// name near a type name.
        /// </summary>
        public static StringAtom z1921 = new StringAtom ( "ScannerModel" );
        public static Compound z1917 = null;
        public static StringAtom z1919 = new StringAtom ( "DriverName" );
        public static Compound m922 = null;
        public static StringAtom m916 = new StringAtom ( "Count" );
        public static Compound m920 = null;
        /// <summary>
        /// A class-dot-method pair rather than a full namespace path. The dot is part of the atom
        /// text, not a separator between two atoms.
        /// </summary>
        public static StringAtom m912 = new StringAtom ( "Scanner.GetConnectedDriversAndScannerModels" );
        public static Compound z1913 = null;
        public static StringAtom z1909 = new StringAtom ( "Accusoft.ISISXpressSdk.DriverAndScannerList" );
        public static Compound m910 = null;
        public static StringAtom z1903 = new StringAtom ( "driversList" );
        public static Compound m906 = null;
        /// <summary>
        /// Another class-dot-method pair. The entries after it, up to ISX_SetupOptions, are single
        /// identifiers with no dots.
        /// </summary>
        public static StringAtom m882 = new StringAtom ( "Licensing.SetSolutionKey" );
        public static Compound m904 = null;
        public static StringAtom z1861 = new StringAtom ( "LoadSettings" );
        public static Compound z1883 = null;
        public static StringAtom z1827 = new StringAtom ( "GetNextDriverAndScanner" );
        public static Compound m862 = null;
        public static StringAtom z1807 = new StringAtom ( "ScanSingle" );
        public static Compound m828 = null;
        public static StringAtom z1791 = new StringAtom ( "Select" );
        public static Compound m808 = null;
        /// <summary>
        /// ISX_SetupOptions, ISX_SaveFileType and ISX_ScanSetting are the names with the ISX_
        /// prefix, and each is stored as written, prefix included.
        /// </summary>
        public static StringAtom z1761 = new StringAtom ( "ISX_SetupOptions" );
        public static Compound m792 = null;
        public static StringAtom z1749 = new StringAtom ( "Setup" );
        public static Compound m762 = null;
        public static StringAtom z1733 = new StringAtom ( "Cancel" );
        public static Compound m750 = null;
        public static StringAtom z1707 = new StringAtom ( "Name" );
        public static Compound m734 = null;
        /// <summary>
        /// Location is followed by two Compound fields before errorCode, another place where the
        /// one-to-one pairing breaks.
        /// </summary>
        public static StringAtom m702 = new StringAtom ( "Location" );
        public static Compound m708 = null;
        public static Compound z1703 = null;
        public static StringAtom z1697 = new StringAtom ( "errorCode" );
        public static Compound m698 = null;
        public static StringAtom m692 = new StringAtom ( "DataType" );
        public static Compound z1693 = null;
        public static StringAtom m668 = new StringAtom ( "UseSchema" );
        public static Compound z1669 = null;
        public static StringAtom m654 = new StringAtom ( "UseCompression" );
        public static Compound z1655 = null;
        public static StringAtom m640 = new StringAtom ( "Advanced" );
        public static Compound z1641 = null;
        public static StringAtom z1631 = new StringAtom ( "ISX_SaveFileType" );
        public static Compound m632 = null;
        public static StringAtom m624 = new StringAtom ( "FileType" );
        public static Compound z1625 = null;
        public static StringAtom z1615 = new StringAtom ( "ISX_ScanSetting" );
        public static Compound m616 = null;
        /// <summary>
        /// z1613 and z1121 are written without dots, while z1429 and m40 hold dotted forms ending
        /// in .Net that contain the same words and numbers.
        /// </summary>
        public static StringAtom z1613 = new StringAtom ( "AccusoftISISXpress7" );
        public static Compound m614 = null;
        public static StringAtom m604 = new StringAtom ( "ScanSetting" );
        public static Compound z1605 = null;
        public static StringAtom m602 = new StringAtom ( "Setting" );
        public static Compound z1603 = null;
        public static StringAtom m600 = new StringAtom ( "Scanner" );
        public static Compound z1601 = null;
        public static StringAtom m586 = new StringAtom ( "MultiplePages" );
        public static Compound z1587 = null;
        public static StringAtom m572 = new StringAtom ( "CreateDib" );
        public static Compound z1573 = null;
        public static StringAtom z1557 = new StringAtom ( "CreateFiles" );
        public static Compound m558 = null;
        public static StringAtom z1543 = new StringAtom ( "Root" );
        public static Compound m544 = null;
        public static StringAtom z1529 = new StringAtom ( "FileSchema" );
        public static Compound m530 = null;
        public static StringAtom m502 = new StringAtom ( "DibHeight" );
        public static Compound m516 = null;
        public static StringAtom z1487 = new StringAtom ( "DibWidth" );
        public static Compound z1503 = null;
        public static StringAtom z1473 = new StringAtom ( "Directory" );
        public static Compound m488 = null;
        public static StringAtom z1453 = new StringAtom ( "Output" );
        public static Compound m474 = null;
        public static StringAtom z1433 = new StringAtom ( "Accusoft.ISISXpressSdk.IsisXpress" );
        public static Compound z1455 = null;
        public static StringAtom z1429 = new StringAtom ( "Accusoft.ISISXpress7.Net" );
        public static Compound m454 = null;
        /// <summary>
        /// Eight AutoResizeType member names follow, from TileImage down to BestFit, again in
        /// reverse alphabetical order. The bare enum type name comes much later, at z157.
        /// </summary>
        public static StringAtom z1391 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.TileImage" );
        public static Compound m438 = null;
        public static StringAtom m386 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.ResizeImage" );
        public static Compound m436 = null;
        public static StringAtom z1381 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.ResizeControl" );
        public static Compound m434 = null;
        public static StringAtom m376 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.FitWidth" );
        public static Compound m430 = null;
        public static StringAtom z1371 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.FitHeight" );
        public static Compound m392 = null;
        public static StringAtom m366 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.CropImageToControl" );
        public static Compound z1387 = null;
        public static StringAtom z1361 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.CropImage" );
        public static Compound m382 = null;
        public static StringAtom m356 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType.BestFit" );
        public static Compound z1377 = null;
        /// <summary>
        /// The three ZoomToFitType member names appear as FitBest, FitWidth, FitHeight, which is
        /// not reverse alphabetical, so sorted order holds within some blocks but not across the
        /// whole field list.
        /// </summary>
        public static StringAtom z1351 = new StringAtom ( "Accusoft.ImagXpressSdk.ZoomToFitType.FitBest" );
        public static Compound m372 = null;
        public static StringAtom m346 = new StringAtom ( "Accusoft.ImagXpressSdk.ZoomToFitType.FitWidth" );
        public static Compound z1367 = null;
        public static StringAtom z1341 = new StringAtom ( "Accusoft.ImagXpressSdk.ZoomToFitType.FitHeight" );
        public static Compound m362 = null;
        /// <summary>
        /// The names from ReleaseGraphics down to graphics mix System.Drawing type names with
        /// method names such as DrawString and GetGraphics and the upper-case OLE_COLOR.
        /// </summary>
        public static StringAtom m336 = new StringAtom ( "ReleaseGraphics" );
        public static Compound z1357 = null;
        public static StringAtom m334 = new StringAtom ( "OLE_COLOR" );
        public static Compound m352 = null;
        public static StringAtom m332 = new StringAtom ( "System.Drawing.SolidBrush" );
        public static Compound z1347 = null;
        /// <summary>
        /// A property path such as SystemFonts.DefaultFont.Size is kept as one string, not split
        /// into one atom per segment.
        /// </summary>
        public static StringAtom m330 = new StringAtom ( "SystemFonts.DefaultFont.Size" );
        public static Compound m342 = null;
        public static StringAtom m328 = new StringAtom ( "SystemFonts.DefaultFont.Name" );
        public static Compound z1337 = null;
        public static StringAtom m326 = new StringAtom ( "System.Drawing.Font" );
        public static Compound z1335 = null;
        public static StringAtom m324 = new StringAtom ( "DrawString" );
        public static Compound z1333 = null;
        public static StringAtom m322 = new StringAtom ( "GetGraphics" );
        public static Compound z1331 = null;
        public static StringAtom m320 = new StringAtom ( "System.Drawing.Graphics" );
        public static Compound z1329 = null;
        public static StringAtom m316 = new StringAtom ( "graphics" );
        public static Compound z1327 = null;
        /// <summary>
        /// TagTypes and ImageXTag are qualified type names with the IntegerAtom between them, and
        /// the Compound fields in this stretch sit in their own order, not next to a specific atom.
        /// </summary>
        public static StringAtom z1293 = new StringAtom ( "Accusoft.ImagXpressSdk.TagTypes" );
        public static Compound z1325 = null;
        /// <summary>
        /// The only IntegerAtom in the class, holding 0; every other atom field is a StringAtom, so
        /// code that handles these fields by type must treat this one separately.
        /// </summary>
        public static IntegerAtom z1291 = new IntegerAtom ( 0 );
        public static Compound z1323 = null;
        public static StringAtom z1287 = new StringAtom ( "Accusoft.ImagXpressSdk.ImageXTag" );
        public static Compound z1321 = null;
        /// <summary>
        /// ImageXTag is followed by two Compound fields.
        /// </summary>
        public static Compound z1317 = null;
        public static StringAtom m284 = new StringAtom ( "Add" );
        public static Compound m294 = null;
        public static StringAtom m282 = new StringAtom ( "Tags" );
        public static Compound m288 = null;
        public static StringAtom z1233 = new StringAtom ( "SaveFile" );
        public static Compound z1285 = null;
        public static StringAtom m228 = new StringAtom ( "UnlockRuntime" );
        public static Compound z1283 = null;
        public static StringAtom z1223 = new StringAtom ( "CompactFile" );
        public static Compound m234 = null;
        public static StringAtom m218 = new StringAtom ( "ColorJoin" );
        public static Compound z1229 = null;
        public static StringAtom z1213 = new StringAtom ( "ColorDepth" );
        public static Compound m224 = null;
        public static StringAtom m208 = new StringAtom ( "ColorCount" );
        public static Compound z1219 = null;
        public static StringAtom z1203 = new StringAtom ( "enumZoomFit" );
        public static Compound m214 = null;
        public static StringAtom m202 = new StringAtom ( "ZoomToFit" );
        public static Compound z1209 = null;
        public static StringAtom z1197 = new StringAtom ( "hDib" );
        public static Compound m204 = null;
        public static StringAtom m184 = new StringAtom ( "ToHdib" );
        public static Compound z1185 = null;
        /// <summary>
        /// match-case! contains a hyphen and ends in an exclamation mark, so unlike the other short
        /// names it cannot be a C# identifier; it is still an ordinary StringAtom.
        /// </summary>
        public static StringAtom z1175 = new StringAtom ( "match-case!" );
        public static Compound z1159 = null;
        /// <summary>
        /// _Component and, near the end, _VbControlExtender_Intrinsic are the only names that begin
        /// with an underscore.
        /// </summary>
        public static StringAtom m166 = new StringAtom ( "_Component" );
        public static Compound m150 = null;
        /// <summary>
        /// A qualified path of type plus static method FromFile, stored as one string like the
        /// property paths above.
        /// </summary>
        public static StringAtom m158 = new StringAtom ( "Accusoft.ImagXpressSdk.ImageX.FromFile" );
        public static Compound m140 = null;
        public static StringAtom z1149 = new StringAtom ( "Filename" );
        public static Compound z1135 = null;
        public static StringAtom z1139 = new StringAtom ( "SaveMultiPage" );
        public static Compound m130 = null;
        public static StringAtom m134 = new StringAtom ( "SaveFileName" );
        public static Compound m124 = null;
        public static StringAtom z1129 = new StringAtom ( "enumCompressInMemory" );
        public static Compound m122 = null;
        public static StringAtom z1123 = new StringAtom ( "enumAutoSize" );
        public static Compound z1109 = null;
        public static StringAtom z1121 = new StringAtom ( "AccusoftImagXpress13" );
        public static Compound m90 = null;
        public static StringAtom m118 = new StringAtom ( "AutoResize" );
        public static Compound m88 = null;
        public static StringAtom m108 = new StringAtom ( "PageCount" );
        public static Compound z165 = null;
        public static StringAtom z189 = new StringAtom ( "Page" );
        public static Compound m64 = null;
        public static StringAtom z187 = new StringAtom ( "Image" );
        public static Compound z159 = null;
        public static StringAtom z171 = new StringAtom ( "ZoomFactor" );
        public static Compound m58 = null;
        public static StringAtom z163 = new StringAtom ( "Accusoft.ImagXpressSdk.ZoomToFitType" );
        public static Compound z153 = null;
        /// <summary>
        /// The bare AutoResizeType name comes here, far from its eight member names, and
        /// ZoomToFitType sits just above it.
        /// </summary>
        public static StringAtom z157 = new StringAtom ( "Accusoft.ImagXpressSdk.AutoResizeType" );
        public static Compound m50 = null;
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the three all-caps words, and they are
        /// stored as plain StringAtom values with no separate type.
        /// </summary>
        public static StringAtom z151 = new StringAtom ( "TYPEMAPS" );
        public static Compound m46 = null;
        public static StringAtom z149 = new StringAtom ( "_VbControlExtender_Intrinsic" );
        /// <summary>
        /// z141 is the last Compound; the five atoms after it have no Compound between them.
        /// </summary>
        public static Compound z141 = null;
        public static StringAtom z147 = new StringAtom ( "INHERITANCE" );
        public static StringAtom z145 = new StringAtom ( "Accusoft.ImagXpressSdk.ImageXView" );
        public static StringAtom m44 = new StringAtom ( "ACTIVEXTOINTRINSIC" );
        public static StringAtom m40 = new StringAtom ( "Accusoft.ImagXpress13.Net" );
        /// <summary>
        /// m6 ends the list and is the only atom built from a string with no characters.
        /// </summary>
        public static StringAtom m6 = new StringAtom ( "" );
	}
	
}
