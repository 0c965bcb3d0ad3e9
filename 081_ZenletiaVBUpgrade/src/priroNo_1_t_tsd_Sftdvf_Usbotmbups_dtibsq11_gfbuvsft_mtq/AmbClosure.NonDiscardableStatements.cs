/*
 * Matches parsed statement trees with stream-returning matchers. Each Match method tests one node
 * shape and returns either KStream.theEmptyStream for no match, or a frame or stream of frames
 * holding the bindings found so far. EvaluateCondition reads the statement bound to
 * ParserSymbols.Stat, rejects it when it has the NonDiscardableStructure type, and otherwise
 * reports whether MatchSchArgs succeeds on it. The declaration chains descend VariableList,
 * VariableKeyword, VarKeyword and InitValue nodes, binding VarName and Expr on the way, and drop
 * matches whose Expr equals the value of the function bound to Nothing. Frames move on through
 * flatmap or interleave with GenericInternalFunction or GenericPromise objects that carry this
 * closure, a numeric index and the remaining arguments.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
    {
        /// <summary>
        /// Returns Globals.FALSE without running MatchSchArguments when the Stat statement has the
        /// non-discardable type; otherwise the answer is whatever MatchSchArguments returns. Both
        /// helpers look Stat up in env, so it must already be bound there, for example through a
        /// frame built by BindStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Inverts the TRUE/FALSE answer by comparing the head's identity with Globals.FALSE.
            // Any head other than FALSE counts as true, so notNonDiscardable is TRUE only when the
            // statement failed the type test.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notNonDiscardable = ((object) IsNonDiscardableStatement(env, globals).getHead() != (object) Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
            // A FALSE here means the statement is non-discardable, and the Sch argument match is
            // skipped entirely.
            return (object) notNonDiscardable.getHead() == (object) Globals.FALSE ? Globals.FALSE : MatchSchArguments(env, globals);
        }

        /// <summary>
        /// Records exp under ParserSymbols.Stat. The frame returned by addBinding is reassigned and
        /// handed back as the Flowable match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Turns MatchNonDiscardableType into a boolean. It starts from the empty PairFrame.nil, so
        /// no earlier bindings take part, and any result other than the empty stream gives TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNonDiscardableStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of Stat's value is tested, so Stat must be bound in env before this
            // runs.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp statement = env.lookupVariable(ParserSymbols.Stat).getHead();
            if ((object) MatchNonDiscardableType(statement, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Type test only. When AMHelper.isType accepts expr as a NonDiscardableStructure, the
        /// incoming frame comes back with no new bindings; otherwise the empty stream signals
        /// failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonDiscardableType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.NonDiscardableStructure, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Runs the generic MatchSchArgs matcher over the Stat statement and folds the resulting
        /// stream into TRUE or FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp statement = env.lookupVariable(ParserSymbols.Stat).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Builds two matcher lists, each holding one BindSingleMatcher over env. One goes to
            // MatchSchArgs.apply, starting from an empty frame. The other goes into the
            // SchMatcherInternalFunction, keyed by ParserSymbols.Sch, that flatmap applies to each
            // frame produced. Only whether the final stream is empty matters; the frames
            // themselves are discarded.
            if ((object) new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.BindSingleMatcher(env), null), statement, emptyFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.BindSingleMatcher(env), null), statement, env)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Matches a declaration through MatchDeclarationAlternatives, then passes each resulting
        /// frame to a GenericInternalFunction built from this closure, index 59 and the array (exp,
        /// env, globals). When the alternatives stream is empty, flatmap has nothing to apply it
        /// to.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable declarations = null;
            declarations = MatchDeclarationAlternatives(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = declarations;
            AmbClosure closure = this;
            int callIndex = 59;
            object[] callArgs = new object[3]
            {
                exp,
                env,
                globals
            };
            // The closure, index and argument array go unchanged into GenericInternalFunction; the
            // frame from each match is what varies per call.
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, callArgs));
        }

        /// <summary>
        /// Same pattern as BindStatement but under ParserSymbols.Declaration: exp is stored in
        /// cframe, and the extended frame is the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Declaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Tries the VariableList form first. Its frames are interleaved with the results of a
        /// GenericPromise built from index 58, so the second alternative is not computed directly
        /// in this method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // startFrame is the same frame given to MatchVariableList. The promised alternative
            // therefore receives the incoming bindings, not any produced by the list attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable listMatches = null;
            listMatches = MatchVariableList(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = listMatches;
            AmbClosure closure = this;
            int callIndex = 58;
            object[] callArgs = new object[4]
            {
                exp,
                startFrame,
                env,
                globals
            };
            // interleave merges the two result streams rather than placing all of one before the
            // other.
            return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, callIndex, callArgs));
        }

        /// <summary>
        /// Delegates straight to MatchVariableKeyword with the same starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchVariableKeyword(exp, cframe, env, globals);
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives a non-null result only when exp has the VariableKeyword
        /// functor. The cdr of that compound (its argument list) is then matched; any other shape
        /// fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)
            {
                return MatchVariableKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument: a nil list fails. The first argument must match
        /// MatchVarKeyword, and each frame that produces is passed, with the remaining arguments
        /// exp.cdr, to the function at index 57. For arguments (k t), car is k and cdr is (t).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordMatches = MatchVarKeyword(exp.car, cframe, env, globals);
                AmbClosure closure = this;
                int callIndex = 57;
                object[] callArgs = new object[3]
                {
                    exp.cdr,
                    env,
                    globals
                };
                return keywordMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, callArgs));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a one-element list, because the condition fails when exp is nil or has a
        /// second element. For (T), VarType is bound to T; for () or (T U), the empty stream is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Recognises a VarKeyword node and passes its argument list on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)
            {
                return MatchVarKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Expects exactly two arguments: a name and an init-value node. For (x (InitValue e)),
        /// VarName is bound to x, and the rest ((InitValue e)) has one element whose car goes to
        /// MatchInitValue. The inputs (), (x) and (x a b) all fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool mismatch = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!mismatch)
            {
                // VarName is bound before the arity of the rest is checked; on a later failure
                // this extended frame is not returned.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The rest must be exactly one element: nil means the init value is missing, and a
            // non-nil cdr means there are extra arguments.
            mismatch = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!mismatch)
            {
                return MatchInitValue(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Recognises an InitValue node and matches its argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)
            {
                return MatchInitValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// With exactly one argument, binds it as Expr, then filters the frame so that only initial
        /// values unequal to Nothing's result survive. Zero or several arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return FilterNonNothingInit(BindExpr(exp.car, cframe, env, globals), env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps matchresult only when IsInitNotNothing answers TRUE in an environment extended by
        /// that frame. Empty input returns the empty stream without any lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterNonNothingInit(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool check = !((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // adjoin places the candidate frame into env, so the lookup of Expr inside
            // IsInitNotNothing sees the value this match just bound.
            result = IsInitNotNothing(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
            check = !((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A single result is compared by identity with Globals.FALSE. FALSE drops the
                // match; anything else returns the original frame, not the TRUE value, so the
                // bindings flow on to the caller.
                check = !result.isSingletonStream();
                if (!check)
                {
                    check = ((object) result == (object) Globals.FALSE);
                    if (!check)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // A result stream that is not a singleton is flatmapped through the function
                    // at index 56, with matchresult as its only extra argument.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = result;
                    AmbClosure closure = this;
                    int callIndex = 56;
                    result = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, new object[1] { matchresult }));
                }
            }
            return result;
        }

        /// <summary>
        /// Calls the function bound to Nothing with no arguments, then the function bound to
        /// IsEqual on that value and the value bound to Expr. When the comparison's head is
        /// anything but FALSE, Globals.FALSE is returned; otherwise Globals.TRUE. So an Expr equal
        /// to Nothing's result gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInitNotNothing(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nothing, IsEqual and Expr are all looked up in env at call time, so all three must
            // be reachable there. Null is passed as the second apply argument in both calls.
            var comparison = env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Nothing).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            return ((object) comparison.getHead() != (object) Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
        }

        /// <summary>
        /// Stores exp under ParserSymbols.Expr, where the IsInitNotNothing checks read it once the
        /// frame is adjoined to env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Entry of the list-form chain that MatchDeclarationAlternatives tries first: a
        /// VariableList node whose arguments are then checked for arity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableList)) != null)
            {
                return MatchVariableListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument is allowed. For (VariableList k), the node k goes on to
        /// MatchListVariableKeyword, while an empty or longer list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchListVariableKeyword(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same VariableKeyword functor test as MatchVariableKeyword, but continuing into the
        /// list-form argument matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVariableKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)
            {
                return MatchListVariableKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Mirrors MatchVariableKeywordArgs. A nil list fails, and otherwise the first argument
        /// must match MatchListVarKeyword, with each frame flatmapped through index 55 together
        /// with the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVariableKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordMatches = MatchListVarKeyword(exp.car, cframe, env, globals);
                AmbClosure closure = this;
                int callIndex = 55;
                object[] callArgs = new object[3]
                {
                    exp.cdr,
                    env,
                    globals
                };
                return keywordMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, callArgs));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-element rule as BindVarType: (T) binds VarType to T, while () or (T U) give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListVarType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Recognises a VarKeyword node inside the list form and hands its arguments to
        /// MatchListVarKeywordArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVarKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)
            {
                return MatchListVarKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-argument shape as MatchVarKeywordArgs: the name is bound as VarName, and
        /// exactly one init-value node must follow. For (x (InitValue e)), MatchListInitValue
        /// receives (InitValue e).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListVarKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool mismatch = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!mismatch)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails when the init value is missing or followed by extra arguments.
            mismatch = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!mismatch)
            {
                return MatchListInitValue(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Recognises an InitValue node in the list form and matches its argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListInitValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)
            {
                return MatchListInitValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// With exactly one argument, binds it as Expr through BindListExpr and filters out values
        /// equal to Nothing's result; zero or several arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListInitValueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return FilterListNonNothingInit(BindListExpr(exp.car, cframe, env, globals), env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as FilterNonNothingInit. An empty input stays empty; a single FALSE drops
        /// the match; any other single value returns the original frame; a longer result stream is
        /// flatmapped through index 54 with matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterListNonNothingInit(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool check = !((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The candidate frame is adjoined so the Expr bound by this match is the one compared.
            result = IsListInitNotNothing(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
            check = !((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                check = !result.isSingletonStream();
                if (!check)
                {
                    check = ((object) result == (object) Globals.FALSE);
                    if (!check)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = result;
                    AmbClosure closure = this;
                    int callIndex = 54;
                    result = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, new object[1] { matchresult }));
                }
            }
            return result;
        }

        /// <summary>
        /// Same test as IsInitNotNothing: FALSE when IsEqual reports the Expr value equal to what
        /// Nothing returns, TRUE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsListInitNotNothing(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var comparison = env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Nothing).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            return ((object) comparison.getHead() != (object) Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
        }
    }

}
