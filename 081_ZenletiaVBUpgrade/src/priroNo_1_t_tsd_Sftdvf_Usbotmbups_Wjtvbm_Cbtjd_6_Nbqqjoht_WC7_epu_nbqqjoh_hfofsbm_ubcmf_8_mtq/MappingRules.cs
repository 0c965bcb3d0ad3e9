/*
 * Builds one long argument list and passes it, headed by the MapsTable value, to the
 * IncludeValuesInTable function. Every item after the table is the result of the environment's
 * ListStar function applied to a two-element list. That list is a CachedLists key atom followed by
 * one of two things: a new closure capturing env and globals, or the result of calling a logging
 * or options function on a one-element argument list that is built once and kept in a CachedLists
 * slot. initialize builds the first 49 items, BuildRuleBody the next 48 and BuildRuleTail the last
 * 2. DefineBuiltins runs before all of this and adds definitions to env.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	/// <summary>
	/// The class declares no fields of its own, so all state it touches lives in env, globals, the
	/// static CachedLists slots or whatever FileBase holds. initialize calls the other three
	/// methods in a fixed order. Calling BuildRuleBody or BuildRuleTail on their own only returns
	/// part of the list and passes nothing to IncludeValuesInTable.
	/// </summary>
	[System.Serializable]
	public class MappingRules:Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Builds the whole list in one pass, hands it over and returns 1. The order is fixed.
		/// DefineBuiltins runs first and its result is forced. Then IncludeValuesInTable and
		/// MapsTable are looked up. Then the items are built in source order, with the last few
		/// built inside the final call together with BuildRuleBody. Nothing here catches
		/// exceptions. If a lookup or an apply throws, the method ends before IncludeValuesInTable
		/// is called, so no partial list is passed on. A later run rebuilds every item but reuses
		/// the argument lists already cached.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// DefineBuiltins runs and its result is forced before anything else. The definitions
			// it adds to env therefore exist before any closure below is created with env. Apart
			// from being forced, the returned value is dropped.
			DefineBuiltins(env,globals).forceAllSolutions();
			// The receiving function is looked up here, once, but called only at the very end
			// after every item has been built. If its binding in env changes while the items are
			// being built, the binding read here is still the one that gets called.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable includeValuesInTable = env.lookupVariable(LispSymbols.IncludeValuesInTable);
			// The MapsTable value is not an item built with ListStar. It becomes the head of the
			// argument list, so IncludeValuesInTable gets it first, followed by the 99 built
			// items.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapsTable = env.lookupVariable(LispSymbols.MapsTable);
			// Each closure item is built the same way. Compound.nil is the empty list.
			// closure.crossCons(nil) gives the one-element list (closure), and key.crossCons of
			// that gives (key closure). ListStar is then applied to that two-element list, with
			// null and globals as the remaining arguments. RelationClosure index 3 is used here as
			// an item value. Indexes 0 and 1 of the same class are instead bound to EvalDepthFirst
			// in DefineBuiltins.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule1 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232444).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RelationClosure(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// RuleClosure indexes 0 to 3 appear at rule2, rule3, rule4 and rule5, in that order.
			// The integer is what tells instances of one class apart. No class-and-index pair is
			// created twice anywhere in these methods.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule2 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232460).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// ListStar is looked up again for every item rather than being kept in one local. Each
			// item therefore uses the binding that is current when its own lookup runs.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar1 = env.lookupVariable(LispSymbols.ListStar);
			// The key is a StringAtom read straight from CachedLists, with no null check. This
			// slot must already be filled when initialize runs, otherwise the crossCons call on it
			// below fails.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key1 = CachedLists.m232488;
			// LogWasNotUpgradedFunc produces the value for 46 of the 51 value items across the
			// three methods. The other five are all in BuildRuleBody. They use
			// LogFieldNotSupportedInWfcFunc, StandardFieldOptions twice, MapPropertyChanged and
			// StandardSubOptions.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction1 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			// The argument list is read from its cache slot first. Any non-null value is used as
			// it stands, whether an earlier run of initialize stored it or other code writing the
			// same slot did.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs1 = CachedLists.m232490;
			// Casting to object makes this a reference comparison, so any equality operator on
			// Compound is bypassed. Only a slot that really holds null triggers a rebuild.
			if (((object)logArgs1 == null))
			{
				// The list is Compound(atom, nil), a one-element list holding the atom from the
				// neighbouring slot. It is the entire argument list of the logging call below. The
				// atom is read only while the cache slot is still null. Once the slot is filled,
				// later changes to the atom's slot no longer reach this call.
				logArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232489, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				// Storing the list back means later runs skip construction and pass the very same
				// Compound object. Any code that keeps or compares these argument lists sees one
				// shared instance.
				CachedLists.m232490 = logArgs1;
			}
			// The logging function is applied inside this expression before ListStar, during table
			// construction. Its result becomes the second element of (key result). The function
			// therefore runs once per item on every run of initialize, not when the item is later
			// read. If it throws, the build stops here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry1 = listStar1.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key1).crossCons(logFunction1.apply(logArgs1,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// rule3 is built between entry1 and entry2. The final list keeps that interleaving:
			// items appear in the order of these locals in the closing call, not grouped by kind.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule3 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232491).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar2 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key2 = CachedLists.z1232519;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction2 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			// This follows the same pattern as entry1 with other slots: key in one slot, argument
			// atom in the next, cached list after that. The slot prefixes alternate between m and
			// z1 from item to item. A new item must use exact slot names, and the read and the
			// write-back must name the same slot. Otherwise the cache would be filled but never
			// found.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs2 = CachedLists.z1232521;
			if (((object)logArgs2 == null))
			{
				logArgs2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232520, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232521 = logArgs2;
			}
			// entry2 is its own list item even though it calls the same function as entry1. The
			// function is called once for each item, with that item's own argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry2 = listStar2.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key2).crossCons(logFunction2.apply(logArgs2,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar3 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key3 = CachedLists.m232522;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction3 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs3 = CachedLists.m232524;
			if (((object)logArgs3 == null))
			{
				logArgs3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232523, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232524 = logArgs3;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry3 = listStar3.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key3).crossCons(logFunction3.apply(logArgs3,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar4 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key4 = CachedLists.z1232525;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction4 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs4 = CachedLists.z1232527;
			if (((object)logArgs4 == null))
			{
				logArgs4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232526, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232527 = logArgs4;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry4 = listStar4.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key4).crossCons(logFunction4.apply(logArgs4,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// RuleClosure index 2 comes after four value items. Every closure item holds an
			// instance created on this run, so running initialize again creates fresh closures
			// rather than reusing these.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule4 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232528).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar5 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key5 = CachedLists.z1232549;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction5 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs5 = CachedLists.z1232551;
			if (((object)logArgs5 == null))
			{
				logArgs5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232550, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232551 = logArgs5;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry5 = listStar5.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key5).crossCons(logFunction5.apply(logArgs5,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// rule5 closes the RuleClosure group with index 3. The next closure item, rule6,
			// switches to RuleClosure2 and starts again at index 0.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule5 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232552).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar6 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key6 = CachedLists.m232586;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction6 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs6 = CachedLists.m232588;
			if (((object)logArgs6 == null))
			{
				logArgs6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232587, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232588 = logArgs6;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry6 = listStar6.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key6).crossCons(logFunction6.apply(logArgs6,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar7 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key7 = CachedLists.z1232589;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction7 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs7 = CachedLists.z1232591;
			if (((object)logArgs7 == null))
			{
				logArgs7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232590, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232591 = logArgs7;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry7 = listStar7.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key7).crossCons(logFunction7.apply(logArgs7,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// RuleClosure2 indexes 0 to 3 are spread over rule6 to rule9, each separated by one or
			// two value items. That spacing carries through unchanged into the argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule6 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232592).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure2(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar8 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key8 = CachedLists.m232600;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction8 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs8 = CachedLists.m232602;
			if (((object)logArgs8 == null))
			{
				logArgs8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232601, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232602 = logArgs8;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry8 = listStar8.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key8).crossCons(logFunction8.apply(logArgs8,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule7 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232603).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure2(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar9 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key9 = CachedLists.m232664;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction9 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs9 = CachedLists.m232666;
			if (((object)logArgs9 == null))
			{
				logArgs9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232665, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232666 = logArgs9;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry9 = listStar9.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key9).crossCons(logFunction9.apply(logArgs9,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar10 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key10 = CachedLists.z1232667;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction10 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs10 = CachedLists.z1232669;
			if (((object)logArgs10 == null))
			{
				logArgs10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232668, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232669 = logArgs10;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry10 = listStar10.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key10).crossCons(logFunction10.apply(logArgs10,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule8 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232670).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure2(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar11 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key11 = CachedLists.m232690;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction11 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs11 = CachedLists.m232692;
			if (((object)logArgs11 == null))
			{
				logArgs11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232691, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232692 = logArgs11;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry11 = listStar11.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key11).crossCons(logFunction11.apply(logArgs11,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar12 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key12 = CachedLists.z1232693;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction12 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs12 = CachedLists.z1232695;
			if (((object)logArgs12 == null))
			{
				logArgs12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232694, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232695 = logArgs12;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry12 = listStar12.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key12).crossCons(logFunction12.apply(logArgs12,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule9 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232696).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure2(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// RuleClosure3 indexes 0 to 3 are four closure items in a row, with no value item
			// between them. In the final list they sit between rule9 and entry13, in this order.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule10 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232712).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule11 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232743).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule12 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232755).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule13 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232770).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// entry13 to entry22 are ten consecutive value items. All of them call
			// LogWasNotUpgradedFunc, each with its own cached one-element argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar13 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key13 = CachedLists.z1232787;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction13 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs13 = CachedLists.z1232789;
			if (((object)logArgs13 == null))
			{
				logArgs13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232788, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232789 = logArgs13;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry13 = listStar13.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key13).crossCons(logFunction13.apply(logArgs13,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar14 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key14 = CachedLists.m232790;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction14 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs14 = CachedLists.m232792;
			if (((object)logArgs14 == null))
			{
				logArgs14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232791, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232792 = logArgs14;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry14 = listStar14.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key14).crossCons(logFunction14.apply(logArgs14,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar15 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key15 = CachedLists.z1232793;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction15 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs15 = CachedLists.z1232795;
			if (((object)logArgs15 == null))
			{
				logArgs15 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232794, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232795 = logArgs15;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry15 = listStar15.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key15).crossCons(logFunction15.apply(logArgs15,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar16 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key16 = CachedLists.m232796;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction16 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs16 = CachedLists.m232798;
			if (((object)logArgs16 == null))
			{
				logArgs16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232797, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232798 = logArgs16;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry16 = listStar16.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key16).crossCons(logFunction16.apply(logArgs16,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar17 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key17 = CachedLists.z1232799;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction17 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs17 = CachedLists.z1232801;
			if (((object)logArgs17 == null))
			{
				logArgs17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232800, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232801 = logArgs17;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry17 = listStar17.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key17).crossCons(logFunction17.apply(logArgs17,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar18 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key18 = CachedLists.m232802;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction18 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs18 = CachedLists.m232804;
			if (((object)logArgs18 == null))
			{
				logArgs18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232803, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232804 = logArgs18;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry18 = listStar18.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key18).crossCons(logFunction18.apply(logArgs18,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar19 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key19 = CachedLists.z1232805;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction19 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs19 = CachedLists.z1232807;
			if (((object)logArgs19 == null))
			{
				logArgs19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232806, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232807 = logArgs19;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry19 = listStar19.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key19).crossCons(logFunction19.apply(logArgs19,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar20 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key20 = CachedLists.m232808;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction20 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs20 = CachedLists.m232810;
			if (((object)logArgs20 == null))
			{
				logArgs20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232809, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232810 = logArgs20;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry20 = listStar20.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key20).crossCons(logFunction20.apply(logArgs20,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar21 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key21 = CachedLists.z1232811;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction21 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs21 = CachedLists.z1232813;
			if (((object)logArgs21 == null))
			{
				logArgs21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232812, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232813 = logArgs21;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry21 = listStar21.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key21).crossCons(logFunction21.apply(logArgs21,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar22 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key22 = CachedLists.m232814;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction22 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs22 = CachedLists.m232816;
			if (((object)logArgs22 == null))
			{
				logArgs22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232815, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232816 = logArgs22;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry22 = listStar22.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key22).crossCons(logFunction22.apply(logArgs22,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// PredicateClosure index 0 comes right after those ten items. Indexes 1 to 3 follow
			// after four more value items, at rule15 to rule17.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule14 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232817).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new PredicateClosure(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar23 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key23 = CachedLists.z1232837;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction23 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs23 = CachedLists.z1232839;
			if (((object)logArgs23 == null))
			{
				logArgs23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232838, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232839 = logArgs23;
			}
			// entry23 to entry26 are four LogWasNotUpgradedFunc items that separate
			// PredicateClosure 0 from PredicateClosure 1.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry23 = listStar23.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key23).crossCons(logFunction23.apply(logArgs23,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar24 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key24 = CachedLists.m232840;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction24 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs24 = CachedLists.m232842;
			if (((object)logArgs24 == null))
			{
				logArgs24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232841, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232842 = logArgs24;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry24 = listStar24.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key24).crossCons(logFunction24.apply(logArgs24,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar25 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key25 = CachedLists.z1232843;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction25 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs25 = CachedLists.z1232845;
			if (((object)logArgs25 == null))
			{
				logArgs25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232844, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232845 = logArgs25;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry25 = listStar25.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key25).crossCons(logFunction25.apply(logArgs25,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar26 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key26 = CachedLists.m232846;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction26 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs26 = CachedLists.m232848;
			if (((object)logArgs26 == null))
			{
				logArgs26 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232847, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232848 = logArgs26;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry26 = listStar26.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key26).crossCons(logFunction26.apply(logArgs26,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// PredicateClosure 1 to 3 and QueryClosure 0 to 2 form six closure items in a row,
			// rule15 to rule20. This is the longest such run in initialize.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule15 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232849).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new PredicateClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule16 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232903).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new PredicateClosure(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule17 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232923).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new PredicateClosure(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// QueryClosure indexes 0 to 2 are built here. Index 3 is built later, inside the final
			// call, after the last value item of this method.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule18 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1232945).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule19 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m232982).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule20 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233002).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// Only the parts of entry27 are resolved here: ListStar, the key, the function and the
			// cached list. The item itself is built inside the final call, just before the
			// QueryClosure 3 and ExpressionClosure 0 items.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar27 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key27 = CachedLists.m233022;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction27 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs27 = CachedLists.m233024;
			// The cache for entry27's argument list is settled before the final call. The closing
			// expression then only uses locals that are already resolved for this item.
			if (((object)logArgs27 == null))
			{
				logArgs27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233023, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233024 = logArgs27;
			}
			// C# evaluates each receiver before its argument. So the entry27 item, then the
			// QueryClosure 3 and ExpressionClosure 0 items, then BuildRuleBody (which calls
			// BuildRuleTail last) all run before any crossCons here. The crossCons calls then run
			// from the innermost outward, each prepending a local, so MapsTable ends up at the
			// head. The count is 1 table value, plus 49 items built here, plus 48 from
			// BuildRuleBody and 2 from BuildRuleTail, which gives 100 arguments. The result is
			// forced before 1 is returned.
			includeValuesInTable.apply(mapsTable.crossCons(rule1.crossCons(rule2.crossCons(entry1.crossCons(rule3.crossCons(entry2.crossCons(entry3.crossCons(entry4.crossCons(rule4.crossCons(entry5.crossCons(rule5.crossCons(entry6.crossCons(entry7.crossCons(rule6.crossCons(entry8.crossCons(rule7.crossCons(entry9.crossCons(entry10.crossCons(rule8.crossCons(entry11.crossCons(entry12.crossCons(rule9.crossCons(rule10.crossCons(rule11.crossCons(rule12.crossCons(rule13.crossCons(entry13.crossCons(entry14.crossCons(entry15.crossCons(entry16.crossCons(entry17.crossCons(entry18.crossCons(entry19.crossCons(entry20.crossCons(entry21.crossCons(entry22.crossCons(rule14.crossCons(entry23.crossCons(entry24.crossCons(entry25.crossCons(entry26.crossCons(rule15.crossCons(rule16.crossCons(rule17.crossCons(rule18.crossCons(rule19.crossCons(rule20.crossCons(listStar27.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key27).crossCons(logFunction27.apply(logArgs27,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233025).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233049).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ExpressionClosure(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(BuildRuleBody(env,globals))))))))))))))))))))))))))))))))))))))))))))))))))),null,globals).forceAllSolutions();
			// The constant 1 is returned on every path that reaches this point. It signals only
			// that the body ran to completion; failures show up as exceptions from the calls
			// above.
			return 1;
		}
		/// <summary>
		/// Builds the 48 items that follow ExpressionClosure 0 in initialize's list, using the same
		/// two shapes, and returns them chained in front of BuildRuleTail's result. It is called
		/// from inside initialize's final expression, after all of initialize's own items exist, so
		/// its logging calls and closure constructions run later than those. The return value is a
		/// list, not a single item. It has to be used as the tail argument of crossCons so that it
		/// extends the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The lookup sequence is the same as in initialize. ListStar, the key, the logging
			// function and the cached argument list are all resolved before the item is built, and
			// the list slot is filled on first use.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar1 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key1 = CachedLists.z1233065;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction1 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs1 = CachedLists.z1233067;
			if (((object)logArgs1 == null))
			{
				logArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233066, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233067 = logArgs1;
			}
			// entry1 and entry2 come before any closure item. This method's part of the list
			// therefore starts with two value items, directly after initialize's ExpressionClosure
			// 0 item.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry1 = listStar1.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key1).crossCons(logFunction1.apply(logArgs1,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar2 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key2 = CachedLists.m233068;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction2 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs2 = CachedLists.m233070;
			if (((object)logArgs2 == null))
			{
				logArgs2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233069, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233070 = logArgs2;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry2 = listStar2.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key2).crossCons(logFunction2.apply(logArgs2,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// ExpressionClosure numbering continues from initialize. Index 0 is built there, and
			// indexes 1 to 3 here at rule1, rule2 and rule3.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule1 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233071).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ExpressionClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule2 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233080).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ExpressionClosure(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar3 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key3 = CachedLists.m233104;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction3 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs3 = CachedLists.m233106;
			if (((object)logArgs3 == null))
			{
				logArgs3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233105, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233106 = logArgs3;
			}
			// entry3 sits between ExpressionClosure 2 and 3, keeping those two closure items apart
			// in the list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry3 = listStar3.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key3).crossCons(logFunction3.apply(logArgs3,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule3 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233107).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ExpressionClosure(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar4 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key4 = CachedLists.z1233119;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction4 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs4 = CachedLists.z1233121;
			if (((object)logArgs4 == null))
			{
				logArgs4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233120, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233121 = logArgs4;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry4 = listStar4.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key4).crossCons(logFunction4.apply(logArgs4,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar5 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key5 = CachedLists.m233174;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction5 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs5 = CachedLists.m233176;
			if (((object)logArgs5 == null))
			{
				logArgs5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233175, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233176 = logArgs5;
			}
			// entry4, entry5 and entry6 form a run of three value items before the first
			// RuleClosure4 item.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry5 = listStar5.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key5).crossCons(logFunction5.apply(logArgs5,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar6 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key6 = CachedLists.z1233177;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction6 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs6 = CachedLists.z1233179;
			if (((object)logArgs6 == null))
			{
				logArgs6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233178, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233179 = logArgs6;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry6 = listStar6.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key6).crossCons(logFunction6.apply(logArgs6,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// RuleClosure4 indexes 0 to 3 sit at rule6 to rule9. The local names are labels only;
			// the position of each item comes from the return expression.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule6 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233337).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure4(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar7 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key7 = CachedLists.m233352;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction7 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs7 = CachedLists.m233354;
			if (((object)logArgs7 == null))
			{
				logArgs7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233353, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233354 = logArgs7;
			}
			// entry7, entry8 and entry9 come before RuleClosure4 index 1. entry9 differs from its
			// neighbours only in the function looked up for it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry7 = listStar7.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key7).crossCons(logFunction7.apply(logArgs7,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar8 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key8 = CachedLists.z1233355;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction8 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs8 = CachedLists.z1233357;
			if (((object)logArgs8 == null))
			{
				logArgs8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233356, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233357 = logArgs8;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry8 = listStar8.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key8).crossCons(logFunction8.apply(logArgs8,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar9 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key9 = CachedLists.m233358;
			// This item's value comes from LogFieldNotSupportedInWfcFunc rather than
			// LogWasNotUpgradedFunc. It still goes through the same kind of locals and is built
			// the same way, so switching the function means changing only this lookup.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction9 = env.lookupVariable(LispSymbols.LogFieldNotSupportedInWfcFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs9 = CachedLists.z1233361;
			if (((object)logArgs9 == null))
			{
				logArgs9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233360, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233361 = logArgs9;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry9 = listStar9.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key9).crossCons(logFunction9.apply(logArgs9,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule7 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233362).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure4(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar10 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key10 = CachedLists.z1233391;
			// StandardFieldOptions supplies this value. Its argument list uses slot m232952, which
			// is not next to this item's key slot. The same rule applies as for every slot:
			// whichever code first finds it null builds it from z1232951, and everyone after that
			// gets that list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction10 = env.lookupVariable(LispSymbols.StandardFieldOptions);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs10 = CachedLists.m232952;
			if (((object)logArgs10 == null))
			{
				// The atom z1232951 is used only while m232952 is still null. After the slot has
				// been filled once, changes to that atom do not reach this StandardFieldOptions
				// call.
				logArgs10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232951, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232952 = logArgs10;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry10 = listStar10.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key10).crossCons(logFunction10.apply(logArgs10,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar11 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key11 = CachedLists.m233392;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction11 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs11 = CachedLists.m233394;
			if (((object)logArgs11 == null))
			{
				logArgs11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233393, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233394 = logArgs11;
			}
			// entry11 to entry15 are five consecutive LogWasNotUpgradedFunc items. They sit
			// between the StandardFieldOptions item entry10 and RuleClosure4 index 2.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry11 = listStar11.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key11).crossCons(logFunction11.apply(logArgs11,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar12 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key12 = CachedLists.z1233395;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction12 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs12 = CachedLists.z1233397;
			if (((object)logArgs12 == null))
			{
				logArgs12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233396, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233397 = logArgs12;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry12 = listStar12.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key12).crossCons(logFunction12.apply(logArgs12,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar13 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key13 = CachedLists.m233398;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction13 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs13 = CachedLists.m233400;
			if (((object)logArgs13 == null))
			{
				logArgs13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233399, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233400 = logArgs13;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry13 = listStar13.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key13).crossCons(logFunction13.apply(logArgs13,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar14 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key14 = CachedLists.z1233401;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction14 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs14 = CachedLists.z1233403;
			if (((object)logArgs14 == null))
			{
				logArgs14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233402, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233403 = logArgs14;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry14 = listStar14.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key14).crossCons(logFunction14.apply(logArgs14,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar15 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key15 = CachedLists.m233404;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction15 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs15 = CachedLists.m233406;
			if (((object)logArgs15 == null))
			{
				logArgs15 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233405, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233406 = logArgs15;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry15 = listStar15.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key15).crossCons(logFunction15.apply(logArgs15,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// RuleClosure4 indexes 2 and 3 are adjacent, and the second StandardFieldOptions item
			// follows right after them.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule8 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233407).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure4(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule9 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233425).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure4(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar16 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key16 = CachedLists.m233436;
			// This is the second StandardFieldOptions item. Its argument list uses slot m232752,
			// built from z1232747 when empty, so the two StandardFieldOptions calls get different
			// cached argument lists.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction16 = env.lookupVariable(LispSymbols.StandardFieldOptions);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs16 = CachedLists.m232752;
			if (((object)logArgs16 == null))
			{
				logArgs16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1232747, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m232752 = logArgs16;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry16 = listStar16.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key16).crossCons(logFunction16.apply(logArgs16,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// QueryClosure2 indexes 0 to 3 appear at rule10, rule11, rule12 and rule13. rule10 and
			// rule11 are adjacent; rule12 and rule13 each follow value items.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule10 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233437).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure2(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule11 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233455).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure2(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar17 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key17 = CachedLists.z1233495;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction17 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs17 = CachedLists.z1233497;
			if (((object)logArgs17 == null))
			{
				logArgs17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233496, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233497 = logArgs17;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry17 = listStar17.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key17).crossCons(logFunction17.apply(logArgs17,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule12 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233498).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure2(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// This is the only value item with no cached argument list. MapPropertyChanged is
			// applied to the empty list Compound.nil, so it is called with no arguments, and its
			// result becomes the second element of (key result). The ListStar lookup here is
			// inline rather than kept in a local.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry18 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233525).crossCons(env.lookupVariable(LispSymbols.MapPropertyChanged).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar19 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key19 = CachedLists.z1233527;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction19 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs19 = CachedLists.z1233529;
			if (((object)logArgs19 == null))
			{
				logArgs19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233528, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233529 = logArgs19;
			}
			// entry18 and entry19 lie between QueryClosure2 2 and 3, so the MapPropertyChanged
			// item is the first of the two value items there.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry19 = listStar19.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key19).crossCons(logFunction19.apply(logArgs19,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule13 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233530).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new QueryClosure2(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar20 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key20 = CachedLists.z1233557;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction20 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs20 = CachedLists.z1233559;
			if (((object)logArgs20 == null))
			{
				logArgs20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233558, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233559 = logArgs20;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry20 = listStar20.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key20).crossCons(logFunction20.apply(logArgs20,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar21 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key21 = CachedLists.m233560;
			// StandardSubOptions supplies this value. Its argument list uses slot z1232687, built
			// from m232686 when empty. Like the StandardFieldOptions slots, this slot is not next
			// to the item's key slot.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction21 = env.lookupVariable(LispSymbols.StandardSubOptions);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs21 = CachedLists.z1232687;
			if (((object)logArgs21 == null))
			{
				logArgs21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m232686, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1232687 = logArgs21;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry21 = listStar21.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key21).crossCons(logFunction21.apply(logArgs21,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// EleventhSlotGoal is created with indexes 0, 1 and 4 only. The three items are back
			// to back and are followed directly by StreamClosure2 index 0.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule14 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233562).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new EleventhSlotGoal(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule15 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233580).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new EleventhSlotGoal(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule16 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233635).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new EleventhSlotGoal(4, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// StreamClosure2 indexes 0 to 3 are arranged as index 0, then one value item, then
			// indexes 1 to 3 in a row.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule17 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233658).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new StreamClosure2(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar22 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key22 = CachedLists.z1233679;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction22 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs22 = CachedLists.z1233681;
			if (((object)logArgs22 == null))
			{
				logArgs22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233680, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233681 = logArgs22;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable entry22 = listStar22.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key22).crossCons(logFunction22.apply(logArgs22,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// From StreamClosure2 1 through TemplateClosure 1 there are nine closure items with no
			// value item between any of them.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule18 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233682).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new StreamClosure2(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule19 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233703).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new StreamClosure2(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule20 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233725).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new StreamClosure2(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// AmbSpecialFormClosure appears with indexes 0, 1, 2 and 5, as four items in a row,
			// followed directly by the TemplateClosure items.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule21 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233733).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AmbSpecialFormClosure(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule22 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233738).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AmbSpecialFormClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule23 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233755).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AmbSpecialFormClosure(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule24 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233808).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AmbSpecialFormClosure(5, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// The four TemplateClosure instances span two methods. Indexes 0 and 1 are built here,
			// index 2 inside the return expression after entry23, and index 3 in BuildRuleTail.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule25 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233815).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new TemplateClosure(0, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule26 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233832).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new TemplateClosure(1, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// Only entry23's parts are prepared here. The item itself is built inside the return
			// expression, the same way entry27 is in initialize.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar23 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key23 = CachedLists.m233848;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction23 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs23 = CachedLists.m233850;
			if (((object)logArgs23 == null))
			{
				logArgs23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.z1233849, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.m233850 = logArgs23;
			}
			// entry23, the TemplateClosure 2 item and then BuildRuleTail are all evaluated before
			// any crossCons runs. The crossCons calls then prepend the locals from innermost to
			// outermost, so the result starts with entry1 and ends with BuildRuleTail's two items.
			// The count is 23 value items plus 25 closure items, which makes 48 before the tail.
			return entry1.crossCons(entry2.crossCons(rule1.crossCons(rule2.crossCons(entry3.crossCons(rule3.crossCons(entry4.crossCons(entry5.crossCons(entry6.crossCons(rule6.crossCons(entry7.crossCons(entry8.crossCons(entry9.crossCons(rule7.crossCons(entry10.crossCons(entry11.crossCons(entry12.crossCons(entry13.crossCons(entry14.crossCons(entry15.crossCons(rule8.crossCons(rule9.crossCons(entry16.crossCons(rule10.crossCons(rule11.crossCons(entry17.crossCons(rule12.crossCons(entry18.crossCons(entry19.crossCons(rule13.crossCons(entry20.crossCons(entry21.crossCons(rule14.crossCons(rule15.crossCons(rule16.crossCons(rule17.crossCons(entry22.crossCons(rule18.crossCons(rule19.crossCons(rule20.crossCons(rule21.crossCons(rule22.crossCons(rule23.crossCons(rule24.crossCons(rule25.crossCons(rule26.crossCons(listStar23.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key23).crossCons(logFunction23.apply(logArgs23,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1233851).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new TemplateClosure(2, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(BuildRuleTail(env,globals)))))))))))))))))))))))))))))))))))))))))))))))));
		}
		/// <summary>
		/// Builds the last two items of the argument list: TemplateClosure 3 and one
		/// LogWasNotUpgradedFunc item. It is the only method that supplies the terminating empty
		/// list. It is the last item builder to run, because BuildRuleBody calls it from the
		/// innermost position of its return expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Unlike in the other methods, the closure item here is built before the value item's
			// parts are looked up. The TemplateClosure 3 instance therefore exists before the
			// logging call runs.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule1 = env.lookupVariable(LispSymbols.ListStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.m233884).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new TemplateClosure(3, env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listStar1 = env.lookupVariable(LispSymbols.ListStar);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom key1 = CachedLists.z1233903;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction1 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs1 = CachedLists.z1233905;
			// The list is filled lazily as elsewhere, using slot z1233905 for the list and m233904
			// for its atom. The key in z1233903 is read without a null check.
			if (((object)logArgs1 == null))
			{
				logArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.m233904, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedLists.z1233905 = logArgs1;
			}
			// Returns the two-element list (rule1 entry) ending in Compound.nil. The lists in
			// BuildRuleBody and initialize are built on top of this one, so this is the one place
			// where the argument list is terminated. If this stopped ending in nil, the shape of
			// the whole list passed to IncludeValuesInTable would change.
			return rule1.crossCons(listStar1.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)key1).crossCons(logFunction1.apply(logArgs1,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		}
		/// <summary>
		/// Prepares env before the list is built and returns the result of applying the Segment
		/// function to no arguments; initialize forces that result. Two symbols are defined:
		/// DeffIdentation is bound to a cached atom, and EvalDepthFirst is bound twice to new
		/// RelationClosure instances. The rest of the body forces the shared empty list. Those
		/// statements pass neither env nor globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBuiltins(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forcing Compound.nil happens 46 times before the first definition and 7 more times
			// further down: once between the definitions and six times after. No result is kept
			// from any of them, so forceAllSolutions on the empty list is all these statements do.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			// DeffIdentation is defined with the value of slot z1232411, passed without a null
			// check. The defineVariable result is forced right away.
			env.defineVariable(LispSymbols.DeffIdentation, CachedLists.z1232411).forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			// EvalDepthFirst is bound to RelationClosure index 0 and then, by the next statement,
			// to index 1 under the same symbol. The second call runs later, and defineVariable
			// decides what defining a name twice does. RelationClosure index 3 is created
			// separately in initialize, as an item value rather than a definition.
			env.defineVariable(LispSymbols.EvalDepthFirst, new RelationClosure(0, env, globals)).forceAllSolutions();
			// Each defineVariable result is forced as soon as it is produced, rather than being
			// returned, just as initialize forces this method's own result.
			env.defineVariable(LispSymbols.EvalDepthFirst, new RelationClosure(1, env, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			// Segment is looked up only after the definitions above and is applied to
			// Compound.nil, the empty argument list. Its result is returned without being forced
			// here; initialize forces it in its first statement.
			return env.lookupVariable(LispSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
	}
}
