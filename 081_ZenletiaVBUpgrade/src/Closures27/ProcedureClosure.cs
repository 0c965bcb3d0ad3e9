/*
 * Builds a small interpreted type at run time: RecordConstructor2 registers itself in an
 * environment, its execbody installs two ProcedureClosure instances as methods, and its match
 * binds the parts of a three-element list that starts with the Items name. ProcedureClosure.apply
 * dispatches on closureid. Id 0 accepts only an empty argument list and returns a shared atom. Id
 * 1 binds two arguments and assembles nested calls from functions looked up in the environment,
 * some of which read the symbols that match binds. When no body accepts the input, apply falls
 * back to returning the empty stream, returning exp itself, or throwing, depending on what exp is.
 */
namespace Zenletia.VBUpgrade.Closures27
{
    using System;
    /// <summary>
    /// One closure class serves two method bodies; closureid, fixed at construction, picks which
    /// body apply runs, and every body resolves its helpers by symbol through the closure's
    /// environment on each call.
    /// </summary>
    [System.Serializable]
    public  class ProcedureClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
	/// <summary>
	/// Pattern for the id 1 method: succeeds only for exactly two arguments. For (x y) it returns a
	/// frame binding m124494 to x and m124524 to y; for (x) or (x y z) it returns the empty stream,
	/// which apply treats as "no match".
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		 // addBinding returns the extended frame, so each result is assigned back into frame
		 // rather than relying on mutation.
		 Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		bool lengthMatches = exp.Length() == 2;
		if (lengthMatches) 
		{
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124494,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124524,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			return frame;
		} 
		else 
		{
			// apply compares the result against theEmptyStream with ==, so the failure value must
			// be this exact shared instance.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body of the id 1 method, run in an environment extended with BindArguments' frame. Before
	/// branching it defines z1124709 and m124788. These calls run for their effect, and
	/// forceAllSolutions evaluates each stream eagerly. z1124709 gets m124522 applied to
	/// TempPrefixName and a value derived from m124786. m124786 is first replaced by z1124787
	/// applied to its old value and OneAtom, so every call changes that shared variable. m124788 is
	/// set to MinusOneAtom.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable(Symbols.z1124709,env.lookupVariable(Symbols.m124522).apply(( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.TempPrefixName ).crossCons(env.lookupVariable(Symbols.z1124785).apply(env.setVariable(Symbols.m124786,env.lookupVariable(Symbols.z1124787).apply(env.lookupVariable(Symbols.m124786).crossCons(( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.OneAtom ).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals)).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals))).forceAllSolutions();
		( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )env.defineVariable(Symbols.m124788,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )FormPropertyAtoms.MinusOneAtom)).forceAllSolutions();
		// Receives the result of exactly one of the three branches below and is returned
		// unchanged.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable p;
		// A branch is taken when m124814, applied to a one-element list, yields a head other than
		// Globals.FALSE. The first test uses z1124779 and the second uses m124778, the two symbols
		// RecordConstructor2.match binds.
		if (env.lookupVariable(Symbols.m124814).apply(env.lookupVariable(Symbols.z1124779).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
		// First branch: z1124531 called with an empty argument list; its result is the whole
		// answer.
		p = env.lookupVariable(Symbols.z1124531).apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
		}
		else if (env.lookupVariable(Symbols.m124814).apply(env.lookupVariable(Symbols.m124778).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
	// Second branch: assembles nested calls from looked-up functions. combineFn and combineInnerFn
	// are two lookups of the same symbol m124650, so both steps use the same function.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFn = env.lookupVariable(Symbols.m124648);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFn = env.lookupVariable(Symbols.m124798);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable combineFn = env.lookupVariable(Symbols.m124650);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable combineInnerFn = env.lookupVariable(Symbols.m124650);
	// targetValue is m124540 applied to the second argument that BindArguments bound under
	// m124524.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetValue = env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124524).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemsQuoteFn = env.lookupVariable(Symbols.z1124651);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemsArgs;
	// The one-element argument list holding ItemsName is built on first use and stored in a static
	// field. Later calls, including those from EvaluateAlternative, reuse that same Compound
	// instance, so it must not be modified by callees.
	if( FormPropertyAtoms.CachedCompound13 != null ) itemsArgs = FormPropertyAtoms.CachedCompound13;
	else {
	itemsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.ItemsName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound13 = itemsArgs; }
	// itemsPart = m124650 applied to (targetValue, z1124651 applied to (ItemsName)).
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemsPart = combineInnerFn.apply(targetValue.crossCons(itemsQuoteFn.apply(itemsArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable addRangeQuoteFn = env.lookupVariable(Symbols.z1124651);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addRangeArgs;
	if( FormPropertyAtoms.CachedCompound12 != null ) addRangeArgs = FormPropertyAtoms.CachedCompound12;
	else {
	addRangeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.AddRangeName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound12 = addRangeArgs; }
	// addRangeCall = m124650 applied to (itemsPart, z1124651 applied to (AddRangeName)), chaining
	// onto the previous step the same way.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable addRangeCall = combineFn.apply(itemsPart.crossCons(addRangeQuoteFn.apply(addRangeArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable listFn = env.lookupVariable(Symbols.m124540);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFn = env.lookupVariable(Symbols.m124810);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameFn = env.lookupVariable(Symbols.m124598);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arrayArgs;
	if( FormPropertyAtoms.CachedCompound11 != null ) arrayArgs = FormPropertyAtoms.CachedCompound11;
	else {
	arrayArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.ArrayName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound11 = arrayArgs; }
	// Read from the inside out. nameFn is applied to (ArrayName). z1124813 is applied to the
	// elements of z1124779, which crossAppend spreads as separate arguments. wrapFn takes those
	// two results and listFn wraps that. innerFn is applied to (addRangeCall, that value). outerFn
	// is applied to innerFn's result alone.
	p = outerFn.apply(innerFn.apply(addRangeCall.crossCons(listFn.apply(wrapFn.apply(nameFn.apply(arrayArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(env.lookupVariable(Symbols.z1124813).apply(env.lookupVariable(Symbols.z1124779).crossAppend(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
		}
		else 
		{
			// When neither test succeeds, the work falls to EvaluateAlternative, which builds a
			// longer, two-part result.
			p = EvaluateAlternative(env,globals);
		}
		return p;
	}
	/// <summary>
	/// Fallback body for the id 1 method. It performs one forced side-effect call first. It then
	/// builds a SetItemData part and an AddRange part, and returns outerFn applied to both.
	/// EvaluateDefinition's second branch applies outerFn to the AddRange part alone.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	// Both helpers come from MUtils.the_sexecuting, each given a symbol and the value currently
	// bound to a second symbol; their results are used only as callables below.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable helperCall = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z1124791, env.lookupVariable(Symbols.m124792));
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable helperTarget = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z1124793, env.lookupVariable(Symbols.m124794));
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound helperArgs;
	if( FormPropertyAtoms.CachedCompound16 != null ) helperArgs = FormPropertyAtoms.CachedCompound16;
	else {
	helperArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.ListControlHelperName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound16 = helperArgs; }
	// Calls helperCall with (helperTarget applied to (ListControlHelperName), ListBoxHelperName,
	// TRUE). It is forced immediately for its effect, and its result is discarded.
	helperCall.apply(helperTarget.apply(helperArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.ListBoxHelperName).crossCons(( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).forceAllSolutions();
	// outerFn is looked up once here and used only in the final return.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFn = env.lookupVariable(Symbols.m124648);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerFn = env.lookupVariable(Symbols.m124798);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable combineFn = env.lookupVariable(Symbols.m124650);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable combineInnerFn = env.lookupVariable(Symbols.m124650);
	// controlValue is z1124799 called with no arguments.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlValue = env.lookupVariable(Symbols.z1124799).apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable listBoxQuoteFn = env.lookupVariable(Symbols.z1124651);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listBoxArgs;
	if( FormPropertyAtoms.CachedCompound15 != null ) listBoxArgs = FormPropertyAtoms.CachedCompound15;
	else {
	listBoxArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.ListBoxHelperName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound15 = listBoxArgs; }
	// listBoxPart = m124650 applied to (controlValue, z1124651 applied to (ListBoxHelperName)).
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable listBoxPart = combineInnerFn.apply(controlValue.crossCons(listBoxQuoteFn.apply(listBoxArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable setItemDataQuoteFn = env.lookupVariable(Symbols.z1124651);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound setItemDataArgs;
	if( FormPropertyAtoms.CachedCompound14 != null ) setItemDataArgs = FormPropertyAtoms.CachedCompound14;
	else {
	setItemDataArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.SetItemDataName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound14 = setItemDataArgs; }
	// innerFn receives three arguments. First is m124650 applied to (listBoxPart, quoted
	// SetItemDataName). Second is m124540 applied to the bound m124524. Third is m124594 applied
	// to two values. One is z1124803 applied to (m124804(), z1124805()). The other is m124806
	// applied to the elements of m124540 applied to m124778.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable setItemDataCall = innerFn.apply(combineFn.apply(listBoxPart.crossCons(setItemDataQuoteFn.apply(setItemDataArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124524).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(env.lookupVariable(Symbols.m124594).apply(env.lookupVariable(Symbols.z1124803).apply(env.lookupVariable(Symbols.m124804).apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(env.lookupVariable(Symbols.z1124805).apply(( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(env.lookupVariable(Symbols.m124806).apply(env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124778).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossAppend(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	// From here the code repeats the AddRange construction of EvaluateDefinition with fresh
	// lookups of the same symbols. It reuses the static caches 13, 12 and 11, so both methods
	// share the same argument lists.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondInnerFn = env.lookupVariable(Symbols.m124798);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondCombineFn = env.lookupVariable(Symbols.m124650);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondCombineInnerFn = env.lookupVariable(Symbols.m124650);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetValue = env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124524).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemsQuoteFn = env.lookupVariable(Symbols.z1124651);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemsArgs;
	if( FormPropertyAtoms.CachedCompound13 != null ) itemsArgs = FormPropertyAtoms.CachedCompound13;
	else {
	itemsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.ItemsName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound13 = itemsArgs; }
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemsPart = secondCombineInnerFn.apply(targetValue.crossCons(itemsQuoteFn.apply(itemsArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable addRangeQuoteFn = env.lookupVariable(Symbols.z1124651);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addRangeArgs;
	if( FormPropertyAtoms.CachedCompound12 != null ) addRangeArgs = FormPropertyAtoms.CachedCompound12;
	else {
	addRangeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.AddRangeName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound12 = addRangeArgs; }
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable addRangeCall = secondCombineFn.apply(itemsPart.crossCons(addRangeQuoteFn.apply(addRangeArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable listFn = env.lookupVariable(Symbols.m124540);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFn = env.lookupVariable(Symbols.m124810);
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameFn = env.lookupVariable(Symbols.m124598);
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arrayArgs;
	if( FormPropertyAtoms.CachedCompound11 != null ) arrayArgs = FormPropertyAtoms.CachedCompound11;
	else {
	arrayArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )FormPropertyAtoms.ArrayName,( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
FormPropertyAtoms.CachedCompound11 = arrayArgs; }
	// Combines both halves: outerFn applied to (setItemDataCall, secondInnerFn applied to
	// (addRangeCall, the wrapped Array/z1124779 value)).
	return outerFn.apply(setItemDataCall.crossCons(secondInnerFn.apply(addRangeCall.crossCons(listFn.apply(wrapFn.apply(nameFn.apply(arrayArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(env.lookupVariable(Symbols.z1124813).apply(env.lookupVariable(Symbols.z1124779).crossAppend(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals).crossCons(( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable )null,globals);
	}
	/// <summary>
	/// Body of the id 0 method; it ignores env and globals and returns the shared
	/// FormPropertyAtoms.EmptyString atom.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSharedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return FormPropertyAtoms.EmptyString;
	}
	  /// <summary>
	  /// Selects the body in apply: 0 and 1 have bodies; any other value matches no case, leaving t
	  /// and ret null.
	  /// </summary>
	  public int closureid=0;
	  /// <summary>
	  /// Only env reaches the base class and cid is stored; the globals parameter is not kept, so
	  /// each body receives globals through apply instead.
	  /// </summary>
	  public ProcedureClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	  {
	      closureid = cid;
	   }
	  /// <summary>
	  /// Tries the body chosen by closureid. If that body reports no match by leaving t as
	  /// theEmptyStream, exp decides the fallback result.
	  /// </summary>
	  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
              #region 
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
    bool condition=false;
    switch (closureid)
    {
     // Id 1: BindArguments both checks the argument count and produces the frame for the body.
     case 1:t = BindArguments(args,env,globals);
            condition=(t==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition)
            {
                // The bound frame is adjoined to the closure's environment, so EvaluateDefinition
                // can read m124494 and m124524 alongside the definition-time bindings.
                ret = EvaluateDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)t.getHead()),globals);

            }
            break;
     // Id 0 accepts only an empty argument list, tested by reference against Compound.nil; any
     // argument makes it fail.
     case 0:condition=!(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition)
            {
                // An empty PairFrame is adjoined so the body still runs in a fresh scope, even
                // though nothing is bound.
                t = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                ret = GetSharedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)t.getHead()),globals);
            }
            else
            {
                // Marks the mismatch so the fallback below runs.
                t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            break;
    }
    // Runs only when the chosen body did not match.
    condition = !(t == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    if (!condition)
    {
        // An exp equal (by ==) to Symbols.z1124441 makes the call yield the empty stream, i.e. no
        // result.
        condition = !(exp == Symbols.z1124441);
        if (!condition)
        {
            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
            // Any other symbol is returned as-is, so the call evaluates to the symbol itself.
            condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
            if (!condition)
            {
                ret = exp;
            }
            else
            {
                // Anything that is neither that marker nor a symbol is reported by throwing
                // OutOfTheLanguageException carrying exp.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
    }
    return ret;
            #endregion
        }
	    /// <summary>
	    /// Rebinds the same body to another environment: the copy keeps closureid and takes env,
	    /// while the constructor discards the null globals.
	    /// </summary>
	    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	    {
            return new ProcedureClosure(closureid,env, null);
        }
    }
    /// <summary>
    /// Type constructor that installs the two ProcedureClosure methods and matches lists of the
    /// form (Items a b).
    /// </summary>
    [System.Serializable]
    public  class RecordConstructor2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
	    /// <summary>
	    /// Binds functor to a new constructor in env. The constructor also binds itself under
	    /// m125194, so one call leaves two bindings to the same object.
	    /// </summary>
	    public  static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
		    return env.defineVariable(functor,new RecordConstructor2(env,globals));
	    }
        /// <summary>
        /// Installs the methods only while env.IsInitialized() is false; this method does not mark
        /// env initialized itself.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Both closures capture this env, so bindings that match adds to it are visible to
                // their bodies.
                env.defineMethod(Symbols.z1124479,new ProcedureClosure(0,env,globals));
                env.defineMethod(Symbols.z1124515,new ProcedureClosure(1,env,globals));
            }
        }
        /// <summary>
        /// Matches a three-element list whose first element is ItemsName. For (ItemsName a b) it
        /// returns a frame binding m124778 to a and z1124779 to b. Any other length, or a different
        /// head, yields the empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
		 Zenletia.Kablok.Runtime.evaluator.environments.Frame ret=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    bool matched = exp.Length() == 3;
		    if (matched) 
		    {
			    // equalp compares by structure here, unlike the == tests in
			    // ProcedureClosure.apply.
			    matched = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)FormPropertyAtoms.ItemsName);
			    if (!matched) 
			    {
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    } 
			    else 
			    {
				    exp = exp.cdr;

				    // The two bound names are those EvaluateDefinition tests and reads, which
				    // links this match to the id 1 method's branch choice.
				    ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124778,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				    exp = exp.cdr;
				    ret = ret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1124779,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				    exp = exp.cdr;
				    return ret;
			    }
		    } 
		    else 
		    {
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
       }
	    /// <summary>
	    /// Passes z1124443 to the base constructor, stores env and globals, and sets type to
	    /// m125194.
	    /// </summary>
	    public RecordConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g): base(Symbols.z1124443)
	    {
		    env = e; globals = g; type = Symbols.m125194;
		    // Registering under m125194 happens during construction, before DefineConstructor adds
		    // its own binding under functor.
		    e.defineVariable(Symbols.m125194,this);
	    }
    }
}
