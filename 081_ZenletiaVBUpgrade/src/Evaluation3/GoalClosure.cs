/*
 * Implements goal closures, selected by closureid, that the runtime's evaluator applies to
 * argument lists and re-enters through call with a numeric label. apply checks the body's arity,
 * adjoins a frame of bindings to the captured environment and runs the body. When the arity check
 * fails, apply yields the empty stream, returns the symbol itself or throws
 * OutOfTheLanguageException. The bodies build VB-style call text from FunctionRef and a parameter
 * list, store a value into Context, or fill RealRef on demand and pass it to AddRef. The remaining
 * helpers form a stream-based matcher whose flatmap and interleave steps pass their saved
 * arguments back through call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation3
{
   [Serializable]
   public class GoalClosure:ClosureAtom
   {
      /// <summary>
      /// Chooses the body apply runs: 0 EvaluateNegation, 1 StoreResult, 2 ProveSecondBranch, 3
      /// ProveFirstBranch; any other value leaves res and a2 null, so apply returns null.
      /// </summary>
      public int closureid = 0;
      
      /// <summary>
      /// globals is accepted but not stored; only the environment and closureid are kept.
      /// </summary>
      public GoalClosure(int cid, Environment env, Globals globals) : base(env)
      {   
         closureid = cid;
      }
      
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Flowable res = null;
         Flowable a2 = null;
         switch(closureid)
         {
            case 3:
               // Bodies 3, 2 and 0 take no arguments, so any non-empty argument list makes a2 the
               // empty stream.
               if(args == Compound.nil)
               {
                  a2 = PairFrame.nil;
                  res = ProveFirstBranch(env.adjoin(a2.getHead() as Frame), globals);
               }
               else
               {
                  a2 = KStream.theEmptyStream;
               }
            break;
            case 2:
               if(args == Compound.nil)
               {
                  a2 = PairFrame.nil;
                  res = ProveSecondBranch(env.adjoin(a2.getHead() as Frame), globals);
               }
               else
               {
                  a2 = KStream.theEmptyStream;
               }
            break;
            case 1:
               // Body 1 needs exactly one argument, bound to VSymbol; on any other count res stays
               // null until the fallback below decides the result.
               a2 = BindSingleArgument(args, env, globals);
               if(a2 != KStream.theEmptyStream)
               {
                  res = StoreResult(env.adjoin(a2.getHead() as Frame), globals);
               }
            break;
            case 0:
               if(args == Compound.nil)
               {
                  a2 = PairFrame.nil;
                  res = EvaluateNegation(env.adjoin(a2.getHead() as Frame), globals);
               }
               else
               {
                  a2 = KStream.theEmptyStream;
               }
            break;
         }
         
         // Arity failure: a CallXOperator expression yields the empty stream, any other symbol is
         // returned as it is, and anything else throws OutOfTheLanguageException.
         if(a2 == KStream.theEmptyStream)
         {
            if(exp == WellKnownSymbols.CallXOperator)
            {
               res = KStream.theEmptyStream;
            }
            else if(exp is SymbolAtom)
            {
               res = exp;
            }
            else
            {
               throw new OutOfTheLanguageException(exp);
            }
         }
         return res;
      }
      
      /// <summary>
      /// Entry point for continuations built by GenericInternalFunction and GenericPromise: label
      /// picks the method, state holds the values captured in order, and arg is the frame from the
      /// preceding stream step (label 0 ignores arg and reads its frame from state).
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {
         Flowable ret = null;
         switch(label)
         {
            case 3:
               ret = AddResultBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
            case 2:
               ret = EvaluateSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
            case 1:
               ret = EvaluateSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
            break;
            case 0:
               ret = MatchesKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
         }
         return ret;
      }
      
      /// <summary>
      /// Binds the same body to another environment; null globals is harmless because the
      /// constructor ignores it.
      /// </summary>
      public override ClosureAtom getcopy(Environment env)
      {
         return new GoalClosure(closureid, env,  null);
      }
      
	
	public Flowable ProveFirstBranch(Environment env, Globals globals) {
		// Joins with StringAppend the formatted FunctionRef and either ParenthesesPair, or
		// OpenParenName, the formatted AmpParamList result over Exps and CloseParenName; the form
		// depends on whether the head of Globals.FALSE equals Globals.FALSE.
		return (Globals.FALSE).getHead()==Globals.FALSE? env.lookupVariable(WellKnownSymbols.StringAppend).apply(MUtils.the_sexecuting(WellKnownSymbols.GetExpr, env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(Compound.nil),null,globals).crossCons(VbNameTable.ParenthesesPair.crossCons(Compound.nil)),null,globals):
	env.lookupVariable(WellKnownSymbols.StringAppend).apply(MUtils.the_sexecuting(WellKnownSymbols.GetExpr, env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(Compound.nil),null,globals).crossCons(VbNameTable.OpenParenName.crossCons(MUtils.the_sexecuting(WellKnownSymbols.GetExpr, env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.AmpParamList).apply(env.lookupVariable(WellKnownSymbols.Exps).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(VbNameTable.CloseParenName.crossCons(Compound.nil)))),null,globals);
}

public Flowable ProveSecondBranch(Environment env, Globals globals) {
		// Always builds the second form: formatted FunctionRef, OpenParenName, formatted parameter
		// list from Exps, CloseParenName.
		return env.lookupVariable(WellKnownSymbols.StringAppend).apply(MUtils.the_sexecuting(WellKnownSymbols.GetExpr, env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(Compound.nil),null,globals).crossCons(VbNameTable.OpenParenName.crossCons(MUtils.the_sexecuting(WellKnownSymbols.GetExpr, env.lookupVariable(WellKnownSymbols.FormatExpression)).apply(env.lookupVariable(WellKnownSymbols.AmpParamList).apply(env.lookupVariable(WellKnownSymbols.Exps).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(VbNameTable.CloseParenName.crossCons(Compound.nil)))),null,globals);
}

public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// Accepts only a one-element list: (v) gives a frame binding VSymbol to v, while () or (a
		// b) gives the empty stream.
		if(!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
		{
		cframe = cframe.addBinding(new Binding(WellKnownSymbols.VSymbol, exp.car));
		return cframe;
		}
		else
		{
		return KStream.theEmptyStream;
		}
}

public Flowable StoreResult(Environment env, Globals globals) {
		// Copies the value BindSingleArgument bound to VSymbol into Context.
		return env.setVariable(WellKnownSymbols.Context, env.lookupVariable(WellKnownSymbols.VSymbol));
}

/// <summary>
/// When IsNull reports RealRef as null, this computes RealRef with EvaluateRuleBody and stores it,
/// and forceAllSolutions runs that assignment at once; a RealRef that is already set is left alone.
/// </summary>
public Flowable EvaluateNegation(Environment env, Globals globals) {
		(env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.RealRef).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE? Globals.TRUE:
env.setVariable(WellKnownSymbols.RealRef, EvaluateRuleBody(env, globals))).forceAllSolutions();
		// The inner conditional maps a set RealRef to TRUE and a null one to FALSE, so a null
		// RealRef returns TRUE and a set one runs AddRef through MUtils.the_sexecuting with no
		// arguments.
		return (env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.RealRef).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE? Globals.FALSE:
Globals.TRUE).getHead()==Globals.FALSE? Globals.TRUE:
MUtils.the_sexecuting(WellKnownSymbols.AddRef, env.lookupVariable(WellKnownSymbols.RealRef)).apply(Compound.nil,null,globals);
}

/// <summary>
/// Takes the head of FunctionRef and tries two shapes in order. A shape accepted by ExpandSequence
/// returns the whole expression through XSymbol. An AmpDotWith form with one argument returns
/// AmpDot applied to AmpWithJoker of the with-expression stack's first element and to IdSymbol.
/// Anything else gives Compound.nil.
/// </summary>
public Flowable EvaluateRuleBody(Environment env, Globals globals) {
		Sexp exp = env.lookupVariable(WellKnownSymbols.FunctionRef).getHead();
		Flowable cframe;
		Frame cframeF = PairFrame.nil;
		if(( cframe= ExpandSequence(exp, cframeF, env, globals))!= KStream.theEmptyStream)
		{
		// Only the stream's first frame is adjoined.
		env=env.adjoin(cframe.getHead() as Frame);
		return env.lookupVariable(WellKnownSymbols.XSymbol);
		}
		else if(( cframe= BindRemainingArguments(exp, cframeF, env, globals))!= KStream.theEmptyStream)
		{
		env=env.adjoin(cframe.getHead() as Frame);
		return env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.AmpWithJoker).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(Compound.nil)),null,globals);
		}
		else
		{
		return Compound.nil;
		}
}

/// <summary>
/// The argument list goes to BindArgumentList only when WfeHelper.wfeFunctorCheckExpression accepts
/// exp for AmpDotWith.
/// </summary>
public Flowable BindRemainingArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDotWith)) != null)
		{
		return BindArgumentList(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
		return KStream.theEmptyStream;
		}
}

public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Same rule as BindSingleArgument, but the single argument is bound to IdSymbol.
		if(!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
		{
		cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp.car));
		return cframe;
		}
		else
		{
		return KStream.theEmptyStream;
		}
}

public Flowable ExpandSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable ret = null;
		ret=CheckExpression(exp, cframe, env, globals);
		// AddResultBinding (label 3) binds XSymbol to the original exp in each frame; the exp
		// replaced inside CheckExpression stays local to it.
		return ret.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
}

public Flowable AddResultBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp));
		return cframe;
}

public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if((exp=WfeHelper.wfeCheckExpression(exp)) != null)
		{
		return EvaluateArguments(exp as Compound, cframe, env, globals);
		}
		else
		{
		return KStream.theEmptyStream;
		}
}

/// <summary>
/// An empty list fails; otherwise the first element must pass InterleaveExpression, and
/// EvaluateSegment (label 2) checks the rest against each resulting frame.
/// </summary>
public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp != Compound.nil)
		{
		return InterleaveExpression(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		}
		else
		{
		return KStream.theEmptyStream;
		}
}

public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return EvaluateSegmentLoop(exp, exp, cframe, env, globals);
}

/// <summary>
/// PassFrameThrough accepts every element with the frame unchanged, so a singleton result just
/// advances. A multi-frame result sends the rest to flatmap (label 1), which resumes here for each
/// frame. For a rest of (a b), two iterations reach nil and FinishSegment returns the incoming
/// frame.
/// </summary>
public Flowable EvaluateSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable ret=null;
		Frame myframe = cframe;
		while(exp != Compound.nil)
		{
		 if((ret=PassFrameThrough(exp.car, myframe, env, globals))!= KStream.theEmptyStream )
		{
		exp = exp.cdr;
		if(ret.isSingletonStream())
		{
		myframe = ret.getHead() as Frame;
		}
		else
		{
		return ret.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
		}
		}
		else
		{
		// An element yielded no frame while exp is not nil, so FinishSegment returns the empty
		// stream.
		return FinishSegment(exp, cframe, env, globals);
		}
		}
		return FinishSegment(exp, cframe, env, globals);
}

public Flowable PassFrameThrough(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return (cframe);
}

public Flowable FinishSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp == Compound.nil)
		{
		return cframe;
		}
		else
		{
		return KStream.theEmptyStream;
		}
}

public Flowable InterleaveExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame myframe = cframe;
		// Frames from the AmpId check are interleaved with the AmpDot check, which GenericPromise
		// defers until call runs label 0 with exp and myframe from state.
		return MatchesAlternateKeyword(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new object[] { exp, myframe, env, globals }));
}

public Flowable MatchesKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Matches exp equal to AmpDot, or a typed expression whose inner expression equals AmpDot,
		// and returns the frame unchanged; otherwise it returns the empty stream.
		if((!exp.equalp(WellKnownSymbols.AmpDot) && !(exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpDot))))
		{
		return KStream.theEmptyStream;
		}
		return (cframe);
}

public Flowable MatchesAlternateKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Same test as MatchesKeyword, applied to AmpId.
		if((!exp.equalp(WellKnownSymbols.AmpId) && !(exp.typedExpressionp() && exp.getExpression().equalp(WellKnownSymbols.AmpId))))
		{
		return KStream.theEmptyStream;
		}
		return (cframe);
}
      
    }
}
