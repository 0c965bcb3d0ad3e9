/*
 * Keeps one shared table of ready-made parser atoms and 101 public Compound slots that start out
 * null. Most atoms are text atoms that spell qualified names from the VBA, VB and .NET libraries,
 * bare member names, unqualified helper class names, marker tokens, format patterns and message
 * prefixes; a few are integer atoms, and one is a character atom. Nothing in the class reads or
 * combines these values. Every field is static, so all code that touches the type sees the same
 * objects, each built once per application domain by initializers that run in the order written.
 * The fields are public and not readonly, so any later assignment replaces the value for every
 * reader.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures12
{
    /// <summary>
    /// The class is marked for runtime serialization, but an instance carries no data. It declares
    /// no instance fields, and static fields are never part of a serialized object, so neither the
    /// atoms nor the Compound slots are written or restored. After deserialization, readers see
    /// whatever the static fields hold in the receiving process.
    /// </summary>
    [System.Serializable]
    public class VbFunctionMap
    {
        /// <summary>
        /// The constructor does nothing, so creating an instance neither builds nor resets any
        /// atom. The static fields are set up by type initialization whether or not an instance is
        /// ever created, and all access to them goes through the type name.
        /// </summary>
        public VbFunctionMap()
        {
        }

        /// <summary>
        /// Each literal is stored verbatim, letter case included, so an atom's text is exactly what
        /// appears in quotes. Changing a literal changes it for every reader of that field. These
        /// first entries are dotted names with a library, class and member segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OracleFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OracleInProcServer.OraField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OracleDynasetItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OracleInProcServer.OraDynaset.Item");
        /// <summary>
        /// A bare member name and its qualified form get separate fields, here GetRows beside the
        /// ADODB recordset spelling. The same pattern of a short name followed by one or more
        /// qualified spellings recurs later for VarType, ObjPtr, StrPtr, VarPtr, Year, TypeName and
        /// others. Editing one spelling never touches its partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbGetRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB.Recordset.GetRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba._HiddenModule.Width");
        /// <summary>
        /// Weekday is spelled twice, under Microsoft.VisualBasic.DateAndTime and under
        /// VBA.DateTime. The same double spelling follows for WeekdayName, VarType, Val,
        /// TimeSerial, Timer, SYD, Switch, StrConv, StrComp, Str, Split, SLN, Shell, Seek, RmDir,
        /// Right, Reset, Rate and QBColor, each as two independent fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateWeekdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.Weekday");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaWeekdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTime.Weekday");
        /// <summary>
        /// The .NET day-name getters on DateTimeFormatInfo.CurrentInfo take a System.DayOfWeek
        /// value and answer in the current culture. For DayOfWeek.Monday under an English culture,
        /// GetDayName gives "Monday" and GetAbbreviatedDayName gives "Mon", so text built with
        /// these members varies with the culture active when it runs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayNameGetter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayOfWeekType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DayOfWeek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbbreviatedDayNameGetter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName");
        /// <summary>
        /// VbDayOfWeek is stored bare, without the System prefix that DayOfWeek carries just above
        /// it. The two enumerations number days differently: VBA's vbSunday is 1 while
        /// System.DayOfWeek.Sunday is 0. A direct cast between them therefore shifts every day by
        /// one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbDayOfWeekType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbDayOfWeek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateWeekdayNameFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.WeekdayName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaWeekdayNameFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.WeekdayName");
        /// <summary>
        /// VarType appears as a bare name and under both Information modules. In the ObjPtr, StrPtr
        /// and VarPtr entries that follow, each bare name pairs with a form under
        /// vba._HiddenModule, the same module used by Width above. The leading underscore in
        /// _HiddenModule is part of the stored text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfoVarTypeFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.VarType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaInfoVarTypeFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Information.VarType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjPtrName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ObjPtr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaObjPtrFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba._HiddenModule.ObjPtr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrPtrName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StrPtr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaStrPtrFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba._HiddenModule.StrPtr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarPtrName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarPtr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVarPtrFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba._HiddenModule.VarPtr");
        /// <summary>
        /// Both spellings of Val are kept. Microsoft.VisualBasic.Conversion.Val reads leading
        /// numeric characters and stops at the first one it cannot use, so Val("12abc") gives 12
        /// and Val("abc") gives 0, with no exception for non-numeric text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfoValFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Conversion.Val");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaValFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Conversion.Val");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Year");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaYearFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTime.Year");
        /// <summary>
        /// This unload group mixes member names (ExecuteUnLoad, Unload, Close, UnloadControl, Item)
        /// with the unqualified helper class names FormsHelper, ContainerHelper and
        /// ControlArrayHelper. It ends with the qualified vb.Global.Unload. ExecuteUnLoad keeps its
        /// capital L in mid-word, and the atom's text carries exactly that casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteUnloadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteUnLoad");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormsHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContainerHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnloadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unload");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnloadControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnloadControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlArrayHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~ctrl-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@ControlArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalUnloadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Global.Unload");
        /// <summary>
        /// VBA's dollar-suffixed functions get fields of their own beside the plain forms: UCase$,
        /// Time$, String$, Str$, Space$, RTrim$ and RightB$. The $ is part of the literal, so
        /// "vba.Strings.UCase$" and "vba.Strings.UCase" are different texts under any comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpperCaseDollarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.UCase$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaUpperCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.UCase");
        /// <summary>
        /// GetUpperBound, ToArray and Cast are .NET member names. Array.GetUpperBound(d) returns
        /// the last index of dimension d, so for new int[5] it returns 4, not the length 5. Cast
        /// and ToArray are extension methods declared in System.Linq, the namespace named a few
        /// fields down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetUpperBoundName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetUpperBound");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LinqNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
        /// <summary>
        /// Items and Keys are members of the Scripting.Dictionary type stored alongside them.
        /// Values is the member name the .NET generic Dictionary uses; its Keys and Values are live
        /// collection views rather than arrays, so an array needs a further step such as ToArray.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValuesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScriptingDictionaryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scripting.Dictionary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");
        /// <summary>
        /// The ~virtual.~global. prefix is used here for UBound and later for ToOLE and Timer.
        /// These names are dotted like library names but start with tilde segments, and each keeps
        /// that prefix in its text, tildes and dots included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpperBoundName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.~global.UBound");
        /// <summary>
        /// GetType and Name are .NET member names. The expression obj.GetType().Name gives the
        /// short type name without its namespace: "String" for a string and "List`1" for a
        /// List&lt;int&gt;, because generic names keep their arity suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReflectedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        /// <summary>
        /// This run lists one type name per field: the VBA collection, the VB file, directory and
        /// drive list boxes, timer, scroll bars, list and combo boxes, check and text boxes, label,
        /// picture box, user control and form. Nothing in the class enumerates them, so a new
        /// control type is just another field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Collection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.FileListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.DirListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DriveListBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.DriveListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimerControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Timer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.VScrollBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.HScrollBar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.ListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.ComboBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.CheckBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.TextBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.PictureBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.UserControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
        /// <summary>
        /// TypeName is stored bare and under VBA.Information, next to the .NET GetType and Name
        /// members above. The two sets stay independent atoms with no link between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaTypeNameFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Information.TypeName");
        /// <summary>
        /// .NET string.ToUpper uses the current culture, so under a Turkish culture "i" becomes "İ"
        /// rather than "I"; ToUpperInvariant would not do that. UpperCaseFunc and the earlier
        /// VbaUpperCaseName differ only in the case of the library segment. An ordinal comparison
        /// treats them as different, and an ordinal ignore-case comparison as equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToUpperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToUpper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpperCaseFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.UCase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrimFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Trim");
        /// <summary>
        /// System.Drawing.ColorTranslator.ToOle turns a Color into an OLE color integer with red in
        /// the low byte. Color.Red gives 255 (0x0000FF) and Color.Blue gives 16711680 (0xFF0000),
        /// the reverse byte order of Color.ToArgb.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorToOleFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.ToOle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToOleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.~global.ToOLE");
        /// <summary>
        /// The time group that starts here mixes VB runtime names (TimeString, TimeValue,
        /// TimeSerial, Timer), dollar and plain Time forms, a .NET expression path and a format
        /// pattern. The VBA TimeSerial spelling is kept exactly as written, with its capital I.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeStringFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.TimeString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeDollarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Time$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeValueFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTime.TimeValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeSerialFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.TimeSerial");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaTimeSerialFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTIme.TimeSerial");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimerFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.DateAndTime.Timer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalTimerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.~global.Timer");
        /// <summary>
        /// System.DateTime.Now.TimeOfDay.TotalSeconds is the number of seconds since local midnight
        /// as a double. At 09:30:15.5 it gives 34215.5, since 9×3600 + 30×60 + 15.5 = 34215.5. The
        /// value falls back near zero after midnight, so the difference between two readings taken
        /// across midnight comes out negative.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TotalSecondsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Now.TimeOfDay.TotalSeconds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaTimerFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.DateTime.Timer");
        /// <summary>
        /// HH:mm:ss is a .NET custom date-time pattern. HH is the 24-hour hour padded to two
        /// digits, mm is minutes and ss is seconds, so 2:05:09 PM formats as "14:05:09". Lowercase
        /// hh would give "02", and uppercase MM would mean the month rather than minutes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeFormatString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HH:mm:ss");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        /// <summary>
        /// System.DateTime.Now is read afresh at each access, so two reads in one expression can
        /// differ. ToString with no argument gives culture-dependent text, while ToString with the
        /// HH:mm:ss pattern above gives a fixed 24-hour layout.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeNowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Now");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaTimeDollarFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.DateTime.Time$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Time");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTimeHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaTimeFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.DateTime.Time");
        /// <summary>
        /// Financial.SYD(cost, salvage, life, period) computes (cost − salvage) × (life − period +
        /// 1) × 2 ÷ (life × (life + 1)). For cost 1000, salvage 100, life 5 and period 1, that is
        /// 900 × 5 × 2 ÷ 30 = 300. Period 5 gives 900 × 1 × 2 ÷ 30 = 60.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SydFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Financial.SYD");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSydFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Financial.SYD");
        /// <summary>
        /// Interaction.Switch takes alternating condition and value arguments. It returns the value
        /// after the first true condition, or Nothing when none is true. Every argument is
        /// evaluated before the call, unlike an if chain, so a side effect in a later value runs
        /// even when an earlier condition wins. FSSwitch and Stop are separate bare names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSwitchFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Interaction.Switch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SwitchFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Interaction.Switch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FSSwitchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FSSwitch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
        /// <summary>
        /// Read together, these .NET names spell reversing a string through a char array.
        /// "abc".ToCharArray() gives a, b, c, and System.Array.Reverse flips that array in place to
        /// c, b, a, returning nothing. A new string must then be built from the array. stringArray
        /// is a lowercase identifier-like text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayReverseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array.Reverse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToCharArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToCharArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stringArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrReverseFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.StrReverse");
        /// <summary>
        /// Each StrConv mode has a Microsoft.VisualBasic.VbStrConv member paired with a vb-prefixed
        /// VBA.VbStrConv spelling, in the order Wide, Uppercase, ProperCase, Narrow, Lowercase,
        /// Katakana, Hiragana. ProperCase capitalises each word and lowercases the rest, so "hello
        /// WORLD" becomes "Hello World".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrConvFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.StrConv");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBStrConv");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrConvName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StrConv");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvWideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VbStrConv.Wide");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbWideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv.vbWide");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvUppercaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VbStrConv.Uppercase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbUpperCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv.vbUpperCase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvProperCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VbStrConv.ProperCase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbProperCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv.vbProperCase");
        /// <summary>
        /// Unlike the names around it, this is an IntegerAtom, so it carries the number 3 as a
        /// value rather than the character '3'. Only its field name ties it to the proper-case
        /// entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom VbStrConvProperCaseValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvNarrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VbStrConv.Narrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbNarrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv.vbNarrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvLowercaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VbStrConv.Lowercase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbLowerCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv.vbLowerCase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvKatakanaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VbStrConv.Katakana");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbKatakanaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv.vbKatakana");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbStrConvHiraganaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.VbStrConv.Hiragana");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaVbHiraganaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbStrConv.vbHiragana");
        /// <summary>
        /// Each message prefix ends with a colon and a space, so appended text reads cleanly. For
        /// example, the RightB prefix followed by 4 reads "Unexpected number of arguments in RightB
        /// function: 4". The prefixes for LeftB and MidB follow the same form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightBArgumentError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected number of arguments in RightB function: ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftBArgumentError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected number of arguments in LeftB function: ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftBName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidBArgumentError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected number of arguments in MidB function: ");
        /// <summary>
        /// System.Text.Encoding.Default is the system ANSI code page on .NET Framework but UTF-8 on
        /// .NET Core and later, so byte counts built on it depend on the runtime. "é" is one byte
        /// in Windows-1252 and two in UTF-8, and a cut at a fixed byte count can land inside a
        /// character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidBName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MidB");
        /// <summary>
        /// 128 is 2 to the 7th, one bit above 64, the largest file-attribute integer further down.
        /// Combined with any of those values by bitwise OR, it adds its own bit without overlap.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom VbaAttributeValue128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(128);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRightBFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.RightB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaLeftBFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.LeftB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaMidBFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.MidB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaStrConvFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.StrConv");
        /// <summary>
        /// StrComp returns -1, 0 or 1. Binary comparison orders by character code, so StrComp("a",
        /// "B") is 1 in binary mode because 'a' (97) follows 'B' (66). Under text comparison, which
        /// ignores case, the same call gives -1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrCompFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.StrComp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Compare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTextCompareName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbCompareMethod.vbTextCompare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BinaryCompareName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BinaryCompare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaStrCompFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.StrComp");
        /// <summary>
        /// Conversion.Str leaves a leading space for non-negative numbers, so Str(5) is " 5" and
        /// Str(-5) is "-5". Trimming is needed when that space is unwanted. String$ and String are
        /// kept as separate VBA spellings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaStringDollarFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.String$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaStringFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaStrDollarFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Conversion.Str$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Conversion.Str");
        /// <summary>
        /// In the composite format {0:d} for System.String.Format, index 0 takes the first
        /// argument. The d specifier gives a DateTime in the current culture's short date pattern,
        /// for example month/day/year order under en-US. For an integer argument, d means plain
        /// decimal digits.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateFormatDString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("{0:d}");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaStrFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Conversion.Str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MacIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MacID");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaMacIdFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Conversion.MacID");
        /// <summary>
        /// System.String and the Space names sit together. In .NET, new string(' ', n) yields n
        /// spaces, so n = 3 gives "   ". A negative n throws ArgumentOutOfRangeException instead of
        /// returning an empty result.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSpaceDollarFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.Space$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSpaceFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Space");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbBinaryCompareName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.VbCompareMethod.vbBinaryCompare");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Split");
        /// <summary>
        /// System.StringSplitOptions.None keeps empty entries, so splitting "a,,b" on a comma gives
        /// three parts: "a", "" and "b". RemoveEmptyEntries would give two. Both the
        /// vbBinaryCompare spelling and the fully qualified VbCompareMethod form are kept.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringSplitOptionsNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.StringSplitOptions.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbBinaryCompareAltName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbBinaryCompare");
        /// <summary>
        /// ~0 is the bitwise complement of the int 0, which sets all 32 bits and so equals -1 in
        /// two's complement. The atom holds the number -1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(~0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSplitFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Split");
        /// <summary>
        /// Financial.SLN(cost, salvage, life) computes (cost − salvage) ÷ life, the same amount for
        /// every period. For cost 1000, salvage 100 and life 5, it gives 180 each period, while SYD
        /// above starts at 300 and falls to 60.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SlnFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Financial.SLN");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSlnFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Financial.SLN");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        /// <summary>
        /// System.IO.FileInfo reads a file's data, including its Attributes flags, on first access
        /// and caches it. Refresh re-reads it, so a FileInfo kept across a change on disk reports
        /// stale attributes until refreshed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileInfoTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileInfoVariableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fileInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToFileAttributesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToFileAttributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IoHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IOHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileAttributesTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAliasName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbAlias");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFileAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbFileAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA");
        /// <summary>
        /// The attribute integers are distinct powers of two (64, 32, 16, 8, 4, 2) followed by 0.
        /// Each is declared next to a System.IO.FileAttributes name. Distinct bits combine without
        /// overlap: 4 | 2 is 6, and 6 &amp; 4 is 4. The 0 entry adds no bit, so testing for it with
        /// &amp; gives 0 for every input.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FileAttributeArchiveValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(64);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArchiveAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Archive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FileAttributeDirectoryValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(32);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectoryAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Directory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FileAttributeDeviceValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeviceAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Device");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FileAttributeSystemValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FileAttributeHiddenValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiddenAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Hidden");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FileAttributeReadOnlyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadOnlyAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormalAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Normal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FileAttributeNormalValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSetAttrFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.FileSystem.SetAttr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShellFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Interaction.Shell");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaShellFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Interaction.Shell");
        /// <summary>
        /// System.Windows.Forms.SendKeys.Send returns without waiting, while SendWait blocks until
        /// the target has processed the keys. WindowsFormsNamespace holds only the two trailing
        /// segments, Windows.Forms, without a leading System.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeystrokesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("keystrokes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendWaitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SendWait");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendKeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SendKeys");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows.Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSendKeysFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Interaction.SendKeys");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Seek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSeekFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.FileSystem.Seek");
        /// <summary>
        /// System.DateTime.Parse reads text using the current culture and throws FormatException
        /// when it cannot parse it. The same text can therefore give different dates, or fail,
        /// under different cultures.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeParseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Parse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaDateValueFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTime.DateValue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Second");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSecondFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.DateTime.Second");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveSettingRegistryKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveSettingRegistryKey");
        /// <summary>
        /// InteractionHelper, like FormsHelper, ContainerHelper, ControlArrayHelper,
        /// DateTimeHelper, IOHelper and StringsHelper, is stored unqualified. No namespace for
        /// these helper classes is recorded anywhere in this table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InteractionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InteractionHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaSaveSettingFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Interaction.SaveSetting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageSaveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image.Save");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SavePictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SavePicture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalSavePictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.Global.SavePicture");
        /// <summary>
        /// .NET Trim and TrimEnd with no arguments remove all Unicode white space, including tabs
        /// and line breaks. VBA's RTrim and LTrim remove only spaces. So for " a" followed by a
        /// tab, TrimEnd gives " a", while RTrim keeps the tab.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRTrimDollarFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.RTrim$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrimEndName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrimEnd");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrimName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Trim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaLTrimFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.LTrim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRTrimFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.RTrim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// Math.Round in .NET rounds midpoints to even by default, so Math.Round(2.5) is 2 and
        /// Math.Round(3.5) is 4. Math and System are stored as separate segments rather than as one
        /// System.Math name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CDblName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDbl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Round");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MathName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Math");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRoundFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Math.Round");
        /// <summary>
        /// FileSystem.RmDir removes only an empty directory. If the directory still holds files or
        /// subdirectories, it throws IOException rather than deleting them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RmDirFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.RmDir");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRmDirFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.FileSystem.RmDir");
        /// <summary>
        /// Strings.Right(s, n) returns the last n characters, or the whole string when n is at
        /// least its length. Right("hello", 3) is "llo" and Right("hi", 5) is "hi", and a negative
        /// n throws ArgumentException. VbaRightBFunc and VbaRightBFuncAlt differ only in the case
        /// of their first segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightBDollarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightB$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRightBDollarFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.RightB$");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightBMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRightBFuncAlt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Strings.RightB");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightStringFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRightFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Right");
        /// <summary>
        /// FileSystem.Reset closes every file opened through the VB FileOpen functions in one call,
        /// so any file number held afterward no longer refers to an open file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Reset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaResetFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.FileSystem.Reset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbCompareMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbCompareMethod");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringsHelper");
        /// <summary>
        /// .NET Substring is zero-based while VB string positions start at 1, so Mid("hello", 2, 3)
        /// and "hello".Substring(1, 3) both give "ell". The integer atom 1 is declared next to
        /// Substring.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubstringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReplaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Replace");
        /// <summary>
        /// A CharacterAtom, not a text atom, holding a single double-quote character. Inside a C#
        /// char literal the double quote needs no backslash.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom QuoteChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('"');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaReplaceFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.Replace");
        /// <summary>
        /// "0.1" is kept as text, not as a number. Financial.Rate's optional guess argument
        /// defaults to 0.1. Parsed as a double under a culture that uses a comma as the decimal
        /// separator, "0.1" can give a different value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointOneString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0.1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RateFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Financial.Rate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaRateFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Financial.Rate");
        /// <summary>
        /// Information.QBColor accepts only 0 through 15 and throws ArgumentException for any other
        /// number.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QbColorFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Information.QBColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbaQbColorFunc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vba.Information.QBColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// The Compound slots are numbered 001 through 101 with no gaps. The explicit = null
        /// matches the default every static reference field already gets. Nothing in the class
        /// assigns them, so each stays null until other code stores a Compound, and calling a
        /// member on one before that throws NullReferenceException.
        /// </summary>
        public static Compound CompoundSlot001 = null;
        public static Compound CompoundSlot002 = null;
        public static Compound CompoundSlot003 = null;
        public static Compound CompoundSlot004 = null;
        public static Compound CompoundSlot005 = null;
        public static Compound CompoundSlot006 = null;
        public static Compound CompoundSlot007 = null;
        public static Compound CompoundSlot008 = null;
        public static Compound CompoundSlot009 = null;
        public static Compound CompoundSlot010 = null;
        public static Compound CompoundSlot011 = null;
        public static Compound CompoundSlot012 = null;
        public static Compound CompoundSlot013 = null;
        public static Compound CompoundSlot014 = null;
        public static Compound CompoundSlot015 = null;
        public static Compound CompoundSlot016 = null;
        public static Compound CompoundSlot017 = null;
        public static Compound CompoundSlot018 = null;
        public static Compound CompoundSlot019 = null;
        public static Compound CompoundSlot020 = null;
        public static Compound CompoundSlot021 = null;
        public static Compound CompoundSlot022 = null;
        public static Compound CompoundSlot023 = null;
        public static Compound CompoundSlot024 = null;
        public static Compound CompoundSlot025 = null;
        public static Compound CompoundSlot026 = null;
        public static Compound CompoundSlot027 = null;
        public static Compound CompoundSlot028 = null;
        public static Compound CompoundSlot029 = null;
        public static Compound CompoundSlot030 = null;
        public static Compound CompoundSlot031 = null;
        public static Compound CompoundSlot032 = null;
        public static Compound CompoundSlot033 = null;
        public static Compound CompoundSlot034 = null;
        public static Compound CompoundSlot035 = null;
        public static Compound CompoundSlot036 = null;
        public static Compound CompoundSlot037 = null;
        public static Compound CompoundSlot038 = null;
        public static Compound CompoundSlot039 = null;
        public static Compound CompoundSlot040 = null;
        public static Compound CompoundSlot041 = null;
        public static Compound CompoundSlot042 = null;
        public static Compound CompoundSlot043 = null;
        public static Compound CompoundSlot044 = null;
        public static Compound CompoundSlot045 = null;
        public static Compound CompoundSlot046 = null;
        public static Compound CompoundSlot047 = null;
        public static Compound CompoundSlot048 = null;
        public static Compound CompoundSlot049 = null;
        public static Compound CompoundSlot050 = null;
        public static Compound CompoundSlot051 = null;
        public static Compound CompoundSlot052 = null;
        public static Compound CompoundSlot053 = null;
        public static Compound CompoundSlot054 = null;
        public static Compound CompoundSlot055 = null;
        public static Compound CompoundSlot056 = null;
        public static Compound CompoundSlot057 = null;
        public static Compound CompoundSlot058 = null;
        public static Compound CompoundSlot059 = null;
        public static Compound CompoundSlot060 = null;
        public static Compound CompoundSlot061 = null;
        public static Compound CompoundSlot062 = null;
        public static Compound CompoundSlot063 = null;
        public static Compound CompoundSlot064 = null;
        public static Compound CompoundSlot065 = null;
        public static Compound CompoundSlot066 = null;
        public static Compound CompoundSlot067 = null;
        public static Compound CompoundSlot068 = null;
        public static Compound CompoundSlot069 = null;
        public static Compound CompoundSlot070 = null;
        public static Compound CompoundSlot071 = null;
        public static Compound CompoundSlot072 = null;
        public static Compound CompoundSlot073 = null;
        public static Compound CompoundSlot074 = null;
        public static Compound CompoundSlot075 = null;
        public static Compound CompoundSlot076 = null;
        public static Compound CompoundSlot077 = null;
        public static Compound CompoundSlot078 = null;
        public static Compound CompoundSlot079 = null;
        public static Compound CompoundSlot080 = null;
        public static Compound CompoundSlot081 = null;
        public static Compound CompoundSlot082 = null;
        public static Compound CompoundSlot083 = null;
        public static Compound CompoundSlot084 = null;
        public static Compound CompoundSlot085 = null;
        public static Compound CompoundSlot086 = null;
        public static Compound CompoundSlot087 = null;
        public static Compound CompoundSlot088 = null;
        public static Compound CompoundSlot089 = null;
        public static Compound CompoundSlot090 = null;
        public static Compound CompoundSlot091 = null;
        public static Compound CompoundSlot092 = null;
        public static Compound CompoundSlot093 = null;
        public static Compound CompoundSlot094 = null;
        public static Compound CompoundSlot095 = null;
        public static Compound CompoundSlot096 = null;
        public static Compound CompoundSlot097 = null;
        public static Compound CompoundSlot098 = null;
        public static Compound CompoundSlot099 = null;
        public static Compound CompoundSlot100 = null;
        /// <summary>
        /// This is the last slot. Because the numbering runs without gaps from 001, each slot's
        /// suffix equals its position among the slots in declaration order.
        /// </summary>
        public static Compound CompoundSlot101 = null;

    }

}
