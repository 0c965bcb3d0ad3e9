/*
 * Holds a fixed table of shared s-expression atoms: string atoms spelling out dotted names on the
 * VB side (vb.App, VB.App, VB.Global, vbrun) and on the .NET side (System.Windows.Forms,
 * System.Diagnostics, System.IO.Path, System.Reflection), bare name segments, two integer atoms
 * and one empty-string atom. Every member is a public static field created by its own initializer
 * when the type is initialized, so all code in the process shares the same instances. A block of
 * Compound fields starts at null and is never assigned in this class. No method here reads,
 * combines or checks any of the fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq
{
	/// <summary>
	/// The class has no instance fields and its constructor is empty, so an instance carries no
	/// data. Serialization covers instance fields only, so serializing an instance writes none of
	/// the static atoms below. All state lives in static fields that are public and not readonly.
	/// Any code may reassign one, and every other user of the class in the process then sees the
	/// new object. Each initializer builds its atom on its own and none refers to another field, so
	/// reordering the declarations does not change any value.
	/// </summary>
	[Serializable()]
	public class VbMappingConstants
	{
		/// <summary>
		/// The first group uses two spellings of the prefix: "VB.Global" here and "vb." or "vb.App"
		/// in most later keys. Because the text is passed unchanged to the StringAtom constructor,
		/// the case of each string is part of its value. A new or edited key should copy the exact
		/// text used by its neighbours and not normalise case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalItemKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Global.Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalFormsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Global.Forms");
		/// <summary>
		/// OpenFormsKey holds a fully qualified Windows Forms member path. CountKey holds only the
		/// single segment "Count", so code needing the full member must join them itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenFormsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Application.OpenForms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		/// <summary>
		/// This string starts with a tilde rather than a namespace, which sets it apart from every
		/// other key in the table. Keep the text exactly as written, since any comparison of atoms
		/// sees the whole string, tilde included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VirtualFormsCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~virtual.Forms.Count");
		/// <summary>
		/// Four control-specific keys (FileListBox, DirListBox, ComboBox, ListBox) share the "vb."
		/// prefix and the upper-case "IMEMode" spelling. The bare ImeModeKey below uses the
		/// mixed-case "ImeMode" instead. These are distinct strings, so the two spellings must not
		/// be merged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileListBoxImeModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.FileListBox.IMEMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirListBoxImeModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.DirListBox.IMEMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxImeModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ComboBox.IMEMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxImeModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.ListBox.IMEMode");
		/// <summary>
		/// ImeModeKey sits between the list-box keys and TextBoxImeModeKey. Its place in the file
		/// has no effect on its value, because each static initializer runs independently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImeModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImeMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBoxImeModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.TextBox.IMEMode");
		/// <summary>
		/// The six event-log keys form three pairs in the same order: Warning, Information, Error.
		/// Each System.Diagnostics.EventLogEntryType member is followed by the
		/// vbrun.LogEventTypeConstants name of the same level. Adding a level means adding both
		/// halves of the pair so the pattern stays symmetric.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventLogWarningKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.EventLogEntryType.Warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLogWarningKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.LogEventTypeConstants.vbLogEventTypeWarning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventLogInformationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.EventLogEntryType.Information");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLogInformationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.LogEventTypeConstants.vbLogEventTypeInformation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventLogErrorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.EventLogEntryType.Error");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLogErrorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbrun.LogEventTypeConstants.vbLogEventTypeError");
		/// <summary>
		/// From here most App members come as a pair of fields: one named after the member holding
		/// a short name, and one with a VbApp prefix holding a "vb.App." dotted path. Read each
		/// string as written, because the short text is not always a suffix of the longer one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnattendedAppKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnattendedApp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppUnattendedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.UnattendedApp");
		/// <summary>
		/// Title has three atoms instead of two. Besides the bare member and the vb.App path,
		/// GetTitleKey holds the separate name "GetTitle".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Title");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTitleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppTitleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.Title");
		/// <summary>
		/// The thread keys hold one name segment each ("Threading", "Thread", "CurrentThread",
		/// "ManagedThreadId") rather than a full dotted path. Code that needs a qualified name has
		/// to put the segments together in the right order itself. ThreadIdKey keeps the upper-case
		/// "ID" spelling, while ManagedThreadIdKey uses "Id".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreadIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreadID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ManagedThreadIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ManagedThreadId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentThreadKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentThread");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreadKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Thread");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreadingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threading");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppThreadIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.ThreadID");
		/// <summary>
		/// TaskVisible follows the usual two-field pattern: the bare name, then the vb.App path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TaskVisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TaskVisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppTaskVisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.TaskVisible");
		/// <summary>
		/// StartMode follows the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppStartModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.StartMode");
		/// <summary>
		/// StartLogging follows the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartLoggingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartLogging");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppStartLoggingKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.StartLogging");
		/// <summary>
		/// Revision has a third atom. FilePrivatePartKey holds a different member name, declared
		/// between the bare Revision name and its vb.App path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RevisionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Revision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilePrivatePartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FilePrivatePart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppRevisionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.Revision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RetainedProjectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RetainedProject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppRetainedProjectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.RetainedProject");
		/// <summary>
		/// SystemProductNameKey holds a full Windows Forms path. Its counterpart
		/// VbAppProductNameKey uses the upper-case "VB.App" prefix, unlike most App keys, so the
		/// exact case must be kept here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemProductNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Application.ProductName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppProductNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.App.ProductName");
		/// <summary>
		/// ZeroValue and OneValue are integer atoms built from the long literals 0L and 1L. The
		/// IntegerAtom constructor therefore receives a 64-bit value in both cases. Because the
		/// fields are not readonly, reassigning either one changes the object every user sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// StartTimeKey has no vb.App partner among these fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartTimeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// Length, ProcessName and the lower-case "processes" are single segments. The three
		/// System.Diagnostics entries (GetCurrentProcess, GetProcessesByName, Process) are fully
		/// qualified. The lower-case "processes" differs from every other key in case, so keep it
		/// exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcessNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ProcessName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCurrentProcessKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.Process.GetCurrentProcess");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetProcessesByNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.Process.GetProcessesByName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcessTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.Process");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcessesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("processes");
		/// <summary>
		/// VbAppPrevInstanceKey has no bare-name partner. It follows the process-related atoms just
		/// above it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppPrevInstanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.PrevInstance");
		/// <summary>
		/// GetDirectoryNameKey is a fully qualified System.IO.Path method name. VbAppPathKey uses
		/// the upper-case "VB.App" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDirectoryNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetDirectoryName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppPathKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.App.Path");
		/// <summary>
		/// The OLE keys come in pairs: a short string and a vb.App path. There are three
		/// server-busy settings (timeout, raise-error, message title and text) and three
		/// request-pending settings (timeout, message title and text). The short strings are kept
		/// character for character as written, and the table relies on no rule linking them to the
		/// longer paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleServerBusyTimeoutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleServerBusyTimeou");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppOleServerBusyTimeoutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.OleServerBusyTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleServerBusyRaiseErrorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleServerBusyRaiseErro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppOleServerBusyRaiseErrorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.OleServerBusyRaiseError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleServerBusyMsgTitleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleServerBusyMsgTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppOleServerBusyMsgTitleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.OleServerBusyMsgTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleServerBusyMsgTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleServerBusyMsgText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppOleServerBusyMsgTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.OleServerBusyMsgText");
		/// <summary>
		/// The request-pending group repeats the server-busy layout: timeout, message title,
		/// message text. Each short key is followed by its vb.App path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleRequestPendingTimeoutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleRequestPendingTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppOleRequestPendingTimeoutKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.OleRequestPendingTimeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleRequestPendingMsgTitleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleRequestPendingMsgTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppOleRequestPendingMsgTitleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.OleRequestPendingMsgTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleRequestPendingMsgTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleRequestPendingMsgText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppOleRequestPendingMsgTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.OleRequestPendingMsgText");
		/// <summary>
		/// NonModalAllowed follows the usual two-field pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NonModalAllowedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NonModalAllowed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppNonModalAllowedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.NonModalAllowed");
		/// <summary>
		/// Minor, and Major below, each have three atoms: the bare name, a FileMinorPart or
		/// FileMajorPart member name, and the vb.App path. This matches the layout used for
		/// Revision above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileMinorPartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileMinorPart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppMinorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.Minor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MajorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Major");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileMajorPartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileMajorPart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppMajorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.Major");
		/// <summary>
		/// LogPath, LogMode and LogEvent each follow the two-field pattern. There is one bare name
		/// and one vb.App path per member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogPathKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppLogPathKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.LogPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppLogModeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.LogMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogEventKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogEvent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppLogEventKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.LogEvent");
		/// <summary>
		/// The two legal-text members, LegalTrademarks and LegalCopyright, each have a bare name
		/// and a vb.App path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LegalTrademarksKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LegalTrademarks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppLegalTrademarksKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.LegalTrademarks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LegalCopyrightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LegalCopyright");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppLegalCopyrightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.LegalCopyright");
		/// <summary>
		/// HelpFile has three atoms. UpgradeSupportHelpFileKey holds a dotted path whose last
		/// segment is "HelpFile", and the bare and vb.App forms follow it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpgradeSupportHelpFileKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeSupport.helpSupport.HelpFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpFileKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppHelpFileKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.HelpFile");
		/// <summary>
		/// hInstance has four atoms: the bare name, the single segment "ToInt32", the fully
		/// qualified GetHInstance path, and the vb.App path. The bare name and the vb.App path both
		/// keep the lower-case "h" spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HInstanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hInstance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToInt32Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetHInstanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.GetHInstance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppHInstanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.hInstance");
		/// <summary>
		/// This string uses underscores rather than dots and has no partner field. Keep its text
		/// exactly as given.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NetFramework40Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NET_Framework_40");
		/// <summary>
		/// FileDescription has the bare name, a fully qualified GetExecutingAssembly path, and the
		/// segments "GetMetadata" and "AssemblyHelper", then the vb.App path.
		/// QualifiedGetExecutingAssemblyKey is a separate object from GetExecutingAssemblyKey
		/// further down, which holds only the final segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileDescriptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileDescription");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QualifiedGetExecutingAssemblyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Reflection.Assembly.GetExecutingAssembly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMetadataKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetMetadata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssemblyHelperKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AssemblyHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppFileDescriptionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.FileDescription");
		/// <summary>
		/// EXEName pairs two fully qualified names, Application.ExecutablePath and
		/// Path.GetFileNameWithoutExtension, with a "VB.App" path that uses upper-case "VB" and
		/// "EXE".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecutablePathKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Application.ExecutablePath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetFileNameWithoutExtensionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFileNameWithoutExtension");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppExeNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.App.EXEName");
		/// <summary>
		/// CompanyNameKey holds the full Windows Forms path. Its partner again uses the upper-case
		/// "VB.App" prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompanyNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Application.CompanyName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppCompanyNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.App.CompanyName");
		/// <summary>
		/// Comments has the most atoms of any member. There are single segments for the namespace
		/// chain ("System", "Reflection", "Assembly", "GetExecutingAssembly") plus "Location".
		/// There is also a fully qualified FileVersionInfo.GetVersionInfo path, and then the vb.App
		/// path. SystemNamespaceKey holds just "System".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetExecutingAssemblyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetExecutingAssembly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssemblyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Assembly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReflectionKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reflection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QualifiedGetVersionInfoKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.FileVersionInfo.GetVersionInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppCommentsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.App.Comments");
		/// <summary>
		/// EmptyStringValue is a StringAtom built from a zero-length string. Like every other field
		/// here, it is a single shared instance that any caller can replace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The Compound fields, numbered 01 through 62, all start as null, and nothing in this
		/// class assigns them. Code that reads a slot must allow for null until something outside
		/// this class stores a Compound in it. A stored value is then shared process-wide, just
		/// like the atoms above.
		/// </summary>
		public static Compound CompoundSlot01 = null;
		public static Compound CompoundSlot02 = null;
		public static Compound CompoundSlot03 = null;
		public static Compound CompoundSlot04 = null;
		public static Compound CompoundSlot05 = null;
		public static Compound CompoundSlot06 = null;
		public static Compound CompoundSlot07 = null;
		public static Compound CompoundSlot08 = null;
		public static Compound CompoundSlot09 = null;
		public static Compound CompoundSlot10 = null;
		public static Compound CompoundSlot11 = null;
		public static Compound CompoundSlot12 = null;
		public static Compound CompoundSlot13 = null;
		public static Compound CompoundSlot14 = null;
		public static Compound CompoundSlot15 = null;
		public static Compound CompoundSlot16 = null;
		public static Compound CompoundSlot17 = null;
		public static Compound CompoundSlot18 = null;
		public static Compound CompoundSlot19 = null;
		public static Compound CompoundSlot20 = null;
		public static Compound CompoundSlot21 = null;
		public static Compound CompoundSlot22 = null;
		public static Compound CompoundSlot23 = null;
		public static Compound CompoundSlot24 = null;
		public static Compound CompoundSlot25 = null;
		public static Compound CompoundSlot26 = null;
		public static Compound CompoundSlot27 = null;
		public static Compound CompoundSlot28 = null;
		public static Compound CompoundSlot29 = null;
		public static Compound CompoundSlot30 = null;
		/// <summary>
		/// The slot numbers are only names. There is no array or index, so code reaches each slot
		/// through its own field name, and adding a slot means declaring another field.
		/// </summary>
		public static Compound CompoundSlot31 = null;
		public static Compound CompoundSlot32 = null;
		public static Compound CompoundSlot33 = null;
		public static Compound CompoundSlot34 = null;
		public static Compound CompoundSlot35 = null;
		public static Compound CompoundSlot36 = null;
		public static Compound CompoundSlot37 = null;
		public static Compound CompoundSlot38 = null;
		public static Compound CompoundSlot39 = null;
		public static Compound CompoundSlot40 = null;
		public static Compound CompoundSlot41 = null;
		public static Compound CompoundSlot42 = null;
		public static Compound CompoundSlot43 = null;
		public static Compound CompoundSlot44 = null;
		public static Compound CompoundSlot45 = null;
		public static Compound CompoundSlot46 = null;
		public static Compound CompoundSlot47 = null;
		public static Compound CompoundSlot48 = null;
		public static Compound CompoundSlot49 = null;
		public static Compound CompoundSlot50 = null;
		public static Compound CompoundSlot51 = null;
		public static Compound CompoundSlot52 = null;
		public static Compound CompoundSlot53 = null;
		public static Compound CompoundSlot54 = null;
		public static Compound CompoundSlot55 = null;
		public static Compound CompoundSlot56 = null;
		public static Compound CompoundSlot57 = null;
		public static Compound CompoundSlot58 = null;
		public static Compound CompoundSlot59 = null;
		public static Compound CompoundSlot60 = null;
		public static Compound CompoundSlot61 = null;
		/// <summary>
		/// This is the last of the 62 slots. It follows the same rule as the others: null until
		/// assigned from outside this class.
		/// </summary>
		public static Compound CompoundSlot62 = null;
		/// <summary>
		/// The public constructor does nothing. Creating an instance neither builds nor resets any
		/// static field, because those are set once when the type is initialized.
		/// </summary>
		public VbMappingConstants()
		{
		}
	}
}
