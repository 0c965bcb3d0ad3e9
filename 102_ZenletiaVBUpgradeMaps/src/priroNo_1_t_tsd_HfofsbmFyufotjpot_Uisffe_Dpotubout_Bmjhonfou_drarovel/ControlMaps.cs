/*
 * Holds one shared set of s-expression atoms and rule slots for mapping controls during an
 * upgrade. String atoms spell out .NET Windows Forms and System.Drawing type names, enum members,
 * property and method names, and names from a "Threed" namespace. Integer atoms hold small codes,
 * each placed next to a cursor name string. All members are public static fields, so every caller
 * reads the same objects through the class name and no instance is needed. The Compound slots
 * start as null and stay null until code outside this class assigns them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_Bmjhonfou_drarovel
{
    using System;
    
    /// <summary>
    /// The attribute only affects instances, and this class has no instance fields. .NET formatters
    /// never write static fields, so serializing an instance stores none of the atoms or rule
    /// slots. After deserialization, every value seen through the class is whatever the current
    /// process already holds.
    /// </summary>
    [Serializable()]
    public class ControlMaps
    {
        /// <summary>
        /// One of 169 Compound slots, numbered 001 to 169 with no gaps, each set explicitly to
        /// null, which is also the default for a reference field. The number appears only in the
        /// field name; the class has no array, count or lookup that ties the slots together. A
        /// reader that runs before a slot is assigned gets null, so code using a slot has to handle
        /// that case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule001 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule002 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule003 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule005 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule006 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule008 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule011 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule013 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule014 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule018 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule019 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule021 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule023 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule025 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule029 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule030 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule033 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule034 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule035 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule039 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule040 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule042 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule044 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule045 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule047 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule048 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule050 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule054 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule055 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule056 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule060 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule063 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule064 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule066 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule068 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule071 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule074 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule075 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule079 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule082 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule083 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule084 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule088 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule096 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule097 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule099 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule108 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule114 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule120 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule124 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule131 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule136 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule139 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule140 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule144 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule145 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule151 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule154 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule156 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule158 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule159 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule160 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule168 = null;
        /// <summary>
        /// The last slot is 169. A new slot has to be declared as its own field, because no
        /// collection here grows on its own, and any code that lists the slots by name has to add
        /// it as well.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundRule169 = null;
        /// <summary>
        /// The atoms are built by field initializers. Since the class has no static constructor,
        /// the runtime may run those initializers any time before the first static field access, in
        /// source order. Each atom is created once per application domain and shared by every
        /// reader. If one constructor call throws, that access and every later access to the class
        /// fail with TypeInitializationException. This type name sits far from its nine member
        /// strings further down, and each of those repeats the name as literal text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
        /// <summary>
        /// The whole dotted path is one atom with two dots inside its text. Nothing splits it into
        /// segments, so renaming any part means editing this single string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreedSsCheckValuePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.SSCheck.Value");
        /// <summary>
        /// The three CheckState member strings that follow begin with this same text plus a dot.
        /// They are separate literals, so changing the type name here leaves them unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState");
        /// <summary>
        /// From here on, each CheckState member string is immediately followed by a string from the
        /// Threed Constants_CheckBoxValue type: Indeterminate then ssCBGrayed, Checked then
        /// ssCBChecked, Unchecked then ssCBUnchecked. The class does not link the members of a
        /// pair. Any pairing exists only in the code that reads these fields, so editing one string
        /// of a pair does not change its neighbour.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateIndeterminateValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxGrayedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateCheckedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Checked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxCheckedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateUncheckedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxUncheckedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        /// <summary>
        /// "CheckState" also appears as a segment inside the CheckState type and member strings
        /// above, but this is a separate atom holding only the bare name. Editing it affects only
        /// code that reads this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
        /// <summary>
        /// The same word is the last segment of CheckStateCheckedValue, and there it is part of a
        /// longer literal. The two atoms are independent objects with different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
        /// <summary>
        /// Like the next one, this is a bare name with no type prefix, unlike the Threed constants
        /// above, which carry the full "Threed.Constants_CheckBoxValue." path in their text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WrappedStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssWrapped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssStandard");
        /// <summary>
        /// These are a property name and the fully qualified CheckBox type name. The first is a
        /// bare identifier and the second a dotted path, so they cannot be used in place of each
        /// other as text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckAlignProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
        /// <summary>
        /// Method names are stored without parentheses or arguments. Whatever builds a call from
        /// them has to add those parts itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        /// <summary>
        /// From here on, many entries are single property names with no dots. Each atom's text is
        /// exactly the quoted literal, so a spelling change here changes what every reader of the
        /// field sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundedCornersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RoundedCorners");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureUseMaskProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureUseMask");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMaskColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMaskColor");
        /// <summary>
        /// The interface name is kept separate from the ".Picture" atom that follows. That atom's
        /// leading dot is part of its text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureDispInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
        /// <summary>
        /// ".PictureBackground" further down begins with this text. So a test for names starting
        /// with ".Picture" matches both atoms, while an ends-with test on "x.PictureBackground"
        /// does not match this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PicturePropertySuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlineProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Outline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDirectionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDirection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDelayProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDelay");
        /// <summary>
        /// The stored text is "FloodShowPct", which is shorter than the field name suggests. A
        /// search of converted code for "FloodShowPercent" will not find what this atom holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodShowPercentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodShowPct");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodPercentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodPercent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIconProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderWidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
        /// <summary>
        /// Three BorderStyle member strings are each written out in full. Unlike FlatStyle and
        /// CheckState, there is no separate atom for the BorderStyle type name. The property atom
        /// two lines down holds the bare word "BorderStyle", which is also the second-to-last
        /// segment of these three strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelInnerProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelInner");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        /// <summary>
        /// These are bare property names for sizing and alignment. TextAlign and Alignment are
        /// distinct atoms with different text, though both relate to placement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// Nine ContentAlignment members follow, covering Top, Middle and Bottom crossed with Left,
        /// Center and Right, so every combination appears exactly once. They are grouped by column,
        /// Center then Right then Left, and within each column listed from Bottom to Top. Each
        /// repeats the "System.Drawing.ContentAlignment." prefix held on its own at the top of the
        /// atom list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopLeft");
        /// <summary>
        /// Five DockStyle members are listed Right, Left, Bottom, Top, None, followed by the bare
        /// "Dock" property name. No separate atom holds the DockStyle type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleBottomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTopValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
        /// <summary>
        /// These four names start with an underscore, and the underscore is part of each atom's
        /// text. "_Caption" is therefore distinct from the "Caption" atom above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionMarkerProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentYProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentXProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiddenCaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Caption");
        /// <summary>
        /// These are a single property name and the fully qualified Panel type name, two
        /// independent literals.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureFramesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureFrames");
        /// <summary>
        /// Three ImageLayout members are listed Tile, Stretch, Center, and the
        /// BackgroundImageLayout property name follows them. As with DockStyle, no atom holds the
        /// bare ImageLayout type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTileValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutStretchValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageLayoutProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImageLayout");
        /// <summary>
        /// The Image type name and the ".PictureBackground" suffix sit side by side. The suffix
        /// keeps its leading dot, matching the ".Picture" atom earlier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBackgroundPropertySuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PictureBackground");
        /// <summary>
        /// Four plain identifiers are stored one per atom: a method name, a lower-case "resources",
        /// "CType" and a property name. Any expression that combines them has to be assembled by
        /// the code that reads these fields, because none of them contains the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
        /// <summary>
        /// The hyphen and the trailing exclamation mark are part of this atom's text. That sets it
        /// apart from the dotted names and plain identifiers around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// This string precedes the integer atom holding 99. The code sequence below runs downward
        /// from 15, with each code placed before a System.Windows.Forms.Cursors member name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CcCustomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccCustom");
        /// <summary>
        /// IntegerAtom is built from a long literal, so each code is stored as a 64-bit value. Code
        /// 99 has no Cursors name next to it; only the "ccCustom" string sits just before it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CustomCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(99L);
        /// <summary>
        /// Codes run 15, 14, 13 down to 1, and each is followed by a fully qualified Cursors member
        /// name; for example, 15 is followed by "System.Windows.Forms.Cursors.Help". The atoms hold
        /// only the number or the text. Any link between a code and the name beside it lives in
        /// whatever code reads both fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HelpCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AppStartingCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppStartingCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom WaitCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaitCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UpArrowCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeWECursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeWECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNWSECursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNWSECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNSCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNSCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNESWCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNESWCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeAllCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAllCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        /// <summary>
        /// Code 5 is the one value in the 1 to 15 run with no Cursors name string after it. Looking
        /// up a name by position would find the next code's atom, not a name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UnusedCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IBeamCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IBeamCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CrossCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ArrowCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DefaultCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        /// <summary>
        /// Code 0 also has no name string beside it. The "Cursor" property atom follows right after
        /// the code list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        /// <summary>
        /// "Handle.ToInt32" is one atom, holding a member path that ends in a method name with no
        /// parentheses. The dot is part of the text, just as in the Threed path near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleIntegerPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        /// <summary>
        /// These are four bare property names, then the fully qualified GroupBox type name. None of
        /// them carries a type prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
        /// <summary>
        /// Four FlatStyle members are listed Flat, Popup, Standard, System. The bare FlatStyle type
        /// name comes a few lines later, between other atoms. Because every initializer here is a
        /// plain constructor call with a literal, their order changes only when each object is
        /// built, not its value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleFlatValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Flat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStylePopupValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Popup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleStandardValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleSystemValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.System");
        /// <summary>
        /// This is one of three all-upper-case words, together with INHERITANCE and
        /// ACTIVEXTOINTRINSIC below. They are interleaved with unrelated atoms rather than grouped,
        /// so each is found only by its field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and the inner underscore are both part of this single atom's
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// INHERITANCE is stored fully in upper case. The atom text matches the literal exactly,
        /// letter case included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle");
        /// <summary>
        /// This is the third upper-case word, written as one run of letters with no separators,
        /// unlike the underscore-joined name two lines up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
