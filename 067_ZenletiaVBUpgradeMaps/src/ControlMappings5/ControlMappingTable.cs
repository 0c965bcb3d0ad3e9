/*
 * Holds a shared table of S-expression values: 424 Compound slots that start out null, and a long
 * run of atoms, each built once from a literal and reached through the class name. The atoms spell
 * member names, property keys, dotted member paths, fully qualified Windows Forms and
 * System.Drawing type names, MSComctlLib names, five integers and one character. Code that builds
 * or matches expressions can reuse one shared object per spelling instead of making a new atom
 * each time. No member of the class assigns the Compound slots, so a reader must expect null until
 * other code stores a value. Every field is public, static and writable, so every user of the type
 * shares one state, and any reassignment is seen by all later readers. There are no methods, and
 * no call order is needed: the runtime finishes the static initializers before any field is first
 * read.
 */
using Zenletia.Kablok.Runtime; 
using Zenletia.Kablok.Runtime.parser; 
using Zenletia.Kablok.Runtime.parser.sexpressions; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
using System; 
namespace Zenletia.VBUpgrade.Maps.ControlMappings5 {
/// <summary>
/// Instance serialization covers instance fields only, and every field here is static. A serialized
/// ControlMappingTable therefore carries none of these atoms or Compound slots. Deserializing one
/// puts nothing back into the slots, so a stored slot value does not survive through this
/// attribute.
/// </summary>
[Serializable()]
public class ControlMappingTable {
/// <summary>
/// The empty constructor does not touch any field. The static initializers run once for the type as
/// part of type initialization, not once per constructed instance, so creating instances never
/// rebuilds or resets the atoms or the slots.
/// </summary>
public ControlMappingTable() {}
/// <summary>
/// This is the first of 424 Compound slots, numbered 1 to 424 with no gaps. The explicit null gives
/// the same value a static reference field has by default. A slot stays null until some code
/// assigns it, and nothing in this class does. Reading an unassigned slot returns null rather than
/// throwing, so a caller that dereferences one gets a NullReferenceException at the point of use,
/// not at the read.
/// </summary>
public static Compound MappingCompound1 = null;
public static Compound MappingCompound2 = null;
public static Compound MappingCompound3 = null;
public static Compound MappingCompound4 = null;
public static Compound MappingCompound5 = null;
public static Compound MappingCompound6 = null;
public static Compound MappingCompound7 = null;
public static Compound MappingCompound8 = null;
public static Compound MappingCompound9 = null;
public static Compound MappingCompound10 = null;
public static Compound MappingCompound11 = null;
public static Compound MappingCompound12 = null;
public static Compound MappingCompound13 = null;
public static Compound MappingCompound14 = null;
public static Compound MappingCompound15 = null;
public static Compound MappingCompound16 = null;
public static Compound MappingCompound17 = null;
public static Compound MappingCompound18 = null;
public static Compound MappingCompound19 = null;
public static Compound MappingCompound20 = null;
public static Compound MappingCompound21 = null;
public static Compound MappingCompound22 = null;
public static Compound MappingCompound23 = null;
public static Compound MappingCompound24 = null;
public static Compound MappingCompound25 = null;
public static Compound MappingCompound26 = null;
public static Compound MappingCompound27 = null;
public static Compound MappingCompound28 = null;
public static Compound MappingCompound29 = null;
public static Compound MappingCompound30 = null;
public static Compound MappingCompound31 = null;
public static Compound MappingCompound32 = null;
public static Compound MappingCompound33 = null;
public static Compound MappingCompound34 = null;
public static Compound MappingCompound35 = null;
public static Compound MappingCompound36 = null;
public static Compound MappingCompound37 = null;
public static Compound MappingCompound38 = null;
public static Compound MappingCompound39 = null;
public static Compound MappingCompound40 = null;
public static Compound MappingCompound41 = null;
public static Compound MappingCompound42 = null;
public static Compound MappingCompound43 = null;
public static Compound MappingCompound44 = null;
public static Compound MappingCompound45 = null;
public static Compound MappingCompound46 = null;
public static Compound MappingCompound47 = null;
public static Compound MappingCompound48 = null;
public static Compound MappingCompound49 = null;
public static Compound MappingCompound50 = null;
public static Compound MappingCompound51 = null;
public static Compound MappingCompound52 = null;
public static Compound MappingCompound53 = null;
public static Compound MappingCompound54 = null;
public static Compound MappingCompound55 = null;
public static Compound MappingCompound56 = null;
public static Compound MappingCompound57 = null;
public static Compound MappingCompound58 = null;
public static Compound MappingCompound59 = null;
public static Compound MappingCompound60 = null;
public static Compound MappingCompound61 = null;
public static Compound MappingCompound62 = null;
public static Compound MappingCompound63 = null;
public static Compound MappingCompound64 = null;
public static Compound MappingCompound65 = null;
public static Compound MappingCompound66 = null;
public static Compound MappingCompound67 = null;
public static Compound MappingCompound68 = null;
public static Compound MappingCompound69 = null;
public static Compound MappingCompound70 = null;
public static Compound MappingCompound71 = null;
public static Compound MappingCompound72 = null;
public static Compound MappingCompound73 = null;
public static Compound MappingCompound74 = null;
public static Compound MappingCompound75 = null;
public static Compound MappingCompound76 = null;
public static Compound MappingCompound77 = null;
public static Compound MappingCompound78 = null;
public static Compound MappingCompound79 = null;
public static Compound MappingCompound80 = null;
public static Compound MappingCompound81 = null;
public static Compound MappingCompound82 = null;
public static Compound MappingCompound83 = null;
public static Compound MappingCompound84 = null;
public static Compound MappingCompound85 = null;
public static Compound MappingCompound86 = null;
public static Compound MappingCompound87 = null;
public static Compound MappingCompound88 = null;
/// <summary>
/// The class gives no array, list or indexer over these slots, so the number in a name cannot be
/// used to reach a slot. Each slot is reached only by its exact field name. Renaming or removing
/// one breaks every reference to it, and adding a 425th slot means declaring a new field.
/// </summary>
public static Compound MappingCompound89 = null;
public static Compound MappingCompound90 = null;
public static Compound MappingCompound91 = null;
public static Compound MappingCompound92 = null;
public static Compound MappingCompound93 = null;
public static Compound MappingCompound94 = null;
public static Compound MappingCompound95 = null;
public static Compound MappingCompound96 = null;
public static Compound MappingCompound97 = null;
public static Compound MappingCompound98 = null;
public static Compound MappingCompound99 = null;
public static Compound MappingCompound100 = null;
public static Compound MappingCompound101 = null;
public static Compound MappingCompound102 = null;
public static Compound MappingCompound103 = null;
public static Compound MappingCompound104 = null;
public static Compound MappingCompound105 = null;
public static Compound MappingCompound106 = null;
public static Compound MappingCompound107 = null;
public static Compound MappingCompound108 = null;
public static Compound MappingCompound109 = null;
public static Compound MappingCompound110 = null;
public static Compound MappingCompound111 = null;
public static Compound MappingCompound112 = null;
public static Compound MappingCompound113 = null;
public static Compound MappingCompound114 = null;
public static Compound MappingCompound115 = null;
public static Compound MappingCompound116 = null;
public static Compound MappingCompound117 = null;
public static Compound MappingCompound118 = null;
public static Compound MappingCompound119 = null;
public static Compound MappingCompound120 = null;
public static Compound MappingCompound121 = null;
public static Compound MappingCompound122 = null;
public static Compound MappingCompound123 = null;
public static Compound MappingCompound124 = null;
public static Compound MappingCompound125 = null;
public static Compound MappingCompound126 = null;
public static Compound MappingCompound127 = null;
public static Compound MappingCompound128 = null;
public static Compound MappingCompound129 = null;
public static Compound MappingCompound130 = null;
public static Compound MappingCompound131 = null;
public static Compound MappingCompound132 = null;
public static Compound MappingCompound133 = null;
public static Compound MappingCompound134 = null;
public static Compound MappingCompound135 = null;
public static Compound MappingCompound136 = null;
public static Compound MappingCompound137 = null;
public static Compound MappingCompound138 = null;
public static Compound MappingCompound139 = null;
public static Compound MappingCompound140 = null;
public static Compound MappingCompound141 = null;
public static Compound MappingCompound142 = null;
public static Compound MappingCompound143 = null;
public static Compound MappingCompound144 = null;
public static Compound MappingCompound145 = null;
public static Compound MappingCompound146 = null;
public static Compound MappingCompound147 = null;
public static Compound MappingCompound148 = null;
public static Compound MappingCompound149 = null;
public static Compound MappingCompound150 = null;
public static Compound MappingCompound151 = null;
public static Compound MappingCompound152 = null;
public static Compound MappingCompound153 = null;
public static Compound MappingCompound154 = null;
public static Compound MappingCompound155 = null;
public static Compound MappingCompound156 = null;
public static Compound MappingCompound157 = null;
public static Compound MappingCompound158 = null;
public static Compound MappingCompound159 = null;
public static Compound MappingCompound160 = null;
public static Compound MappingCompound161 = null;
public static Compound MappingCompound162 = null;
public static Compound MappingCompound163 = null;
public static Compound MappingCompound164 = null;
public static Compound MappingCompound165 = null;
public static Compound MappingCompound166 = null;
public static Compound MappingCompound167 = null;
public static Compound MappingCompound168 = null;
public static Compound MappingCompound169 = null;
public static Compound MappingCompound170 = null;
public static Compound MappingCompound171 = null;
public static Compound MappingCompound172 = null;
public static Compound MappingCompound173 = null;
public static Compound MappingCompound174 = null;
public static Compound MappingCompound175 = null;
public static Compound MappingCompound176 = null;
public static Compound MappingCompound177 = null;
public static Compound MappingCompound178 = null;
public static Compound MappingCompound179 = null;
public static Compound MappingCompound180 = null;
public static Compound MappingCompound181 = null;
public static Compound MappingCompound182 = null;
public static Compound MappingCompound183 = null;
public static Compound MappingCompound184 = null;
public static Compound MappingCompound185 = null;
public static Compound MappingCompound186 = null;
public static Compound MappingCompound187 = null;
public static Compound MappingCompound188 = null;
/// <summary>
/// The slots are independent fields. Assigning one never changes another, and since none is
/// readonly, a later assignment replaces the reference for every reader. The slots have no locking
/// or volatile marking, so code that writes a slot while other threads read it must coordinate that
/// access itself.
/// </summary>
public static Compound MappingCompound189 = null;
public static Compound MappingCompound190 = null;
public static Compound MappingCompound191 = null;
public static Compound MappingCompound192 = null;
public static Compound MappingCompound193 = null;
public static Compound MappingCompound194 = null;
public static Compound MappingCompound195 = null;
public static Compound MappingCompound196 = null;
public static Compound MappingCompound197 = null;
public static Compound MappingCompound198 = null;
public static Compound MappingCompound199 = null;
public static Compound MappingCompound200 = null;
public static Compound MappingCompound201 = null;
public static Compound MappingCompound202 = null;
public static Compound MappingCompound203 = null;
public static Compound MappingCompound204 = null;
public static Compound MappingCompound205 = null;
public static Compound MappingCompound206 = null;
public static Compound MappingCompound207 = null;
public static Compound MappingCompound208 = null;
public static Compound MappingCompound209 = null;
public static Compound MappingCompound210 = null;
public static Compound MappingCompound211 = null;
public static Compound MappingCompound212 = null;
public static Compound MappingCompound213 = null;
public static Compound MappingCompound214 = null;
public static Compound MappingCompound215 = null;
public static Compound MappingCompound216 = null;
public static Compound MappingCompound217 = null;
public static Compound MappingCompound218 = null;
public static Compound MappingCompound219 = null;
public static Compound MappingCompound220 = null;
public static Compound MappingCompound221 = null;
public static Compound MappingCompound222 = null;
public static Compound MappingCompound223 = null;
public static Compound MappingCompound224 = null;
public static Compound MappingCompound225 = null;
public static Compound MappingCompound226 = null;
public static Compound MappingCompound227 = null;
public static Compound MappingCompound228 = null;
public static Compound MappingCompound229 = null;
public static Compound MappingCompound230 = null;
public static Compound MappingCompound231 = null;
public static Compound MappingCompound232 = null;
public static Compound MappingCompound233 = null;
public static Compound MappingCompound234 = null;
public static Compound MappingCompound235 = null;
public static Compound MappingCompound236 = null;
public static Compound MappingCompound237 = null;
public static Compound MappingCompound238 = null;
public static Compound MappingCompound239 = null;
public static Compound MappingCompound240 = null;
public static Compound MappingCompound241 = null;
public static Compound MappingCompound242 = null;
public static Compound MappingCompound243 = null;
public static Compound MappingCompound244 = null;
public static Compound MappingCompound245 = null;
public static Compound MappingCompound246 = null;
public static Compound MappingCompound247 = null;
public static Compound MappingCompound248 = null;
public static Compound MappingCompound249 = null;
public static Compound MappingCompound250 = null;
public static Compound MappingCompound251 = null;
public static Compound MappingCompound252 = null;
public static Compound MappingCompound253 = null;
public static Compound MappingCompound254 = null;
public static Compound MappingCompound255 = null;
public static Compound MappingCompound256 = null;
public static Compound MappingCompound257 = null;
public static Compound MappingCompound258 = null;
public static Compound MappingCompound259 = null;
public static Compound MappingCompound260 = null;
public static Compound MappingCompound261 = null;
public static Compound MappingCompound262 = null;
public static Compound MappingCompound263 = null;
public static Compound MappingCompound264 = null;
public static Compound MappingCompound265 = null;
public static Compound MappingCompound266 = null;
public static Compound MappingCompound267 = null;
public static Compound MappingCompound268 = null;
public static Compound MappingCompound269 = null;
public static Compound MappingCompound270 = null;
public static Compound MappingCompound271 = null;
public static Compound MappingCompound272 = null;
public static Compound MappingCompound273 = null;
public static Compound MappingCompound274 = null;
public static Compound MappingCompound275 = null;
public static Compound MappingCompound276 = null;
public static Compound MappingCompound277 = null;
public static Compound MappingCompound278 = null;
public static Compound MappingCompound279 = null;
public static Compound MappingCompound280 = null;
public static Compound MappingCompound281 = null;
public static Compound MappingCompound282 = null;
public static Compound MappingCompound283 = null;
public static Compound MappingCompound284 = null;
public static Compound MappingCompound285 = null;
public static Compound MappingCompound286 = null;
public static Compound MappingCompound287 = null;
public static Compound MappingCompound288 = null;
/// <summary>
/// Reflection over the type's public static fields returns these slots mixed in with the atom
/// fields below. They can be told apart by field type, Compound here against StringAtom,
/// IntegerAtom or CharacterAtom later on, but not by any naming rule shared by all fields.
/// </summary>
public static Compound MappingCompound289 = null;
public static Compound MappingCompound290 = null;
public static Compound MappingCompound291 = null;
public static Compound MappingCompound292 = null;
public static Compound MappingCompound293 = null;
public static Compound MappingCompound294 = null;
public static Compound MappingCompound295 = null;
public static Compound MappingCompound296 = null;
public static Compound MappingCompound297 = null;
public static Compound MappingCompound298 = null;
public static Compound MappingCompound299 = null;
public static Compound MappingCompound300 = null;
public static Compound MappingCompound301 = null;
public static Compound MappingCompound302 = null;
public static Compound MappingCompound303 = null;
public static Compound MappingCompound304 = null;
public static Compound MappingCompound305 = null;
public static Compound MappingCompound306 = null;
public static Compound MappingCompound307 = null;
public static Compound MappingCompound308 = null;
public static Compound MappingCompound309 = null;
public static Compound MappingCompound310 = null;
public static Compound MappingCompound311 = null;
public static Compound MappingCompound312 = null;
public static Compound MappingCompound313 = null;
public static Compound MappingCompound314 = null;
public static Compound MappingCompound315 = null;
public static Compound MappingCompound316 = null;
public static Compound MappingCompound317 = null;
public static Compound MappingCompound318 = null;
public static Compound MappingCompound319 = null;
public static Compound MappingCompound320 = null;
public static Compound MappingCompound321 = null;
public static Compound MappingCompound322 = null;
public static Compound MappingCompound323 = null;
public static Compound MappingCompound324 = null;
public static Compound MappingCompound325 = null;
public static Compound MappingCompound326 = null;
public static Compound MappingCompound327 = null;
public static Compound MappingCompound328 = null;
public static Compound MappingCompound329 = null;
public static Compound MappingCompound330 = null;
public static Compound MappingCompound331 = null;
public static Compound MappingCompound332 = null;
public static Compound MappingCompound333 = null;
public static Compound MappingCompound334 = null;
public static Compound MappingCompound335 = null;
public static Compound MappingCompound336 = null;
public static Compound MappingCompound337 = null;
public static Compound MappingCompound338 = null;
public static Compound MappingCompound339 = null;
public static Compound MappingCompound340 = null;
public static Compound MappingCompound341 = null;
public static Compound MappingCompound342 = null;
public static Compound MappingCompound343 = null;
public static Compound MappingCompound344 = null;
public static Compound MappingCompound345 = null;
public static Compound MappingCompound346 = null;
public static Compound MappingCompound347 = null;
public static Compound MappingCompound348 = null;
public static Compound MappingCompound349 = null;
public static Compound MappingCompound350 = null;
public static Compound MappingCompound351 = null;
public static Compound MappingCompound352 = null;
public static Compound MappingCompound353 = null;
public static Compound MappingCompound354 = null;
public static Compound MappingCompound355 = null;
public static Compound MappingCompound356 = null;
public static Compound MappingCompound357 = null;
public static Compound MappingCompound358 = null;
public static Compound MappingCompound359 = null;
public static Compound MappingCompound360 = null;
public static Compound MappingCompound361 = null;
public static Compound MappingCompound362 = null;
public static Compound MappingCompound363 = null;
public static Compound MappingCompound364 = null;
public static Compound MappingCompound365 = null;
public static Compound MappingCompound366 = null;
public static Compound MappingCompound367 = null;
public static Compound MappingCompound368 = null;
public static Compound MappingCompound369 = null;
public static Compound MappingCompound370 = null;
public static Compound MappingCompound371 = null;
public static Compound MappingCompound372 = null;
public static Compound MappingCompound373 = null;
public static Compound MappingCompound374 = null;
public static Compound MappingCompound375 = null;
public static Compound MappingCompound376 = null;
public static Compound MappingCompound377 = null;
public static Compound MappingCompound378 = null;
public static Compound MappingCompound379 = null;
public static Compound MappingCompound380 = null;
public static Compound MappingCompound381 = null;
public static Compound MappingCompound382 = null;
public static Compound MappingCompound383 = null;
public static Compound MappingCompound384 = null;
public static Compound MappingCompound385 = null;
public static Compound MappingCompound386 = null;
public static Compound MappingCompound387 = null;
public static Compound MappingCompound388 = null;
public static Compound MappingCompound389 = null;
public static Compound MappingCompound390 = null;
public static Compound MappingCompound391 = null;
public static Compound MappingCompound392 = null;
public static Compound MappingCompound393 = null;
public static Compound MappingCompound394 = null;
public static Compound MappingCompound395 = null;
public static Compound MappingCompound396 = null;
public static Compound MappingCompound397 = null;
public static Compound MappingCompound398 = null;
public static Compound MappingCompound399 = null;
public static Compound MappingCompound400 = null;
public static Compound MappingCompound401 = null;
public static Compound MappingCompound402 = null;
public static Compound MappingCompound403 = null;
public static Compound MappingCompound404 = null;
public static Compound MappingCompound405 = null;
public static Compound MappingCompound406 = null;
public static Compound MappingCompound407 = null;
public static Compound MappingCompound408 = null;
public static Compound MappingCompound409 = null;
public static Compound MappingCompound410 = null;
public static Compound MappingCompound411 = null;
public static Compound MappingCompound412 = null;
public static Compound MappingCompound413 = null;
public static Compound MappingCompound414 = null;
public static Compound MappingCompound415 = null;
public static Compound MappingCompound416 = null;
public static Compound MappingCompound417 = null;
public static Compound MappingCompound418 = null;
public static Compound MappingCompound419 = null;
public static Compound MappingCompound420 = null;
public static Compound MappingCompound421 = null;
public static Compound MappingCompound422 = null;
public static Compound MappingCompound423 = null;
/// <summary>
/// This is the last slot. The numbering stops at 424, so a reference to MappingCompound425 or
/// higher does not compile.
/// </summary>
public static Compound MappingCompound424 = null;
/// <summary>
/// The atom fields start here. Each initializer builds its atom from a literal alone and never
/// reads another field, so the order of these declarations changes no value and entries can be
/// reordered freely. Whether a separately built StringAtom with the same text compares equal to one
/// of these depends on StringAtom's own equality, which this class does not set.
/// </summary>
public static StringAtom ValueKey = new StringAtom("Value");
public static StringAtom ScrollingKey = new StringAtom("Scrolling");
public static StringAtom OrientationKey = new StringAtom("Orientation");
public static StringAtom MinimumKey = new StringAtom("Minimum");
public static StringAtom MaximumKey = new StringAtom("Maximum");
/// <summary>
/// A fully qualified type name is kept as one string with its dots, so the whole name is a single
/// atom, not a chain of namespace parts. The same holds for every field here whose name ends in
/// TypeName.
/// </summary>
public static StringAtom ProgressBarTypeName = new StringAtom("System.Windows.Forms.ProgressBar");
public static StringAtom SubItemIndexKey = new StringAtom("SubItemIndex");
public static StringAtom PositionKey = new StringAtom("Position");
public static StringAtom ListViewColumnLeftKey = new StringAtom("ListViewColumnLeft");
public static StringAtom IconKey = new StringAtom("Icon");
public static StringAtom TextAlignKey = new StringAtom("TextAlign");
/// <summary>
/// The MSComctlLib prefix is part of this string. MsComctlLibNamespaceKey holds the prefix alone,
/// and ColumnsKey holds a bare member name with no prefix, so these three are different texts.
/// </summary>
public static StringAtom ColumnHeadersTypeName = new StringAtom("MSComctlLib.ColumnHeaders");
/// <summary>
/// Fields whose names end in Method or MethodName hold only the bare member name, with no
/// parentheses, arguments or owning type. Here the text is just GetListViewSubItem.
/// </summary>
public static StringAtom GetListViewSubItemMethod = new StringAtom("GetListViewSubItem");
public static StringAtom SubItemsKey = new StringAtom("SubItems");
public static StringAtom SetGhostedMethod = new StringAtom("SetGhosted");
public static StringAtom GetGhostedMethod = new StringAtom("GetGhosted");
public static StringAtom ListControlExtendersKey = new StringAtom("ListControlExtenders");
public static StringAtom NewEnumKey = new StringAtom("_NewEnum");
public static StringAtom ReportIconKey = new StringAtom("ReportIcon");
/// <summary>
/// This holds lower-case "bold", while BoldKey a few fields down holds "Bold". They are separate
/// atoms with different text, so choose the field whose spelling matches exactly what is needed.
/// </summary>
public static StringAtom BoldLowerKey = new StringAtom("bold");
public static StringAtom ChangeKey = new StringAtom("Change");
public static StringAtom FontHelperKey = new StringAtom("FontHelper");
public static StringAtom BoldKey = new StringAtom("Bold");
public static StringAtom FontKey = new StringAtom("Font");
public static StringAtom InsertKey = new StringAtom("Insert");
public static StringAtom ListSubItemsKey = new StringAtom("ListSubItems");
public static StringAtom ViewKey = new StringAtom("View");
public static StringAtom TextBackgroundKey = new StringAtom("TextBackground");
/// <summary>
/// A dotted member path is stored whole as one atom. Nothing in this class splits it at the dot, so
/// "FocusedItem.BeginEdit" is a different text from FocusedItemKey's "FocusedItem", even though one
/// begins the other.
/// </summary>
public static StringAtom FocusedItemBeginEditKey = new StringAtom("FocusedItem.BeginEdit");
public static StringAtom ListSortOrderConstantsKey = new StringAtom("ListSortOrderConstants");
public static StringAtom SortOrderKey = new StringAtom("SortOrder");
public static StringAtom SortKey = new StringAtom("SortKey");
/// <summary>
/// This one is lower-case with a trailing digit, unlike ListViewHelperKey on the next line. The two
/// hold different text and cannot be swapped for each other.
/// </summary>
public static StringAtom ListViewHelperInstanceKey = new StringAtom("listViewHelper1");
public static StringAtom ListViewHelperKey = new StringAtom("ListViewHelper");
public static StringAtom ListItemsKey = new StringAtom("ListItems");
public static StringAtom SelectedItemsKey = new StringAtom("SelectedItems");
public static StringAtom FocusedItemKey = new StringAtom("FocusedItem");
public static StringAtom PictureAlignmentKey = new StringAtom("PictureAlignment");
/// <summary>
/// The text starts with a dot, which sets it apart from ImageKey's plain "Image". ParentMemberKey
/// and ImageStreamMemberKey follow the same leading-dot pattern, and each has a dotless counterpart
/// elsewhere in the table.
/// </summary>
public static StringAtom ImageMemberKey = new StringAtom(".Image");
public static StringAtom BackgroundImageKey = new StringAtom("BackgroundImage");
public static StringAtom ParentMemberKey = new StringAtom(".Parent");
public static StringAtom NumItemsKey = new StringAtom("NumItems");
public static StringAtom SmallImageListKey = new StringAtom("SmallImageList");
public static StringAtom LargeImageListKey = new StringAtom("LargeImageList");
public static StringAtom HoverSelectionKey = new StringAtom("HoverSelection");
public static StringAtom GetItemAtMethod = new StringAtom("GetItemAt");
/// <summary>
/// This is a fully qualified enum member name held as one string. FontStyleRegularName,
/// FontStyleBoldName, ToolStripImageScalingNoneName, ToolStripImageAndTextName and
/// ImageAboveTextName have the same shape: namespace, enum type and member, joined by dots.
/// </summary>
public static StringAtom ColumnHeaderStyleNoneName = new StringAtom("System.Windows.Forms.ColumnHeaderStyle.None");
public static StringAtom HeaderStyleKey = new StringAtom("HeaderStyle");
public static StringAtom HideColumnHeadersKey = new StringAtom("HideColumnHeaders");
public static StringAtom TopItemKey = new StringAtom("TopItem");
public static StringAtom FlatScrollBarKey = new StringAtom("FlatScrollBar");
public static StringAtom FindItemWithTextMethod = new StringAtom("FindItemWithText");
public static StringAtom FindItemMethod = new StringAtom("FindItem");
/// <summary>
/// These are lower-case constant names kept as plain strings. lvwWhole follows on the next line,
/// and the qualified constants type name comes after it.
/// </summary>
public static StringAtom LvwPartialKey = new StringAtom("lvwPartial");
public static StringAtom LvwWholeKey = new StringAtom("lvwWhole");
public static StringAtom ListFindItemHowConstantsName = new StringAtom("MSComctlLib.ListFindItemHowConstants");
/// <summary>
/// This integer atom is built from the long literal 2, the L suffix making it a long. It is
/// declared right after the qualified ListFindItemHowConstants name, but nothing in this class
/// links the two fields. Only the value is fixed here, so change it only together with the code
/// that reads it.
/// </summary>
public static IntegerAtom ListFindItemHowValue = new IntegerAtom(2L);
public static StringAtom LvwTagKey = new StringAtom("lvwTag");
public static StringAtom LvwSubItemKey = new StringAtom("lvwSubItem");
public static StringAtom LvwTextKey = new StringAtom("lvwText");
/// <summary>
/// Like ListFindItemHowConstantsName, this name carries the MSComctlLib prefix. Other constants
/// type names in the table, such as BorderStyleConstantsName and TabStyleConstantsName, are stored
/// without a prefix.
/// </summary>
public static StringAtom ListFindItemWhereConstantsName = new StringAtom("MSComctlLib.ListFindItemWhereConstants");
public static StringAtom ColumnsKey = new StringAtom("Columns");
public static StringAtom ColumnHeaderIconsKey = new StringAtom("ColumnHeaderIcons");
public static StringAtom ColHdrIconsKey = new StringAtom("ColHdrIcons");
public static StringAtom AllowColumnReorderKey = new StringAtom("AllowColumnReorder");
public static StringAtom GridLinesKey = new StringAtom("GridLines");
/// <summary>
/// This is the Windows Forms list view type name. The fields from the next one through
/// ListViewSubItemCollectionTypeName mostly alternate between a short interface-style name and a
/// fully qualified Windows Forms type. RemoveAtMethod sits inside the run, and the pairing exists
/// only in declaration order, since no field refers to another.
/// </summary>
public static StringAtom ListViewTypeName = new StringAtom("System.Windows.Forms.ListView");
public static StringAtom IColumnHeaderName = new StringAtom("IColumnHeader");
public static StringAtom ColumnHeaderTypeName = new StringAtom("System.Windows.Forms.ColumnHeader");
public static StringAtom RemoveAtMethod = new StringAtom("RemoveAt");
public static StringAtom IColumnHeadersName = new StringAtom("IColumnHeaders");
/// <summary>
/// The nested type is written with a dot between ListView and ColumnHeaderCollection, as in C#
/// source. That is not the '+' separator that Type.FullName uses for nested types, so this text
/// does not equal the reflection name. The same spelling is used for the other nested collection
/// names in the table.
/// </summary>
public static StringAtom ColumnHeaderCollectionTypeName = new StringAtom("System.Windows.Forms.ListView.ColumnHeaderCollection");
public static StringAtom IListItemName = new StringAtom("IListItem");
public static StringAtom ListViewItemTypeName = new StringAtom("System.Windows.Forms.ListViewItem");
public static StringAtom IListItemsName = new StringAtom("IListItems");
public static StringAtom ListViewItemCollectionTypeName = new StringAtom("System.Windows.Forms.ListView.ListViewItemCollection");
public static StringAtom IListSubItemName = new StringAtom("IListSubItem");
/// <summary>
/// ListViewSubItem is nested inside ListViewItem and is written here with the C# dot form. Its
/// collection type on the next-but-one field is nested the same way.
/// </summary>
public static StringAtom ListViewSubItemTypeName = new StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItem");
public static StringAtom IListSubItemsName = new StringAtom("IListSubItems");
public static StringAtom ListViewSubItemCollectionTypeName = new StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItemCollection");
public static StringAtom ToStringMethodName = new StringAtom("ToString");
public static StringAtom SelImageKey = new StringAtom("SelImage");
public static StringAtom ReferenceEqualsMethodName = new StringAtom("ReferenceEquals");
/// <summary>
/// This holds the lower-case C# keyword spelling "object", not the qualified "System.Object".
/// ObjectKey further down holds "Object" with a capital O, so these are two different texts.
/// </summary>
public static StringAtom ObjectTypeName = new StringAtom("object");
/// <summary>
/// IComboItem is not followed by a Windows Forms type, unlike the pairs above. IComboItems is
/// followed by the nested ComboBox.ObjectCollection name.
/// </summary>
public static StringAtom IComboItemName = new StringAtom("IComboItem");
public static StringAtom IComboItemsName = new StringAtom("IComboItems");
public static StringAtom ComboBoxObjectCollectionTypeName = new StringAtom("System.Windows.Forms.ComboBox.ObjectCollection");
public static StringAtom SelectedTextKey = new StringAtom("SelectedText");
public static StringAtom SelectionStartKey = new StringAtom("SelectionStart");
public static StringAtom SelectionLengthKey = new StringAtom("SelectionLength");
public static StringAtom SelectedItemKey = new StringAtom("SelectedItem");
public static StringAtom GetHiconMethod = new StringAtom("GetHicon");
public static StringAtom BitmapTypeName = new StringAtom("System.Drawing.Bitmap");
public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
/// <summary>
/// This holds a short lower-case "vb". It is not the same text as the "VB" at the start of
/// TwipsToPixelsXName and TwipsToPixelsYName, which are upper-case and followed by a tilde.
/// </summary>
public static StringAtom VbNamespaceKey = new StringAtom("vb");
public static StringAtom GetImageFromCursorMethod = new StringAtom("GetImageFromCursor");
public static StringAtom ImagesHelperKey = new StringAtom("ImagesHelper");
public static StringAtom ComboItemsKey = new StringAtom("ComboItems");
public static StringAtom LockedKey = new StringAtom("Locked");
public static StringAtom IndentationKey = new StringAtom("Indentation");
public static StringAtom ComboBoxTypeName = new StringAtom("System.Windows.Forms.ComboBox");
/// <summary>
/// The text "Add1" differs from AddMethodName's "Add", so an exact-text match on one never matches
/// the other.
/// </summary>
public static StringAtom Add1Key = new StringAtom("Add1");
/// <summary>
/// This holds the MSComctlLib-qualified collection name. INodesName two fields on gives the bare
/// interface-style name, and the qualified Windows Forms tree node collection type follows after
/// it.
/// </summary>
public static StringAtom NodesTypeName = new StringAtom("MSComctlLib.Nodes");
public static StringAtom FindMethodName = new StringAtom("Find");
public static StringAtom INodesName = new StringAtom("INodes");
public static StringAtom TreeNodeCollectionTypeName = new StringAtom("System.Windows.Forms.TreeNodeCollection");
public static StringAtom EnsureVisibleMethod = new StringAtom("EnsureVisible");
public static StringAtom CreateDragImageMethod = new StringAtom("CreateDragImage");
public static StringAtom IsVisibleKey = new StringAtom("IsVisible");
public static StringAtom SelectedImageIndexKey = new StringAtom("SelectedImageIndex");
public static StringAtom TreeViewKey = new StringAtom("TreeView");
public static StringAtom IsSelectedKey = new StringAtom("IsSelected");
/// <summary>
/// Another dotted path, kept as a single string. TreeViewKey holds "TreeView" on its own, so the
/// bare head and the whole path are separate atoms.
/// </summary>
public static StringAtom TreeViewTopNodeKey = new StringAtom("TreeView.TopNode");
public static StringAtom PrevNodeKey = new StringAtom("PrevNode");
public static StringAtom NextNodeKey = new StringAtom("NextNode");
public static StringAtom LastSiblingKey = new StringAtom("LastSibling");
/// <summary>
/// ImageKey holds "Image" and not "ImageKey". ImageKeyName further down is the field whose text is
/// "ImageKey", so go by the value rather than by the field name when choosing between them.
/// </summary>
public static StringAtom ImageKey = new StringAtom("Image");
public static StringAtom FullPathKey = new StringAtom("FullPath");
public static StringAtom ForeColorKey = new StringAtom("ForeColor");
public static StringAtom FirstSiblingKey = new StringAtom("FirstSibling");
public static StringAtom ExpandedImageKey = new StringAtom("ExpandedImage");
public static StringAtom ExpandMethodName = new StringAtom("Expand");
public static StringAtom CollapseMethodName = new StringAtom("Collapse");
/// <summary>
/// This is the MSComctlLib-qualified node name. The Windows Forms tree node type is held separately
/// in TreeNodeTypeName, next to the bare INodeName.
/// </summary>
public static StringAtom NodeTypeName = new StringAtom("MSComctlLib.Node");
public static StringAtom ExpandedKey = new StringAtom("Expanded");
public static StringAtom IsExpandedKey = new StringAtom("IsExpanded");
public static StringAtom GetNodeCountMethod = new StringAtom("GetNodeCount");
public static StringAtom FirstNodeKey = new StringAtom("FirstNode");
public static StringAtom CheckedKey = new StringAtom("Checked");
/// <summary>
/// This is a dotted path, kept whole. FontKey holds plain "Font" and FontTypeName holds the
/// qualified System.Drawing type name, so all three texts differ.
/// </summary>
public static StringAtom TreeViewFontKey = new StringAtom("TreeView.Font");
public static StringAtom FontTypeName = new StringAtom("System.Drawing.Font");
public static StringAtom NodeFontKey = new StringAtom("NodeFont");
public static StringAtom FontStyleRegularName = new StringAtom("System.Drawing.FontStyle.Regular");
public static StringAtom FontStyleBoldName = new StringAtom("System.Drawing.FontStyle.Bold");
/// <summary>
/// A two-part path, kept as one atom. It is separate from NodeFontKey's plain "NodeFont" and from
/// the two qualified FontStyle member names just above it.
/// </summary>
public static StringAtom NodeFontStyleKey = new StringAtom("NodeFont.Style");
public static StringAtom INodeName = new StringAtom("INode");
public static StringAtom TreeNodeTypeName = new StringAtom("System.Windows.Forms.TreeNode");
/// <summary>
/// This has the same "BeginEdit" ending as FocusedItemBeginEditKey, but on a different owner
/// member. Each full path is its own atom.
/// </summary>
public static StringAtom SelectedNodeBeginEditKey = new StringAtom("SelectedNode.BeginEdit");
public static StringAtom GetNodeAtMethod = new StringAtom("GetNodeAt");
public static StringAtom VisibleCountKey = new StringAtom("VisibleCount");
public static StringAtom SortedKey = new StringAtom("Sorted");
public static StringAtom SingleSelKey = new StringAtom("SingleSel");
public static StringAtom SelectedNodeKey = new StringAtom("SelectedNode");
public static StringAtom ScrollableKey = new StringAtom("Scrollable");
public static StringAtom PathSeparatorKey = new StringAtom("PathSeparator");
/// <summary>
/// This is spelled with an upper-case "OLE" prefix. OleDragKey further down holds mixed-case
/// "OleDrag" and OleDragUpperKey holds "OLEDrag", so each casing has its own field.
/// </summary>
public static StringAtom OleDragModeKey = new StringAtom("OLEDragMode");
public static StringAtom NodesKey = new StringAtom("Nodes");
public static StringAtom ShowRootLinesKey = new StringAtom("ShowRootLines");
public static StringAtom CausesValidationKey = new StringAtom("CausesValidation");
public static StringAtom LineStyleKey = new StringAtom("LineStyle");
public static StringAtom LabelEditKey = new StringAtom("LabelEdit");
public static StringAtom IndentKey = new StringAtom("Indent");
public static StringAtom HotTrackingKey = new StringAtom("HotTracking");
public static StringAtom HideSelectionKey = new StringAtom("HideSelection");
public static StringAtom FullRowSelectKey = new StringAtom("FullRowSelect");
public static StringAtom DropHighlightKey = new StringAtom("DropHighlight");
public static StringAtom CheckBoxesKey = new StringAtom("CheckBoxes");
/// <summary>
/// These lower-case prefixed constant names are stored as plain strings. The constants type name
/// that follows, BorderStyleConstantsName, is unqualified, unlike the MSComctlLib-prefixed
/// ListFindItem names above.
/// </summary>
public static StringAtom CcFixedSingleKey = new StringAtom("ccFixedSingle");
public static StringAtom VbBsSolidKey = new StringAtom("vbBSSolid");
public static StringAtom BorderStyleConstantsName = new StringAtom("BorderStyleConstants");
public static StringAtom CcNoneKey = new StringAtom("ccNone");
public static StringAtom VbTransparentKey = new StringAtom("vbTransparent");
public static StringAtom Fixed3DKey = new StringAtom("Fixed3D");
public static StringAtom Cc3DKey = new StringAtom("cc3D");
public static StringAtom NoneKey = new StringAtom("None");
/// <summary>
/// This holds "Windows.Forms" without the leading "System.", and SystemNamespaceKey holds "System"
/// on its own. The full "System.Windows.Forms" text is not held by any one of these three atoms.
/// </summary>
public static StringAtom WindowsFormsNamespaceKey = new StringAtom("Windows.Forms");
public static StringAtom SystemNamespaceKey = new StringAtom("System");
public static StringAtom MsComctlLibNamespaceKey = new StringAtom("MSComctlLib");
public static StringAtom AppearanceConstantsName = new StringAtom("AppearanceConstants");
public static StringAtom CcFlatKey = new StringAtom("ccFlat");
/// <summary>
/// This holds the Windows Forms tree view type name. It appears next to temporary-variable-style
/// names that are written in lower camel case, unlike the Pascal-case member keys around them.
/// </summary>
public static StringAtom TreeViewTypeName = new StringAtom("System.Windows.Forms.TreeView");
public static StringAtom TmpBoolKey = new StringAtom("tmpBool");
public static StringAtom TmpTabKey = new StringAtom("tmpTab");
public static StringAtom SelectTabMethodName = new StringAtom("SelectTab");
public static StringAtom SelectedKey = new StringAtom("Selected");
public static StringAtom ImageVarTypeKey = new StringAtom("ImageVarType");
public static StringAtom SetImageIndexMethod = new StringAtom("SetImageIndex");
public static StringAtom TabPageHelperKey = new StringAtom("TabPageHelper");
/// <summary>
/// A three-part dotted path kept whole. IndexOfKeyMethodName further down holds only "IndexOfKey",
/// so the path and its last part are separate atoms.
/// </summary>
public static StringAtom ImageListIndexOfKeyName = new StringAtom("ImageList.Images.IndexOfKey");
public static StringAtom TabControlKey = new StringAtom("TabControl");
public static StringAtom HighLightedKey = new StringAtom("HighLighted");
public static StringAtom ITabName = new StringAtom("ITab");
public static StringAtom NumTabsKey = new StringAtom("NumTabs");
public static StringAtom ControlDefaultKey = new StringAtom("ControlDefault");
public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");
/// <summary>
/// Both the MSComctlLib-qualified and the bare form of this interface-style name are kept.
/// IImagesQualifiedName and IImagesName, IButtonMenuQualifiedName and IButtonMenuName, and
/// IButtonsQualifiedName and IButtonsName follow the same pattern.
/// </summary>
public static StringAtom ITabsQualifiedName = new StringAtom("MSComctlLib.ITabs");
public static StringAtom ITabsName = new StringAtom("ITabs");
public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
/// <summary>
/// This is spelled "OleDropMode" in mixed case, and OleDropModeUpperKey holds "OLEDropMode". The
/// same split applies to OleDragKey and OleDragUpperKey.
/// </summary>
public static StringAtom OleDropModeKey = new StringAtom("OleDropMode");
public static StringAtom OleDragKey = new StringAtom("OleDrag");
public static StringAtom DeselectAllMethodName = new StringAtom("DeselectAll");
public static StringAtom TabWidthStyleConstantsName = new StringAtom("TabWidthStyleConstants");
public static StringAtom SizeModeKey = new StringAtom("SizeMode");
public static StringAtom TabStyleKey = new StringAtom("TabStyle");
public static StringAtom TabsKey = new StringAtom("Tabs");
public static StringAtom TabPagesKey = new StringAtom("TabPages");
public static StringAtom TabMinWidthKey = new StringAtom("TabMinWidth");
/// <summary>
/// This holds the text "Heigth", which differs from HeightKey's "Height". The two atoms match
/// different strings and cannot be swapped.
/// </summary>
public static StringAtom HeigthKey = new StringAtom("Heigth");
public static StringAtom TabStyleConstantsName = new StringAtom("TabStyleConstants");
public static StringAtom ShowToolTipsKey = new StringAtom("ShowToolTips");
public static StringAtom SeparatorsKey = new StringAtom("Separators");
public static StringAtom TabKey = new StringAtom("Tab");
public static StringAtom SelectedTabKey = new StringAtom("SelectedTab");
public static StringAtom PlacementConstantsName = new StringAtom("PlacementConstants");
public static StringAtom AlignmentKey = new StringAtom("Alignment");
public static StringAtom MultiSelectKey = new StringAtom("MultiSelect");
public static StringAtom MultilineKey = new StringAtom("Multiline");
/// <summary>
/// This begins with a lower-case h. Most other keys in the table begin with an upper-case letter.
/// </summary>
public static StringAtom HWndKey = new StringAtom("hWnd");
public static StringAtom HotTrackKey = new StringAtom("HotTrack");
public static StringAtom ClientTopKey = new StringAtom("ClientTop");
public static StringAtom ClientLeftKey = new StringAtom("ClientLeft");
/// <summary>
/// A dotted property path, kept whole. ClientSizeKey holds just "ClientSize" and
/// ClientSizeHeightKey holds the ".Height" form, so the head and each full path are all separate
/// atoms.
/// </summary>
public static StringAtom ClientSizeWidthKey = new StringAtom("ClientSize.Width");
public static StringAtom SizeKey = new StringAtom("Size");
public static StringAtom ClientSizeKey = new StringAtom("ClientSize");
public static StringAtom ClientSizeHeightKey = new StringAtom("ClientSize.Height");
public static StringAtom TabControlExtensionKey = new StringAtom("TabControlExtension");
public static StringAtom TabControlTypeName = new StringAtom("System.Windows.Forms.TabControl");
public static StringAtom ExtractIconMethodName = new StringAtom("ExtractIcon");
public static StringAtom CreateGraphicsMethodName = new StringAtom("CreateGraphics");
/// <summary>
/// The stored text contains a '~', so it is not a valid C# identifier as written. The X and Y forms
/// differ only in their final letter.
/// </summary>
public static StringAtom TwipsToPixelsXName = new StringAtom("VB~TwipsToPixelsX");
public static StringAtom TwipsToPixelsYName = new StringAtom("VB~TwipsToPixelsY");
public static StringAtom DrawMethodName = new StringAtom("Draw");
public static StringAtom IImagesQualifiedName = new StringAtom("MSComctlLib.IImages");
public static StringAtom ListImageTypeName = new StringAtom("MSComctlLib.ListImage");
public static StringAtom IndexOfKeyMethodName = new StringAtom("IndexOfKey");
/// <summary>
/// This holds the MSComctlLib-qualified name. ImageListFormsTypeName further down holds the Windows
/// Forms ImageList with the same simple name, so the simple name alone does not tell the two apart.
/// </summary>
public static StringAtom ImageListTypeName = new StringAtom("MSComctlLib.ImageList");
public static StringAtom IImageName = new StringAtom("IImage");
public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
public static StringAtom AddMethodName = new StringAtom("Add");
public static StringAtom PictureKey = new StringAtom("Picture");
public static StringAtom TempImageKey = new StringAtom("tempImage");
public static StringAtom GetImageItemMethodName = new StringAtom("GetImageItem");
public static StringAtom ImageListHelperKey = new StringAtom("ImageListHelper");
public static StringAtom IImagesName = new StringAtom("IImages");
public static StringAtom ImageCollectionTypeName = new StringAtom("System.Windows.Forms.ImageList.ImageCollection");
/// <summary>
/// This integer atom is built from the long literal 16 and declared next to SizeTypeName and
/// ImageSizeKey. Nothing in this class gives the number a meaning, so change it only together with
/// the code that reads it.
/// </summary>
public static IntegerAtom SixteenIntegerValue = new IntegerAtom(16L);
public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
public static StringAtom ImageSizeKey = new StringAtom("ImageSize");
public static StringAtom RefreshMethodName = new StringAtom("Refresh");
public static StringAtom TransparentColorKey = new StringAtom("TransparentColor");
/// <summary>
/// This is a qualified static method path, held as one string with its type and member joined by
/// dots.
/// </summary>
public static StringAtom ColorTranslatorToOleName = new StringAtom("System.Drawing.ColorTranslator.ToOle");
public static StringAtom OverlayKey = new StringAtom("Overlay");
public static StringAtom HImageListKey = new StringAtom("hImageList");
public static StringAtom UseMaskColorKey = new StringAtom("UseMaskColor");
/// <summary>
/// This holds "Object" with a capital O, which differs from ObjectTypeName's lower-case "object".
/// </summary>
public static StringAtom ObjectKey = new StringAtom("Object");
public static StringAtom ImageListStreamerTypeName = new StringAtom("System.Windows.Forms.ImageListStreamer");
/// <summary>
/// The text starts with a dot. ImageStreamKey a few fields down holds the same word without the
/// dot, so the two atoms are not interchangeable.
/// </summary>
public static StringAtom ImageStreamMemberKey = new StringAtom(".ImageStream");
/// <summary>
/// The text contains a hyphen and ends in '!', so unlike the neighbouring keys it is not a C#-style
/// identifier.
/// </summary>
public static StringAtom MatchCaseKey = new StringAtom("match-case!");
public static StringAtom GetObjectMethodName = new StringAtom("GetObject");
public static StringAtom ResourcesKey = new StringAtom("resources");
public static StringAtom ImageStreamKey = new StringAtom("ImageStream");
public static StringAtom LocationKey = new StringAtom("Location");
public static StringAtom ImagesKey = new StringAtom("Images");
/// <summary>
/// This is the only CharacterAtom in the class. It holds a single underscore as a character value
/// rather than a one-character string, so code that expects a StringAtom will not get one from this
/// field.
/// </summary>
public static CharacterAtom UnderscoreCharacterValue = new CharacterAtom('_');
public static StringAtom SetKeyNameMethodName = new StringAtom("SetKeyName");
/// <summary>
/// KeyKey holds "Key" and KeysKey on the next line holds "Keys". They differ only by the trailing
/// s, and an exact-text match on one does not match the other.
/// </summary>
public static StringAtom KeyKey = new StringAtom("Key");
public static StringAtom KeysKey = new StringAtom("Keys");
public static StringAtom ListImagesKey = new StringAtom("ListImages");
public static StringAtom ListImagesTypeName = new StringAtom("MSComctlLib.ListImages");
public static StringAtom ControlsKey = new StringAtom("Controls");
public static StringAtom BackColorKey = new StringAtom("BackColor");
public static StringAtom ImageListFormsTypeName = new StringAtom("System.Windows.Forms.ImageList");
/// <summary>
/// The MSComctlLib button menu names follow: the qualified collection, the bare interface-style
/// name, and then the qualified single-item form.
/// </summary>
public static StringAtom ButtonMenusTypeName = new StringAtom("MSComctlLib.ButtonMenus");
public static StringAtom IButtonMenusName = new StringAtom("IButtonMenus");
public static StringAtom ParentKey = new StringAtom("Parent");
public static StringAtom IButtonMenuQualifiedName = new StringAtom("MSComctlLib.IButtonMenu");
public static StringAtom IndexKey = new StringAtom("Index");
public static StringAtom ControlKey = new StringAtom("Control");
/// <summary>
/// This holds the Windows Forms ToolBar type name. ToolStripTypeName near the end holds the
/// ToolStrip type name, and the two are different types.
/// </summary>
public static StringAtom ToolBarTypeName = new StringAtom("System.Windows.Forms.ToolBar");
public static StringAtom IButtonMenuName = new StringAtom("IButtonMenu");
public static StringAtom ToolStripMenuItemTypeName = new StringAtom("System.Windows.Forms.ToolStripMenuItem");
/// <summary>
/// A qualified enum member name. The field two lines down, ToolStripImageAndTextName, has the same
/// namespace, enum and member shape.
/// </summary>
public static StringAtom ToolStripImageScalingNoneName = new StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");
public static StringAtom ImageScalingKey = new StringAtom("ImageScaling");
public static StringAtom ToolStripImageAndTextName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
public static StringAtom DisplayStyleKey = new StringAtom("DisplayStyle");
public static StringAtom ButtonMenuTypeName = new StringAtom("MSComctlLib.ButtonMenu");
public static StringAtom ButtonMenusKey = new StringAtom("ButtonMenus");
public static StringAtom DropDownItemsKey = new StringAtom("DropDownItems");
public static StringAtom ToolStripSplitButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripSplitButton");
public static StringAtom WidthKey = new StringAtom("Width");
public static StringAtom CheckStateKey = new StringAtom("CheckState");
public static StringAtom ToolStripButtonTypeName = new StringAtom("System.Windows.Forms.ToolStripButton");
/// <summary>
/// This holds "CType" as a plain string, keeping its mixed capitalisation.
/// </summary>
public static StringAtom CTypeKey = new StringAtom("CType");
public static StringAtom TopKey = new StringAtom("Top");
public static StringAtom ToolTipTextKey = new StringAtom("ToolTipText");
public static StringAtom ImageAboveTextName = new StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
public static StringAtom TextImageRelationKey = new StringAtom("TextImageRelation");
public static StringAtom MixedStateKey = new StringAtom("MixedState");
public static StringAtom LeftKey = new StringAtom("Left");
public static StringAtom IndexOfMethodName = new StringAtom("IndexOf");
public static StringAtom OwnerKey = new StringAtom("Owner");
/// <summary>
/// ImageKeyName holds "ImageKey", while ImageKey earlier in the table holds "Image". The field
/// names alone suggest the opposite.
/// </summary>
public static StringAtom ImageKeyName = new StringAtom("ImageKey");
public static StringAtom ImageIndexKey = new StringAtom("ImageIndex");
public static StringAtom HeightKey = new StringAtom("Height");
public static StringAtom EnabledKey = new StringAtom("Enabled");
/// <summary>
/// These are shared integer atoms for -1 here and for 0 and 1 further down. Each is built from a
/// long literal, marked by the L suffix.
/// </summary>
public static IntegerAtom NegativeOneIntegerValue = new IntegerAtom(-1L);
public static StringAtom ButtonTypeName = new StringAtom("MSComctlLib.Button");
public static StringAtom DescriptionKey = new StringAtom("Description");
public static StringAtom CheckOnClickKey = new StringAtom("CheckOnClick");
/// <summary>
/// This has a leading underscore and an "_Intrinsic" suffix. VbControlExtenderKey near the end
/// holds the plain "VbControlExtender", so the two texts differ.
/// </summary>
public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
public static StringAtom TagKey = new StringAtom("Tag");
public static StringAtom CaptionKey = new StringAtom("Caption");
public static StringAtom IButtonName = new StringAtom("IButton");
public static StringAtom ButtonKey = new StringAtom("Button");
public static StringAtom CountKey = new StringAtom("Count");
public static StringAtom ClearMethodName = new StringAtom("Clear");
public static StringAtom TextKey = new StringAtom("Text");
public static StringAtom NameKey = new StringAtom("Name");
public static StringAtom IButtonsQualifiedName = new StringAtom("MSComctlLib.IButtons");
public static StringAtom ItemKey = new StringAtom("Item");
/// <summary>
/// This is one of four all-upper-case keys, along with TypeMapsKey, InheritanceKey and
/// ActiveXToIntrinsicKey. Their casing sets them apart from the Pascal-case member names elsewhere
/// in the table.
/// </summary>
public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
public static StringAtom IButtonsName = new StringAtom("IButtons");
/// <summary>
/// This holds "MSComctllib", which differs from MsComctlLibNamespaceKey's "MSComctlLib" only in the
/// case of the L in "Lib". They are separate atoms.
/// </summary>
public static StringAtom MsComctlLibLowerName = new StringAtom("MSComctllib");
public static StringAtom ToolStripItemCollectionTypeName = new StringAtom("System.Windows.Forms.ToolStripItemCollection");
public static StringAtom CanOverflowKey = new StringAtom("CanOverflow");
public static StringAtom VisibleKey = new StringAtom("Visible");
/// <summary>
/// These are shared atoms for 0 and 1, built from long literals like NegativeOneIntegerValue.
/// </summary>
public static IntegerAtom ZeroIntegerValue = new IntegerAtom(0L);
public static IntegerAtom OneIntegerValue = new IntegerAtom(1L);
public static StringAtom TextAlignmentKey = new StringAtom("TextAlignment");
public static StringAtom StyleKey = new StringAtom("Style");
public static StringAtom ShowItemToolTipsKey = new StringAtom("ShowItemToolTips");
/// <summary>
/// Each toolbar save and restore name appears in two casings, "Toolbar" and "ToolBar", as separate
/// atoms.
/// </summary>
public static StringAtom SaveToolbarKey = new StringAtom("SaveToolbar");
public static StringAtom SaveToolBarKey = new StringAtom("SaveToolBar");
public static StringAtom RestoreToolbarKey = new StringAtom("RestoreToolbar");
public static StringAtom RestoreToolBarKey = new StringAtom("RestoreToolBar");
public static StringAtom FindFormMethodName = new StringAtom("FindForm");
/// <summary>
/// These hold the "OLE" upper-case forms; OleDropModeKey and OleDragKey above hold the mixed-case
/// ones.
/// </summary>
public static StringAtom OleDropModeUpperKey = new StringAtom("OLEDropMode");
public static StringAtom OleDragUpperKey = new StringAtom("OLEDrag");
public static StringAtom NegotiateKey = new StringAtom("Negotiate");
public static StringAtom CursorKey = new StringAtom("Cursor");
public static StringAtom MouseIconKey = new StringAtom("MouseIcon");
public static StringAtom ImageListKey = new StringAtom("ImageList");
/// <summary>
/// This is a dotted member path that ends in a method name, kept as one atom.
/// </summary>
public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
public static StringAtom HotImageListKey = new StringAtom("HotImageList");
public static StringAtom HelpFileKey = new StringAtom("HelpFile");
/// <summary>
/// This ends in an upper-case "ID".
/// </summary>
public static StringAtom HelpContextIdKey = new StringAtom("HelpContextID");
public static StringAtom DisabledImageListKey = new StringAtom("DisabledImageList");
public static StringAtom CustomizeKey = new StringAtom("Customize");
public static StringAtom ButtonWidthKey = new StringAtom("ButtonWidth");
public static StringAtom ItemsKey = new StringAtom("Items");
public static StringAtom ButtonHeightKey = new StringAtom("ButtonHeight");
public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
public static StringAtom AllowCustomizeKey = new StringAtom("AllowCustomize");
public static StringAtom AppearanceKey = new StringAtom("Appearance");
public static StringAtom AboutBoxKey = new StringAtom("AboutBox");
/// <summary>
/// This is an all-upper-case key, like DefaultPropertiesKey. VbControlExtenderKey on the next line
/// holds a Pascal-case name.
/// </summary>
public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
public static StringAtom VbControlExtenderKey = new StringAtom("VbControlExtender");
public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
public static StringAtom ToolStripTypeName = new StringAtom("System.Windows.Forms.ToolStrip");
/// <summary>
/// This is the last of the four all-upper-case keys.
/// </summary>
public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
public static StringAtom EmptyStringKey = new StringAtom("");
}}
