/*
 * Rewrites argument lists by pattern matching inside a rule closure. Each match step builds a
 * Frame of bindings, or yields the empty stream when the shape does not fit, and the rule body
 * then runs in env adjoined with that frame. Which matcher and body run is chosen by closureid in
 * apply. The call method resumes suspended work by label for flatmap, interleave and promises, so
 * the label numbers passed to makeGenericInternalFunction, makeGenericPromise and
 * GenericInternalFunction must match its switch cases. Bodies read their inputs from env variables
 * named by UpgradeSymbols and build results by applying looked-up functions.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using System;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
/// <summary>
/// Holds four rule bodies in one closure type, picked by closureid: 0 handles head/rest lists, 1
/// handles whole element lists, 2 handles a single value, and 3 returns a constant.
/// </summary>
[Serializable]
public class PatternMatchClosure : ClosureAtom
{
 /// <summary>
 /// Selects the matcher/body pair in apply, and the same id is carried by getcopy. Ids other than 0
 /// to 3 leave result and condsub null, so apply returns null.
 /// </summary>
 public int closureid = 0;
 public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env) 
 {
 closureid = cid;
 }
 /// <summary>
 /// Matches args, then evaluates the chosen body in env extended with the first solution frame.
 /// When exp is UpgradeSymbols.CallXOperator, ids 0 and 1 instead flatmap over every solution frame
 /// through call labels 3 and 8.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals)
 {
  Flowable result= null;
  Flowable condsub= null;
  switch(closureid)
  {
  case 2:
  condsub= MatchSingleElementPattern( args, env, globals);
  if(! (condsub == KStream.theEmptyStream))
  {
  result= MatchRuleSequence( env.adjoin((Frame)condsub.getHead()), globals);
  }
  break;
  case 3:
  condsub= MatchSingleVariable( args, env, globals);
  if(! (condsub == KStream.theEmptyStream))
  {
  result= ReturnEmptyFrame( env.adjoin((Frame)condsub.getHead()), globals);
  }
  break;
  case 1:
  condsub= MatchPattern( args, env, globals);
  if(! (condsub == KStream.theEmptyStream))
  {
  // CallXOperator selects all-solutions mode, in which the result stays a stream; otherwise only
  // condsub.getHead() is used.
  if(! (exp == UpgradeSymbols.CallXOperator))
  {
  result= EvaluateRuleBody( env.adjoin((Frame)condsub.getHead()), globals);
  }
  else
  {
  result= condsub.flatmap(new GenericInternalFunction(this, 8, new object[] { globals}));
  }
  }
  break;
  case 0:
  condsub= MatchHeadSequence( args, env, globals);
  if(! (condsub == KStream.theEmptyStream))
  {
  if(! (exp == UpgradeSymbols.CallXOperator))
  {
  result= BuildAppendedResult( env.adjoin((Frame)condsub.getHead()), globals);
  }
  else
  {
  result= condsub.flatmap(new GenericInternalFunction(this, 3, new object[] { globals}));
  }
  }
  break;
  }
  // On a failed match, all-solutions mode yields the empty stream, a symbol exp is returned as is,
  // and any other exp raises OutOfTheLanguageException.
  if(condsub == KStream.theEmptyStream)
  {
  if(exp == UpgradeSymbols.CallXOperator)
  {
  result= KStream.theEmptyStream;
  }
  else
  {
  if(exp is SymbolAtom)
  {
  result= exp;
  }
  else
  {
  throw new OutOfTheLanguageException(exp);
  }
  }
  }
  return result;
 }
 /// <summary>
 /// Rebinds the same rule to another environment. The constructor passes only env to the base class
 /// and never reads globals, so null is passed here.
 /// </summary>
 public override ClosureAtom getcopy(Environment env)
 {
 return new PatternMatchClosure(closureid, env, null);
 }
 /// <summary>
 /// Continuation dispatcher: each label resumes a step suspended elsewhere in this class, using the
 /// state array captured when the function or promise was built.
 /// </summary>
 public override Flowable call(int label, Object[] state, Sexp arg) 
 {
  Flowable result= null;
  switch (label) {
  // Label 8 is the per-frame continuation of id 1 in all-solutions mode. The adjoined environment
  // is stored in the static InternalFunction.addjoinresult before the body reads it.
  case 8: 
  InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
  result= EvaluateRuleBody( InternalFunction.addjoinresult, (Globals)state[0]);
  break;
  case 7: 
  // Label 7 resumes the segment scan one element past the stored position, starting again from the
  // caller's original frame rather than the frame holding the mutated Symbol1 segment.
  result= MatchSegmentSequence( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
  break;
  case 6: 
  result= MatchSegmentBinding( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
  break;
  case 5: 
  result= MatchLiteralOne( (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
  break;
  // Label 4 filters one predicate value: any non-FALSE value passes the saved match frame through,
  // and FALSE drops it.
  case 4: 
  if(! (arg == Globals.FALSE))
  {
  result= (Flowable)state[0];
  }
  else
  {
  return KStream.theEmptyStream;
  }
  break;
  case 3: 
  InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
  result= BuildAppendedResult( InternalFunction.addjoinresult, (Globals)state[0]);
  break;
  case 2: 
  result= ReduceTrueBranch( arg, (Environment)state[0], (Globals)state[1]);
  break;
  case 1: 
  result= ReduceFalseBranch( arg, (Environment)state[0], (Globals)state[1]);
  break;
  case 0: 
  result= ReduceConstantCondition( arg, (Environment)state[0], (Globals)state[1]);
  break;
  }
 return result;
 }
 /// <summary>
 /// Pattern for id 3, which takes exactly one argument and binds it to IsZero. Both an empty list
 /// and a list with two or more arguments yield the empty stream.
 /// </summary>
 public Flowable MatchSingleVariable(Compound exp, Environment env, Globals globals)
 {
 Frame newCframe= PairFrame.nil;
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 {
 newCframe= newCframe.addBinding(new Binding(UpgradeSymbols.IsZero, (Flowable)exp.car));
 return newCframe;
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Ignores the bound value and always yields the EmptyString literal atom.
 /// </summary>
 public Flowable ReturnEmptyFrame(Environment env, Globals globals)
 {
 return VbLiteralAtoms.EmptyString;
 }
 /// <summary>
 /// Pattern for id 1, which binds the whole argument list, even an empty one, as the Elements
 /// segment with no shape test.
 /// </summary>
 public Flowable MatchPattern(Compound exp, Environment env, Globals globals)
 {
 Frame initialCframe= PairFrame.nil;
 return BindSegmentVariable(exp, exp, initialCframe, env, globals);
 }
 public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
 return cframe.addBinding(new Binding(UpgradeSymbols.Elements, (Flowable)new SegmentAtom(exp, Compound.nil)));
 }
 /// <summary>
 /// Body for id 1. It first stores PutRangesOld applied to the Elements values as NewRanges,
 /// forcing all solutions so later lookups see a finished value.
 /// </summary>
 public Flowable EvaluateRuleBody(Environment env, Globals globals)
 {
 env.defineVariable(UpgradeSymbols.NewRanges, env.lookupVariable(UpgradeSymbols.PutRangesOld).apply(env.lookupVariable(UpgradeSymbols.Elements).crossAppend(Compound.nil), null, globals)).forceAllSolutions();

 // condtwo is TRUE only when PrevType does not have the ArrayInconsistentDimensions one-argument
 // shape.
 Flowable condtwo= ( (TestMatchSuccess( env, globals)).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
 // condone requires three conditions together: condtwo, a truthy ApplyCodeImprovements, and a
 // NewRanges that is not a segment containing a matching VbToKeyword element.
 Flowable condone= (condtwo.getHead() != Globals.FALSE ? ( env.lookupVariable(UpgradeSymbols.ApplyCodeImprovements).getHead() != Globals.FALSE ? ( (TestRestMatch( env, globals)).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) : Globals.FALSE) : Globals.FALSE);
 // Without condone, NewRanges is returned unchanged. Otherwise MapSegment applies a fresh id-2
 // closure over this env to NewRanges.
 return (condone.getHead() == Globals.FALSE ? env.lookupVariable(UpgradeSymbols.NewRanges) : env.lookupVariable(UpgradeSymbols.MapSegment).apply(new PatternMatchClosure(2, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.NewRanges).crossCons(Compound.nil)), null, globals));
 }
 /// <summary>
 /// Reduces a match on the head of PrevType to TRUE or FALSE. The match frame itself is discarded.
 /// </summary>
 public Flowable TestMatchSuccess(Environment env, Globals globals)
 {
 Sexp expr= env.lookupVariable(UpgradeSymbols.PrevType).getHead();
 Flowable condsub= null;
 Frame cframe= PairFrame.nil;
 if ((condsub= MatchHead( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 return Globals.TRUE;
 }
 else
 {
 condsub= PairFrame.nil;
 return Globals.FALSE;
 }
 }
 /// <summary>
 /// Accepts only a form headed by ArrayInconsistentDimensions, then checks its argument list (the
 /// cdr).
 /// </summary>
 public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.ArrayInconsistentDimensions)) != null)
 {
 return CheckSingleElement( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable CheckSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 {
 return cframe;
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Yields TRUE when the head of NewRanges is a segment in which the scan finds an element that
 /// matches.
 /// </summary>
 public Flowable TestRestMatch(Environment env, Globals globals)
 {
 Sexp expr= env.lookupVariable(UpgradeSymbols.NewRanges).getHead();
 Flowable condsub= null;
 Frame cframe= PairFrame.nil;
 if ((condsub= MatchSegmentValue( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 return Globals.TRUE;
 }
 else
 {
 condsub= PairFrame.nil;
 return Globals.FALSE;
 }
 }
 /// <summary>
 /// Non-segment values fail at once; a segment is scanned over its element list.
 /// </summary>
 public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if (exp is SegmentAtom)
 {
 return MatchSegmentItems( ((SegmentAtom)exp).segmentValue(), cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 return MatchSegmentSequence(exp, exp, cframe, env, globals);
 }
 /// <summary>
 /// Enumerates split points of the list lazily. Symbol1 is bound to the prefix before the current
 /// position, from iseg up to exp, and the element at that position is tested. For (a b c), a is
 /// tried with an empty prefix, then b with prefix (a), then c with prefix (a b).
 /// </summary>
 public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
  Frame initialcframe= cframe;
  Flowable condsub= null;
  // This one SegmentAtom is bound in cframe and then moved forward by setEnd, so the prefix grows
  // as the loop advances.
  SegmentAtom iseqsolutions= new SegmentAtom(iseg, exp);
  cframe= cframe.addBinding(new Binding(UpgradeSymbols.Symbol1, (Flowable)iseqsolutions));
  while(exp != Compound.nil)
  {
  if(! ( (condsub= MatchSequenceElements( exp, cframe, env, globals)) == KStream.theEmptyStream))
  {
  // The first hit is returned at once, and later split points are deferred to a label 7 promise,
  // so further solutions are computed only when consumed.
  return condsub.interleave(this.makeGenericPromise( 7, new object[] { exp, iseg, initialcframe, env, globals}));
  }
  exp= exp.cdr;
  iseqsolutions.setEnd(exp);
  }
 // Reached only with exp at nil, so this returns the empty stream.
 return MatchSequenceElements( exp, cframe, env, globals);
 }
 /// <summary>
 /// Tests the element at the current position, then flatmaps each resulting frame through label 6,
 /// which binds the remaining elements as Symbol2.
 /// </summary>
 public Flowable MatchSequenceElements(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if (exp != Compound.nil)
 {
  Flowable initialcondsub= MatchSegmentTail( exp.car, cframe, env, globals);
  return initialcondsub.flatmap(this.makeGenericInternalFunction( 6, new object[] { exp.cdr, env, globals}));
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Binds the whole remaining list, possibly empty, as the Symbol2 segment.
 /// </summary>
 public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 return AddSegmentBinding(exp, exp, cframe, env, globals);
 }
 public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
 return cframe.addBinding(new Binding(UpgradeSymbols.Symbol2, (Flowable)new SegmentAtom(exp, Compound.nil)));
 }
 /// <summary>
 /// An element qualifies only as a VbToKeyword form, whose argument list is then checked.
 /// </summary>
 public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.VbToKeyword)) != null)
 {
 return MatchTwoElementList( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Needs exactly two arguments. It succeeds, returning cframe unchanged, only when the first
 /// argument's literal match stream is exactly the empty-stream object, so this is a negated test.
 /// The second argument is not examined.
 /// </summary>
 public Flowable MatchTwoElementList(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if(exp.Length() == 2)
 {
  if(! (MatchWithInterleave( exp.car, cframe, env, globals) == KStream.theEmptyStream))
  {
  return KStream.theEmptyStream;
  }
  else
  {
  exp= exp.cdr;
  exp= exp.cdr;
  return cframe;
  }
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Combines a ZeroValue test on exp with a OneValue test deferred as a label 5 promise through
 /// interleave.
 /// </summary>
 public Flowable MatchWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 Frame initialcframe= cframe;
 Flowable condsub= null;
 condsub= MatchLiteralTwo( exp, cframe, env, globals);
 return condsub.interleave( this.makeGenericPromise( 5, new object[] { exp, initialcframe, env, globals}));
 }
 /// <summary>
 /// Succeeds with the frame unchanged when exp equals OneValue under equalp.
 /// </summary>
 public Flowable MatchLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if(! exp.equalp(VbLiteralAtoms.OneValue))
 {
 return KStream.theEmptyStream;
 }
 return cframe;
 }
 /// <summary>
 /// Succeeds with the frame unchanged when exp equals ZeroValue under equalp.
 /// </summary>
 public Flowable MatchLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if(! exp.equalp(VbLiteralAtoms.ZeroValue))
 {
 return KStream.theEmptyStream;
 }
 return cframe;
 }
 /// <summary>
 /// Pattern for id 2, which takes exactly one argument and binds it to SymbolX.
 /// </summary>
 public Flowable MatchSingleElementPattern(Compound exp, Environment env, Globals globals)
 {
 Frame newCframe= PairFrame.nil;
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 {
 newCframe= newCframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
 return newCframe;
 }
 return KStream.theEmptyStream;
 }
 public Flowable MatchRuleSequence(Environment env, Globals globals)
 {
 return MatchRuleBody(env, globals);
 }
 /// <summary>
 /// Body for id 2. Clauses on SymbolX are tried in order, and the first match decides the result.
 /// </summary>
 public Flowable MatchRuleBody(Environment env, Globals globals)
 {
 Sexp expr= env.lookupVariable(UpgradeSymbols.SymbolX).getHead();
 Flowable condtwo= null;
 Frame cframe= PairFrame.nil;
 // Clause 1 takes a VbToKeyword form whose two arguments start with OneValue. For (VbToKeyword 1
 // n) it yields VbToKeyword applied to ZeroValue and the simplified SubtractOperator(n, 1).
 if ((condtwo= MatchDirectForm( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condtwo.getHead());
 return env.lookupVariable(UpgradeSymbols.VbToKeyword).apply((VbLiteralAtoms.ZeroValue).crossCons(env.lookupVariable(UpgradeSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(UpgradeSymbols.SubtractOperator).apply(env.lookupVariable(UpgradeSymbols.UpperBound).crossCons((VbLiteralAtoms.OneValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
 }
 else
 {
 // Clause 2 applies when SymbolX is not a two-argument VbToKeyword form and IsEqual(OptionsBase,
 // OneValue) holds. It yields the simplified SymbolX minus one.
 if ((condtwo= ResolveMatchResult( MatchNegated( expr, cframe, env, globals), env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condtwo.getHead());
 return env.lookupVariable(UpgradeSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(UpgradeSymbols.SubtractOperator).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((VbLiteralAtoms.OneValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
 }
 else
 {
 // Clause 3 maps a value equal to MinusOneValue to VbOptionalParam applied to no arguments.
 if ((condtwo= MatchKeywordLiteral( expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condtwo.getHead());
 return env.lookupVariable(UpgradeSymbols.VbOptionalParam).apply(Compound.nil, null, globals);
 }
 else
 {
 // Fallback: an empty frame is adjoined and SymbolX is returned unchanged.
 condtwo= PairFrame.nil;
 env= env.adjoin((Frame)condtwo.getHead());
 return env.lookupVariable(UpgradeSymbols.SymbolX);
 }
 }
 }
 }
 /// <summary>
 /// Succeeds with the frame unchanged when expr equals MinusOneValue under equalp.
 /// </summary>
 public Flowable MatchKeywordLiteral(Sexp expr, Frame cframe, Environment env, Globals globals)
 {
 if(! expr.equalp(VbLiteralAtoms.MinusOneValue))
 {
 return KStream.theEmptyStream;
 }
 return cframe;
 }
 /// <summary>
 /// Guards a successful match with a predicate evaluated in env extended with that match frame.
 /// </summary>
 public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
 {
 if(matchresult == KStream.theEmptyStream)
 {
 return KStream.theEmptyStream;
 }
 else
 {
  Flowable result= null;
  result= EvaluateMatchPredicate( env.adjoin((Frame)matchresult), globals);
  if(result == KStream.theEmptyStream)
  {
  result= KStream.theEmptyStream;
  }
  else
  {
  // A single predicate value is tested directly. A multi-valued stream is filtered value by value
  // through label 4, so a frame may appear once per non-FALSE value.
  if(result.isSingletonStream())
  {
  if(! (result == Globals.FALSE))
  {
  result= matchresult;
  }
  else
  {
  result= KStream.theEmptyStream;
  }
  }
  else
  {
  result= result.flatmap(this.makeGenericInternalFunction( 4, new object[] { matchresult}));
  }
  }
 return result;
 }
 }
 /// <summary>
 /// Yields the IsEqual result for OptionsBase and OneValue.
 /// </summary>
 public Flowable EvaluateMatchPredicate(Environment env, Globals globals)
 {
 return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.OptionsBase).crossCons((VbLiteralAtoms.OneValue).crossCons(Compound.nil)), null, globals);
 }
 /// <summary>
 /// Inverts MatchPredicate: returns cframe only when exp is not a two-argument VbToKeyword form.
 /// </summary>
 public Flowable MatchNegated(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if(! (MatchPredicate( exp, cframe, env, globals) == KStream.theEmptyStream))
 {
 return KStream.theEmptyStream;
 }
 return cframe;
 }
 public Flowable MatchPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.VbToKeyword)) != null)
 {
 return MatchTwoArgumentForm( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Checks the argument count only, so any two arguments are accepted and nothing is bound.
 /// </summary>
 public Flowable MatchTwoArgumentForm(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if(exp.Length() == 2)
 {
 exp= exp.cdr;
 exp= exp.cdr;
 return cframe;
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Accepts only a VbToKeyword form and hands its argument list to MatchNamedBinding.
 /// </summary>
 public Flowable MatchDirectForm(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.VbToKeyword)) != null)
 {
 return MatchNamedBinding( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Needs exactly two arguments with the first equal to OneValue, and binds the second as
 /// UpperBound.
 /// </summary>
 public Flowable MatchNamedBinding(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if(exp.Length() == 2)
 {
  if(! exp.car.equalp(VbLiteralAtoms.OneValue))
  {
  return KStream.theEmptyStream;
  }
  else
  {
  exp= exp.cdr;
  cframe= cframe.addBinding(new Binding(UpgradeSymbols.UpperBound, (Flowable)exp.car));
  exp= exp.cdr;
  return cframe;
  }
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Pattern for id 0, which needs at least one argument. The first is bound to Elem and the rest to
 /// the Rest segment. An empty list yields the empty stream.
 /// </summary>
 public Flowable MatchHeadSequence(Compound exp, Environment env, Globals globals)
 {
 Frame initialCframe= PairFrame.nil;
 if (exp != Compound.nil)
 {
 initialCframe= initialCframe.addBinding(new Binding(UpgradeSymbols.Elem, (Flowable)exp.car));
 exp= exp.cdr;
 }
 else
 {
 return KStream.theEmptyStream;
 }
 return BindHeadSegment( exp, exp, initialCframe, env, globals);
 }
 public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
 return cframe.addBinding(new Binding(UpgradeSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
 }
 /// <summary>
 /// Body for id 0. It applies Segment to a list whose first item is the rewritten head and whose
 /// remaining items are the elements returned by PutRangesOld for Rest.
 /// </summary>
 public Flowable BuildAppendedResult(Environment env, Globals globals)
 {
 return env.lookupVariable(UpgradeSymbols.Segment).apply(BuildHeadResult( env, globals).crossCons(env.lookupVariable(UpgradeSymbols.PutRangesOld).apply(env.lookupVariable(UpgradeSymbols.Rest).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
 }
 /// <summary>
 /// Rewrites Elem by trying clauses in order. The ZeroValue-specific ToMarker clause must stay
 /// before the general ToMarker clause, which matches any two arguments.
 /// </summary>
 public Flowable BuildHeadResult(Environment env, Globals globals)
 {
 Sexp expr= env.lookupVariable(UpgradeSymbols.Elem).getHead();
 Flowable condsub= null;
 Frame cframe= PairFrame.nil;
 // Clause 1 takes a ParenMarker form with one argument, bound as Expr, and yields SegmentFirst of
 // PutRangesOld applied to Expr.
 if ((condsub= MatchFirstClause( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condsub.getHead());
 return env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.PutRangesOld).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
 }
 else
 {
 // Clause 2 takes a ToMarker form whose first argument equals ZeroValue. It yields ForceType of
 // LongMarker with End itself when IsEqual(OptionsBase, OneValue) is FALSE, and with
 // PlusMarker(End, 1) otherwise.
 if ((condsub= MatchAssertionHead( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condsub.getHead());
 return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.LongMarker).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.OptionsBase).crossCons((VbLiteralAtoms.OneValue).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(UpgradeSymbols.End) : env.lookupVariable(UpgradeSymbols.PlusMarker).apply(env.lookupVariable(UpgradeSymbols.End).crossCons((VbLiteralAtoms.OneValue).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil)), null, globals);
 }
 else
 {
 // Clause 3 takes any other two-argument ToMarker form, binding Ini and End.
 if ((condsub= MatchAssertionForm( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condsub.getHead());
 // The label 2, 1, 0 chain is truthy when ApplyCodeImprovements is non-FALSE, when Ini is a
 // NegMarker form, or when End is one. For example, ApplyCodeImprovements FALSE with Ini =
 // (NegMarker x) gives TRUE, so the result is ToRes(Elem). Otherwise the result is ForceType of
 // LongMarker and End.
 return (env.lookupVariable(UpgradeSymbols.ApplyCodeImprovements).flatmap(this.makeGenericInternalFunction( 2, new object[] { env, globals})).getHead() == Globals.FALSE ? env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.LongMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.End).crossCons(Compound.nil)), null, globals) : env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Elem).crossCons(Compound.nil), null, globals));
 }
 else
 {
 // Clause 4 takes an IdMarker form with one argument and yields ForceType of LongMarker and
 // IdMarker applied to that argument.
 if ((condsub= MatchSecondClause( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condsub.getHead());
 return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.LongMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
 }
 else
 {
 // Clause 5 maps MinusOneValue to VbOptionalParam with no arguments.
 if ((condsub= MatchEmptyLiteral( expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
 {
 env= env.adjoin((Frame)condsub.getHead());
 return env.lookupVariable(UpgradeSymbols.VbOptionalParam).apply(Compound.nil, null, globals);
 }
 else
 {
 // Fallback: Elem is wrapped as ForceType of LongMarker and Elem.
 condsub= PairFrame.nil;
 env= env.adjoin((Frame)condsub.getHead());
 return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.LongMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Elem).crossCons(Compound.nil)), null, globals);
 }
 }
 }
 }
 }
 }
 public Flowable MatchEmptyLiteral(Sexp expr, Frame cframe, Environment env, Globals globals)
 {
 if(! expr.equalp(VbLiteralAtoms.MinusOneValue))
 {
 return KStream.theEmptyStream;
 }
 return cframe;
 }
 public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.IdMarker)) != null)
 {
 return BindSingleClause( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable BindSingleClause(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if (exp != Compound.nil && exp.cdr == Compound.nil)
 {
 cframe= cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable)exp.car));
 return cframe;
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Label 2 step: a symbolic value cannot be decided and throws. A non-FALSE value is returned at
 /// once. FALSE falls through to the Ini test, then on to label 1.
 /// </summary>
 public Flowable ReduceTrueBranch(Sexp arg, Environment env, Globals globals)
 {
 if(arg.symbolicP())
 {
 throw new UnknownErrorException("Condition not reducible to constant");
 }
 if(arg == Globals.FALSE)
 {
 return CheckBranchTruth( env, globals).flatmap(this.makeGenericInternalFunction( 1, new object[] { env, globals}));
 }
 else
 {
 return arg;
 }
 }
 /// <summary>
 /// Yields TRUE when Ini is a NegMarker form. The bound segment is discarded.
 /// </summary>
 public Flowable CheckBranchTruth(Environment env, Globals globals)
 {
 Sexp expr= env.lookupVariable(UpgradeSymbols.Ini).getHead();
 Flowable condsub= null;
 Frame cframe= PairFrame.nil;
 if ((condsub= MatchBranchHead( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 return Globals.TRUE;
 }
 else
 {
 condsub= PairFrame.nil;
 return Globals.FALSE;
 }
 }
 /// <summary>
 /// Only the NegMarker head is tested; any argument list is accepted.
 /// </summary>
 public Flowable MatchBranchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.NegMarker)) != null)
 {
 return MatchBranchRest( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable MatchBranchRest(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 return BindBranchSegment(exp, exp, cframe, env, globals);
 }
 public Flowable BindBranchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
 return cframe.addBinding(new Binding(UpgradeSymbols.SymbolS, (Flowable)new SegmentAtom(exp, Compound.nil)));
 }
 /// <summary>
 /// Label 1 step: a non-FALSE value is returned at once, and FALSE falls through to the End test,
 /// then on to label 0.
 /// </summary>
 public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals)
 {
 if(arg.symbolicP())
 {
 throw new UnknownErrorException("Condition not reducible to constant");
 }
 if(arg == Globals.FALSE)
 {
 return CheckFalseBranch( env, globals).flatmap(this.makeGenericInternalFunction( 0, new object[] { env, globals}));
 }
 else
 {
 return arg;
 }
 }
 /// <summary>
 /// Yields TRUE when End is a NegMarker form.
 /// </summary>
 public Flowable CheckFalseBranch(Environment env, Globals globals)
 {
 Sexp expr= env.lookupVariable(UpgradeSymbols.End).getHead();
 Flowable condsub= null;
 Frame cframe= PairFrame.nil;
 if ((condsub= MatchFalseHead( expr, cframe, env, globals)) != KStream.theEmptyStream )
 {
 return Globals.TRUE;
 }
 else
 {
 condsub= PairFrame.nil;
 return Globals.FALSE;
 }
 }
 public Flowable MatchFalseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.NegMarker)) != null)
 {
 return MatchFalseRest( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable MatchFalseRest(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 return BindFalseSegment(exp, exp, cframe, env, globals);
 }
 public Flowable BindFalseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
 return cframe.addBinding(new Binding(UpgradeSymbols.SymbolS, (Flowable)new SegmentAtom(exp, Compound.nil)));
 }
 /// <summary>
 /// Last step of the chain: it rejects symbolic values and otherwise passes the value through.
 /// </summary>
 public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
 {
 if(arg.symbolicP())
 {
 throw new UnknownErrorException("Condition not reducible to constant");
 }
 if(arg == Globals.FALSE)
 {
 return Globals.FALSE;
 }
 else
 {
 return arg;
 }
 }
 /// <summary>
 /// Shares its head test with MatchAssertionHead but binds both arguments.
 /// </summary>
 public Flowable MatchAssertionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.ToMarker)) != null)
 {
 return BindAssertionPair( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Needs exactly two arguments, bound in order as Ini and End.
 /// </summary>
 public Flowable BindAssertionPair(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if(exp.Length() == 2)
 {
 cframe= cframe.addBinding(new Binding(UpgradeSymbols.Ini, (Flowable)exp.car));
 exp= exp.cdr;
 cframe= cframe.addBinding(new Binding(UpgradeSymbols.End, (Flowable)exp.car));
 exp= exp.cdr;
 return cframe;
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Accepts only a ToMarker form, whose argument list goes on to MatchAssertionTail.
 /// </summary>
 public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.ToMarker)) != null)
 {
 return MatchAssertionTail( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Needs exactly two arguments with the first equal to ZeroValue, and binds only the second as
 /// End.
 /// </summary>
 public Flowable MatchAssertionTail(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if(exp.Length() == 2)
 {
  if(! exp.car.equalp(VbLiteralAtoms.ZeroValue))
  {
  return KStream.theEmptyStream;
  }
  else
  {
  exp= exp.cdr;
  cframe= cframe.addBinding(new Binding(UpgradeSymbols.End, (Flowable)exp.car));
  exp= exp.cdr;
  return cframe;
  }
 }
 return KStream.theEmptyStream;
 }
 /// <summary>
 /// Accepts only a ParenMarker form, whose argument list must then hold exactly one item, bound as
 /// Expr.
 /// </summary>
 public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
 {
 if ((exp= WfeHelper.wfeFunctorCheckExpression( exp, UpgradeSymbols.ParenMarker)) != null)
 {
 return BindFirstClause( ((Compound)exp).cdr, cframe, env, globals);
 }
 return KStream.theEmptyStream;
 }
 public Flowable BindFirstClause(Compound exp, Frame cframe, Environment env, Globals globals)
 {
 if(exp != Compound.nil && exp.cdr == Compound.nil)
 {
 cframe= cframe.addBinding(new Binding(UpgradeSymbols.Expr, (Flowable)exp.car));
 return cframe;
 }
 return KStream.theEmptyStream;
 }
}
}
