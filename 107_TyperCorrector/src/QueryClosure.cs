/*
 * Implements a closure whose closureid picks one of four behaviours: return a single argument
 * unchanged, pass a single argument through JoinColorTypes and then ResolveColorTypes2, or search
 * a segment argument for a TyperColor element and a ColorCompatible element (in either order) and
 * rebuild the segment around whichever has the greater strength. The searches bind S1, S2 and S3
 * to the stretches before, between and after the two matched elements. They try shorter stretches
 * first and defer the remaining choices in GenericPromise objects that call back into call with
 * labels 0, 1, 3 and 4. When apply receives CallXOperator as its expression, every match is
 * resolved through flatmap and labels 2 and 5; otherwise only the first match is resolved. An
 * argument list that fails to match yields the empty stream for CallXOperator, the expression
 * itself when it is a symbol, and an OutOfTheLanguageException otherwise.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace TyperCorrector
{
/// <summary>
/// The behaviour is fixed by closureid at construction, and the environment handed to the base
/// constructor is the one that call and apply extend with match frames.
/// </summary>
[Serializable]
public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Matches an argument list of exactly one element and returns a fresh frame binding Rest to it;
/// any other length, including the empty list, gives KStream.theEmptyStream, which apply treats as
/// no match.
/// </summary>
public  Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
		   {
		   cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) exp.car));
		    return cframe;
		   }return KStream.theEmptyStream;
	}
public  Flowable LookupFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Reads back the Rest binding, so closureid 3 returns its sole argument unchanged: the list (x)
// gives x.
return env.lookupVariable(SymbolCatalog.Rest);}
/// <summary>
/// Same one-element check as BindFirstArgument, but binds the element to Values.
/// </summary>
public  Flowable BindSecondArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
		   {
		   cframe = cframe.addBinding(new Binding(SymbolCatalog.Values, (Flowable) exp.car));
		    return cframe;
		   }return KStream.theEmptyStream;
	}
public  Flowable ApplySecondArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

// Calls JoinColorTypes with the one-element list (Values), wraps its result in a one-element list
// and passes that to ResolveColorTypes2; both functions are looked up in the environment at call
// time.
return env.lookupVariable(SymbolCatalog.ResolveColorTypes2).apply(env.lookupVariable(SymbolCatalog.JoinColorTypes).apply(env.lookupVariable(SymbolCatalog.Values).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals);}
/// <summary>
/// Entry for closureid 1: the single argument must be a SegmentAtom, and its contents are searched
/// for S1, a TyperColor element, S2, a ColorCompatible element and S3.
/// </summary>
public  Flowable BindFirstOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
		   return BindFirstOperandSegment(exp.car, cframe, env, globals);
		return KStream.theEmptyStream;
	}
/// <summary>
/// Anything other than a SegmentAtom fails the match with the empty stream.
/// </summary>
public  Flowable BindFirstOperandSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is SegmentAtom)
		   return ProcessOperandSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		return KStream.theEmptyStream;
	}
public  Flowable ProcessOperandSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

return InterleaveOperandItems (exp,   exp, cframe, env, globals);}
/// <summary>
/// Enumerates the S1 prefix. Starting with it empty, it tries to match the TyperColor head at each
/// position; the first success is returned interleaved with a promise (label 4) that resumes one
/// element further on, so later matches are produced lazily and shorter prefixes come first.
/// </summary>
public   Flowable InterleaveOperandItems(Compound exp,   Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

   // Kept so that the resumed search starts from the frame without this call's S1 binding and adds
   // its own.
   Frame rcframe = cframe;
   Flowable val = null;
   SegmentAtom iseg1 = new SegmentAtom(iseg, exp);
   // iseg1 is bound before the loop and widened in place by setEnd, so the binding always covers
   // iseg up to the element being tried.
   cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, iseg1));
   while ( exp != Compound.nil)
	  {
	  // Example: for contents (a c b k d), with c a TyperColor and k ColorCompatible, a fails, S1
	  // widens to (a), c matches, and the search continues over (b k d).
	  if ((object) (val =BindOperandHead(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
	     return val.interleave(new GenericPromise(this, 4, exp, iseg, rcframe, env, globals));
	  exp = exp.cdr;
      iseg1.setEnd(exp);
     }
	// Reached only when every position failed; called on the empty list it returns the empty
	// stream.
	return BindOperandHead(exp, cframe, env, globals);
}
/// <summary>
/// Requires the first element to pass AMHelper.isType for TyperColor, binds it to ColorType and
/// hands the remainder to the S2 search; an empty list or a mismatched element fails.
/// </summary>
public  Flowable BindOperandHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((object) exp != (object) Compound.nil)
	   {
	   if (AMHelper.isType(SymbolCatalog.TyperColor, exp.car, env, globals))
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.ColorType, (Flowable) exp.car));
	else return KStream.theEmptyStream;
	   exp = exp.cdr;
	   }
else return KStream.theEmptyStream;
return InterleaveTypedOperands(exp, exp, cframe, env, globals);
}
/// <summary>
/// Mirrors InterleaveOperandItems for the S2 stretch, testing ColorCompatible heads and resuming
/// through label 3. Continuing the example, S2 is () when b fails, then (b); k becomes
/// ColorCompType and S3 is (d).
/// </summary>
public  Flowable InterleaveTypedOperands(Compound exp,   Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

   Frame rcframe = cframe;
   Flowable val = null;
   SegmentAtom iseg1 = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, iseg1));
   while ( exp != Compound.nil)
	  {
	  if ((object) (val =BindTypedOperandHead(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
	     return val.interleave(new GenericPromise(this, 3, exp, iseg, rcframe, env, globals));
	  exp = exp.cdr;
      iseg1.setEnd(exp);
     }
	return BindTypedOperandHead(exp, cframe, env, globals);
}
public  Flowable BindTypedOperandHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((object) exp != (object) Compound.nil)
	   {
	   if (AMHelper.isType(SymbolCatalog.ColorCompatible, exp.car, env, globals))
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.ColorCompType, (Flowable) exp.car));
	else return KStream.theEmptyStream;
	   exp = exp.cdr;
	   }
else return KStream.theEmptyStream;
return BindOperandTail(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds S3 to everything after the second matched element and returns the completed frame; apply
/// later casts its getHead() to a Frame.
/// </summary>
public  Flowable BindOperandTail(Compound exp,   Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

return cframe = cframe.addBinding(new Binding(SymbolCatalog.S3, new SegmentAtom(exp, Compound.nil)));}
public  Flowable ResolveOperandMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// First evaluates, in TyperEnv, a SetStrength call on ColorType whose argument is
		// ColorType's current strength plus ComAtomTable.OneValue. forceAllSolutions runs this to
		// completion before the comparison below is built, so any change it makes is in place when
		// the strengths are read.
		env.lookupVariable(SymbolCatalog.Eval).apply(MUtils.the_sexecuting(SymbolCatalog.SetStrength, env.lookupVariable(SymbolCatalog.ColorType)).apply(env.lookupVariable(SymbolCatalog.Plus).apply(MUtils.the_sexecuting(SymbolCatalog.GetStrength, env.lookupVariable(SymbolCatalog.ColorType)).apply((Compound) Compound.nil, null, globals).crossCons(ComAtomTable.OneValue.crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
		 // If ColorType's strength is not greater than or equal to ColorCompType's, ColorCompType
		 // is kept and ColorType dropped; otherwise ColorType is kept. The kept element is consed
		 // onto S3, wrapped with Segment and passed to ResolveColorTypes2, and that result is
		 // appended after S1 and S2 inside a new Segment. In the example, keeping c gives (a),
		 // (b), then the resolved segment (c d).
		 return (((object) env.lookupVariable(SymbolCatalog.GreaterOrEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetStrength, env.lookupVariable(SymbolCatalog.ColorType)).apply((Compound) Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetStrength, env.lookupVariable(SymbolCatalog.ColorCompType)).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.ResolveColorTypes2).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ColorCompType).crossCons(env.lookupVariable(SymbolCatalog.S3).crossAppend((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.ResolveColorTypes2).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ColorType).crossCons(env.lookupVariable(SymbolCatalog.S3).crossAppend((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil))), null, globals));}
/// <summary>
/// Entry for closureid 0: same shape as BindFirstOperand, but the search looks for a
/// ColorCompatible element before a TyperColor element.
/// </summary>
public  Flowable BindSecondOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
		   return BindSecondOperandSegment(exp.car, cframe, env, globals);
		return KStream.theEmptyStream;
	}
public  Flowable BindSecondOperandSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is SegmentAtom)
		   return ProcessSecondOperandSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		return KStream.theEmptyStream;
	}
public  Flowable ProcessSecondOperandSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

return InterleaveSecondOperandItems (exp,   exp, cframe, env, globals);}
/// <summary>
/// S1 search for the reversed order, resuming through label 1; it binds the same symbols, so here
/// ColorCompType is the earlier element and ColorType the later one.
/// </summary>
public   Flowable InterleaveSecondOperandItems(Compound exp,   Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

   Frame rcframe = cframe;
   Flowable val = null;
   SegmentAtom iseg1 = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, iseg1));
   while ( exp != Compound.nil)
	  {
	  if ((object) (val =BindSecondOperandHead(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
	     return val.interleave(new GenericPromise(this, 1, exp, iseg, rcframe, env, globals));
	  exp = exp.cdr;
      iseg1.setEnd(exp);
     }
	return BindSecondOperandHead(exp, cframe, env, globals);
}
/// <summary>
/// Matches a ColorCompatible head, binds it to ColorCompType and continues with the S2 search.
/// </summary>
public  Flowable BindSecondOperandHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((object) exp != (object) Compound.nil)
	   {
	   if (AMHelper.isType(SymbolCatalog.ColorCompatible, exp.car, env, globals))
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.ColorCompType, (Flowable) exp.car));
	else return KStream.theEmptyStream;
	   exp = exp.cdr;
	   }
else return KStream.theEmptyStream;
return InterleaveSecondTypedOperands(exp, exp, cframe, env, globals);
}
/// <summary>
/// S2 search for the reversed order, resuming through label 0.
/// </summary>
public  Flowable InterleaveSecondTypedOperands(Compound exp,   Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{

   Frame rcframe = cframe;
   Flowable val = null;
   SegmentAtom iseg1 = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, iseg1));
   while ( exp != Compound.nil)
	  {
	  if ((object) (val =BindSecondTypedOperandHead(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
	     return val.interleave(new GenericPromise(this, 0, exp, iseg, rcframe, env, globals));
	  exp = exp.cdr;
      iseg1.setEnd(exp);
     }
	return BindSecondTypedOperandHead(exp, cframe, env, globals);
}
/// <summary>
/// Matches a TyperColor head, binds it to ColorType and binds S3 to the rest.
/// </summary>
public  Flowable BindSecondTypedOperandHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

if ((object) exp != (object) Compound.nil)
	   {
	   if (AMHelper.isType(SymbolCatalog.TyperColor, exp.car, env, globals))
	      cframe = cframe.addBinding(new Binding(SymbolCatalog.ColorType, (Flowable) exp.car));
	else return KStream.theEmptyStream;
	   exp = exp.cdr;
	   }
else return KStream.theEmptyStream;
return BindSecondOperandTail(exp, exp, cframe, env, globals);
}
public  Flowable BindSecondOperandTail(Compound exp,   Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

return cframe = cframe.addBinding(new Binding(SymbolCatalog.S3, new SegmentAtom(exp, Compound.nil)));}
/// <summary>
/// Same strength update and comparison as ResolveOperandMatches; because the bindings share names,
/// the kept element lands after S2 whichever order it was found in.
/// </summary>
public  Flowable ResolveSecondOperandMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		env.lookupVariable(SymbolCatalog.Eval).apply(MUtils.the_sexecuting(SymbolCatalog.SetStrength, env.lookupVariable(SymbolCatalog.ColorType)).apply(env.lookupVariable(SymbolCatalog.Plus).apply(MUtils.the_sexecuting(SymbolCatalog.GetStrength, env.lookupVariable(SymbolCatalog.ColorType)).apply((Compound) Compound.nil, null, globals).crossCons(ComAtomTable.OneValue.crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
		 return (((object) env.lookupVariable(SymbolCatalog.GreaterOrEqual).apply(MUtils.the_sexecuting(SymbolCatalog.GetStrength, env.lookupVariable(SymbolCatalog.ColorType)).apply((Compound) Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetStrength, env.lookupVariable(SymbolCatalog.ColorCompType)).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.ResolveColorTypes2).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ColorCompType).crossCons(env.lookupVariable(SymbolCatalog.S3).crossAppend((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.ResolveColorTypes2).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ColorType).crossCons(env.lookupVariable(SymbolCatalog.S3).crossAppend((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossAppend((Flowable) Compound.nil))), null, globals));}
  /// <summary>
  /// Selects the behaviour of apply, which handles 0 to 3; the new modifier hides the inherited
  /// member of the same name.
  /// </summary>
  public new  int closureid = 0;
   /// <summary>
   /// globals is not stored; only cid and the environment passed to the base constructor are kept.
   /// </summary>
   public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
  		this.closureid = cid;
  	}
 /// <summary>
 /// Callback entry for deferred work. Labels 4, 3, 1 and 0 come from the GenericPromise objects,
 /// whose state holds list position, segment start, frame, environment and globals in that order;
 /// they resume the matching loop one element past the stored position. Labels 5 and 2 come from
 /// the flatmap in apply, where state holds only globals and arg's head is a matched frame.
 /// </summary>
 public override  Flowable call(int label, object[] state, Sexp arg)
		{
		Flowable retval = null;
	switch (label)
	   {
	   case 5:
		   // The frame is adjoined to this closure's captured environment, and the result is
		   // stored in the shared InternalFunction.addjoinresult field before it is used.
		   InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
		   retval = ResolveOperandMatches(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
	   case 4:
		   retval = InterleaveOperandItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
		break;
	   case 3:
		   retval = InterleaveTypedOperands(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
		break;
	   case 2:
		   InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
		   retval = ResolveSecondOperandMatches(InternalFunction.addjoinresult, (Globals) state[0]);
		break;
	   case 1:
		   retval = InterleaveSecondOperandItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
		break;
	   case 0:
		   retval = InterleaveSecondTypedOperands(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);
		break;
	   // Unknown labels return null.
	   default:
		break;
		}
	return retval;
  }
  /// <summary>
  /// Binds the arguments for the behaviour chosen by closureid and, on a match, evaluates its body
  /// in the captured environment extended with the first frame.
  /// </summary>
  public override  Flowable apply(Compound args, Flowable exp, Globals globals) {
     Flowable val = null;
     Flowable iter_val = null;
   switch (closureid)
      {
      case 3:
       	iter_val = BindFirstArgument(args, env, globals);
 	if ((object) iter_val != (object) KStream.theEmptyStream)
	   val = LookupFirstArgument(env.adjoin((Frame) iter_val.getHead()), globals);
      break;
      case 2:
       	iter_val = BindSecondArgument(args, env, globals);
 	if ((object) iter_val != (object) KStream.theEmptyStream)
	   val = ApplySecondArgument(env.adjoin((Frame) iter_val.getHead()), globals);
      break;
      case 1:
       	iter_val = BindFirstOperand(args, env, globals);
 	// With CallXOperator every frame in the match stream is resolved through label 5; any other
 	// expression resolves only the head frame.
 	if ((object) iter_val != (object) KStream.theEmptyStream)
	      if ((object) exp != (object) SymbolCatalog.CallXOperator)
             val = ResolveOperandMatches(env.adjoin((Frame) iter_val.getHead()), globals);
	      else val = iter_val.flatmap((InternalFunction) new GenericInternalFunction(this, 5, globals));
      break;
      case 0:
       	iter_val = BindSecondOperand(args, env, globals);
 	// Same split as closureid 1, using label 2.
 	if ((object) iter_val != (object) KStream.theEmptyStream)
	      if ((object) exp != (object) SymbolCatalog.CallXOperator)
             val = ResolveSecondOperandMatches(env.adjoin((Frame) iter_val.getHead()), globals);
	      else val = iter_val.flatmap((InternalFunction) new GenericInternalFunction(this, 2, globals));
      break;
      default:break;
      }
      // On no match, CallXOperator gets the empty stream, a symbol expression is returned as is,
      // and anything else raises OutOfTheLanguageException. An unknown closureid leaves iter_val
      // null, skips this check and returns null.
      if ((object) iter_val == (object) KStream.theEmptyStream)
	      if ((object) exp == (object) SymbolCatalog.CallXOperator)
	         val = KStream.theEmptyStream;
	   else if (exp is SymbolAtom)
	      val = exp;
	   else throw new OutOfTheLanguageException(exp);
return val;}
  /// <summary>
  /// Makes a closure with the same closureid over a different environment.
  /// </summary>
  public override  ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {

	return new QueryClosure(this.closureid, env, null);}
}}
