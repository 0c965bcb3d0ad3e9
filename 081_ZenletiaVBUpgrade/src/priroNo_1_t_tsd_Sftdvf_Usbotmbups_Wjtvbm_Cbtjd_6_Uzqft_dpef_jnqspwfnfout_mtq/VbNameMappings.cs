/*
 * Keeps a shared pool of ready-made parser atoms: string atoms that spell VBA-qualified names,
 * .NET-qualified names, bare member names, keywords and message texts, plus integer atoms and
 * character atoms, followed by a run of Compound slots. Every member is a public static field set
 * by its initializer, so the objects are built once when the type's static fields are initialized,
 * and every caller in the application domain sees the same instances. The class has no methods
 * beyond an empty constructor, so there is no call order to keep. None of the fields is readonly,
 * so assigning one replaces it for every reader. The Compound fields start as null and nothing in
 * the class assigns them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// The attribute affects instances only. Static fields are not part of an instance's serialized
    /// state, and this class declares no instance fields, so a serialized instance carries none of
    /// the atoms below.
    /// </summary>
    [Serializable()]
    public class VbNameMappings {
        
        /// <summary>
        /// The constructor does nothing. All state is static, so an instance adds no data, and the
        /// atoms are reached through the type name whether or not an instance exists.
        /// </summary>
        public VbNameMappings() {
        }
        
        /// <summary>
        /// The first group holds single identifiers and one dotted call target. The dotted text
        /// "ApplicationInfo.LogError" is stored whole as one atom rather than as separate segments,
        /// so comparing it against a segment such as "LogError" alone would not match the full
        /// text.
        /// </summary>
        public static StringAtom LogErrorMethodText = new StringAtom("ApplicationInfo.LogError");
        
        public static StringAtom ExceptionParamText = new StringAtom("ex");
        
        public static StringAtom WindowLoadedHandlerText = new StringAtom("Window_Loaded");
        
        public static StringAtom EventHandlerTypeText = new StringAtom("System.EventHandler");
        
        public static StringAtom LoadEventText = new StringAtom("Load");
        
        public static StringAtom NextKeywordText = new StringAtom("NEXT");
        
        /// <summary>
        /// These plain names carry no qualifier, for example the cmd-prefixed control names
        /// "cmdCancel", "cmdWorkFlowButton" and "cmdFinish" and the s-prefixed field names
        /// "sWorkFlowResponse" and "sWorkFlowAction". Each atom holds only the bare identifier
        /// text.
        /// </summary>
        public static StringAtom DealWithWorkFlowText = new StringAtom("DealWithWorkFlow");
        
        public static StringAtom WorkFlowResponseFieldText = new StringAtom("sWorkFlowResponse");
        
        public static StringAtom CancelCommandText = new StringAtom("cmdCancel");
        
        public static StringAtom LoadKeywordText = new StringAtom("LOAD");
        
        public static StringAtom GetLoginInfoText = new StringAtom("GetLoginInfo");
        
        public static StringAtom BeginLoadingKeywordText = new StringAtom("BEGIN_LOADING");
        
        public static StringAtom WorkFlowActionFieldText = new StringAtom("sWorkFlowAction");
        
        public static StringAtom WorkFlowButtonText = new StringAtom("cmdWorkFlowButton");
        
        /// <summary>
        /// "Enabled" is a bare property name with no owning object in its text. Any receiver has to
        /// come from elsewhere.
        /// </summary>
        public static StringAtom EnabledPropertyText = new StringAtom("Enabled");
        
        public static StringAtom FinishCommandText = new StringAtom("cmdFinish");
        
        public static StringAtom FormLoadHandlerText = new StringAtom("Form_Load");
        
        /// <summary>
        /// The message box block starts here. It mostly alternates a "VBA.VbMsgBoxStyle." name with
        /// a "System.Windows.Forms." name. "MessageBoxIcon.None" opens the block with no VBA name
        /// beside it.
        /// </summary>
        public static StringAtom MsgIconNoneText = new StringAtom("System.Windows.Forms.MessageBoxIcon.None");
        
        /// <summary>
        /// Application-modal and system-modal each have two texts: one under "VBA.VbMsgBoxStyle"
        /// and one under "Microsoft.VisualBasic.Constants". Neither is followed by a
        /// System.Windows.Forms name.
        /// </summary>
        public static StringAtom MsgStyleAppModalVbText = new StringAtom("VBA.VbMsgBoxStyle.vbApplicationModal");
        
        public static StringAtom MsgStyleAppModalConstText = new StringAtom("Microsoft.VisualBasic.Constants.vbApplicationModal");
        
        public static StringAtom MsgStyleSysModalVbText = new StringAtom("VBA.VbMsgBoxStyle.vbSystemModal");
        
        public static StringAtom MsgStyleSysModalConstText = new StringAtom("Microsoft.VisualBasic.Constants.vbSystemModal");
        
        /// <summary>
        /// "vbMsgBoxSetForeground" stands alone. The next field begins the Right/RightAlign pair,
        /// so no System.Windows.Forms text follows it in this block.
        /// </summary>
        public static StringAtom MsgStyleSetForegroundText = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxSetForeground");
        
        /// <summary>
        /// "vbMsgBoxRight" is followed by "MessageBoxOptions.RightAlign", and "vbMsgBoxRtlReading"
        /// by "MessageBoxOptions.RtlReading". In these two cases the VBA text comes first and the
        /// .NET text second.
        /// </summary>
        public static StringAtom MsgStyleRightVbText = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxRight");
        
        public static StringAtom MsgOptionsRightAlignText = new StringAtom("System.Windows.Forms.MessageBoxOptions.RightAlign");
        
        public static StringAtom MsgStyleRtlReadingVbText = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxRtlReading");
        
        public static StringAtom MsgOptionsRtlReadingText = new StringAtom("System.Windows.Forms.MessageBoxOptions.RtlReading");
        
        /// <summary>
        /// "vbMsgBoxHelpButton" has no System.Windows.Forms text after it. The next field starts
        /// the default-button sequence.
        /// </summary>
        public static StringAtom MsgStyleHelpButtonText = new StringAtom("VBA.VbMsgBoxStyle.vbMsgBoxHelpButton");
        
        public static StringAtom MsgStyleDefaultButton1VbText = new StringAtom("VBA.VbMsgBoxStyle.vbDefaultButton1");
        
        public static StringAtom MsgDefaultButton1Text = new StringAtom("System.Windows.Forms.MessageBoxDefaultButton.Button1");
        
        public static StringAtom MsgStyleDefaultButton2VbText = new StringAtom("VBA.VbMsgBoxStyle.vbDefaultButton2");
        
        public static StringAtom MsgDefaultButton2Text = new StringAtom("System.Windows.Forms.MessageBoxDefaultButton.Button2");
        
        public static StringAtom MsgStyleDefaultButton3VbText = new StringAtom("VBA.VbMsgBoxStyle.vbDefaultButton3");
        
        public static StringAtom MsgDefaultButton3Text = new StringAtom("System.Windows.Forms.MessageBoxDefaultButton.Button3");
        
        public static StringAtom MsgStyleDefaultButton4VbText = new StringAtom("VBA.VbMsgBoxStyle.vbDefaultButton4");
        
        public static StringAtom MsgStyleCriticalVbText = new StringAtom("VBA.VbMsgBoxStyle.vbCritical");
        
        public static StringAtom MsgIconErrorText = new StringAtom("System.Windows.Forms.MessageBoxIcon.Error");
        
        /// <summary>
        /// The question, exclamation and information icons follow the plain pattern. Each VBA name,
        /// such as "vbQuestion", is followed by a "MessageBoxIcon." text with the same word minus
        /// the "vb" prefix, such as "Question".
        /// </summary>
        public static StringAtom MsgStyleQuestionVbText = new StringAtom("VBA.VbMsgBoxStyle.vbQuestion");
        
        public static StringAtom MsgIconQuestionText = new StringAtom("System.Windows.Forms.MessageBoxIcon.Question");
        
        public static StringAtom MsgStyleExclamationVbText = new StringAtom("VBA.VbMsgBoxStyle.vbExclamation");
        
        public static StringAtom MsgIconExclamationText = new StringAtom("System.Windows.Forms.MessageBoxIcon.Exclamation");
        
        public static StringAtom MsgStyleInformationVbText = new StringAtom("VBA.VbMsgBoxStyle.vbInformation");
        
        public static StringAtom MsgIconInformationText = new StringAtom("System.Windows.Forms.MessageBoxIcon.Information");
        
        /// <summary>
        /// The button-set names close the block. Six VBA names, from "vbOKOnly" to "vbRetryCancel",
        /// are each followed by a "System.Windows.Forms.MessageBoxButtons." text.
        /// </summary>
        public static StringAtom MsgStyleOkOnlyVbText = new StringAtom("VBA.VbMsgBoxStyle.vbOKOnly");
        
        public static StringAtom MsgButtonsOkText = new StringAtom("System.Windows.Forms.MessageBoxButtons.OK");
        
        public static StringAtom MsgStyleOkCancelVbText = new StringAtom("VBA.VbMsgBoxStyle.vbOKCancel");
        
        public static StringAtom MsgButtonsOkCancelText = new StringAtom("System.Windows.Forms.MessageBoxButtons.OKCancel");
        
        public static StringAtom MsgStyleAbortRetryIgnoreVbText = new StringAtom("VBA.VbMsgBoxStyle.vbAbortRetryIgnore");
        
        public static StringAtom MsgButtonsAbortRetryIgnoreText = new StringAtom("System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore");
        
        public static StringAtom MsgStyleYesNoCancelVbText = new StringAtom("VBA.VbMsgBoxStyle.vbYesNoCancel");
        
        public static StringAtom MsgButtonsYesNoCancelText = new StringAtom("System.Windows.Forms.MessageBoxButtons.YesNoCancel");
        
        public static StringAtom MsgStyleYesNoVbText = new StringAtom("VBA.VbMsgBoxStyle.vbYesNo");
        
        public static StringAtom MsgButtonsYesNoText = new StringAtom("System.Windows.Forms.MessageBoxButtons.YesNo");
        
        public static StringAtom MsgStyleRetryCancelVbText = new StringAtom("VBA.VbMsgBoxStyle.vbRetryCancel");
        
        public static StringAtom MsgButtonsRetryCancelText = new StringAtom("System.Windows.Forms.MessageBoxButtons.RetryCancel");
        
        public static StringAtom VbSystemModalName = new StringAtom("vbSystemModal");
        
        public static StringAtom VbApplicationModalName = new StringAtom("vbApplicationModal");
        
        public static StringAtom VbMsgBoxHelpButtonName = new StringAtom("vbMsgBoxHelpButton");
        
        public static StringAtom VbMsgBoxRtlReadingName = new StringAtom("vbMsgBoxRtlReading");
        
        public static StringAtom VbMsgBoxRightName = new StringAtom("vbMsgBoxRight");
        
        public static StringAtom VbMsgBoxSetForegroundName = new StringAtom("vbMsgBoxSetForeground");
        
        public static StringAtom VbDefaultButton4Name = new StringAtom("vbDefaultButton4");
        
        public static StringAtom VbDefaultButton3Name = new StringAtom("vbDefaultButton3");
        
        public static StringAtom VbDefaultButton2Name = new StringAtom("vbDefaultButton2");
        
        public static StringAtom VbDefaultButton1Name = new StringAtom("vbDefaultButton1");
        
        public static StringAtom VbInformationName = new StringAtom("vbInformation");
        
        public static StringAtom VbExclamationName = new StringAtom("vbExclamation");
        
        public static StringAtom VbQuestionName = new StringAtom("vbQuestion");
        
        public static StringAtom VbCriticalName = new StringAtom("vbCritical");
        
        public static StringAtom VbRetryCancelName = new StringAtom("vbRetryCancel");
        
        public static StringAtom VbYesNoName = new StringAtom("vbYesNo");
        
        public static StringAtom VbYesNoCancelName = new StringAtom("vbYesNoCancel");
        
        public static StringAtom VbAbortRetryIgnoreName = new StringAtom("vbAbortRetryIgnore");
        
        public static StringAtom VbOkCancelName = new StringAtom("vbOKCancel");
        
        public static StringAtom VbOkOnlyName = new StringAtom("vbOKOnly");
        
        /// <summary>
        /// Twelve numbers follow, each stored twice: as decimal text in a StringAtom and as an
        /// IntegerAtom, for 4096, 16384, 1048576, 524288, 65536, 768, 512, 256, 64, 48, 32 and 16.
        /// All are powers of two except 768 = 512 + 256 and 48 = 32 + 16, and both of those addends
        /// are in the list too.
        /// </summary>
        public static StringAtom Value4096Text = new StringAtom("4096");
        
        /// <summary>
        /// The integer form holds the same value as the text above. Code that compares an integer
        /// token should use this field, and code that compares raw token text should use the
        /// StringAtom, since the two atoms have different types.
        /// </summary>
        public static IntegerAtom Value4096Int = new IntegerAtom(4096);
        
        public static StringAtom Value16384Text = new StringAtom("16384");
        
        public static IntegerAtom Value16384Int = new IntegerAtom(16384);
        
        public static StringAtom Value1048576Text = new StringAtom("1048576");
        
        public static IntegerAtom Value1048576Int = new IntegerAtom(1048576);
        
        public static StringAtom Value524288Text = new StringAtom("524288");
        
        public static IntegerAtom Value524288Int = new IntegerAtom(524288);
        
        public static StringAtom Value65536Text = new StringAtom("65536");
        
        public static IntegerAtom Value65536Int = new IntegerAtom(65536);
        
        public static StringAtom Value768Text = new StringAtom("768");
        
        public static IntegerAtom Value768Int = new IntegerAtom(768);
        
        public static StringAtom Value512Text = new StringAtom("512");
        
        public static IntegerAtom Value512Int = new IntegerAtom(512);
        
        public static StringAtom Value256Text = new StringAtom("256");
        
        public static IntegerAtom Value256Int = new IntegerAtom(256);
        
        public static StringAtom Value64Text = new StringAtom("64");
        
        public static IntegerAtom Value64Int = new IntegerAtom(64);
        
        public static StringAtom Value48Text = new StringAtom("48");
        
        public static IntegerAtom Value48Int = new IntegerAtom(48);
        
        public static StringAtom Value32Text = new StringAtom("32");
        
        public static IntegerAtom Value32Int = new IntegerAtom(32);
        
        public static StringAtom Value16Text = new StringAtom("16");
        
        public static IntegerAtom Value16Int = new IntegerAtom(16);
        
        /// <summary>
        /// Minus one exists only as an IntegerAtom. No "-1" text atom is declared, unlike the
        /// twelve numbers above.
        /// </summary>
        public static IntegerAtom MinusOneInt = new IntegerAtom(-1);
        
        /// <summary>
        /// The stream-related names are bare method names, "WriteLine", "ReadLine" and "Close",
        /// plus the fully qualified types "System.IO.StreamWriter" and "System.IO.StreamReader".
        /// "CType" and "Integer" are VB conversion and type keywords held as plain text.
        /// </summary>
        public static StringAtom WriteLineName = new StringAtom("WriteLine");
        
        public static StringAtom IntegerTypeText = new StringAtom("Integer");
        
        public static StringAtom CTypeName = new StringAtom("CType");
        
        public static StringAtom ReadLineName = new StringAtom("ReadLine");
        
        public static StringAtom StreamWriterTypeText = new StringAtom("System.IO.StreamWriter");
        
        public static StringAtom StreamReaderTypeText = new StringAtom("System.IO.StreamReader");
        
        public static StringAtom CloseName = new StringAtom("Close");
        
        /// <summary>
        /// "fStream" is a bare field-style identifier in lower camel case, kept with its exact
        /// casing.
        /// </summary>
        public static StringAtom FileStreamFieldText = new StringAtom("fStream");
        
        /// <summary>
        /// In the file-attribute block, the "Microsoft.VisualBasic.FileAttribute." text comes
        /// before its "VBA.VbFileAttribute." partner, the reverse of the message box block.
        /// "vbAlias" and "vbVolume" instead have a bare name plus a VBA text and no
        /// Microsoft.VisualBasic text.
        /// </summary>
        public static StringAtom VbAliasNameText = new StringAtom("vbAlias");
        
        public static StringAtom VbFileAttributeAliasText = new StringAtom("VBA.VbFileAttribute.vbAlias");
        
        /// <summary>
        /// Each of Archive, Directory, System, Hidden, ReadOnly and Normal has a .NET text and a
        /// VBA text. The VBA text adds "vb" before the same word; for example, "Hidden" pairs with
        /// "vbHidden".
        /// </summary>
        public static StringAtom FileAttributeArchiveText = new StringAtom("Microsoft.VisualBasic.FileAttribute.Archive");
        
        public static StringAtom VbFileAttributeArchiveText = new StringAtom("VBA.VbFileAttribute.vbArchive");
        
        public static StringAtom FileAttributeDirectoryText = new StringAtom("Microsoft.VisualBasic.FileAttribute.Directory");
        
        public static StringAtom VbFileAttributeDirectoryText = new StringAtom("VBA.VbFileAttribute.vbDirectory");
        
        public static StringAtom VbVolumeNameText = new StringAtom("vbVolume");
        
        public static StringAtom VbFileAttributeVolumeText = new StringAtom("VBA.VbFileAttribute.vbVolume");
        
        public static StringAtom FileAttributeSystemText = new StringAtom("Microsoft.VisualBasic.FileAttribute.System");
        
        public static StringAtom VbFileAttributeSystemText = new StringAtom("VBA.VbFileAttribute.vbSystem");
        
        public static StringAtom FileAttributeHiddenText = new StringAtom("Microsoft.VisualBasic.FileAttribute.Hidden");
        
        public static StringAtom VbFileAttributeHiddenText = new StringAtom("VBA.VbFileAttribute.vbHidden");
        
        public static StringAtom FileAttributeReadOnlyText = new StringAtom("Microsoft.VisualBasic.FileAttribute.ReadOnly");
        
        public static StringAtom VbFileAttributeReadOnlyText = new StringAtom("VBA.VbFileAttribute.vbReadOnly");
        
        public static StringAtom FileAttributeNormalText = new StringAtom("Microsoft.VisualBasic.FileAttribute.Normal");
        
        public static StringAtom VbFileAttributeNormalText = new StringAtom("VBA.VbFileAttribute.vbNormal");
        
        /// <summary>
        /// The window style block lists six "VBA.VbAppWinStyle." names but only four
        /// "System.Diagnostics.ProcessWindowStyle." names. The two NoFocus names come first with no
        /// .NET text between them. After that, each .NET name precedes one VBA name: Maximized,
        /// Minimized, Normal, then Hidden before "vbHide".
        /// </summary>
        public static StringAtom VbAppWinMinimizedNoFocusText = new StringAtom("VBA.VbAppWinStyle.vbMinimizedNoFocus");
        
        public static StringAtom VbAppWinNormalNoFocusText = new StringAtom("VBA.VbAppWinStyle.vbNormalNoFocus");
        
        public static StringAtom ProcessWindowMaximizedText = new StringAtom("System.Diagnostics.ProcessWindowStyle.Maximized");
        
        public static StringAtom VbAppWinMaximizedFocusText = new StringAtom("VBA.VbAppWinStyle.vbMaximizedFocus");
        
        public static StringAtom ProcessWindowMinimizedText = new StringAtom("System.Diagnostics.ProcessWindowStyle.Minimized");
        
        public static StringAtom VbAppWinMinimizedFocusText = new StringAtom("VBA.VbAppWinStyle.vbMinimizedFocus");
        
        public static StringAtom ProcessWindowNormalText = new StringAtom("System.Diagnostics.ProcessWindowStyle.Normal");
        
        public static StringAtom VbAppWinNormalFocusText = new StringAtom("VBA.VbAppWinStyle.vbNormalFocus");
        
        public static StringAtom ProcessWindowHiddenText = new StringAtom("System.Diagnostics.ProcessWindowStyle.Hidden");
        
        public static StringAtom VbAppWinHideText = new StringAtom("VBA.VbAppWinStyle.vbHide");
        
        /// <summary>
        /// "DateTime" and "VBA.DateTime.Now" are a bare type name and a qualified VBA property. The
        /// colour pair puts "System.Drawing.ColorTranslator.ToOle" before "VBA.Information.RGB".
        /// </summary>
        public static StringAtom DateTimeTypeText = new StringAtom("DateTime");
        
        public static StringAtom VbDateTimeNowText = new StringAtom("VBA.DateTime.Now");
        
        public static StringAtom ColorToOleText = new StringAtom("System.Drawing.ColorTranslator.ToOle");
        
        public static StringAtom VbInformationRgbText = new StringAtom("VBA.Information.RGB");
        
        /// <summary>
        /// "ReferenceEquals" is a bare method name, and "System.Object" is its fully qualified
        /// owning type. They are stored separately, so a full call needs both texts plus a dot.
        /// </summary>
        public static StringAtom ReferenceEqualsName = new StringAtom("ReferenceEquals");
        
        public static StringAtom SystemObjectTypeText = new StringAtom("System.Object");
        
        public static StringAtom VbFormTypeText = new StringAtom("VB.Form");
        
        public static StringAtom FormHWndText = new StringAtom("hWnd");
        
        public static StringAtom VbFormHWndText = new StringAtom("VB.Form.hWnd");
        
        /// <summary>
        /// The enum type names come in pairs, usually with the .NET name first.
        /// ProcessWindowStyle/VbAppWinStyle, DateFormat/VbDateTimeFormat,
        /// FirstDayOfWeek/VbDayOfWeek, FirstWeekOfYear/VbFirstWeekOfYear, TriState/VbTriState and
        /// CompareMethod/VbCompareMethod follow that order.
        /// </summary>
        public static StringAtom ProcessWindowStyleTypeText = new StringAtom("System.Diagnostics.ProcessWindowStyle");
        
        public static StringAtom VbAppWinStyleTypeText = new StringAtom("VBA.VbAppWinStyle");
        
        public static StringAtom VbDateFormatTypeText = new StringAtom("Microsoft.VisualBasic.DateFormat");
        
        public static StringAtom VbDateTimeFormatTypeText = new StringAtom("VBA.VbDateTimeFormat");
        
        public static StringAtom FirstDayOfWeekTypeText = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek");
        
        public static StringAtom VbDayOfWeekTypeText = new StringAtom("VBA.VbDayOfWeek");
        
        public static StringAtom FirstWeekOfYearTypeText = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear");
        
        public static StringAtom VbFirstWeekOfYearTypeText = new StringAtom("VBA.VbFirstWeekOfYear");
        
        public static StringAtom TriStateTypeText = new StringAtom("Microsoft.VisualBasic.TriState");
        
        public static StringAtom VbTriStateTypeText = new StringAtom("VBA.VbTriState");
        
        public static StringAtom CompareMethodTypeText = new StringAtom("Microsoft.VisualBasic.CompareMethod");
        
        public static StringAtom VbCompareMethodTypeText = new StringAtom("VBA.VbCompareMethod");
        
        public static StringAtom VbVarTypeTypeText = new StringAtom("VBA.VbVarType");
        
        public static StringAtom FileAttributeTypeText = new StringAtom("Microsoft.VisualBasic.FileAttribute");
        
        public static StringAtom VbFileAttributeTypeText = new StringAtom("VBA.VbFileAttribute");
        
        public static StringAtom MsgBoxStyleTypeText = new StringAtom("Microsoft.VisualBasic.MsgBoxStyle");
        
        public static StringAtom VbMsgBoxStyleTypeText = new StringAtom("VBA.VbMsgBoxStyle");
        
        /// <summary>
        /// The variant-type pair differs from its neighbours. Its second text sits under "VBRUN"
        /// rather than "VBA", as "VBRUN.VariantTypeConstants".
        /// </summary>
        public static StringAtom VariantTypeTypeText = new StringAtom("Microsoft.VisualBasic.VariantType");
        
        public static StringAtom VariantTypeConstantsText = new StringAtom("VBRUN.VariantTypeConstants");
        
        public static StringAtom DialogResultTypeText = new StringAtom("System.Windows.Forms.DialogResult");
        
        public static StringAtom VbMsgBoxResultTypeText = new StringAtom("VBA.VbMsgBoxResult");
        
        /// <summary>
        /// "System.DateTime.Now.TimeOfDay.TotalSeconds" is a full .NET property chain. It stands
        /// next to "~virtual.~global.Timer", whose tilde-prefixed segments are stored verbatim.
        /// </summary>
        public static StringAtom TotalSecondsText = new StringAtom("System.DateTime.Now.TimeOfDay.TotalSeconds");
        
        public static StringAtom TimerText = new StringAtom("~virtual.~global.Timer");
        
        /// <summary>
        /// Three function pairs follow, each with the .NET text first: FileWidth with
        /// "VBA._HiddenModule.Width", Interaction.Switch, and Financial.SLN. The VBA texts keep
        /// their own qualifiers, including the underscore-prefixed module name.
        /// </summary>
        public static StringAtom FileWidthText = new StringAtom("Microsoft.VisualBasic.FileSystem.FileWidth");
        
        public static StringAtom VbHiddenWidthText = new StringAtom("VBA._HiddenModule.Width");
        
        public static StringAtom InteractionSwitchText = new StringAtom("Microsoft.VisualBasic.Interaction.Switch");
        
        public static StringAtom VbInteractionSwitchText = new StringAtom("VBA.Interaction.Switch");
        
        public static StringAtom FinancialSlnText = new StringAtom("Microsoft.VisualBasic.Financial.SLN");
        
        public static StringAtom VbFinancialSlnText = new StringAtom("VBA.Financial.SLN");
        
        /// <summary>
        /// The process-launch group mixes bare member names, "Shell", "Id" and "WindowStyle", with
        /// qualified texts, "System.Diagnostics.Process.Start" and
        /// "System.Diagnostics.ProcessStartInfo". It also holds the lower camel case "startInfo"
        /// and the VBA source text "VBA.Interaction.Shell".
        /// </summary>
        public static StringAtom ShellName = new StringAtom("Shell");
        
        public static StringAtom IdName = new StringAtom("Id");
        
        public static StringAtom ProcessStartText = new StringAtom("System.Diagnostics.Process.Start");
        
        public static StringAtom ProcessStartInfoTypeText = new StringAtom("System.Diagnostics.ProcessStartInfo");
        
        public static StringAtom VbAppWinStyleNameText = new StringAtom("VbAppWinStyle");
        
        public static StringAtom WindowStyleNameText = new StringAtom("WindowStyle");
        
        public static StringAtom StartInfoFieldText = new StringAtom("startInfo");
        
        public static StringAtom VbInteractionShellText = new StringAtom("VBA.Interaction.Shell");
        
        /// <summary>
        /// Seek, SaveSetting, RmDir and Reset each have a target text followed by a VBA text. RmDir
        /// pairs with "System.IO.Directory.Delete" rather than a Microsoft.VisualBasic name, and
        /// SaveSetting pairs with the bare "SaveSettingRegistryKey".
        /// </summary>
        public static StringAtom FileSystemSeekText = new StringAtom("Microsoft.VisualBasic.FileSystem.Seek");
        
        public static StringAtom VbFileSystemSeekText = new StringAtom("VBA.FIleSystem.Seek");
        
        public static StringAtom SaveSettingRegistryKeyText = new StringAtom("SaveSettingRegistryKey");
        
        public static StringAtom VbSaveSettingText = new StringAtom("VBA.Interaction.SaveSetting");
        
        public static StringAtom DirectoryDeleteText = new StringAtom("System.IO.Directory.Delete");
        
        public static StringAtom VbRmDirText = new StringAtom("VBA.FileSystem.RmDir");
        
        public static StringAtom FileSystemResetText = new StringAtom("Microsoft.VisualBasic.FileSystem.Reset");
        
        public static StringAtom VbFileSystemResetText = new StringAtom("VBA.FileSystem.Reset");
        
        /// <summary>
        /// The numbered colour block runs from 15 down to 0. For each number n it stores "n#", the
        /// VB literal form with the Double type character, and the plain "n". "QBCOlor(n)" call
        /// texts, with this exact casing, exist only for 15, 14, 13 and 12.
        /// </summary>
        public static StringAtom QBColorText = new StringAtom("Microsoft.VisualBasic.Information.QBColor");
        
        public static StringAtom QBColorFifteenText = new StringAtom("QBCOlor(15)");
        
        public static StringAtom FifteenHashText = new StringAtom("15#");
        
        public static StringAtom FifteenText = new StringAtom("15");
        
        public static IntegerAtom FifteenInt = new IntegerAtom(15);
        
        /// <summary>
        /// Thirteen "System.Drawing.Color." names appear between number groups in this block: one
        /// after the 15 group, none between 14, 13 and 12, then one after each group from 12 down
        /// to 1. Nothing in this class records which number goes with which colour name.
        /// </summary>
        public static StringAtom ColorLightYellowText = new StringAtom("System.Drawing.Color.LightYellow");
        
        public static StringAtom QBColorFourteenText = new StringAtom("QBCOlor(14)");
        
        public static StringAtom FourteenHashText = new StringAtom("14#");
        
        public static StringAtom FourteenText = new StringAtom("14");
        
        public static IntegerAtom FourteenInt = new IntegerAtom(14);
        
        public static StringAtom QBColorThirteenText = new StringAtom("QBCOlor(13)");
        
        public static StringAtom ThirteenHashText = new StringAtom("13#");
        
        public static StringAtom ThirteenText = new StringAtom("13");
        
        public static IntegerAtom ThirteenInt = new IntegerAtom(13);
        
        public static StringAtom QBColorTwelveText = new StringAtom("QBCOlor(12)");
        
        public static StringAtom TwelveHashText = new StringAtom("12#");
        
        public static StringAtom TwelveText = new StringAtom("12");
        
        public static IntegerAtom TwelveInt = new IntegerAtom(12);
        
        public static StringAtom ColorLightCyanText = new StringAtom("System.Drawing.Color.LightCyan");
        
        /// <summary>
        /// From 11 down, a number group has only "n#", "n" and, for 11 to 3, an IntegerAtom, with
        /// no "QBCOlor(n)" text. Eleven, for instance, has "11#", "11" and ElevenInt.
        /// </summary>
        public static StringAtom ElevenHashText = new StringAtom("11#");
        
        public static StringAtom ElevenText = new StringAtom("11");
        
        public static IntegerAtom ElevenInt = new IntegerAtom(11);
        
        public static StringAtom ColorLightGreenText = new StringAtom("System.Drawing.Color.LightGreen");
        
        public static StringAtom TenHashText = new StringAtom("10#");
        
        public static StringAtom TenText = new StringAtom("10");
        
        public static IntegerAtom TenInt = new IntegerAtom(10);
        
        public static StringAtom ColorLightBlueText = new StringAtom("System.Drawing.Color.LightBlue");
        
        public static StringAtom NineHashText = new StringAtom("9#");
        
        public static StringAtom NineText = new StringAtom("9");
        
        public static IntegerAtom NineInt = new IntegerAtom(9);
        
        public static StringAtom ColorGrayText = new StringAtom("System.Drawing.Color.Gray");
        
        public static StringAtom EightHashText = new StringAtom("8#");
        
        public static StringAtom EightText = new StringAtom("8");
        
        public static IntegerAtom EightInt = new IntegerAtom(8);
        
        public static StringAtom ColorWhiteText = new StringAtom("System.Drawing.Color.White");
        
        public static StringAtom SevenHashText = new StringAtom("7#");
        
        public static StringAtom SevenText = new StringAtom("7");
        
        public static IntegerAtom SevenInt = new IntegerAtom(7);
        
        public static StringAtom ColorYellowText = new StringAtom("System.Drawing.Color.Yellow");
        
        public static StringAtom SixHashText = new StringAtom("6#");
        
        public static StringAtom SixText = new StringAtom("6");
        
        public static IntegerAtom SixInt = new IntegerAtom(6);
        
        public static StringAtom ColorMagentaText = new StringAtom("System.Drawing.Color.Magenta");
        
        public static StringAtom FiveHashText = new StringAtom("5#");
        
        public static StringAtom FiveText = new StringAtom("5");
        
        public static IntegerAtom FiveInt = new IntegerAtom(5);
        
        public static StringAtom ColorRedText = new StringAtom("System.Drawing.Color.Red");
        
        public static StringAtom FourHashText = new StringAtom("4#");
        
        public static StringAtom FourText = new StringAtom("4");
        
        public static IntegerAtom FourInt = new IntegerAtom(4);
        
        public static StringAtom ColorCyanText = new StringAtom("System.Drawing.Color.Cyan");
        
        public static StringAtom ThreeHashText = new StringAtom("3#");
        
        public static StringAtom ThreeText = new StringAtom("3");
        
        public static IntegerAtom ThreeInt = new IntegerAtom(3);
        
        public static StringAtom ColorGreenText = new StringAtom("System.Drawing.Color.Green");
        
        /// <summary>
        /// Two, one and zero have only their "#" text and plain text here. A caller needing an
        /// integer atom for them must use the fields declared further down.
        /// </summary>
        public static StringAtom TwoHashText = new StringAtom("2#");
        
        public static StringAtom TwoText = new StringAtom("2");
        
        public static StringAtom ColorBlueText = new StringAtom("System.Drawing.Color.Blue");
        
        public static StringAtom OneHashText = new StringAtom("1#");
        
        public static StringAtom OneText = new StringAtom("1");
        
        public static StringAtom ColorBlackText = new StringAtom("System.Drawing.Color.Black");
        
        public static StringAtom ZeroHashText = new StringAtom("0#");
        
        public static StringAtom ZeroText = new StringAtom("0");
        
        public static StringAtom VbQBColorText = new StringAtom("VBA.Information.QBColor");
        
        /// <summary>
        /// NPV and MkDir pair a target text with a VBA text. MkDir maps to
        /// "System.IO.Directory.CreateDirectory", and the NPV target sits under
        /// Microsoft.VisualBasic.Financial.
        /// </summary>
        public static StringAtom FinancialNpvTypeText = new StringAtom("Microsoft.VisualBasic.Financial.NPV");
        
        public static StringAtom VbFinancialNpvText = new StringAtom("VBA.Financial.NPV");
        
        public static StringAtom DirectoryCreateText = new StringAtom("System.IO.Directory.CreateDirectory");
        
        public static StringAtom VbMkDirText = new StringAtom("VBA.FileSystem.MkDir");
        
        /// <summary>
        /// Loc, InputString, GetAttr and FreeFile each list the Microsoft.VisualBasic.FileSystem
        /// text first. InputString's VBA side is the lower-case "vba._HiddenModule.Input", stored
        /// with that exact casing.
        /// </summary>
        public static StringAtom FileSystemLocText = new StringAtom("Microsoft.VisualBasic.FileSystem.Loc");
        
        public static StringAtom VbFileSystemLocText = new StringAtom("VBA.FileSystem.Loc");
        
        public static StringAtom FileSystemInputStringText = new StringAtom("Microsoft.VisualBasic.FileSystem.InputString");
        
        public static StringAtom VbHiddenModuleInputText = new StringAtom("vba._HiddenModule.Input");
        
        public static StringAtom FileSystemGetAttrText = new StringAtom("Microsoft.VisualBasic.FileSystem.GetAttr");
        
        public static StringAtom VbFileSystemGetAttrText = new StringAtom("VBA.FileSystem.GetAttr");
        
        /// <summary>
        /// GetSetting has a bare helper pair, "GetSettingRegistryKey" and "InteractionHelper",
        /// before the VBA text "VBA.Interaction.GetSetting". The two bare names are separate atoms
        /// with no dot joining them.
        /// </summary>
        public static StringAtom GetSettingRegistryKeyText = new StringAtom("GetSettingRegistryKey");
        
        public static StringAtom InteractionHelperName = new StringAtom("InteractionHelper");
        
        public static StringAtom VbInteractionGetSettingText = new StringAtom("VBA.Interaction.GetSetting");
        
        public static StringAtom FileSystemFreeFileText = new StringAtom("Microsoft.VisualBasic.FileSystem.FreeFile");
        
        public static StringAtom VbFileSystemFreeFileText = new StringAtom("VBA.FileSystem.FreeFile");
        
        /// <summary>
        /// FileDateTime's target side is split into the bare property "LastWriteTime" and the type
        /// "System.IO.FileInfo". Its VBA text follows them.
        /// </summary>
        public static StringAtom LastWriteTimeName = new StringAtom("LastWriteTime");
        
        public static StringAtom FileInfoTypeText = new StringAtom("System.IO.FileInfo");
        
        public static StringAtom VbFileSystemFileDateTimeText = new StringAtom("VBA.FileSystem.FileDateTime");
        
        public static StringAtom FileSystemFileAttrText = new StringAtom("Microsoft.VisualBasic.FileSystem.FileAttr");
        
        public static StringAtom VbFileSystemFileAttrText = new StringAtom("VBA.FileSystem.FileAttr");
        
        public static StringAtom FileSystemEofText = new StringAtom("Microsoft.VisualBasic.FileSystem.EOF");
        
        public static StringAtom VbFileSystemEofText = new StringAtom("VBA.FileSystem.EOF");
        
        /// <summary>
        /// The integer atom for 2 sits here, between the EOF pair and the DDB pair, rather than in
        /// the number block above.
        /// </summary>
        public static IntegerAtom TwoInt = new IntegerAtom(2);
        
        public static StringAtom FinancialDdbTypeText = new StringAtom("Microsoft.VisualBasic.Financial.DDB");
        
        public static StringAtom VbFinancialDdbText = new StringAtom("VBA.Financial.DDB");
        
        /// <summary>
        /// CurDir has four target-side pieces: the Microsoft.VisualBasic text,
        /// "System.IO.Path.VolumeSeparatorChar", "System.IO.Path.GetFullPath" and
        /// "System.IO.Directory.GetCurrentDirectory". The VBA text follows them.
        /// </summary>
        public static StringAtom FileSystemCurDirText = new StringAtom("Microsoft.VisualBasic.FileSystem.CurDir");
        
        public static StringAtom PathVolumeSeparatorCharText = new StringAtom("System.IO.Path.VolumeSeparatorChar");
        
        public static StringAtom PathGetFullPathText = new StringAtom("System.IO.Path.GetFullPath");
        
        public static StringAtom DirectoryGetCurrentText = new StringAtom("System.IO.Directory.GetCurrentDirectory");
        
        public static StringAtom VbFileSystemCurDirText = new StringAtom("VBA.FileSystem.CurDir");
        
        public static StringAtom ToArrayName = new StringAtom("ToArray");
        
        public static StringAtom SkipName = new StringAtom("Skip");
        
        public static StringAtom GetCommandLineArgsText = new StringAtom("Environment.GetCommandLineArgs");
        
        public static StringAtom SpaceText = new StringAtom(" ");
        
        public static StringAtom StringJoinText = new StringAtom("string.Join");
        
        public static StringAtom SystemLinqNamespaceText = new StringAtom("System.Linq");
        
        public static StringAtom VbInteractionCommandText = new StringAtom("VBA.Interaction.Command");
        
        /// <summary>
        /// ChDrive, ChDir and Beep each have a target text, a bare name and a VBA text. ChDir's
        /// target is "System.IO.Directory.SetCurrentDirectory", and Beep's target is the full chain
        /// "System.Media.SystemSounds.Beep.Play".
        /// </summary>
        public static StringAtom FileSystemChDriveText = new StringAtom("Microsoft.VisualBasic.FileSystem.ChDrive");
        
        public static StringAtom ChDriveName = new StringAtom("ChDrive");
        
        public static StringAtom VbFileSystemChDriveText = new StringAtom("VBA.FileSystem.ChDrive");
        
        public static StringAtom DirectorySetCurrentText = new StringAtom("System.IO.Directory.SetCurrentDirectory");
        
        public static StringAtom ChDirName = new StringAtom("ChDir");
        
        public static StringAtom VbFileSystemChDirText = new StringAtom("VBA.FileSystem.ChDir");
        
        public static StringAtom SystemSoundsBeepPlayText = new StringAtom("System.Media.SystemSounds.Beep.Play");
        
        public static StringAtom BeepName = new StringAtom("Beep");
        
        public static StringAtom VbInteractionBeepText = new StringAtom("VBA.Interaction.Beep");
        
        public static StringAtom MsgBoxName = new StringAtom("MsgBox");
        
        public static StringAtom MessageBoxShowShortText = new StringAtom("MessageBox.Show");
        
        /// <summary>
        /// In a C# string literal, \' is just an apostrophe, so the stored text starts with
        /// 'MessageBox.Show' in single quotes.
        /// </summary>
        public static StringAtom ServerSideNotSupportedText = new StringAtom("\'MessageBox.Show\' not supported on server side script code");
        
        public static StringAtom GetExecutingAssemblyText = new StringAtom("System.Reflection.Assembly.GetExecutingAssembly");
        
        public static StringAtom GetTitleName = new StringAtom("GetTitle");
        
        public static StringAtom AssemblyHelperName = new StringAtom("AssemblyHelper");
        
        public static StringAtom TitleName = new StringAtom("Title");
        
        public static StringAtom InfoName = new StringAtom("Info");
        
        public static StringAtom ApplicationName = new StringAtom("Application");
        
        public static StringAtom MyName = new StringAtom("My");
        
        public static StringAtom MessageBoxShowFullText = new StringAtom("System.Windows.Forms.MessageBox.Show");
        
        public static StringAtom VbInteractionMsgBoxText = new StringAtom("VBA.Interaction.MsgBox");
        
        public static StringAtom VbFirstWeekOfYearName = new StringAtom("VbFirstWeekOfYear");
        
        public static StringAtom VbDayOfWeekName = new StringAtom("VbDayOfWeek");
        
        /// <summary>
        /// "TRUE" is upper case, like the other keyword atoms "NEXT" and "LOAD". "GenerateCS" is a
        /// bare name kept with its exact casing.
        /// </summary>
        public static StringAtom TrueText = new StringAtom("TRUE");
        
        public static StringAtom GenerateCsName = new StringAtom("GenerateCS");
        
        public static StringAtom FormatName = new StringAtom("Format");
        
        public static StringAtom StringsHelperName = new StringAtom("StringsHelper");
        
        public static StringAtom DateTimeTryParseText = new StringAtom("System.DateTime.TryParse");
        
        public static StringAtom TempDateName = new StringAtom("TempDate");
        
        public static CharacterAtom CharH = new CharacterAtom('H');
        
        public static CharacterAtom CharD = new CharacterAtom('D');
        
        public static CharacterAtom CharM = new CharacterAtom('M');
        
        public static CharacterAtom CharY = new CharacterAtom('Y');
        
        /// <summary>
        /// "T", "d" and "D" are the .NET standard date and time format strings for the long time,
        /// short date and long date patterns. Each one sits before the VB named format "Long Time",
        /// "Short Date" or "Long Date" with the matching meaning.
        /// </summary>
        public static StringAtom TText = new StringAtom("T");
        
        public static StringAtom LongTimeText = new StringAtom("Long Time");
        
        public static StringAtom DLowerText = new StringAtom("d");
        
        public static StringAtom ShortDateText = new StringAtom("Short Date");
        
        public static StringAtom DUpperText = new StringAtom("D");
        
        public static StringAtom LongDateText = new StringAtom("Long Date");
        
        /// <summary>
        /// "Time" and "Now" are bare names, and "ToUpper" and "ToLower" are bare string method
        /// names. The '&lt;' and '&gt;' character atoms follow them.
        /// </summary>
        public static StringAtom TimeName = new StringAtom("Time");
        
        public static StringAtom NowName = new StringAtom("Now");
        
        public static StringAtom ToUpperName = new StringAtom("ToUpper");
        
        public static StringAtom ToLowerName = new StringAtom("ToLower");
        
        public static CharacterAtom CharLessThan = new CharacterAtom('<');
        
        public static CharacterAtom CharGreaterThan = new CharacterAtom('>');
        
        public static StringAtom VbStringsFormatText = new StringAtom("VBA.Strings.Format");
        
        public static StringAtom DeleteName = new StringAtom("Delete");
        
        public static StringAtom FileName = new StringAtom("File");
        
        public static StringAtom IoName = new StringAtom("IO");
        
        public static StringAtom VbFileSystemKillText = new StringAtom("VBA.FileSystem.Kill");
        
        /// <summary>
        /// "match-case!" is stored verbatim, with its hyphen and trailing exclamation mark.
        /// </summary>
        public static StringAtom MatchCaseText = new StringAtom("match-case!");
        
        /// <summary>
        /// The LogEvent group lists segments from the innermost member outward: "Name", "GetName",
        /// "GetExecutingAssembly", "Assembly", "Reflection", "System". Read backward and joined
        /// with dots, they give "System.Reflection.Assembly.GetExecutingAssembly.GetName.Name".
        /// </summary>
        public static StringAtom LogEventTypeConstantsText = new StringAtom("LogEventTypeConstants");
        
        public static StringAtom NameName = new StringAtom("Name");
        
        public static StringAtom GetNameName = new StringAtom("GetName");
        
        public static StringAtom GetExecutingAssemblyName = new StringAtom("GetExecutingAssembly");
        
        public static StringAtom AssemblyName = new StringAtom("Assembly");
        
        public static StringAtom ReflectionName = new StringAtom("Reflection");
        
        public static StringAtom SystemNamespaceText = new StringAtom("System");
        
        /// <summary>
        /// "System.Diagnostics.EventLog.WriteEntry" is followed by the VBA-side text
        /// "vb.App.LogEvent", whose lower-case "vb" prefix is kept as written.
        /// </summary>
        public static StringAtom EventLogWriteEntryText = new StringAtom("System.Diagnostics.EventLog.WriteEntry");
        
        public static StringAtom VbAppLogEventText = new StringAtom("vb.App.LogEvent");
        
        /// <summary>
        /// The collection group holds bare names, "Count", "GetIndex", "CollectionHelper",
        /// "Insert", "ToString", "NewGuid" and "Add", next to the VBA texts "VBA.Collection.Count"
        /// and "VBA.Collection.Add".
        /// </summary>
        public static StringAtom CountName = new StringAtom("Count");
        
        public static StringAtom VbCollectionCountText = new StringAtom("VBA.Collection.Count");
        
        public static StringAtom GetIndexName = new StringAtom("GetIndex");
        
        public static StringAtom CollectionHelperName = new StringAtom("CollectionHelper");
        
        public static StringAtom CollectionAddBeforeAfterErrorText = new StringAtom("Collection.Add does not support uses of both before and after parameters.");
        
        public static StringAtom SystemExceptionTypeText = new StringAtom("System.Exception");
        
        public static IntegerAtom OneInt = new IntegerAtom(1);
        
        public static StringAtom InsertName = new StringAtom("Insert");
        
        public static StringAtom ToStringName = new StringAtom("ToString");
        
        public static StringAtom NewGuidName = new StringAtom("NewGuid");
        
        public static StringAtom SystemGuidTypeText = new StringAtom("System.Guid");
        
        public static StringAtom AddName = new StringAtom("Add");
        
        public static StringAtom VbCollectionAddText = new StringAtom("VBA.Collection.Add");
        
        /// <summary>
        /// Three collection type texts close the group:
        /// "System.Collections.Specialized.OrderedDictionary", "Microsoft.VisualBasic.Collection"
        /// and "VBA.Collection". Each is a separate atom.
        /// </summary>
        public static StringAtom OrderedDictionaryTypeText = new StringAtom("System.Collections.Specialized.OrderedDictionary");
        
        public static StringAtom MicrosoftCollectionTypeText = new StringAtom("Microsoft.VisualBasic.Collection");
        
        public static StringAtom VbCollectionTypeText = new StringAtom("VBA.Collection");
        
        /// <summary>
        /// The digit character atoms run from '9' down to '1', then '+', then '0'. They are
        /// CharacterAtoms, so they are a different type from the digit StringAtoms "9" to "0" in
        /// the colour block.
        /// </summary>
        public static CharacterAtom CharNine = new CharacterAtom('9');
        
        public static CharacterAtom CharEight = new CharacterAtom('8');
        
        public static CharacterAtom CharSeven = new CharacterAtom('7');
        
        public static CharacterAtom CharSix = new CharacterAtom('6');
        
        public static CharacterAtom CharFive = new CharacterAtom('5');
        
        public static CharacterAtom CharFour = new CharacterAtom('4');
        
        public static CharacterAtom CharThree = new CharacterAtom('3');
        
        public static CharacterAtom CharTwo = new CharacterAtom('2');
        
        public static CharacterAtom CharOne = new CharacterAtom('1');
        
        public static CharacterAtom CharPlus = new CharacterAtom('+');
        
        public static CharacterAtom CharZero = new CharacterAtom('0');
        
        /// <summary>
        /// The punctuation character atoms follow: '#', '%', '$', '-', '/', ':', '.', ' ', ',', '('
        /// and ')', each a single CharacterAtom.
        /// </summary>
        public static CharacterAtom CharHash = new CharacterAtom('#');
        
        public static CharacterAtom CharPercent = new CharacterAtom('%');
        
        public static CharacterAtom CharDollar = new CharacterAtom('$');
        
        public static CharacterAtom CharDash = new CharacterAtom('-');
        
        public static CharacterAtom CharSlash = new CharacterAtom('/');
        
        public static CharacterAtom CharColon = new CharacterAtom(':');
        
        public static CharacterAtom CharPeriod = new CharacterAtom('.');
        
        public static CharacterAtom CharSpace = new CharacterAtom(' ');
        
        public static CharacterAtom CharComma = new CharacterAtom(',');
        
        public static CharacterAtom CharOpenParen = new CharacterAtom('(');
        
        public static CharacterAtom CharCloseParen = new CharacterAtom(')');
        
        public static CharacterAtom CharLowerN = new CharacterAtom('n');
        
        public static CharacterAtom CharLowerS = new CharacterAtom('s');
        
        public static CharacterAtom CharLowerY = new CharacterAtom('y');
        
        public static CharacterAtom CharLowerM = new CharacterAtom('m');
        
        public static CharacterAtom CharLowerH = new CharacterAtom('h');
        
        public static CharacterAtom CharLowerD = new CharacterAtom('d');
        
        /// <summary>
        /// The two "DueDate." texts are stored whole, each with its period member name.
        /// </summary>
        public static StringAtom DueDateBegOfPeriodText = new StringAtom("DueDate.BegOfPeriod");
        
        public static StringAtom DueDateEndOfPeriodText = new StringAtom("DueDate.EndOfPeriod");
        
        public static IntegerAtom ZeroInt = new IntegerAtom(0);
        
        public static StringAtom EmptyText = new StringAtom("");
        
        /// <summary>
        /// The first of 174 Compound slots, PendingCompound01 through PendingCompound174. Each
        /// starts as null, and this class never assigns one, so a reader gets null unless other
        /// code has stored a Compound first.
        /// </summary>
        public static Compound PendingCompound01 = null;
        
        public static Compound PendingCompound02 = null;
        
        public static Compound PendingCompound03 = null;
        
        public static Compound PendingCompound04 = null;
        
        public static Compound PendingCompound05 = null;
        
        public static Compound PendingCompound06 = null;
        
        public static Compound PendingCompound07 = null;
        
        public static Compound PendingCompound08 = null;
        
        public static Compound PendingCompound09 = null;
        
        /// <summary>
        /// From 10 on the slot names use plain numbers. Numbers below 10 take a leading zero, so
        /// the field is PendingCompound05 and there is no PendingCompound5.
        /// </summary>
        public static Compound PendingCompound10 = null;
        
        public static Compound PendingCompound11 = null;
        
        public static Compound PendingCompound12 = null;
        
        public static Compound PendingCompound13 = null;
        
        public static Compound PendingCompound14 = null;
        
        public static Compound PendingCompound15 = null;
        
        public static Compound PendingCompound16 = null;
        
        public static Compound PendingCompound17 = null;
        
        public static Compound PendingCompound18 = null;
        
        public static Compound PendingCompound19 = null;
        
        public static Compound PendingCompound20 = null;
        
        public static Compound PendingCompound21 = null;
        
        public static Compound PendingCompound22 = null;
        
        public static Compound PendingCompound23 = null;
        
        public static Compound PendingCompound24 = null;
        
        public static Compound PendingCompound25 = null;
        
        public static Compound PendingCompound26 = null;
        
        public static Compound PendingCompound27 = null;
        
        public static Compound PendingCompound28 = null;
        
        public static Compound PendingCompound29 = null;
        
        public static Compound PendingCompound30 = null;
        
        public static Compound PendingCompound31 = null;
        
        public static Compound PendingCompound32 = null;
        
        public static Compound PendingCompound33 = null;
        
        public static Compound PendingCompound34 = null;
        
        public static Compound PendingCompound35 = null;
        
        public static Compound PendingCompound36 = null;
        
        public static Compound PendingCompound37 = null;
        
        public static Compound PendingCompound38 = null;
        
        public static Compound PendingCompound39 = null;
        
        public static Compound PendingCompound40 = null;
        
        public static Compound PendingCompound41 = null;
        
        public static Compound PendingCompound42 = null;
        
        public static Compound PendingCompound43 = null;
        
        public static Compound PendingCompound44 = null;
        
        public static Compound PendingCompound45 = null;
        
        public static Compound PendingCompound46 = null;
        
        public static Compound PendingCompound47 = null;
        
        public static Compound PendingCompound48 = null;
        
        public static Compound PendingCompound49 = null;
        
        public static Compound PendingCompound50 = null;
        
        public static Compound PendingCompound51 = null;
        
        public static Compound PendingCompound52 = null;
        
        public static Compound PendingCompound53 = null;
        
        public static Compound PendingCompound54 = null;
        
        public static Compound PendingCompound55 = null;
        
        public static Compound PendingCompound56 = null;
        
        public static Compound PendingCompound57 = null;
        
        public static Compound PendingCompound58 = null;
        
        public static Compound PendingCompound59 = null;
        
        public static Compound PendingCompound60 = null;
        
        public static Compound PendingCompound61 = null;
        
        public static Compound PendingCompound62 = null;
        
        public static Compound PendingCompound63 = null;
        
        public static Compound PendingCompound64 = null;
        
        public static Compound PendingCompound65 = null;
        
        public static Compound PendingCompound66 = null;
        
        public static Compound PendingCompound67 = null;
        
        public static Compound PendingCompound68 = null;
        
        public static Compound PendingCompound69 = null;
        
        public static Compound PendingCompound70 = null;
        
        public static Compound PendingCompound71 = null;
        
        public static Compound PendingCompound72 = null;
        
        public static Compound PendingCompound73 = null;
        
        public static Compound PendingCompound74 = null;
        
        public static Compound PendingCompound75 = null;
        
        public static Compound PendingCompound76 = null;
        
        public static Compound PendingCompound77 = null;
        
        public static Compound PendingCompound78 = null;
        
        public static Compound PendingCompound79 = null;
        
        public static Compound PendingCompound80 = null;
        
        public static Compound PendingCompound81 = null;
        
        public static Compound PendingCompound82 = null;
        
        public static Compound PendingCompound83 = null;
        
        public static Compound PendingCompound84 = null;
        
        public static Compound PendingCompound85 = null;
        
        public static Compound PendingCompound86 = null;
        
        public static Compound PendingCompound87 = null;
        
        public static Compound PendingCompound88 = null;
        
        public static Compound PendingCompound89 = null;
        
        public static Compound PendingCompound90 = null;
        
        public static Compound PendingCompound91 = null;
        
        public static Compound PendingCompound92 = null;
        
        public static Compound PendingCompound93 = null;
        
        public static Compound PendingCompound94 = null;
        
        public static Compound PendingCompound95 = null;
        
        public static Compound PendingCompound96 = null;
        
        public static Compound PendingCompound97 = null;
        
        public static Compound PendingCompound98 = null;
        
        public static Compound PendingCompound99 = null;
        
        public static Compound PendingCompound100 = null;
        
        public static Compound PendingCompound101 = null;
        
        public static Compound PendingCompound102 = null;
        
        public static Compound PendingCompound103 = null;
        
        public static Compound PendingCompound104 = null;
        
        public static Compound PendingCompound105 = null;
        
        public static Compound PendingCompound106 = null;
        
        public static Compound PendingCompound107 = null;
        
        public static Compound PendingCompound108 = null;
        
        public static Compound PendingCompound109 = null;
        
        public static Compound PendingCompound110 = null;
        
        public static Compound PendingCompound111 = null;
        
        public static Compound PendingCompound112 = null;
        
        public static Compound PendingCompound113 = null;
        
        public static Compound PendingCompound114 = null;
        
        public static Compound PendingCompound115 = null;
        
        public static Compound PendingCompound116 = null;
        
        public static Compound PendingCompound117 = null;
        
        public static Compound PendingCompound118 = null;
        
        public static Compound PendingCompound119 = null;
        
        public static Compound PendingCompound120 = null;
        
        public static Compound PendingCompound121 = null;
        
        public static Compound PendingCompound122 = null;
        
        public static Compound PendingCompound123 = null;
        
        public static Compound PendingCompound124 = null;
        
        public static Compound PendingCompound125 = null;
        
        public static Compound PendingCompound126 = null;
        
        public static Compound PendingCompound127 = null;
        
        public static Compound PendingCompound128 = null;
        
        public static Compound PendingCompound129 = null;
        
        public static Compound PendingCompound130 = null;
        
        public static Compound PendingCompound131 = null;
        
        public static Compound PendingCompound132 = null;
        
        public static Compound PendingCompound133 = null;
        
        public static Compound PendingCompound134 = null;
        
        public static Compound PendingCompound135 = null;
        
        public static Compound PendingCompound136 = null;
        
        public static Compound PendingCompound137 = null;
        
        public static Compound PendingCompound138 = null;
        
        public static Compound PendingCompound139 = null;
        
        public static Compound PendingCompound140 = null;
        
        public static Compound PendingCompound141 = null;
        
        public static Compound PendingCompound142 = null;
        
        public static Compound PendingCompound143 = null;
        
        public static Compound PendingCompound144 = null;
        
        public static Compound PendingCompound145 = null;
        
        public static Compound PendingCompound146 = null;
        
        public static Compound PendingCompound147 = null;
        
        public static Compound PendingCompound148 = null;
        
        public static Compound PendingCompound149 = null;
        
        public static Compound PendingCompound150 = null;
        
        public static Compound PendingCompound151 = null;
        
        public static Compound PendingCompound152 = null;
        
        public static Compound PendingCompound153 = null;
        
        public static Compound PendingCompound154 = null;
        
        public static Compound PendingCompound155 = null;
        
        public static Compound PendingCompound156 = null;
        
        public static Compound PendingCompound157 = null;
        
        public static Compound PendingCompound158 = null;
        
        public static Compound PendingCompound159 = null;
        
        public static Compound PendingCompound160 = null;
        
        public static Compound PendingCompound161 = null;
        
        public static Compound PendingCompound162 = null;
        
        public static Compound PendingCompound163 = null;
        
        public static Compound PendingCompound164 = null;
        
        public static Compound PendingCompound165 = null;
        
        public static Compound PendingCompound166 = null;
        
        public static Compound PendingCompound167 = null;
        
        public static Compound PendingCompound168 = null;
        
        public static Compound PendingCompound169 = null;
        
        public static Compound PendingCompound170 = null;
        
        public static Compound PendingCompound171 = null;
        
        public static Compound PendingCompound172 = null;
        
        public static Compound PendingCompound173 = null;
        
        /// <summary>
        /// The last slot, PendingCompound174. Like the rest, it is a mutable public static field
        /// with a null initializer, shared by every caller in the application domain.
        /// </summary>
        public static Compound PendingCompound174 = null;
    }
}
