/*
 * Holds one shared table of s-expression atoms and compound slots for DevExpress XtraBars names.
 * It has 159 Compound fields that start null, then StringAtom fields for type names, member names,
 * fully qualified enum members and keys, then five IntegerAtom fields for 0 through 4. There are
 * no methods: every member is a public static field, so callers read and replace the fields
 * directly, and all callers in the same AppDomain share one set of instances. Field initializers
 * build the atoms once, when the type is initialized. No initializer reads another field, so
 * declaration order creates no dependency. System is imported for the Serializable attribute.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.DevExpressBars4
{
	/// <summary>
	/// Serializable lets instances of the class be serialized, but the class declares no instance
	/// fields. Static fields are never part of an instance's serialized state, so serializing an
	/// object of this type neither saves nor restores any atom or compound slot.
	/// </summary>
	[Serializable]
	public class BarTypeMaps
	{
		/// <summary>
		/// First of 159 compound slots, CompoundSlot001 through CompoundSlot159. Each is a public,
		/// non-readonly static field set to null. Nothing in this class stores a Compound into any
		/// of them, so a slot stays null until other code assigns it, and dereferencing it before
		/// then throws NullReferenceException. There is one field per type, not per instance, so an
		/// assignment is seen by every later reader in the AppDomain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot001 = null;
		/// <summary>
		/// The three-digit, zero-padded suffix keeps the slots in order when their names are sorted
		/// as text. CompoundSlot009 sorts before CompoundSlot010, whereas unpadded names would put
		/// Slot10 before Slot9.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot002 = null;
		/// <summary>
		/// The explicit null initializer equals the default value of a reference-type static field,
		/// so each slot holds null at type initialization either way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot008 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot016 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot040 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot068 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot095 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot099 = null;
		/// <summary>
		/// From CompoundSlot100 onward the suffix uses all three digits. The padding scheme stays
		/// in order up to 999, and the highest slot here is 159.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot158 = null;
		/// <summary>
		/// CompoundSlot159 ends the run of compound slots. Every field from here on is an atom
		/// built by its own initializer rather than left null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot159 = null;
		/// <summary>
		/// The StringAtom fields start here. Each initializer runs once, during type
		/// initialization, which the runtime performs under a lock at or before the first access to
		/// a static field. Every thread therefore gets the same atom object for a given field. The
		/// fields are not readonly, so assigning a new atom to one replaces it for every later
		/// reader, not just one caller. This atom holds the full namespace-qualified name, so it is
		/// not equal to the short text BarEditItem.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarEditItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarEditItem");
		/// <summary>
		/// Unlike StatusBarTypeName and MenuBarTypeName further down, this fakeType_ name has no
		/// DevExpress.XtraBars. prefix. Its text is therefore not equal to
		/// DevExpress.XtraBars.fakeType_PopupBand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FakeTypePopupBandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fakeType_PopupBand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDrawArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDrawArrow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActAsDropDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActAsDropDown");
		/// <summary>
		/// This is a fully qualified enum member: the type path DevExpress.XtraBars.BarButtonStyle,
		/// a dot, then DropDown. ButtonStyleName on the next line holds only the property name, so
		/// the two atoms carry different kinds of text and are never equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownButtonStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarButtonStyle.DropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarButtonItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarButtonItem");
		/// <summary>
		/// StdPicture is a bare name with no namespace, unlike the System.Drawing type names
		/// further down, which carry their full path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
		/// <summary>
		/// Top and Left here are plain member names. The dock-style atoms ending in .Top and .Left
		/// further down are different strings, because they include the full enum path in front.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionPosition");
		/// <summary>
		/// The text match-case! contains a hyphen and an exclamation mark, so it cannot be a C# or
		/// Visual Basic identifier. The atom keeps it exactly as written, and changing any
		/// character makes a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// Only two BarItemVisibility members appear, Never and Always. Each is written as the full
		/// enum path; VisibilityName, two lines below, holds the bare text Visibility.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NeverVisibilityValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlwaysVisibilityValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibilityName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visibility");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText");
		/// <summary>
		/// SuperToolTipTypeName sits under DevExpress.Utils rather than DevExpress.XtraBars, unlike
		/// most type names in this class. SuperToolTipFieldName begins with an underscore. Both
		/// strings are kept verbatim, so dropping the prefix or the underscore gives a different
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperToolTipTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.Utils.SuperToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperToolTipFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_SuperToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		/// <summary>
		/// ToString matches the name of the method every .NET object inherits from System.Object.
		/// The atom holds only the text and calls nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuperTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SuperTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStylesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolStyles");
		/// <summary>
		/// The ddS keys and the integer atoms 4, 3 and 2 alternate in declaration order. That
		/// interleaving has no effect at runtime, because no initializer reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedIconTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSCheckedIconText");
		/// <summary>
		/// The L suffix makes 4L a 64-bit long literal, so the IntegerAtom constructor receives the
		/// Int64 value 4 rather than an int. The same holds for the other integer atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerFourAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconTextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSIconText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerThreeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerTwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddSStandard");
		/// <summary>
		/// PaintStyleName is the bare property name. The BarItemPaintStyle atoms further down carry
		/// the full enum path, so none of them equals this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaintStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PaintStyle");
		/// <summary>
		/// FirstOrDefault, and the First, Where and Count atoms further down, match the names of
		/// System.Linq Enumerable methods; Count is also a common property name.
		/// SystemLinqNamespaceName holds that namespace as text. EndsWith matches a String method
		/// name rather than a LINQ one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstOrDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstOrDefault");
		/// <summary>
		/// BarShortcutTypeName is the full XtraBars type name, while ItemShortcutName below is a
		/// bare member name. They share no text beyond the word Shortcut.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarShortcutTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarShortcut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemShortcutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemShortcut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultDatabaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultDatabase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlyphName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Glyph");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		/// <summary>
		/// SizeTypeName is the full System.Drawing.Size name, and that struct's Width and Height
		/// properties share their names with the atoms on either side. The atoms hold names only
		/// and build no Size value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DescriptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Description");
		/// <summary>
		/// System.Guid is a full type name, while CategoryGuidName next to it is a bare member
		/// name. The two are separate atoms with no shared object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryGuidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CategoryGuid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoriesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Categories");
		/// <summary>
		/// Category and Categories differ only by the plural ending, so they are two distinct atoms
		/// and never equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CategoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolAlignmentTypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolAlignmentTypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
		/// <summary>
		/// ImageTypeName, GetObjectName, ResourcesName and CTypeName hold, in order: a
		/// System.Drawing type name, a name shared with ResourceManager.GetObject, the lower-case
		/// word resources, and the Visual Basic CType keyword. The lower case of resources is part
		/// of the text, so Resources would be a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
		/// <summary>
		/// ImageOptions and Image are separate atoms. ImageName is not a prefix-derived part of
		/// this one, since each holds its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageOptionsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItem");
		/// <summary>
		/// Item.Name is a dotted two-part path held in one atom. It is not equal to ItemName or
		/// NameName, and joining those two with a dot gives text equal to this atom but a different
		/// object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemNameLookup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item.Name");
		/// <summary>
		/// itemLink begins with a lower-case letter, unlike ItemLinks on a later line. The two
		/// texts differ both in case and in the final s.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("itemLink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		/// <summary>
		/// BarItemLinkCollectionTypeName is the full XtraBars collection type name. It begins with
		/// DevExpress.XtraBars.BarItemLink, so a prefix test for that shorter text would also
		/// accept this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingOffsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingOffset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingArea");
		/// <summary>
		/// TagVariant and Tag, on a later line, are separate atoms. Tag is a prefix of TagVariant,
		/// so only an exact comparison tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ManagerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Manager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuCaption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCaption");
		/// <summary>
		/// PopupMenuTypeName is fully qualified, like the other XtraBars type names. It sits next
		/// to the bare member names MenuCaption, Name and ShowCaption.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PopupMenuTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.PopupMenu");
		/// <summary>
		/// ddDABottom is a short key, while CanDockStyleBottomValue spells out
		/// DevExpress.XtraBars.BarCanDockStyle.Bottom in full. The two atoms have unrelated text,
		/// and CanDockStyleName holds the property name alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockBottomKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddDABottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleBottomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanDockStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawDragBorderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawDragBorder");
		/// <summary>
		/// StatusBarTypeName and MenuBarTypeName put their fakeType_ names under the XtraBars
		/// namespace. Each equals the namespace, a dot and the suffix: DevExpress.XtraBars + . +
		/// fakeType_StatusBar gives this atom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMoreToolsButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMoreToolsButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
		/// <summary>
		/// Size here is the bare name, whereas SizeTypeName holds System.Drawing.Size. Only the
		/// latter includes the namespace, so the two are never equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// The text is picture in lower case, though the field name is capitalised. Field names
		/// play no part in an atom's value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tools");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemLinks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownControl");
		/// <summary>
		/// The integer atoms for 1 and 0 sit apart from those for 2, 3 and 4. Initializers do not
		/// read each other, so the spread has no effect, and together the five atoms cover 0
		/// through 4 with no gap.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaTypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingAreaTypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowQuickCustomizationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowQuickCustomization");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseWholeRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseWholeRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionsBar");
		/// <summary>
		/// DevExpress.XtraBars.Bar is a leading substring of BarsTypeName, BarButtonItemTypeName
		/// and several other type names here. Only an exact equality test tells it apart from them;
		/// a StartsWith test on this text would also accept DevExpress.XtraBars.Bars.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
		/// <summary>
		/// Holds the single character _, the same character that begins _SuperToolTip and
		/// _VbControlExtender_Intrinsic. Each of those is its own atom and shares no object with
		/// this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndsWithName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndsWith");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarNameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BarName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
		/// <summary>
		/// bar is lower case and BarNameName is capitalised. The two are distinct texts, and
		/// neither equals the BarTypeName type path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// _VbControlExtender_Intrinsic, INHERITANCE, DevExpress.XtraBars.Bars and
		/// CLASSNOTSUPPORTED mix a leading-underscore name, two all-capital words and a full type
		/// name. The capitals are part of the text, so Inheritance would be a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// Four AnimationType members follow: Unfold, Slide, Random and None. Each is spelled as
		/// the type path from AnimationTypeName, a dot and the member. For example,
		/// DevExpress.XtraBars.AnimationType + . + Slide gives SlideAnimationValue's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnfoldAnimationValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SlideAnimationValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RandomAnimationValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneAnimationValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType");
		/// <summary>
		/// Six BarDockStyle members follow, listed from Standalone back to Top.
		/// BarDockStyleTypeName after them holds the bare type path that all six start with. The
		/// listing order affects nothing, since each field is independent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandaloneDockStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneDockStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightDockStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftDockStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomDockStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopDockStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");
		/// <summary>
		/// Four BarItemPaintStyle members follow: CaptionGlyph, Standard, Caption and
		/// CaptionInMenu. Caption is a prefix of both CaptionGlyph and CaptionInMenu after the
		/// shared path, so only exact comparison separates the three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionGlyphPaintStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardPaintStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPaintStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionInMenuPaintStyleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
		/// <summary>
		/// Three BarItemLinkAlignment members follow: Right, Left and Default. TypeMapsKey sits
		/// between them and BarItemLinkAlignmentTypeName, which changes neither, since field order
		/// creates no link between values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightLinkAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftLinkAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultLinkAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
		/// <summary>
		/// TYPEMAPS, like ACTIVEXTOINTRINSIC two lines below, is an all-capital key in the same
		/// style as INHERITANCE and CLASSNOTSUPPORTED. The case is part of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnnamedStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
