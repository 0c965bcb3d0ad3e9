/*
 * Rewrites an expression of the form CallRef(DotRef(x, y), ParamListRef(), ...) into a funcall
 * built from DotSymbol, ArrowRes and two Id calls, and returns nil when the expression does not
 * have that form. Matching runs as a chain of stream steps. Each step either yields an extended
 * Frame or the empty stream, and flatmap passes each frame to the next step through call, keyed by
 * a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {

  [Serializable]
  public class SSDataWidgets_B_SSDBCombo_MovePrevious:ClosureAtom {
    public SSDataWidgets_B_SSDBCombo_MovePrevious(Environment env):base(env){}

    /// <summary>
    /// The incoming arguments are bound under the Expression symbol in an environment derived from
    /// the closure's own env, and EvaluateBody matches the head of that binding.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
      Environment env = null;
      env = MUtils.mmpat(SymbolAtoms.Expression,args,this.env);
      return EvaluateBody(env,globals);
    }

    public Flowable EvaluateBody(Environment env,Globals globals) {
      Sexp exp = env.lookupVariable(SymbolAtoms.Expression).getHead();
      Flowable cenvs;
      Frame cframe=PairFrame.nil;
      // Any non-empty stream counts as a match, but only its first frame is adjoined, so any
      // further frames in the stream are not used.
      if((cenvs=EvaluateIfFunctor(exp,cframe,env,globals))!=KStream.theEmptyStream) {
        env=env.adjoin((Frame)cenvs.getHead());
        // Builds funcall(dot(arrowRes(X), id(first)), id(second)) with X taken from the matched
        // frame. The two Id argument lists are created on first use and kept in CompoundCache, so
        // later calls reuse the same Compound objects.
        return env.lookupVariable(SymbolAtoms.FuncallSymbol).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.FirstIdArguments??(CompoundCache.FirstIdArguments=new Compound(CompoundCache.FirstIdName,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply((CompoundCache.SecondIdArguments??(CompoundCache.SecondIdArguments=new Compound(CompoundCache.SecondIdName,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals);
      } else  {
        // An expression that does not match yields nil rather than an error.
        return Compound.nil;
      }
    }

    public Flowable EvaluateIfFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.CallRef))!=null) {
        return MapOverArgs(((Compound)exp).cdr,cframe,env,globals);
      } else  {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MapOverArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp!=Compound.nil) {
        // The first argument must be a two-argument DotRef. Each frame it yields continues through
        // call label 1, with the remaining arguments, env and globals packed into the state array.
        return ExtractPair(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new Object[] {exp.cdr,env,globals}));
      } else  {
        return KStream.theEmptyStream;
      }
    }

    public Flowable ThenEvaluateRest(Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp!=Compound.nil) {
        // The next argument must be an empty ParamListRef, and label 0 then binds whatever
        // arguments remain after it.
        return CheckFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new Object[] {exp.cdr,env,globals}));
      } else  {
        return KStream.theEmptyStream;
      }
    }

    public Flowable BindSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
      return AddSegmentBinding(exp,exp,cframe,env,globals);
    }

    public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
      // F is bound to a segment of all remaining arguments, which may be nil, so any number of
      // trailing arguments is accepted. The iseg, env and globals parameters do not affect the
      // binding.
      return cframe.addBinding(new Binding(SymbolAtoms.FSymbol,new SegmentAtom(exp,Compound.nil)));
    }

    public Flowable CheckFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.ParamListRef))!=null) {
        return ReturnFrameIfEmpty(((Compound)exp).cdr,cframe,env,globals);
      } else  {
        return KStream.theEmptyStream;
      }
    }

    public Flowable ReturnFrameIfEmpty(Compound exp,Frame cframe,Environment env,Globals globals) {
      // An empty argument list confirms the match, and the frame itself serves as the result
      // stream. ParamListRef(a) fails this check.
      if(exp==Compound.nil) {
        return cframe;
      } else  {
        return KStream.theEmptyStream;
      }
    }

    public Flowable ExtractPair(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef))!=null) {
        return BindPairArguments(((Compound)exp).cdr,cframe,env,globals);
      } else  {
        return KStream.theEmptyStream;
      }
    }

    public Flowable BindPairArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
      // Exactly two arguments are required: DotRef(a, b) binds X=a and Y=b, while DotRef(a) or
      // DotRef(a, b, c) yields the empty stream.
      if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(SymbolAtoms.XSymbol,exp.car));
        exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolAtoms.YSymbol,exp.car));
        return cframe;
      } else  {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Dispatches the continuations created by GenericInternalFunction. Here arg is the frame from
    /// the previous step, state holds the rest of the argument list, env and globals, and an
    /// unknown label returns null.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg) {
      Flowable result = null;
      switch (label) {
        case 1: result = ThenEvaluateRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
        case 0: result = BindSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
      }
      return result;
    }
  }
}
