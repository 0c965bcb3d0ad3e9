/*
 * Holds a fixed set of s-expression atoms and compound slots describing Windows Forms names, with
 * no methods of its own. Each StringAtom field is built once by its static field initializer from
 * a literal string. The Compound fields have no initializer, so each one is null until some code
 * assigns it. The literals fall into groups: upper-case keywords, Windows Forms type names, plain
 * and dotted property names, and fully qualified DockStyle, ContentAlignment and FlatStyle enum
 * members. Every member is public, static and writable, so any reader sees whatever value was last
 * stored.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	#region _
	#pragma warning disable 1591
	
	/// <summary>
	/// The Serializable attribute affects instances only; the static fields are not instance state,
	/// so they are not written when an object of this class is serialized.
	/// </summary>
	[System.Serializable()]
	public class xxxxx
	{
		
		/// <summary>
		/// Each Compound field in this group starts as null because it has no initializer, so
		/// reading one before it is assigned yields null.
		/// </summary>
		public static Compound m660;
		
		public static Compound z1655;
		
		public static Compound m650;
		
		public static Compound z1645;
		
		public static Compound z1641;
		
		public static Compound m636;
		
		public static Compound z1631;
		
		public static Compound z1627;
		
		public static Compound m622;
		
		public static Compound z1617;
		
		public static Compound z1611;
		
		public static Compound m606;
		
		public static Compound m600;
		
		public static Compound z1595;
		
		public static Compound z1577;
		
		public static Compound z1571;
		
		public static Compound m566;
		
		public static Compound m550;
		
		public static Compound m508;
		
		public static Compound z1469;
		
		public static Compound m464;
		
		public static Compound z1459;
		
		public static Compound m454;
		
		public static Compound z1449;
		
		public static Compound m444;
		
		public static Compound z1439;
		
		public static Compound m404;
		
		public static Compound z1399;
		
		public static Compound m394;
		
		public static Compound z1389;
		
		public static Compound m384;
		
		public static Compound z1379;
		
		public static Compound m374;
		
		public static Compound z1369;
		
		public static Compound m364;
		
		public static Compound z1359;
		
		public static Compound m330;
		
		public static Compound z1325;
		
		public static Compound z1319;
		
		public static Compound z1281;
		
		public static Compound m280;
		
		public static Compound z1249;
		
		public static Compound z1243;
		
		public static Compound m238;
		
		public static Compound z1233;
		
		public static Compound m228;
		
		public static Compound z1223;
		
		public static Compound m218;
		
		public static Compound m210;
		
		public static Compound m208;
		
		public static Compound z1197;
		
		public static Compound z1195;
		
		public static Compound z1193;
		
		public static Compound m184;
		
		public static Compound z1179;
		
		public static Compound m174;
		
		public static Compound m164;
		
		public static Compound z1155;
		
		public static Compound z1149;
		
		public static Compound m126;
		
		public static Compound z199;
		
		public static Compound m86;
		
		public static Compound z183;
		
		public static Compound m50;
		
		public static Compound z147;
		
		public static Compound z143;
		
		/// <summary>
		/// Field initializers run in the order they appear, before the class is first used. No atom
		/// refers to another, so reordering these lines changes no value.
		/// </summary>
		public static StringAtom z1659 = new StringAtom("Focus");
		
		public static StringAtom z1649 = new StringAtom("BevelOuterWidth");
		
		public static StringAtom m640 = new StringAtom("TagWidth");
		
		public static StringAtom z1635 = new StringAtom("BevelChildren");
		
		public static StringAtom m626 = new StringAtom("BevelInnerWidth");
		
		public static StringAtom z1621 = new StringAtom("ShowOutline");
		
		public static StringAtom m616 = new StringAtom("PicturePosSettings");
		
		public static StringAtom z1615 = new StringAtom("ImageAlign");
		
		public static StringAtom m610 = new StringAtom("Style");
		
		public static StringAtom z1605 = new StringAtom("CaptionPosSettings");
		
		public static StringAtom m604 = new StringAtom("TextAlign");
		
		public static StringAtom z1599 = new StringAtom("BevelStyleSettings");
		
		public static StringAtom m594 = new StringAtom("AutoSizeChildren");
		
		public static StringAtom m590 = new StringAtom("TabStop");
		
		/// <summary>
		/// Holds a dotted member path that ends in a method name (ToInt64), kept together in one
		/// literal rather than split into parts.
		/// </summary>
		public static StringAtom z1585 = new StringAtom("Handle.ToInt64");
		
		public static StringAtom m576 = new StringAtom("AlignSettings");
		
		public static StringAtom z1575 = new StringAtom("Dock");
		
		public static StringAtom m570 = new StringAtom("DragIcon");
		
		public static StringAtom z1561 = new StringAtom("Visible");
		
		/// <summary>
		/// Unlike its neighbours, this literal ends in a dot, so it holds only a namespace prefix.
		/// Text appended to it needs no leading separator.
		/// </summary>
		public static StringAtom z1547 = new StringAtom("System.Windows.Forms.");
		
		public static StringAtom z1507 = new StringAtom("mapped");
		
		public static StringAtom m468 = new StringAtom("System.Windows.Forms.DockStyle.Fill");
		
		public static StringAtom z1463 = new StringAtom("System.Windows.Forms.DockStyle.Right");
		
		public static StringAtom m458 = new StringAtom("System.Windows.Forms.DockStyle.Left");
		
		public static StringAtom z1453 = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
		
		public static StringAtom m448 = new StringAtom("System.Windows.Forms.DockStyle.Top");
		
		public static StringAtom z1443 = new StringAtom("System.Windows.Forms.DockStyle.None");
		
		public static StringAtom m438 = new StringAtom("System.Windows.Forms.DockStyle");
		
		public static StringAtom z1403 = new StringAtom("System.Drawing.ContentAlignment.BottomRight");
		
		public static StringAtom m398 = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
		
		public static StringAtom z1393 = new StringAtom("System.Drawing.ContentAlignment.TopRight");
		
		public static StringAtom m388 = new StringAtom("System.Drawing.ContentAlignment.BottomCenter");
		
		public static StringAtom z1383 = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
		
		public static StringAtom m378 = new StringAtom("System.Drawing.ContentAlignment.TopCenter");
		
		public static StringAtom z1373 = new StringAtom("System.Drawing.ContentAlignment.BottomLeft");
		
		public static StringAtom m368 = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
		
		public static StringAtom z1363 = new StringAtom("System.Drawing.ContentAlignment.TopLeft");
		
		public static StringAtom m358 = new StringAtom("System.Drawing.ContentAlignment");
		
		/// <summary>
		/// Only two FlatStyle members, Standard and Flat, have atoms here, followed by the bare
		/// FlatStyle type name.
		/// </summary>
		public static StringAtom z1329 = new StringAtom("System.Windows.Forms.FlatStyle.Standard");
		
		public static StringAtom m324 = new StringAtom("System.Windows.Forms.FlatStyle.Flat");
		
		public static StringAtom m318 = new StringAtom("System.Windows.Forms.FlatStyle");
		
		public static StringAtom z1279 = new StringAtom("System.Windows.Forms.TabPage");
		
		public static StringAtom m248 = new StringAtom("Refresh");
		
		public static StringAtom m242 = new StringAtom("BorderWidth");
		
		public static StringAtom z1237 = new StringAtom("TabOutlineColor");
		
		public static StringAtom m232 = new StringAtom("ShowFocusRect");
		
		public static StringAtom z1227 = new StringAtom("TabPreview");
		
		public static StringAtom m222 = new StringAtom("New3D");
		
		public static StringAtom z1217 = new StringAtom("DogEars");
		
		public static StringAtom m212 = new StringAtom("bold");
		
		public static StringAtom z1209 = new StringAtom("Change");
		
		public static StringAtom z1207 = new StringAtom("FontHelper");
		
		public static StringAtom m196 = new StringAtom("Bold");
		
		public static StringAtom m194 = new StringAtom("Font");
		
		public static StringAtom m192 = new StringAtom("SelectedTab");
		
		public static StringAtom z1183 = new StringAtom("MouseIcon");
		
		public static StringAtom m178 = new StringAtom("SelectedTab.AutoScroll");
		
		public static StringAtom z1173 = new StringAtom("Caption");
		
		public static StringAtom z1163 = new StringAtom("SelectedTab.BackColor");
		
		public static StringAtom m154 = new StringAtom("BackTabColor");
		
		public static StringAtom m148 = new StringAtom("Text");
		
		public static StringAtom z1125 = new StringAtom("BackColor");
		
		public static StringAtom m98 = new StringAtom("SelectedTab.ForeColor");
		
		public static StringAtom z185 = new StringAtom("Enabled");
		
		public static StringAtom m82 = new StringAtom("TabPages");
		
		public static StringAtom m56 = new StringAtom("SelectedIndex");
		
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only all-capital literals in this
		/// class. They are spelled exactly as they are, so any text matched against them must use
		/// the same case.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		
		/// <summary>
		/// This literal is used as it stands: an identifier-style name with a leading underscore.
		/// </summary>
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		
		/// <summary>
		/// Holds the fully qualified Windows Forms TabControl type name. It is the only control
		/// type here other than TabPage.
		/// </summary>
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.TabControl");
		
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		
		public static StringAtom m6 = new StringAtom("");
	}
	#pragma warning restore 1591
	#endregion _

}
