/*
 * Matches the argument list of a call against one of two fixed shapes and passes the pieces it
 * binds to a closure looked up in the environment. Shape 1 is three plain arguments. Shape 0 is a
 * seq form whose last item is a try form, followed by two more arguments. Matching is a chain of
 * methods that each test one layer, add bindings to an immutable frame, and return either that
 * frame or the empty stream. Where a segment of variable length must be chosen, every split is
 * tried lazily through a promise. Continuations resume through call using numeric labels and a
 * state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.LogicRules
{
  [System.Serializable()]
  public class ResolveClosure : ClosureAtom {
    
    /// <summary>
    /// Selects the pattern in apply: 1 for the three-argument shape, 0 for the seq/try shape.
    /// </summary>
    public int closureid = 0;
    
    public ResolveClosure(int cid, Environment env, Globals globals) : 
        base(env) {
      closureid = cid;
    }
    
    /// <summary>
    /// Returns the result of the target closure on a match. With no match, returns the empty stream
    /// when exp is CallXOperatorSymbol, returns exp unchanged when it is another symbol, and
    /// otherwise throws.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable retval = null;
      Flowable result = null;
      switch (closureid) {
        case (1):
          result = this.BindThreeArgs(args, env, globals);
          // A Frame is itself returned as a Flowable, so getHead yields the single frame of
          // bindings.
          if ((result != KStream.theEmptyStream)) {
            retval = this.ApplyBoundArgs(env.adjoin((Frame)(result.getHead())), globals);
          }
          break;
        case (0):
          result = this.EvaluateFirstForm(args, env, globals);
          if ((result != KStream.theEmptyStream)) {
            // Outside the CallXOperatorSymbol case, only the first successful match is used. Later
            // segment splits are never forced.
            if ((exp != Symbols.CallXOperatorSymbol)) {
              retval = this.BuildFrameAndApply(env.adjoin((Frame)(result.getHead())), globals);
            }
            else {
              // For CallXOperatorSymbol, every match is mapped through call label 3, so each
              // solution builds its own result.
              retval = result.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
            }
          }
          break;
      }
      // result also stays empty for args that do not fit, such as (x y) under pattern 1.
      if ((result == KStream.theEmptyStream)) {
        if ((exp == Symbols.CallXOperatorSymbol)) {
          retval = KStream.theEmptyStream;
        }
        else if ((exp is SymbolAtom)) {
          retval = exp;
        }
        else {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return retval;
    }
    
    /// <summary>
    /// The copy keeps the pattern id and takes the new environment. The constructor ignores
    /// globals, so passing null loses nothing.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new ResolveClosure(closureid, env, null);
    }
    
    /// <summary>
    /// Binds the arguments positionally to StatSymbol, HandleNameSymbol and IntPtrNameSymbol. Any
    /// length other than 3 fails.
    /// </summary>
    public Flowable BindThreeArgs(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if ((exp.Length() == 3)) {
        cframe = cframe.addBinding(new Binding(Symbols.StatSymbol, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.HandleNameSymbol, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.IntPtrNameSymbol, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Passes the three bound values, in binding order, as a fresh list to the closure bound to
    /// AddTryForAsAnySymbol.
    /// </summary>
    public Flowable ApplyBoundArgs(Environment env, Globals globals) {
      return env.lookupVariable(Symbols.AddTryForAsAnySymbol).apply(env.lookupVariable(Symbols.StatSymbol).crossCons(env.lookupVariable(Symbols.HandleNameSymbol).crossCons(env.lookupVariable(Symbols.IntPtrNameSymbol).crossCons(Compound.nil))), null, globals);
    }
    
    /// <summary>
    /// Matches the first argument as a seq form. Each resulting frame is then continued through
    /// label 2 with the remaining arguments.
    /// </summary>
    public Flowable EvaluateFirstForm(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if ((exp != Compound.nil)) {
        Flowable result = this.EvaluateHeadForm(exp.car, cframe, env, globals);
        int label = 2;
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return result.flatmap(new GenericInternalFunction(this, label, state));
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Adds the last two arguments to a frame from the seq match. For example, (h p) binds
    /// HandleName to h and IntPtrName to p, while one or three items fail.
    /// </summary>
    public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = cframe.addBinding(new Binding(Symbols.HandleNameSymbol, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(Symbols.IntPtrNameSymbol, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// wfeFunctorCheckExpression returns null unless exp is a form headed by the given keyword, and
    /// here that keyword is seq.
    /// </summary>
    public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqKeywordSymbol);
      if ((exp != null)) {
        return this.EvaluateTailForms(((Compound)(exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable EvaluateTailForms(Compound exp, Frame cframe, Environment env, Globals globals) {
      return this.EvaluateSegmentForms(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Splits the items as leading declarations plus exactly one final form. For (a b t): (a b t)
    /// fails with three items left, (b t) fails, and (t) succeeds with OtherDecls spanning a b.
    /// </summary>
    public Flowable EvaluateSegmentForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame oldframe = cframe;
      Flowable aux = null;
      // sa is the very object placed in cframe, so setEnd below widens the bound segment without
      // rebuilding the frame.
      SegmentAtom sa = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(Symbols.OtherDeclsSymbol, sa));
      while ((exp != Compound.nil)) {
        // On success, later splits are deferred in a promise that restarts from the saved
        // oldframe. The frame passed there carries no OtherDecls binding from this attempt.
        if (((aux = this.EvaluateSingleForm(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
          int label = 1;
          object[] state = new object[5];
          state[0] = exp;
          state[1] = iseg;
          state[2] = oldframe;
          state[3] = env;
          state[4] = globals;
          return aux.interleave(new GenericPromise(this, label, state));
        }
        exp = exp.cdr;
        sa.setEnd(exp);
      }
      // Reached only when every split failed or the list was empty. In that case exp is nil and
      // the empty stream results.
      return this.EvaluateSingleForm(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Succeeds only when exactly one item remains.
    /// </summary>
    public Flowable EvaluateSingleForm(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((exp != Compound.nil) 
                  && (exp.cdr == Compound.nil))) {
        return this.EvaluateSingleHead(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// That final item must be a try form.
    /// </summary>
    public Flowable EvaluateSingleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TryKeywordSymbol);
      if ((exp != null)) {
        return this.EvaluateBodyPair(((Compound)(exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The try form needs a statement followed by exactly one more item, the catches form. A bare
    /// (try) fails.
    /// </summary>
    public Flowable EvaluateBodyPair(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp != Compound.nil)) {
        cframe = cframe.addBinding(new Binding(Symbols.StatementSymbol, exp.car));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if (((exp != Compound.nil) 
                  && (exp.cdr == Compound.nil))) {
        return this.EvaluateBodyHead(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The catches form's items go through the same segment split: leading catch clauses, then one
    /// finally form.
    /// </summary>
    public Flowable EvaluateBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CatchesKeywordSymbol);
      if ((exp != null)) {
        return this.EvaluateBodyForms(((Compound)(exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable EvaluateBodyForms(Compound exp, Frame cframe, Environment env, Globals globals) {
      return this.EvaluateRestSegments(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// This mirrors EvaluateSegmentForms, binding CatchesSymbol instead and resuming through label
    /// 0.
    /// </summary>
    public Flowable EvaluateRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame oldframe = cframe;
      Flowable aux = null;
      SegmentAtom sa = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(Symbols.CatchesSymbol, sa));
      while ((exp != Compound.nil)) {
        if (((aux = this.EvaluateRestSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
          int label = 0;
          object[] state = new object[5];
          state[0] = exp;
          state[1] = iseg;
          state[2] = oldframe;
          state[3] = env;
          state[4] = globals;
          return aux.interleave(new GenericPromise(this, label, state));
        }
        exp = exp.cdr;
        sa.setEnd(exp);
      }
      return this.EvaluateRestSingle(exp, cframe, env, globals);
    }
    
    public Flowable EvaluateRestSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((exp != Compound.nil) 
                  && (exp.cdr == Compound.nil))) {
        return this.EvaluateRestHead(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The last catches item must be a finally form with exactly one argument.
    /// </summary>
    public Flowable EvaluateRestHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FinallyKeywordSymbol);
      if ((exp != null)) {
        return this.EvaluateRestTail(((Compound)(exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable EvaluateRestTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((exp != Compound.nil) 
                  && (exp.cdr == Compound.nil))) {
        return this.EvaluateRestFirst(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// That single argument must itself be a seq form.
    /// </summary>
    public Flowable EvaluateRestFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SeqKeywordSymbol);
      if ((exp != null)) {
        return this.EvaluateRestBodyTail(((Compound)(exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable EvaluateRestBodyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      return this.EvaluateRestBody(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds all of the finally seq's items, from exp to the end, as FinallyCodeSymbol. This
    /// completes the frame.
    /// </summary>
    public Flowable EvaluateRestBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(Symbols.FinallyCodeSymbol, new SegmentAtom(exp, Compound.nil)));
    }
    
    /// <summary>
    /// Passes six bound values, in this fixed order, to the closure bound to BuildTryFinallySymbol.
    /// </summary>
    public Flowable BuildFrameAndApply(Environment env, Globals globals) {
      return env.lookupVariable(Symbols.BuildTryFinallySymbol).apply(env.lookupVariable(Symbols.StatementSymbol).crossCons(env.lookupVariable(Symbols.HandleNameSymbol).crossCons(env.lookupVariable(Symbols.IntPtrNameSymbol).crossCons(env.lookupVariable(Symbols.OtherDeclsSymbol).crossCons(env.lookupVariable(Symbols.CatchesSymbol).crossCons(env.lookupVariable(Symbols.FinallyCodeSymbol).crossCons(Compound.nil)))))), null, globals);
    }
    
    /// <summary>
    /// Resumes deferred work. Labels 0 and 1 retry segment splits one item further on, label 2
    /// finishes argument binding, and label 3 builds a result for each match.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable retval = null;
      switch (label) {
        case (3):
          // The adjoined environment is also stored in the static InternalFunction.addjoinresult
          // before the build runs.
          InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
          retval = this.BuildFrameAndApply(InternalFunction.addjoinresult, ((Globals)(state[0])));
          break;
        case (2):
          retval = this.BindTwoArgs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
          break;
        case (1):
          retval = this.EvaluateSegmentForms(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
          break;
        case (0):
          retval = this.EvaluateRestSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
          break;
      }
      return retval;
    }
  }
}
