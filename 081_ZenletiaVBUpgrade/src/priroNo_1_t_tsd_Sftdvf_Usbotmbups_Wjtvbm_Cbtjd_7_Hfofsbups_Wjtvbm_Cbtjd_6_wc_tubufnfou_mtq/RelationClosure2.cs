/*
 * Implements four pattern-matching clauses of one relation, and closureid chooses which one runs.
 * Each apply matches the argument list into a Frame of bindings, or gets KStream.theEmptyStream
 * when the match fails. It then evaluates a clause body in the closure environment adjoined with
 * that frame. The clauses pass a loop segment to GetNextLoop, map an empty segment to minus one,
 * record an exit label in BreakLabels, and pass a name already in BreakLabels to GetNextName. With
 * the CallXOperatorSymbol operator, clauses 3 and 0 produce results lazily through flatmap, which
 * re-enters the bodies via call.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
/// <summary>
/// One class serves all four clauses; closureid is set once in the constructor and is kept by
/// getcopy.
/// </summary>
[Serializable]
public class RelationClosure2 : ClosureAtom
{
    /// <summary>
    /// Succeeds only for exactly two arguments: the first is bound to XSymbol and the second goes
    /// to MatchSegmentAtom. One or three arguments give the empty stream.
    /// </summary>
    public Flowable MatchSegmentClause (Compound exp, Environment env, Globals globals)
    {
        Frame newframe = PairFrame.nil;
        if (!(exp == Compound.nil)) {
                newframe = newframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
        } else {
                return KStream.theEmptyStream;
        }
        // True only when exactly one element remains, that is, when its cdr is nil.
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
                return MatchSegmentAtom(exp.car,newframe,env,globals);
        } else {
                return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Anything other than a SegmentAtom fails the match; the frame built so far is passed on
    /// unchanged.
    /// </summary>
    public Flowable MatchSegmentAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp is SegmentAtom) {
                return MatchSegmentRest(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
        } else
        {
                return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Drops the first element of the segment, so an empty segment fails and the clause needs at
    /// least one element. For a segment (a b c), the rest is (b c).
    /// </summary>
    public Flowable MatchSegmentRest (Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(exp == Compound.nil)) {
                exp = exp.cdr;
        } else {
                return KStream.theEmptyStream;
        }
        return BindRest(exp,exp,cframe,env,globals);
    }
    public Flowable BindRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Rest is bound to a fresh SegmentAtom over the remaining list, which is nil when the
        // segment held one element.
        return cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, (Flowable)new SegmentAtom(exp,Compound.nil)));
    }
    /// <summary>
    /// Spreads Rest's elements into a call of Segment, then calls GetNextLoop with X and that
    /// result. For X=x and Rest=(b c), this computes GetNextLoop(x, Segment(b, c)).
    /// </summary>
    public Flowable EvaluateNextLoop (Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolRegistry.GetNextLoopSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.RestSymbol).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// Needs exactly two arguments with an empty SegmentAtom second. The first argument is not
    /// inspected and nothing is bound, so the returned frame is the empty PairFrame.nil.
    /// </summary>
    public Flowable MatchEmptySegmentClause (Compound exp, Environment env, Globals globals)
    {
        Frame newframe = PairFrame.nil;
        if (exp.Length() ==2) {
                exp = exp.cdr;
                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())) {
                        return KStream.theEmptyStream;
                }
                return newframe;
        } else {
                return KStream.theEmptyStream;
        }
    }
    public Flowable EvaluateEmptySegment (Environment env, Globals globals)
    {
        return WellKnownAtoms.MinusOne;
    }
    /// <summary>
    /// Succeeds only for exactly one argument, which is bound to TypeSymbol.
    /// </summary>
    public Flowable MatchTypeClause (Compound exp, Environment env, Globals globals)
    {
        Frame newframe = PairFrame.nil;
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
                newframe = newframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, (Flowable)exp.car));
                return newframe;
        } else {
                return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The three steps must run in this order. LabelName is defined first because Return is
    /// computed from it, and Return must exist before Segment(Return, BreakLabels...) puts it at
    /// the front of BreakLabels. forceAllSolutions makes each step take effect now instead of
    /// staying lazy.
    /// </summary>
    public Flowable EvaluateExitStatement (Environment env, Globals globals)
    {
        (((Sexp)env.defineVariable(SymbolRegistry.LabelNameSymbol,SelectExitKeyword(env,globals)))).forceAllSolutions();
        (((Sexp)env.defineVariable(SymbolRegistry.ReturnSymbol,env.lookupVariable(SymbolRegistry.GetNextNameSymbol).apply(env.lookupVariable(SymbolRegistry.LabelNameSymbol).crossCons(Compound.nil),null,globals)))).forceAllSolutions();
        env.setVariable(SymbolRegistry.BreakLabelsSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ReturnSymbol).crossCons(env.lookupVariable(SymbolRegistry.BreakLabelsSymbol).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
        return env.lookupVariable(SymbolRegistry.ReturnSymbol);
    }
    /// <summary>
    /// Tests the head of Type, trying ExitFor before ExitDo. Any other value falls back to
    /// ExitLoopKeyword, so this always yields a keyword.
    /// </summary>
    public Flowable SelectExitKeyword (Environment env, Globals globals)
    {
        Sexp temp = env.lookupVariable(SymbolRegistry.TypeSymbol).getHead();
        Flowable topcheck = null;
        if (!((topcheck = MatchExitFor(temp,PairFrame.nil,env,globals)) == KStream.theEmptyStream)) {
                return WellKnownAtoms.ExitForKeyword;
        } else if (!((topcheck = MatchExitDo(temp,PairFrame.nil,env,globals)) == KStream.theEmptyStream)) {
                return WellKnownAtoms.ExitDoKeyword;
        } else {
                return WellKnownAtoms.ExitLoopKeyword;
        }
    }
    /// <summary>
    /// Matches the bare ExitDo symbol or a typed expression whose inner expression is ExitDo. On
    /// success the given frame comes back unchanged, with no new bindings.
    /// </summary>
    public Flowable MatchExitDo (Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!(expr.equalp(SymbolRegistry.ExitDoSymbol) || (expr.typedExpressionp() && expr.getExpression().equalp(SymbolRegistry.ExitDoSymbol)))) {
                return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Same test as MatchExitDo, but against ExitFor.
    /// </summary>
    public Flowable MatchExitFor (Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!(expr.equalp(SymbolRegistry.ExitForSymbol) || (expr.typedExpressionp() && expr.getExpression().equalp(SymbolRegistry.ExitForSymbol)))) {
                return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// The single argument is bound to NameSymbol and kept only if SegmentIncludes accepts it
    /// against BreakLabels.
    /// </summary>
    public Flowable MatchNameClause (Compound exp, Environment env, Globals globals)
    {
        Frame newframe = PairFrame.nil;
        if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
                return CheckNameCondition(BindName(exp.car,newframe,env,globals),env,globals);
        } else {
                return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// An empty result or a single FALSE rejects the name, and any other single result keeps the
    /// frame. A stream of several results is filtered lazily through call label 0, so the frame
    /// comes back once per result other than FALSE.
    /// </summary>
    public Flowable CheckNameCondition (Flowable matchresult, Environment env, Globals globals)
    {
        if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
        }
        Flowable O3 = null;
        // The condition sees Name from the new frame together with BreakLabels from the closure
        // environment.
        O3 = EvaluateNameCondition(env.adjoin(((Frame)matchresult)),globals);
        if (O3 == KStream.theEmptyStream) {
                O3 = KStream.theEmptyStream;
        } else if (O3.isSingletonStream()) {
                if (!(O3 == Globals.FALSE)) {
                        O3 = matchresult;
                } else {
                        O3 = KStream.theEmptyStream;
                }
        } else {
                O3 = O3.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
        }
        return O3;
    }
    public Flowable EvaluateNameCondition (Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolRegistry.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.BreakLabelsSymbol).crossCons(Compound.nil)),null,globals);
    }
    public Flowable BindName (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol,(Flowable)exp));
        return cframe;
    }
    /// <summary>
    /// Calls GetNextName with the bound Name and the literal 1.
    /// </summary>
    public Flowable EvaluateNextName (Environment env, Globals globals)
    {
        return env.lookupVariable(SymbolRegistry.GetNextNameSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(WellKnownAtoms.One.crossCons(Compound.nil)),null,globals);
    }

        #region Apply_BodyClosures
        /// <summary>
        /// Re-entry point for flatmap: labels 2 and 1 run the loop and name bodies for each frame
        /// in the stream. Label 0 returns the stored frame for each condition result other than
        /// FALSE. state[0] holds Globals for labels 1 and 2 and the matched frame for label 0.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {Flowable dummyResult = null;
        switch (label) { 
        case 2:
        // The adjoined environment is stored in the static InternalFunction.addjoinresult, a slot
        // shared by every caller, before the body reads it.
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        dummyResult = EvaluateNextLoop(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
        case 1:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        dummyResult = EvaluateNextName(InternalFunction.addjoinresult,(Globals)state[0]);
        break;
        case 0:
        if (!(arg == Globals.FALSE)) {
        dummyResult = (Flowable)state[0];
        }else{
        return KStream.theEmptyStream;
        }
        break;
        } 
        return dummyResult;}
        #endregion
    /// <summary>
    /// Selects the clause in apply: 3 is the segment clause, 2 the empty segment, 1 the exit type
    /// and 0 the name.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is not stored; only env reaches the base closure.
    /// </summary>
    public RelationClosure2 (int cid, Environment env, Globals globals)
        : base(env)
    {
        closureid = cid;
    }

        #region Apply_Closures
        /// <summary>
        /// With CallXOperatorSymbol as exp, clauses 3 and 0 return a lazy stream over every matched
        /// frame; otherwise they use only the head frame. Clauses 2 and 1 use the head frame in
        /// every case.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable dummyResult = null; Flowable matchresult = null;
            switch (closureid) {
            case 3:
            matchresult = MatchSegmentClause(args,env,globals);
            if (!(matchresult == KStream.theEmptyStream)) {
                if (!(exp == SymbolRegistry.CallXOperatorSymbol)) {
                               dummyResult = EvaluateNextLoop(env.adjoin((Frame)matchresult.getHead()),globals);
                }else{
                dummyResult = matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                }
            }
            break;
            case 2:
            matchresult = MatchEmptySegmentClause(args,env,globals);
            if (!(matchresult == KStream.theEmptyStream)) {
            dummyResult = EvaluateEmptySegment(env.adjoin((Frame)matchresult.getHead()),globals);
            }
            break;
            case 1:
            matchresult = MatchTypeClause(args,env,globals);
            if (!(matchresult == KStream.theEmptyStream)) {
                dummyResult = EvaluateExitStatement(env.adjoin((Frame)matchresult.getHead()),globals);
            }
            break;
            case 0:
            matchresult = MatchNameClause(args,env,globals);
            if (!(matchresult == KStream.theEmptyStream)) {
                if (!(exp == SymbolRegistry.CallXOperatorSymbol)) {
                               dummyResult = EvaluateNextName(env.adjoin((Frame)matchresult.getHead()),globals);
                }else{
                dummyResult = matchresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                }
            }
            break;
            }if (matchresult == KStream.theEmptyStream) {
                    if (exp == SymbolRegistry.CallXOperatorSymbol) {
                        return KStream.theEmptyStream;
                    } else if (exp is SymbolAtom) {
                        return exp;
                    }
                       throw new OutOfTheLanguageException(exp);
                }
                  return dummyResult;
        }
        #endregion
        /// <summary>
        /// Builds the same clause over another environment; Globals is passed as null because the
        /// constructor never uses it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
        return new RelationClosure2(closureid,env,null);
        }
    }
}
