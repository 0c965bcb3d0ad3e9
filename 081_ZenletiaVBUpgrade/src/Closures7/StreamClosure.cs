/*
 * Implements four closures, picked by closureid, that each take a one-element argument list, match
 * it against a pattern and build a new call from the resulting bindings. apply parses the argument
 * into a Frame through chains of matcher methods. Alternatives in those chains are joined with
 * interleave and a GenericPromise, and later steps are chained with flatmap and a
 * GenericInternalFunction; both come back through call with a numeric label and a captured state
 * array. Closures 0 and 1 scan an argument list for elements passing the TwipsToPixelsExpression
 * type check, splitting it into S1, Expr and S2, and closure 1 creates closure 2 at runtime to
 * wrap each element. On the CallX path the composition steps receive their environment through the
 * static InternalFunction.addjoinresult.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures7
{
	#pragma warning disable 

/// <summary>
/// A ClosureAtom whose behaviour is selected by closureid; the same instance is also the
/// continuation target for its own deferred stream steps through call.
/// </summary>
[System.Serializable]
public class StreamClosure : ClosureAtom {


    /// <summary>
    /// Resumes a deferred stream step: label names the step and state holds the values captured
    /// when the GenericInternalFunction or GenericPromise was made, in the order they were passed.
    /// Flatmap steps 9, 7, 3 and 1 receive the current Frame in arg, labels 11, 10 and 4 take the
    /// frame from arg.getHead(), and promise steps take everything from state and ignore arg.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        switch (label) {
        // Labels 11, 10 and 4 are the CallX paths of apply for closureids 3, 1 and 0: each extends
        // the closure's environment with the matched frame and builds the result from it.
        case 11: { InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
       return ComposeSegmentPipeline(InternalFunction.addjoinresult,
(Globals)state[0])
;
                }
            case 10: { InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
       return ComposeSequenceBody(InternalFunction.addjoinresult,
(Globals)state[0])
;
                }
            // Labels 9 and 3 run after a marker has bound Functor; arg is that frame, and the list
            // after the marker is then scanned for a typed element.
            case 9: { return ProcessSegmentBody(
(Compound)state[0],(Frame)arg,
(Environment)state[1],
(Globals)state[2]);
                }
            // Labels 8 and 2 resume a segment scan one element past the previous match, reusing
            // the original list start and the frame that lacks S1, so the new S1 gets a fresh
            // SegmentAtom.
            case 8: { return InterleaveSegmentBody(((Compound)state[0]).cdr,
(Compound)state[1],
(Frame)state[2],
(Environment)state[3],(Globals)state[4]);
                }
            case 7: { return BindExpressionFrame(
(Sexp)state[0],(Frame)arg,
(Environment)state[1],
(Globals)state[2]);
                }
            // Label 6 is the deferred Minus alternative to the Plus match, itself interleaved with
            // promise 5 for the Paren match, so all three body markers are tried lazily.
            case 6: { 
        Flowable s6_0 = MatchSecondMarker(
(Sexp)state[0],
(Frame)state[1],
(Environment)state[2],
(Globals)state[3]);
         return s6_0.interleave(new GenericPromise(this, 5,
(Sexp)state[0],
(Frame)state[1],
(Environment)state[2],(Globals)state[3]));
                }
            case 5: { return MatchEmptyMarker(
(Sexp)state[0],
(Frame)state[1],
(Environment)state[2],(Globals)state[3]);
                }
            case 4: { InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
       return ComposeQuotedBody(InternalFunction.addjoinresult,
(Globals)state[0])
;
                }
            case 3: { return ProcessArgumentSegment(
(Compound)state[0],(Frame)arg,
(Environment)state[1],
(Globals)state[2]);
                }
            case 2: { return ProcessSegmentTail(((Compound)state[0]).cdr,
(Compound)state[1],
(Frame)state[2],
(Environment)state[3],(Globals)state[4]);
                }
            case 1: { return BindExpressionValue(
(Sexp)state[0],(Frame)arg,
(Environment)state[1],
(Globals)state[2]);
                }
            // Label 0 is the deferred Divide alternative to the Multiply match in
            // InterleaveFirstArgument.
            case 0: { return MatchMarkerOne(
(Sexp)state[0],
(Frame)state[1],
(Environment)state[2],(Globals)state[3]);
                }
        }
        return null;
    }

    /// <summary>
    /// Chooses which argument pattern and builder apply uses (0, 1, 2 or 3); getcopy carries it
    /// over.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is accepted but not stored; only cid and env (through the base constructor) are
    /// kept.
    /// </summary>
    public  StreamClosure(int cid,Environment env,
  Globals globals) : base(env) {
        closureid = cid;
    }

    // auxiliarly function for apply
    public  Flowable ParseFunctorHead(Compound exp,Environment env,
  Globals globals)
    {
        // Matching starts from the empty frame PairFrame.nil.
        Frame frame = PairFrame.nil;
        // Only a one-element argument list is accepted; any other length, including empty, gives
        // the empty stream, which apply treats as no match.
        if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
            {
   return CheckFunctorExpression(exp.car
,frame,env
,globals)
;
            }
else return KStream.theEmptyStream;
    }

    public   Flowable CheckFunctorExpression(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
// wfeFunctorCheckExpression returns null on failure; on success its result is treated as a
// Compound whose cdr holds the operands bound next.
if (((exp=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CastKeywordSymbol)) != null)) { return BindFunctorArguments(
((Compound)exp).cdr
,cframe,env
,globals)
;
}
else return KStream.theEmptyStream;
    }

    public  Flowable BindFunctorArguments(Compound exp,Frame cframe,Environment env,
  Globals globals)
    {
// Exactly two operands are required: the first must pass the TwipsToPixelsExpression type check
// and is bound to Expr, the second is bound to Type unchecked. The finished frame itself is
// returned as the result.
if ((exp.Length() != 2)) return KStream.theEmptyStream;
else
if ((!AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals))) return KStream.theEmptyStream;
else cframe=cframe.addBinding(new Binding(RuleSymbols.ExprSymbol,
(Flowable)exp.car));
        exp = exp.cdr;
        cframe=cframe.addBinding(new Binding(RuleSymbols.TypeSymbol,
(Flowable)exp.car));
        exp = exp.cdr;
return cframe
;
    }

    // auxiliarly Invocant
    public  Flowable ComposeSegmentPipeline(Environment env,
  Globals globals)
    {
// Applies the Cast binding to a two-element list: the result of applying the
// DistributePixelsToTwips binding to (Expr), followed by Type.
return env.lookupVariable(RuleSymbols.CastKeywordSymbol).apply(env.lookupVariable(RuleSymbols.DistributePixelsToTwipsSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.TypeSymbol).crossCons(Compound.nil)),(Flowable)null,globals)
;
    }

    // auxiliarly function for apply
    public  Flowable ParseBodyHead(Compound exp,Environment env,
  Globals globals)
    {
        Frame frame = PairFrame.nil;
        if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
            {
   return CheckBodyExpression(exp.car
,frame,env
,globals)
;
            }
else return KStream.theEmptyStream;
    }

    public   Flowable CheckBodyExpression(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
// Unlike the functor check, wfeCheckExpression takes no keyword; a null result means the argument
// is rejected.
if (((exp=WfeHelper.wfeCheckExpression(exp)) != null)) { return MapBodyOverStream(
(Compound)exp
,cframe,env
,globals)
;
}
else return KStream.theEmptyStream;
    }

    public   Flowable MapBodyOverStream(Compound exp,Frame cframe,Environment env,
  Globals globals)
    {
if ((exp != Compound.nil))
{
  Flowable firstbind = FlatmapExpression(exp.car,cframe,env,globals);
           // The first element must be a body marker; every frame it yields is then matched
           // against the remaining elements through label 9, so an empty list or a non-marker head
           // gives no results.
           return firstbind.flatmap(new GenericInternalFunction(this, 9,
(Compound)exp.cdr, env,globals));
}
else return KStream.theEmptyStream;
    }

    public  Flowable ProcessSegmentBody(Compound exp,Frame cframe,Environment env,
  Globals globals)
    {
return InterleaveSegmentBody(exp,exp,cframe,env,globals)
;
    }

    /// <summary>
    /// Yields one frame per element of exp that passes the type check, binding S1 to a segment
    /// starting at iseg, Expr to the element and S2 to the elements after it. Example: for (a b c)
    /// where only b passes, a fails, S1's end moves to (b c), b binds Expr and S2 is the segment
    /// from (c) to nil; the promise then restarts from (c), finds nothing and ends on the empty
    /// stream.
    /// </summary>
    public   Flowable InterleaveSegmentBody(Compound exp,Compound iseg,Frame cframe,Environment env,
  Globals globals)
    {
Frame sframe = cframe;
 Flowable br = null;
// sa is bound into cframe once and then changed with setEnd, so the S1 in a successful frame
// reflects how far the loop advanced.
SegmentAtom sa = new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(RuleSymbols.S1Symbol,
(Flowable)sa));
        while(exp != Compound.nil)
        {
  // Only the first match is computed eagerly; the rest of the scan is deferred in a promise that
  // restarts from sframe, the frame before S1 was added, so later matches do not share this
  // SegmentAtom.
  if ((br = BindSegmentHead(exp,cframe,env,globals))!= KStream.theEmptyStream)
return br.interleave(new GenericPromise(this, 8,
(Compound)exp, (Compound)iseg, (Frame)sframe, (Environment)env,(Globals)globals));
else
{
exp = exp.cdr;
 sa.setEnd(exp);
}
        }
// Reached only when exp is nil, where BindSegmentHead returns the empty stream.
return BindSegmentHead(exp,cframe,env,globals)
;
    }

    public  Flowable BindSegmentHead(Compound exp,Frame cframe,Environment env,
  Globals globals)
    {
// Fails at the end of the list or on an element that is not a TwipsToPixelsExpression, which makes
// the caller's loop move one element on.
if ((exp == Compound.nil)) return KStream.theEmptyStream;
else
if ((!AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals))) return KStream.theEmptyStream;
else cframe=cframe.addBinding(new Binding(RuleSymbols.ExprSymbol,
(Flowable)exp.car));
        exp = exp.cdr;
return BindSegmentRest(exp,exp,cframe,env,globals)
;
    }

    public  Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,
  Globals globals)
    {
// S2 covers everything after the matched element, from exp to the end; iseg is not used here.
return cframe=cframe.addBinding(new Binding(RuleSymbols.S2Symbol,
(Flowable)new SegmentAtom(exp,Compound.nil)))
;
    }

    public   Flowable FlatmapExpression(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {Flowable firstTimeExpr = InterleaveTypedClause(
(Sexp)exp,cframe,env,globals);
           // Each marker frame is extended with Functor bound to the marker expression itself
           // (label 7).
           return firstTimeExpr.flatmap(new GenericInternalFunction(this, 7,
(Sexp)exp, env,globals));
    }

    public  Flowable BindExpressionFrame(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
cframe=cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol,
(Flowable)exp))
;
return cframe;
    }

    public  Flowable InterleaveTypedClause(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
Frame sframe = cframe;
 Flowable br = null;
br = MatchFirstMarker(exp,cframe,env,globals);
           // Plus is matched now; the Minus and Paren alternatives come later through promise 6.
           return br.interleave(new GenericPromise(this, 6,
(Sexp)exp, (Frame)sframe, (Environment)env,(Globals)globals));
    }

    public  Flowable MatchEmptyMarker(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
// A marker matches either as the keyword symbol itself or as a typed expression wrapping that
// symbol; on a match the frame passes through unchanged.
if ((!(exp.equalp(RuleSymbols.ParenKeywordSymbol) ||(exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenKeywordSymbol))))) return KStream.theEmptyStream;
else return cframe
;
    }

    public  Flowable MatchSecondMarker(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
if ((!(exp.equalp(RuleSymbols.MinusKeywordSymbol) ||(exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MinusKeywordSymbol)))))
return KStream.theEmptyStream;
else return cframe
;
    }

    public  Flowable MatchFirstMarker(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
if ((!(exp.equalp(RuleSymbols.PlusKeywordSymbol) ||(exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.PlusKeywordSymbol)))))
return KStream.theEmptyStream;
else return cframe
;
    }

    // auxiliarly Invocant
    public  Flowable ComposeSequenceBody(Environment env,
  Globals globals)
    {
// Evaluates Functor in the optimized environment and applies the result to MapSegment applied to a
// new closure 2 and to the Segment built from S1, Expr and S2 rejoined in order, so every element
// is wrapped, not only Expr.
return env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),(Flowable)null,globals).apply(env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new StreamClosure(2, env, globals).crossCons(
env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.S1Symbol).crossAppend(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(env.lookupVariable(RuleSymbols.S2Symbol).crossAppend(Compound.nil))),(Flowable)null,globals).crossCons(Compound.nil)
),(Flowable)null,globals).crossAppend(Compound.nil),(Flowable)null,globals)
;
    }

    // auxiliarly function for apply
    public  Flowable ParseSingleArgument(Compound exp,Environment env,
  Globals globals)
    {
        Frame frame = PairFrame.nil;
        if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
            {
// Closure 2 takes any single argument, unchecked, and binds it to X.
frame=frame.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp.car));
return frame
;
            }
else return KStream.theEmptyStream;
    }

    // auxiliarly Invocant
    public  Flowable WrapSingleArgument(Environment env,
  Globals globals)
    {
// Applies the DistributePixelsToTwips binding to the one-element list (X); ComposeSequenceBody
// hands this closure to MapSegment.
return env.lookupVariable(RuleSymbols.DistributePixelsToTwipsSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil),(Flowable)null,globals)
;
    }

    // auxiliarly function for apply
    public  Flowable ParseArgumentHead(Compound exp,Environment env,
  Globals globals)
    {
        Frame frame = PairFrame.nil;
        if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
            {
   return CheckArgumentExpression(exp.car
,frame,env
,globals)
;
            }
else return KStream.theEmptyStream;
    }

    public  Flowable CheckArgumentExpression(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
if (((exp=WfeHelper.wfeCheckExpression(exp)) != null)) { return FlatmapArgument(
(Compound)exp
,cframe,env
,globals)
;
}
else return KStream.theEmptyStream;
    }

    public   Flowable FlatmapArgument(Compound exp,Frame cframe,Environment env,
  Globals globals)
    {
// The head must be the Multiply or Divide marker; its frames bind Functor (label 1) and then scan
// the rest through label 3, as the body markers do in MapBodyOverStream.
if ((exp == Compound.nil)) return KStream.theEmptyStream;
else return EvaluateFirstArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3,
(Compound)exp.cdr, env,globals));
    }

    public  Flowable ProcessArgumentSegment(Compound exp,Frame cframe,Environment env,
  Globals globals)
    {
return ProcessSegmentTail(exp,exp,cframe,env,globals)
;
    }

    public  Flowable ProcessSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,
  Globals globals)
    {
Frame sframe = cframe;
 Flowable br = null;
// Same scan as InterleaveSegmentBody, with continuation label 2 and BindSegmentTail in place of
// BindSegmentHead.
SegmentAtom sa = new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(RuleSymbols.S1Symbol,
(Flowable)sa));
        while(exp != Compound.nil)
        {
  if ((br = BindSegmentTail(exp,cframe,env,globals))!= KStream.theEmptyStream)
return br.interleave(new GenericPromise(this, 2,
(Compound)exp, (Compound)iseg, (Frame)sframe, (Environment)env,(Globals)globals));
else
{
exp = exp.cdr;
 sa.setEnd(exp);
}
        }
return BindSegmentTail(exp,cframe,env,globals)
;
    }

    public  Flowable BindSegmentTail(Compound exp,Frame cframe,Environment env,
  Globals globals)
    {
if ((exp == Compound.nil)) return KStream.theEmptyStream;
else
if ((!AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals))) return KStream.theEmptyStream;
else cframe=cframe.addBinding(new Binding(RuleSymbols.ExprSymbol,
(Flowable)exp.car));
        exp = exp.cdr;
return BindRemainingSegment(exp,exp,cframe,env,globals)
;
    }

    public   Flowable BindRemainingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,
  Globals globals)
    {
return cframe=cframe.addBinding(new Binding(RuleSymbols.S2Symbol,
(Flowable)new SegmentAtom(exp,Compound.nil)))
;
    }

    public   Flowable EvaluateFirstArgument(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {Flowable firstTimeExpr = InterleaveFirstArgument(
(Sexp)exp,cframe,env,globals);
           return firstTimeExpr.flatmap(new GenericInternalFunction(this, 1,
(Sexp)exp, env,globals));
    }

    public  Flowable BindExpressionValue(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
cframe=cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol,
(Flowable)exp))
;
return cframe;
    }

    public  Flowable InterleaveFirstArgument(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
Frame sframe = cframe;
 Flowable br = null;
br = MatchMarkerTwo(exp,cframe,env,globals);
           // Multiply is tried now and Divide later through promise 0.
           return br.interleave(new GenericPromise(this, 0,
(Sexp)exp, (Frame)sframe, (Environment)env,(Globals)globals));
    }

    public  Flowable MatchMarkerOne(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
if ((!(exp.equalp(RuleSymbols.DivideKeywordSymbol) ||(exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivideKeywordSymbol))))) return KStream.theEmptyStream;
else return cframe
;
    }

    public  Flowable MatchMarkerTwo(Sexp exp,Frame cframe,Environment env,
  Globals globals)
    {
if ((!(exp.equalp(RuleSymbols.MultiplyKeywordSymbol) ||(exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MultiplyKeywordSymbol)))))
return KStream.theEmptyStream;
else return cframe
;
    }

    public  Flowable ComposeQuotedBody(Environment env,
  Globals globals)
    {
// Evaluates Functor in the optimized environment and applies it to S1, then
// DistributePixelsToTwips applied to (Expr), then S2, so only the matched element is wrapped,
// unlike ComposeSequenceBody.
return env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),(Flowable)null,globals).apply(env.lookupVariable(RuleSymbols.S1Symbol).crossAppend(env.lookupVariable(RuleSymbols.DistributePixelsToTwipsSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(RuleSymbols.S2Symbol).crossAppend(Compound.nil))
),(Flowable)null,globals)
;
    }

    /// <summary>
    /// exp selects the mode: when it is the CallX operator symbol, every matching frame is turned
    /// into a result through flatmap; for any other value only the head frame is used and its
    /// result is built at once.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
Flowable result = null;
Flowable arg = null;
  switch (closureid) {
  case 2: { arg = ParseSingleArgument(args,env,globals);
if (arg != KStream.theEmptyStream)
{
  result = WrapSingleArgument(env.adjoin((Frame)arg.getHead()),globals);
}
  } break;
  case 3: { arg = ParseFunctorHead(args,env,globals);
if (arg != KStream.theEmptyStream)
{
  if (exp != RuleSymbols.CallXOperatorSymbol) result = ComposeSegmentPipeline(env.adjoin((Frame)arg.getHead()),globals);
  else result = arg.flatmap(new GenericInternalFunction(this, 11,
(Globals)globals));
}
  } break;
  case 1: { arg = ParseBodyHead(args,env,globals);
if (arg != KStream.theEmptyStream)
{
  if (exp != RuleSymbols.CallXOperatorSymbol) result = ComposeSequenceBody(env.adjoin((Frame)arg.getHead()),globals);
  else result = arg.flatmap(new GenericInternalFunction(this, 10,
(Globals)globals));
}
  } break;
  case 0: { arg = ParseArgumentHead(args,env,globals);
if (arg != KStream.theEmptyStream)
{
  if (exp != RuleSymbols.CallXOperatorSymbol) result = ComposeQuotedBody(env.adjoin((Frame)arg.getHead()),globals);
  else result = arg.flatmap(new GenericInternalFunction(this, 4,
(Globals)globals));
}
  } break;
  }
// On no match, CallX mode yields the empty stream, a symbol exp is returned unchanged, and
// anything else is rejected with OutOfTheLanguageException.
if (arg == KStream.theEmptyStream) {
if ((exp == RuleSymbols.CallXOperatorSymbol))
result = KStream.theEmptyStream;
else
if ((exp is SymbolAtom)) { result = exp;} else { throw new OutOfTheLanguageException(exp);}
}
return result;
    }

    public override ClosureAtom getcopy(Environment env)
    {
// The constructor does not store globals, so passing null loses nothing; closureid is kept and
// only the environment changes.
return new StreamClosure(closureid, env, null);
    }
    }

}
