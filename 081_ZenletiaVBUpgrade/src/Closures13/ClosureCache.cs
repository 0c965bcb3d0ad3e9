#pragma warning disable 0108
#pragma warning disable 0114
#pragma warning disable 0162
#pragma warning disable 0219
#pragma warning disable 1522

namespace Zenletia.VBUpgrade.Closures13 {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime;

	[Serializable()]
	public partial class ClosureCache
	{
		/// <summary>
		/// Does no work. Every field in the class is static and set by its own initializer, so
		/// creating an instance neither builds nor resets any atom or rule, and two instances see
		/// exactly the same fields.
		/// </summary>
		public ClosureCache()
		{
		}
		/// <summary>
		/// Static initializers run once, in declaration order, when the type is initialized. After
		/// that, each read returns the same StringAtom object until someone assigns the field. The
		/// fields are public and not readonly, so replacing one changes it for every reader in the
		/// process. Unlike the groups below, vbSendToBack and vbBringToFront have no .NET name atom
		/// beside them; IntegerZero sits between them instead.
		/// </summary>
		public static StringAtom VbSendToBack = new StringAtom("vbrun.ZOrderConstants.vbSendToBack");
		/// <summary>
		/// The L suffix makes the literal a long. IntegerOne, IntegerTwo and IntegerFour below are
		/// built the same way, each placed inside a constant group rather than gathered with the
		/// other number atoms.
		/// </summary>
		public static IntegerAtom IntegerZero = new IntegerAtom(0L);
		public static StringAtom VbBringToFront = new StringAtom("vbrun.ZOrderConstants.vbBringToFront");
		/// <summary>
		/// Form start position names. Each pair is a System.Windows.Forms.FormStartPosition member
		/// followed by a vbrun.StartUpPositionConstants name. Nothing in these declarations ties a
		/// pair together beyond their names and placement, so keep a new .NET atom directly above
		/// its VB atom to match. The VB names run in descending ordinal order:
		/// vbStartUpWindowsDefaultBounds comes before vbStartUpWindowsDefault because, with an
		/// equal prefix, the longer string sorts higher.
		/// </summary>
		public static StringAtom NetWindowsDefaultBounds = new StringAtom("System.Windows.Forms.FormStartPosition.WindowsDefaultBounds");
		public static StringAtom VbStartUpWindowsDefaultBounds = new StringAtom("vbrun.StartUpPositionConstants.vbStartUpWindowsDefaultBounds");
		public static StringAtom NetWindowsDefaultLocation = new StringAtom("System.Windows.Forms.FormStartPosition.WindowsDefaultLocation");
		public static StringAtom VbStartUpWindowsDefault = new StringAtom("vbrun.StartUpPositionConstants.vbStartUpWindowsDefault");
		public static StringAtom NetCenterScreen = new StringAtom("System.Windows.Forms.FormStartPosition.CenterScreen");
		public static StringAtom VbStartUpScreen = new StringAtom("vbrun.StartUpPositionConstants.vbStartUpScreen");
		public static StringAtom NetCenterParent = new StringAtom("System.Windows.Forms.FormStartPosition.CenterParent");
		public static StringAtom VbStartUpOwner = new StringAtom("vbrun.StartUpPositionConstants.vbStartUpOwner");
		public static StringAtom NetManualStartPosition = new StringAtom("System.Windows.Forms.FormStartPosition.Manual");
		public static StringAtom VbStartUpManual = new StringAtom("vbrun.StartUpPositionConstants.vbStartUpManual");
		/// <summary>
		/// IntegerOne, IntegerTwo and IntegerFour each sit just above one of the three
		/// vbrun.ShiftConstants names. Unlike most groups, those names have no .NET atom beside
		/// them. The values 1, 2 and 4 each set a different single bit, so a sum such as 1 + 4 = 5
		/// still shows which ones went into it.
		/// </summary>
		public static IntegerAtom IntegerOne = new IntegerAtom(1L);
		public static StringAtom VbShiftMask = new StringAtom("vbrun.ShiftConstants.vbShiftMask");
		public static IntegerAtom IntegerTwo = new IntegerAtom(2L);
		public static StringAtom VbCtrlMask = new StringAtom("vbrun.ShiftConstants.vbCtrlMask");
		public static IntegerAtom IntegerFour = new IntegerAtom(4L);
		public static StringAtom VbAltMask = new StringAtom("vbrun.ShiftConstants.vbAltMask");
		/// <summary>
		/// Mouse pointer names: System.Windows.Forms.Cursors members paired with
		/// vbrun.MousePointerConstants names. The VB names follow descending ordinal order. For
		/// example, vbSizeWE, vbSizePointer, vbSizeNWSE, vbSizeNS and vbSizeNESW are ranked first
		/// by the letter after vbSize. Where that ties, the next letter decides: 'W' is above 'S',
		/// so vbSizeNWSE comes before vbSizeNS.
		/// </summary>
		public static StringAtom NetCursorUpArrow = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static StringAtom VbUpArrow = new StringAtom("vbrun.MousePointerConstants.vbUpArrow");
		public static StringAtom NetCursorSizeWE = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static StringAtom VbSizeWE = new StringAtom("vbrun.MousePointerConstants.vbSizeWE");
		/// <summary>
		/// A bare name with no dots stands where vbSizePointer's .NET atom would be. Unlike the
		/// System.Windows.Forms names around it, it has no namespace or type part to split off.
		/// </summary>
		public static StringAtom CursorSizePointerName = new StringAtom("CursorSizePointer");
		public static StringAtom VbSizePointer = new StringAtom("vbrun.MousePointerConstants.vbSizePointer");
		public static StringAtom NetCursorSizeNWSE = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static StringAtom VbSizeNWSE = new StringAtom("vbrun.MousePointerConstants.vbSizeNWSE");
		public static StringAtom NetCursorSizeNS = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static StringAtom VbSizeNS = new StringAtom("vbrun.MousePointerConstants.vbSizeNS");
		public static StringAtom NetCursorSizeNESW = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static StringAtom VbSizeNESW = new StringAtom("vbrun.MousePointerConstants.vbSizeNESW");
		public static StringAtom NetCursorSizeAll = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static StringAtom VbSizeAll = new StringAtom("vbrun.MousePointerConstants.vbSizeAll");
		public static StringAtom NetCursorNo = new StringAtom("System.Windows.Forms.Cursors.No");
		public static StringAtom VbNoDrop = new StringAtom("vbrun.MousePointerConstants.vbNoDrop");
		/// <summary>
		/// Another bare name without dots, paired with vbIconPointer in place of a Cursors member.
		/// It follows the same pattern as CursorSizePointerName.
		/// </summary>
		public static StringAtom CursorIconPointerName = new StringAtom("CursorIconPointer");
		public static StringAtom VbIconPointer = new StringAtom("vbrun.MousePointerConstants.vbIconPointer");
		public static StringAtom NetCursorIBeam = new StringAtom("System.Windows.Forms.Cursors.IBeam");
		public static StringAtom VbIbeam = new StringAtom("vbrun.MousePointerConstants.vbIbeam");
		/// <summary>
		/// The .NET member is WaitCursor while the VB name is vbHourglass. Pairs in this group
		/// often do not share member text. A match that strips the prefixes and compares what
		/// remains would miss this pair, and also NetCursorNo with vbNoDrop and NetCursorHelp with
		/// vbArrowQuestion.
		/// </summary>
		public static StringAtom NetCursorWait = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static StringAtom VbHourglass = new StringAtom("vbrun.MousePointerConstants.vbHourglass");
		/// <summary>
		/// Two bare names precede vbDefault. This VB name therefore has two plain identifiers above
		/// it and no Cursors member, unlike the one-to-one pairs around it.
		/// </summary>
		public static StringAtom CursorDefaultName = new StringAtom("CursorDefault");
		public static StringAtom CursorHelperName = new StringAtom("CursorHelper");
		public static StringAtom VbDefaultPointer = new StringAtom("vbrun.MousePointerConstants.vbDefault");
		public static StringAtom NetCursorCross = new StringAtom("System.Windows.Forms.Cursors.Cross");
		public static StringAtom VbCrosshair = new StringAtom("vbrun.MousePointerConstants.vbCrosshair");
		public static StringAtom NetCursorHelp = new StringAtom("System.Windows.Forms.Cursors.Help");
		public static StringAtom VbArrowQuestion = new StringAtom("vbrun.MousePointerConstants.vbArrowQuestion");
		public static StringAtom NetCursorAppStarting = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
		public static StringAtom VbArrowHourglass = new StringAtom("vbrun.MousePointerConstants.vbArrowHourglass");
		public static StringAtom NetCursorArrow = new StringAtom("System.Windows.Forms.Cursors.Arrow");
		public static StringAtom VbArrow = new StringAtom("vbrun.MousePointerConstants.vbArrow");
		/// <summary>
		/// Mouse button names: System.Windows.Forms.MouseButtons members beside
		/// vbrun.MouseButtonConstants names. They appear as Right, Middle, Left, which is
		/// descending ordinal order of the VB names.
		/// </summary>
		public static StringAtom NetMouseRight = new StringAtom("System.Windows.Forms.MouseButtons.Right");
		public static StringAtom VbRightButton = new StringAtom("vbrun.MouseButtonConstants.vbRightButton");
		public static StringAtom NetMouseMiddle = new StringAtom("System.Windows.Forms.MouseButtons.Middle");
		public static StringAtom VbMiddleButton = new StringAtom("vbrun.MouseButtonConstants.vbMiddleButton");
		public static StringAtom NetMouseLeft = new StringAtom("System.Windows.Forms.MouseButtons.Left");
		public static StringAtom VbLeftButton = new StringAtom("vbrun.MouseButtonConstants.vbLeftButton");
		/// <summary>
		/// Key code names: System.Windows.Forms.Keys members paired with vbrun.KeyCodeConstants
		/// names, all in descending ordinal order of the VB name. A name sorts above any shorter
		/// name it begins with, so vbKeyUp comes before vbKeyU and vbKeyTab before vbKeyT. Adding a
		/// key in the same order keeps the list searchable by eye; nothing in these declarations
		/// depends on the order.
		/// </summary>
		public static StringAtom NetKeyZ = new StringAtom("System.Windows.Forms.Keys.Z");
		public static StringAtom VbKeyZ = new StringAtom("vbrun.KeyCodeConstants.vbKeyZ");
		public static StringAtom NetKeyY = new StringAtom("System.Windows.Forms.Keys.Y");
		public static StringAtom VbKeyY = new StringAtom("vbrun.KeyCodeConstants.vbKeyY");
		public static StringAtom NetKeyX = new StringAtom("System.Windows.Forms.Keys.X");
		public static StringAtom VbKeyX = new StringAtom("vbrun.KeyCodeConstants.vbKeyX");
		public static StringAtom NetKeyW = new StringAtom("System.Windows.Forms.Keys.W");
		public static StringAtom VbKeyW = new StringAtom("vbrun.KeyCodeConstants.vbKeyW");
		public static StringAtom NetKeyV = new StringAtom("System.Windows.Forms.Keys.V");
		public static StringAtom VbKeyV = new StringAtom("vbrun.KeyCodeConstants.vbKeyV");
		public static StringAtom NetKeyUp = new StringAtom("System.Windows.Forms.Keys.Up");
		public static StringAtom VbKeyUp = new StringAtom("vbrun.KeyCodeConstants.vbKeyUp");
		public static StringAtom NetKeyU = new StringAtom("System.Windows.Forms.Keys.U");
		public static StringAtom VbKeyU = new StringAtom("vbrun.KeyCodeConstants.vbKeyU");
		public static StringAtom NetKeyTab = new StringAtom("System.Windows.Forms.Keys.Tab");
		public static StringAtom VbKeyTab = new StringAtom("vbrun.KeyCodeConstants.vbKeyTab");
		public static StringAtom NetKeyT = new StringAtom("System.Windows.Forms.Keys.T");
		public static StringAtom VbKeyT = new StringAtom("vbrun.KeyCodeConstants.vbKeyT");
		public static StringAtom NetKeySubtract = new StringAtom("System.Windows.Forms.Keys.Subtract");
		public static StringAtom VbKeySubtract = new StringAtom("vbrun.KeyCodeConstants.vbKeySubtract");
		public static StringAtom NetKeySpace = new StringAtom("System.Windows.Forms.Keys.Space");
		public static StringAtom VbKeySpace = new StringAtom("vbrun.KeyCodeConstants.vbKeySpace");
		public static StringAtom NetKeySnapshot = new StringAtom("System.Windows.Forms.Keys.Snapshot");
		public static StringAtom VbKeySnapshot = new StringAtom("vbrun.KeyCodeConstants.vbKeySnapshot");
		/// <summary>
		/// The .NET member is ShiftKey and the VB name is vbKeyShift, so the two member names
		/// differ in text. NetKeyControlKey with vbKeyControl further down is the same case.
		/// </summary>
		public static StringAtom NetKeyShiftKey = new StringAtom("System.Windows.Forms.Keys.ShiftKey");
		public static StringAtom VbKeyShift = new StringAtom("vbrun.KeyCodeConstants.vbKeyShift");
		public static StringAtom NetKeySeparator = new StringAtom("System.Windows.Forms.Keys.Separator");
		public static StringAtom VbKeySeparator = new StringAtom("vbrun.KeyCodeConstants.vbKeySeparator");
		public static StringAtom NetKeySelect = new StringAtom("System.Windows.Forms.Keys.Select");
		public static StringAtom VbKeySelect = new StringAtom("vbrun.KeyCodeConstants.vbKeySelect");
		/// <summary>
		/// Scroll on the .NET side is paired with vbKeyScrollLock. The position of vbKeyScrollLock,
		/// between vbKeySelect and vbKeyS, follows from comparing 'c' after 'vbKeyS' with 'e' in
		/// vbKeySelect.
		/// </summary>
		public static StringAtom NetKeyScroll = new StringAtom("System.Windows.Forms.Keys.Scroll");
		public static StringAtom VbKeyScrollLock = new StringAtom("vbrun.KeyCodeConstants.vbKeyScrollLock");
		public static StringAtom NetKeyS = new StringAtom("System.Windows.Forms.Keys.S");
		public static StringAtom VbKeyS = new StringAtom("vbrun.KeyCodeConstants.vbKeyS");
		/// <summary>
		/// vbKeyRight, vbKeyReturn, vbKeyRButton and vbKeyR show how ordinal comparison ranks these
		/// names. Lowercase 'i' (0x69) and 'e' (0x65) sort above uppercase 'B' (0x42), and the bare
		/// vbKeyR comes last because it is a prefix of the other three.
		/// </summary>
		public static StringAtom NetKeyRight = new StringAtom("System.Windows.Forms.Keys.Right");
		public static StringAtom VbKeyRight = new StringAtom("vbrun.KeyCodeConstants.vbKeyRight");
		public static StringAtom NetKeyReturn = new StringAtom("System.Windows.Forms.Keys.Return");
		public static StringAtom VbKeyReturn = new StringAtom("vbrun.KeyCodeConstants.vbKeyReturn");
		public static StringAtom NetKeyRButton = new StringAtom("System.Windows.Forms.Keys.RButton");
		public static StringAtom VbKeyRButton = new StringAtom("vbrun.KeyCodeConstants.vbKeyRButton");
		public static StringAtom NetKeyR = new StringAtom("System.Windows.Forms.Keys.R");
		public static StringAtom VbKeyR = new StringAtom("vbrun.KeyCodeConstants.vbKeyR");
		public static StringAtom NetKeyQ = new StringAtom("System.Windows.Forms.Keys.Q");
		public static StringAtom VbKeyQ = new StringAtom("vbrun.KeyCodeConstants.vbKeyQ");
		/// <summary>
		/// vbKeyPrint, vbKeyPause, vbKeyPageUp and vbKeyPageDown follow the same ordinal rule. The
		/// first three are ranked by their third letter ('r' above 'a', then 'u' above 'g'), and
		/// the last two by the letter after Page, where 'U' is above 'D'.
		/// </summary>
		public static StringAtom NetKeyPrint = new StringAtom("System.Windows.Forms.Keys.Print");
		public static StringAtom VbKeyPrint = new StringAtom("vbrun.KeyCodeConstants.vbKeyPrint");
		public static StringAtom NetKeyPause = new StringAtom("System.Windows.Forms.Keys.Pause");
		public static StringAtom VbKeyPause = new StringAtom("vbrun.KeyCodeConstants.vbKeyPause");
		public static StringAtom NetKeyPageUp = new StringAtom("System.Windows.Forms.Keys.PageUp");
		public static StringAtom VbKeyPageUp = new StringAtom("vbrun.KeyCodeConstants.vbKeyPageUp");
		public static StringAtom NetKeyPageDown = new StringAtom("System.Windows.Forms.Keys.PageDown");
		public static StringAtom VbKeyPageDown = new StringAtom("vbrun.KeyCodeConstants.vbKeyPageDown");
		public static StringAtom NetKeyP = new StringAtom("System.Windows.Forms.Keys.P");
		public static StringAtom VbKeyP = new StringAtom("vbrun.KeyCodeConstants.vbKeyP");
		public static StringAtom NetKeyO = new StringAtom("System.Windows.Forms.Keys.O");
		public static StringAtom VbKeyO = new StringAtom("vbrun.KeyCodeConstants.vbKeyO");
		/// <summary>
		/// The .NET members spell NumPad with a capital P, while the VB names use Numpad. An
		/// ordinal, case-sensitive comparison of the remaining member text therefore never treats
		/// them as equal.
		/// </summary>
		public static StringAtom NetKeyNumPad9 = new StringAtom("System.Windows.Forms.Keys.NumPad9");
		public static StringAtom VbKeyNumpad9 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad9");
		public static StringAtom NetKeyNumPad8 = new StringAtom("System.Windows.Forms.Keys.NumPad8");
		public static StringAtom VbKeyNumpad8 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad8");
		public static StringAtom NetKeyNumPad7 = new StringAtom("System.Windows.Forms.Keys.NumPad7");
		public static StringAtom VbKeyNumpad7 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad7");
		public static StringAtom NetKeyNumPad6 = new StringAtom("System.Windows.Forms.Keys.NumPad6");
		public static StringAtom VbKeyNumpad6 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad6");
		public static StringAtom NetKeyNumPad5 = new StringAtom("System.Windows.Forms.Keys.NumPad5");
		public static StringAtom VbKeyNumpad5 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad5");
		public static StringAtom NetKeyNumPad4 = new StringAtom("System.Windows.Forms.Keys.NumPad4");
		public static StringAtom VbKeyNumpad4 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad4");
		public static StringAtom NetKeyNumPad3 = new StringAtom("System.Windows.Forms.Keys.NumPad3");
		public static StringAtom VbKeyNumpad3 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad3");
		public static StringAtom NetKeyNumPad2 = new StringAtom("System.Windows.Forms.Keys.NumPad2");
		public static StringAtom VbKeyNumpad2 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad2");
		public static StringAtom NetKeyNumPad1 = new StringAtom("System.Windows.Forms.Keys.NumPad1");
		public static StringAtom VbKeyNumpad1 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad1");
		public static StringAtom NetKeyNumPad0 = new StringAtom("System.Windows.Forms.Keys.NumPad0");
		public static StringAtom VbKeyNumpad0 = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumpad0");
		/// <summary>
		/// NumLock on the .NET side pairs with vbKeyNumlock, which also differs only in case. It
		/// follows the numpad names because 'l' sorts below 'p' after vbKeyNum.
		/// </summary>
		public static StringAtom NetKeyNumLock = new StringAtom("System.Windows.Forms.Keys.NumLock");
		public static StringAtom VbKeyNumlock = new StringAtom("vbrun.KeyCodeConstants.vbKeyNumlock");
		public static StringAtom NetKeyN = new StringAtom("System.Windows.Forms.Keys.N");
		public static StringAtom VbKeyN = new StringAtom("vbrun.KeyCodeConstants.vbKeyN");
		/// <summary>
		/// vbKeyMultiply, vbKeyMenu, vbKeyMButton and vbKeyM run in this order because 'u' and 'e'
		/// are lowercase and rank above uppercase 'B'.
		/// </summary>
		public static StringAtom NetKeyMultiply = new StringAtom("System.Windows.Forms.Keys.Multiply");
		public static StringAtom VbKeyMultiply = new StringAtom("vbrun.KeyCodeConstants.vbKeyMultiply");
		public static StringAtom NetKeyMenu = new StringAtom("System.Windows.Forms.Keys.Menu");
		public static StringAtom VbKeyMenu = new StringAtom("vbrun.KeyCodeConstants.vbKeyMenu");
		public static StringAtom NetKeyMButton = new StringAtom("System.Windows.Forms.Keys.MButton");
		public static StringAtom VbKeyMButton = new StringAtom("vbrun.KeyCodeConstants.vbKeyMButton");
		public static StringAtom NetKeyM = new StringAtom("System.Windows.Forms.Keys.M");
		public static StringAtom VbKeyM = new StringAtom("vbrun.KeyCodeConstants.vbKeyM");
		public static StringAtom NetKeyLeft = new StringAtom("System.Windows.Forms.Keys.Left");
		public static StringAtom VbKeyLeft = new StringAtom("vbrun.KeyCodeConstants.vbKeyLeft");
		public static StringAtom NetKeyLButton = new StringAtom("System.Windows.Forms.Keys.LButton");
		public static StringAtom VbKeyLButton = new StringAtom("vbrun.KeyCodeConstants.vbKeyLButton");
		public static StringAtom NetKeyL = new StringAtom("System.Windows.Forms.Keys.L");
		public static StringAtom VbKeyL = new StringAtom("vbrun.KeyCodeConstants.vbKeyL");
		public static StringAtom NetKeyK = new StringAtom("System.Windows.Forms.Keys.K");
		public static StringAtom VbKeyK = new StringAtom("vbrun.KeyCodeConstants.vbKeyK");
		public static StringAtom NetKeyJ = new StringAtom("System.Windows.Forms.Keys.J");
		public static StringAtom VbKeyJ = new StringAtom("vbrun.KeyCodeConstants.vbKeyJ");
		public static StringAtom NetKeyInsert = new StringAtom("System.Windows.Forms.Keys.Insert");
		public static StringAtom VbKeyInsert = new StringAtom("vbrun.KeyCodeConstants.vbKeyInsert");
		public static StringAtom NetKeyI = new StringAtom("System.Windows.Forms.Keys.I");
		public static StringAtom VbKeyI = new StringAtom("vbrun.KeyCodeConstants.vbKeyI");
		public static StringAtom NetKeyHome = new StringAtom("System.Windows.Forms.Keys.Home");
		public static StringAtom VbKeyHome = new StringAtom("vbrun.KeyCodeConstants.vbKeyHome");
		public static StringAtom NetKeyHelp = new StringAtom("System.Windows.Forms.Keys.Help");
		public static StringAtom VbKeyHelp = new StringAtom("vbrun.KeyCodeConstants.vbKeyHelp");
		public static StringAtom NetKeyH = new StringAtom("System.Windows.Forms.Keys.H");
		public static StringAtom VbKeyH = new StringAtom("vbrun.KeyCodeConstants.vbKeyH");
		public static StringAtom NetKeyG = new StringAtom("System.Windows.Forms.Keys.G");
		public static StringAtom VbKeyG = new StringAtom("vbrun.KeyCodeConstants.vbKeyG");
		/// <summary>
		/// Function keys are in ordinal, not numeric, order: F9 down to F2, then F16 down to F10,
		/// then F1 and the letter F. The character after vbKeyF decides first, so '2' puts vbKeyF2
		/// above vbKeyF16, and '1' followed by '6' puts vbKeyF16 above vbKeyF1.
		/// </summary>
		public static StringAtom NetKeyF9 = new StringAtom("System.Windows.Forms.Keys.F9");
		public static StringAtom VbKeyF9 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF9");
		public static StringAtom NetKeyF8 = new StringAtom("System.Windows.Forms.Keys.F8");
		public static StringAtom VbKeyF8 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF8");
		public static StringAtom NetKeyF7 = new StringAtom("System.Windows.Forms.Keys.F7");
		public static StringAtom VbKeyF7 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF7");
		public static StringAtom NetKeyF6 = new StringAtom("System.Windows.Forms.Keys.F6");
		public static StringAtom VbKeyF6 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF6");
		public static StringAtom NetKeyF5 = new StringAtom("System.Windows.Forms.Keys.F5");
		public static StringAtom VbKeyF5 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF5");
		public static StringAtom NetKeyF4 = new StringAtom("System.Windows.Forms.Keys.F4");
		public static StringAtom VbKeyF4 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF4");
		public static StringAtom NetKeyF3 = new StringAtom("System.Windows.Forms.Keys.F3");
		public static StringAtom VbKeyF3 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF3");
		public static StringAtom NetKeyF2 = new StringAtom("System.Windows.Forms.Keys.F2");
		public static StringAtom VbKeyF2 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF2");
		public static StringAtom NetKeyF16 = new StringAtom("System.Windows.Forms.Keys.F16");
		public static StringAtom VbKeyF16 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF16");
		public static StringAtom NetKeyF15 = new StringAtom("System.Windows.Forms.Keys.F15");
		public static StringAtom VbKeyF15 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF15");
		public static StringAtom NetKeyF14 = new StringAtom("System.Windows.Forms.Keys.F14");
		public static StringAtom VbKeyF14 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF14");
		public static StringAtom NetKeyF13 = new StringAtom("System.Windows.Forms.Keys.F13");
		public static StringAtom VbKeyF13 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF13");
		public static StringAtom NetKeyF12 = new StringAtom("System.Windows.Forms.Keys.F12");
		public static StringAtom VbKeyF12 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF12");
		public static StringAtom NetKeyF11 = new StringAtom("System.Windows.Forms.Keys.F11");
		public static StringAtom VbKeyF11 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF11");
		public static StringAtom NetKeyF10 = new StringAtom("System.Windows.Forms.Keys.F10");
		public static StringAtom VbKeyF10 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF10");
		public static StringAtom NetKeyF1 = new StringAtom("System.Windows.Forms.Keys.F1");
		public static StringAtom VbKeyF1 = new StringAtom("vbrun.KeyCodeConstants.vbKeyF1");
		public static StringAtom NetKeyF = new StringAtom("System.Windows.Forms.Keys.F");
		public static StringAtom VbKeyF = new StringAtom("vbrun.KeyCodeConstants.vbKeyF");
		/// <summary>
		/// vbKeyExecute, vbKeyEscape, vbKeyEnd and vbKeyE follow the letter after vbKeyE: 'x', 's',
		/// 'n', and then the bare name, which is a prefix of the others.
		/// </summary>
		public static StringAtom NetKeyExecute = new StringAtom("System.Windows.Forms.Keys.Execute");
		public static StringAtom VbKeyExecute = new StringAtom("vbrun.KeyCodeConstants.vbKeyExecute");
		public static StringAtom NetKeyEscape = new StringAtom("System.Windows.Forms.Keys.Escape");
		public static StringAtom VbKeyEscape = new StringAtom("vbrun.KeyCodeConstants.vbKeyEscape");
		public static StringAtom NetKeyEnd = new StringAtom("System.Windows.Forms.Keys.End");
		public static StringAtom VbKeyEnd = new StringAtom("vbrun.KeyCodeConstants.vbKeyEnd");
		public static StringAtom NetKeyE = new StringAtom("System.Windows.Forms.Keys.E");
		public static StringAtom VbKeyE = new StringAtom("vbrun.KeyCodeConstants.vbKeyE");
		/// <summary>
		/// vbKeyDelete comes before vbKeyDecimal because, after the shared 'De', 'l' is above 'c'.
		/// </summary>
		public static StringAtom NetKeyDown = new StringAtom("System.Windows.Forms.Keys.Down");
		public static StringAtom VbKeyDown = new StringAtom("vbrun.KeyCodeConstants.vbKeyDown");
		public static StringAtom NetKeyDivide = new StringAtom("System.Windows.Forms.Keys.Divide");
		public static StringAtom VbKeyDivide = new StringAtom("vbrun.KeyCodeConstants.vbKeyDivide");
		public static StringAtom NetKeyDelete = new StringAtom("System.Windows.Forms.Keys.Delete");
		public static StringAtom VbKeyDelete = new StringAtom("vbrun.KeyCodeConstants.vbKeyDelete");
		public static StringAtom NetKeyDecimal = new StringAtom("System.Windows.Forms.Keys.Decimal");
		public static StringAtom VbKeyDecimal = new StringAtom("vbrun.KeyCodeConstants.vbKeyDecimal");
		public static StringAtom NetKeyD = new StringAtom("System.Windows.Forms.Keys.D");
		public static StringAtom VbKeyD = new StringAtom("vbrun.KeyCodeConstants.vbKeyD");
		/// <summary>
		/// The .NET member is ControlKey and the VB name is vbKeyControl, another pair whose member
		/// texts differ.
		/// </summary>
		public static StringAtom NetKeyControlKey = new StringAtom("System.Windows.Forms.Keys.ControlKey");
		public static StringAtom VbKeyControl = new StringAtom("vbrun.KeyCodeConstants.vbKeyControl");
		public static StringAtom NetKeyClear = new StringAtom("System.Windows.Forms.Keys.Clear");
		public static StringAtom VbKeyClear = new StringAtom("vbrun.KeyCodeConstants.vbKeyClear");
		public static StringAtom NetKeyCapital = new StringAtom("System.Windows.Forms.Keys.Capital");
		public static StringAtom VbKeyCapital = new StringAtom("vbrun.KeyCodeConstants.vbKeyCapital");
		public static StringAtom NetKeyCancel = new StringAtom("System.Windows.Forms.Keys.Cancel");
		public static StringAtom VbKeyCancel = new StringAtom("vbrun.KeyCodeConstants.vbKeyCancel");
		public static StringAtom NetKeyC = new StringAtom("System.Windows.Forms.Keys.C");
		public static StringAtom VbKeyC = new StringAtom("vbrun.KeyCodeConstants.vbKeyC");
		/// <summary>
		/// NetKeyBack holds the Keys.Back member name. NetBack further down is a different atom
		/// holding the Microsoft.VisualBasic.Constants.vbBack name, so the two similar field names
		/// must not be swapped.
		/// </summary>
		public static StringAtom NetKeyBack = new StringAtom("System.Windows.Forms.Keys.Back");
		public static StringAtom VbKeyBack = new StringAtom("vbrun.KeyCodeConstants.vbKeyBack");
		public static StringAtom NetKeyB = new StringAtom("System.Windows.Forms.Keys.B");
		public static StringAtom VbKeyB = new StringAtom("vbrun.KeyCodeConstants.vbKeyB");
		public static StringAtom NetKeyAdd = new StringAtom("System.Windows.Forms.Keys.Add");
		public static StringAtom VbKeyAdd = new StringAtom("vbrun.KeyCodeConstants.vbKeyAdd");
		public static StringAtom NetKeyA = new StringAtom("System.Windows.Forms.Keys.A");
		public static StringAtom VbKeyA = new StringAtom("vbrun.KeyCodeConstants.vbKeyA");
		/// <summary>
		/// The .NET digit keys carry a D prefix because a C# identifier cannot begin with a digit.
		/// The VB names use plain digits, which sort below every letter, so vbKey9 through vbKey0
		/// close the key group.
		/// </summary>
		public static StringAtom NetKeyD9 = new StringAtom("System.Windows.Forms.Keys.D9");
		public static StringAtom VbKey9 = new StringAtom("vbrun.KeyCodeConstants.vbKey9");
		public static StringAtom NetKeyD8 = new StringAtom("System.Windows.Forms.Keys.D8");
		public static StringAtom VbKey8 = new StringAtom("vbrun.KeyCodeConstants.vbKey8");
		public static StringAtom NetKeyD7 = new StringAtom("System.Windows.Forms.Keys.D7");
		public static StringAtom VbKey7 = new StringAtom("vbrun.KeyCodeConstants.vbKey7");
		public static StringAtom NetKeyD6 = new StringAtom("System.Windows.Forms.Keys.D6");
		public static StringAtom VbKey6 = new StringAtom("vbrun.KeyCodeConstants.vbKey6");
		public static StringAtom NetKeyD5 = new StringAtom("System.Windows.Forms.Keys.D5");
		public static StringAtom VbKey5 = new StringAtom("vbrun.KeyCodeConstants.vbKey5");
		public static StringAtom NetKeyD4 = new StringAtom("System.Windows.Forms.Keys.D4");
		public static StringAtom VbKey4 = new StringAtom("vbrun.KeyCodeConstants.vbKey4");
		public static StringAtom NetKeyD3 = new StringAtom("System.Windows.Forms.Keys.D3");
		public static StringAtom VbKey3 = new StringAtom("vbrun.KeyCodeConstants.vbKey3");
		public static StringAtom NetKeyD2 = new StringAtom("System.Windows.Forms.Keys.D2");
		public static StringAtom VbKey2 = new StringAtom("vbrun.KeyCodeConstants.vbKey2");
		public static StringAtom NetKeyD1 = new StringAtom("System.Windows.Forms.Keys.D1");
		public static StringAtom VbKey1 = new StringAtom("vbrun.KeyCodeConstants.vbKey1");
		public static StringAtom NetKeyD0 = new StringAtom("System.Windows.Forms.Keys.D0");
		public static StringAtom VbKey0 = new StringAtom("vbrun.KeyCodeConstants.vbKey0");
		/// <summary>
		/// Window state names: System.Windows.Forms.FormWindowState members beside
		/// vbrun.FormWindowStateConstants names, in descending ordinal order Normal, Minimized,
		/// Maximized.
		/// </summary>
		public static StringAtom NetWindowStateNormal = new StringAtom("System.Windows.Forms.FormWindowState.Normal");
		public static StringAtom VbNormal = new StringAtom("vbrun.FormWindowStateConstants.vbNormal");
		public static StringAtom NetWindowStateMinimized = new StringAtom("System.Windows.Forms.FormWindowState.Minimized");
		public static StringAtom VbMinimized = new StringAtom("vbrun.FormWindowStateConstants.vbMinimized");
		public static StringAtom NetWindowStateMaximized = new StringAtom("System.Windows.Forms.FormWindowState.Maximized");
		public static StringAtom VbMaximized = new StringAtom("vbrun.FormWindowStateConstants.vbMaximized");
		/// <summary>
		/// Show mode uses three atoms per value: a bare name without a namespace, the .NET name
		/// from the Microsoft.VisualBasic.Compatibility.VB6 namespace rather than
		/// System.Windows.Forms, and the vbrun name. ModelessNameRule and ModelessRule below carry
		/// matching names, and the same holds for the modal atoms.
		/// </summary>
		public static StringAtom VbModelessName = new StringAtom("vbModeless");
		public static StringAtom NetFormShowModeless = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.FormShowConstants.Modeless");
		public static StringAtom VbModeless = new StringAtom("vbrun.FormShowConstants.vbModeless");
		public static StringAtom VbModalName = new StringAtom("vbModal");
		public static StringAtom NetFormShowModal = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.FormShowConstants.Modal");
		public static StringAtom VbModal = new StringAtom("vbrun.FormShowConstants.vbModal");
		/// <summary>
		/// Border style names: System.Windows.Forms.FormBorderStyle members beside
		/// vbrun.FormBorderStyleConstants names. The VB names descend ordinally, so
		/// vbSizableToolWindow precedes vbSizable and vbBSNone comes last, since 'B' sorts below
		/// 'F' and 'S'.
		/// </summary>
		public static StringAtom NetBorderSizableToolWindow = new StringAtom("System.Windows.Forms.FormBorderStyle.SizableToolWindow");
		public static StringAtom VbSizableToolWindow = new StringAtom("vbrun.FormBorderStyleConstants.vbSizableToolWindow");
		public static StringAtom NetBorderSizable = new StringAtom("System.Windows.Forms.FormBorderStyle.Sizable");
		public static StringAtom VbSizable = new StringAtom("vbrun.FormBorderStyleConstants.vbSizable");
		public static StringAtom NetBorderFixedToolWindow = new StringAtom("System.Windows.Forms.FormBorderStyle.FixedToolWindow");
		public static StringAtom VbFixedToolWindow = new StringAtom("vbrun.FormBorderStyleConstants.vbFixedToolWindow");
		public static StringAtom NetBorderFixedSingle = new StringAtom("System.Windows.Forms.FormBorderStyle.FixedSingle");
		public static StringAtom VbFixedSingle = new StringAtom("vbrun.FormBorderStyleConstants.vbFixedSingle");
		/// <summary>
		/// The only VB atom in this group with no .NET atom directly above it. It sits between the
		/// FixedSingle pair and the FixedDialog pair, where 'o' in Double ranks above 'i' in
		/// Dialog.
		/// </summary>
		public static StringAtom VbFixedDouble = new StringAtom("vbrun.FormBorderStyleConstants.vbFixedDouble");
		public static StringAtom NetBorderFixedDialog = new StringAtom("System.Windows.Forms.FormBorderStyle.FixedDialog");
		public static StringAtom VbFixedDialog = new StringAtom("vbrun.FormBorderStyleConstants.vbFixedDialog");
		/// <summary>
		/// Holds FormBorderStyle.None. It is not interchangeable with NetBorderStyleNone below,
		/// which names a member with the same text in the BorderStyle enum.
		/// </summary>
		public static StringAtom NetFormBorderNone = new StringAtom("System.Windows.Forms.FormBorderStyle.None");
		public static StringAtom VbBSNone = new StringAtom("vbrun.FormBorderStyleConstants.vbBSNone");
		/// <summary>
		/// MDI arrangement names: System.Windows.Forms.MdiLayout members beside
		/// vbrun.FormArrangeConstants names, in descending ordinal order of the VB names.
		/// </summary>
		public static StringAtom NetTileVertical = new StringAtom("System.Windows.Forms.MdiLayout.TileVertical");
		public static StringAtom VbTileVertical = new StringAtom("vbrun.FormArrangeConstants.vbTileVertical");
		public static StringAtom NetTileHorizontal = new StringAtom("System.Windows.Forms.MdiLayout.TileHorizontal");
		public static StringAtom VbTileHorizontal = new StringAtom("vbrun.FormArrangeConstants.vbTileHorizontal");
		public static StringAtom NetCascade = new StringAtom("System.Windows.Forms.MdiLayout.Cascade");
		public static StringAtom VbCascade = new StringAtom("vbrun.FormArrangeConstants.vbCascade");
		public static StringAtom NetArrangeIcons = new StringAtom("System.Windows.Forms.MdiLayout.ArrangeIcons");
		public static StringAtom VbArrangeIcons = new StringAtom("vbrun.FormArrangeConstants.vbArrangeIcons");
		/// <summary>
		/// Button appearance names. The .NET side uses Appearance.Normal and Appearance.Button,
		/// while the VB side uses vbButtonStandard and vbButtonGraphical, so no member text is
		/// shared.
		/// </summary>
		public static StringAtom NetAppearanceNormal = new StringAtom("System.Windows.Forms.Appearance.Normal");
		public static StringAtom VbButtonStandard = new StringAtom("vbrun.ButtonConstants.vbButtonStandard");
		public static StringAtom NetAppearanceButton = new StringAtom("System.Windows.Forms.Appearance.Button");
		public static StringAtom VbButtonGraphical = new StringAtom("vbrun.ButtonConstants.vbButtonGraphical");
		/// <summary>
		/// Control border names from the BorderStyle enum: None is paired with vbTransparent and
		/// FixedSingle with vbBSSolid. These are separate atoms from the FormBorderStyle ones
		/// above.
		/// </summary>
		public static StringAtom NetBorderStyleNone = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom VbTransparent = new StringAtom("vbrun.BorderStyleConstants.vbTransparent");
		public static StringAtom NetBorderStyleFixedSingle = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom VbBSSolid = new StringAtom("vbrun.BorderStyleConstants.vbBSSolid");
		/// <summary>
		/// Drag-and-drop effect names. The VB strings here have no vbrun or VBA prefix, unlike
		/// every other VB name in the class, so any handling that expects a dotted path finds a
		/// single segment.
		/// </summary>
		public static StringAtom NetDropEffectScroll = new StringAtom("System.Windows.Forms.DragDropEffects.Scroll");
		public static StringAtom VbOleDropEffectScroll = new StringAtom("vbOLEDropEffectScroll");
		public static StringAtom NetDropEffectNone = new StringAtom("System.Windows.Forms.DragDropEffects.None");
		public static StringAtom VbOleDropEffectNone = new StringAtom("vbOLEDropEffectNone");
		public static StringAtom NetDropEffectMove = new StringAtom("System.Windows.Forms.DragDropEffects.Move");
		public static StringAtom VbOleDropEffectMove = new StringAtom("vbOLEDropEffectMove");
		public static StringAtom NetDropEffectCopy = new StringAtom("System.Windows.Forms.DragDropEffects.Copy");
		public static StringAtom VbOleDropEffectCopy = new StringAtom("vbOLEDropEffectCopy");
		/// <summary>
		/// String and error constant names. The .NET side is Microsoft.VisualBasic.Constants and
		/// the VB side is VBA.Constants, with the same member text, except where
		/// System.String.Empty or System.Environment.NewLine takes the .NET place.
		/// </summary>
		public static StringAtom NetVerticalTab = new StringAtom("Microsoft.VisualBasic.Constants.vbVerticalTab");
		public static StringAtom VbVerticalTab = new StringAtom("VBA.Constants.vbVerticalTab");
		/// <summary>
		/// Holds the letter 't', not the tab character '\t'. It is placed among the tab constants
		/// and has its own TabLetterRule field below.
		/// </summary>
		public static CharacterAtom TabLetter = new CharacterAtom('t');
		public static StringAtom NetTab = new StringAtom("Microsoft.VisualBasic.Constants.vbTab");
		public static StringAtom VbTab = new StringAtom("VBA.Constants.vbTab");
		/// <summary>
		/// The vbObjectError pair. Only the names are stored here, with no numeric value.
		/// </summary>
		public static StringAtom NetObjectError = new StringAtom("Microsoft.VisualBasic.Constants.vbObjectError");
		public static StringAtom VbObjectError = new StringAtom("VBA.Constants.vbObjectError");
		/// <summary>
		/// System.String.Empty takes the .NET place beside vbNullString. This is the only pair in
		/// this block whose .NET name is outside Microsoft.VisualBasic.Constants, apart from the
		/// Environment.NewLine pair.
		/// </summary>
		public static StringAtom NetStringEmpty = new StringAtom("System.String.Empty");
		public static StringAtom VbNullString = new StringAtom("VBA.Constants.vbNullString");
		/// <summary>
		/// Holds the digit character '0', not the null character '\0'. It sits beside the
		/// vbNullChar pair and has its own ZeroDigitRule field.
		/// </summary>
		public static CharacterAtom ZeroDigit = new CharacterAtom('0');
		public static StringAtom NetNullChar = new StringAtom("Microsoft.VisualBasic.Constants.vbNullChar");
		public static StringAtom VbNullChar = new StringAtom("VBA.Constants.vbNullChar");
		/// <summary>
		/// Has no .NET atom directly above it. System.Environment.NewLine is paired with vbCrLf a
		/// few lines down instead.
		/// </summary>
		public static StringAtom VbNewLine = new StringAtom("VBA.Constants.vbNewLine");
		public static StringAtom NetLf = new StringAtom("Microsoft.VisualBasic.Constants.vbLf");
		public static StringAtom VbLf = new StringAtom("VBA.Constants.vbLf");
		public static StringAtom NetFormFeed = new StringAtom("Microsoft.VisualBasic.Constants.vbFormFeed");
		public static StringAtom VbFormFeed = new StringAtom("VBA.Constants.vbFormFeed");
		/// <summary>
		/// System.Environment.NewLine sits beside vbCrLf, so this pair links a .NET property name
		/// to a VBA constant name, unlike the Microsoft.VisualBasic.Constants pairs around it.
		/// </summary>
		public static StringAtom NetEnvironmentNewLine = new StringAtom("System.Environment.NewLine");
		public static StringAtom VbCrLf = new StringAtom("VBA.Constants.vbCrLf");
		/// <summary>
		/// ReturnLetter holds the letter 'r', not '\r'. Backslash is a single character; the
		/// doubled backslash in '\\' is only C# escape syntax.
		/// </summary>
		public static CharacterAtom ReturnLetter = new CharacterAtom('r');
		public static CharacterAtom Backslash = new CharacterAtom('\\');
		public static StringAtom NetCr = new StringAtom("Microsoft.VisualBasic.Constants.vbCr");
		public static StringAtom VbCr = new StringAtom("VBA.Constants.vbCr");
		public static StringAtom NetBack = new StringAtom("Microsoft.VisualBasic.Constants.vbBack");
		public static StringAtom VbBack = new StringAtom("VBA.Constants.vbBack");
		/// <summary>
		/// IME mode names: System.Windows.Forms.ImeMode members beside VBA.VbIMEStatus names. The
		/// Hangul and HangulFull entries are plain pairs with the VB name second.
		/// </summary>
		public static StringAtom NetImeHangul = new StringAtom("System.Windows.Forms.ImeMode.Hangul");
		public static StringAtom VbImeModeHangul = new StringAtom("VBA.VbIMEStatus.vbIMEModeHangul");
		public static StringAtom NetImeHangulFull = new StringAtom("System.Windows.Forms.ImeMode.HangulFull");
		public static StringAtom VbImeModeHangulFull = new StringAtom("VBA.VbIMEStatus.vbIMEModeHangulFull");
		/// <summary>
		/// From here on, each IME value has three atoms: a vbIMEMode name, the ImeMode member, and
		/// a second VB name. For example, Alpha sits between vbIMEModeAlpha and vbIMEAlphaSng, and
		/// AlphaFull between vbIMEModeAlphaFull and vbIMEAlphaDbl, so one .NET name stands beside
		/// two VB names.
		/// </summary>
		public static StringAtom VbImeModeAlpha = new StringAtom("VBA.VbIMEStatus.vbIMEModeAlpha");
		public static StringAtom NetImeAlpha = new StringAtom("System.Windows.Forms.ImeMode.Alpha");
		public static StringAtom VbImeAlphaSng = new StringAtom("VBA.VbIMEStatus.vbIMEAlphaSng");
		public static StringAtom VbImeModeAlphaFull = new StringAtom("VBA.VbIMEStatus.vbIMEModeAlphaFull");
		public static StringAtom NetImeAlphaFull = new StringAtom("System.Windows.Forms.ImeMode.AlphaFull");
		public static StringAtom VbImeAlphaDbl = new StringAtom("VBA.VbIMEStatus.vbIMEAlphaDbl");
		public static StringAtom VbImeModeKatakanaHalf = new StringAtom("VBA.VbIMEStatus.vbIMEModeKatakanaHalf");
		public static StringAtom NetImeKatakanaHalf = new StringAtom("System.Windows.Forms.ImeMode.KatakanaHalf");
		public static StringAtom VbImeKatakanaSng = new StringAtom("VBA.VbIMEStatus.vbIMEKatakanaSng");
		public static StringAtom VbImeModeKatakana = new StringAtom("VBA.VbIMEStatus.vbIMEModeKatakana");
		public static StringAtom NetImeKatakana = new StringAtom("System.Windows.Forms.ImeMode.Katakana");
		public static StringAtom VbImeKatakanaDbl = new StringAtom("VBA.VbIMEStatus.vbIMEKatakanaDbl");
		public static StringAtom VbImeModeHiragana = new StringAtom("VBA.VbIMEStatus.vbIMEModeHiragana");
		public static StringAtom NetImeHiragana = new StringAtom("System.Windows.Forms.ImeMode.Hiragana");
		public static StringAtom VbImeHiragana = new StringAtom("VBA.VbIMEStatus.vbIMEHiragana");
		public static StringAtom VbImeModeDisable = new StringAtom("VBA.VbIMEStatus.vbIMEModeDisable");
		public static StringAtom NetImeDisable = new StringAtom("System.Windows.Forms.ImeMode.Disable");
		public static StringAtom VbImeDisable = new StringAtom("VBA.VbIMEStatus.vbIMEDisable");
		public static StringAtom VbImeModeOff = new StringAtom("VBA.VbIMEStatus.vbIMEModeOff");
		public static StringAtom NetImeOff = new StringAtom("System.Windows.Forms.ImeMode.Off");
		public static StringAtom VbImeOff = new StringAtom("VBA.VbIMEStatus.vbIMEOff");
		public static StringAtom VbImeModeOn = new StringAtom("VBA.VbIMEStatus.vbIMEModeOn");
		public static StringAtom NetImeOn = new StringAtom("System.Windows.Forms.ImeMode.On");
		public static StringAtom VbImeOn = new StringAtom("VBA.VbIMEStatus.vbIMEOn");
		/// <summary>
		/// NoControl follows the three-atom pattern, but its second VB name is vbIMENoOp, which
		/// does not repeat the .NET member text.
		/// </summary>
		public static StringAtom VbImeModeNoControl = new StringAtom("VBA.VbIMEStatus.vbIMEModeNoControl");
		public static StringAtom NetImeNoControl = new StringAtom("System.Windows.Forms.ImeMode.NoControl");
		public static StringAtom VbImeNoOp = new StringAtom("VBA.VbIMEStatus.vbIMENoOp");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Rule fields, named after the atom groups above and all starting as null. They are
		/// public, static and not readonly. Until something assigns one, reading it yields null,
		/// and calling a member on it throws NullReferenceException.
		/// </summary>
		public static Compound StartUpWindowsDefaultBoundsRule = null;
		public static Compound StartUpWindowsDefaultRule = null;
		public static Compound StartUpScreenRule = null;
		public static Compound StartUpOwnerRule = null;
		public static Compound StartUpManualRule = null;
		/// <summary>
		/// Pointer rules, one field for each of the sixteen mouse pointer names, including
		/// SizePointerRule and IconPointerRule for the two entries whose .NET side is a bare name.
		/// </summary>
		public static Compound UpArrowRule = null;
		public static Compound SizeWERule = null;
		public static Compound SizePointerRule = null;
		public static Compound SizeNWSERule = null;
		public static Compound SizeNSRule = null;
		public static Compound SizeNESWRule = null;
		public static Compound SizeAllRule = null;
		public static Compound NoDropRule = null;
		public static Compound IconPointerRule = null;
		public static Compound IbeamRule = null;
		public static Compound HourglassRule = null;
		public static Compound DefaultPointerRule = null;
		public static Compound CrosshairRule = null;
		public static Compound ArrowQuestionRule = null;
		public static Compound ArrowHourglassRule = null;
		public static Compound ArrowRule = null;
		/// <summary>
		/// One rule field for each mouse button: Right, Middle and Left, in the same order as their
		/// atoms.
		/// </summary>
		public static Compound RightButtonRule = null;
		public static Compound MiddleButtonRule = null;
		public static Compound LeftButtonRule = null;
		/// <summary>
		/// Key rules follow the descending ordinal order of the key atoms, down to Key9Rule through
		/// Key0Rule, so a key's atom pair and its rule field appear in the same relative position
		/// in both lists.
		/// </summary>
		public static Compound KeyZRule = null;
		public static Compound KeyYRule = null;
		public static Compound KeyXRule = null;
		public static Compound KeyWRule = null;
		public static Compound KeyVRule = null;
		public static Compound KeyUpRule = null;
		public static Compound KeyURule = null;
		public static Compound KeyTabRule = null;
		public static Compound KeyTRule = null;
		public static Compound KeySubtractRule = null;
		public static Compound KeySpaceRule = null;
		public static Compound KeySnapshotRule = null;
		public static Compound KeyShiftRule = null;
		public static Compound KeySeparatorRule = null;
		public static Compound KeySelectRule = null;
		public static Compound KeyScrollLockRule = null;
		public static Compound KeySRule = null;
		public static Compound KeyRightRule = null;
		public static Compound KeyReturnRule = null;
		public static Compound KeyRButtonRule = null;
		public static Compound KeyRRule = null;
		public static Compound KeyQRule = null;
		public static Compound KeyPrintRule = null;
		public static Compound KeyPauseRule = null;
		public static Compound KeyPageUpRule = null;
		public static Compound KeyPageDownRule = null;
		public static Compound KeyPRule = null;
		public static Compound KeyORule = null;
		public static Compound KeyNumpad9Rule = null;
		public static Compound KeyNumpad8Rule = null;
		public static Compound KeyNumpad7Rule = null;
		public static Compound KeyNumpad6Rule = null;
		public static Compound KeyNumpad5Rule = null;
		public static Compound KeyNumpad4Rule = null;
		public static Compound KeyNumpad3Rule = null;
		public static Compound KeyNumpad2Rule = null;
		public static Compound KeyNumpad1Rule = null;
		public static Compound KeyNumpad0Rule = null;
		public static Compound KeyNumlockRule = null;
		public static Compound KeyNRule = null;
		public static Compound KeyMultiplyRule = null;
		public static Compound KeyMenuRule = null;
		public static Compound KeyMButtonRule = null;
		public static Compound KeyMRule = null;
		public static Compound KeyLeftRule = null;
		public static Compound KeyLButtonRule = null;
		public static Compound KeyLRule = null;
		public static Compound KeyKRule = null;
		public static Compound KeyJRule = null;
		public static Compound KeyInsertRule = null;
		public static Compound KeyIRule = null;
		public static Compound KeyHomeRule = null;
		public static Compound KeyHelpRule = null;
		public static Compound KeyHRule = null;
		public static Compound KeyGRule = null;
		public static Compound KeyF9Rule = null;
		public static Compound KeyF8Rule = null;
		public static Compound KeyF7Rule = null;
		public static Compound KeyF6Rule = null;
		public static Compound KeyF5Rule = null;
		public static Compound KeyF4Rule = null;
		public static Compound KeyF3Rule = null;
		public static Compound KeyF2Rule = null;
		public static Compound KeyF16Rule = null;
		public static Compound KeyF15Rule = null;
		public static Compound KeyF14Rule = null;
		public static Compound KeyF13Rule = null;
		public static Compound KeyF12Rule = null;
		public static Compound KeyF11Rule = null;
		public static Compound KeyF10Rule = null;
		public static Compound KeyF1Rule = null;
		public static Compound KeyFRule = null;
		public static Compound KeyExecuteRule = null;
		public static Compound KeyEscapeRule = null;
		public static Compound KeyEndRule = null;
		public static Compound KeyERule = null;
		public static Compound KeyDownRule = null;
		public static Compound KeyDivideRule = null;
		public static Compound KeyDeleteRule = null;
		public static Compound KeyDecimalRule = null;
		public static Compound KeyDRule = null;
		public static Compound KeyControlRule = null;
		public static Compound KeyClearRule = null;
		public static Compound KeyCapitalRule = null;
		public static Compound KeyCancelRule = null;
		public static Compound KeyCRule = null;
		public static Compound KeyBackRule = null;
		public static Compound KeyBRule = null;
		public static Compound KeyAddRule = null;
		public static Compound KeyARule = null;
		public static Compound Key9Rule = null;
		public static Compound Key8Rule = null;
		public static Compound Key7Rule = null;
		public static Compound Key6Rule = null;
		public static Compound Key5Rule = null;
		public static Compound Key4Rule = null;
		public static Compound Key3Rule = null;
		public static Compound Key2Rule = null;
		public static Compound Key1Rule = null;
		public static Compound Key0Rule = null;
		/// <summary>
		/// Window state, show mode, border style, arrangement, appearance and drop effect rules
		/// mirror their atom groups. The show modes have two fields each, one named for the bare
		/// name and one for the vbrun name.
		/// </summary>
		public static Compound WindowStateNormalRule = null;
		public static Compound WindowStateMinimizedRule = null;
		public static Compound WindowStateMaximizedRule = null;
		public static Compound ModelessNameRule = null;
		public static Compound ModelessRule = null;
		public static Compound ModalNameRule = null;
		public static Compound ModalRule = null;
		public static Compound SizableToolWindowRule = null;
		public static Compound SizableRule = null;
		public static Compound FixedToolWindowRule = null;
		public static Compound FixedSingleRule = null;
		public static Compound FixedDialogRule = null;
		public static Compound FormBorderNoneRule = null;
		public static Compound TileVerticalRule = null;
		public static Compound TileHorizontalRule = null;
		public static Compound CascadeRule = null;
		public static Compound ArrangeIconsRule = null;
		public static Compound ButtonStandardRule = null;
		public static Compound ButtonGraphicalRule = null;
		public static Compound TransparentRule = null;
		public static Compound BorderSolidRule = null;
		public static Compound DropEffectScrollRule = null;
		public static Compound DropEffectNoneRule = null;
		public static Compound DropEffectMoveRule = null;
		public static Compound DropEffectCopyRule = null;
		/// <summary>
		/// String constant rules. TabLetterRule, ZeroDigitRule and ReturnLetterRule carry the names
		/// of the character atoms rather than a .NET or VBA constant, and they sit beside the rules
		/// of the constants those atoms are placed next to.
		/// </summary>
		public static Compound VerticalTabRule = null;
		public static Compound TabLetterRule = null;
		public static Compound TabRule = null;
		public static Compound ObjectErrorRule = null;
		public static Compound NullStringRule = null;
		public static Compound ZeroDigitRule = null;
		public static Compound NullCharRule = null;
		public static Compound LfRule = null;
		public static Compound FormFeedRule = null;
		public static Compound CrLfRule = null;
		public static Compound ReturnLetterRule = null;
		public static Compound CrRule = null;
		public static Compound BackRule = null;
		/// <summary>
		/// IME rules, one for each ImeMode member name rather than one for each VB name. For
		/// example, ImeAlphaRule is the only field named for the three atoms around NetImeAlpha.
		/// </summary>
		public static Compound ImeHangulRule = null;
		public static Compound ImeHangulFullRule = null;
		public static Compound ImeAlphaRule = null;
		public static Compound ImeAlphaFullRule = null;
		public static Compound ImeKatakanaHalfRule = null;
		public static Compound ImeKatakanaRule = null;
		public static Compound ImeHiraganaRule = null;
		public static Compound ImeDisableRule = null;
		public static Compound ImeOffRule = null;
		public static Compound ImeOnRule = null;
		/// <summary>
		/// Last rule field. Like the rest, it stays null unless assigned, so code that reads it
		/// must run after whatever assigns it.
		/// </summary>
		public static Compound ImeNoControlRule = null;
    }
}
