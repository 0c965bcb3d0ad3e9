/*
 * Evaluates pattern-matching rules over s-expressions for an identifier, using two kinds of
 * methods. The Evaluate and Reduce helpers take an already evaluated condition value and reject
 * any symbolic value with UnknownErrorException. They treat only the Globals.FALSE object,
 * compared by reference, as false: a false value starts a further lookup-and-apply step whose
 * stream is passed to a GenericInternalFunction that captures env and globals, and any other value
 * is returned as is. The Bind and Match methods walk a compound term against a fixed shape, add
 * bindings to a Frame, and return KStream.theEmptyStream as soon as any part fails.
 * EvaluateCondition and EvaluateMemberTest run those matchers on values looked up in the
 * environment.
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
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {
public partial class ClosureAtomOfId : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// When arg is the FALSE object, the method does not stop: it looks up IsTypeAUc and flatmaps
    /// that stream into a GenericInternalFunction carrying env and globals. Any other constant,
    /// including TRUE, is returned unchanged and ends the chain there.
    /// </summary>
    public Flowable EvaluateDelayedAnd(Sexp arg, Environment env, Globals globals) {
        // If symbolicP is true, arg cannot be compared against FALSE as a constant, so no branch
        // can be chosen and evaluation aborts.
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        // This is a reference comparison, so only the shared Globals.FALSE instance takes this
        // branch; an equal but distinct object takes the else branch.
        if ((object)(arg) == (object)(Globals.FALSE)) {
            return env.lookupVariable(MigrationSymbols.IsTypeAUc).flatmap(new GenericInternalFunction(this, 49, new object[] { env, globals }));
        } else {
            return arg;
        }
    }
    /// <summary>
    /// Once the symbolic check passes, FALSE comes back as the Globals.FALSE instance and any other
    /// value as arg itself, so the caller always gets the same object it passed in.
    /// </summary>
    public Flowable ReduceAnd(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if ((object)(arg) == (object)(Globals.FALSE)) {
            return Globals.FALSE;
        } else {
            return arg;
        }
    }
    /// <summary>
    /// Picks a name for the identifier. If the built term matches the clause pattern and
    /// IsTypeAForm is not FALSE, it returns the RenName1 binding when the IsEqual(Name, MainName)
    /// chain has a non-FALSE head, and Name otherwise. If IsTypeAForm is FALSE it returns RenName2.
    /// If there is no match, it applies TopLevelRenameIfNecessary to Name.
    /// </summary>
    public Flowable EvaluateCondition(Environment env, Globals globals) {
        // Calls the Epair function on (TName, ResultArrow(DotAmpersand(MeAmpersand(),
        // IdAmpersand(Name)))), with each apply taking its arguments as a nil-terminated crossCons
        // list, and keeps only the first element of the resulting stream.
        Sexp vars = env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.TName).crossCons(env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.DotAmpersand).apply(env.lookupVariable(MigrationSymbols.MeAmpersand).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
        Flowable vscans = null;
        Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Success is detected by identity with KStream.theEmptyStream, which every Bind method
        // returns on failure; any other result is expected to carry the match frame as its head.
        if ((object)(vscans = BindClauseList(vars, cframe, env, globals)) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            // Adjoining the frame makes the bindings produced by the matchers, such as RenName1,
            // visible to the lookups below.
            env = env.adjoin((Frame)vscans.getHead());
            if ((object)(env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead()) != (object)(Globals.FALSE)) {
                Flowable negated;
                // The IsEqual stream goes through a GenericInternalFunction before its head is
                // tested. A non-FALSE head sets negated to FALSE, so the flip below returns
                // RenName1 exactly when that head is non-FALSE; for example, head TRUE gives
                // negated FALSE and then RenName1.
                if ((object)(env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Name).crossCons((SExpressionAtoms.MainName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 48, new object[] { env, globals })).getHead()) != (object)(Globals.FALSE)) {
                    negated = Globals.FALSE;
                } else {
                    negated = Globals.TRUE;
                }
                if ((object)(negated.getHead()) == (object)(Globals.FALSE)) {
                    return env.lookupVariable(MigrationSymbols.RenName1);
                } else {
                    return env.lookupVariable(MigrationSymbols.Name);
                }
            } else {
                return env.lookupVariable(MigrationSymbols.RenName2);
            }
        } else {
            // A failed match yields no bindings, so the frame comes from PairFrame.nil and
            // TopLevelRenameIfNecessary(Name) decides the result.
            vscans = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Frame)vscans.getHead());
            return env.lookupVariable(MigrationSymbols.TopLevelRenameIfNecessary).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
    }
    /// <summary>
    /// Same shape as EvaluateDelayedAnd, but a FALSE arg continues with RsIsKeywordInConflict
    /// applied to (Name, IntegerAtom2), whose stream is flatmapped into a GenericInternalFunction.
    /// A non-FALSE constant is returned directly.
    /// </summary>
    public Flowable EvaluateDelayedOr(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if ((object)(arg) == (object)(Globals.FALSE)) {
            return env.lookupVariable(MigrationSymbols.RsIsKeywordInConflict).apply(env.lookupVariable(MigrationSymbols.Name).crossCons((SExpressionAtoms.IntegerAtom2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 47, new object[] { env, globals }));
        } else {
            return arg;
        }
    }
    /// <summary>
    /// Like ReduceAnd, it returns the same object it was given once the symbolic check passes.
    /// </summary>
    public Flowable ReduceOr(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if ((object)(arg) == (object)(Globals.FALSE)) {
            return Globals.FALSE;
        } else {
            return arg;
        }
    }
    /// <summary>
    /// Entry point of the clause matcher: exp must have functor Epair. A non-null result from
    /// wfeFunctorCheckExpression is cast to Compound, and its cdr, the argument list, is matched by
    /// BindClauseRest; any other input yields the empty stream.
    /// </summary>
    public Flowable BindClauseList(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((exp), MigrationSymbols.Epair)) != null) {
            return BindClauseRest(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Matches the first argument with BindHeadOperand and flatmaps the resulting frame into a
    /// GenericInternalFunction that captures the remaining arguments, env and globals. An empty
    /// argument list fails.
    /// </summary>
    public Flowable BindClauseRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return BindHeadOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 46, new object[] { exp.cdr, env, globals }));
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires exactly one element left, meaning a non-nil list whose cdr is nil. A two-element
    /// list fails, while a single element is matched by BindFirstElement.
    /// </summary>
    public Flowable BindSingleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return BindFirstElement(exp.car, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The element must have functor DotKeyword; its arguments are passed to BindSecondPair.
    /// </summary>
    public Flowable BindFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((exp), MigrationSymbols.DotKeyword)) != null) {
            return BindSecondPair(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Expects exactly two arguments: the first is bound to LeftSide without inspection, and the
    /// second must match BindTailOperand. For example, args (a, IdKeyword(b)) bind LeftSide=a and
    /// then RenName2=b, while args (a) or (a, x, y) fail.
    /// </summary>
    public Flowable BindSecondPair(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // The frame returned by addBinding is reassigned to cframe. If a later step fails, the
            // empty stream is returned, so this partial frame never reaches the caller.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.LeftSide, exp.car));
            exp = exp.cdr;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return BindTailOperand(exp.car, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The second argument must have functor IdKeyword and a single argument, which BindTailBinding
    /// checks.
    /// </summary>
    public Flowable BindTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((exp), MigrationSymbols.IdKeyword)) != null) {
            return BindTailBinding(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds the single argument to RenName2 and returns the frame itself as the success value;
    /// zero or several arguments fail.
    /// </summary>
    public Flowable BindTailBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.RenName2, exp.car));
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same check as BindTailOperand, applied to the first clause argument, but BindHeadBinding
    /// records the value under RenName1.
    /// </summary>
    public Flowable BindHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((exp), MigrationSymbols.IdKeyword)) != null) {
            return BindHeadBinding(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    public Flowable BindHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.RenName1, exp.car));
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Tests whether the head of the ObjectType value has the shape
    /// TypeAmpersand(ControlArraySuffix, x). The frame binding x to TypeKeyword is built but
    /// discarded, and only TRUE or FALSE is returned.
    /// </summary>
    public Flowable EvaluateMemberTest(Environment env, Globals globals) {
        Sexp vainits = env.lookupVariable(MigrationSymbols.ObjectType).getHead();
        Flowable vainitscans = null;
        Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if ((object)(vainitscans = MatchPattern(vainits, cframe, env, globals)) != (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            return Globals.TRUE;
        } else {
            return Globals.FALSE;
        }
    }
    public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((exp), MigrationSymbols.TypeAmpersand)) != null) {
            return BindPairPattern(((Compound)(exp)).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Needs exactly two arguments. The first is compared against ControlArraySuffix with equalp
    /// rather than by reference, and on a match the second is bound to TypeKeyword. For example,
    /// (ControlArraySuffix, t) binds TypeKeyword=t, while (ControlArraySuffix) or (other, t) fail.
    /// </summary>
    public Flowable BindPairPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp.Length() == 2)) {
            if (!((exp.car).equalp(SExpressionAtoms.ControlArraySuffix))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, exp.car));
                return cframe;
            }
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// For a FALSE arg, computes the negation of the head of
    /// BelongActivexSkeleton(IdAmpersand(Name), NameName): a non-FALSE head gives FALSE and a FALSE
    /// head gives TRUE. That single constant is flatmapped into a GenericInternalFunction, and
    /// non-FALSE args pass through unchanged.
    /// </summary>
    public Flowable ReduceNegatedFirst(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if ((object)(arg) == (object)(Globals.FALSE)) {
            Flowable negated;
            if ((object)(env.lookupVariable(MigrationSymbols.BelongActivexSkeleton).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((SExpressionAtoms.NameName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) != (object)(Globals.FALSE)) {
                negated = Globals.FALSE;
            } else {
                negated = Globals.TRUE;
            }
            return negated.flatmap(new GenericInternalFunction(this, 44, new object[] { env, globals }));
        } else {
            return arg;
        }
    }
    /// <summary>
    /// For a FALSE arg, calls BelongActivexSkeleton with a third argument, the IsAPropWithLet
    /// value, and passes the whole result stream on without negating its head.
    /// </summary>
    public Flowable EvaluateNegatedFirst(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if ((object)(arg) == (object)(Globals.FALSE)) {
            return env.lookupVariable(MigrationSymbols.BelongActivexSkeleton).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((SExpressionAtoms.NameName).crossCons(env.lookupVariable(MigrationSymbols.IsAPropWithLet).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 43, new object[] { env, globals }));
        } else {
            return arg;
        }
    }
    /// <summary>
    /// Identical to EvaluateNegatedFirst except that the third argument is the IsAPropWithSet
    /// value.
    /// </summary>
    public Flowable EvaluateNegatedSecond(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if ((object)(arg) == (object)(Globals.FALSE)) {
            return env.lookupVariable(MigrationSymbols.BelongActivexSkeleton).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((SExpressionAtoms.NameName).crossCons(env.lookupVariable(MigrationSymbols.IsAPropWithSet).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 42, new object[] { env, globals }));
        } else {
            return arg;
        }
    }
    /// <summary>
    /// For a FALSE arg, choice is TRUE only when IsActivexQuestion(Name) has a non-FALSE head and
    /// HasActivexDefaultProperty(IdAmpersand(Name), NameName, IsAPropDefault) has a FALSE head. For
    /// example, question TRUE with default property TRUE gives FALSE.
    /// </summary>
    public Flowable EvaluateNegatedChoice(Sexp arg, Environment env, Globals globals) {
        if (arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if ((object)(arg) == (object)(Globals.FALSE)) {
            Flowable choice;
            // The inner HasActivexDefaultProperty call runs only when this head is non-FALSE;
            // otherwise choice is FALSE without calling it.
            if ((object)(env.lookupVariable(MigrationSymbols.IsActivexQuestion).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) != (object)(Globals.FALSE)) {
                if ((object)(env.lookupVariable(MigrationSymbols.HasActivexDefaultProperty).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((SExpressionAtoms.NameName).crossCons(env.lookupVariable(MigrationSymbols.IsAPropDefault).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead()) != (object)(Globals.FALSE)) {
                    choice = Globals.FALSE;
                } else {
                    choice = Globals.TRUE;
                }
            } else {
                choice = Globals.FALSE;
            }
            // The chosen constant, not a stream of results, is what is passed to the
            // GenericInternalFunction.
            return choice.flatmap(new GenericInternalFunction(this, 41, new object[] { env, globals }));
        } else {
            return arg;
        }
    }
}
}
