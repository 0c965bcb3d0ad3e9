/*
 * Holds the shared atoms and compound slots used to map a SplitContainer-style control onto
 * Windows Forms. Every member is a public static field, so callers read them through the class and
 * never need an instance. The StringAtom and IntegerAtom fields are built once, when the type is
 * first used. They supply property names and fully qualified enum member names. The Compound
 * fields have no initializer here, so they stay null until other code assigns them. The fields are
 * not readonly, so any reassignment is seen by every reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serialization stores instance data only, and this class declares no instance fields, so a
	/// serialized instance carries none of the static atoms or compounds.
	/// </summary>
	[Serializable]
	public class SplitContainerMaps
	{
		/// <summary>
		/// Does nothing, because every member is static and already set up by its field initializer
		/// when the type is first used.
		/// </summary>
		public SplitContainerMaps()
		{
		}
		/// <summary>
		/// The Compound fields are numbered in the order they are declared, and the atom fields
		/// they use are declared next to them. None of them gets a value in this class, so reading
		/// one before something assigns it gives null.
		/// </summary>
		public static Compound SplitContainerMap01;
		/// <summary>
		/// The enum values are spelled out in full, with namespace, type and member, such as
		/// System.Windows.Forms.Orientation.Horizontal, and not as a bare member name like
		/// Horizontal.
		/// </summary>
		public static StringAtom OrientationHorizontalValue = new StringAtom("System.Windows.Forms.Orientation.Horizontal");
		public static Compound SplitContainerMap02;
		public static StringAtom OrientationVerticalValue = new StringAtom("System.Windows.Forms.Orientation.Vertical");
		/// <summary>
		/// Key atoms such as this one hold a bare property name, with no namespace, unlike the enum
		/// values above.
		/// </summary>
		public static StringAtom OrientationKey = new StringAtom("Orientation");
		public static Compound SplitContainerMap03;
		public static Compound SplitContainerMap04;
		public static StringAtom TagVariantKey = new StringAtom("TagVariant");
		public static Compound SplitContainerMap05;
		public static StringAtom SplitterResizeStyleKey = new StringAtom("SplitterResizeStyle");
		public static Compound SplitContainerMap06;
		public static Compound SplitContainerMap07;
		public static StringAtom AutoSizeKey = new StringAtom("AutoSize");
		public static Compound SplitContainerMap08;
		public static StringAtom DockKey = new StringAtom("Dock");
		public static Compound SplitContainerMap09;
		public static StringAtom SplitterWidthKey = new StringAtom("SplitterWidth");
		public static Compound SplitContainerMap10;
		public static StringAtom SplitterBarJoinStyleKey = new StringAtom("SplitterBarJoinStyle");
		public static Compound SplitContainerMap11;
		/// <summary>
		/// A single shared IntegerAtom for the number 2. Every use refers to this same instance
		/// instead of making a new atom.
		/// </summary>
		public static IntegerAtom TwoValue = new IntegerAtom(2);
		public static Compound SplitContainerMap12;
		public static Compound SplitContainerMap13;
		public static StringAtom SplitterBarAppearanceKey = new StringAtom("SplitterBarAppearance");
		public static Compound SplitContainerMap14;
		public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
		public static Compound SplitContainerMap15;
		public static StringAtom NegotiateKey = new StringAtom("Negotiate");
		public static Compound SplitContainerMap16;
		public static StringAtom LockedKey = new StringAtom("Locked");
		public static Compound SplitContainerMap17;
		public static Compound SplitContainerMap18;
		public static StringAtom BackColorKey = new StringAtom("BackColor");
		public static Compound SplitContainerMap19;
		/// <summary>
		/// The full type name of the Windows Forms control that these maps create.
		/// </summary>
		public static StringAtom SplitContainerTypeName = new StringAtom("System.Windows.Forms.SplitContainer");
		public static Compound SplitContainerMap20;
		public static Compound SplitContainerMap21;
		public static Compound SplitContainerMap22;
		public static StringAtom MappedKey = new StringAtom("mapped");
		public static Compound SplitContainerMap23;
		/// <summary>
		/// Both SplitContainer forms, System.Windows.Forms.DockStyle.Fill and
		/// System.Windows.Forms.DockStyle.None, are declared here. The enum type name is kept on
		/// its own further down, in DockStyleTypeName.
		/// </summary>
		public static StringAtom DockStyleFillValue = new StringAtom("System.Windows.Forms.DockStyle.Fill");
		public static Compound SplitContainerMap24;
		public static Compound SplitContainerMap25;
		public static StringAtom DockStyleNoneValue = new StringAtom("System.Windows.Forms.DockStyle.None");
		public static Compound SplitContainerMap26;
		public static Compound SplitContainerMap27;
		public static Compound SplitContainerMap28;
		public static Compound SplitContainerMap29;
		public static Compound SplitContainerMap30;
		public static StringAtom DockStyleTypeName = new StringAtom("System.Windows.Forms.DockStyle");
		public static Compound SplitContainerMap31;
		public static StringAtom AddKey = new StringAtom("Add");
		public static Compound SplitContainerMap32;
		public static Compound SplitContainerMap33;
		public static Compound SplitContainerMap34;
		public static StringAtom Panel2Key = new StringAtom("Panel2");
		public static Compound SplitContainerMap35;
		public static StringAtom Panel1Key = new StringAtom("Panel1");
		public static Compound SplitContainerMap36;
		public static StringAtom CountKey = new StringAtom("Count");
		public static Compound SplitContainerMap37;
		public static Compound SplitContainerMap38;
		/// <summary>
		/// A dotted member path, Panel1.Controls.Add, read from the container itself. It names the
		/// Add method on the Controls collection of Panel1.
		/// </summary>
		public static StringAtom Panel1ControlsAddValue = new StringAtom("Panel1.Controls.Add");
		public static Compound SplitContainerMap39;
		/// <summary>
		/// The same path as Panel1ControlsAddValue, only for the second panel.
		/// </summary>
		public static StringAtom Panel2ControlsAddValue = new StringAtom("Panel2.Controls.Add");
		public static StringAtom ControlKey = new StringAtom("Control");
		public static Compound SplitContainerMap40;
		public static Compound SplitContainerMap41;
		public static Compound SplitContainerMap42;
		public static Compound SplitContainerMap43;
		public static Compound SplitContainerMap44;
		public static Compound SplitContainerMap45;
		public static Compound SplitContainerMap46;
		public static StringAtom SplitterDistanceKey = new StringAtom("SplitterDistance");
		public static Compound SplitContainerMap47;
		public static StringAtom WidthKey = new StringAtom("Width");
		public static Compound SplitContainerMap48;
		public static StringAtom LockWidthKey = new StringAtom("LockWidth");
		public static Compound SplitContainerMap49;
		/// <summary>
		/// Unlike the Orientation, DockStyle and BorderStyle values, this value is only qualified
		/// by its enum type, FixedPanel.Panel2, and not by the System.Windows.Forms namespace.
		/// </summary>
		public static StringAtom FixedPanelPanel2Value = new StringAtom("FixedPanel.Panel2");
		public static Compound SplitContainerMap50;
		public static Compound SplitContainerMap51;
		public static IntegerAtom OneValue = new IntegerAtom(1);
		public static StringAtom FixedPanelPanel1Value = new StringAtom("FixedPanel.Panel1");
		public static Compound SplitContainerMap52;
		public static StringAtom FixedPanelKey = new StringAtom("FixedPanel");
		public static Compound SplitContainerMap53;
		/// <summary>
		/// 0, 1 and 2 are the only IntegerAtom values this class declares.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0);
		public static Compound SplitContainerMap54;
		public static StringAtom LockHeightKey = new StringAtom("LockHeight");
		public static Compound SplitContainerMap55;
		public static StringAtom PanesKey = new StringAtom("Panes");
		public static Compound SplitContainerMap56;
		public static Compound SplitContainerMap57;
		public static Compound SplitContainerMap58;
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom ControlNameKey = new StringAtom("ControlName");
		public static Compound SplitContainerMap59;
		/// <summary>
		/// The type name for the two panels inside the container, kept apart from
		/// SplitContainerTypeName.
		/// </summary>
		public static StringAtom SplitterPanelTypeName = new StringAtom("System.Windows.Forms.SplitterPanel");
		public static Compound SplitContainerMap60;
		/// <summary>
		/// There are three BorderStyle values in full form: Fixed3D, FixedSingle and None. The
		/// enum's own type name is declared separately in BorderStyleTypeName.
		/// </summary>
		public static StringAtom BorderFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Compound SplitContainerMap61;
		public static StringAtom BorderFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Compound SplitContainerMap62;
		public static StringAtom BorderNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Compound SplitContainerMap63;
		public static Compound SplitContainerMap64;
		/// <summary>
		/// These upper-case keys, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, are spelled
		/// differently from the mixed-case property keys above. Code that matches keys by their
		/// exact text tells the two groups apart.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyValue = new StringAtom("");
	}
}
