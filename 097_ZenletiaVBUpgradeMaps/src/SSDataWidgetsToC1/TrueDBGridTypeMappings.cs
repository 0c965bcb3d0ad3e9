/*
 * Builds, once, a shared table of parse-tree atoms that other code reads by field name. String
 * atoms carry type names, member names, dotted member paths, enum value names and upper-case
 * keywords, and five integer atoms carry small codes. There are also 180 compound slots that start
 * out null. Each atom is built by its own field initializer when the type is initialized, before
 * any static field of the class is first read, so every atom field starts non-null. There are no
 * methods: callers read and write the fields directly, so every caller shares the same instances.
 * No field is readonly, so an assignment from anywhere replaces the value for every later reader.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.SSDataWidgetsToC1
{
/// <summary>
/// The attribute applies to instances, and an instance of this class has no instance fields. Static
/// fields, which covers every slot and atom below, are not part of serialized state. Serializing an
/// instance therefore records none of these values, and deserializing one restores none of them.
/// </summary>
[Serializable()]
public class TrueDBGridTypeMappings
{
/// <summary>
/// CompoundSlot1 through CompoundSlot180 have no initializer, so each holds null until some code
/// assigns it; nothing in this class does. A reader must run after the assignment or check for
/// null, since a member access on an unassigned slot throws NullReferenceException. The slots are
/// static, so a value stored by one caller is the value every other caller reads, and a later store
/// silently replaces it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1;

/// <summary>
/// Each slot is an independent field rather than an array element, so assigning CompoundSlot2 has
/// no effect on CompoundSlot1 or CompoundSlot3. The number in the name only fixes which field a
/// caller addresses. There is no index to loop over, so code that touches many slots has to name
/// each one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot2;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot3;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot7;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot8;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot9;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40;

/// <summary>
/// Slot fields are declared in numeric order, but none has an initializer, so declaration order
/// fixes nothing about their values. All 180 are still null when the atom initializers further down
/// run.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot61;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot62;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot63;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot64;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot65;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot66;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot67;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot68;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot69;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot70;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot71;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot72;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot73;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot74;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot75;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot76;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot77;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot78;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot79;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot80;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot81;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot82;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot83;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot84;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot85;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot86;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot87;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot88;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot89;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot90;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot91;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot92;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot93;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot94;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot95;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot96;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot97;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot98;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot99;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot118;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot119;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot120;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot121;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot122;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot123;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot124;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot125;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot126;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot127;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot128;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot129;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot130;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot131;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot132;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot133;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot134;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot135;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot136;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot137;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot138;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot139;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot140;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot141;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot142;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot143;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot144;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot145;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot146;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot147;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot148;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot149;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot150;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot151;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot152;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot153;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot154;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot155;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot156;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot157;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot158;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot159;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot160;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot161;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot162;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot163;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot164;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot165;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot166;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot167;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot168;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot169;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot170;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot171;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot172;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot173;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot174;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot175;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot176;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot177;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot178;

public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot179;

/// <summary>
/// CompoundSlot180 is the highest-numbered slot. A caller needing another one has no field to use
/// until a further field is declared, because the slots are individual fields and not a sized
/// collection.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot180;

/// <summary>
/// This is the first initializer in the class. Field initializers run in textual order, so this
/// atom is built before every atom below it. None of the initializers reads another field, so
/// reordering the declarations changes no value. The literal is lower case, unlike the upper-case
/// keyword atoms such as ClassNotSupportedText.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

/// <summary>
/// Both bevel constant names start with the exact text that LegacyAssemblyName holds on its own,
/// followed by a dot. Each atom is built from its own literal, so editing LegacyAssemblyName leaves
/// these two unchanged. A change to that prefix has to be made in all three places.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelTypeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.Constants_BevelType");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorSchemeConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B.Constants_BevelColorScheme");

/// <summary>
/// This is one of five atoms kept in upper case exactly as written; DefaultPropertiesName,
/// TypeMapsName, InheritanceName and ActiveXToIntrinsicName are the others. The atom carries the
/// literal as given, so any change in letter case produces a different string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LegacyAssemblyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDataWidgets_B");

/// <summary>
/// This holds the unqualified name DataColumn. C1ListDataColumnType and C1TrueDBGridDataColumnType
/// hold two qualified names that both end in DataColumn but sit under different namespaces. That
/// makes three distinct strings, and none of them equals another.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataColumn");

/// <summary>
/// This differs from C1TrueDBGridDataColumnCollectionType only in the namespace segment, C1List
/// versus C1TrueDBGrid. Picking the wrong field yields the other namespace's collection name, with
/// nothing at this level to catch it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1ListDataColumnCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1DataColumnCollection");

/// <summary>
/// Single-member atoms like this one hold a bare name with no owner and no dot. The atoms whose
/// field names end in Path hold dotted chains instead. A bare name and a path are not
/// interchangeable strings: "Top" contains no separator, whereas "OddRowStyle.ForeColor" has two
/// segments.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasHeadBackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasHeadBackColor");

/// <summary>
/// The field name spells out Length, but the literal is the shorter FieldLen. Readers get the
/// literal, not anything derived from the field name, so searching the strings for "FieldLength"
/// finds nothing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLengthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldLen");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1ListDataColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1DataColumn");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");

/// <summary>
/// ClearItemsMethod carries ClearItems, while ClearName further down carries plain Clear. They are
/// separate atoms with separate strings, so choosing between them chooses between two different
/// member names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearItemsMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearItems");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");

/// <summary>
/// ListCountProperty carries ListCount, while CountProperty further down carries plain Count. The
/// two differ by the List prefix, and each field must be read where its own spelling is wanted.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListCount");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");

/// <summary>
/// This is the first of the five integer atoms, and the only negative one, holding -1. Any reader
/// that treats integer atoms as counts or positions has to allow a value below zero here.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoMatchIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);

/// <summary>
/// Like the other method-name atoms, this carries only the member name. It holds no parentheses,
/// argument list or owning type, so whatever uses it has to supply those separately.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindStringExactMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindStringExact");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");

/// <summary>
/// OddRowForeColorPath and EvenRowForeColorPath are dotted paths. Their first segments equal the
/// strings of OddRowStyleProperty and EvenRowStyleProperty, and their last segment equals
/// ForeColorProperty. For example, "OddRowStyle" + "." + "ForeColor" gives "OddRowStyle.ForeColor".
/// The paths are separate literals, so changing one of the shorter atoms does not update them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowForeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle.ForeColor");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowForeColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle.ForeColor");

/// <summary>
/// InsertItemMethod carries InsertItem and InsertMethod further down carries Insert. In the same
/// way, AddItemMethod carries AddItem and AddName carries Add. Each pair holds two different
/// strings, and the shorter name is not a prefix match that can replace the longer one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertItem");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");

/// <summary>
/// This fully qualified combo type name shares its first three segments with C1ListDataColumnType
/// and C1ListDataColumnCollectionType. Only the last segment tells the three apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1ComboType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1List.C1Combo");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");

/// <summary>
/// ColProperty carries Col, ColsProperty carries Cols, ColumnProperty carries Column and
/// ColumnsProperty carries Columns. That is four near-identical strings that differ by abbreviation
/// or a trailing s, so each field must be matched to the exact spelling it holds.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");

/// <summary>
/// SelectionStartProperty and SelectionLengthProperty share the Selection prefix.
/// EditActiveProperty and ActiveCellProperty below use the word Active in opposite positions, and
/// the four are independent literals.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EditActiveProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCellProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCell");

/// <summary>
/// The literal contains a tilde between its two parts and is kept verbatim. The tilde is part of
/// the string readers receive, so it is not a separator this class splits on or removes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");

/// <summary>
/// This holds a dotted, fully qualified method name as one string. The atom does not break it into
/// segments, so a reader receives System.Convert.ToInt32 as a single value, in the same way as the
/// type-name atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowHeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");

/// <summary>
/// RowProperty carries Row and FirstRowProperty carries FirstRow. RowHeightProperty and RowSizing
/// values also start with Row, so a prefix test on "Row" alone matches all of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSelectorsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectors");

/// <summary>
/// PageHeaderStyleProperty and PageFooterStyleProperty share the Page prefix and Style suffix and
/// differ only in Header versus Footer. PrintInfoProperty, declared between them, is an unrelated
/// literal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageHeaderStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageHeaderStyle");

/// <summary>
/// NameAttributeName carries lower-case name, while NameProperty further down carries Name with a
/// capital N. The two strings differ only in case, so a case-sensitive comparison treats them as
/// different.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAttributeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("name");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");

/// <summary>
/// FontHelperType and FontProperty both begin with Font, but the first is a type name and the
/// second a member name. HeadingStyleFontPath ends in the same text as FontProperty.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontHelperType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageFooterStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageFooterStyle");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintInfoProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintInfo");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadLinesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadLines");

/// <summary>
/// This path joins HeadingStyleProperty and FontProperty with a dot: "HeadingStyle" + "." + "Font"
/// gives "HeadingStyle.Font". It is its own literal, so renaming either shorter atom does not carry
/// over into it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleFontPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.Font");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");

/// <summary>
/// OddRowStyleProperty, EvenRowStyleProperty, HeadingStyleProperty and CaptionStyleProperty each
/// end in Style. The same four texts reappear as the first segments of several dotted path atoms in
/// this class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstRowProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstRow");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols");

/// <summary>
/// Three paths end in HorizontalAlignment: this one under CaptionStyle,
/// StyleHorizontalAlignmentPath under Style, and HeadingStyleHorizontalAlignmentPath under
/// HeadingStyle. Their first segments equal the strings of CaptionStyleProperty, StyleProperty and
/// HeadingStyleProperty respectively.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle.HorizontalAlignment");

/// <summary>
/// BorderStyleNoneValue and BorderStyleFixedSingleValue hold fully qualified enum member names with
/// no leading space. BorderStyleNoneSpacedValue and BorderStyleFixedSingleSpacedValue further down
/// hold the same text after one leading space. For example, the 37-character BorderStyleNoneValue
/// and its 38-character spaced twin are unequal as raw strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");

/// <summary>
/// BorderStyleProperty holds the bare member name, while BorderStyleType holds the fully qualified
/// type name. Each BorderStyle value atom is BorderStyleType's string followed by a dot and a
/// member name, with or without a leading space.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");

/// <summary>
/// Odd and even back colours appear in two shapes. One shape is a dotted path with the parity first
/// (OddRowBackColorPath, EvenRowBackColorPath). The other is a flat name with the parity last
/// (BackColorOddProperty, BackColorEvenProperty). Neither string can be produced from the other by
/// splitting on dots.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OddRowBackColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OddRowStyle.BackColor");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOddProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorOdd");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvenRowBackColorPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvenRowStyle.BackColor");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEvenProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorEven");

/// <summary>
/// BevelColorShadowProperty, BevelColorHighlightProperty, BevelColorFrameProperty and
/// BevelColorFaceProperty share the BevelColor prefix and differ only in the suffix. None of them
/// shares text with the bevel constant names near the top beyond the word Bevel.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorShadowProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorShadow");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorHighlightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighlight");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFrameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFrame");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");

/// <summary>
/// ColorConstantsName is a bare name with no dot. Unlike the bevel constant names, it carries no
/// assembly prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowUpdateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowUpdate");

/// <summary>
/// The two RowSizing values share every character up to the last dot and differ only in the final
/// member, None or AllRows. AllowRowSizingProperty, declared after them, is the member-name atom in
/// the same group.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowSizingAllRowsValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowRowSizingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowDeleteProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowDelete");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSwappingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSwapping");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnShrinkingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnShrinking");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowSizingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowSizing");

/// <summary>
/// This literal mixes lower case, an underscore and capitals and is kept exactly as written. Like
/// StyleTempName and TempVarName it starts with a lower-case letter, unlike the member-name atoms
/// around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IterationDColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("iteration_DCol");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnSizingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnSizing");

/// <summary>
/// The literal contains a hyphen and ends in an exclamation mark, so it is not a valid C#
/// identifier. It is kept verbatim, and readers get those characters as part of the value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateAnywhereValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateAnywhere");

/// <summary>
/// AllowColumnMovingProperty and AllowColMoveProperty are distinct strings, one spelled out and one
/// abbreviated. The same split shows in AllowColumnSizingProperty versus AllowSizingProperty, so
/// each field must be used where its exact spelling is wanted.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnMovingProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnMoving");

/// <summary>
/// RelocateAnywhereValue, RelocateNotAllowedValue and RelocateWithinGroupValue carry three
/// lower-case ss-prefixed names that differ only after ssRelocate. They are declared apart from
/// each other, so their textual order gives no grouping.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateNotAllowedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateNotAllowed");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColMoveProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColMove");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowAddNewProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowAddNew");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBGridType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RelocateWithinGroupValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssRelocateWithinGroup");

/// <summary>
/// The last segment of this path equals AllowColMoveProperty's string, and the rest is part of the
/// same literal. The full path is one string and is not assembled from other atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1WinTrueDBGridAllowColMovePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");

/// <summary>
/// Each of these three AlignHorz values begins with one space. AlignHorzFarPath, AlignHorzNearPath
/// and AlignHorzCenterPath further down hold the same names without it. AlignHorzFarValue is one
/// character longer than AlignHorzFarPath, and trimming its leading space gives exactly that path;
/// compared as raw strings, the two differ.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");

/// <summary>
/// AlignHorzEnumType is the shared prefix of the unspaced AlignHorz path atoms, which append a dot
/// and Near, Far or Center. The spaced value atoms contain this same text only after their leading
/// space.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneSpacedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.None");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleSpacedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");

/// <summary>
/// StylesProperty carries Styles and StyleProperty carries Style, differing by a trailing s.
/// StyleType and GridStyleCollectionType are fully qualified type names under the same namespace.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StylesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTempName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("styleTemp");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridStyleCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

/// <summary>
/// C1DisplayColumnType and C1TrueDBGridDataColumnType share their namespace but name different
/// types, DisplayColumn versus DataColumn. DisplayColumnsProperty carries the matching plural
/// member name without any namespace.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DisplayColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");

/// <summary>
/// StringTypeName holds the fully qualified name of the framework string type as text.
/// GetTypeMethod and ToStringMethod carry bare member names with no owner, so the type and the
/// members are kept as separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");

/// <summary>
/// TempVarName and StyleTempName both contain Temp but in different positions and case: tempVar
/// versus styleTemp. A search on either exact spelling finds only one of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

/// <summary>
/// ItemProperty, CountProperty, IndexOfMethod and RemoveAtMethod each carry a single bare member
/// name. None includes an owner or arguments, so a reader must supply those elsewhere.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBGridDataColumnCollectionType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");

/// <summary>
/// CellTextProperty carries CellText and TextProperty carries Text. The longer string ends with the
/// shorter one, so a suffix test on Text matches both.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");

/// <summary>
/// CaptionAlignmentProperty equals CaptionProperty's string followed directly by
/// AlignmentProperty's, with no dot: "Caption" + "Alignment" gives "CaptionAlignment". It is still
/// its own literal, so changing either shorter atom does not update it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");

/// <summary>
/// There are two families of caption alignment strings. The ssColCapAlign names end in
/// UseColumnAlignment, Center, RightJustify and LeftJustify. The ssCaptionAlignment names end in
/// Center, Right and Left. Justify appears only in the first family, so the suffixes do not line up
/// one-for-one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseColumnAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");

/// <summary>
/// This holds 3, while CaptionAlignmentCenterCode further down holds 2. The two field names differ
/// only by Align versus Alignment, so reading one in place of the other gives a value off by one.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignCenterCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignCenter");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignRightJustifyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignRightJustify");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignLeftJustifyValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignLeftJustify");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentCenter");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignmentCenterCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentRight");

/// <summary>
/// The integer atoms hold -1, 3, 2, 1 and 0 in declaration order. No two are equal, so each value
/// identifies exactly one field. Every one is a separate IntegerAtom instance created by its own
/// initializer.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AlignmentCodeOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.HorizontalAlignment");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.HorizontalAlignment");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentLeft");

/// <summary>
/// ZeroCode holds 0, the smallest non-negative value among the integer atoms. Only NoMatchIndex is
/// lower.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");

/// <summary>
/// TypeMapsName, InheritanceName and ActiveXToIntrinsicName are upper-case keywords, like
/// DefaultPropertiesName and ClassNotSupportedText. Their letters are kept exactly as written,
/// without spaces or separators.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

/// <summary>
/// The literal starts with an underscore and contains another one inside. The atom keeps both, so a
/// reader that strips leading underscores would get a different string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1TrueDBGridDataColumnType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");

public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

/// <summary>
/// This is the last initializer to run, so it is built after every other atom in this class. It is
/// a separate instance from all of them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
} //class TrueDBGridTypeMappings
} //namespace Zenletia.VBUpgrade.Maps.SSDataWidgetsToC1
