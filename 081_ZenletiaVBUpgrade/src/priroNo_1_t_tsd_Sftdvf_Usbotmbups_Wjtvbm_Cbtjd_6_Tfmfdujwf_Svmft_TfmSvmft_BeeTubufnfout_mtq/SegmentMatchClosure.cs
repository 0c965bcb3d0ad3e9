/*
 * Defines a single closure type that matches an argument list against one of four patterns,
 * selected by closureid, and on success rebuilds an expression from the values the match
 * collected. Each matcher threads a Frame of Bindings through chains of helper methods. Where a
 * step can produce several results, it hands a numeric label and a state array to
 * GenericInternalFunction (through flatmap) or GenericPromise (through interleave), and those call
 * back into call with that label. call is therefore the resume point for every suspended step, and
 * each label's state layout must match what the step that created it stored. The builders read the
 * bindings back with lookupVariable on env.adjoin(frame) and apply functions bound to RuleSymbols
 * entries to lists assembled with crossCons and crossAppend.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BeeTubufnfout_mtq {





/// <summary>
/// One class serves all four patterns, told apart by closureid. Every continuation it creates
/// passes this instance, so call can reach the instance methods and the env field set through the
/// base ClosureAtom constructor.
/// </summary>
[System.Serializable]
public class SegmentMatchClosure :Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
 	/// <summary>
 	/// Resumes a suspended step. label selects the step, state carries what the creating method
 	/// saved, and arg is the value the stream delivered: a match Frame for matching and build
 	/// steps, or one predicate result for labels 10 and 5. Labels 0–4 belong to closureid 0, labels
 	/// 5–9 to closureid 1, labels 10–14 to closureid 2, and label 15 to closureid 3. A label
 	/// outside 0–15 hits no case, so the method returns null.
 	/// </summary>
 	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureresult = null;
		bool isnotemptystream;
		switch( label ) 	{
			// Build step for closureid 3. The Frame taken from arg.getHead() is adjoined onto this
			// closure's env and stored in the static InternalFunction.addjoinresult, which the
			// next line reads straight back as the builder's environment.
			case 15: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
closureresult = ApplyCollectedMatches(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
case 14: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
closureresult = ApplyCompositePattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// Continues closureid 2 after its object form has matched. arg is the Frame from that match, and
// state[0] holds the arguments after the first one, so the BeforeKeyword check runs on what
// follows the matched object form.
case 13: closureresult = MatchPrefixSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
// Retry of the closureid 2 segment search. state[0] is the position where an item last matched,
// and taking its cdr restarts the scan one item later. The scan keeps the same segment start iseg
// and the frame tframe saved before Wildcard1 was bound, so the new attempt binds a Wildcard1
// segment one item longer.
case 12: closureresult = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break;
// state[0] is the list after the item bound to NameSymbol. The Frame that passed the predicate
// becomes the base for the four positional bindings.
case 11: closureresult = MatchFourElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
// arg is one value of a multi-valued predicate answer. Any value other than Globals.FALSE,
// compared by reference, lets the frame saved in state[0] through once. FALSE returns the empty
// stream at once, dropping the frame for that value.
case 10: isnotemptystream = (object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
if(isnotemptystream) { closureresult = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
break;
// Build step for closureid 1. It adjoins the matched Frame exactly as label 15 does, but rebuilds
// with ApplyCompositeSecond.
case 9: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
closureresult = ApplyCompositeSecond(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// Continues closureid 1 after its object form has matched. The arguments after the first one must
// start with AfterKeyword.
case 8: closureresult = MatchSecondPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
// Retry of the closureid 1 segment search, one item further along, from the saved start and the
// frame saved before Wildcard1 was bound.
case 7: closureresult = MatchSecondSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break;
// Positional bindings for closureid 1, applied to the items after the accepted NameSymbol item.
case 6: closureresult = MatchSecondFourElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
// Per-value predicate test for closureid 1. A value other than FALSE passes the frame in state[0];
// FALSE yields the empty stream.
case 5: isnotemptystream = (object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
if(isnotemptystream) { closureresult = ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; } else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
break;
// Build step for closureid 0. The Frame is adjoined as in the other build labels, and
// ApplyFinalPattern rebuilds the module form.
case 4: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
closureresult = ApplyFinalPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
// Continues closureid 0 after its module form has matched. state[0] holds the remaining arguments,
// which must start with BeforeKeyword.
case 3: closureresult = MatchThirdPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
// state[0] holds the module form's items after its header item. The search for a
// ClassKeywordSymbol form starts there, with the Frame that already holds HeaderRestSymbol.
case 2: closureresult = MatchThirdSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
// Retry of the Match1Symbol search one item later, from the saved start iseg and the frame saved
// before Match1 was bound.
case 1: closureresult = MatchThirdElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
break;
// state[0] holds whatever follows the matched class form. All of it is bound to Match2Symbol in
// the Frame delivered as arg.
case 0: closureresult = MatchFinalSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
break;
		}
		return (closureresult);
	}
	/// <summary>
	/// Selects the pattern that apply runs: 3, 2, 1 or 0. Only the constructor sets it, and getcopy
	/// passes it on.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// cid becomes closureid. env goes to the base ClosureAtom, whose env field the matchers and
	/// builders read.
	/// </summary>
	public SegmentMatchClosure( int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		
	
		: base(env)
	
	
	{	closureid = cid;
	}
	/// <summary>
	/// Matches args with the pattern chosen by closureid, then uses exp to decide what to return.
	/// When exp is the same reference as RuleSymbols.CallXOperatorSymbol, every match is rebuilt
	/// through flatmap and the stream of results is returned. Otherwise only the head of the match
	/// stream is rebuilt. With no match, CallX mode returns the empty stream, a SymbolAtom exp is
	/// returned unchanged, and any other exp raises OutOfTheLanguageException.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinres = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
bool isnotemptystream;
object[] state;
switch( closureid ) 	{
		// closureid 3 takes two leading items plus the rest of the list. MatchLeadingPair returns
		// either one frame or the empty stream, never a set of alternatives.
		case 3: matchresult = MatchLeadingPair(args, env, globals);
// Comparing by reference with the shared theEmptyStream instance is how every step in this class
// detects a failed match.
isnotemptystream = (object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(isnotemptystream) {	isnotemptystream = (object)exp != (object)RuleSymbols.CallXOperatorSymbol;
	// First-match path. The head Frame of the match stream is adjoined onto env so that the
	// builder's lookupVariable calls can see the pattern's bindings. The result stays in joinres,
	// and the check after the switch leaves it alone because the match was not empty.
	if(isnotemptystream) {	joinres = ApplyCollectedMatches(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult.getHead())), globals);
	}
	else {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = matchresult;	SegmentMatchClosure qqrollback = this;	int qqresycode = 15; state = new object[1];	state[0] = globals;	joinres = qqplace.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state)); 	return joinres; 	}	}
break;
		// closureid 2: an object form followed by BeforeKeyword and the statements to insert.
		case 2: matchresult = ExpandSegmentsPattern(args, env, globals);
isnotemptystream = (object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(isnotemptystream) {	isnotemptystream = (object)exp != (object)RuleSymbols.CallXOperatorSymbol;
	if(isnotemptystream) {	joinres = ApplyCompositePattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult.getHead())), globals);
	}
	else {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = matchresult;	SegmentMatchClosure qqrollback = this;	int qqresycode = 14; state = new object[1];	state[0] = globals;	joinres = qqplace.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state)); 	return joinres; 	}	}
break;
		// closureid 1: the same object form, but followed by AfterKeyword.
		case 1: matchresult = ExpandSecondSegments(args, env, globals);
isnotemptystream = (object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(isnotemptystream) {	isnotemptystream = (object)exp != (object)RuleSymbols.CallXOperatorSymbol;
	if(isnotemptystream) {	joinres = ApplyCompositeSecond(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult.getHead())), globals);
	}
	else {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = matchresult;	SegmentMatchClosure qqrollback = this;	int qqresycode = 9; state = new object[1];	state[0] = globals;	joinres = qqplace.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state)); 	return joinres; 	}	}
break;
		// closureid 0: a module form containing a header and a class form, followed by
		// BeforeKeyword.
		case 0: matchresult = ExpandThirdSegments(args, env, globals);
isnotemptystream = (object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(isnotemptystream) {	isnotemptystream = (object)exp != (object)RuleSymbols.CallXOperatorSymbol;
	if(isnotemptystream) {	joinres = ApplyFinalPattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult.getHead())), globals);
	}
	else {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = matchresult;	SegmentMatchClosure qqrollback = this;	int qqresycode = 4; state = new object[1];	state[0] = globals;	joinres = qqplace.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state)); 	return joinres; 	}	}
break;
		}
		// Runs after the switch. For a pattern that matched in first-match mode, joinres is
		// already set, so only the empty case is handled here.
		isnotemptystream = (object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if(!isnotemptystream) {	isnotemptystream = (object)exp == (object)RuleSymbols.CallXOperatorSymbol;
		if(isnotemptystream) { joinres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		else { isnotemptystream = (object)exp  is  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
			if(isnotemptystream) { joinres = exp; }
			else { throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
		}
	}
		return (joinres);
	}
		/// <summary>
		/// Returns a new closure over the given env with the same closureid. closureid is the only
		/// field this class declares, so the copy resolves to the same pattern in apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new SegmentMatchClosure(closureid, env, (Zenletia.Kablok.Runtime.evaluator.Globals)null);
	}
 	/// <summary>
 	/// Needs at least two items. The first is bound to PrevCodeSymbol, the second to
 	/// LocationSymbol, and the rest goes to BindRestSegment. Zero or one item gives the empty
 	/// stream. Example: for (p l s1 s2), p and l are bound and the segment holds s1 and s2.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPair(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		// Matching starts from the shared empty PairFrame. The frame returned by each addBinding
		// call carries the bindings forward, which is why temp is reassigned after every call.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			temp = temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PrevCodeSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			

		isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			temp = temp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.LocationSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
				
		// The remaining tail ends the match, even when it is nil; an empty tail still succeeds,
		// with an empty NewStats segment.
		return BindRestSegment(exp,exp,temp,env,globals); 	}
		
 	/// <summary>
 	/// Binds NewStatsSymbol to a SegmentAtom that runs from exp to the end of the list (end nil)
 	/// and returns the extended frame itself as the match result.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewStatsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollectedMatches(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// Applies the function bound to SelectiveRuleAddStatementsSymbol to one list: PrevCode and
		// Location are consed in front of the NewStats segment, which is appended through
		// crossAppend onto nil. The call passes null for exp, together with globals.
		return env.lookupVariable(RuleSymbols.SelectiveRuleAddStatementsSymbol).apply(env.lookupVariable(RuleSymbols.PrevCodeSymbol).crossCons(env.lookupVariable(RuleSymbols.LocationSymbol).crossCons(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals); 	}
		
 	/// <summary>
 	/// The first argument must match as a WfcObjectSymbol form, and the rest must begin with
 	/// BeforeKeyword. Each way the first argument matches is continued at label 13. An empty
 	/// argument list gives the empty stream.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsPattern(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
	
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream )
		{	
			// The first argument is matched against a fresh, empty frame. All later bindings for
			// this pattern grow from the frames this call yields.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultStream = MatchFunctorHead(exp.car, temp, env, globals);
					SegmentMatchClosure qqrollback = this;
			int qqresycode = 13;
			object[] state = new object[3];
			// state holds the arguments that were not consumed, plus env and globals, in the order
			// that case 13 of call reads them.
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
						matchresultStream = matchresultStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
			return matchresultStream;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		
 	/// <summary>
 	/// The first remaining argument must be equalp to BeforeKeyword. It is consumed, and everything
 	/// after it becomes the NewStats segment. Empty input or any other first item fails with the
 	/// empty stream.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(RuleKeywords.BeforeKeyword);

		if( isnotemptystream ) {
			
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
		
		


		return BindPrefixSegment(exp, exp, cframe, env, globals); 	}
		
 	/// <summary>
 	/// Binds NewStatsSymbol to the whole remaining tail as a SegmentAtom ending at nil and returns
 	/// the frame, so closureid 2 always completes with a single frame here.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewStatsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	/// <summary>
 	/// wfeFunctorCheckExpression is called with WfcObjectSymbol. A null result means no match.
 	/// Otherwise the returned value is treated as a Compound and its cdr, the items after the head,
 	/// is matched.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		if( (object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.WfcObjectSymbol)) != null)			return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			

			
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 	}
		
 	/// <summary>
 	/// Starts the segment search with exp as both the segment start and the current position, so
 	/// the first Wildcard1 segment tried is empty.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		return MatchSegmentSequence(exp, exp, cframe, env, globals);
	}
		
 	/// <summary>
 	/// Finds the first position from which MatchNextElement succeeds and keeps the items skipped
 	/// before it in a Wildcard1Symbol segment that starts at iseg. After a hit, its results are
 	/// interleaved with a promise at label 12 that resumes the search one item further on, so later
 	/// split points are also reached. Example: if MatchNextElement succeeds at b and at c in (a b
 	/// c), the first results have Wildcard1 = (a), and the promise later yields Wildcard1 = (a b).
 	/// If no position works, the result is the empty stream.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		// tframe is the frame without Wildcard1. Label 12 retries from it so that the retry adds a
		// fresh Wildcard1 binding rather than one on top of this call's binding.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null; 
		// seg starts as the empty stretch from iseg to exp. setEnd moves its end forward as items
		// are skipped, so at a hit it covers exactly the items before the current position.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Wildcard1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));

		// Each pass tries the item at exp; reaching nil ends the scan.
		while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

				// A non-empty result stops the scan at this position. Later positions are left to
				// the promise.
				if ((object)(res = MatchNextElement(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = res;
				SegmentMatchClosure qqrollback = this;
				int qqresycode = 12;
				object[] state = new object[5];
				state[0] = exp;
				state[1] = iseg;
				state[2] = tframe;
				state[3] = env;
				state[4] = globals;
				// Returns at once. The GenericPromise holds exp, iseg, tframe, env and globals so
				// that label 12 can continue the search after this position.
				return qqplace.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(qqrollback,qqresycode,state));			
			}
		// The current item did not lead to a match, so it joins the skipped stretch, and the
		// segment's end moves past it.
		exp = exp.cdr;
	  	seg.setEnd(exp);
		}
		
								
		// The loop has ended, so exp is nil here and this call returns the empty stream, which
		// means no position matched.
		return  MatchNextElement(exp, cframe, env, globals); 	}
		
 	/// <summary>
 	/// Binds the current item to NameSymbol and keeps the frame only if the StringPredicateSymbol
 	/// function accepts that value. Each surviving frame continues at label 11 with the items after
 	/// the current one. A nil list returns the empty stream.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextElement(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream )
		{	
			// The binding goes into the frame before filtering, because ApplyMatchFilter reads
			// NameSymbol back from that frame.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultStream = FilterMatchResult(BindSingleElement(exp.car, cframe, env, globals), env, globals);
					SegmentMatchClosure qqrollback = this;
			int qqresycode = 11;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
						matchresultStream = matchresultStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
			return matchresultStream;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		
 	/// <summary>
 	/// Binds the next four items, in order, to DataBindingsSymbol, ObjectsSymbol,
 	/// PropertiesSettingsSymbol and DeclarationsSymbol, then everything after them to a
 	/// Wildcard2Symbol segment. Fewer than four items fails with the empty stream; exactly four
 	/// leaves Wildcard2 empty. Example: (d o p c x y) binds d, o, p and c, and the segment holds x
 	/// and y.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourElements(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DataBindingsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			

		isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ObjectsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			

		isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PropertiesSettingsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			

		isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DeclarationsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
				
		// Whatever is left after the four positional items, possibly nothing, becomes the trailing
		// Wildcard2 segment.
		return BindFourthSegment(exp,exp,cframe,env,globals); 	}
		
 	/// <summary>
 	/// Binds Wildcard2Symbol to a SegmentAtom from exp to nil and returns the frame as the finished
 	/// match for closureid 2.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Wildcard2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	/// <summary>
 	/// Runs the predicate on the NameSymbol value in the candidate frame and turns the answer into
 	/// zero or more occurrences of that frame. An empty answer gives the empty stream. A single
 	/// value passes the frame unless it is Globals.FALSE. A multi-valued answer is resumed at label
 	/// 10, one test per value. Example: an answer of three values, one of them FALSE, yields the
 	/// frame twice.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable qres;
		
		bool isnotemptystream = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		if( ! isnotemptystream ) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				qres = null;
		// matchresult is a Frame at this point. Adjoining it to env lets the predicate lookup and
		// the NameSymbol lookup resolve through it.
		qres = ApplyMatchFilter(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);

		
		
		
		isnotemptystream = qres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		if( ! isnotemptystream ) {	qres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else { isnotemptystream = ! qres.isSingletonStream();

			// Single answer: it is compared by reference with Globals.FALSE, and any other value
			// counts as acceptance, so the candidate frame is returned unchanged.
			if( !isnotemptystream) {	isnotemptystream = (object)qres != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

				if( isnotemptystream ) {
										  	qres = matchresult; 
					

				}
				else qres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		else {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = qres;
			// Multi-valued answer: label 10 tests each value, and state[0] keeps the candidate
			// frame so it can be emitted for every accepted value.
			SegmentMatchClosure qqrollback = this;
			int qqresycode = 10;
			object[] state = new object[1];
			state[0] = matchresult;
						qres = qqplace.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
		}}
		return qres; 	}
		
 	/// <summary>
 	/// Calls the function bound to StringPredicateSymbol with a one-item list that holds the
 	/// NameSymbol value. The caller interprets the result.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchFilter(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		return env.lookupVariable(RuleSymbols.StringPredicateSymbol).apply(env.lookupVariable(RuleSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals); 	}
		
 	/// <summary>
 	/// Binds one item to NameSymbol and returns the extended frame as the candidate for filtering.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		return cframe; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCompositePattern(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// Rebuilds with the function bound to WfcObjectSymbol. Its argument list is the Wildcard1
		// items, then Name, DataBindings, Objects and PropertiesSettings, then the result of
		// applying the SegmentSymbol function to NewStats followed by Declarations, then the
		// Wildcard2 items. NewStats comes ahead of Declarations here, which is where this builder
		// differs from ApplyCompositeSecond.
		return env.lookupVariable(RuleSymbols.WfcObjectSymbol).apply(env.lookupVariable(RuleSymbols.Wildcard1Symbol).crossAppend(env.lookupVariable(RuleSymbols.NameSymbol).crossCons(env.lookupVariable(RuleSymbols.DataBindingsSymbol).crossCons(env.lookupVariable(RuleSymbols.ObjectsSymbol).crossCons(env.lookupVariable(RuleSymbols.PropertiesSettingsSymbol).crossCons(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend(env.lookupVariable(RuleSymbols.DeclarationsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(env.lookupVariable(RuleSymbols.Wildcard2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null, globals); 	}
		
 	/// <summary>
 	/// Same shape as ExpandSegmentsPattern: a WfcObjectSymbol form comes first, but the next
 	/// argument must be AfterKeyword. Matches continue at label 8, and an empty argument list
 	/// fails.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondSegments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
	
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream )
		{	
			// Matches the first argument against a fresh, empty frame. Each resulting frame is
			// resumed at label 8 with the unconsumed arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultStream = MatchSecondFunctor(exp.car, temp, env, globals);
					SegmentMatchClosure qqrollback = this;
			int qqresycode = 8;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
						matchresultStream = matchresultStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
			return matchresultStream;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		
 	/// <summary>
 	/// Consumes a leading AfterKeyword. Empty input or any other first item fails with the empty
 	/// stream, and everything after the keyword becomes NewStats.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPrefix(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(RuleKeywords.AfterKeyword);

		if( isnotemptystream ) {
			
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
		
		


		return BindSecondSegment(exp, exp, cframe, env, globals); 	}
		
 	/// <summary>
 	/// Binds NewStatsSymbol to the tail from exp to nil and returns the frame as closureid 1's
 	/// completed match.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewStatsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	/// <summary>
 	/// Checks the form against WfcObjectSymbol. A null result means no match; otherwise the items
 	/// after the head go to MatchSecondTail.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		if( (object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.WfcObjectSymbol)) != null)			return MatchSecondTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			

			
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 	}
		
 	/// <summary>
 	/// Starts closureid 1's segment search with an empty Wildcard1 segment at the first item.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTail(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		return MatchSecondSequence(exp, exp, cframe, env, globals);
	}
		
 	/// <summary>
 	/// Same search as MatchSegmentSequence: MatchSecondElement is tried at each position, skipped
 	/// items go into Wildcard1Symbol, and later positions resume through a label 7 promise. No
 	/// usable position gives the empty stream.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSequence(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		// Frame without Wildcard1, saved so that the label 7 retry binds a fresh, longer segment.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null; 
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Wildcard1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));

		while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

				if ((object)(res = MatchSecondElement(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = res;
				SegmentMatchClosure qqrollback = this;
				int qqresycode = 7;
				object[] state = new object[5];
				state[0] = exp;
				state[1] = iseg;
				state[2] = tframe;
				state[3] = env;
				state[4] = globals;
				// Returns the current hits interleaved with the deferred search that starts after
				// exp.
				return qqplace.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(qqrollback,qqresycode,state));			
			}
		exp = exp.cdr;
	  	seg.setEnd(exp);
		}
		
								
		return  MatchSecondElement(exp, cframe, env, globals); 	}
		
 	/// <summary>
 	/// Binds the current item to NameSymbol, filters it through FilterSecondResult, and continues
 	/// each survivor at label 6 with the following items. A nil list fails.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondElement(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream )
		{	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultStream = FilterSecondResult(BindSecondSingle(exp.car, cframe, env, globals), env, globals);
					SegmentMatchClosure qqrollback = this;
			int qqresycode = 6;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
						matchresultStream = matchresultStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
			return matchresultStream;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		
 	/// <summary>
 	/// Binds four positional items for closureid 1 in the same order as MatchFourElements and
 	/// passes the remainder to BindSecondFourth. Fewer than four items fails with the empty stream.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFourElements(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DataBindingsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			

		isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ObjectsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			

		isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PropertiesSettingsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
			

		isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream ) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DeclarationsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
				
		return BindSecondFourth(exp,exp,cframe,env,globals); 	}
		
 	/// <summary>
 	/// Binds Wildcard2Symbol to the tail from exp to nil and returns the frame.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFourth(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Wildcard2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	/// <summary>
 	/// Handles the predicate answer in the same three ways as FilterMatchResult (empty, single, or
 	/// multi-valued), but multi-valued answers resume at label 5.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSecondResult(
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable qres;
		
		bool isnotemptystream = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		if( ! isnotemptystream ) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				qres = null;
		qres = ApplySecondFilter(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);

		
		
		
		isnotemptystream = qres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		if( ! isnotemptystream ) {	qres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else { isnotemptystream = ! qres.isSingletonStream();

			if( !isnotemptystream) {	isnotemptystream = (object)qres != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

				if( isnotemptystream ) {
										  	qres = matchresult; 
					

				}
				else qres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		else {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = qres;
			SegmentMatchClosure qqrollback = this;
			int qqresycode = 5;
			object[] state = new object[1];
			state[0] = matchresult;
						qres = qqplace.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
		}}
		return qres; 	}
		
 	/// <summary>
 	/// Calls the StringPredicateSymbol function on a one-item list that holds the NameSymbol value.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondFilter(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		return env.lookupVariable(RuleSymbols.StringPredicateSymbol).apply(env.lookupVariable(RuleSymbols.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals); 	}
		
 	/// <summary>
 	/// Binds the candidate item to NameSymbol and returns the extended frame.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSingle(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		return cframe; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCompositeSecond(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// Same rebuild as ApplyCompositePattern, except that the SegmentSymbol function receives
		// Declarations first and NewStats after it. The new statements are therefore placed after
		// the Declarations value instead of before it.
		return env.lookupVariable(RuleSymbols.WfcObjectSymbol).apply(env.lookupVariable(RuleSymbols.Wildcard1Symbol).crossAppend(env.lookupVariable(RuleSymbols.NameSymbol).crossCons(env.lookupVariable(RuleSymbols.DataBindingsSymbol).crossCons(env.lookupVariable(RuleSymbols.ObjectsSymbol).crossCons(env.lookupVariable(RuleSymbols.PropertiesSettingsSymbol).crossCons(env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.DeclarationsSymbol).crossAppend(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(env.lookupVariable(RuleSymbols.Wildcard2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null, globals); 	}
		
 	/// <summary>
 	/// The first argument must be a ModuleKeywordSymbol form that starts with a ModuleHeaderSymbol
 	/// item and later holds a ClassKeywordSymbol item. The remaining arguments must start with
 	/// BeforeKeyword. Matches continue at label 3.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdSegments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		Zenletia.Kablok.Runtime.evaluator.environments.Frame temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
	
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream )
		{	
			// Matches the module form against a fresh, empty frame. Each resulting frame then
			// needs the BeforeKeyword check on the rest of the arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultStream = MatchThirdFunctor(exp.car, temp, env, globals);
					SegmentMatchClosure qqrollback = this;
			int qqresycode = 3;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
						matchresultStream = matchresultStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
			return matchresultStream;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		
 	/// <summary>
 	/// Performs the same BeforeKeyword check as MatchPrefixSegment and binds NewStats through
 	/// BindThirdSegment. Empty input or another first item fails.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPrefix(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(RuleKeywords.BeforeKeyword);

		if( isnotemptystream ) {
			
			exp = exp.cdr;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		
		
		


		return BindThirdSegment(exp, exp, cframe, env, globals); 	}
		
 	/// <summary>
 	/// Binds NewStatsSymbol to the tail from exp to nil and returns the frame as closureid 0's
 	/// completed match.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NewStatsSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		// Checks the form against ModuleKeywordSymbol. A null result means no match; otherwise the
		// form's items after the head go to MatchThirdTail.
		if( (object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ModuleKeywordSymbol)) != null)			return MatchThirdTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			

			
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 	}
		
 	/// <summary>
 	/// The module form's first item must itself match as a ModuleHeaderSymbol form, and the items
 	/// after it are searched at label 2. A module form with no items fails.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTail(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream )
		{	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultStream = MatchFinalHead(exp.car, cframe, env, globals);
					SegmentMatchClosure qqrollback = this;
			int qqresycode = 2;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
						matchresultStream = matchresultStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
			return matchresultStream;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		
 	/// <summary>
 	/// Starts the Match1Symbol segment empty at the first item after the header.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSequence(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		return MatchThirdElements(exp, exp, cframe, env, globals);
	}
		
 	/// <summary>
 	/// Searches for a ClassKeywordSymbol form and binds the items skipped before it to
 	/// Match1Symbol. Each hit is interleaved with a label 1 promise that continues after it.
 	/// Example: for items (x c y) where only c passes MatchFinalFunctor, the result has Match1 =
 	/// (x) and Match2 = (y), and the promise then scans y and finds nothing more.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdElements(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		// Frame without Match1, saved so that the label 1 retry binds a fresh, longer segment.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null; 
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Match1Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));

		while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

				if ((object)(res = MatchThirdElement(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable qqplace = res;
				SegmentMatchClosure qqrollback = this;
				int qqresycode = 1;
				object[] state = new object[5];
				state[0] = exp;
				state[1] = iseg;
				state[2] = tframe;
				state[3] = env;
				state[4] = globals;
				// Returns the current hits interleaved with the deferred search over the items
				// after exp.
				return qqplace.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(qqrollback,qqresycode,state));			
			}
		exp = exp.cdr;
	  	seg.setEnd(exp);
		}
		
								
		return  MatchThirdElement(exp, cframe, env, globals); 	}
		
 	/// <summary>
 	/// Tries the class check on the current item. For each result, everything after that item is
 	/// bound to Match2Symbol at label 0. A nil list fails.
 	/// </summary>
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdElement(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		
		bool isnotemptystream = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		if( isnotemptystream )
		{	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultStream = MatchFinalFunctor(exp.car, cframe, env, globals);
					SegmentMatchClosure qqrollback = this;
			int qqresycode = 0;
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
						matchresultStream = matchresultStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(qqrollback,qqresycode,state));
			return matchresultStream;
		} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalSequence(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// Binds everything after the matched class form, possibly nothing, to Match2Symbol as a
		// SegmentAtom ending at nil.
		return BindFinalSegment(exp, exp, cframe, env, globals);
	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalSegment(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Match2Symbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalFunctor(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		// Checks the item against ClassKeywordSymbol. A null result means no match; otherwise its
		// items after the head become the ClassRest segment.
		if( (object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ClassKeywordSymbol)) != null)			return MatchFinalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			

			
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalTail(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// The whole argument list of the class form is taken as one segment.
		return BindFinalTail(exp, exp, cframe, env, globals);
	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalTail(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// Binds ClassRestSymbol to the class form's items from exp to nil and returns the frame.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ClassRestSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalHead(
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{

		// Checks the module's first item against ModuleHeaderSymbol. A null result means no match;
		// otherwise the items after the head go on to become the HeaderRest segment.
		if( (object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ModuleHeaderSymbol)) != null)			return MatchFinalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			

			
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalArguments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// The whole argument list of the header form is taken as one segment.
		return BindFinalArguments(exp, exp, cframe, env, globals);
	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalArguments(
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// Binds HeaderRestSymbol to the header's items from exp to nil and returns the frame.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HeaderRestSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		return cframe; 	}
		
 	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFinalPattern(
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{


		// Rebuilds the module by applying the ModuleKeywordSymbol function to a list. The list
		// starts with the ModuleHeaderSymbol function applied to the HeaderRest items, followed by
		// the Match1 items, the NewStats items, the ClassKeywordSymbol function applied to the
		// ClassRest items, and the Match2 items. NewStats therefore lands directly before the
		// matched class form. In first-match mode that is the earliest class form the search
		// reaches.
		return env.lookupVariable(RuleSymbols.ModuleKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ModuleHeaderSymbol).apply(env.lookupVariable(RuleSymbols.HeaderRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(env.lookupVariable(RuleSymbols.Match1Symbol).crossAppend(env.lookupVariable(RuleSymbols.NewStatsSymbol).crossAppend(env.lookupVariable(RuleSymbols.ClassKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ClassRestSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(env.lookupVariable(RuleSymbols.Match2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null, globals); 	}
}
}
