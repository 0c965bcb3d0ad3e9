using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from CachedForms. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class CachedForms
	{
		/// <summary>
		/// A null Compound slot means the list is not built yet. Whoever builds it stores it here,
		/// and every later reader shares that one instance, so the list must not be changed once
		/// stored.
		/// </summary>
		public static Compound CompoundMap008 = null;
		/// <summary>
		/// Each string slot copies the reference that UpgradeMappings holds when this type is
		/// initialized, and UpgradeMappings is initialized first if needed. A later assignment to
		/// the UpgradeMappings field is not seen here.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = Zenletia.VBUpgrade.Maps.UpgradeMappings.ActiveXToIntrinsicKey;
		/// <summary>
		/// Because these are reference copies, both classes hold the same atom object. Any
		/// comparison by reference therefore finds them equal.
		/// </summary>
		public static StringAtom NoMapMarker = Zenletia.VBUpgrade.Maps.UpgradeMappings.NoMapMarker;
		public static Compound CompoundMap007 = null;
		public static StringAtom VbControlExtenderIntrinsicKey = Zenletia.VBUpgrade.Maps.UpgradeMappings.VbControlExtenderIntrinsicKey;
		public static StringAtom InheritanceKey = Zenletia.VBUpgrade.Maps.UpgradeMappings.InheritanceKey;
		public static Compound CompoundMap006 = null;
		public static StringAtom TypeMapsKey = Zenletia.VBUpgrade.Maps.UpgradeMappings.TypeMapsKey;
		public static Compound CompoundMap005 = null;
		public static StringAtom IndexKey = Zenletia.VBUpgrade.Maps.UpgradeMappings.IndexKey;
		/// <summary>
		/// The name is fully qualified on purpose. Inside this class the bare name CachedForms
		/// means this class itself, so CachedForms.NameSeparator would read this very field, which
		/// is still null during initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSeparator = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.NameSeparator;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOffset = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.IndexOffset;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemIdName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ItemIdName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollectionIdName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.CollectionIdName;
		/// <summary>
		/// No initializer here reads another field of this class, so the order of the slots carries
		/// no meaning and reordering them changes no value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BackColorNameList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.BackColorName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnderlineArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlineName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.UnderlineName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ItalicArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItalicName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ItalicName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound StrikeoutArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrikeoutName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.StrikeoutName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexSeparator = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.IndexSeparator;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ValueArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ValueName;
		/// <summary>
		/// Names such as z14551 and m4550 are used as they stand. They follow the same rules as the
		/// named slots: Compound slots stay null until built, and string slots are copied at
		/// initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14551 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4550 = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4550;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4650 = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4650;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14657 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4656 = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4656;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14659 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4658 = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4658;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14661 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4660 = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.m4660;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z14649 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11401 = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.z11401;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m4638 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1867 = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.z1867;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollectionMemberName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.CollectionMemberName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyNameArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.PropertyName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemMemberName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ItemMemberName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstIdName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.FirstIdName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondIdName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.SecondIdName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ThirdIdArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThirdIdName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ThirdIdName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameText = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.NameText;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectorName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.SelectorName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuardName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.GuardName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NameTextArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstructorArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstructorName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.ConstructorName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OuterMemberName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.OuterMemberName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InnerMemberName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.InnerMemberName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotUpgradedMessage = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.NotUpgradedMessage;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SetPropertyNameArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPropertyName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.SetPropertyName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GetPropertyNameArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPropertyName = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms.GetPropertyName;
	}
}
