/*
 * Implements a pattern-matching closure whose closureid, fixed at construction, picks one of four
 * rules that rewrite parsed VB expressions. apply runs the chosen MatchRuleNArguments method,
 * which checks the shape of the argument list and returns either a frame of variable bindings or
 * KStream.theEmptyStream. On a match, the closure's environment is extended with that frame and
 * EvaluateRuleN computes the result by applying functions looked up in that environment. On no
 * match, the result depends on exp: the empty stream for CallXOperator, exp itself for any other
 * symbol, and an OutOfTheLanguageException otherwise. Rule 2 can also run over a stream of frames
 * through call, reached via a GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
/// <summary>
/// Every rule evaluates in the env inherited from ClosureAtom, adjoined with that rule's match
/// frame.
/// </summary>
[Serializable]
  public class RuleClosure2 : ClosureAtom {
    /// <summary>
    /// Accepts exactly one argument, since the test fails both for an empty list and for a list
    /// with a second element. For example, (a) binds Exp to a, while () and (a b) give the empty
    /// stream.
    /// </summary>
    public Flowable MatchRule3Arguments( Compound exp , Environment env , Globals globals) {
      Frame cframe = PairFrame.nil;
      if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {

        cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, (Flowable)(exp.car)));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same steps as EvaluateRule0. First defines NewParam by applying NewKeyword to the
    /// Constructor result for the cached one-item list and the ParamKeyword result.
    /// forceAllSolutions makes the definition happen now, so the binding exists when the next line
    /// reads it.
    /// </summary>
    public Flowable EvaluateRule3( Environment env , Globals globals) {
      // CachedListB is built on first use and reused afterwards by this rule and the others.
      env.defineVariable(SymbolRegistry.NewParam, env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Compound((Sexp)(SymbolAtomTable.ListItemB), Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      // Passes the matched Exp and the new parameter to ChangeCalleventparams and returns its
      // result unchanged.
      return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Rule 2 also needs a single argument, and that argument must be a VbSubDecl form; a failure
    /// at any level comes back as the empty stream.
    /// </summary>
    public Flowable MatchRule2Arguments( Compound exp , Environment env , Globals globals) {
      Frame cframe = PairFrame.nil;
      if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
        return MatchSubDeclaration(exp.car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// wfeFunctorCheckExpression returns null when exp is not headed by VbSubDecl. Otherwise its
    /// result is cast to Compound, and its cdr holds the parts of the declaration.
    /// </summary>
    public Flowable MatchSubDeclaration( Sexp exp , Frame cframe , Environment env , Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null) {
        return BindSubDeclarationParts(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly seven parts after the functor and binds them in order: Modifiers, Type,
    /// MethodName, Args, Imps, Body, HandlesName. A six-part or eight-part declaration gives the
    /// empty stream. Each addBinding result is assigned back to cframe, so the returned frame holds
    /// all seven bindings.
    /// </summary>
    public Flowable BindSubDeclarationParts( Compound exp , Frame cframe , Environment env , Globals globals) {
      if (exp.Length() == 7) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)(exp.car)));
        // Advancing exp after each binding keeps car on the next part.
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable)(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The statements must run in this order because each one reads what the previous one defined
    /// or set.
    /// </summary>
    public Flowable EvaluateRule2( Environment env , Globals globals) {
      // Defines Controlname as the result of GetComponentId applied to AmpId of the method name.
      env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      // Replaces Body with a Seq built from the RubyEventOleContainerUpdatedParameterCorrection
      // result for ListItemC and Args, together with the old Body. The declaration rebuilt below
      // picks up this new Body because it looks Body up afterwards.
      env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventOleContainerUpdatedParameterCorrection).apply(SymbolAtomTable.ListItemC.crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
      // Returns Seq over one call to ChangeRubyEventParamsToWfcEvents. That call gets a Segment of
      // two VbArg forms and a VbSubDecl rebuilt from the seven bound parts in their matched order.
      // Each VbArg holds FALSE, a Constructor result, and then NilOperand or ListItemC.
      return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((BooleanAtom)(Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListA != null ? SymbolAtomTable.CachedListA : SymbolAtomTable.CachedListA = new Compound((Sexp)(SymbolAtomTable.ListItemA), Compound.nil), null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((BooleanAtom)(Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Compound((Sexp)(SymbolAtomTable.ListItemB), Compound.nil), null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
    }
    /// <summary>
    /// Rule 1 requires exactly two arguments, bound as EventParamName and Args; any other count
    /// fails the match.
    /// </summary>
    public Flowable MatchRule1Arguments( Compound exp , Environment env , Globals globals) {
      Frame cframe = PairFrame.nil;
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable EvaluateRule1( Environment env , Globals globals) {
      return EvaluateRule1Body( env , globals);
    }
    /// <summary>
    /// Tries to read the first element of Args as a segment holding one VbArg. The outcome only
    /// decides which bindings are adjoined, because both branches return Segment applied to an
    /// empty argument list.
    /// </summary>
    public Flowable EvaluateRule1Body( Environment env , Globals globals) {
      Sexp exp1 = env.lookupVariable(SymbolRegistry.Args).getHead();
      Flowable cframe = null;
      Frame cframe1 = PairFrame.nil;
      // A successful match adds F1, Type1 and CodeVariable to env; on failure an empty frame is
      // adjoined instead.
      if (! ((cframe = MatchArgsSegment(exp1, cframe1, env, globals)) == KStream.theEmptyStream)) {
        env = env.adjoin((Frame)(cframe.getHead()));
        return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals);
      }
      else {
        cframe = PairFrame.nil;
        env = env.adjoin((Frame)(cframe.getHead()));
        return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals);
      }
    }
    /// <summary>
    /// Only a SegmentAtom matches, and its segmentValue list must then contain exactly one element.
    /// </summary>
    public Flowable MatchArgsSegment( Sexp exp , Frame cframe , Environment env , Globals globals) {
      if (exp is SegmentAtom) {
        return MatchSegmentContents(((Sexp)(exp)).segmentValue(), cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchSegmentContents( Compound exp , Frame cframe , Environment env , Globals globals) {
      if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
        return MatchVbArg(exp.car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same functor check as MatchSubDeclaration, but against VbArg.
    /// </summary>
    public Flowable MatchVbArg( Sexp exp , Frame cframe , Environment env , Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null) {
        return BindVbArgParts(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Needs exactly three parts, bound in order as F1, Type1 and CodeVariable; for example, a
    /// VbArg with two parts gives the empty stream.
    /// </summary>
    public Flowable BindVbArgParts( Compound exp , Frame cframe , Environment env , Globals globals) {
      if (exp.Length() == 3) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.CodeVariable, (Flowable)(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same shape test as MatchRule3Arguments: one argument, bound as Exp.
    /// </summary>
    public Flowable MatchRule0Arguments( Compound exp , Environment env , Globals globals) {
      Frame cframe = PairFrame.nil;
      if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {

        cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, (Flowable)(exp.car)));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable EvaluateRule0( Environment env , Globals globals) {
      env.defineVariable(SymbolRegistry.NewParam, env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Compound((Sexp)(SymbolAtomTable.ListItemB), Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
      return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Callback used by rule 2's flatmap, with state[0] holding the globals packed in apply. Label
    /// 0 is the only one handled; any other label returns null. For each frame from the stream, the
    /// frame is adjoined to env and rule 2 is evaluated in the result.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
                      Flowable cframe = null;
                      switch(label) {
                      case 0:
                            InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                            cframe = EvaluateRule2(InternalFunction.addjoinresult, (Globals)(state[0]));
                      break;
                      }
                      return cframe;
}
    /// <summary>
    /// Selects the rule that apply dispatches to. Any id outside 0 to 3 matches no case, leaving
    /// cret null, so apply returns null.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals parameter is not stored; only env is kept, through the base constructor.
    /// </summary>
    public RuleClosure2(int cid , Environment env , Globals globals) : base ( env ){
      closureid = cid;
    }
    /// <summary>
    /// exp is never evaluated here. It acts as a mode flag for rule 2 and as the fallback result.
    /// </summary>
    public override Flowable apply( Compound args , Flowable exp , Globals globals) {
      Flowable cframe = null;
      Flowable cret = null;
      switch (closureid) {
        case 3:
          cret = MatchRule3Arguments(args, env, globals);
          if (cret != (KStream.theEmptyStream)) {
            cframe = EvaluateRule3(env.adjoin((Frame)(cret.getHead())), globals);
          }
        break;
        case 2:
          cret = MatchRule2Arguments(args, env, globals);
          if (cret != (KStream.theEmptyStream)) {
            // With CallXOperator, rule 2 is applied to every frame in the match stream through
            // flatmap, rather than only to the head frame.
            if (exp != SymbolRegistry.CallXOperator) {
              cframe = EvaluateRule2(env.adjoin((Frame)(cret.getHead())), globals);
            }
            else {
              cframe = cret.flatmap(new GenericInternalFunction(this, 0, new object[] {globals}));
            }
          }
        break;
        case 1:
          cret = MatchRule1Arguments(args, env, globals);
          if (cret != (KStream.theEmptyStream)) {
            cframe = EvaluateRule1(env.adjoin((Frame)(cret.getHead())), globals);
          }
        break;
        case 0:
          cret = MatchRule0Arguments(args, env, globals);
          if (cret != (KStream.theEmptyStream)) {
            cframe = EvaluateRule0(env.adjoin((Frame)(cret.getHead())), globals);
          }
        break;
      }
      // Runs only when the selected rule's match failed, so cframe is still null at this point.
      if (cret == KStream.theEmptyStream) {
        if (exp == SymbolRegistry.CallXOperator) {
          cframe = (KStream.theEmptyStream);
        }
        else if (exp is SymbolAtom) {
          cframe = (exp);
        }
        else {
          throw new OutOfTheLanguageException(exp);
        }
}
      return cframe;
    }
    /// <summary>
    /// A copy keeps closureid but is bound to the given environment; globals is passed as null
    /// because the constructor does not use it.
    /// </summary>
    override public ClosureAtom getcopy( Environment env) {
      return new RuleClosure2(closureid, env, null);
    }

  }
}
