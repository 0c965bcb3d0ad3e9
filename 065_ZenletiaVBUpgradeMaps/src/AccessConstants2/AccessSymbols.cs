/*
 * Holds process-wide StringAtom constants that name Access and GUI enumeration members by their
 * dotted UpgradeHelpers paths, with each group followed by an atom holding only the enum's short
 * name. It also holds a few upper-case key atoms and Compound slots that start empty. Every field
 * is public, static and writable, so all callers share whatever value was last stored. The class
 * has no behaviour of its own, and its atoms are built when the type is first initialized.
 */
namespace Zenletia.VBUpgrade.Maps.AccessConstants2 {
    
    
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    
    /// <summary>
    /// Serializable has no effect on these members, because serialization covers instance state and
    /// every field here is static; an instance made by the public constructor carries no data.
    /// </summary>
    [System.SerializableAttribute()]
    public class AccessSymbols {
        
        public AccessSymbols() {
        }
        
        /// <summary>
        /// Starts as null and is never assigned in this class, so a reader has to handle null or
        /// store a Compound first; being static, a stored value is seen by every caller.
        /// </summary>
        public static Compound CachedCompound478 = null;
        
        /// <summary>
        /// Each atom's text is namespace, enum name and member name joined by dots, and the last
        /// segment matches the field name, digit suffix included, as in
        /// AcExportAllTableAndFieldProperties2.
        /// </summary>
        public static StringAtom AcExportAllTableAndFieldProperties2 = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
        
        public static StringAtom AcPersistReportML = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
        
        public static StringAtom AcLiveReportSource = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
        
        public static StringAtom AcRunFromServer = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
        
        public static StringAtom AcExcludePrimaryKeyAndIndexes = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
        
        public static StringAtom AcEmbedSchema = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
        
        /// <summary>
        /// Carries only the bare enum name of the group above, without the namespace that the
        /// member atoms include.
        /// </summary>
        public static StringAtom AcExportXMLOtherFlagsName = new StringAtom("AcExportXMLOtherFlags");
        
        public static StringAtom AcExportFunction = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
        
        public static StringAtom AcExportStoredProcedure = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
        
        public static StringAtom AcExportServerView = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
        
        public static StringAtom AcExportReport = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
        
        public static StringAtom AcExportForm = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
        
        public static StringAtom AcExportQuery = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
        
        public static StringAtom AcExportTable = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
        
        public static StringAtom AcExportXMLObjectTypeName = new StringAtom("AcExportXMLObjectType");
        
        /// <summary>
        /// Only two encoding members are listed before the AcExportXMLEncoding short-name atom.
        /// </summary>
        public static StringAtom AcUTF16 = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
        
        public static StringAtom AcUTF8 = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
        
        public static StringAtom AcExportXMLEncodingName = new StringAtom("AcExportXMLEncoding");
        
        /// <summary>
        /// These paths sit under UpgradeHelpers.Gui, not UpgradeHelpers.DB.Access.Enumerations, so
        /// renaming either namespace means editing each affected literal by hand.
        /// </summary>
        public static StringAtom AcExportQualityScreen = new StringAtom(@"UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
        
        public static StringAtom AcExportQualityPrint = new StringAtom(@"UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
        
        public static StringAtom AcExportQualityName = new StringAtom("AcExportQuality");
        
        public static StringAtom AcLink = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
        
        public static StringAtom AcExport = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
        
        public static StringAtom AcImport = new StringAtom(@"UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
        
        public static StringAtom AcDataTransferTypeName = new StringAtom("AcDataTransferType");
        
        /// <summary>
        /// AcDataObjectType members also live under UpgradeHelpers.Gui, and AcActiveDataObject is
        /// the last member before the short-name atom.
        /// </summary>
        public static StringAtom AcDataFunction = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
        
        public static StringAtom AcDataStoredProcedure = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
        
        public static StringAtom AcDataServerView = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
        
        public static StringAtom AcDataReport = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
        
        public static StringAtom AcDataForm = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
        
        public static StringAtom AcDataQuery = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
        
        public static StringAtom AcDataTable = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
        
        public static StringAtom AcActiveDataObject = new StringAtom(@"UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
        
        public static StringAtom AcDataObjectTypeName = new StringAtom("AcDataObjectType");
        
        /// <summary>
        /// All three atoms, AcWindowNormal included, carry the UpgradeHelpers.Gui.AcCloseSave
        /// prefix.
        /// </summary>
        public static StringAtom AcSaveNo = new StringAtom(@"UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
        
        public static StringAtom AcSaveYes = new StringAtom(@"UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
        
        public static StringAtom AcWindowNormal = new StringAtom(@"UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
        
        public static StringAtom AcCloseSaveName = new StringAtom("AcCloseSave");
        
        /// <summary>
        /// No short-name atom follows this AccessConstants group directly; AccessConstantsName
        /// comes after TypeMapsName.
        /// </summary>
        public static StringAtom AcDataErrContinue = new StringAtom(@"UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
        
        public static StringAtom AcMenuVer70 = new StringAtom(@"UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
        
        public static StringAtom AcRecordsMenu = new StringAtom(@"UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
        
        public static StringAtom AcSaveRecord = new StringAtom(@"UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
        
        public static StringAtom AcEditMenu = new StringAtom(@"UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
        
        public static StringAtom AcFormBar = new StringAtom(@"UpgradeHelpers.Gui.AccessConstants.AcFormBar");
        
        /// <summary>
        /// TYPEMAPS and ACTIVEXTOINTRINSIC are written in upper case, while AccessConstantsName
        /// between them keeps the enum's mixed case.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        
        public static StringAtom AccessConstantsName = new StringAtom("AccessConstants");
        
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// This field and the numbered CachedCompound fields below start as null and are not
        /// assigned in this class, so each holds a Compound only after outside code stores one, and
        /// that value is then shared by every reader.
        /// </summary>
        public static Compound ObjectTypeCompound = null;
        
        public static Compound CachedCompound354 = null;
        
        public static Compound CachedCompound302 = null;
        
        public static Compound CachedCompound246 = null;
        
        public static Compound CachedCompound170 = null;
        
        public static Compound CachedCompound114 = null;
        
        public static Compound CachedCompound145 = null;
        
        public static StringAtom EmptyName = new StringAtom("");
    }
}
