/*
 * Fills an evaluator Environment with a long, fixed series of top-level variable definitions. Each
 * name comes from m402. Each value is one of three kinds: a ready-made value (Globals.TRUE or
 * Globals.FALSE, Compound.nil, or an UpgradeAtomTable atom), a new search atom built over the same
 * env and globals, or the result of applying a function already bound in env. The single method
 * initialize runs the definitions strictly in source order, calls forceAllSolutions on each before
 * the next, and returns 1. It reads m412, m422, m516, m722, m864, m902, m904 and z11011 but
 * defines none of them, so env must already resolve them. Argument lists made only of constant
 * atoms are built once into static UpgradeAtomTable slots, while lists that hold evaluated results
 * are rebuilt on every call.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_hmpcbm_wbst_mtq
{
   [Serializable()]
   public partial class DataFile : Zenletia.Kablok.Runtime.utils.FileBase
   {
      /// <summary>
      /// Runs about four hundred and seventy defineVariable calls against env, one statement per
      /// name, then returns 1 on every path that completes. No branch or loop depends on input, so
      /// the set and order of names is fixed. Some later definitions read variables that exist only
      /// because something ran earlier: z1403 is defined first and read again near the end, and the
      /// functions looked up through env must already be bound before this runs. Nothing catches
      /// exceptions, so if any lookup or apply throws, initialization stops with every earlier
      /// definition already left in env.
      /// </summary>
      public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         
         // z1403 must be defined before the m976 definition near the end, because that definition
         // looks z1403 up and applies it. Moving this line below that one would make that lookup
         // run before z1403 exists. The PairSearchAtom receives index 0 together with the same env
         // and globals that are being filled here, so it is tied to this environment rather than
         // to a copy.
         env.defineVariable(m402.z1403, new PairSearchAtom(0, env, globals)).forceAllSolutions();
         // Flag-like variables start as Globals.FALSE. The handful that start as Globals.TRUE are
         // set one at a time further down, so scan for TRUE before assuming a default.
         env.defineVariable(m402.m410, Globals.FALSE).forceAllSolutions();
         // Each m412 definition makes its own call to m412 with an empty argument list
         // (Compound.nil). No two variables are given the result of one shared call, so each name
         // holds whatever a separate call returned. The null second argument is passed in the same
         // way on every apply in this method.
         env.defineVariable(m402.z1411, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1413, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Three FALSE definitions in a row (m414, z1415, m416), followed by the only two values
         // in the method produced by wrapping primitives rather than by applying a looked-up
         // function.
         env.defineVariable(m402.m414, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1415, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m416, Globals.FALSE).forceAllSolutions();
         // DoWhilePrimitive.TheDoWhilePrimitive() and, on the next line, GetMember.TheGetMember()
         // return objects that go through ImportUtils.wrapSexp before defineVariable stores them.
         // These two lines are the only places here that store a wrapped primitive.
         env.defineVariable(m402.z1419, ImportUtils.wrapSexp(DoWhilePrimitive.TheDoWhilePrimitive())).forceAllSolutions();
         env.defineVariable(m402.m420, ImportUtils.wrapSexp(GetMember.TheGetMember())).forceAllSolutions();
         // A run of m422 results begins here. Each uses the same empty-argument call shape as the
         // m412 lines but a different function, so the two families of values must not be mixed up
         // when a definition is moved or copied.
         env.defineVariable(m402.z1421, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1423, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m424, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1425, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m426, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m412 and m422 calls alternate irregularly from here on. The function chosen for each
         // name is fixed per line and is not implied by whether the name starts with m or z.
         env.defineVariable(m402.z1427, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m428, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1429, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m430, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1431, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m432, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1433, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m434, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Six consecutive FALSE flags, z1435 through m440, all defined before any of the string
         // atoms that follow.
         env.defineVariable(m402.z1435, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m436, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1437, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m438, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1439, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m440, Globals.FALSE).forceAllSolutions();
         // UpgradeAtomTable.EmptyString is shared by many definitions. Every name given it is
         // bound to that same atom reference, not to its own copy made on this line.
         env.defineVariable(m402.z1441, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // z1443 takes UpgradeAtomTable.PckExtension, and z1445 on the next line goes back to
         // EmptyString. Only these named atoms set the initial text-like values. Nothing in this
         // method builds a string.
         env.defineVariable(m402.z1443, UpgradeAtomTable.PckExtension).forceAllSolutions();
         env.defineVariable(m402.z1445, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m446, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1447, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m448, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z1449 is bound to the atom UpgradeAtomTable.LocalResourcesFileKey, one of several key
         // atoms stored directly as variable values rather than passed to a function.
         env.defineVariable(m402.z1449, UpgradeAtomTable.LocalResourcesFileKey).forceAllSolutions();
         env.defineVariable(m402.z1451, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m452, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1453, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m454, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // Amid the EmptyString run, z1455 alone starts as FALSE. The pattern of EmptyString
         // definitions is not uniform, so each line must be kept with its own value.
         env.defineVariable(m402.z1455, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m456, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1457, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m458, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1459, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // m460 is the first variable initialized to Globals.TRUE. The others that start TRUE are
         // z1485, m530, z1549, z1657, z1931, z1949, z11015, z11017, m1032 and m1048.
         env.defineVariable(m402.m460, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.z1461, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // m462 receives UpgradeAtomTable.OutKey directly. The next two names, m464 and z1465,
         // start as Compound.nil, the empty list value also used as the argument for the
         // empty-argument apply calls.
         env.defineVariable(m402.m462, UpgradeAtomTable.OutKey).forceAllSolutions();
         env.defineVariable(m402.m464, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1465, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m466, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1467, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m468, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // Compound.nil is used both as a stored initial value (here for z1469) and as the
         // argument list for the function calls. Changing one use does not affect the other.
         env.defineVariable(m402.z1469, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m470, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1471, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m472, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1473, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // m474 is the first variable set to UpgradeAtomTable.ZeroValue. That atom is shared by
         // every variable that uses it, including the run of five starting at z1499.
         env.defineVariable(m402.m474, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.m476, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1477, Globals.FALSE).forceAllSolutions();
         // m478 starts as the empty list between two groups of FALSE flags and m412 results. Its
         // place in the sequence only matters if something reads it during this same method, and
         // nothing here reads m478.
         env.defineVariable(m402.m478, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1479, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m480, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1481, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m482, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1483, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m484 starts FALSE, and the next definition, z1485, starts TRUE. These adjacent opposite
         // defaults are easy to swap by mistake when lines are reordered.
         env.defineVariable(m402.m484, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1485, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.m486, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1487, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m488, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1489, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m490, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z1491, m492, z1493 and m494 alternate between FALSE and the empty list. The two
         // threshold atoms that follow are the only uses of ThresholdLow and ThresholdHigh in this
         // method.
         env.defineVariable(m402.z1491, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m492, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1493, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m494, Globals.FALSE).forceAllSolutions();
         // z1495 and z1497 receive UpgradeAtomTable.ThresholdLow and
         // UpgradeAtomTable.ThresholdHigh as they are. No arithmetic or comparison is done on them
         // here.
         env.defineVariable(m402.z1495, UpgradeAtomTable.ThresholdLow).forceAllSolutions();
         env.defineVariable(m402.z1497, UpgradeAtomTable.ThresholdHigh).forceAllSolutions();
         // Five names in a row (z1499, m500, z1501, m502, z1503) share UpgradeAtomTable.ZeroValue.
         // Two empty-list definitions and a run of m422 results follow.
         env.defineVariable(m402.z1499, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.m500, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.z1501, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.m502, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.z1503, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.m504, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1505, Compound.nil).forceAllSolutions();
         // Four consecutive m422 results, m506 through z1509, each from its own call with an empty
         // argument list.
         env.defineVariable(m402.m506, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1507, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m508, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1509, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m510, Globals.FALSE).forceAllSolutions();
         // z1511 and m512 come from two separate m412 calls. Both names are bound even if m412
         // returns equal values, because each line calls defineVariable for its own name.
         env.defineVariable(m402.z1511, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m512, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1513, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m514, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // z1515 is the only value here produced by m516, applied to a one-element list holding
         // UpgradeAtomTable.EventObjectRefKey. CompoundSlot518 caches that list. On the first call
         // the slot is null, so the ?? builds Compound(EventObjectRefKey, nil), stores it and
         // passes it on. On later calls of initialize the stored list is passed again. Anything
         // that mutates that list would therefore change what later calls pass in.
         env.defineVariable(m402.z1515, env.lookupVariable(m402.m516).apply(UpgradeAtomTable.CompoundSlot518 ?? (UpgradeAtomTable.CompoundSlot518 = new Compound(UpgradeAtomTable.EventObjectRefKey, Compound.nil)), null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1519, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m520, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1521, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m522 starts as the empty list. It sits among m422 and m412 results, so the defaults in
         // this stretch change from line to line.
         env.defineVariable(m402.m522, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1523, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m524, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1525, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m526, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1527, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m528, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1529, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m530 starts TRUE, and z1531 on the next line takes ZeroValue. The block then returns to
         // FALSE flags.
         env.defineVariable(m402.m530, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.z1531, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.m532, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1533, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m534, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1535, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m536, Globals.FALSE).forceAllSolutions();
         // Defaults cluster here: one m422 result, one m412 result, then FALSE, EmptyString and
         // four FALSE flags through m544.
         env.defineVariable(m402.z1537, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m538, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1539, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m540, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1541, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m542, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1543, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m544, Globals.FALSE).forceAllSolutions();
         // z1545 comes from m422, and the three names after it come from m412. Then z1549 starts
         // TRUE before a long FALSE run.
         env.defineVariable(m402.z1545, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m546, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1547, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m548, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1549, Globals.TRUE).forceAllSolutions();
         // Four FALSE flags (m550 to z1553), one EmptyString, then four more FALSE flags (z1555 to
         // m558). Each name is defined once, with no value computed from another variable.
         env.defineVariable(m402.m550, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1551, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m552, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1553, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m554, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1555, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m556, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1557, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m558, Globals.FALSE).forceAllSolutions();
         // From here until the next ZeroValue, the m412 and m422 calls are interleaved with a few
         // FALSE flags. Each call runs in source order, so any side effect of m412 or m422 happens
         // in that order.
         env.defineVariable(m402.z1559, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m560, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1561, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m562, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1563, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m564, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1565, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m566, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1567, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m568, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1569, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m570, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1571, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m572, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1573, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m574, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z1575 takes ZeroValue. Then come EmptyString, the empty list and more EmptyString
         // values for m576 to m580.
         env.defineVariable(m402.z1575, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.m576, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1577, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m578, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1579, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m580, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // Five FALSE flags, z1581 through z1585, followed by an empty-list m586 and an
         // EmptyString z1587.
         env.defineVariable(m402.z1581, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m582, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1583, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m584, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1585, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m586, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1587, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // Six consecutive m422 results, m588 through z1593, each from its own call.
         env.defineVariable(m402.m588, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1589, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m590, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1591, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m592, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1593, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Three empty-list values, m594, z1595 and m596, come before a four-line run of m412
         // results.
         env.defineVariable(m402.m594, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1595, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m596, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1597, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m598, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1599, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m600, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Four m422 results, z1601 through m604, then one FALSE value, one empty list and one
         // FALSE value.
         env.defineVariable(m402.z1601, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m602, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1603, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m604, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1605, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m606, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1607, Globals.FALSE).forceAllSolutions();
         // m608 comes from m422, followed by seven consecutive m412 results, z1609 to z1615.
         env.defineVariable(m402.m608, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1609, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m610, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1611, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m612, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1613, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m614, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1615, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m616, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z1617 is FALSE. m618 through m624 then make the longest unbroken run of m412 calls in
         // this stretch, seven in a row.
         env.defineVariable(m402.z1617, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m618, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1619, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m620, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1621, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m622, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1623, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m624, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Two m422 results, one m412, two m422, one m412. Each call is independent, so this mix
         // can only be reordered if neither function depends on state left by an earlier call.
         env.defineVariable(m402.z1625, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m626, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1627, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m628, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1629, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m630, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Three FALSE flags, then m634 from m412 and z1635 as EmptyString, then five more FALSE
         // flags through m640.
         env.defineVariable(m402.z1631, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m632, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1633, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m634, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1635, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m636, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1637, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m638, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1639, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m640, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1641, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m642 takes UpgradeAtomTable.OneValue, the first use of that atom. It is used again for
         // m814 and as the last element of each argument list in the z1957 definition.
         env.defineVariable(m402.m642, UpgradeAtomTable.OneValue).forceAllSolutions();
         env.defineVariable(m402.z1643, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m644, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1645, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m646, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1647, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m648, Globals.FALSE).forceAllSolutions();
         // z1649 is bound directly to the atom UpgradeAtomTable.HelpFileName. Nothing here reads
         // or checks it.
         env.defineVariable(m402.z1649, UpgradeAtomTable.HelpFileName).forceAllSolutions();
         env.defineVariable(m402.z1651, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m652 takes ZeroValue, placed between an m412 result and an m422 result.
         env.defineVariable(m402.m652, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.z1653, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m654, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1655, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m656, Globals.FALSE).forceAllSolutions();
         // z1657 starts TRUE, surrounded by FALSE flags and m412 results.
         env.defineVariable(m402.z1657, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.m658, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1659, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m660, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1661, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m662, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1663, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Two EmptyString values, two FALSE flags and one m422 result close the run of simple
         // defaults before the search atoms.
         env.defineVariable(m402.m664, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z1665, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m666, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1667, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m668, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Three more PairSearchAtom instances with indexes 1, 2 and 3 follow the index-0 one made
         // for z1403. Each is built with new on every call of initialize, so every call gets fresh
         // instances over the given env and globals rather than reusing earlier ones.
         env.defineVariable(m402.z1669, new PairSearchAtom(1, env, globals)).forceAllSolutions();
         env.defineVariable(m402.m672, new PairSearchAtom(2, env, globals)).forceAllSolutions();
         env.defineVariable(m402.m686, new PairSearchAtom(3, env, globals)).forceAllSolutions();
         // z1691 is the first of three ListSearchAtom instances, with indexes 0, 1 and 2 (the
         // other two are m698 and z1701). Like the PairSearchAtom values, each is constructed on
         // every call over the current env and globals.
         env.defineVariable(m402.z1691, new ListSearchAtom(0, env, globals)).forceAllSolutions();
         env.defineVariable(m402.z1695, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m696, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1697, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m698, new ListSearchAtom(1, env, globals)).forceAllSolutions();
         env.defineVariable(m402.z1701, new ListSearchAtom(2, env, globals)).forceAllSolutions();
         // z1721 is m412 applied to a list of eight m722 results, each from a two-element pair
         // list held in its own static slot. C# evaluates the receiver before its argument, so in
         // a.crossCons(b.crossCons(nil)) the m722 call for a runs before the one for b. The eight
         // m722 calls therefore run top to bottom. The chain ends in Compound.nil, so the list
         // passed to m412 keeps source order. For example, its first element is m722 applied to
         // (MsAdodcLibAdodcName Vb6AdodcName).
         env.defineVariable(m402.z1721, env.lookupVariable(m402.m412).apply(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot1725 ?? (UpgradeAtomTable.CompoundSlot1725 = new Compound(UpgradeAtomTable.MsAdodcLibAdodcName, new Compound(UpgradeAtomTable.Vb6AdodcName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot728 ?? (UpgradeAtomTable.CompoundSlot728 = new Compound(UpgradeAtomTable.MsAdodcLibName, new Compound(UpgradeAtomTable.AdodbNamespaceName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot1731 ?? (UpgradeAtomTable.CompoundSlot1731 = new Compound(UpgradeAtomTable.TabDlgSSTabName, new Compound(UpgradeAtomTable.TabControlTypeName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot734 ?? (UpgradeAtomTable.CompoundSlot734 = new Compound(UpgradeAtomTable.MsBindName, new Compound(UpgradeAtomTable.Vb6MBindingName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot1737 ?? (UpgradeAtomTable.CompoundSlot1737 = new Compound(UpgradeAtomTable.MsBindBindingName, new Compound(UpgradeAtomTable.Vb6DBindingName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot740 ?? (UpgradeAtomTable.CompoundSlot740 = new Compound(UpgradeAtomTable.MsBindBindingCollectionName, new Compound(UpgradeAtomTable.Vb6MBindingCollectionName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot1743 ?? (UpgradeAtomTable.CompoundSlot1743 = new Compound(UpgradeAtomTable.WebClassLibraryWebClassName, new Compound(UpgradeAtomTable.Vb6WebClassName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CompoundSlot746 ?? (UpgradeAtomTable.CompoundSlot746 = new Compound(UpgradeAtomTable.WebClassLibraryWebItemName, new Compound(UpgradeAtomTable.Vb6WebItemName, Compound.nil))), null, globals).crossCons(
            Compound.nil)))))))), null, globals)).forceAllSolutions();
         // z1747 is m412 applied to one cached flat list of thirty-seven atoms built from nested
         // Compound(head, tail) cells. The innermost tail is Compound.nil. For example, new
         // Compound(A, new Compound(B, nil)) is the list (A B). Unlike z1721, the elements are
         // plain atoms, not function results, so the whole argument is built only once and
         // CompoundSlot1785 holds it for every later call.
         env.defineVariable(m402.z1747, env.lookupVariable(m402.m412).apply(UpgradeAtomTable.CompoundSlot1785 ?? (UpgradeAtomTable.CompoundSlot1785 =
            new Compound(UpgradeAtomTable.VbTimerName, new Compound(UpgradeAtomTable.VbMenuName, new Compound(UpgradeAtomTable.TabPageTypeName, new Compound(UpgradeAtomTable.MsDataGridColumnName, new Compound(UpgradeAtomTable.MsDataGridColumnsName,
            new Compound(UpgradeAtomTable.MsComctlImageListName, new Compound(UpgradeAtomTable.ComctlImageListName, new Compound(UpgradeAtomTable.ImageListTypeName, new Compound(UpgradeAtomTable.ListBarImagesCollectionName, new Compound(UpgradeAtomTable.SSActiveTreeViewImagesName,
            new Compound(UpgradeAtomTable.M4TabsName, new Compound(UpgradeAtomTable.MsComctlTabsName, new Compound(UpgradeAtomTable.MsComctlITabsName, new Compound(UpgradeAtomTable.ComctlTabsName, new Compound(UpgradeAtomTable.ComctlITabsName,
            new Compound(UpgradeAtomTable.SSDesignerWidgetsTabsName, new Compound(UpgradeAtomTable.ActiveTabsCollectionName, new Compound(UpgradeAtomTable.MsComctlButtonName, new Compound(UpgradeAtomTable.MsComctlButtonMenuName, new Compound(UpgradeAtomTable.ComctlButtonName,
            new Compound(UpgradeAtomTable.ComctlButtonMenuName, new Compound(UpgradeAtomTable.M4ButtonName, new Compound(UpgradeAtomTable.MsComctlColumnHeaderName, new Compound(UpgradeAtomTable.ComctlColumnHeaderName, new Compound(UpgradeAtomTable.MainMenuName,
            new Compound(UpgradeAtomTable.MsComctlPanelName, new Compound(UpgradeAtomTable.ComctlPanelName, new Compound(UpgradeAtomTable.MsComDlgCommonDialogName, new Compound(UpgradeAtomTable.OpenFileDialogName, new Compound(UpgradeAtomTable.SaveFileDialogName,
            new Compound(UpgradeAtomTable.FontDialogName, new Compound(UpgradeAtomTable.ColorDialogName, new Compound(UpgradeAtomTable.PrintDialogName, new Compound(UpgradeAtomTable.ListBarGroupName, new Compound(UpgradeAtomTable.ListBarListItemName,
            new Compound(UpgradeAtomTable.TrueDbGridColumnName, new Compound(UpgradeAtomTable.TrueDbGridValueItemName, Compound.nil)))))))))))))))))))))))))))))))))))))), null, globals)).forceAllSolutions();
         // m786 goes back to an empty-argument m412 call between two definitions that pass m412
         // non-empty cached lists.
         env.defineVariable(m402.m786, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z1787 passes m412 a cached two-element list, (MsBindBindingCollectionName
         // StdFontTypeName). MsBindBindingCollectionName also appears as the first element of one
         // of the m722 pairs in the z1721 definition, but each use builds its own Compound cell.
         env.defineVariable(m402.z1787, env.lookupVariable(m402.m412).apply(UpgradeAtomTable.CompoundSlot1789 ?? (UpgradeAtomTable.CompoundSlot1789 = new Compound(UpgradeAtomTable.MsBindBindingCollectionName, new Compound(UpgradeAtomTable.StdFontTypeName, Compound.nil))), null, globals)).forceAllSolutions();
         // m790 passes m412 the three-atom list (DataMemberKey DataSourceKey DataFieldKey). The
         // same three atoms appear again, in the same order, as the eighth to tenth elements of
         // the thirteen-atom list for z1795.
         env.defineVariable(m402.m790, env.lookupVariable(m402.m412).apply(UpgradeAtomTable.CompoundSlot794 ?? (UpgradeAtomTable.CompoundSlot794 = new Compound(UpgradeAtomTable.DataMemberKey, new Compound(UpgradeAtomTable.DataSourceKey, new Compound(UpgradeAtomTable.DataFieldKey, Compound.nil)))), null, globals)).forceAllSolutions();
         // z1795 passes m412 a cached thirteen-atom list from HeightKey to ConnectionStringKey.
         // CompoundSlot806 is separate from CompoundSlot794, so the overlapping keys sit in two
         // distinct lists, and changing one list does not change the other.
         env.defineVariable(m402.z1795, env.lookupVariable(m402.m412).apply(UpgradeAtomTable.CompoundSlot806 ?? (UpgradeAtomTable.CompoundSlot806 =
            new Compound(UpgradeAtomTable.HeightKey, new Compound(UpgradeAtomTable.LeftKey, new Compound(UpgradeAtomTable.TabIndexKey, new Compound(UpgradeAtomTable.TopKey, new Compound(UpgradeAtomTable.VisibleKey,
            new Compound(UpgradeAtomTable.WidthKey, new Compound(UpgradeAtomTable.AlignKey, new Compound(UpgradeAtomTable.DataMemberKey, new Compound(UpgradeAtomTable.DataSourceKey, new Compound(UpgradeAtomTable.DataFieldKey,
            new Compound(UpgradeAtomTable.NameKey, new Compound(UpgradeAtomTable.RecordSourceKey, new Compound(UpgradeAtomTable.ConnectionStringKey, Compound.nil)))))))))))))), null, globals)).forceAllSolutions();
         // Three FALSE flags, then one m422 and two m412 results, before the run of ordered
         // constant atoms.
         env.defineVariable(m402.z1807, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m808, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1809, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m810, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1811, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m812, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z1813 through z1827 take ZeroValue, OneValue and then Constant2 to Constant8, in that
         // order. This gives ten names bound to ten atoms in sequence. Reordering these lines only
         // reorders the definitions, because each name still gets the value written on its own
         // line.
         env.defineVariable(m402.z1813, UpgradeAtomTable.ZeroValue).forceAllSolutions();
         env.defineVariable(m402.m814, UpgradeAtomTable.OneValue).forceAllSolutions();
         env.defineVariable(m402.z1815, UpgradeAtomTable.Constant2).forceAllSolutions();
         env.defineVariable(m402.z1817, UpgradeAtomTable.Constant3).forceAllSolutions();
         env.defineVariable(m402.z1819, UpgradeAtomTable.Constant4).forceAllSolutions();
         env.defineVariable(m402.z1821, UpgradeAtomTable.Constant5).forceAllSolutions();
         env.defineVariable(m402.z1823, UpgradeAtomTable.Constant6).forceAllSolutions();
         env.defineVariable(m402.z1825, UpgradeAtomTable.Constant7).forceAllSolutions();
         env.defineVariable(m402.z1827, UpgradeAtomTable.Constant8).forceAllSolutions();
         // Three m412 results, z1829 to z1831, then three FALSE flags and two EmptyString values.
         env.defineVariable(m402.z1829, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m830, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1831, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m832, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1833, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m834, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1835, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.m836, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // z1837 comes from m422 and the next two from m412. Then come three FALSE flags, m840 to
         // m842.
         env.defineVariable(m402.z1837, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m838, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1839, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m840, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1841, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m842, Globals.FALSE).forceAllSolutions();
         // z1843 passes m412 a one-element cached list, (ValidateKey). Its slot, CompoundSlot1845,
         // is filled on the first call just like the other slots.
         env.defineVariable(m402.z1843, env.lookupVariable(m402.m412).apply(UpgradeAtomTable.CompoundSlot1845 ?? (UpgradeAtomTable.CompoundSlot1845 = new Compound(UpgradeAtomTable.ValidateKey, Compound.nil)), null, globals)).forceAllSolutions();
         // m846 and m848 come from m422, with FALSE values between and after them. Then two m412
         // results and an EmptyString follow.
         env.defineVariable(m402.m846, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1847, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m848, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1849, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m850, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1851, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m852, UpgradeAtomTable.EmptyString).forceAllSolutions();
         // Three FALSE flags, then m856 from m412, z1857 as the empty list, and four m412 results
         // through z1861.
         env.defineVariable(m402.z1853, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m854, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1855, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m856, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1857, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m858, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1859, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m860, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1861, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m862 is the last simple default before z1863, the next definition built from function
         // results.
         env.defineVariable(m402.m862, Globals.FALSE).forceAllSolutions();
         // z1863 is m412 applied to a list of five m864 results. Each result comes from a cached
         // two-element list whose second element is a ToolBar name atom, for example
         // (VbCommandButtonName ToolBarCommandButtonName). The m864 calls run top to bottom for
         // the same receiver-first reason as in z1721, and the chain ends in Compound.nil.
         env.defineVariable(m402.z1863, env.lookupVariable(m402.m412).apply(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot1867 ?? (UpgradeAtomTable.CompoundSlot1867 = new Compound(UpgradeAtomTable.VbCommandButtonName, new Compound(UpgradeAtomTable.ToolBarCommandButtonName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot870 ?? (UpgradeAtomTable.CompoundSlot870 = new Compound(UpgradeAtomTable.VbLabelName, new Compound(UpgradeAtomTable.ToolBarLabelName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot1873 ?? (UpgradeAtomTable.CompoundSlot1873 = new Compound(UpgradeAtomTable.VbComboBoxName, new Compound(UpgradeAtomTable.ToolBarComboBoxName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot876 ?? (UpgradeAtomTable.CompoundSlot876 = new Compound(UpgradeAtomTable.VbTextBoxName, new Compound(UpgradeAtomTable.ToolBarTextBoxName, Compound.nil))), null, globals).crossCons(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot1879 ?? (UpgradeAtomTable.CompoundSlot1879 = new Compound(UpgradeAtomTable.MsComctlProgressBarName, new Compound(UpgradeAtomTable.ToolBarProgressBarName, Compound.nil))), null, globals).crossCons(
            Compound.nil))))), null, globals)).forceAllSolutions();
         // m880 passes m412 a cached five-atom list. MsComctlButtonName, M4ButtonName and
         // MsComctlButtonMenuName in it also appear in the z1747 list. The three cells are built
         // separately in each slot, so the two lists share atoms but not list structure.
         env.defineVariable(m402.m880, env.lookupVariable(m402.m412).apply(UpgradeAtomTable.CompoundSlot1883 ?? (UpgradeAtomTable.CompoundSlot1883 = new Compound(UpgradeAtomTable.MsComctlButtonName, new Compound(UpgradeAtomTable.M4ButtonName, new Compound(UpgradeAtomTable.ToolStripDropDownButtonName, new Compound(UpgradeAtomTable.MsComctlButtonMenuName, new Compound(UpgradeAtomTable.ToolStripSeparatorName, Compound.nil)))))), null, globals)).forceAllSolutions();
         // Three empty-argument m412 results, m884 to m886, come before the run of key atoms.
         env.defineVariable(m402.m884, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1885, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m886, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Seven key atoms, from ActiveXToIntrinsicKey to DefIntMappingKey, are bound as they are
         // to z1887 through z1899, each on its own line. No function is applied to them here.
         env.defineVariable(m402.z1887, UpgradeAtomTable.ActiveXToIntrinsicKey).forceAllSolutions();
         env.defineVariable(m402.z1889, UpgradeAtomTable.InheritanceKey).forceAllSolutions();
         env.defineVariable(m402.z1891, UpgradeAtomTable.TypeMapsKey).forceAllSolutions();
         env.defineVariable(m402.z1893, UpgradeAtomTable.DefaultPropertiesKey).forceAllSolutions();
         env.defineVariable(m402.z1895, UpgradeAtomTable.ClassNotSupportedKey).forceAllSolutions();
         env.defineVariable(m402.z1897, UpgradeAtomTable.SpecialConstructorKey).forceAllSolutions();
         env.defineVariable(m402.z1899, UpgradeAtomTable.DefIntMappingKey).forceAllSolutions();
         // z1901 comes from three levels of calls. First, for each of twenty-seven function-name
         // atoms, m904 is called once with an empty argument list and its result r is paired with
         // the name, as in ChrFunctionName.crossCons(r.crossCons(nil)), giving the list
         // (ChrFunctionName r). Next, m722 is applied to that pair. The twenty-seven m722 results
         // are then listed in source order and given to m412. Finally, that m412 result is wrapped
         // as a one-element list and passed to m902.
         env.defineVariable(m402.z1901, env.lookupVariable(m402.m902).apply(env.lookupVariable(m402.m412).apply(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.ChrFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.ChrBFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.ChrWFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.LCaseFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.MidFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.MidBFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.LeftFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.LeftBFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.LTrimFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.RightFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.RightBFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.RTrimFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.SpaceFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.StrConvFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.StringFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.TrimFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.UCaseFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.FormatFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.HexFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.OctFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.StrFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.ErrorFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CurDirFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.DateFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.TimeFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.EnvironFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            env.lookupVariable(m402.m722).apply(UpgradeAtomTable.CommandFunctionName.crossCons(env.lookupVariable(m402.m904).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
            Compound.nil))))))))))))))))))))))))))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
         // z1931 starts TRUE. Then come two empty-list values and three FALSE flags through m936.
         env.defineVariable(m402.z1931, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.m932, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1933, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m934, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1935, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m936, Globals.FALSE).forceAllSolutions();
         // Three m412 results, a FALSE flag, and alternating m422 and m412 results through z1943.
         env.defineVariable(m402.z1937, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m938, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1939, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m940, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1941, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m942, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1943, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // m944 is bound to UpgradeAtomTable.ButtonKey. It is the only key atom stored on its own
         // in this stretch.
         env.defineVariable(m402.m944, UpgradeAtomTable.ButtonKey).forceAllSolutions();
         env.defineVariable(m402.m946, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1947, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m948, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z1949 starts TRUE, followed by three FALSE flags, an m422 result, an empty list and two
         // more FALSE flags.
         env.defineVariable(m402.z1949, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.m950, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1951, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m952, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1953, env.lookupVariable(m402.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m954, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1955, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m956, Globals.FALSE).forceAllSolutions();
         // z1957 is m412 applied to four m864 results. Each comes from a cached six-element list
         // made of a kind atom (VbLineKey for the first, VbShapeKey for the other three), a shape
         // name, ShapeContainerTypeName, ShapeContainerKey, ShapesKey and OneValue. Only the
         // second element tells the three VbShapeKey lists apart: ShapeTypeName, OvalShapeName and
         // RectangleShapeName.
         env.defineVariable(m402.z1957, env.lookupVariable(m402.m412).apply(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot1963 ?? (UpgradeAtomTable.CompoundSlot1963 = new Compound(UpgradeAtomTable.VbLineKey, new Compound(UpgradeAtomTable.LineShapeName, new Compound(UpgradeAtomTable.ShapeContainerTypeName, new Compound(UpgradeAtomTable.ShapeContainerKey, new Compound(UpgradeAtomTable.ShapesKey, new Compound(UpgradeAtomTable.OneValue, Compound.nil))))))), null, globals).crossCons(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot966 ?? (UpgradeAtomTable.CompoundSlot966 = new Compound(UpgradeAtomTable.VbShapeKey, new Compound(UpgradeAtomTable.ShapeTypeName, new Compound(UpgradeAtomTable.ShapeContainerTypeName, new Compound(UpgradeAtomTable.ShapeContainerKey, new Compound(UpgradeAtomTable.ShapesKey, new Compound(UpgradeAtomTable.OneValue, Compound.nil))))))), null, globals).crossCons(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot968 ?? (UpgradeAtomTable.CompoundSlot968 = new Compound(UpgradeAtomTable.VbShapeKey, new Compound(UpgradeAtomTable.OvalShapeName, new Compound(UpgradeAtomTable.ShapeContainerTypeName, new Compound(UpgradeAtomTable.ShapeContainerKey, new Compound(UpgradeAtomTable.ShapesKey, new Compound(UpgradeAtomTable.OneValue, Compound.nil))))))), null, globals).crossCons(
            env.lookupVariable(m402.m864).apply(UpgradeAtomTable.CompoundSlot970 ?? (UpgradeAtomTable.CompoundSlot970 = new Compound(UpgradeAtomTable.VbShapeKey, new Compound(UpgradeAtomTable.RectangleShapeName, new Compound(UpgradeAtomTable.ShapeContainerTypeName, new Compound(UpgradeAtomTable.ShapeContainerKey, new Compound(UpgradeAtomTable.ShapesKey, new Compound(UpgradeAtomTable.OneValue, Compound.nil))))))), null, globals).crossCons(
            Compound.nil)))), null, globals)).forceAllSolutions();
         // Four empty-argument m412 results, z1971 to m974, then one FALSE flag.
         env.defineVariable(m402.z1971, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m972, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1973, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m974, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1975, Globals.FALSE).forceAllSolutions();
         // m976 is the first value produced by applying z1403, the PairSearchAtom defined at the
         // very start, to an empty argument list. It depends on the order of the two definitions.
         // If z1403 were defined after this line, this lookup would run before the name exists.
         env.defineVariable(m402.m976, env.lookupVariable(m402.z1403).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Three empty-list values, then m980 from m412 and three FALSE flags through z1983.
         env.defineVariable(m402.z1977, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m978, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z1979, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.m980, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1981, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m982, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z1983, Globals.FALSE).forceAllSolutions();
         // Twelve consecutive empty-argument m412 results, m984 through z1995, each its own call,
         // followed by the empty-list m996.
         env.defineVariable(m402.m984, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1985, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m986, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1987, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m988, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1989, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m990, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1991, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m992, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1993, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m994, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z1995, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m996, Compound.nil).forceAllSolutions();
         // z1997 passes m412 a cached twelve-atom list from CrystalReportHelperName to
         // AxMdiExtenderStubName. MsComDlgCommonDialogName also appears in the z1747 list, and
         // C1SizerLightName is reused in the m1010 definition. Each slot builds its own cells, so
         // changing one list leaves the others alone.
         env.defineVariable(m402.z1997, env.lookupVariable(m402.m412).apply(UpgradeAtomTable.CompoundSlot11009 ?? (UpgradeAtomTable.CompoundSlot11009 =
            new Compound(UpgradeAtomTable.CrystalReportHelperName, new Compound(UpgradeAtomTable.MsRdcHelperName, new Compound(UpgradeAtomTable.MsComDlgCommonDialogName, new Compound(UpgradeAtomTable.MenuStripTypeName, new Compound(UpgradeAtomTable.ToolTipTypeName,
            new Compound(UpgradeAtomTable.ImagXpressName, new Compound(UpgradeAtomTable.IsisXpressName, new Compound(UpgradeAtomTable.CwArrayHelperName, new Compound(UpgradeAtomTable.CwStatHelperName, new Compound(UpgradeAtomTable.CwDspHelperName,
            new Compound(UpgradeAtomTable.C1SizerLightName, new Compound(UpgradeAtomTable.AxMdiExtenderStubName, Compound.nil))))))))))))), null, globals)).forceAllSolutions();
         // m1010 applies z11011 to the cached one-element list (C1SizerLightName). It wraps that
         // result as the only element of a new list, which is not cached because it holds a
         // computed value, and passes that list to m412. z11011 must already be bound in env,
         // since this method never defines it.
         env.defineVariable(m402.m1010, env.lookupVariable(m402.m412).apply(env.lookupVariable(m402.z11011).apply(UpgradeAtomTable.CompoundSlot1012 ?? (UpgradeAtomTable.CompoundSlot1012 = new Compound(UpgradeAtomTable.C1SizerLightName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
         // z11013 is bound to UpgradeAtomTable.CoClassSuffix. Then come two TRUE values around a
         // FALSE flag (z11015, m1016, z11017).
         env.defineVariable(m402.z11013, UpgradeAtomTable.CoClassSuffix).forceAllSolutions();
         env.defineVariable(m402.z11015, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.m1016, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z11017, Globals.TRUE).forceAllSolutions();
         // A mix of m412 results and FALSE flags runs through m1024, followed by an EmptyString
         // and four m412 results.
         env.defineVariable(m402.m1018, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z11019, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m1020, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z11021, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m1022, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z11023, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m1024, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z11025, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m1026, UpgradeAtomTable.EmptyString).forceAllSolutions();
         env.defineVariable(m402.z11027, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m1028, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z11029, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m1030, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         // z11031 starts FALSE and m1032 starts TRUE. Then z11033 is bound to
         // UpgradeAtomTable.VariableNameTypeReplacementKey.
         env.defineVariable(m402.z11031, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m1032, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.z11033, UpgradeAtomTable.VariableNameTypeReplacementKey).forceAllSolutions();
         env.defineVariable(m402.z11035, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m1036, Globals.FALSE).forceAllSolutions();
         // z11037 through z11045 take UpgradeAtomTable.Code1000 through Code1004 in order, one
         // atom per name. No atom is computed from or checked against another.
         env.defineVariable(m402.z11037, UpgradeAtomTable.Code1000).forceAllSolutions();
         env.defineVariable(m402.z11039, UpgradeAtomTable.Code1001).forceAllSolutions();
         env.defineVariable(m402.z11041, UpgradeAtomTable.Code1002).forceAllSolutions();
         env.defineVariable(m402.z11043, UpgradeAtomTable.Code1003).forceAllSolutions();
         env.defineVariable(m402.z11045, UpgradeAtomTable.Code1004).forceAllSolutions();
         // The last group mixes m412 results, TRUE and FALSE flags and one empty list. Since every
         // name here is defined only once, any of these lines can be moved without changing
         // another name's value, as long as m412 has no order-dependent side effects.
         env.defineVariable(m402.z11047, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m1048, Globals.TRUE).forceAllSolutions();
         env.defineVariable(m402.z11049, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m1050, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.z11051, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.m1052, Compound.nil).forceAllSolutions();
         env.defineVariable(m402.z11053, Globals.FALSE).forceAllSolutions();
         env.defineVariable(m402.m1054, env.lookupVariable(m402.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(m402.z11055, Globals.FALSE).forceAllSolutions();
         // The constant 1 is returned on every completed run. A run that stops early does so by an
         // exception, never by a different return value.
         return 1;
      }
   }
}
