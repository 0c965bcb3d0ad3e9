/*
 * Implements a closure atom whose apply picks, by closureid, one of four helper pairs, plus four
 * serializable matcher functions. In apply, the first helper of a pair runs on the argument
 * compound and yields a stream. A result other than theEmptyStream is continued in one of two
 * ways: by the second helper, in the environment adjoined with the stream's head frame, or, when
 * exp is RdoSymbols.CallXOperator, by flatmapping the stream through a numbered internal function.
 * Each matcher checks the expression's functor against RdoSymbols.Id, then binds or compares its
 * single argument under RdoSymbols.RsName in the current frame. Both halves use theEmptyStream to
 * mean "no result".
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
  public partial class ClosureSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Selects the switch case in apply. The constructor sets it and getcopy carries it over. Only
    /// 0 to 3 have cases; any other value leaves the result null.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The env goes to the ClosureAtom base and is later read as this.env. The globals argument is
    /// not stored, which is why getcopy can pass null for it.
    /// </summary>
    public ClosureSpecialForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      : base(env)
    {
      closureid = cid;
    }

    /// <summary>
    /// The result depends on both closureid and exp. When a helper succeeds it is a continuation
    /// stream. When the helper yields theEmptyStream it is theEmptyStream for CallXOperator, or exp
    /// itself for a symbol. Any other exp throws.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                                                                          Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                                                                          Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The final result. It stays null unless a branch below assigns it.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable t_flw = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_flw = null;
      // Every case has the same shape with different members: 3 uses EvalSequence, m3726 and
      // function 165; 2 uses z13487, z13481 and 126; 1 uses m3244, m3238 and 82; 0 uses m3040,
      // m3038 and 38.
      switch (closureid)
      {
        case 3: ret_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvalSequence(args, this.env, globals);
          // An empty result skips the continuation here and is handled after the switch.
          if (ret_flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // Outside CallXOperator only the head of the stream is used, and later elements are
            // not visited. The head is cast to Frame, so any other type throws
            // InvalidCastException. That frame is adjoined to env to form the environment for the
            // second helper.
            if (exp != RdoSymbols.CallXOperator)
            {
              t_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)m3726(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_flw.getHead()), globals);
            }
            else
            {
              // Under CallXOperator every element of the stream is passed to a
              // GenericInternalFunction bound to this closure. It gets selector 165 and a
              // one-element array holding globals, and flatmap joins the outputs into one stream.
              t_flw = ret_flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 165, new object[] { globals }));
            }
          }
          break;
        // Same pattern as case 3: z13487 produces the stream, z13481 continues on the head frame,
        // and 126 selects the internal function.
        case 2: ret_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)z13487(args, this.env, globals);
          if (ret_flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != RdoSymbols.CallXOperator)
            {
              t_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)z13481(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_flw.getHead()), globals);
            }
            else
            {
              t_flw = ret_flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 126, new object[] { globals }));
            }
          }
          break;
        // Same pattern: m3244 produces the stream, m3238 continues on the head frame, and 82
        // selects the internal function.
        case 1: ret_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)m3244(args, this.env, globals);
          if (ret_flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != RdoSymbols.CallXOperator)
            {
              t_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)m3238(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_flw.getHead()), globals);
            }
            else
            {
              t_flw = ret_flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 82, new object[] { globals }));
            }
          }
          break;
        // Same pattern: m3040 produces the stream, m3038 continues on the head frame, and 38
        // selects the internal function.
        case 0: ret_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)m3040(args, this.env, globals);
          if (ret_flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != RdoSymbols.CallXOperator)
            {
              t_flw = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)m3038(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_flw.getHead()), globals);
            }
            else
            {
              t_flw = ret_flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[] { globals }));
            }
          }
          break;
      }
      // Reached with theEmptyStream from the chosen helper. If closureid had no case, ret_flw is
      // still null, this block is skipped, and apply returns null.
      if (ret_flw == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // An empty match under CallXOperator stays empty. A symbol is returned unchanged as its
        // own value, and any other expression is rejected below.
        if (exp == RdoSymbols.CallXOperator)
        {
          t_flw = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        {
          t_flw = exp;
        }
        else
        {
          // The offending expression is carried in the exception.
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
      return t_flw;
    }
    /// <summary>
    /// Builds a closure with the same closureid that captures the supplied environment instead of
    /// this one. Null globals is accepted because the constructor ignores it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new ClosureSpecialForm(closureid, env, null);
    }
    
      /// <summary>
      /// A matcher in which match goes to ResolveExpression, which checks the functor, and then to
      /// MatchTail, which checks the single argument against the frame.
      /// </summary>
      [Serializable]
      public class CompoundMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
      {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public CompoundMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) { env = e; }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveExpression(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // The helper's result replaces exp; null means the functor check failed and yields
          // theEmptyStream. A non-null result is cast to Compound, and its cdr, the part after the
          // functor, is matched.
          if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
          {
            return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // The tail must hold exactly one element. So (a) passes, while an empty tail (nil) and
          // (a b) both give theEmptyStream.
          if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
          )
          {
            // If RsName already has a value, the element must be equalp to that binding's first
            // value. For example, with RsName bound to foo, tail (foo) returns the frame unchanged
            // and tail (bar) fails.
            if (cframe.getValue(RdoSymbols.RsName) != null)
            {
              if (!cframe.getBinding(RdoSymbols.RsName).firstValue().equalp(exp.car)) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
              exp = exp.cdr;
            }
            else
            {
              // With RsName unbound, the element is cast to Flowable and bound. The frame returned
              // by addBinding is what the match returns.
              cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.RsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
              exp = exp.cdr;
            }
            // Success is the frame itself returned as a Flowable, and failure is theEmptyStream.
            // Callers tell the two apart by that value.
            return cframe;
          }
          else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// The SchMatcherFunc entry point. It forwards all four arguments unchanged.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                                                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return ResolveExpression(exp, cframe, env, globals);
        }
      }
    
      /// <summary>
      /// Matches the same shape as CompoundMatcher: functor Id, a one-element tail, and RsName
      /// bound or compared in the frame.
      /// </summary>
      [Serializable]
      public class PairMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
      {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public PairMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) { env = e; }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolvePairExpression(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // A null result from the functor check means no match. Otherwise the cdr of the checked
          // compound becomes the tail.
          if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
          {
            return MatchPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTail(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // Exactly one element is required: nil and tails of two or more elements fail.
          if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
          )
          {
            // An existing RsName value must be equalp to the element, or the match fails with
            // theEmptyStream.
            if (cframe.getValue(RdoSymbols.RsName) != null)
            {
              if (!cframe.getBinding(RdoSymbols.RsName).firstValue().equalp(exp.car)) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
              exp = exp.cdr;
            }
            else
            {
              // The first match binds RsName to the element. Later matches against the same frame
              // then compare with it.
              cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.RsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
              exp = exp.cdr;
            }
            return cframe;
          }
          else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Entry point: delegates to ResolvePairExpression.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                                                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return ResolvePairExpression(exp, cframe, env, globals);
        }
      }
    
      /// <summary>
      /// Matches the same shape as the other matchers: functor Id, a single argument, and RsName
      /// bind or compare.
      /// </summary>
      [Serializable]
      public class ListMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
      {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public ListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) { env = e; }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveListExpression(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // The functor check gates the tail match. A null result returns theEmptyStream without
          // touching the frame.
          if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
          {
            return MatchListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // Only a one-element tail continues. For example, (x) proceeds and (x y) returns
          // theEmptyStream.
          if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
          )
          {
            // A bound RsName must be equalp to the element for the match to succeed.
            if (cframe.getValue(RdoSymbols.RsName) != null)
            {
              if (!cframe.getBinding(RdoSymbols.RsName).firstValue().equalp(exp.car)) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
              exp = exp.cdr;
            }
            else
            {
              // An unbound RsName is bound to the element, and the extended frame is returned.
              cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.RsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
              exp = exp.cdr;
            }
            return cframe;
          }
          else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Entry point: delegates to ResolveListExpression.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                                                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return ResolveListExpression(exp, cframe, env, globals);
        }
      }
    
      /// <summary>
      /// Follows the same rules as the other matchers: functor Id, a single argument, and RsName
      /// bind or compare.
      /// </summary>
      [Serializable]
      public class SequenceMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
      {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) { env = e; }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSequenceExpression(
          Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // On a failed functor check the result is theEmptyStream. Otherwise the cdr after the
          // functor is matched.
          if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
          {
            return MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
          }
          else
          {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
          Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
          Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // The tail must have exactly one element, or the result is theEmptyStream.
          if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
          )
          {
            // With RsName bound, the element must be equalp to its first value. For example, bound
            // 5 with tail (5) succeeds, and tail (6) fails.
            if (cframe.getValue(RdoSymbols.RsName) != null)
            {
              if (!cframe.getBinding(RdoSymbols.RsName).firstValue().equalp(exp.car)) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
              exp = exp.cdr;
            }
            else
            {
              // With RsName unbound, the element becomes its value in the frame that addBinding
              // returns.
              cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.RsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
              exp = exp.cdr;
            }
            return cframe;
          }
          else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
        /// <summary>
        /// Entry point: delegates to ResolveSequenceExpression.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                                                            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return ResolveSequenceExpression(exp, cframe, env, globals);
        }
      }
  }
}
