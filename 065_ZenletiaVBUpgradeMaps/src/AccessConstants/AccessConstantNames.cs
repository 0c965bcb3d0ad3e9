/*
 * Holds, as public static fields, the string atoms that mapping code can use for upgrade-helper
 * constant names and map keys, plus two shared compound slots. Each atom is built once, when the
 * class's static fields are initialized. The class has no instance state, so the constructor does
 * nothing and all access goes through the type itself.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.AccessConstants
{
	/// <summary>
	/// Static fields are not part of instance serialization, so serializing an instance carries
	/// none of these values.
	/// </summary>
	[Serializable()]
	public class AccessConstantNames
	{
		
		public AccessConstantNames()
		{
		}
		
		/// <summary>
		/// Shared mutable slot that starts as null. Nothing in this class assigns it, so code must
		/// set it before reading it.
		/// </summary>
		public static Compound ScratchCompound = null;
		
		public static Compound ReturnCompound = null;
		
		public static StringAtom CloseSaveNoName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		
		public static StringAtom CloseSaveYesName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		
		public static StringAtom WindowNormalName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		
		public static StringAtom CloseSaveTypeName = new StringAtom("AcCloseSave");
		
		public static StringAtom DataErrContinueName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		
		public static StringAtom MenuVer70Name = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		
		public static StringAtom RecordsMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		
		public static StringAtom SaveRecordName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		
		public static StringAtom EditMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		
		public static StringAtom FormBarName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		
		public static StringAtom AccessConstantsName = new StringAtom("AccessConstants");
		
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		
		public static StringAtom EmptyText = new StringAtom("");
	}
}
