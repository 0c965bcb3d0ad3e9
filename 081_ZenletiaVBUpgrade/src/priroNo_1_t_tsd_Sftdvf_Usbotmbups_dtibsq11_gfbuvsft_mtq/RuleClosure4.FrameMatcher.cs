/*
 * Pattern matchers over s-expressions that return either a Frame of bindings as the single
 * successful result or KStream.theEmptyStream for no match. Each matcher descends through nested
 * forms by checking a head keyword with WfeHelper.wfeFunctorCheckExpression, adding symbol
 * bindings with addBinding, and passing the frame on through flatmap. Continuations are
 * GenericInternalFunction objects holding a numeric label and a state array; flatmap invokes call
 * with that label, the state and each result, so each label in call must read the state slots in
 * the order the creating method stored them. Guards evaluate a predicate looked up in the
 * environment adjoined with the new frame and drop the match when it yields Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
    
    
    public partial class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        public partial class EnvironmentMatcher2 : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            #region default
            /// <summary>
            /// Matches a list whose first item is a VarKeyword form and binds ListRest to the items
            /// after it. An empty list yields the empty stream, so at least one item is needed. The
            /// first item goes through MatchVarForm, and each frame it yields is handed to call
            /// label 2 with state {cdr, env, globals}, which runs BindListRest on the remaining
            /// items with that frame. Example: for (v1 v2 v3), v1 is matched and ListRest covers
            /// (v2 v3).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    return this.MatchVarForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[3] { exp.cdr, env, globals }));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            #endregion
            #region segment
            /// <summary>
            /// Passes exp as both arguments, so the segment starts at the current list position.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.BindListRestSegment(exp, exp, cframe, env, globals);
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The remaining items, possibly nil, are wrapped in a SegmentAtom with nil as its
                // second argument and bound to ListRest; this step cannot fail, so a list is
                // rejected only by its first item.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ListRest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                // The frame returned by addBinding is itself the one-result stream handed back to
                // the caller.
                return cframe;
            }
            #endregion
            #region default
            /// <summary>
            /// Accepts only an expression headed by VarKeyword; a non-null result from the helper
            /// is then cast to Compound and its cdr, the arguments, is matched. Anything else
            /// yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)) {
                    return this.MatchVarArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            #endregion
            #region arguments
            /// <summary>
            /// Binds VarName2 to the first argument, checks it with CheckNameGuard, then binds Rest
            /// to the other arguments through call label 1. No arguments at all fails, but any
            /// number of extra arguments, including none, is accepted because BindRest checks no
            /// length. Example: for arguments (x a b), VarName2 = x and Rest covers (a b) if the
            /// guard passes.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.BindVarName2(exp.car, cframe, env, globals);
                    // The state order {cdr, env, globals} must match label 1 in call, which reads
                    // state[0] as the list, state[1] as env and state[2] as globals, and takes the
                    // frame from arg.
                    return this.CheckNameGuard(matchresult, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[3] { exp.cdr, env, globals }));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            #endregion
            #region default
            /// <summary>
            /// Same as BindListRest, but the remaining items are bound to Rest instead of ListRest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.BindRestSegment(exp, exp, cframe, env, globals);
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Like the ListRest binding, this cannot fail; an empty remainder still produces a
                // frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                return cframe;
            }
            /// <summary>
            /// Filters a match by the name guard. An empty match stays empty without evaluating
            /// anything. Otherwise the guard runs in env adjoined with the match frame, so it sees
            /// the new bindings. An empty guard result fails, and a single result fails only when
            /// it is the Globals.FALSE object; any other value keeps matchresult. A multi-valued
            /// result is flatmapped through call label 0, which yields matchresult once per value
            /// that is not FALSE, so a guard producing (FALSE, 1, 2) yields the same frame twice.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNameGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                    // The cast to Frame relies on every non-empty match result here being the
                    // frame returned by addBinding.
                    result = this.EvaluateNameGuard(env.adjoin(((Frame)(matchresult))), globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((result.isSingletonStream() == false)) {
                            result = result.flatmap(new GenericInternalFunction(this, 0, new Object[1] { matchresult }));
                        }
                        else {
                            // The stream is compared with Globals.FALSE by reference, so only that
                            // object rejects the match.
                            if ((result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false) {
                                result = matchresult;
                            }
                            else {
                                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                    }
                    else {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return result;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Applies the function bound to IsEqual to the argument list (VarName2 value, VarName
            /// value), built with crossCons and ending in nil, passing null as the second argument
            /// to apply. VarName2 comes from the frame just built; VarName must be reachable
            /// through env.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNameGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName2).crossCons(env.lookupVariable(ParserSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            /// <summary>
            /// Binds VarName2 to exp whatever its shape and returns the resulting frame as the
            /// match.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarName2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName2, exp));
                return cframe;
            }
            #endregion
            #region CALL and MATCH methods
            /// <summary>
            /// Function call
            /// </summary>
            /// <param name="label">Identifies the code to be executed</param>
            /// <param name="state">State for any variable context used in the body of the function</param>
            /// <param name="arg">The actual argument that is passed when invoked through flatmap</param>
            /// <returns>A stream of results</returns>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                // A label with no case here leaves result null, and that null is returned rather
                // than the empty stream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label) {
                    // Label 3 takes its frame from state[2], not from arg, and continues
                    // MatchFormSegments with the cdr of state[0] and with state[1] as given; its
                    // state holds five slots in that order.
                    case 3:
                        result = this.MatchFormSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    // Label 2 is the continuation from MatchVarList: arg is the frame produced by
                    // MatchVarForm and state[0] is the list after the first item.
                    case 2:
                        result = this.BindListRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Label 1 is the continuation from MatchVarArguments after the name guard: arg
                    // is the guarded frame and state[0] the remaining arguments.
                    case 1:
                        result = this.BindRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Label 0 runs once per value of a multi-valued guard result: state[0] holds
                    // the match frame, kept for any value except Globals.FALSE.
                    case 0:
                        if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false) {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                return result;
            }
            /// <summary>
            /// This method is what should be called by other applicative code to use this public class
            /// </summary>
            /// <param name="exp">An expression</param>
            /// <param name="cframe">The environment to use as the parent of a new scope/frame</param>
            /// <param name="env">The environment to use as a global context for lookup</param>
            /// <param name="globals">A globals instance</param>
            /// <returns>A stream of either a successful match result or an empty stream</returns>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The whole match is delegated to MatchFormExpression, starting from the caller's
                // frame.
                return this.MatchFormExpression(exp, cframe, env, globals);
            }
            #endregion
        }
        
        /// <summary>
        /// Matches a form headed by VariableKeyword with exactly two arguments: a VarKeyword form,
        /// then a value bound to VarType. The VarKeyword form must hold a name, bound to VarName,
        /// followed by exactly one InitValue form whose single argument is bound to Expr and must
        /// pass the IsValidInitValue guard. Example: (VariableKeyword (VarKeyword n (InitValue e))
        /// t) yields one frame with VarName = n, Expr = e and VarType = t if the guard accepts e.
        /// </summary>
        [System.Serializable()]
        public class FrameMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// The constructor stores this, but the methods below take their own env parameter,
            /// which shadows this field, so their lookups use the environment passed to match.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public FrameMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }

            #region default
            /// <summary>
            /// Only an expression headed by VariableKeyword continues; its arguments go to
            /// MatchVariableArguments, anything else yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)) {
                    return this.MatchVariableArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            #endregion
            #region segment
            /// <summary>
            /// The first argument must match MatchVarForm; each frame it yields goes to call label
            /// 1 with state {rest, env, globals}, which binds VarType from the remaining arguments.
            /// No arguments yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.MatchVarForm(exp.car, cframe, env, globals);
                    return matchresult.flatmap(new GenericInternalFunction(this, 1, new Object[3] { exp.cdr, env, globals }));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            #endregion
            #region VarType
            /// <summary>
            /// The condition holds only for a list of exactly one item: nil fails, and so does a
            /// list whose cdr is not nil. Example: (t) binds VarType = t, while () and (t u) yield
            /// the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, exp.car));
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            #endregion
            #region default
            /// <summary>
            /// Same head check as the outer form but for VarKeyword; the arguments go to
            /// MatchVarArguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)) {
                    return this.MatchVarArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds VarName to the first argument without any check, then requires exactly one
            /// further argument, which must be an InitValue form. Example: (n (InitValue e))
            /// continues, while (n) or (n a b) yield the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVarArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp.car));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Same exactly-one-item test as BindVarType, applied to the arguments after the
                // name.
                if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)) {
                    return this.MatchInitValueForm(exp.car, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            #endregion
            #region InitValue
            /// <summary>
            /// Checks for an InitValue head and passes the form's arguments on; any other
            /// expression yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValueForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)) {
                    return this.MatchInitValueArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one argument is allowed; it is bound to Expr and the resulting frame is
            /// filtered by CheckInitValueGuard.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValueArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.BindExpr(exp.car, cframe, env, globals);
                    return this.CheckInitValueGuard(matchresult, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Same filter as the name guard: empty input or an empty guard result fails, a single
            /// result fails only when it is the Globals.FALSE object, and a multi-valued result
            /// goes through call label 0, yielding the frame once per value that is not FALSE.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckInitValueGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                    // Adjoining the frame to env lets the guard see Expr, which BindExpr has just
                    // added.
                    result = this.EvaluateInitValueGuard(env.adjoin(((Frame)(matchresult))), globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((result.isSingletonStream() == false)) {
                            result = result.flatmap(new GenericInternalFunction(this, 0, new Object[1] { matchresult }));
                        }
                        else {
                            if ((result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false) {
                                result = matchresult;
                            }
                            else {
                                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                    }
                    else {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return result;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Applies the function bound to IsValidInitValue to a one-item argument list holding
            /// the value of Expr, passing null as apply's second argument.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInitValueGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(ParserSymbols.IsValidInitValue).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            /// <summary>
            /// Binds Expr to exp whatever its shape; any rejection comes from the guard afterwards.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, exp));
                return cframe;
            }
            #endregion
            #region CALL and MATCH methods
            /// <summary>
            /// Function call
            /// </summary>
            /// <param name="label">Identifies the code to be executed</param>
            /// <param name="state">State for any variable context used in the body of the function</param>
            /// <param name="arg">The actual argument that is passed when invoked through flatmap</param>
            /// <returns>A stream of results</returns>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                // As in the other matcher, a label with no case leaves result null and returns it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label) {
                    // Label 1 continues MatchVariableArguments: arg is the frame from
                    // MatchVarForm, and state is read in the order {rest, env, globals}.
                    case 1:
                        result = this.BindVarType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Label 0 serves the multi-valued case of CheckInitValueGuard, returning
                    // state[0], the match frame, for each guard value other than Globals.FALSE.
                    case 0:
                        if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false) {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                return result;
            }
            /// <summary>
            /// This method is what should be called by other applicative code to use this public class
            /// </summary>
            /// <param name="exp">An expression</param>
            /// <param name="cframe">The environment to use as the parent of a new scope/frame</param>
            /// <param name="env">The environment to use as a global context for lookup</param>
            /// <param name="globals">A globals instance</param>
            /// <returns>A stream of either a successful match result or an empty stream</returns>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The whole expression must be headed by VariableKeyword, and bindings are added
                // starting from the caller's frame.
                return this.MatchVariableForm(exp, cframe, env, globals);
            }
            #endregion
        }
    }
}
