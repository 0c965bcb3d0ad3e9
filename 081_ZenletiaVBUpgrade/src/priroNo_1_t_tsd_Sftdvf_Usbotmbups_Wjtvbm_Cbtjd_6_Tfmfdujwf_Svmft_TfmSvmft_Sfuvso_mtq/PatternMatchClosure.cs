/*
 * Rewrites a sub-declaration term using one of four rules chosen by closureid. Two rules take a
 * single argument and return it unchanged. The other two match a VbSubDeclSymbol term whose
 * arguments hold a suitable SeqSymbol block, then rebuild the declaration with that block followed
 * by a ReturnSymbol term. Matching runs through chains of methods that each test one layer of the
 * term and return either KStream.theEmptyStream or frames of bindings, with a Frame returned
 * directly as a Flowable. Deferred alternatives and continuations are GenericInternalFunction or
 * GenericPromise objects holding a label and a state array, and the labels used are the case
 * numbers that call resumes.
 */
using System;using System.Collections.Generic;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator;namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
[Serializable]
public class PatternMatchClosure : ClosureAtom {
/// <summary>
/// args is the argument list, and exp acts as a mode marker. When exp is
/// CodeRuleSymbols.CallXOperator, every match is expanded and a failed match gives the empty
/// stream. Otherwise only the first matching frame is used, and a failed match returns exp if it is
/// a SymbolAtom and throws otherwise.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable returnStream = null; Flowable matchresult = null;
// state carries only globals, for the flatmap continuations with labels 19 and 12.
int label = closureid; object[] state = null;
switch(label) {
case 3 :
// Rule 3 needs exactly one argument, binds it to Code and returns it as is. For example, args (x)
// gives x, while () or (x y) give no match.
matchresult = MatchSingleVariable(args, env, globals); if(!((object)matchresult == (object)KStream.theEmptyStream)) { returnStream =  ResolveSingleVariable(env.adjoin(((Frame)(object)matchresult.getHead())),globals); }
break;
case 2 :
// Rule 2 outside CallX mode adjoins only the head frame, so only the first split found is used. In
// CallX mode, label 19 builds one result for each matching frame.
matchresult = MatchFirstArgument(args, env, globals); if(!((object)matchresult == (object)KStream.theEmptyStream)) { if(!((object)exp == (object)CodeRuleSymbols.CallXOperator)) { returnStream =  BuildMatcherPipeline(env.adjoin(((Frame)(object)matchresult.getHead())),globals); } else { state = new object[] { globals } ; returnStream = matchresult.flatmap(new GenericInternalFunction(this,19,state)); } }
break;
case 1 :
// Rule 1 works like rule 3 but binds the argument to SubDecl.
matchresult = MatchLeadingVariable(args, env, globals); if(!((object)matchresult == (object)KStream.theEmptyStream)) { returnStream =  ResolveLeadingVariable(env.adjoin(((Frame)(object)matchresult.getHead())),globals); }
break;
case 0 :
// Rule 0 uses the same two modes as rule 2, with continuation label 12.
matchresult = MatchVariableArguments(args, env, globals); if(!((object)matchresult == (object)KStream.theEmptyStream)) { if(!((object)exp == (object)CodeRuleSymbols.CallXOperator)) { returnStream =  BuildPipelineFromEnv(env.adjoin(((Frame)(object)matchresult.getHead())),globals); } else { state = new object[] { globals } ; returnStream = matchresult.flatmap(new GenericInternalFunction(this,12,state)); } }
break;
}
// None of the rule's matchers produced a frame, so the fallback depends on the mode marker exp.
if((object)matchresult == (object)KStream.theEmptyStream) {
if((object)exp == (object)CodeRuleSymbols.CallXOperator) { returnStream =  KStream.theEmptyStream; }
else if(exp is SymbolAtom) { returnStream =  exp; }
else { throw new OutOfTheLanguageException(exp); }
}
return returnStream;
}
/// <summary>
/// Keeps the same rule and swaps in the new env; passing null for globals is fine because the
/// constructor does not use it.
/// </summary>
public override ClosureAtom getcopy(Environment env) { return new PatternMatchClosure(closureid,env,null); }
/// <summary>
/// Selects the case in apply; only 0 to 3 are handled there.
/// </summary>
public int closureid = (int)0;
public PatternMatchClosure(int cid,Environment env,Globals globals) : base (env) {
closureid = cid;
}

/// <summary>
/// Starts from the empty PairFrame.nil and rejects empty or multi-element argument lists.
/// </summary>
public Flowable MatchSingleVariable(Compound exp,Environment env,Globals globals) { 
 Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
 if((((object)exp == (object)Compound.nil) || ((object) exp.cdr != (object)Compound.nil))) { return KStream.theEmptyStream;} else {
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Code,exp.car));
 return cframe;} }

/// <summary>
/// The frame from MatchSingleVariable is adjoined, so this lookup yields the original argument.
/// </summary>
public Flowable ResolveSingleVariable(Environment env,Globals globals) { 

 return env.lookupVariable(CodeRuleSymbols.Code); }

/// <summary>
/// Requires exactly one argument and passes it to the functor test.
/// </summary>
public Flowable MatchFirstArgument(Compound exp,Environment env,Globals globals) { 
 Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
 if((((object)exp == (object)Compound.nil) || ((object) exp.cdr != (object)Compound.nil))) { return KStream.theEmptyStream;} else {
 return MatchFunctorArguments(exp.car,cframe,env,globals);} }

/// <summary>
/// wfeFunctorCheckExpression gives a non-null term only when exp has the VbSubDeclSymbol functor,
/// and that term's cdr is its argument list.
/// </summary>
public Flowable MatchFunctorArguments(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.VbSubDeclSymbol)) != null) {
 return MatchFixedArguments(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

/// <summary>
/// Needs at least two arguments, bound as Modifiers and TypeKeyword. The frame must pass the
/// GenerateCSharpFlag test in ResolveMatchResult before label 18 hands the remaining arguments to
/// MatchSegment. With fewer than two arguments the result is empty.
/// </summary>
public Flowable MatchFixedArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
 bool isNil=((object)exp == (object)Compound.nil);
if(!isNil) { cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Modifiers,exp.car));
 exp = ((Compound) exp.cdr); } else {
 return KStream.theEmptyStream;} 
 isNil=((object)exp == (object)Compound.nil);
if(!isNil) { Flowable matchresult = ResolveMatchResult(BindElementValue(exp.car,cframe,env,globals),env,globals);
 return matchresult.flatmap(new GenericInternalFunction(this,18,new object[] { exp.cdr, env, globals })); } else {
 return KStream.theEmptyStream;} }

public Flowable MatchSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 

 return MatchSegmentElements(exp,exp,cframe,env,globals); }

/// <summary>
/// Lists every split of the list into a Section1 prefix, one matching element and a Section2 rest.
/// liseg starts empty at iseg and grows through setEnd as exp advances. At the first element that
/// matches, the method returns those frames interleaved with promise 17, which restarts from
/// exp.cdr using the unbound iframe and a new segment. Example: for (a b c) where only b matches,
/// the result is Section1=(a) and Section2=(c), and the resumed search then tries c with
/// Section1=(a b).
/// </summary>
public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
Frame iframe = cframe; Flowable iteratorResult = null; SegmentAtom liseg=new SegmentAtom(iseg,exp); cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Section1,liseg));while (!((object)exp == (object)Compound.nil)) { if(!((object)(iteratorResult = MatchElementSequence(exp,cframe,env,globals)) == (object)KStream.theEmptyStream)) { return iteratorResult.interleave(new GenericPromise(this,17,new object[] { exp, iseg, iframe, env, globals })); } exp = ((Compound) exp.cdr); liseg.setEnd(exp); }
 // After the loop exp is nil, so this call yields the empty stream and ends the search.
 return MatchElementSequence(exp,cframe,env,globals); }

/// <summary>
/// The head must pass MatchFirstElement, and label 16 then binds the whole tail as Section2.
/// </summary>
public Flowable MatchElementSequence(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if(!((object)exp == (object)Compound.nil)) { Flowable matchresult = MatchFirstElement(exp.car,cframe,env,globals);
 return matchresult.flatmap(new GenericInternalFunction(this,16,new object[] { exp.cdr, env, globals })); } else {
 return KStream.theEmptyStream;} }

public Flowable MatchTrailingSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 

 return BindTrailingSegment(exp,exp,cframe,env,globals); }

/// <summary>
/// Binds Section2 to the segment from exp to the end of the list. This never fails.
/// </summary>
public Flowable BindTrailingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Section2,new SegmentAtom(exp,(Compound)Compound.nil)));
 return cframe; }

/// <summary>
/// Label 15 binds Code to the whole element exp, not to its arguments, because state captures exp
/// before the functor test reassigns its own copy.
/// </summary>
public Flowable MatchFirstElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 Flowable matchresult = MatchSingleElementArgs(exp,cframe,env,globals);
 return matchresult.flatmap(new GenericInternalFunction(this,15,new object[] { exp, env, globals })); }

public Flowable BindSingleElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Code,exp));
 return cframe; }

/// <summary>
/// The element must be a SeqSymbol term; its children go to MatchListElements.
/// </summary>
public Flowable MatchSingleElementArgs(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.SeqSymbol)) != null) {
 return MatchListElements(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable MatchListElements(Compound exp,Frame cframe,Environment env,Globals globals) { 

 return MatchSplicedElements(exp,exp,cframe,env,globals); }

/// <summary>
/// Walks the children and threads the frame through singleton results. A child that fails stops the
/// walk with the empty stream, because exp is not nil there. If a check yields several frames,
/// label 14 continues the rest of the walk for each frame. When all children pass, the frame given
/// at entry is returned.
/// </summary>
public Flowable MatchSplicedElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
Frame iframe = cframe; Flowable iteratorResult = null; while (!((object)exp == (object)Compound.nil)) { if((object)(iteratorResult = CheckNotEmpty(exp.car,iframe,env,globals)) == (object)KStream.theEmptyStream) { return ReturnIfNil(exp,cframe,env,globals); } exp = ((Compound) exp.cdr); if(iteratorResult.isSingletonStream()) { iframe = (Frame)(object)iteratorResult.getHead(); } else { return iteratorResult.flatmap(new GenericInternalFunction(this,14,new object[] { exp, iseg, env, globals })); } }
 return ReturnIfNil(exp,cframe,env,globals); }

/// <summary>
/// Inverts CheckIsType: the frame passes only when the child is not of type
/// RBlockEndingWithFunctionReturn, so any such child rejects the whole SeqSymbol block.
/// </summary>
public Flowable CheckNotEmpty(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if(!((object)CheckIsType(exp,cframe,env,globals) == (object)KStream.theEmptyStream)) { return KStream.theEmptyStream;} else {
 return cframe;} }

public Flowable ReturnIfNil(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

/// <summary>
/// The frame is returned only when AMHelper.isType reports exp as RBlockEndingWithFunctionReturn in
/// env.
/// </summary>
public Flowable CheckIsType(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if(!AMHelper.isType(CodeRuleSymbols.RBlockEndingWithFunctionReturn,exp,env,globals)) { return KStream.theEmptyStream;} else {
 return cframe;} }

/// <summary>
/// Evaluates GenerateCSharpFlag with the candidate frame adjoined. An empty result or FALSE rejects
/// the frame, and a single non-FALSE value keeps it. With several values, label 13 keeps the frame
/// once for each non-FALSE value. matchresult here is a Frame used both as a stream and as a frame.
/// </summary>
public Flowable ResolveMatchResult(Flowable matchresult,Environment env,Globals globals) { 
 if((object)matchresult == (object)KStream.theEmptyStream) { return KStream.theEmptyStream;} 
 Flowable returnStream = LookupMatchResult(env.adjoin((Frame)(object)matchresult),globals);
 if((object)returnStream == (object)KStream.theEmptyStream) { returnStream = KStream.theEmptyStream; }
 else if(returnStream.isSingletonStream()) { if((object)returnStream == (object)Globals.FALSE) { returnStream = KStream.theEmptyStream; } else { returnStream = matchresult; } }
 else { returnStream = returnStream.flatmap(new GenericInternalFunction(this,13,new object[] { matchresult })); }
 return returnStream; }

public Flowable LookupMatchResult(Environment env,Globals globals) { 

 return env.lookupVariable(CodeRuleSymbols.GenerateCSharpFlag); }

/// <summary>
/// Binds TypeKeyword and never fails; ResolveMatchResult then filters the frame.
/// </summary>
public Flowable BindElementValue(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.TypeKeyword,exp));
 return cframe; }

/// <summary>
/// Builds VbSubDeclSymbol applied to Modifiers, TypeKeyword, the Section1 items spliced in, and a
/// SeqSymbol term. That term holds Code and a ReturnSymbol term of GetDefaultValue applied to
/// GetCurrentSubType of TypeKeyword. The Section2 items are spliced in last, so the matched block
/// sits in its original position.
/// </summary>
public Flowable BuildMatcherPipeline(Environment env,Globals globals) { 

 return env.lookupVariable(CodeRuleSymbols.VbSubDeclSymbol).apply(env.lookupVariable(CodeRuleSymbols.Modifiers).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.Section1).crossAppend(env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(env.lookupVariable(CodeRuleSymbols.Code).crossCons(env.lookupVariable(CodeRuleSymbols.ReturnSymbol).apply(env.lookupVariable(CodeRuleSymbols.GetDefaultValue).apply(env.lookupVariable(CodeRuleSymbols.GetCurrentSubType).apply(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Section2).crossAppend(Compound.nil))))), null, globals); }

/// <summary>
/// Rule 1 matcher: same arity test as MatchSingleVariable, with the argument bound to SubDecl.
/// </summary>
public Flowable MatchLeadingVariable(Compound exp,Environment env,Globals globals) { 
 Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
 if((((object)exp == (object)Compound.nil) || ((object) exp.cdr != (object)Compound.nil))) { return KStream.theEmptyStream;} else {
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.SubDecl,exp.car));
 return cframe;} }

public Flowable ResolveLeadingVariable(Environment env,Globals globals) { 

 return env.lookupVariable(CodeRuleSymbols.SubDecl); }

/// <summary>
/// Rule 0 entry: requires exactly one argument, which must be a VbSubDeclSymbol term.
/// </summary>
public Flowable MatchVariableArguments(Compound exp,Environment env,Globals globals) { 
 Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
 if((((object)exp == (object)Compound.nil) || ((object) exp.cdr != (object)Compound.nil))) { return KStream.theEmptyStream;} else {
 return MatchVariableFunctor(exp.car,cframe,env,globals);} }

public Flowable MatchVariableFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.VbSubDeclSymbol)) != null) {
 return MatchVariableTail(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

/// <summary>
/// Binds Modifiers and TypeKeyword directly, without the GenerateCSharpFlag test that rule 2
/// applies at this point. The remaining arguments are searched by MatchSegmentTerms, and fewer than
/// two arguments give the empty stream.
/// </summary>
public Flowable MatchVariableTail(Compound exp,Frame cframe,Environment env,Globals globals) { 
 bool isNil=((object)exp == (object)Compound.nil);
if(!isNil) { cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Modifiers,exp.car));
 exp = ((Compound) exp.cdr); } else {
 return KStream.theEmptyStream;} 
 isNil=((object)exp == (object)Compound.nil);
if(!isNil) { cframe = cframe.addBinding(new Binding(CodeRuleSymbols.TypeKeyword,exp.car));
 exp = ((Compound) exp.cdr); } else {
 return KStream.theEmptyStream;} 
 return MatchSegmentTerms(exp,exp,cframe,env,globals); }

/// <summary>
/// Uses the same split search as MatchSegmentElements, with MatchPairedTerms as the element test
/// and label 11 to resume one position further.
/// </summary>
public Flowable MatchSegmentTerms(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
Frame iframe = cframe; Flowable iteratorResult = null; SegmentAtom liseg=new SegmentAtom(iseg,exp); cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Section1,liseg));while (!((object)exp == (object)Compound.nil)) { if(!((object)(iteratorResult = MatchPairedTerms(exp,cframe,env,globals)) == (object)KStream.theEmptyStream)) { return iteratorResult.interleave(new GenericPromise(this,11,new object[] { exp, iseg, iframe, env, globals })); } exp = ((Compound) exp.cdr); liseg.setEnd(exp); }
 return MatchPairedTerms(exp,cframe,env,globals); }

public Flowable MatchPairedTerms(Compound exp,Frame cframe,Environment env,Globals globals) { 
 // The element must pass MatchTermHead. Label 9 then applies the GenerateCSharpFlag test to each
 // frame, and label 10 binds the rest as Section2.
 if(!((object)exp == (object)Compound.nil)) { Flowable matchresult = MatchTermHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new object[] { env, globals }));
 return matchresult.flatmap(new GenericInternalFunction(this,10,new object[] { exp.cdr, env, globals })); } else {
 return KStream.theEmptyStream;} }

public Flowable MatchTermSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 

 return BindTermSegment(exp,exp,cframe,env,globals); }

public Flowable BindTermSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Section2,new SegmentAtom(exp,(Compound)Compound.nil)));
 return cframe; }

public Flowable LookupTermResult(Environment env,Globals globals) { 

 return env.lookupVariable(CodeRuleSymbols.GenerateCSharpFlag); }

public Flowable MatchTermHead(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 return MatchTermAtom(exp,cframe,env,globals); }

/// <summary>
/// Frames from MatchWithRest already have Code bound; label 7 keeps only those for which
/// MatchWithSchArgs succeeds.
/// </summary>
public Flowable MatchTermAtom(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 Flowable matchresult = MatchWithRest(exp,cframe,env,globals);
 return matchresult.flatmap(new GenericInternalFunction(this,7,new object[] { exp, env, globals })); }

/// <summary>
/// Negated test: the frame is kept only when MatchSchArgs yields nothing for exp. It runs with a
/// matcher list holding one EnvironmentMatcherFunc and is flatmapped through
/// SchMatcherInternalFunction over CodeRuleSymbols.Sch.
/// </summary>
public Flowable MatchWithSchArgs(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if(!((object)new MatchSchArgs().apply(new SchMatcherFuncList(new EnvironmentMatcherFunc(env),(SchMatcherFuncList)null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(CodeRuleSymbols.Sch,new SchMatcherFuncList(new EnvironmentMatcherFunc(env),(SchMatcherFuncList)null),exp,env)) == (object)KStream.theEmptyStream)) { return KStream.theEmptyStream;} else {
 return cframe;} }

/// <summary>
/// Label 6 binds Code to the element itself for every frame that matched its shape.
/// </summary>
public Flowable MatchWithRest(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 Flowable matchresult = MatchWithInterleave(exp,cframe,env,globals);
 return matchresult.flatmap(new GenericInternalFunction(this,6,new object[] { exp, env, globals })); }

public Flowable BindWithVariable(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Code,exp));
 return cframe; }

/// <summary>
/// The element is either a NopSymbol term with no arguments or, through promise 5, a SeqSymbol
/// term; interleave merges both alternatives. iframe keeps the entry frame for the deferred branch.
/// </summary>
public Flowable MatchWithInterleave(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 Frame iframe = cframe; Flowable matchresult = MatchStarFunctor(exp,cframe,env,globals);
 return matchresult.interleave(new GenericPromise(this,5,new object[] { exp, iframe, env, globals })); }

public Flowable MatchWithFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 return MatchWithFunctorArgs(exp,cframe,env,globals); }

public Flowable MatchWithFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.SeqSymbol)) != null) {
 return MatchWithArgs(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable MatchWithArgs(Compound exp,Frame cframe,Environment env,Globals globals) { 

 return MatchSegmentList(exp,exp,cframe,env,globals); }

public Flowable MatchSegmentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
// Checks each child of the SeqSymbol term and binds Stats to the children walked so far, so a full
// pass spans all of them. A failing child rejects the block, and a check yielding several frames
// continues in label 4.
Frame iframe = cframe; Flowable iteratorResult = null; SegmentAtom liseg=new SegmentAtom(iseg,exp); cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Stats,liseg));while (!((object)exp == (object)Compound.nil)) { if((object)(iteratorResult = CheckNoMatchResult(exp.car,iframe,env,globals)) == (object)KStream.theEmptyStream) { return ReturnIfEmptyList(exp,cframe,env,globals); } exp = ((Compound) exp.cdr); if(iteratorResult.isSingletonStream()) { iframe = (Frame)(object)iteratorResult.getHead(); } else { return iteratorResult.flatmap(new GenericInternalFunction(this,4,new object[] { exp, iseg, env, globals })); } liseg.setEnd(exp); }
 return ReturnIfEmptyList(exp,cframe,env,globals); }

public Flowable CheckNoMatchResult(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 // Negated test: the frame passes only when the child matches none of the forms tried in
 // MatchElementPromise.
 if(!((object)MatchElementPromise(exp,cframe,env,globals) == (object)KStream.theEmptyStream)) { return KStream.theEmptyStream;} else {
 return cframe;} }

public Flowable ReturnIfEmptyList(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

public Flowable MatchElementPromise(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 // Alternatives are tried through nested interleaves: ExitFunction with no arguments, then label 3
 // for ExitSub, label 2 for ExitProperty, and label 1 for a ReturnSymbol term with any arguments.
 Frame iframe = cframe; Flowable matchresult = MatchSomeFunctor(exp,cframe,env,globals);
 return matchresult.interleave(new GenericPromise(this,3,new object[] { exp, iframe, env, globals })); }

public Flowable MatchOptionalPrefix(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 return MatchEllipsisFunctor(exp,cframe,env,globals); }

public Flowable MatchPrefixSegment(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 return MatchTailFunctor(exp,cframe,env,globals); }

public Flowable MatchPrefixElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 return MatchTailFunctorList(exp,cframe,env,globals); }

public Flowable MatchEllipsisFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.ReturnSymbol)) != null) {
 return MatchEllipsisArgs(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable MatchEllipsisArgs(Compound exp,Frame cframe,Environment env,Globals globals) { 
// If Val is already bound, the arguments must repeat that segment; otherwise Val is bound fresh.
if((cframe.getValue(CodeRuleSymbols.Val) != null)) { return MatchBoundSegment(exp,cframe,env,globals);} else {  return MatchEllipsisSegment(exp,exp,cframe,env,globals);} }

public Flowable MatchEllipsisSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
// Tries Val as each prefix of the arguments, but ReturnIfArgsEnd accepts only when nothing
// remains, so exactly one frame results, with Val spanning all arguments. Example Return(x y):
// Val=() leaves (x y) and fails, Val=(x) fails, and Val=(x y) leaves nil and succeeds. With no
// arguments, Val is empty and the match succeeds at once.
Frame iframe = cframe; Flowable iteratorResult = null; SegmentAtom liseg=new SegmentAtom(iseg,exp); cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Val,liseg));while (!((object)exp == (object)Compound.nil)) { if(!((object)(iteratorResult = ReturnIfArgsEnd(exp,cframe,env,globals)) == (object)KStream.theEmptyStream)) { return iteratorResult.interleave(new GenericPromise(this,0,new object[] { exp, iseg, iframe, env, globals })); } exp = ((Compound) exp.cdr); liseg.setEnd(exp); }
 return ReturnIfArgsEnd(exp,cframe,env,globals); }

public Flowable MatchBoundSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 
// Walks the bound segment from its start to its end, comparing each item with equalp. The
// arguments must equal those items in order and have nothing after them. Example: with Val bound
// to (x y), Return(x y) matches but Return(x) and Return(x y z) do not. A Val binding that is not
// a SegmentAtom throws.
Compound end = null; Compound iseg = null; Sexp svalue = cframe.getBinding(CodeRuleSymbols.Val).firstValue(); if (svalue is SegmentAtom) { SegmentAtom sref=(SegmentAtom)svalue; end = sref.getEnd(); iseg=sref.getStart();} 
else { throw new global::System.Exception("Matcher evaluation error #3055: Invalid binding of segment"); } 
while (!((object)iseg == (object)end)) {
if((((object)exp == (object)Compound.nil) ||
 ((bool) exp.car.equalp(iseg.car)) != true)) { return KStream.theEmptyStream;}
 iseg=((Compound) iseg.cdr);
 exp = ((Compound) exp.cdr); }
 return ReturnIfSegmentEnd(exp,cframe,env,globals); }
 
public Flowable ReturnIfSegmentEnd(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

public Flowable ReturnIfArgsEnd(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

public Flowable MatchTailFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 // Matches only an ExitProperty term with no arguments.
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.ExitProperty)) != null) {
 return ReturnFrameAtEnd(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable ReturnFrameAtEnd(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

public Flowable MatchTailFunctorList(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 // Matches only an ExitSub term with no arguments.
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.ExitSub)) != null) {
 return ReturnFrameAtPairEnd(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable ReturnFrameAtPairEnd(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

public Flowable MatchSomeFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 // Matches only an ExitFunction term with no arguments.
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.ExitFunction)) != null) {
 return ReturnFrameAtListEnd(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable ReturnFrameAtListEnd(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

public Flowable MatchStarFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 // Matches only a NopSymbol term with no arguments.
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.NopSymbol)) != null) {
 return ReturnFrameAtTailEnd(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable ReturnFrameAtTailEnd(Compound exp,Frame cframe,Environment env,Globals globals) { 
 if((((object)exp == (object)Compound.nil)) ) { return cframe;} else {
 return KStream.theEmptyStream;} }

/// <summary>
/// Builds the same term as BuildMatcherPipeline, for rule 0's bindings.
/// </summary>
public Flowable BuildPipelineFromEnv(Environment env,Globals globals) { 

 return env.lookupVariable(CodeRuleSymbols.VbSubDeclSymbol).apply(env.lookupVariable(CodeRuleSymbols.Modifiers).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.Section1).crossAppend(env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(env.lookupVariable(CodeRuleSymbols.Code).crossCons(env.lookupVariable(CodeRuleSymbols.ReturnSymbol).apply(env.lookupVariable(CodeRuleSymbols.GetDefaultValue).apply(env.lookupVariable(CodeRuleSymbols.GetCurrentSubType).apply(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Section2).crossAppend(Compound.nil))))), null, globals); }

/// <summary>
/// Resumes a deferred step. For flatmap labels, arg is the frame or value being mapped. Promise
/// labels (17, 11, 5, 3, 2, 1, 0) ignore arg and take their frame from state.
/// </summary>
public override Flowable call(int label,object[] state, Sexp arg) {
Flowable returnStream = null; Flowable matchresult = null;
switch (label) {
// InternalFunction.addjoinresult is reached through the type name, so it is shared state. The
// adjoined env is written there and then used at once to build the term for this frame.
case 19 : InternalFunction.addjoinresult = env.adjoin(((Frame)(object) arg.getHead())); returnStream = BuildMatcherPipeline(InternalFunction.addjoinresult,(Globals)state[0]); break;
case 18 : returnStream = MatchSegment((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]); break;
case 17 : returnStream = MatchSegmentElements(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
case 16 : returnStream = MatchTrailingSegment((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]); break;
case 15 : returnStream = BindSingleElement((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]); break;
case 14 : returnStream = MatchSplicedElements((Compound)state[0],(Compound)state[1],(Frame)(object)arg,(Environment)state[2],(Globals)state[3]); break;
// Keeps the captured frame unless this GenerateCSharpFlag value is FALSE.
case 13 : if((object)arg == (object)Globals.FALSE) { return KStream.theEmptyStream; } returnStream = (Flowable)state[0]; break;
case 12 : InternalFunction.addjoinresult = env.adjoin(((Frame)(object) arg.getHead())); returnStream = BuildPipelineFromEnv(InternalFunction.addjoinresult,(Globals)state[0]); break;
case 11 : returnStream = MatchSegmentTerms(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
case 10 : returnStream = MatchTermSegment((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]); break;
// Same flag filter as ResolveMatchResult, applied to a frame from the rule 0 term test. A single
// non-FALSE value returns the frame, and several values go through label 8.
case 9 : matchresult = LookupTermResult(((Environment)state[0]).adjoin((Frame)(object)arg),(Globals)state[1]);
 if((object)matchresult == (object)KStream.theEmptyStream) { returnStream = KStream.theEmptyStream; }
 else if(matchresult.isSingletonStream()) { if(!((object)matchresult == (object)Globals.FALSE)) { return arg; } returnStream = KStream.theEmptyStream; }
 else { return matchresult.flatmap(new GenericInternalFunction(this,8,new object[] { arg })); }
 break;
case 8 : if((object)arg == (object)Globals.FALSE) { return KStream.theEmptyStream; } returnStream = (Flowable)state[0]; break;
case 7 : returnStream = MatchWithSchArgs((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]); break;
case 6 : returnStream = BindWithVariable((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]); break;
case 5 : returnStream = MatchWithFunctor((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
case 4 : returnStream = MatchSegmentList((Compound)state[0],(Compound)state[1],(Frame)(object)arg,(Environment)state[2],(Globals)state[3]); break;
// Each promise tries one alternative and chains the next through interleave, so every exit or
// return form is tried.
case 3 : returnStream = MatchPrefixElement((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[] { state[0], state[1], state[2], state[3] })); break;
case 2 : returnStream = MatchPrefixSegment((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[] { state[0], state[1], state[2], state[3] })); break;
case 1 : returnStream = MatchOptionalPrefix((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
case 0 : returnStream = MatchEllipsisSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
}
return returnStream;
}

/// <summary>
/// Matcher handed to MatchSchArgs. It accepts a term of type CurrentTranslatedFunctionRef or, as a
/// deferred alternative, a ReturnSymbol term, binding Val to all of its arguments.
/// </summary>
[Serializable]
public class EnvironmentMatcherFunc : SchMatcherFunc {
private Environment env = null;
public EnvironmentMatcherFunc(Environment e) {
env = e;
}

public Flowable MatchEnvironmentPattern(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 Frame iframe = cframe; Flowable matchresult = CheckEnvironmentType(exp,cframe,env,globals);
 return matchresult.interleave(new GenericPromise(this,0,new object[] { exp, iframe, env, globals })); }

public Flowable MatchEnvironmentElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 return MatchEnvironmentFunctor(exp,cframe,env,globals); }

public Flowable CheckEnvironmentType(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if(!AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef,exp,env,globals)) { return KStream.theEmptyStream;} else {
 return cframe;} }

public Flowable MatchEnvironmentFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.ReturnSymbol)) != null) {
 return MatchEnvironmentArgs(((Compound)exp).cdr,cframe,env,globals);} else {
 return KStream.theEmptyStream;} }

public Flowable MatchEnvironmentArgs(Compound exp,Frame cframe,Environment env,Globals globals) { 

 return BindEnvironmentSegment(exp,exp,cframe,env,globals); }

public Flowable BindEnvironmentSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
 // Binds Val to every argument and never fails.
 cframe = cframe.addBinding(new Binding(CodeRuleSymbols.Val,new SegmentAtom(exp,(Compound)Compound.nil)));
 return cframe; }

public override Flowable call(int label,object[] state, Sexp arg) {
Flowable returnStream = null;
switch (label) {
// Label 0 is the deferred ReturnSymbol alternative from MatchEnvironmentPattern.
case 0 : returnStream = MatchEnvironmentElement((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]); break;
}
return returnStream;
}

/// <summary>
/// Entry point used by the surrounding Sch matching; it forwards to MatchEnvironmentPattern.
/// </summary>
public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals) { 
 return MatchEnvironmentPattern(exp,cframe,env,globals); }
}
}}
