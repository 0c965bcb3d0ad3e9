/*
 * Applies one of four pattern-and-rewrite rules to an argument list, chosen by closureid: 3 passes
 * a single expression through, 2 rewrites a MethodMarker form around its first matching Seq
 * element, 1 returns its single argument, and 0 rebuilds an interface-property form from six
 * fields. Each rule first has a Match method turn the arguments into a Frame of variable bindings,
 * or into the empty stream on failure. apply then evaluates an Eval method in the closure's
 * environment with that frame adjoined. The helper call dispatches numbered continuations for lazy
 * streams, so the labels passed to GenericInternalFunction and GenericPromise must stay in step
 * with its switch.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{

    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    /// <summary>
    /// Several numbered rules live in one ClosureAtom subclass; closureid selects the rule in apply
    /// and the label selects the continuation in call.
    /// </summary>
    [Serializable()]
    public class QueryClosure3 : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a list of exactly one element. An empty list or any list with a cdr
        /// gives the empty stream, so (x) matches but () and (x y) do not.
        /// </summary>
        public Flowable MatchPassThroughArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The frame with Code bound is passed on as a Flowable; FilterPassThroughMatch later
            // casts it back to Frame.
            return (! (((exp == Compound.nil) || (! (exp.cdr == Compound.nil))))) ? this.FilterPassThroughMatch(this.BindPassThroughCode(exp.car, cframe, env, globals), env, globals) : KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps the match frame only when IsNotGeneratingCsharp, evaluated with that frame
        /// adjoined, yields a non-FALSE value. The result is either the original frame or the empty
        /// stream.
        /// </summary>
        public Flowable FilterPassThroughMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable fmatches = null;
            // The guard is tested in a new environment extending the caller's with the matched
            // bindings, so Code is visible to it.
            fmatches = this.IsNotGeneratingCsharp(env.adjoin(((Frame)(matchresult))), globals);
            if ((fmatches == KStream.theEmptyStream))
            {
                fmatches = KStream.theEmptyStream;
            }
            else
            {
                // A single result is compared directly with Globals.FALSE. A multi-valued result
                // keeps one copy of the frame per non-FALSE element, via continuation label 4.
                if ((fmatches.isSingletonStream())) {
                    if ((fmatches == Globals.FALSE))
                    {
                        fmatches = KStream.theEmptyStream;
                    }
                    else
                    {
                        fmatches = matchresult;
                    }
                }
                else {
                    fmatches = fmatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                matchresult}));
                }
            }
            return fmatches;
        }

        /// <summary>
        /// Returns TRUE when the head of the GenerateCsharp variable is FALSE, and FALSE otherwise.
        /// The pass-through rule therefore fires only while that flag is off.
        /// </summary>
        public Flowable IsNotGeneratingCsharp(Environment env, Globals globals)
        {
            return (!((env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol).getHead() != Globals.FALSE))) ? Globals.TRUE : Globals.FALSE;
        }

        /// <summary>
        /// Binds Code to the whole argument; frames grow through addBinding, whose result is the
        /// frame kept.
        /// </summary>
        public Flowable BindPassThroughCode(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.CodeSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// The pass-through body returns the bound Code unchanged.
        /// </summary>
        public Flowable EvalPassThrough(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.CodeSymbol);
        }

        /// <summary>
        /// Same single-element check as the pass-through rule; the lone element must then be a
        /// MethodMarker form.
        /// </summary>
        public Flowable MatchMethodMarkerArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return (! (((exp == Compound.nil) || (! (exp.cdr == Compound.nil))))) ? this.MatchMethodMarker(exp.car, cframe, env, globals) : KStream.theEmptyStream;
        }

        public Flowable MatchMethodMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result means exp is a compound whose functor is MethodMarkerSymbol; its
            // cdr is the body to search.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol)) != null)
            {
                return this.MatchMethodMarkerBody(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Both the remaining list and the segment start begin at the body's first cell, so S1
        /// starts out empty.
        /// </summary>
        public Flowable MatchMethodMarkerBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchMethodMarkerSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches the body for the first element that is a Seq form and yields frames binding S1
        /// to the elements before it. It also binds C to the Seq form's arguments, Code to the Seq
        /// form itself and S2 to the elements after it. Further positions are explored lazily
        /// through a promise.
        /// </summary>
        public Flowable MatchMethodMarkerSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame as it was before S1 was bound; the promise restarts from it so each later
            // match binds its own S1.
            Frame sframe = cframe;
            Flowable res = null;
            // S1 is a mutable segment from iseg up to exp. Its end is moved forward as
            // non-matching elements are skipped, and the frame sees the change because it holds
            // the same atom.
            SegmentAtom vatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1Symbol, vatom));
            for (; exp != Compound.nil; exp = exp.cdr) {
                // For body (a (Seq x) b): a fails and S1's end moves to ((Seq x) b), so S1 = (a).
                // At the Seq element the match succeeds with C = (x), Code = (Seq x) and S2 = (b).
                if ((res = this.MatchSeqElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Interleaves this match with a deferred search starting after the matched
                    // element (label 2), so a caller that forces all solutions sees every Seq
                    // position.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                                exp, iseg, sframe, env, globals}));
                }
                vatom.setEnd(exp.cdr);
            }
            // Reached only when the loop runs off the end; exp is nil here, so this returns the
            // empty stream.
            return this.MatchSeqElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element as a Seq item, then binds S2 to whatever follows it (label 1).
        /// A nil list gives the empty stream.
        /// </summary>
        public Flowable MatchSeqElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable fwfe = null;
                fwfe = this.MatchSeqItem(exp.car, cframe, env, globals);
                return fwfe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// S2 covers the rest of the list from exp to nil; iseg is passed but the segment built
        /// does not use it.
        /// </summary>
        public Flowable MatchTrailingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindTrailingSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2Symbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches the element as a Seq form, then binds Code to the whole element in every
        /// resulting frame (label 0). The exp reassigned inside MatchSeq does not affect the exp
        /// captured here.
        /// </summary>
        public Flowable MatchSeqItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            retval = this.MatchSeq(exp, cframe, env, globals);
            return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                        exp, env, globals}));
        }

        public Flowable BindSeqCode(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.CodeSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// Only a compound with functor SeqSymbol matches; its arguments go to MatchSeqBody.
        /// </summary>
        public Flowable MatchSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqSymbol)) != null)
            {
                return this.MatchSeqBody(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSeqBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSeqSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSeqSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // C is bound to the entire argument list of the Seq form, from exp to nil.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.CSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the marker form: it applies the MethodMarker function to S1's elements, then
        /// FixBreaksInNestedStructuresCode applied to (Code), then S2's elements. Only the matched
        /// Seq element is transformed; the elements around it keep their order.
        /// </summary>
        public Flowable EvalMethodMarker(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.MethodMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.S1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.FixBreaksInNestedStructuresCodeSymbol).apply(env.lookupVariable(SymbolRegistry.CodeSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2Symbol).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same single-element rule; Code is bound directly without a helper.
        /// </summary>
        public Flowable MatchIdentityArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((! (((exp == Compound.nil) || (! (exp.cdr == Compound.nil))))))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.CodeSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The identity body returns the matched argument as is.
        /// </summary>
        public Flowable EvalIdentity(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.CodeSymbol);
        }

        /// <summary>
        /// Requires exactly six arguments, bound in order to AccessMod, Modifiers, Name, Args, Type
        /// and IsIndexer. Any other length gives the empty stream.
        /// </summary>
        public Flowable MatchInterfacePropArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 6))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessModSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.IsIndexerSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Defines AccessModifier from AccessMod. If the IsIndexer flag is not FALSE, it then
        /// rewrites Name and Args through ConvertIndexer. Finally it applies InterfaceProp to a
        /// list built from these values.
        /// </summary>
        public Flowable EvalInterfaceProp(Environment env, Globals globals)
        {
            // AccessModifier becomes the empty Segment() when AccessMod equals the value of All().
            // It becomes Segment(ReadOnly()) when AccessMod equals the value of Get(), and
            // Segment(WriteOnly()) in the remaining case.
            env.defineVariable(SymbolRegistry.AccessModifierSymbol, env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply(env.lookupVariable(SymbolRegistry.AccessModSymbol).crossCons(env.lookupVariable(SymbolRegistry.AllSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply(env.lookupVariable(SymbolRegistry.AccessModSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.WriteOnlySymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ReadOnlySymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
            (env.lookupVariable(SymbolRegistry.IsIndexerSymbol).getHead() == Globals.FALSE ? Globals.TRUE : this.ConvertIndexer(env, globals)).forceAllSolutions();
            // The argument list is the ResArrow results for Modifiers, then the AccessModifier
            // segment's items, then Name. After these come the ResArrow result for the fixed Args
            // and finally the ResArrow result for Type. Name and Args are read here after
            // ConvertIndexer may have replaced them.
            return env.lookupVariable(SymbolRegistry.InterfacePropSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.AccessModifierSymbol).crossAppend(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.FixInterfacePropArgsSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
        }

        /// <summary>
        /// Sets up defaults for the index type and name, lets a single declared argument override
        /// them, and rewrites Name into an indexer signature. It then empties Args.
        /// </summary>
        public Flowable ConvertIndexer(Environment env, Globals globals)
        {
            env.defineVariable(SymbolRegistry.IndexTypeSymbol, env.lookupVariable(SymbolRegistry.IntegerKeywordSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(SymbolRegistry.IndexNameSymbol, WellKnownAtoms.IndexName).forceAllSolutions();
            // Must run before Args is reset below, since it reads the original Args to find the
            // index parameter.
            this.MatchIndexerArg(env, globals).forceAllSolutions();
            // Name becomes the string concatenation of ThisIndexerOpen, the evaluated type string
            // of IndexType in the Vb7ToCsharpEnvironment environment, a space, IndexName and
            // CloseBracket.
            env.setVariable(SymbolRegistry.NameSymbol, env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(WellKnownAtoms.ThisIndexerOpen.crossCons(env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.GetTypeStrSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.IndexTypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Vb7ToCsharpEnvironmentSymbol).crossCons(Compound.nil)), null, globals).crossCons(WellKnownAtoms.Space.crossCons(env.lookupVariable(SymbolRegistry.IndexNameSymbol).crossCons(WellKnownAtoms.CloseBracket.crossCons(Compound.nil))))), null, globals)).forceAllSolutions();
            // Args is replaced by an empty Segment, since the index parameter now lives inside
            // Name.
            return env.setVariable(SymbolRegistry.ArgsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals));
        }

        /// <summary>
        /// Tries to read Args as a segment holding exactly one VbArg form. On success it copies
        /// that argument's type and name into IndexType and IndexName. Otherwise it returns nil and
        /// the defaults from ConvertIndexer stay.
        /// </summary>
        public Flowable MatchIndexerArg(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolRegistry.ArgsSymbol).getHead();
            Flowable cexom = null;
            Frame cframe = PairFrame.nil;
            if ((cexom = this.MatchArgsSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first matching frame is used; adjoining it makes ArgType and ArgName
                // visible to BindIndexerArg.
                env = env.adjoin(((Frame)(cexom.getHead())));
                return this.BindIndexerArg(env, globals);
            }
            else
            {
                cexom = PairFrame.nil;
                return Compound.nil;
            }
        }

        public Flowable BindIndexerArg(Environment env, Globals globals)
        {
            env.setVariable(SymbolRegistry.IndexTypeSymbol, env.lookupVariable(SymbolRegistry.ArgTypeSymbol)).forceAllSolutions();
            return env.setVariable(SymbolRegistry.IndexNameSymbol, env.lookupVariable(SymbolRegistry.ArgNameSymbol));
        }

        /// <summary>
        /// Only a SegmentAtom qualifies; its contents are then matched as a one-element list.
        /// </summary>
        public Flowable MatchArgsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return this.MatchSingleArg(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((! (((exp == Compound.nil) || (! (exp.cdr == Compound.nil))))))
            {
                return this.MatchVbArg(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The element must be a compound whose functor is VbArgKeywordSymbol; its arguments are
        /// split by BindVbArgParts.
        /// </summary>
        public Flowable MatchVbArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArgKeywordSymbol)) != null)
            {
                return this.BindVbArgParts(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindVbArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three parts are required, bound in order to ByRef, ArgType and ArgName.
            if ((exp.Length() == 3))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ByRefSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypeSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgNameSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the deferred steps created by the match and evaluation methods. state holds the
        /// values captured when the continuation was built, and arg is the stream element being
        /// mapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label) {
                case 5:
                    // Labels 3 and 5 adjoin the matched frame to the closure's own env field, not
                    // to an environment from state. The result is stored in the shared
                    // InternalFunction.addjoinresult before evaluating.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retval = this.EvalPassThrough(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 4:
                    // Label 4 is the pass-through filter: it maps each non-FALSE guard value to
                    // the captured frame and drops FALSE values.
                    if ((arg != Globals.FALSE))
                    {
                        retval = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retval = this.EvalMethodMarker(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 2:
                    // Label 2 resumes the segment search one cell past the last match, keeping the
                    // original segment start and the pre-S1 frame.
                    retval = this.MatchMethodMarkerSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 1:
                    retval = this.MatchTrailingSegment(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    retval = this.BindSeqCode(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Selects which of the four rules apply runs: 0 interface property, 1 identity, 2 method
        /// marker, 3 pass-through.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base class.
        /// </summary>
        public QueryClosure3(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// exp acts as the call mode. With CallXOperatorSymbol, rules 3 and 2 evaluate lazily over
        /// every match; otherwise only the first matching frame is evaluated.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable matched = null;
            switch (this.closureid) {
                case 3:
                    matched = this.MatchPassThroughArgs(args, env, globals);
                    if ((matched != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolRegistry.CallXOperatorSymbol))
                        {
                            retval = this.EvalPassThrough(env.adjoin(((Frame)(matched.getHead()))), globals);
                        }
                        else
                        {
                            // Each match frame is evaluated through label 5, giving one
                            // EvalPassThrough result per frame.
                            retval = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 2:
                    matched = this.MatchMethodMarkerArgs(args, env, globals);
                    if ((matched != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolRegistry.CallXOperatorSymbol))
                        {
                            retval = this.EvalMethodMarker(env.adjoin(((Frame)(matched.getHead()))), globals);
                        }
                        else
                        {
                            retval = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    matched = this.MatchIdentityArgs(args, env, globals);
                    if ((matched != KStream.theEmptyStream))
                    {
                        // Rules 1 and 0 evaluate only the first match in both call modes.
                        retval = this.EvalIdentity(env.adjoin(((Frame)(matched.getHead()))), globals);
                    }
                    break;
                case 0:
                    matched = this.MatchInterfacePropArgs(args, env, globals);
                    if ((matched != KStream.theEmptyStream))
                    {
                        retval = this.EvalInterfaceProp(env.adjoin(((Frame)(matched.getHead()))), globals);
                    }
                    break;
            }
            // On no match, the CallX mode yields the empty stream. Otherwise a symbol mode value
            // is returned unchanged, and any other mode raises OutOfTheLanguageException.
            if ((matched == KStream.theEmptyStream))
            {
                if ((exp == SymbolRegistry.CallXOperatorSymbol))
                {
                    retval = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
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
        /// The copy keeps the rule number and takes the given environment; globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure3(this.closureid, env, null);
        }
    }
}
