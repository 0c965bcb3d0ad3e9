/*
 * Implements one closure type whose closure id picks one of four behaviours when it is applied to
 * an argument list. Id 0 evaluates its single argument. Id 1 takes a single compound form, splits
 * it into functor and rest, evaluates each rest element depth-first through an id-2 closure, and
 * applies the evaluated functor to them. Id 2 evaluates its single argument depth-first, and id 3
 * returns the argument list as a segment after forcing the stream bound to AtAtom. Each path
 * builds a frame of bindings from the arguments, adjoins it to the captured environment and runs a
 * body that looks those names up, and an argument list that does not match falls back to the empty
 * stream, the symbol itself or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
  [Serializable()]
  public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Starts from an empty frame and binds ArgumentsAtom to a segment over the whole argument
    /// list, so for args (a b) the frame holds ArgumentsAtom bound to the segment (a b).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
      return BindSegmentFrame(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The result is the given frame extended by one binding, returned directly as a Flowable
    /// rather than wrapped in a stream of frames.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgumentsAtom, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
    }
    
    /// <summary>
    /// Forces every solution of the stream bound to AtAtom for its effect, discarding that result,
    /// then hands back the argument segment bound by BindSegment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((env.lookupVariable(Symbols.AtAtom))).forceAllSolutions();
      return env.lookupVariable(Symbols.ArgumentsAtom);
    }
    
    /// <summary>
    /// Accepts only a one-element list: for ((f a b)) it goes on to split (f a b) starting from an
    /// empty frame, while () or (x y) give the empty stream, which apply treats as no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
      if ((((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        return FlatMapSolutions(exp.car, cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Builds the functor and rest bindings for exp, then through label 0 of call extends each
    /// resulting frame with OriginalStructureAtom bound to exp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt = (null);
      attempt = CheckAndEvaluate(exp, cframe, env, globals);
      return attempt.flatmap(new GenericInternalFunction(this, 0, new object [] {
        exp, 
        env, 
        globals}));
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The cast lets the form itself be stored as the bound value, so later steps can look up the
      // unevaluated form.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalStructureAtom, (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp)))));
      return cframe;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // wfeCheckExpression may hand back a form or null; null rejects it, and a non-null result is
      // cast to Compound, which throws InvalidCastException if it is not one.
      if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return BindHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // An empty form has no functor and yields the empty stream; for (f a b) FunctorAtom is bound
      // to f and the walk continues with (a b).
      if ((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorAtom, (exp.car)));
        exp = exp.cdr;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return BindRestSegment(exp, exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // For rest (a b) RestAtom becomes a segment over (a b); for a form with no arguments the
      // segment is over nil.
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestAtom, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
    }
    
    /// <summary>
    /// Expects an environment holding FunctorAtom, RestAtom and OriginalStructureAtom. First
    /// NewRestAtom is defined as MapSegmentAtom applied to a fresh id-2 closure and the rest
    /// segment, evaluating each argument depth-first; then EvalAtom evaluates the functor against
    /// the optimized environment and that value is applied to the evaluated arguments. The order
    /// matters because the second step looks up NewRestAtom, and each definition is forced at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.NewRestAtom, env.lookupVariable(Symbols.MapSegmentAtom).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.RestAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.ResultAtom, env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.FunctorAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(env.lookupVariable(Symbols.NewRestAtom).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
      // ResultAtom is read back from the environment rather than taken from the value the define
      // call returned.
      return env.lookupVariable(Symbols.ResultAtom);
    }
    
    /// <summary>
    /// Same check as BindOperand: for (e) X is bound to e, and any other length gives the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
      if ((((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XAtom, (exp.car)));
        return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFinalizer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Calls the value of EvalDepthFirstAtom on the one-element list (X); this is the per-element
      // step of the mapping set up in RunPipeline.
      return env.lookupVariable(Symbols.EvalDepthFirstAtom).apply(env.lookupVariable(Symbols.XAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
    }
    
    /// <summary>
    /// For (e) X is bound to e in a fresh frame; an empty list or one with more elements gives the
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
      if ((((exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XAtom, (exp.car)));
        return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Evaluates X by calling the value of EvalAtom on (X, optimized env), stores that as
    /// ResultAtom and forces all its solutions before reading it back.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.ResultAtom, env.lookupVariable(Symbols.EvalAtom).apply(env.lookupVariable(Symbols.XAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
      return env.lookupVariable(Symbols.ResultAtom);
    }
    
    /// <summary>
    /// Continuation for the flatmaps built in this class: label 0 comes from FlatMapSolutions with
    /// state {exp, env, globals}, labels 1 and 2 from apply with state {globals}. Labels 1 and 2
    /// adjoin the frame at the head of arg to the closure's own env, label 0 treats arg itself as
    /// the frame, and any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = (null);
      switch (label) {
        case 2:
        // addjoinresult is a static field on InternalFunction, shared by all users of that type;
        // it is written and read back at once to pass the adjoined environment on.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
        return CollectResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
        case 1:
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
        return RunPipeline(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
        case 0:
        return BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
      }
      return (ret);
    }
    
    /// <summary>
    /// Selects the branch in apply, 0 to 3; any other value matches no case, so attempt and ret
    /// both stay null and apply returns null.
    /// </summary>
    public int closureid = (0);
    public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env) {
      // The globals argument is not stored; only cid and, through the base class, env are kept.
      closureid = cid;
    }
    
    /// <summary>
    /// exp is compared by reference with CallXOperatorAtom: when it is that atom, ids 1 and 3
    /// flatmap over every frame through call; otherwise only the head frame is used and the body
    /// runs at once.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = (null);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt = (null);
      switch (closureid) {
        case 2:
        attempt = BindFirstArgument(args, this.env, globals);
        // A failed argument match is detected by reference comparison with the shared empty-stream
        // instance.
        if ((attempt != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
          ret = ApplyFinalizer(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (attempt.getHead()))), globals);
        }
        break;
        case 3:
        attempt = BindSegment(args, this.env, globals);
        if ((attempt != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
          if ((exp != (Symbols.CallXOperatorAtom))) {
            ret = CollectResults(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (attempt.getHead()))), globals);
          }
          else {
            ret = attempt.flatmap(new GenericInternalFunction(this, 2, new object [] {
              globals}));
          }
        }
        break;
        case 1:
        attempt = ParseSingleArgument(args, this.env, globals);
        if ((attempt != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
          if ((exp != (Symbols.CallXOperatorAtom))) {
            ret = RunPipeline(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (attempt.getHead()))), globals);
          }
          else {
            ret = attempt.flatmap(new GenericInternalFunction(this, 1, new object [] {
              globals}));
          }
        }
        break;
        case 0:
        attempt = BindOperand(args, this.env, globals);
        if ((attempt != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
          ret = DefineResult(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (attempt.getHead()))), globals);
        }
        break;
      }
      // A failed match is not always an error: under CallXOperatorAtom it yields no results, a
      // SymbolAtom exp is returned unchanged, and anything else throws OutOfTheLanguageException.
      // For example, an id-0 closure applied to (a b) with a symbol as exp returns that symbol.
      if ((attempt == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
        if ((exp == (Symbols.CallXOperatorAtom))) {
          ret = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }
        else if ((exp is SymbolAtom)) {
          ret = (exp);
        }
        else {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
      return (ret);
    }
    
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      // A copy keeps the closure id but takes the given environment; globals is passed as null,
      // which the constructor never stores.
      return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.QueryClosure(closureid, env, null);
    }
  }
}
