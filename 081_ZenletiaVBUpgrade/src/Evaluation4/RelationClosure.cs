/*
 * A closure atom whose behaviour depends on closureid. Each variant first matches its arguments
 * against a one-element list pattern. It then runs a body in the closure's environment, adjoined
 * with the resulting frame. Matching yields a frame, which also serves as a Flowable, or
 * KStream.theEmptyStream, and apply compares against that reference. When nothing matches, apply
 * falls back on the exp argument.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Evaluation4
{

[System.Serializable()]
    public class RelationClosure : ClosureAtom
    {
        /// <summary>
        /// Picks the variant in apply: 0 evaluates X in an optimized environment, 1 rebuilds and
        /// evaluates a form, 2 evaluates X depth-first, 3 yields Globals.FALSE.
        /// </summary>
        public int closureid = 0;

/// <summary>
/// Only the environment reaches the base class; globals is not stored, so getcopy can pass null.
/// </summary>
public RelationClosure(int cid, Environment env, Globals globals) : base(env)
        {
closureid = cid;
        }

/// <summary>
/// Any one-element argument list matches with an empty frame; the element itself is ignored.
/// </summary>
public Flowable EvaluateTailCheck(Compound exp, Environment env, Globals globals)
{
Frame fresult = (Frame)PairFrame.nil;
if ((((exp != Compound.nil) && (exp.cdr == Compound.nil))))
     {
      return fresult;
} else {
      return KStream.theEmptyStream;
    }
}
public Flowable ReturnFalse(Environment env, Globals globals)
{
return Globals.FALSE;
}
public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
{
Frame fresult = (Frame)PairFrame.nil;
if ((((exp != Compound.nil) && (exp.cdr == Compound.nil))))
     {
      return FlatMapResults(exp.car,fresult, env, globals);
} else {
      return KStream.theEmptyStream;
    }
}
public Flowable FlatMapResults(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Flowable conditionResult = null;
                  conditionResult = this.CheckExpression(exp, cframe, env, globals);
                  // Each frame from the check is extended by call label 0, whose state array holds
                  // exp, env and globals in that order.
                  var foreachContainer= conditionResult.flatmap((InternalFunction)new GenericInternalFunction(this,0, new object[]{exp, env, globals}   ));
return foreachContainer;
}
public Frame BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(GeneratorSymbols.OriginalStructureSymbol, exp));
return cframe;
}
/// <summary>
/// The form is replaced by what wfeCheckExpression returns, and a null there gives the empty
/// stream.
/// </summary>
public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if(((exp = WfeHelper.wfeCheckExpression(exp)) != null))
     {
      return this.BindFirstElement((Compound)exp, cframe, env, globals);
} else {
      return KStream.theEmptyStream;
    }
}
/// <summary>
/// For a checked form (f a b), Functor is bound to f and (a b) goes on as the rest segment.
/// </summary>
public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
{
if((exp != Compound.nil))
     {
      cframe = cframe.addBinding(new Binding(GeneratorSymbols.FunctorSymbol, exp.car));
      exp = exp.cdr;
} else {
      return KStream.theEmptyStream;
    }
return this.BindSegment(exp, exp, cframe, env, globals);
}
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// The extended frame is returned as a single-result Flowable.
return cframe = cframe.addBinding(new Binding(GeneratorSymbols.RestSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));
}
/// <summary>
/// Needs Functor and Rest bound in env. NewRest maps a fresh variant-2 closure over Rest, so each
/// element is evaluated depth-first. The functor is evaluated in the optimized environment and
/// applied to NewRest. Both definitions are forced before Result is read back.
/// </summary>
public Flowable DefineResults(Environment env, Globals globals)
{
((Sexp)env.defineVariable(GeneratorSymbols.NewRestSymbol, env.lookupVariable(GeneratorSymbols.MapSegmentSymbol).apply(new RelationClosure(2, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.RestSymbol).crossCons((Compound)Compound.nil)), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(GeneratorSymbols.ResultSymbol, env.lookupVariable(GeneratorSymbols.EvalSymbol).apply(env.lookupVariable(GeneratorSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons((Compound)Compound.nil)), null, globals).apply(env.lookupVariable(GeneratorSymbols.NewRestSymbol).crossAppend((Compound)Compound.nil), null, globals))).forceAllSolutions();
return env.lookupVariable(GeneratorSymbols.ResultSymbol);
}
public Flowable BindCar(Compound exp, Environment env, Globals globals)
{
Frame fresult = (Frame)PairFrame.nil;
if ((((exp != Compound.nil) && (exp.cdr == Compound.nil))))
     {
      fresult = fresult.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
      return fresult;
} else {
      return KStream.theEmptyStream;
    }
}
/// <summary>
/// X comes from the frame BindCar built.
/// </summary>
public Flowable ApplyTail(Environment env, Globals globals)
{
return env.lookupVariable(GeneratorSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons((Compound)Compound.nil), null, globals);
}
public Flowable BindHead(Compound exp, Environment env, Globals globals)
{
Frame fresult = (Frame)PairFrame.nil;
if ((((exp != Compound.nil) && (exp.cdr == Compound.nil))))
     {
      fresult = fresult.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
      return fresult;
} else {
      return KStream.theEmptyStream;
    }
}
/// <summary>
/// All solutions are forced before Result is looked up.
/// </summary>
public Flowable DefineOptimized(Environment env, Globals globals)
{
((Sexp)env.defineVariable(GeneratorSymbols.ResultSymbol, env.lookupVariable(GeneratorSymbols.EvalSymbol).apply(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Compound)Compound.nil)), null, globals))).forceAllSolutions();
return env.lookupVariable(GeneratorSymbols.ResultSymbol);
}
/// <summary>
/// Continuation for flatmap; the shape of state differs per label.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable callResult = null;
                  switch(label){
                    case 1:
// The adjoined environment passes through the static InternalFunction.addjoinresult before use.
InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
callResult= DefineResults(InternalFunction.addjoinresult, (Globals) state[0]);
break;
case 0:
callResult= BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return callResult;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable matchResult = null;
switch(closureid){
case 2:
matchResult = BindCar(args, env, globals);
if(((matchResult != KStream.theEmptyStream)))
     {
      result = this.ApplyTail(env.adjoin((Frame)matchResult.getHead()), globals);
  }
break;
case 3:
matchResult = EvaluateTailCheck(args, env, globals);
if(((matchResult != KStream.theEmptyStream)))
     {
      result = this.ReturnFalse(env.adjoin((Frame)matchResult.getHead()), globals);
  }
break;
case 1:
matchResult = EvaluateHead(args, env, globals);
if(((matchResult != KStream.theEmptyStream)))
     {
      // An ordinary call evaluates only the first frame. Under CallXOperatorSymbol, every frame is
      // evaluated through call label 1 and that stream is returned directly.
      if((exp != GeneratorSymbols.CallXOperatorSymbol))
           {
            result = this.DefineResults(env.adjoin((Frame)matchResult.getHead()), globals);
} else {
                  Flowable foreachContainer= matchResult.flatmap((InternalFunction)new GenericInternalFunction(this,1, new object[]{globals}   ));
return foreachContainer;
    }
  }
break;
case 0:
matchResult = BindHead(args, env, globals);
if(((matchResult != KStream.theEmptyStream)))
     {
      result = this.DefineOptimized(env.adjoin((Frame)matchResult.getHead()), globals);
  }
break;
}
// On a failed match, CallXOperatorSymbol yields no results and any other symbol is returned
// unchanged. Anything else raises OutOfTheLanguageException.
if(((matchResult == KStream.theEmptyStream)))
     {
      if((exp == GeneratorSymbols.CallXOperatorSymbol))
     {
      result = KStream.theEmptyStream;
} else {
      if((exp is SymbolAtom))
     {
      result = exp;
} else {
      throw new OutOfTheLanguageException(exp);
    }
  }
  }
return result;
}

/// <summary>
/// The copy keeps the variant id but uses the given environment.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new RelationClosure(this.closureid, env, null);
}
    }
}
