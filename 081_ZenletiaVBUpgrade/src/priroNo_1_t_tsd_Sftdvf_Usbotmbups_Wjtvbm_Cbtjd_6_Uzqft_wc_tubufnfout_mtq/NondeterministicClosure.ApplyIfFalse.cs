/*
 * Implements pattern tests and conditional steps for a closure over a Kablok evaluator. Every
 * matcher returns a Flowable: a frame means the pattern matched, and KStream.theEmptyStream means
 * it did not. The predicate methods take the head of an environment variable and match it starting
 * from an empty PairFrame. They turn a non-empty result into Globals.TRUE and an empty one into
 * Globals.FALSE. The condition helpers refuse symbolic input. On FALSE, some of them evaluate a
 * further chain of environment functions and hand the results to a GenericInternalFunction bound
 * to this closure, so later steps re-enter these methods.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq{
  public partial class NondeterministicClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Handles a constant condition. A non-FALSE value is returned as it is, which short-circuits.
    /// On FALSE, NewValue and the result of calling EmptyMarker with no arguments become a
    /// two-element argument list for EqualSymbol. That result stream is flatmapped through internal
    /// function 8 with the same env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Symbolic input means the condition still holds unresolved variables, so no branch can be
      // chosen and evaluation is aborted with an exception.
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE)
      {
        return env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(env.lookupVariable(MigrationSymbols.EmptyMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, env, globals));
      }
      else
      {
        return arg;
      }
    }

    /// <summary>
    /// Only checks that the condition is constant. FALSE comes back as Globals.FALSE and any other
    /// value comes back unchanged, so nothing further is evaluated on either branch.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughTruthy(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE)
      {
        return Globals.FALSE;
      }
      else
      {
        return arg;
      }
    }

    /// <summary>
    /// Tests whether the head of NewValue is an IdReference form. MatchTail starts from an empty
    /// PairFrame, and any frame it returns yields TRUE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContainsMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp u20_car = env.lookupVariable(MigrationSymbols.NewValue).getHead();
      dynamic u20_new_frame;
      // MatchTail returns either a frame or the shared empty stream, so comparing against
      // KStream.theEmptyStream is how a failed match is detected.
      if ((u20_new_frame = MatchTail(u20_car, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        return Globals.TRUE;
      }
      else
      {
        u20_new_frame = PairFrame.nil;
        return Globals.FALSE;
      }
    }

    /// <summary>
    /// When wfeFunctorCheckExpression accepts exp with the IdReference functor, it returns a
    /// non-null value. That value is cast to Compound, and its cdr (the arguments after the head)
    /// goes to BindSegment. A null result means the match fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdReference)) != null)
      {
        return BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Forwards the argument list as both the segment and its start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return AddSegmentBinding(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds IdDef to a SegmentAtom over the whole argument list, ending at Compound.nil. The frame
    /// produced by addBinding is both stored back into cframe and returned, so this step always
    /// succeeds once the functor has matched.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(MigrationSymbols.IdDef, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Returns TRUE when the head of NewValue is not a two-element DotMarker form. For a matching
    /// form, the bound Item is checked with IsNotSupportedType. The answer is TRUE only when that
    /// check gives FALSE, so the method returns the negated check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesNoElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp u23_car = env.lookupVariable(MigrationSymbols.NewValue).getHead();
      dynamic u23_new_frame;
      if ((u23_new_frame = MatchPairBindings(u23_car, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        // The match frame is adjoined to env so that the lookup of Item below sees the value that
        // BindPairElements just bound.
        env = env.adjoin(u23_new_frame.getHead());
        // Gets Item's type with GetOnlyType, resolves its complete name through the
        // SymbolTableSymbol executor, and passes it to IsNotSupportedType. The result is
        // flatmapped through internal function 7. Only the head of that stream decides the
        // outcome.
        if (env.lookupVariable(MigrationSymbols.IsNotSupportedType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.GetOnlyType).apply(env.lookupVariable(MigrationSymbols.Item).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, env, globals)).getHead() != Globals.FALSE)
        {
          return Globals.FALSE;
        }
        else
        {
          return Globals.TRUE;
        }
      }
      else
      {
        u23_new_frame = PairFrame.nil;
        return Globals.TRUE;
      }
    }

    /// <summary>
    /// Works like ApplyIfFalse, but on FALSE it evaluates IsClassMigToDiffClassStrict on the
    /// complete name of Item's type. It continues through internal function 6, and a non-FALSE
    /// constant is returned as it is.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RejectIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE)
      {
        return env.lookupVariable(MigrationSymbols.IsClassMigToDiffClassStrict).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.GetOnlyType).apply(env.lookupVariable(MigrationSymbols.Item).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, env, globals));
      }
      else
      {
        return arg;
      }
    }

    /// <summary>
    /// Same constant check and pass-through as PassThroughTruthy.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughTruthyStrict(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Globals.FALSE)
      {
        return Globals.FALSE;
      }
      else
      {
        return arg;
      }
    }

    /// <summary>
    /// Accepts a DotMarker form and passes its arguments to BindPairElements. Any other shape
    /// yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairBindings(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotMarker)) != null)
      {
        return BindPairElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Requires exactly two arguments. For example, with arguments (a b), Item is bound to a, then
    /// exp advances, and IdSymbol is bound to b. With one or three arguments the match fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Item, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(MigrationSymbols.IdSymbol, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Returns TRUE when the head of Var is an IdReference form with exactly one argument. The
    /// match must also produce a non-empty stream after being flatmapped through internal function
    /// 5.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesAllElements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp u17_car = env.lookupVariable(MigrationSymbols.Var).getHead();
      dynamic u17_new_frame;
      // The flatmap runs before the emptiness test, so a frame that matches but is discarded by
      // function 5 still counts as no match.
      if ((u17_new_frame = MatchSequence(u17_car, PairFrame.nil, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, env, globals))) != KStream.theEmptyStream)
      {
        return Globals.TRUE;
      }
      else
      {
        u17_new_frame = PairFrame.nil;
        return Globals.FALSE;
      }
    }

    /// <summary>
    /// Calls EqualSymbol on the current values of Name and CurrentSubName, passing them in that
    /// order as a two-element argument list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(Compound.nil)), null, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSequenceTail(exp, cframe, env, globals);
    }

    /// <summary>
    /// Checks for the IdReference functor and passes its argument list to BindSingleElement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdReference)) != null)
      {
        return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The negated condition holds only for a list with exactly one element. For example, (foo)
    /// binds Name to foo, while an empty list or (foo bar) fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Matches exp against the VbAssignmentLateBindingType test. It then interleaves that stream
    /// with GenericPromise 3, which is built from the same exp and the original frame. The second
    /// source is passed as a promise rather than as an evaluated stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The incoming frame is captured here before CheckIsType runs, so the promise receives the
      // frame the caller passed in.
      dynamic u21_frame = cframe;
      dynamic u21_sentences = null;
      u21_sentences = CheckIsType(exp, cframe, env, globals);
      return u21_sentences.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, u21_frame, env, globals));
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchEmptyMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchEmptyTail(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds with the unchanged frame only when AMHelper.isType accepts exp as
    /// VbAssignmentLateBindingType in this env. It adds no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbAssignmentLateBindingType, exp, env, globals))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Accepts only a VariantMarker form and passes its arguments to MatchNilTail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VariantMarker)) != null)
      {
        return MatchNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Succeeds only when there are no arguments, so a VariantMarker form with any argument fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Accepts a TypeMarker form whose single argument equals ErrorTypeName. The frame is returned
    /// unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null)
      {
        return MatchSymbolLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The negated disjunction requires all of these: a non-empty list, no second element, and a
      // first element that equalp accepts as ErrorTypeName. Failing any one of them gives the
      // empty stream.
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(SexpressionAtoms.ErrorTypeName)))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesExecutingOnce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchesExecutingSequence(env, globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSequenceMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchEachElement(exp, cframe, env, globals);
    }

    /// <summary>
    /// Resolves the complete name of TypeSymbol through the SymbolTableSymbol executor and takes
    /// the first result. It returns TRUE when that name passes the ColorCompleteName type test,
    /// otherwise FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesExecutingSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp u19_car = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead();
      dynamic u19_new_frame;
      if ((u19_new_frame = CheckCandidateType(u19_car, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
      {
        return Globals.TRUE;
      }
      else
      {
        u19_new_frame = PairFrame.nil;
        return Globals.FALSE;
      }
    }

    /// <summary>
    /// Adds no bindings: a name that isType accepts as ColorCompleteName keeps the frame, and any
    /// other name gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCandidateType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.ColorCompleteName, expr, env, globals))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Matches the head element first. Each resulting frame is then flatmapped through internal
    /// function 0, which also receives the original exp and env. No head match means no results.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      dynamic u16_info = null;
      u16_info = MatchHeadElement(exp, cframe, env, globals);
      return u16_info.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, env, globals));
    }

    /// <summary>
    /// Binds TypeSymbol to the whole expression and has no failure case.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeSymbol, exp));
      return cframe;
    }

    /// <summary>
    /// Accepts a TypeMarker form and passes its arguments to BindHeadSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null)
      {
        return BindHeadSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Uses the same one-element rule as BindSingleElement, but binds XSymbol. For example,
      // (Integer) binds XSymbol to Integer.
      if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
      {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.XSymbol, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Succeeds with the unchanged frame only for Compound.nil. Any other expression fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!(expr == Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }

    /// <summary>
    /// Always returns the SexpressionAtoms.EmptyString atom, whatever the environment holds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetLiteralResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return SexpressionAtoms.EmptyString;
    }
  }
}
