/*
 * Holds one shared set of prebuilt runtime atoms: single-character atoms, fully qualified
 * namespace names, separators and one message string, plus eight Compound fields that start out
 * null. Every member is public, static and not readonly. Any code in the process therefore reads
 * the same instances, and any of it can replace them. Instances of the class carry no state, so
 * the type's static initializer sets up all values on first use of the class.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Namespaces
{
    /// <summary>
    /// Serialization only covers instance fields, and this class has none, so serializing an
    /// instance saves and restores none of these values.
    /// </summary>
    [Serializable]
    public class UpgradeSymbolTable
    {
        /// <summary>
        /// Does nothing; the static fields are set by the type initializer, not here, so making
        /// instances changes no value.
        /// </summary>
        public UpgradeSymbolTable()
        {
        }
        /// <summary>
        /// This field, CompoundSlotTwo and the later CompoundSlot fields stay null until some code
        /// assigns them. Nothing in this class does, so a read before that assignment gives null.
        /// </summary>
        public static Compound CompoundSlotOne = null;
        public static Compound CompoundSlotTwo = null;
        /// <summary>
        /// The operator text has one space on each side, so joining "x", this atom and "y" gives "x
        /// = y" with no extra padding.
        /// </summary>
        public static StringAtom AssignmentOperator = new StringAtom(" = ");
        /// <summary>
        /// These letters are not in alphabetical order, so check the whole list before adding a
        /// letter to avoid a duplicate. Only some letters are present, for example there is no 'K'
        /// or 'k' atom.
        /// </summary>
        public static CharacterAtom LetterUpperJ = new CharacterAtom('J');
        public static Compound CompoundSlotThree = null;
        public static CharacterAtom LetterUpperR = new CharacterAtom('R');
        public static CharacterAtom LetterUpperA = new CharacterAtom('A');
        public static CharacterAtom LetterLowerF = new CharacterAtom('f');
        public static CharacterAtom LetterUpperV = new CharacterAtom('V');
        public static CharacterAtom LetterUpperB = new CharacterAtom('B');
        public static CharacterAtom LetterUpperD = new CharacterAtom('D');
        public static CharacterAtom LetterUpperO = new CharacterAtom('O');
        public static CharacterAtom LetterLowerC = new CharacterAtom('c');
        public static CharacterAtom LetterLowerB = new CharacterAtom('b');
        public static CharacterAtom LetterUpperP = new CharacterAtom('P');
        public static CharacterAtom LetterLowerP = new CharacterAtom('p');
        public static CharacterAtom LetterUpperT = new CharacterAtom('T');
        public static CharacterAtom LetterUpperW = new CharacterAtom('W');
        public static CharacterAtom LetterLowerW = new CharacterAtom('w');
        public static CharacterAtom LetterUpperF = new CharacterAtom('F');
        public static CharacterAtom LetterUpperC = new CharacterAtom('C');
        public static CharacterAtom LetterLowerO = new CharacterAtom('o');
        public static CharacterAtom LetterLowerU = new CharacterAtom('u');
        public static CharacterAtom LetterUpperE = new CharacterAtom('E');
        public static CharacterAtom LetterLowerV = new CharacterAtom('v');
        public static CharacterAtom LetterUpperH = new CharacterAtom('H');
        public static CharacterAtom LetterLowerD = new CharacterAtom('d');
        public static CharacterAtom LetterLowerL = new CharacterAtom('l');
        public static CharacterAtom LetterLowerR = new CharacterAtom('r');
        public static CharacterAtom LetterUpperS = new CharacterAtom('S');
        public static CharacterAtom LetterLowerY = new CharacterAtom('y');
        public static CharacterAtom LetterLowerT = new CharacterAtom('t');
        public static CharacterAtom LetterLowerM = new CharacterAtom('m');
        public static CharacterAtom LetterUpperM = new CharacterAtom('M');
        public static CharacterAtom LetterLowerE = new CharacterAtom('e');
        public static CharacterAtom LetterLowerS = new CharacterAtom('s');
        public static CharacterAtom LetterLowerA = new CharacterAtom('a');
        public static CharacterAtom LetterLowerI = new CharacterAtom('i');
        public static CharacterAtom LetterLowerN = new CharacterAtom('n');
        public static CharacterAtom LetterLowerG = new CharacterAtom('g');
        /// <summary>
        /// DotCharacter holds the same character as DotSeparator below, but as a CharacterAtom
        /// rather than a StringAtom, so the two are different types and cannot replace each other.
        /// </summary>
        public static CharacterAtom DotCharacter = new CharacterAtom('.');
        /// <summary>
        /// The text ends with a question mark and then a space, so anything joined after it follows
        /// after that one space.
        /// </summary>
        public static StringAtom ErrorVerifyMessage = new StringAtom("Error verifying cut-name-spaces namespace validation exists-symbol-in-current-class? ");
        public static StringAtom DotSeparator = new StringAtom(".");
        /// <summary>
        /// Each namespace atom holds a full dotted name. Within a family the longer name comes
        /// before its prefix: System.Text.RegularExpressions before System.Text,
        /// System.Drawing.Drawing2D before System.Drawing, and System.Data.Common and
        /// System.Data.SqlClient before System.Data. The list keeps this order throughout.
        /// </summary>
        public static StringAtom ThreadingNamespace = new StringAtom("System.Threading");
        public static StringAtom XmlNamespace = new StringAtom("System.Xml");
        public static StringAtom WindowsFormsNamespace = new StringAtom("System.Windows.Forms");
        public static StringAtom NetHttpNamespace = new StringAtom("System.Net.Http");
        public static StringAtom WebNamespace = new StringAtom("System.Web");
        public static StringAtom RegularExpressionsNamespace = new StringAtom("System.Text.RegularExpressions");
        public static StringAtom TextNamespace = new StringAtom("System.Text");
        public static StringAtom SecurityPrincipalNamespace = new StringAtom("System.Security.Principal");
        public static StringAtom InteropServicesNamespace = new StringAtom("System.Runtime.InteropServices");
        public static StringAtom ResourcesNamespace = new StringAtom("System.Resources");
        public static StringAtom ReflectionNamespace = new StringAtom("System.Reflection");
        public static StringAtom MediaNamespace = new StringAtom("System.Media");
        public static StringAtom IoNamespace = new StringAtom("System.IO");
        public static StringAtom GlobalizationNamespace = new StringAtom("System.Globalization");
        public static StringAtom EnterpriseServicesNamespace = new StringAtom("System.EnterpriseServices");
        public static StringAtom Drawing2DNamespace = new StringAtom("System.Drawing.Drawing2D");
        public static StringAtom DrawingNamespace = new StringAtom("System.Drawing");
        public static StringAtom DiagnosticsNamespace = new StringAtom("System.Diagnostics");
        public static StringAtom DataCommonNamespace = new StringAtom("System.Data.Common");
        public static StringAtom DataSqlClientNamespace = new StringAtom("System.Data.SqlClient");
        public static StringAtom DataNamespace = new StringAtom("System.Data");
        public static StringAtom ComponentModelNamespace = new StringAtom("System.ComponentModel");
        /// <summary>
        /// Compound slots are placed between the string atoms rather than grouped, so a search by
        /// type has to scan the whole field list.
        /// </summary>
        public static Compound CompoundSlotFour = null;
        public static StringAtom CollectionsSpecializedNamespace = new StringAtom("System.Collections.Specialized");
        public static Compound CompoundSlotFive = null;
        /// <summary>
        /// System.Collections.Generic and System.Collections.Specialized both come before plain
        /// System.Collections, which comes just before the bare System root.
        /// </summary>
        public static StringAtom CollectionsGenericNamespace = new StringAtom("System.Collections.Generic");
        public static Compound CompoundSlotSix = null;
        public static StringAtom CollectionsNamespace = new StringAtom("System.Collections");
        public static StringAtom SystemNamespace = new StringAtom("System");
        /// <summary>
        /// Runs from most to least specific: Microsoft.VisualBasic.Compatibility.VB6, then
        /// Microsoft.VisualBasic.Compatibility, then Microsoft.VisualBasic.
        /// </summary>
        public static StringAtom Vb6CompatibilityNamespace = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6");
        public static StringAtom VbCompatibilityNamespace = new StringAtom("Microsoft.VisualBasic.Compatibility");
        public static StringAtom VisualBasicNamespace = new StringAtom("Microsoft.VisualBasic");
        /// <summary>
        /// Microsoft.Office.Core comes before the three Microsoft.Office.Interop names.
        /// </summary>
        public static StringAtom OfficeCoreNamespace = new StringAtom("Microsoft.Office.Core");
        public static StringAtom OfficeWordNamespace = new StringAtom("Microsoft.Office.Interop.Word");
        public static StringAtom OfficeOutlookNamespace = new StringAtom("Microsoft.Office.Interop.Outlook");
        public static StringAtom OfficeExcelNamespace = new StringAtom("Microsoft.Office.Interop.Excel");
        /// <summary>
        /// Microsoft.Data.SqlClient is a separate atom from the System.Data.SqlClient atom above;
        /// comparing one against the other finds no match, because the texts differ.
        /// </summary>
        public static StringAtom MsDataSqlClientNamespace = new StringAtom("Microsoft.Data.SqlClient");
        /// <summary>
        /// The UpgradeHelpers family keeps the same longer-first order: Gui.Utils and Gui.Controls
        /// before Gui, and DB.ADO.Events before DB.ADO.
        /// </summary>
        public static StringAtom UpgradeHelpersVbNamespace = new StringAtom("UpgradeHelpers.VB");
        public static StringAtom UpgradeHelpersHelpersNamespace = new StringAtom("UpgradeHelpers.Helpers");
        public static StringAtom UpgradeHelpersResourcesNamespace = new StringAtom("UpgradeHelpers.Resources");
        public static StringAtom UpgradeHelpersHelpNamespace = new StringAtom("UpgradeHelpers.Help");
        public static StringAtom UpgradeHelpersGuiUtilsNamespace = new StringAtom("UpgradeHelpers.Gui.Utils");
        public static StringAtom UpgradeHelpersGuiControlsNamespace = new StringAtom("UpgradeHelpers.Gui.Controls");
        public static StringAtom UpgradeHelpersGuiNamespace = new StringAtom("UpgradeHelpers.Gui");
        public static StringAtom UpgradeHelpersAdoEventsNamespace = new StringAtom("UpgradeHelpers.DB.ADO.Events");
        public static StringAtom UpgradeHelpersAdoNamespace = new StringAtom("UpgradeHelpers.DB.ADO");
        public static StringAtom UpgradeHelpersRdoNamespace = new StringAtom("UpgradeHelpers.DB.RDO");
        public static StringAtom UpgradeHelpersDaoNamespace = new StringAtom("UpgradeHelpers.DB.DAO");
        public static StringAtom UpgradeHelpersActivexNamespace = new StringAtom("UpgradeHelpers.Activex");
        public static Compound CompoundSlotSeven = null;
        /// <summary>
        /// A single word with no dots, unlike the namespace atoms above it.
        /// </summary>
        public static StringAtom NamespacesKeyword = new StringAtom("Namespaces");
        public static Compound CompoundSlotEight = null;
        /// <summary>
        /// Like every field here it is public and not readonly, so if any code reassigns it, every
        /// reader of this field sees the new instance.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }

}
