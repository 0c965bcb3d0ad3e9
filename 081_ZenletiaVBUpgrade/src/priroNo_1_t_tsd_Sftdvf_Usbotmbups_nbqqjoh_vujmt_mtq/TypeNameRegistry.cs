/*
 * Holds shared atom values, mostly qualified type, namespace and member names plus a few labels
 * and small integers, each wrapped once as a StringAtom or IntegerAtom so other code can reuse the
 * same instances. Every member is a public static field created by the static initializer in
 * declaration order before the class is first used. None is readonly, so a reassignment anywhere
 * changes the value every other reader sees. The twelve Compound fields are left null here.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq
{
    /// <summary>
    /// Serializable covers instance state only, and the class declares no instance fields, so a
    /// serialized instance carries none of the static values below.
    /// </summary>
    [Serializable]
    public class TypeNameRegistry 
    { 
    /// <summary>
    /// Each atom is built once, so repeated reads return the same object until a field is
    /// reassigned.
    /// </summary>
    public static StringAtom ImageXViewTypeName = new StringAtom("Accusoft.ImagXpressSdk.ImageXView");
    /// <summary>
    /// Holds only a suffix, not a complete name, so it names something only when joined to other
    /// text.
    /// </summary>
    public static StringAtom ComponentSuffix = new StringAtom("_Component");
    public static StringAtom ImagXpressTypeName = new StringAtom("Accusoft.ImagXpressSdk.ImagXpress");
    public static StringAtom FormTypeName = new StringAtom("System.Windows.Forms.Form");
    public static StringAtom SaveFileTypeEnumName = new StringAtom("AccusoftImagXpress13.enumSaveFileType");
    public static StringAtom TextEllipsisConstantsName = new StringAtom("LpLib.TextEllipsisConstants");
    public static StringAtom LineStyleConstantsName = new StringAtom("LpLib.LineStyleConstants");
    public static StringAtom ColSortDataTypeConstantsName = new StringAtom("LpLib.ColSortDataTypeConstants");
    public static StringAtom AutoSearchConstantsName = new StringAtom("LpLib.AutoSearchConstants");
    public static StringAtom AllowColResizeConstantsName = new StringAtom("LpLib.AllowColResizeConstants");
    public static StringAtom AlignHConstantsName = new StringAtom("LpLib.AlignHContants");
    public static StringAtom TextStreamTypeName = new StringAtom("Scripting.TextStream");
    /// <summary>
    /// The L suffix makes -1 a long literal, so the atom wraps a 64-bit value that lies outside any
    /// zero-based index range.
    /// </summary>
    public static IntegerAtom InvalidIndexValue = new IntegerAtom(-1L);   
    public static StringAtom StreamTypeName = new StringAtom("System.IO.Stream");
    public static StringAtom InstanceMemberName = new StringAtom("Instance");
    public static StringAtom PowerPacksPrinterHelperName = new StringAtom("PowerPacksPrinterHelper");
    public static StringAtom PowerPacksNamespaceName = new StringAtom("Microsoft.VisualBasic.PowerPacks");
    /// <summary>
    /// Zero and one sit beside the -1 above as shared atoms, also built from long literals.
    /// </summary>
    public static IntegerAtom ZeroValue = new IntegerAtom(0L);   
    public static IntegerAtom OneValue = new IntegerAtom(1L);   
    public static StringAtom GraphicsFromImageMethodName = new StringAtom("System.Drawing.Graphics.FromImage");
    public static StringAtom CreateGraphicsMethodName = new StringAtom("CreateGraphics");
    public static StringAtom ToInt32MethodName = new StringAtom("ToInt32");
    public static StringAtom GetHdcMethodName = new StringAtom("GetHdc");
    public static StringAtom HandlePropertyName = new StringAtom("Handle");
    public static StringAtom HdcName = new StringAtom("hdc");
    /// <summary>
    /// The next three hold labels rather than type or member names, and the text of MatchCaseLabel
    /// includes its trailing exclamation mark.
    /// </summary>
    public static StringAtom GraphicsDisposalLabel = new StringAtom("Graphics Disposal");
    public static StringAtom StatementLabel = new StringAtom("statement");
    public static StringAtom MatchCaseLabel = new StringAtom("match-case!");
    public static StringAtom GetFieldMethodName = new StringAtom("GetField");
    public static StringAtom ItemMemberName = new StringAtom("Item");
    public static StringAtom RdoColumnsName = new StringAtom("rdoColumns");
    public static StringAtom FieldsMemberName = new StringAtom("Fields");
    public static StringAtom ValueMemberName = new StringAtom("Value");
    public static StringAtom OraFieldTypeName = new StringAtom("OracleInProcServer.OraField");
    public static StringAtom OraDynasetTypeName = new StringAtom("OracleInProcServer.OraDynaset");
    /// <summary>
    /// Each record-set type below is a separate atom with its own text, including the variant with
    /// the _Deprecated suffix, so no single value covers them all.
    /// </summary>
    public static StringAtom RdoResultsetTypeName = new StringAtom("RDO.rdoResultset");
    public static StringAtom DaoRecordSetTypeName = new StringAtom("DAO.RecordSet");
    public static StringAtom DaoSnapshotTypeName = new StringAtom("DAO.Snapshot");
    public static StringAtom DaoTableTypeName = new StringAtom("DAO.Table");
    public static StringAtom DaoDynaSetTypeName = new StringAtom("DAO.DynaSet");
    public static StringAtom RdoRecordsetTypeName = new StringAtom("RDO.Recordset");
    public static StringAtom AdorRecordsetTypeName = new StringAtom("ADOR.Recordset");
    public static StringAtom AdodbRecordsetTypeName = new StringAtom("ADODB.Recordset");
    public static StringAtom AdodbDeprecatedRecordsetTypeName = new StringAtom("ADODB.Recordset_Deprecated");
    public static StringAtom EmptyStringValue = new StringAtom("");   
    /// <summary>
    /// The field initializers assign none of these twelve slots, so any reader has to handle null
    /// until other code stores a Compound.
    /// </summary>
    public static Compound CachedCompound01 = null;    
    public static Compound CachedCompound02 = null;    
    public static Compound CachedCompound03 = null;    
    public static Compound CachedCompound04 = null;    
    public static Compound CachedCompound05 = null;    
    public static Compound CachedCompound06 = null;    
    public static Compound CachedCompound07 = null;    
    public static Compound CachedCompound08 = null;    
    public static Compound CachedCompound09 = null;    
    public static Compound CachedCompound10 = null;    
    public static Compound CachedCompound11 = null;    
    public static Compound CachedCompound12 = null;    
}
}
