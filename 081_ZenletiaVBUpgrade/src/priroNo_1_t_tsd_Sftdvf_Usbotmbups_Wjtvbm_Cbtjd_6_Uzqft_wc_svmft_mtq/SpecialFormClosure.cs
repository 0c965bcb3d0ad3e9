/*
 * Implements four rewrite forms over syntax trees held as Kablok s-expressions. apply picks one
 * form by closureid, runs a matcher over the argument list, and rewrites the first resulting frame
 * (or, with CallxOperator, every frame lazily) into a new tree built from environment lookups.
 * Each matcher is a chain of methods that take the remaining list and a Frame, add Bindings, and
 * return either a Frame or KStream.theEmptyStream for failure. Segment variables are matched by
 * loops that grow a SegmentAtom one element at a time. Where several outcomes are possible, work
 * resumes through GenericPromise or GenericInternalFunction objects that call back into call with
 * a numeric label and a state array, so label numbers and state order must stay in step with the
 * switch in call.
 */
using System;


    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq{

/// <summary>
/// A ClosureAtom whose behaviour is fixed by closureid (0 to 3). Besides the inherited env, its
/// methods write static state: the cached lists in MetadataAtoms and
/// InternalFunction.addjoinresult.
/// </summary>
[System.Serializable()]

        public class SpecialFormClosure :ClosureAtom {
/// <summary>
/// Entry for form 3, matching from an empty frame. The accepted list ends in a SeqRef form whose
/// own last element is a LabelRef form with exactly one argument; S0, S1 and Name receive the
/// parts. Example: (a b (SeqRef c (LabelRef L))) gives S0 = a b, S1 = c, Name = L.
/// </summary>
public Flowable EvaluateFirstSequence ( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) { 
   Frame framebuilderenv = PairFrame.nil;
return SequenceLoop( exp ,exp , framebuilderenv , env , globals );
}
/// <summary>
/// Matches the S0 segment by trying every split point from shortest to longest. The frame holds the
/// same SegmentAtom object whose end is moved after each failed try, so the bound S0 always covers
/// exactly the elements skipped so far.
/// </summary>
public Flowable SequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	// Frame before S0 is added; the continuation resumes from it so the retry binds a fresh S0
	// rather than stacking a second binding.
	Frame frameisegrest = cframe;
	Flowable nextmatch = null;
		// SegmentAtom(iseg, exp) covers the elements from iseg up to but not including exp; at
		// entry the two are equal, so S0 starts empty.
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		// For the example above, the tries at (a b X) and (b X) fail because more than one element
		// remains, and the try at (X) succeeds with S0 = a b.
		if (!((nextmatch = EvaluateLastExpression( exp,cframe, env, globals)) == KStream.theEmptyStream)) {
			// On success the result is returned at once, interleaved with a promise (label 27)
			// that later resumes one element further with a new SegmentAtom, so later splits are
			// produced lazily and the returned segment is never moved again.
			return nextmatch.interleave(new GenericPromise(this, 27,new object[] { exp,iseg,frameisegrest, env, globals}));	}
		exp =  exp.cdr;
		// Moving the end after advancing keeps S0 equal to the elements already passed over.
		segmentisegrest.setEnd(exp);
	}

	// Here exp is nil, and EvaluateLastExpression returns the empty stream for nil, so a list with
	// no valid split ends as no match.
	return EvaluateLastExpression( exp,cframe, env, globals);
}
public Flowable EvaluateLastExpression ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Requires exactly one element left; zero or several remaining elements fail.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
return  EvaluateFunctorClause(exp.car , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable EvaluateFunctorClause ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// wfeFunctorCheckExpression yields the expression when its functor is SeqRef and null otherwise;
// the cast to Compound below relies on the non-null case.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SeqRef)) != null) {
return  EvaluateClauseTail(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable EvaluateClauseTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Starts the S1 search at the first argument of the SeqRef form.
return BodyLoop( exp ,exp , cframe , env , globals );
}
/// <summary>
/// Same split search as SequenceLoop, binding S1 and resuming through label 26; it succeeds only
/// when exactly one element follows S1 and that element is a LabelRef form.
/// </summary>
public Flowable BodyLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameisegrest = cframe;
	Flowable nextmatch = null;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		if (!((nextmatch = EvaluateLastBody( exp,cframe, env, globals)) == KStream.theEmptyStream)) {
			return nextmatch.interleave(new GenericPromise(this, 26,new object[] { exp,iseg,frameisegrest, env, globals}));	}
		exp =  exp.cdr;
		segmentisegrest.setEnd(exp);
	}

	return EvaluateLastBody( exp,cframe, env, globals);
}
public Flowable EvaluateLastBody ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil && exp.cdr == Compound.nil) {
return  MatchFunctorClause(exp.car , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable MatchFunctorClause ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Accepts only a LabelRef form; its argument list goes on to BindClauseArgument.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.LabelRef)) != null) {
return  BindClauseArgument(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable BindClauseArgument ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The LabelRef form must carry exactly one argument, which becomes Name; the returned Frame serves
// as a one-result stream.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
return cframe;
 }
else {
 return KStream.theEmptyStream;
 }
}
/// <summary>
/// Builds form 3's replacement from the matched bindings: SubDecl applied to S0 followed by a
/// single SeqRef form, which holds S1, a LabelRef form rebuilt on Name, and a BlankLine form
/// applied to ValueKeyAtom. The input's LabelRef element is not reused; only its argument is.
/// </summary>
public Flowable ExpandDefinition ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Flowable subDecl = env.lookupVariable(SymbolCatalog.SubDecl);
 Flowable leadingStatements = env.lookupVariable(SymbolCatalog.S0);
 Flowable seqRef = env.lookupVariable(SymbolCatalog.SeqRef);
 Flowable bodyStatements = env.lookupVariable(SymbolCatalog.S1);
 // LabelRef is applied to a one-element list holding Name.
 Flowable labelRef = env.lookupVariable(SymbolCatalog.LabelRef).apply(
			env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals);
 Flowable blankLine = env.lookupVariable(SymbolCatalog.BlankLine);
 Compound blankLineArgs;
 // The one-element argument list for BlankLine is created on first use and cached in the static
 // MetadataAtoms.ValueKeyList, so later expansions share the same list object.
 if (MetadataAtoms.ValueKeyList != null) {
	blankLineArgs = MetadataAtoms.ValueKeyList;
 } else {
	blankLineArgs = new Compound(MetadataAtoms.ValueKeyAtom, Compound.nil);
	MetadataAtoms.ValueKeyList = blankLineArgs;
 }
 // crossAppend splices a segment's elements in place while crossCons puts one element in front, so
 // S0 and S1 appear inline and the SeqRef result is one element after S0.
 return subDecl.apply(
		leadingStatements.crossAppend(
			seqRef.apply(
				bodyStatements.crossAppend(
					labelRef.crossCons(
						blankLine.apply(blankLineArgs, null, globals).crossCons(Compound.nil))),
				 null, globals).crossCons(Compound.nil)),
		 null, globals);
}
/// <summary>
/// Entry for form 2. The accepted list has a For form between a leading S0 and a trailing S3.
/// Inside the For form come Var, a segment S1, an element X that passes CheckMatchPredicate, a
/// segment S2 and a final Stmt that the ArgumentMatcher-based scheme match accepts.
/// </summary>
public Flowable StartPairSequence ( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) { 
   Frame framebuilderenv = PairFrame.nil;
return PairSequenceLoop( exp ,exp , framebuilderenv , env , globals );
}
/// <summary>
/// Split search for S0 as in SequenceLoop, resuming through label 24.
/// </summary>
public Flowable PairSequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameisegrest = cframe;
	Flowable nextmatch = null;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		if (!((nextmatch = EvaluateChainedPairs( exp,cframe, env, globals)) == KStream.theEmptyStream)) {
			return nextmatch.interleave(new GenericPromise(this, 24,new object[] { exp,iseg,frameisegrest, env, globals}));	}
		exp =  exp.cdr;
		segmentisegrest.setEnd(exp);
	}

	return EvaluateChainedPairs( exp,cframe, env, globals);
}
public Flowable EvaluateChainedPairs ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The current element must be a For form; each frame it yields is passed (label 23) to bind the
// rest of the list as S3.
if (exp != Compound.nil) {
 Flowable closureidseq = MatchPairFunctor( exp.car , cframe , env , globals );
// state holds the list after the For form, env and globals; the frame arrives in call as arg.
return closureidseq.flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr,env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindArgumentList ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return BindRestArguments( exp ,exp , cframe , env , globals );
}
/// <summary>
/// S3 is the whole remainder, possibly empty, so this step never fails.
/// </summary>
public Flowable BindRestArguments (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return cframe.addBinding(new Binding(SymbolCatalog.S3, new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchPairFunctor ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.For)) != null) {
return  BindPairArguments(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
/// <summary>
/// The first argument of For becomes Var as a single element; a For form with no arguments fails.
/// The remaining arguments start the S1 search.
/// </summary>
public Flowable BindPairArguments ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Var, exp.car));
exp =  exp.cdr;
} else {
return KStream.theEmptyStream;
}
return BindLoopTail( exp, exp, cframe, env, globals);
}
/// <summary>
/// Split search for S1 inside the For form, resuming through label 22; each try treats the element
/// right after S1 as the X candidate.
/// </summary>
public Flowable BindLoopTail (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameisegrest = cframe;
	Flowable nextmatch = null;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		if (!((nextmatch = EvaluateSequenceTail( exp,cframe, env, globals)) == KStream.theEmptyStream)) {
			return nextmatch.interleave(new GenericPromise(this, 22,new object[] { exp,iseg,frameisegrest, env, globals}));	}
		exp =  exp.cdr;
		segmentisegrest.setEnd(exp);
	}

	return EvaluateSequenceTail( exp,cframe, env, globals);
}
public Flowable EvaluateSequenceTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Binds the candidate to X, filters the frame through CheckMatchPredicate, and hands each
// surviving frame (label 21) to the S2 search over the elements after X.
if (exp != Compound.nil) {
 Flowable closureidseq = SelectMatchResult( BindMatchedPattern( exp.car, cframe,
							env, globals), env, globals);
return closureidseq.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr , env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable StartLeadingSequence ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return LeadingSequenceLoop( exp ,exp , cframe , env , globals );
}
/// <summary>
/// Split search for S2, resuming through label 20; it succeeds only when exactly one element, the
/// Stmt candidate, follows S2.
/// </summary>
public Flowable LeadingSequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameisegrest = cframe;
	Flowable nextmatch = null;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		if (!((nextmatch = EvaluateLeadingTail( exp,cframe, env, globals)) == KStream.theEmptyStream)) {
			return nextmatch.interleave(new GenericPromise(this, 20,new object[] { exp,iseg,frameisegrest, env, globals}));	}
		exp =  exp.cdr;
		segmentisegrest.setEnd(exp);
	}

	return EvaluateLeadingTail( exp,cframe, env, globals);
}
public Flowable EvaluateLeadingTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil && exp.cdr == Compound.nil) {
return  MatchSchemePattern(exp.car , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
/// <summary>
/// Runs MatchSchArgs and SchMatcherInternalFunction (keyed by Sc) with ArgumentMatcher objects over
/// exp; every frame that comes back gets a Stmt binding to exp through label 19.
/// </summary>
public Flowable MatchSchemePattern ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Flowable matchers = null;
	matchers = new MatchSchArgs().apply(new SchMatcherFuncList(new ArgumentMatcher(env), null), exp, cframe, env, globals)
		.flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sc, new SchMatcherFuncList(new ArgumentMatcher(env), null), exp, env));
	return matchers.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals}));
}
public Flowable BindMatchedSexp ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Stmt, exp));
return cframe;
}
/// <summary>
/// Filters one candidate frame by a guard evaluated in env adjoined with that frame, so the guard
/// can look up X. A single FALSE drops the frame, any other single value keeps it, and a stream of
/// several values keeps one copy of the frame per non-FALSE value through label 18.
/// </summary>
public Flowable SelectMatchResult ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (matchresult == KStream.theEmptyStream) {
 return KStream.theEmptyStream;
} else {
 Flowable closureidvalues = null;
// The cast to Frame holds because BindMatchedPattern always returns a frame.
closureidvalues = CheckMatchPredicate(env.adjoin((Frame)matchresult), globals);
 if (closureidvalues == KStream.theEmptyStream) {
 closureidvalues = KStream.theEmptyStream;
 } else if (!closureidvalues.isSingletonStream()) {
 	closureidvalues = closureidvalues.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult})); } else 
 if (closureidvalues != Globals.FALSE) {
 closureidvalues = matchresult;
 }
		else {
	closureidvalues = KStream.theEmptyStream;
}
		return closureidvalues;
}
}
/// <summary>
/// Returns TRUE only when EqualQuery finds X equal to neither IdRef applied to CounterPrefixAtom
/// nor IdRef applied to ExcludedPrefixAtom. The second comparison runs only when the first is
/// FALSE. Example: if X equals the first IdRef form, x_ becomes FALSE and the result is FALSE
/// without the second lookup.
/// </summary>
public Flowable CheckMatchPredicate ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Flowable equalQuery = env.lookupVariable(SymbolCatalog.EqualQuery);
 Flowable matched = env.lookupVariable(SymbolCatalog.X);
 Flowable idRef = env.lookupVariable(SymbolCatalog.IdRef);
 Compound counterPrefix;
 // Cached one-element argument list, shared with DefineMacroEnvironment through the static
 // MetadataAtoms.CounterPrefixList.
 if (MetadataAtoms.CounterPrefixList != null) {
	counterPrefix = MetadataAtoms.CounterPrefixList;
 } else {
	counterPrefix = new Compound(MetadataAtoms.CounterPrefixAtom, Compound.nil);
	MetadataAtoms.CounterPrefixList = counterPrefix;
 }
 Flowable x_;
 // EqualQuery is applied to the two-element list of X and the IdRef result; a non-FALSE head means
 // equal, which is inverted into x_ = FALSE.
 if (equalQuery.apply(matched.crossCons(idRef.apply(counterPrefix, null, globals).crossCons(Compound.nil)),
		 null, globals).getHead() != Globals.FALSE) {
	x_ = Globals.FALSE;
 } else {
	x_ = Globals.TRUE;
 }
 Flowable result;
 if (x_.getHead() != Globals.FALSE) {
	Flowable secondQuery = env.lookupVariable(SymbolCatalog.EqualQuery);
	Flowable secondMatched = env.lookupVariable(SymbolCatalog.X);
	Flowable secondIdRef = env.lookupVariable(SymbolCatalog.IdRef);
	Compound excludedPrefix;
	if (MetadataAtoms.ExcludedPrefixList != null) {
		excludedPrefix = MetadataAtoms.ExcludedPrefixList;
	} else {
		excludedPrefix = new Compound(MetadataAtoms.ExcludedPrefixAtom, Compound.nil);
		MetadataAtoms.ExcludedPrefixList = excludedPrefix;
	}
	if (secondQuery.apply(secondMatched.crossCons(secondIdRef.apply(excludedPrefix, null, globals).crossCons(Compound.nil)),
			 null, globals).getHead() != Globals.FALSE) {
		result = Globals.FALSE;
	} else {
		result = Globals.TRUE;
	}
 } else {
	result = Globals.FALSE;
 }
 return result;
}
public Flowable BindMatchedPattern ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Binds the candidate to X before the guard runs, since CheckMatchPredicate and ArgumentMatcher
// both read X.
cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
return cframe;
}
/// <summary>
/// Builds form 2's replacement. It defines Counter as a new name from GenerateNewName and
/// CounterDim as DimRef applied to an Integer value and Counter. It then runs SkeletonEval on
/// CounterDim and returns SeqRef over S0, CounterDim, an AssignOp giving IdRef(Counter) the value
/// X, the For form with X replaced by IdRef(Counter), and S3.
/// </summary>
public Flowable DefineMacroEnvironment ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Counter must be defined before CounterDim, whose value looks Counter up in the same env;
// forceAllSolutions makes each lazily produced value evaluate at once, and defineVariable changes
// the adjoined env the lookups below read.
SymbolAtom variablelabelsetbangname = SymbolCatalog.Counter;
Flowable generateNewName = env.lookupVariable(SymbolCatalog.GenerateNewName);
Compound counterPrefix;
if (MetadataAtoms.CounterPrefixList != null) {
	counterPrefix = MetadataAtoms.CounterPrefixList;
} else {
	counterPrefix = new Compound(MetadataAtoms.CounterPrefixAtom, Compound.nil);
	MetadataAtoms.CounterPrefixList = counterPrefix;
}
 ((Sexp)env.defineVariable(variablelabelsetbangname,
		generateNewName.apply(counterPrefix, null, globals))).forceAllSolutions();
 ((Sexp)env.defineVariable(SymbolCatalog.CounterDim,
		env.lookupVariable(SymbolCatalog.DimRef).apply(
			env.lookupVariable(SymbolCatalog.Integer).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.Counter).crossCons(Compound.nil)),
			 null, globals))).forceAllSolutions();
// SkeletonEval is taken from CounterDim's value and applied to a one-element list holding the
// Segment value; the result is forced and then discarded.
MUtils.the_sexecuting(SymbolCatalog.SkeletonEval, env.lookupVariable(SymbolCatalog.CounterDim)).apply(
		env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil),
		 null, globals).forceAllSolutions();
// Argument order: S0 spliced, CounterDim, the AssignOp form, the For form (Var, S1 spliced,
// IdRef(Counter), S2 spliced, Stmt), then S3 spliced. Example: S0 = a, X = k and empty S3 give
// SeqRef over a, CounterDim, the assignment of k, and the For form.
return
		env.lookupVariable(SymbolCatalog.SeqRef).apply(
		env.lookupVariable(SymbolCatalog.S0).crossAppend(
					env.lookupVariable(SymbolCatalog.CounterDim).crossCons(
						env.lookupVariable(SymbolCatalog.AssignOp).apply(
							env.lookupVariable(SymbolCatalog.IdRef).apply(
								env.lookupVariable(SymbolCatalog.Counter).crossCons(Compound.nil),
								 null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil)),
							 null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.For).apply(
							env.lookupVariable(SymbolCatalog.Var).crossCons(
								env.lookupVariable(SymbolCatalog.S1).crossAppend(
									env.lookupVariable(SymbolCatalog.IdRef).apply(
										env.lookupVariable(SymbolCatalog.Counter).crossCons(Compound.nil),
										 null, globals).crossCons(
										env.lookupVariable(SymbolCatalog.S2).crossAppend(
											env.lookupVariable(SymbolCatalog.Stmt).crossCons(Compound.nil))))),
							 null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.S3).crossAppend(Compound.nil))))),
			 null, globals);
}
/// <summary>
/// Entry for form 1. It accepts Statements1, an AssignOp whose target is a DotRef form of Pb and
/// IdRef applied to IdKeyAtom and whose single value becomes DrawstyleValue, a run of blank or
/// comment statements as Comments, a LineRef form whose first argument equals Pb and passes
/// CheckNestedGuard with its other arguments as LineMethodParams, then Statements2.
/// </summary>
public Flowable StartAltSequence ( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) { 
   Frame framebuilderenv = PairFrame.nil;
return AltSequenceLoop( exp ,exp , framebuilderenv , env , globals );
}
/// <summary>
/// Split search for Statements1, resuming through label 16.
/// </summary>
public Flowable AltSequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameisegrest = cframe;
	Flowable nextmatch = null;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.Statements1, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		if (!((nextmatch = EvaluateAltTail( exp,cframe, env, globals)) == KStream.theEmptyStream)) {
			return nextmatch.interleave(new GenericPromise(this, 16,new object[] { exp,iseg,frameisegrest, env, globals}));	}
		exp =  exp.cdr;
		segmentisegrest.setEnd(exp);
	}

	return EvaluateAltTail( exp,cframe, env, globals);
}
public Flowable EvaluateAltTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The element must match the AssignOp shape; label 7 then requires exactly one value after the
// target, and label 15 continues at the next element with the Comments run.
if (exp != Compound.nil) {
 Flowable closureidseq = MatchHeadFunctor( exp.car , cframe , env , globals );
return closureidseq.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr,env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable StartSegmentMatch ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return SegmentMatchLoop( exp ,exp , cframe , env , globals );
}
/// <summary>
/// Matches Comments greedily: each element InterleaveHead accepts is consumed, and the first
/// rejected element (or the end) goes to EvaluateSegmentTail. A shorter Comments run is never
/// retried, so a blank or comment statement right after the AssignOp always lands in Comments.
/// </summary>
public Flowable SegmentMatchLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Flowable valuesacc = null;
	Frame frameisegrest = cframe;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		// Head tests use frameisegrest, the frame without the Comments binding, while the tail
		// gets cframe, which carries it.
		if ((valuesacc = EvaluateSegmentHead( exp.car,frameisegrest, env, globals)) == KStream.theEmptyStream) {
			return EvaluateSegmentTail( exp,cframe, env, globals);
		}
		exp =  exp.cdr;
	// When a head test yields several frames the loop forks: label 14 restarts SegmentMatchLoop
	// per frame from the advanced exp with the same iseg, so each copy's Comments still starts at
	// iseg.
	if (!valuesacc.isSingletonStream()) {
		return valuesacc.flatmap(new GenericInternalFunction(this, 14, new object[] { exp,iseg, env, globals})); 
	}
	else
	frameisegrest = (Frame)valuesacc.getHead();
		segmentisegrest.setEnd(exp);
	}
return EvaluateSegmentTail( exp,cframe, env, globals);
}
public Flowable EvaluateSegmentHead ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return InterleaveHead( exp, cframe, env, globals);
}
public Flowable EvaluateSegmentTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The element after Comments must be a LineRef form; label 13 binds everything after it as
// Statements2.
if (exp != Compound.nil) {
 Flowable closureidseq = MatchFlatFunctor( exp.car , cframe , env , globals );
return closureidseq.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr,env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable StartFlatSequence ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return FlatSequenceLoop( exp ,exp , cframe , env , globals );
}
/// <summary>
/// Statements2 is the entire remainder, so this step succeeds even on an empty list.
/// </summary>
public Flowable FlatSequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return cframe.addBinding(new Binding(SymbolCatalog.Statements2, new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchFlatFunctor ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.LineRef)) != null) {
return  FlatSequenceTail(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
/// <summary>
/// The LineRef form needs a first argument equal to Pb (MatchGuardSexp) that also passes the type
/// guard (SelectNestedResult); label 12 then binds its remaining arguments as LineMethodParams.
/// </summary>
public Flowable FlatSequenceTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil) {
 Flowable closureidseq = SelectNestedResult( MatchGuardSexp( exp.car, cframe,
							env, globals), env, globals);
return closureidseq.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr , env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable StartNestedSequence ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return NestedSequenceLoop( exp ,exp , cframe , env , globals );
}
public Flowable NestedSequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return cframe.addBinding(new Binding(SymbolCatalog.LineMethodParams, new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Same filtering rule as SelectMatchResult, with CheckNestedGuard as the guard and label 11 for
/// the several-values case.
/// </summary>
public Flowable SelectNestedResult ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (matchresult == KStream.theEmptyStream) {
 return KStream.theEmptyStream;
} else {
 Flowable closureidvalues = null;
closureidvalues = CheckNestedGuard(env.adjoin((Frame)matchresult), globals);
 if (closureidvalues == KStream.theEmptyStream) {
 closureidvalues = KStream.theEmptyStream;
 } else if (!closureidvalues.isSingletonStream()) {
 	closureidvalues = closureidvalues.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult})); } else 
 if (closureidvalues != Globals.FALSE) {
 closureidvalues = matchresult;
 }
		else {
	closureidvalues = KStream.theEmptyStream;
}
		return closureidvalues;
}
}
/// <summary>
/// Looks up Pb's type through GetTypeSymbol on SymbolTable, takes its name with
/// GetCompleteNameSafe, and compares it to TargetTypeAtom with EqualQuery. Each comparison value
/// goes through ReduceCondition (label 10), which lets a FALSE comparison still pass when Pb is a
/// MeRef form.
/// </summary>
public Flowable CheckNestedGuard ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) { 
  Flowable allmatchers;
 allmatchers = 
		env.lookupVariable(SymbolCatalog.EqualQuery).apply(
			MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe,
				env.lookupVariable(SymbolCatalog.SymbolTable)).apply(
				MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol,
					env.lookupVariable(SymbolCatalog.SymbolTable)).apply(
						env.lookupVariable(SymbolCatalog.Pb).crossCons(
							Compound.nil), null, globals).crossCons(
							Compound.nil), null, globals).crossCons(
				MetadataAtoms.TargetTypeAtom.crossCons(Compound.nil)), null, globals);
 return allmatchers.flatmap(new GenericInternalFunction(this, 10, new object[] { env , globals}));
}
public Flowable MatchGuardSexp ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Pb was bound from the AssignOp target; a LineRef whose first argument differs from it drops the
// frame.
if (!cframe.getBinding(SymbolCatalog.Pb).firstValue().equalp(exp)) {
return KStream.theEmptyStream;
} else return cframe;}
/// <summary>
/// A symbolic value cannot be decided here and raises UnknownErrorException. A non-FALSE value is
/// returned as is; FALSE falls back to TestTruthyBinding, whose result passes through
/// ReduceConstantCondition (label 9). Example: a FALSE comparison with Pb bound to a MeRef form
/// with no arguments yields TRUE.
/// </summary>
public Flowable ReduceCondition ( Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (arg.symbolicP()) {
 throw new UnknownErrorException("Condition not reducible to constant");
}
if (arg == Globals.FALSE) {
return TestTruthyBinding(env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals}));
} else {
return arg;
}
}
public Flowable TestTruthyBinding ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 // Only the head of Pb's value is tested; the match frame is discarded and only success or failure
 // matters.
 Sexp closureidtmp = env.lookupVariable(SymbolCatalog.Pb).getHead();
	Flowable matchers = null;
		Frame frame4smatching = PairFrame.nil;
if (!((matchers = MatchTruthPattern(closureidtmp, frame4smatching,
					env, globals)) == KStream.theEmptyStream)) {
return Globals.TRUE;} else {
return Globals.FALSE;}
}
/// <summary>
/// Accepts a MeRef form only when ReturnEmptyFrame finds it has no arguments.
/// </summary>
public Flowable MatchTruthPattern ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.MeRef)) != null) {
return  ReturnEmptyFrame(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable ReturnEmptyFrame ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp == Compound.nil) {
 return cframe;
 } else {
 return KStream.theEmptyStream;
 }
}
/// <summary>
/// Same symbolic check as ReduceCondition but with no fallback: FALSE stays FALSE and any other
/// value is returned unchanged.
/// </summary>
public Flowable ReduceConstantCondition ( Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (arg.symbolicP()) {
 throw new UnknownErrorException("Condition not reducible to constant");
}
if (arg == Globals.FALSE) {
return Globals.FALSE;
} else {
return arg;
}
}
/// <summary>
/// Accepts a VbBlankStatement, interleaved lazily with the VbCommentStatement test through label 8.
/// Both tests return the input frame unchanged, so an element of both types yields two equal
/// frames.
/// </summary>
public Flowable InterleaveHead ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameepsilonlabel = cframe;
	Flowable continueLabel = null;
	continueLabel = CheckTypeFirst(exp, cframe, env, globals);
 Flowable promise = continueLabel;
 return  promise.interleave(new GenericPromise(this, 8, new object[] { exp, frameepsilonlabel, env, globals }));	
}
public Flowable CheckTypeBinding ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!AMHelper.isType(SymbolCatalog.VbCommentStatement, exp, env, globals)) {
return KStream.theEmptyStream;
} else return cframe;}
public Flowable CheckTypeFirst ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!AMHelper.isType(SymbolCatalog.VbBlankStatement, exp, env, globals)) {
return KStream.theEmptyStream;
} else return cframe;}
/// <summary>
/// Outer shape of form 1's AssignOp statement; its first argument must be a DotRef form.
/// </summary>
public Flowable MatchHeadFunctor ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AssignOp)) != null) {
return  EvaluateHeadTail(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable EvaluateHeadTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil) {
 Flowable closureidseq = MatchTailFunctor( exp.car, cframe,
						env, globals);
return closureidseq.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindSingleArgument ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Exactly one argument must follow the AssignOp target; it becomes DrawstyleValue.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.DrawstyleValue, exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchTailFunctor ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotRef)) != null) {
return  BindTailPair(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
/// <summary>
/// The DotRef form's first argument becomes Pb, and exactly one more argument must follow, which
/// must be IdRef applied to IdKeyAtom alone.
/// </summary>
public Flowable BindTailPair ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Pb, exp.car));
exp =  exp.cdr;
} else {
return KStream.theEmptyStream;
}
if (exp != Compound.nil && exp.cdr == Compound.nil) {
return MatchTailPattern( exp.car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchTailPattern ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdRef)) != null) {
return  CheckNilTail(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable CheckNilTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MetadataAtoms.IdKeyAtom)) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Builds form 1's replacement: SeqRef over Statements1 and Comments spliced, the LineRef form from
/// BuildLetFrame, then Statements2 spliced. The matched AssignOp element does not appear in the
/// output; its DrawstyleValue moves into the LineRef call.
/// </summary>
public Flowable ExpandLetBindings ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.SeqRef).apply(
		env.lookupVariable(SymbolCatalog.Statements1).crossAppend(
			env.lookupVariable(SymbolCatalog.Comments).crossAppend(
				BuildLetFrame(env, globals).crossCons(
					env.lookupVariable(SymbolCatalog.Statements2).crossAppend(Compound.nil)))),
		 null, globals);
}
/// <summary>
/// Chooses what to append to the LineRef call from SegmentLength of LineMethodParams, compared with
/// SymbolKeyAtom, AliasKeyAtom and ValueKeyAtom in that order. SymbolKeyAtom appends
/// DrawstyleValue, AliasKeyAtom appends one DefaultValueRef value then DrawstyleValue, ValueKeyAtom
/// appends two DefaultValueRef values then DrawstyleValue, and any other result rebuilds the call
/// from Pb and LineMethodParams alone.
/// </summary>
public Flowable BuildLetFrame ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Sexp closureidtmp = env.lookupVariable(SymbolCatalog.SegmentLength).apply(
		env.lookupVariable(SymbolCatalog.LineMethodParams).crossCons(Compound.nil), null, globals).getHead();
	Flowable matchers = null;
// Each test returns the frame it was given, PairFrame.nil, so adjoining it adds no bindings to
// env.
if (!((matchers = MatchLetSymbol(closureidtmp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.Pb).crossCons(
			env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(
				env.lookupVariable(SymbolCatalog.DrawstyleValue).crossCons(Compound.nil))),
		 null, globals);
} else if (!((matchers = MatchLetAlias(closureidtmp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.Pb).crossCons(
			env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(
				env.lookupVariable(SymbolCatalog.DefaultValueRef).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.DrawstyleValue).crossCons(Compound.nil)))),
		 null, globals);
} else if (!((matchers = MatchLetValue(closureidtmp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.Pb).crossCons(
			env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(
				env.lookupVariable(SymbolCatalog.DefaultValueRef).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.DefaultValueRef).apply(Compound.nil, null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.DrawstyleValue).crossCons(Compound.nil))))),
		 null, globals);
} else {
 matchers = PairFrame.nil;
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.Pb).crossCons(
			env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(Compound.nil)),
		 null, globals);
}
}
public Flowable MatchLetValue ( Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!expr.equalp(MetadataAtoms.ValueKeyAtom)) {
return KStream.theEmptyStream;
} else return cframe;}
public Flowable MatchLetAlias ( Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!expr.equalp(MetadataAtoms.AliasKeyAtom)) {
return KStream.theEmptyStream;
} else return cframe;}
public Flowable MatchLetSymbol ( Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!expr.equalp(MetadataAtoms.SymbolKeyAtom)) {
return KStream.theEmptyStream;
} else return cframe;}
/// <summary>
/// Entry for form 0. It accepts Statements1, an AssignOp whose target is exactly IdRef applied to
/// IdKeyAtom and whose single value becomes DrawstyleValue, a run of blank or comment statements as
/// Comments, a LineRef form whose arguments all become LineMethodParams, and Statements2. Unlike
/// form 1 there is no Pb and no type guard.
/// </summary>
public Flowable StartBodySequence ( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) { 
   Frame framebuilderenv = PairFrame.nil;
return BodySequenceLoop( exp ,exp , framebuilderenv , env , globals );
}
/// <summary>
/// Split search for Statements1, resuming through label 5.
/// </summary>
public Flowable BodySequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameisegrest = cframe;
	Flowable nextmatch = null;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.Statements1, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		if (!((nextmatch = EvaluateBodyTail( exp,cframe, env, globals)) == KStream.theEmptyStream)) {
			return nextmatch.interleave(new GenericPromise(this, 5,new object[] { exp,iseg,frameisegrest, env, globals}));	}
		exp =  exp.cdr;
		segmentisegrest.setEnd(exp);
	}

	return EvaluateBodyTail( exp,cframe, env, globals);
}
public Flowable EvaluateBodyTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Label 4 starts the Comments scan on the elements after the AssignOp.
if (exp != Compound.nil) {
 Flowable closureidseq = MatchPairPattern( exp.car , cframe , env , globals );
return closureidseq.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr,env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable StartFilterSequence ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return FilterSequenceLoop( exp ,exp , cframe , env , globals );
}
/// <summary>
/// Greedy Comments scan with the same rules as SegmentMatchLoop; label 3 forks it when a head test
/// yields several frames.
/// </summary>
public Flowable FilterSequenceLoop (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Flowable valuesacc = null;
	Frame frameisegrest = cframe;
		SegmentAtom segmentisegrest = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments, segmentisegrest));
	while (!(exp ==  Compound.nil)) {
		if ((valuesacc = EvaluateFilterHead( exp.car,frameisegrest, env, globals)) == KStream.theEmptyStream) {
			return FilterSequenceTail( exp,cframe, env, globals);
		}
		exp =  exp.cdr;
	if (!valuesacc.isSingletonStream()) {
		return valuesacc.flatmap(new GenericInternalFunction(this, 3, new object[] { exp,iseg, env, globals})); 
	}
	else
	frameisegrest = (Frame)valuesacc.getHead();
		segmentisegrest.setEnd(exp);
	}
return FilterSequenceTail( exp,cframe, env, globals);
}
public Flowable EvaluateFilterHead ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return EvaluateMatchedPair( exp, cframe, env, globals);
}
/// <summary>
/// The element after Comments must be a LineRef form; label 2 binds the rest of the list as
/// Statements2.
/// </summary>
public Flowable FilterSequenceTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil) {
 Flowable closureidseq = MatchPairedFunctor( exp.car , cframe , env , globals );
return closureidseq.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr,env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable StartPairedMatch ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return BindPairedSegment( exp ,exp , cframe , env , globals );
}
public Flowable BindPairedSegment (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return cframe.addBinding(new Binding(SymbolCatalog.Statements2, new SegmentAtom(exp, Compound.nil)));
}
public Flowable MatchPairedFunctor ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.LineRef)) != null) {
return  PairedMatchTail(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable PairedMatchTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return BindPairedRest( exp ,exp , cframe , env , globals );
}
/// <summary>
/// All LineRef arguments, possibly none, become LineMethodParams.
/// </summary>
public Flowable BindPairedRest (Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return cframe.addBinding(new Binding(SymbolCatalog.LineMethodParams, new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Same blank-or-comment test as InterleaveHead, using label 1 for the comment branch.
/// </summary>
public Flowable EvaluateMatchedPair ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	Frame frameepsilonlabel = cframe;
	Flowable continueLabel = null;
	continueLabel = CheckPairType(exp, cframe, env, globals);
 Flowable promise = continueLabel;
 return  promise.interleave(new GenericPromise(this, 1, new object[] { exp, frameepsilonlabel, env, globals }));	
}
public Flowable CheckPairPredicate ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!AMHelper.isType(SymbolCatalog.VbCommentStatement, exp, env, globals)) {
return KStream.theEmptyStream;
} else return cframe;}
public Flowable CheckPairType ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!AMHelper.isType(SymbolCatalog.VbBlankStatement, exp, env, globals)) {
return KStream.theEmptyStream;
} else return cframe;}
public Flowable MatchPairPattern ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AssignOp)) != null) {
return  PairPatternTail(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
/// <summary>
/// The first AssignOp argument must be IdRef applied to IdKeyAtom; label 0 then requires exactly
/// one value after it.
/// </summary>
public Flowable PairPatternTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil) {
 Flowable closureidseq = MatchPairFunctorHead( exp.car, cframe,
						env, globals);
return closureidseq.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindPairTail ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.DrawstyleValue, exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchPairFunctorHead ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdRef)) != null) {
return  CheckPairSymbol(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable CheckPairSymbol ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MetadataAtoms.IdKeyAtom)) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Form 0's replacement: same layout as ExpandLetBindings, with the LineRef form from
/// BuildCondFrame and the AssignOp element dropped.
/// </summary>
public Flowable ExpandCondForms ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.SeqRef).apply(
		env.lookupVariable(SymbolCatalog.Statements1).crossAppend(
			env.lookupVariable(SymbolCatalog.Comments).crossAppend(
				BuildCondFrame(env, globals).crossCons(
					env.lookupVariable(SymbolCatalog.Statements2).crossAppend(Compound.nil)))),
		 null, globals);
}
/// <summary>
/// Same three-way choice as BuildLetFrame, but the rebuilt LineRef call has no Pb in front, since
/// LineMethodParams here already holds every original argument.
/// </summary>
public Flowable BuildCondFrame ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
 Sexp closureidtmp = env.lookupVariable(SymbolCatalog.SegmentLength).apply(
		env.lookupVariable(SymbolCatalog.LineMethodParams).crossCons(Compound.nil), null, globals).getHead();
	Flowable matchers = null;
if (!((matchers = MatchCondSymbol(closureidtmp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(
			env.lookupVariable(SymbolCatalog.DrawstyleValue).crossCons(Compound.nil)),
		 null, globals);
} else if (!((matchers = MatchCondAlias(closureidtmp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(
			env.lookupVariable(SymbolCatalog.DefaultValueRef).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.DrawstyleValue).crossCons(Compound.nil))),
		 null, globals);
} else if (!((matchers = MatchCondValue(closureidtmp, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(
			env.lookupVariable(SymbolCatalog.DefaultValueRef).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.DefaultValueRef).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.DrawstyleValue).crossCons(Compound.nil)))),
		 null, globals);
} else {
 matchers = PairFrame.nil;
 env = env.adjoin((Frame)matchers.getHead());
 return env.lookupVariable(SymbolCatalog.LineRef).apply(
		env.lookupVariable(SymbolCatalog.LineMethodParams).crossAppend(Compound.nil),
		 null, globals);
}
}
public Flowable MatchCondValue ( Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!expr.equalp(MetadataAtoms.ValueKeyAtom)) {
return KStream.theEmptyStream;
} else return cframe;}
public Flowable MatchCondAlias ( Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!expr.equalp(MetadataAtoms.AliasKeyAtom)) {
return KStream.theEmptyStream;
} else return cframe;}
public Flowable MatchCondSymbol ( Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if (!expr.equalp(MetadataAtoms.SymbolKeyAtom)) {
return KStream.theEmptyStream;
} else return cframe;}

	/// <summary>
	/// Continuation dispatcher for every GenericPromise and GenericInternalFunction this class
	/// creates. For flatmap continuations arg is the frame from the previous step; promises take
	/// their frame from state. The loop promises (5, 16, 20, 22, 24, 26, 27) resume at the cdr of
	/// the saved position.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable results = null;
		switch (label) {
	case 0:
			results = BindPairTail((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 1:
			results = CheckPairPredicate((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
	case 2:
			results = StartPairedMatch((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 3:
			results = FilterSequenceLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
	case 4:
			results = StartFilterSequence((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 5:
			results = BodySequenceLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
	case 6:
			// Cases 6, 17, 25 and 28 serve apply's CallxOperator path: each matched frame is
			// adjoined to this closure's env and expanded. The adjoined env passes through the
			// static InternalFunction.addjoinresult first.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			results = ExpandCondForms(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
	case 7:
			results = BindSingleArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 8:
			results = CheckTypeBinding((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
	case 9:
			results = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			break;
	case 10:
			results = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals)state[1]);
			break;
	case 11:
			// Cases 11 and 18 are the several-values filters of SelectNestedResult and
			// SelectMatchResult: each non-FALSE guard value yields the saved frame, and FALSE
			// yields nothing.
			if (arg != Globals.FALSE) {
				results = (Flowable)state[0];
			} else {
				return KStream.theEmptyStream;
			}
			break;
	case 12:
			results = StartNestedSequence((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 13:
			results = StartFlatSequence((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 14:
			results = SegmentMatchLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
			break;
	case 15:
			results = StartSegmentMatch((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 16:
			results = AltSequenceLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
	case 17:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			results = ExpandLetBindings(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
	case 18:
			if (arg != Globals.FALSE) {
				results = (Flowable)state[0];
			} else {
				return KStream.theEmptyStream;
			}
			break;
	case 19:
			results = BindMatchedSexp((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 20:
			results = LeadingSequenceLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
	case 21:
			results = StartLeadingSequence((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 22:
			results = BindLoopTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
	case 23:
			results = BindArgumentList((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			break;
	case 24:
			results = PairSequenceLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
	case 25:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			results = DefineMacroEnvironment(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
	case 26:
			results = BodyLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
	case 27:
			results = SequenceLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
			break;
	case 28:
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			results = ExpandDefinition(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		}
		return results;
	}

     /// <summary>
     /// Selects the form in apply: 0 and 1 rewrite a LineRef call that follows an AssignOp, 2
     /// rewrites a For form, and 3 rewrites a trailing SeqRef with a LabelRef.
     /// </summary>
     public int closureid = 0;
	public SpecialFormClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env){closureid = cid;}
	/// <summary>
	/// Runs the chosen form's matcher over args. Without CallxOperator as exp, only the first match
	/// is expanded, eagerly; with CallxOperator every match is expanded lazily through a flatmap.
	/// If nothing matches, CallxOperator gets the empty stream, a SymbolAtom exp is returned
	/// unchanged, and any other exp raises OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable results = null;
		Flowable value1 = null;
switch (closureid) {

case 0: {

value1 = StartBodySequence(args, env, globals);
			if (value1 != KStream.theEmptyStream) {
				// value1.getHead() is the first frame; later splits are never computed on this
				// path.
				if (exp != SymbolCatalog.CallxOperator)
							results = ExpandCondForms(env.adjoin((Frame)value1.getHead()),
									globals);
				else
					results = value1.flatmap(new GenericInternalFunction(this, 6,
							 new object[] { globals }));
			}
			break;
}
case 1: {

value1 = StartAltSequence(args, env, globals);
			if (value1 != KStream.theEmptyStream) {
				if (exp != SymbolCatalog.CallxOperator)
							results = ExpandLetBindings(env.adjoin((Frame)value1.getHead()),
									globals);
				else
					results = value1.flatmap(new GenericInternalFunction(this, 17,
							 new object[] { globals }));
			}
			break;
}
case 2: {

value1 = StartPairSequence(args, env, globals);
			if (value1 != KStream.theEmptyStream) {
				if (exp != SymbolCatalog.CallxOperator)
							results = DefineMacroEnvironment(env.adjoin((Frame)value1.getHead()),
									globals);
				else
					results = value1.flatmap(new GenericInternalFunction(this, 25,
							 new object[] { globals }));
			}
			break;
}
case 3: {

value1 = EvaluateFirstSequence(args, env, globals);
			if (value1 != KStream.theEmptyStream) {
				if (exp != SymbolCatalog.CallxOperator)
							results = ExpandDefinition(env.adjoin((Frame)value1.getHead()),
									globals);
				else
					results = value1.flatmap(new GenericInternalFunction(this, 28,
							 new object[] { globals }));
			}
			break;
}
}
		if (value1 == KStream.theEmptyStream) {
			if (exp == SymbolCatalog.CallxOperator) {
				results = KStream.theEmptyStream;	
			}else {
				if (exp is SymbolAtom)
					results = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
		}
		
		return results;
	}
	/// <summary>
	/// A copy keeps closureid and takes the new env; globals is passed as null to the constructor.
	/// </summary>
	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
   	return new SpecialFormClosure(closureid, env, null);
	}

	/// <summary>
	/// Matcher handed to MatchSchemePattern: it accepts a two-argument AssignOp or Set form whose
	/// first argument equals the frame's X, and binds the second argument to Value.
	/// </summary>
	[System.Serializable()]
	public class ArgumentMatcher : SchMatcherFunc {
		private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		public ArgumentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
			env = e;
		}

/// <summary>
/// Tries the AssignOp shape first and interleaves the Set shape lazily through label 0, both
/// starting from the same input frame.
/// </summary>
public Flowable MatchExpression ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) { 
   Frame frameclosureid = cframe;
	Flowable continuelabel = null;
	continuelabel = MatchFunctorHead(exp, cframe, env, globals);
 Flowable promise = continuelabel;
 return  promise.interleave(new GenericPromise(this, 0, new object[] { exp, frameclosureid, env, globals }));	
}
public Flowable MatchSexp ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
	return MatchSexpFunctor(exp, cframe, env, globals);
}
public Flowable MatchSexpFunctor ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Set)) != null) {
return  MatchPairArgument(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable MatchPairArgument ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Length must be exactly 2: the target, compared with X by equalp, and the value. Example: with X
// bound to k, a Set form with arguments k and 5 binds Value to 5, while one with j and 5 fails.
if (exp.Length() == 2) {
if (!cframe.getBinding(SymbolCatalog.X).firstValue().equalp(exp.car))
return KStream.theEmptyStream;
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
exp = exp.cdr;
return cframe;
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable MatchFunctorHead ( Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AssignOp)) != null) {
return  MatchFunctorArgument(((Compound)exp).cdr , cframe , env , globals );
 }
else {
 return KStream.theEmptyStream;
 }
}
public Flowable MatchFunctorArgument ( Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Same rule as MatchPairArgument, applied to the AssignOp shape.
if (exp.Length() == 2) {
if (!cframe.getBinding(SymbolCatalog.X).firstValue().equalp(exp.car))
return KStream.theEmptyStream;
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
exp = exp.cdr;
return cframe;
 }
else {
 return KStream.theEmptyStream;
 }
}

		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable results = null;
			switch (label) {
	case 0:
				results = MatchSexp((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
				break;
			}
			return results;
		}
		public override Flowable match(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return MatchExpression(exp, cframe, env, globals);
		}

	}

}

}
