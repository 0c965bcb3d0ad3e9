/*
 * Implements two closure atoms for an s-expression evaluator; each picks one of several rewrite
 * rules over an argument list by its closureid. apply runs a matcher that returns either a Frame
 * of bindings or KStream.theEmptyStream. On a match, a builder extends the closure's environment
 * with that frame, looks up marker and operator values in it, and applies them to form the result.
 * For the comparison rules, when exp is SymbolCatalog.CallXOperatorSym, the builder is instead
 * mapped over the matcher result with flatmap, through a GenericInternalFunction whose label
 * equals the case number used in the call override. On no match, apply returns the empty stream,
 * returns exp when it is a SymbolAtom, or throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Variant = System.Object;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
    // Extensions.ReferenceEquals below is the identity test every class inherits from object;
    // here the name Extensions would otherwise mean the namespace Zenletia.VBUpgrade.Extensions.
    using Extensions = System.Object;
    /// <summary>
    /// Dispatches on closureid: 3 uses MatchCharValue and BuildCharConstant, 2 uses
    /// MatchConstantExpression and BuildConstantExpression, 1 uses MatchNotEqual and BuildNotEqual,
    /// 0 uses MatchGreaterEqual and BuildGreaterEqual; getcopy keeps the id, so a copy applies the
    /// same rule.
    /// </summary>
    [Serializable]
    public class PairingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule; values outside 0 to 3 match no case in apply or call.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env goes to the ClosureAtom base, and apply,
        /// the builders and call all read it from there as env.
        /// </summary>
        public PairingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args goes to the matcher; exp decides what happens both after a match (CallXOperatorSym
        /// selects the flatmap path for ids 0 and 1) and after a miss. Example: id 3 with args (a)
        /// binds CharValueSym to a and returns BuildCharConstant's result; with args (a b) the
        /// matcher misses and, if exp is a SymbolAtom other than CallXOperatorSym, exp itself comes
        /// back.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            // tail keeps the matcher result past the switch so the no-match test below can see it;
            // an unlisted closureid runs no matcher and leaves both tail and retval null.
            Flowable tail = null;
            switch (closureid)
            {
                case 3:
                    {
                        // Succeeds only for a one-element argument list.
                        tail = MatchCharValue(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            // Only the head frame is used; env.adjoin adds it to the closure's env
                            // so BuildCharConstant can look up CharValueSym. Ids 3 and 2 build
                            // this way even when exp is CallXOperatorSym.
                            retval = BuildCharConstant(env.adjoin((Frame)tail.getHead()), globals);
                        }
                    }
                    break;
                case 2:
                    {
                        // Same one-argument test as case 3, binding XSym instead; it also builds
                        // directly whatever exp is.
                        tail = MatchConstantExpression(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            retval = BuildConstantExpression(env.adjoin((Frame)tail.getHead()), globals);
                        }
                    }
                    break;
                case 1:
                    {
                        tail = MatchNotEqual(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            // With CallXOperatorSym, every frame in tail goes through flatmap
                            // instead of only the head; label 1 matches case 1 in call, which
                            // performs the same BuildNotEqual, and globals travels in the state
                            // array as state[0].
                            if (!Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                            {
                                retval = BuildNotEqual(env.adjoin((Frame)tail.getHead()), globals);
                            }
                            else
                            {
                                retval = tail.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 0:
                    {
                        tail = MatchGreaterEqual(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            // Same choice as case 1: a direct build from the head frame unless exp
                            // is CallXOperatorSym, in which case label 0 routes to case 0 of call.
                            if (!Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                            {
                                retval = BuildGreaterEqual(env.adjoin((Frame)tail.getHead()), globals);
                            }
                            else
                            {
                                retval = tail.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                            }
                        }
                    }
                    break;
                default:
                    break;

            }
            // Runs only when the matcher found nothing. CallXOperatorSym is tested first, so it
            // yields the empty stream even if it is itself a SymbolAtom; any other symbol is
            // returned unchanged, and any non-symbol exp is rejected with
            // OutOfTheLanguageException.
            if (Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
            {
                if (Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                {
                    retval = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Accepts exactly one argument: the condition rejects nil and any list whose cdr is not
        /// nil. Example: (q) gives a fresh frame built from PairFrame.nil that binds CharValueSym
        /// to q, while () and (q r) give KStream.theEmptyStream. The frame is returned as a
        /// Flowable, and apply casts its getHead() back to Frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            if (!(Extensions.ReferenceEquals(exp, Compound.nil) || !Extensions.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CharValueSym, (Flowable)exp.car));
                return ((Flowable)(f));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reads CharValueSym back from the adjoined env and turns it into a one-element argument
        /// list with crossCons onto Compound.nil. It then applies the value bound to
        /// CharConstantMarker with a null exp, so the result is whatever that marker value
        /// produces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCharConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CharConstantMarker).apply(env.lookupVariable(SymbolCatalog.CharValueSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        /// <summary>
        /// Same one-argument test as MatchCharValue, but binds the lone argument to XSym, which
        /// BuildConstantExpression reads back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            if (!(Extensions.ReferenceEquals(exp, Compound.nil) || !Extensions.ReferenceEquals(exp.cdr, Compound.nil)))
            {
                f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSym, (Flowable)exp.car));
                return ((Flowable)(f));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Wraps the XSym value in a one-element list and applies the value bound to
        /// ConstantExpressionMarker to it; env must already contain the matched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConstantExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.ConstantExpressionMarker).apply(env.lookupVariable(SymbolCatalog.XSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        /// <summary>
        /// Has no rejecting branch: every list, empty or not, goes to BindNotEqualParameters
        /// starting from PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            return BindNotEqualParameters(exp, exp, f, env, globals);
        }
        /// <summary>
        /// Binds ParametersSym to a SegmentAtom over the whole argument list, with Compound.nil as
        /// its second list, so the builder later receives all arguments as one bound value.
        /// Example: args (a b) yields a frame whose only binding is ParametersSym to that segment
        /// over (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotEqualParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParametersSym, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
            return ((Flowable)(cframe));
        }
        /// <summary>
        /// Two nested applies: the ResOp value is applied to a one-element list holding the
        /// ParametersSym segment, its result becomes an argument list through crossAppend onto
        /// Compound.nil, and the NotEqualMarker value is applied to that. Both lookups read the env
        /// passed in, so callers must adjoin the matched frame first, as apply and call do.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNotEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.NotEqualMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals).crossAppend((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        /// <summary>
        /// Same whole-list binding as MatchNotEqual; the segment is later read by
        /// BuildGreaterEqual.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            return BindGreaterEqualParameters(exp, exp, f, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterEqualParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParametersSym, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
            return ((Flowable)(cframe));
        }
        /// <summary>
        /// Same shape as BuildNotEqual, but the outer apply uses the value bound to
        /// GreaterEqualMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGreaterEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.GreaterEqualMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals).crossAppend((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        /// <summary>
        /// Per-frame step for the flatmap path: label is the one given to GenericInternalFunction
        /// in apply, arg supplies the frame through getHead, and state[0] holds the Globals packed
        /// there. Labels other than 0 and 1 return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 1:
                    {
                        // The adjoined env passes through the static
                        // InternalFunction.addjoinresult, shared by every closure, and is read
                        // back on the next line; code placed between the two statements that
                        // reassigns that field would change which env the builder sees.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        retval = BuildNotEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 0:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        retval = BuildGreaterEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                default:
                    break;

            }
            return retval;
        }
        /// <summary>
        /// Binds the same rule to a new env; passing null for globals has no effect because the
        /// constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairingClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Same dispatch scheme as PairingClosure, over comparison rules only: 3 less-or-equal, 2
    /// greater, 1 less, 0 equal. Each accepts any argument list and each offers the flatmap path.
    /// </summary>
    [Serializable]
    public class JoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Values 0 to 3 select a rule; each value is also the label that apply hands to
        /// GenericInternalFunction, matching the same case in call.
        /// </summary>
        public int closureid = 0;
        public JoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Unlike PairingClosure, every case here maps its builder over the matcher result when exp
        /// is CallXOperatorSym. Example: id 1 with args (a b) and another exp binds ParametersSym
        /// to a segment over (a b) and returns BuildLess on the adjoined env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable tail = null;
            switch (closureid)
            {
                case 3:
                    {
                        tail = MatchLessEqual(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            if (!Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                            {
                                retval = BuildLessEqual(env.adjoin((Frame)tail.getHead()), globals);
                            }
                            else
                            {
                                // Label 3 routes each frame to case 3 of call, which repeats
                                // BuildLessEqual with the Globals from state[0].
                                retval = tail.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        tail = MatchGreater(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            if (!Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                            {
                                retval = BuildGreater(env.adjoin((Frame)tail.getHead()), globals);
                            }
                            else
                            {
                                retval = tail.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 1:
                    {
                        tail = MatchLess(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            if (!Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                            {
                                retval = BuildLess(env.adjoin((Frame)tail.getHead()), globals);
                            }
                            else
                            {
                                retval = tail.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 0:
                    {
                        tail = MatchEqual(args, env, globals);
                        if (!Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
                        {
                            if (!Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                            {
                                retval = BuildEqual(env.adjoin((Frame)tail.getHead()), globals);
                            }
                            else
                            {
                                retval = tail.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                            }
                        }
                    }
                    break;
                default:
                    break;

            }
            // Same miss handling as PairingClosure: CallXOperatorSym yields the empty stream,
            // another SymbolAtom exp is returned as it is, and anything else throws
            // OutOfTheLanguageException.
            if (Extensions.ReferenceEquals(tail, KStream.theEmptyStream))
            {
                if (Extensions.ReferenceEquals(exp, SymbolCatalog.CallXOperatorSym))
                {
                    retval = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Accepts any argument list and binds it whole, like every matcher in this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLessEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            return BindLessEqualParameters(exp, exp, f, env, globals);
        }
        /// <summary>
        /// Puts a SegmentAtom over all of exp under ParametersSym in the frame it is given, which
        /// here starts as PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessEqualParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParametersSym, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
            return ((Flowable)(cframe));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLessEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Nested apply: ResOp over a one-element list holding the parameter segment, then the
            // LessEqualMarker value over that result after crossAppend onto Compound.nil.
            return env.lookupVariable(SymbolCatalog.LessEqualMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals).crossAppend((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreater(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            return BindGreaterParameters(exp, exp, f, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGreaterParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParametersSym, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
            return ((Flowable)(cframe));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGreater(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same nested shape as BuildLessEqual, with the outer apply using the value bound to
            // GreaterMarker.
            return env.lookupVariable(SymbolCatalog.GreaterMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals).crossAppend((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLess(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            return BindLessParameters(exp, exp, f, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLessParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParametersSym, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
            return ((Flowable)(cframe));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same nested shape, with the outer apply using the value bound to LessMarker.
            return env.lookupVariable(SymbolCatalog.LessMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals).crossAppend((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqual(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame f = PairFrame.nil;
            return BindEqualParameters(exp, exp, f, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEqualParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParametersSym, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
            return ((Flowable)(cframe));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEqual(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same nested shape, with the outer apply using the value bound to EqualMarker;
            // ParametersSym must be bound in env.
            return env.lookupVariable(SymbolCatalog.EqualMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons((Flowable)Compound.nil), (Flowable)(null), globals).crossAppend((Flowable)Compound.nil), (Flowable)(null), globals);
        }
        /// <summary>
        /// Labels 3 to 0 match the closureid cases in apply. Each writes the adjoined env to the
        /// shared static addjoinresult, then builds from it with the Globals stored in state[0];
        /// any other label yields null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 3:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        retval = BuildLessEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 2:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        retval = BuildGreater(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 1:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        retval = BuildLess(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 0:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        retval = BuildEqual(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                default:
                    break;

            }
            return retval;
        }
        /// <summary>
        /// Gives a JoinClosure with the same rule bound to the given env; null globals is ignored
        /// by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new JoinClosure(closureid, env, null);
        }
    }
}
