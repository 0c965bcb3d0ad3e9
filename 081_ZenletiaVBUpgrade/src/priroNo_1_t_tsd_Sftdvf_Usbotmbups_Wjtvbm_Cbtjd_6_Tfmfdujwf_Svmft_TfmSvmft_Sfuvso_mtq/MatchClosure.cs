/*
 * Implements four rewrite rules over parsed s-expressions in one closure class. The closureid
 * field picks the rule that apply runs. Each rule first matches its argument list into a Frame of
 * bindings keyed by CodeRuleSymbols, returning KStream.theEmptyStream on failure. It then adjoins
 * that frame to the closure's environment and builds its result from the bound values. Where a
 * matching step can yield several frames, it passes a numeric label and a state array to
 * GenericInternalFunction for flatmap; call switches on that same label and unpacks the array in
 * the same order to continue. Rules 0 and 1 check their third argument through the nested
 * ListClauseMatcher and PairClauseMatcher classes.
 */
#pragma warning disable 1591
#pragma warning disable 108

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// One closure type serves several rules, and the instance's closureid decides which one apply
    /// runs. Every matching helper takes an environment and globals and returns either a Frame on
    /// success or KStream.theEmptyStream on failure, so callers test failure by reference equality
    /// with that stream.
    /// </summary>
    [Serializable()]
    public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects the branch of apply: 0 and 1 rebuild an AddResultVar form, 2 returns its second
        /// argument, and 3 removes an assignment from a SeqSymbol list. Any other value hits the
        /// default branch, which matches nothing.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is accepted but not stored, so getcopy can pass null without losing
        /// state.
        /// </summary>
        public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Continuation entry used by the flatmap sites in this class. Each case expects state in
        /// exactly the order the matching site filled its array, and it receives one frame from the
        /// stream as arg. Changing the array layout at a site without changing the case here breaks
        /// the cast or swaps the arguments.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retVal = null;
            switch (label) {
                case ((int)0): {
                    // Cases 0, 1 and 9 take the frame at the head of arg and adjoin it to the
                    // closure environment. They store the result in the static
                    // InternalFunction.addjoinresult, a field shared by every caller that each
                    // such call overwrites, before building output from it with the globals in
                    // state[0].
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    Flowable _attList0 = this.BuildReplacementAlt(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    retVal = _attList0;
                    break;
                }
                case ((int)1): {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    Flowable _attList1 = this.BuildReplacement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    retVal = _attList1;
                    break;
                }
                case ((int)2): {
                    // Cases 2 to 8 resume a half-finished match. arg is the frame produced so far,
                    // state[0] (and state[1] for the two-list loops) is the rest of the list still
                    // to match, and the last two slots are always the environment and globals.
                    Flowable _attList2 = this.BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    retVal = _attList2;
                    break;
                }
                case ((int)3): {
                    Flowable _attList3 = this.CheckEmptyOrSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    retVal = _attList3;
                    break;
                }
                case ((int)4): {
                    Flowable _attList4 = this.CheckSingleValueMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    retVal = _attList4;
                    break;
                }
                case ((int)5): {
                    Flowable _attList5 = this.BindSegmentRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    retVal = _attList5;
                    break;
                }
                case ((int)6): {
                    Flowable _attList6 = this.MatchSegmentItemsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    retVal = _attList6;
                    break;
                }
                case ((int)7): {
                    Flowable _attList7 = this.MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    retVal = _attList7;
                    break;
                }
                case ((int)8): {
                    Flowable _attList8 = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    retVal = _attList8;
                    break;
                }
                case ((int)9): {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    Flowable _attList9 = this.ApplyBoundTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    retVal = _attList9;
                    break;
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. exp controls two things. If it is
        /// CallXOperator, every frame the match produces is turned into output through flatmap.
        /// Otherwise only the first frame is used, and a failed match either returns exp unchanged
        /// when it is a SymbolAtom or throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable retVal = null;
            Flowable result = null;
            switch (this.closureid) {
                case ((int)0): {
                    result = this.BindMatchPair(args, this.env, globals);
                    // A non-empty result means the argument list matched. When exp is not
                    // CallXOperator, only the head frame is adjoined and expanded, so further
                    // matches are ignored.
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != CodeRuleSymbols.CallXOperator)) {
                            retVal = this.BuildReplacementAlt(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                        }
                        else {
                            // With CallXOperator the label passed here is 0, so call re-enters
                            // BuildReplacementAlt for each frame. The one-slot state array holds
                            // globals, matching case 0 of call.
                            Flowable _auxAdd = result;
                            MatchClosure _closAdd = this;
                            int _cidAdd = 0;
                            object[] _staAdd = new object[1];
                            _staAdd[0] = globals;
                            retVal = _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
                        }
                    }
                    break;
                }
                case ((int)1): {
                    result = this.BindPairedItems(args, this.env, globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != CodeRuleSymbols.CallXOperator)) {
                            retVal = this.BuildReplacement(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                        }
                        else {
                            Flowable _auxAdd = result;
                            MatchClosure _closAdd = this;
                            int _cidAdd = 1;
                            object[] _staAdd = new object[1];
                            _staAdd[0] = globals;
                            retVal = _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
                        }
                    }
                    break;
                }
                case ((int)2): {
                    result = this.BindTwoItems(args, this.env, globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Rule 2 has no CallXOperator branch. On success it returns the value
                        // bound to Code from the first frame whatever exp is. For example, args (a
                        // b) yields b.
                        retVal = this.LookupSecondVariable(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                    }
                    break;
                }
                case ((int)3): {
                    result = this.BindFirstArgument(args, this.env, globals);
                    if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != CodeRuleSymbols.CallXOperator)) {
                            retVal = this.ApplyBoundTemplate(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()))), globals);
                        }
                        else {
                            Flowable _auxAdd = result;
                            MatchClosure _closAdd = this;
                            // Label 9 routes each frame to ApplyBoundTemplate through call, the
                            // same template the single-frame branch above uses.
                            int _cidAdd = 9;
                            object[] _staAdd = new object[1];
                            _staAdd[0] = globals;
                            retVal = _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
                        }
                    }
                    break;
                }
                default: {
                    break;
                }
            }
            // Failure handling shared by all rules. Under CallXOperator an empty stream is
            // returned so the caller can combine it with other results. Otherwise a SymbolAtom exp
            // is returned as is, and any other exp raises OutOfTheLanguageException.
            if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == CodeRuleSymbols.CallXOperator)) {
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        retVal = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retVal;
        }
        
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid and takes the new environment, so the same rule runs
            // against different outer bindings.
            MatchClosure retVal = new MatchClosure(this.closureid, env, null);
            return retVal;
        }
        
        /// <summary>
        /// Entry matcher of rule 3. args must be exactly two elements: the first is bound to
        /// NewVarName, and the second must be a SeqSymbol compound that is handed on to the segment
        /// matcher. An empty args fails at once.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.NewVarName, (Flowable)(exp.car)))));
            exp = exp.cdr;
            // This test, repeated throughout the file, is true only when exp has exactly one
            // element. For example, (s) passes, while () fails on the nil check and (s t) fails
            // because cdr is not nil.
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == (false))) {
                return this.MatchFunctorTail(exp.car, nframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null unless exp is headed by SeqSymbol. On
        /// success the result is treated as a Compound whose cdr is the list of sequence items.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.SeqSymbol)) != null)) {
                return this.MatchSegmentSequence(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the first segment at the head of the list, so the segment is empty until an item
        /// matches.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Greedily collects the leading run of RCommentStatement items into a SegmentAtom bound to
        /// Comments, then matches the rest of the list. iseg marks where the segment starts and exp
        /// where it currently ends. For example, items (c1 c2 d) with c1 and c2 of that type end
        /// with the segment covering c1 c2, and then MatchListItems((d)) runs. There is no retry
        /// with a shorter run.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame baseframe = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The binding is added to cframe before the loop, and later in the loop the same seg
            // object is widened in place with setEnd. baseframe keeps the frame without this
            // binding for the per-item type checks.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Comments, seg));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                {
                    result = this.CheckTypeMatch(exp.car, baseframe, env, globals);
                    if (((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                                == (false))) {
                        exp = exp.cdr;
                        // If a check ever returned several frames, matching continues once per
                        // frame through label 8 with the advanced exp. The restarted loop builds a
                        // fresh SegmentAtom from iseg to that exp, so it covers the same items.
                        if ((result.isSingletonStream() == false)) {
                            Flowable _auxAdd = result;
                            MatchClosure _closAdd = this;
                            int _cidAdd = 8;
                            object[] _staAdd = new object[4];
                            _staAdd[0] = exp;
                            _staAdd[1] = iseg;
                            _staAdd[2] = env;
                            _staAdd[3] = globals;
                            return _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
                        }
                        else {
                            baseframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()));
                        }
                    }
                    else {
                        // The first item that is not an RCommentStatement ends the run. That item
                        // and everything after it must then match the declaration pattern.
                        return this.MatchListItems(exp, cframe, env, globals);
                    }
                }
                // Moves the segment end past the item just accepted, so the bound segment now
                // includes it.
                seg.setEnd(exp);
            }
            // Reached only when every item was a comment. MatchListItems then gets nil and returns
            // the empty stream, so a sequence holding nothing but comments fails.
            return this.MatchListItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pure type test through AMHelper.isType. On success the frame is returned unchanged, so
        /// no bindings are added per item.
        /// </summary>
        public Flowable CheckTypeMatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RCommentStatement, exp, env, globals) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Requires at least one item. The head must be the DefListSymbol declaration, and each
        /// resulting frame continues through label 7 into MatchSegmentItems with the tail of the
        /// list.
        /// </summary>
        public Flowable MatchListItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        == (false))) {
                Flowable _auxAdd = this.MatchHeadFlatten(exp.car, cframe, env, globals);
                MatchClosure _closAdd = this;
                int _cidAdd = 7;
                object[] _staAdd = new object[3];
                _staAdd[0] = exp.cdr;
                _staAdd[1] = env;
                _staAdd[2] = globals;
                return _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the Section1 segment empty at the first item after the declaration.
        /// </summary>
        public Flowable MatchSegmentItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchSegmentItemsLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Mirrors MatchSegmentLoop but binds the run to Section1 and inverts the test. Items are
        /// collected while they are not an AssignSymbol to the bound name, and the first such
        /// assignment stops the loop. For example, after the declaration, (s1 s2 (Assign (Id x) 0)
        /// s3) puts s1 s2 into Section1 and passes the list from the assignment on to
        /// MatchRemainingItems.
        /// </summary>
        public Flowable MatchSegmentItemsLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame baseframe = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Section1, seg));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                {
                    // baseframe must already hold NewVarName, because the leading-head check
                    // compares the Id argument against it.
                    result = this.CheckNotNullMatch(exp.car, baseframe, env, globals);
                    if (((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                                == (false))) {
                        exp = exp.cdr;
                        if ((result.isSingletonStream() == false)) {
                            Flowable _auxAdd = result;
                            MatchClosure _closAdd = this;
                            int _cidAdd = 6;
                            object[] _staAdd = new object[4];
                            _staAdd[0] = exp;
                            _staAdd[1] = iseg;
                            _staAdd[2] = env;
                            _staAdd[3] = globals;
                            return _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
                        }
                        else {
                            baseframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()));
                        }
                    }
                    else {
                        // The list at this point starts with the assignment that stopped the run,
                        // and MatchRemainingItems requires that item to assign the declared
                        // initial value.
                        return this.MatchRemainingItems(exp, cframe, env, globals);
                    }
                }
                seg.setEnd(exp);
            }
            // Running off the end means no assignment to the name follows the declaration, and
            // MatchRemainingItems(nil) makes the whole match fail.
            return this.MatchRemainingItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds exactly when MatchLeadingHead fails. It returns the frame unchanged for
        /// ordinary items and the empty stream for an (AssignSymbol (IdSymbol name) value) item,
        /// which is what stops the Section1 run.
        /// </summary>
        public Flowable CheckNotNullMatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((this.MatchLeadingHead(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                        == (false))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// The head must be an assignment of the initial value to the bound name. Label 5 then
        /// binds Rest to the tail only (exp.cdr), so the assignment itself is left out of every
        /// binding and drops from the rebuilt sequence.
        /// </summary>
        public Flowable MatchRemainingItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        == (false))) {
                Flowable _auxAdd = this.MatchTaggedHead(exp.car, cframe, env, globals);
                MatchClosure _closAdd = this;
                int _cidAdd = 5;
                object[] _staAdd = new object[3];
                _staAdd[0] = exp.cdr;
                _staAdd[1] = env;
                _staAdd[2] = globals;
                return _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSegmentRemainder(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindSegmentAll(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a segment running from exp to the end of the list (nil as end). It never
        /// fails, so any tail, including an empty one, is accepted.
        /// </summary>
        public Flowable BindSegmentAll(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Rest, new SegmentAtom(exp, ((Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Needs an AssignSymbol-headed item. Its argument list goes to MatchTaggedTail.
        /// </summary>
        public Flowable MatchTaggedHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.AssignSymbol)) != null)) {
                return this.MatchTaggedTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be (IdSymbol name). Label 4 then checks that the remaining
        /// arguments are exactly the declared initial value.
        /// </summary>
        public Flowable MatchTaggedTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        == (false))) {
                Flowable _auxAdd = this.MatchOptionalHead(exp.car, cframe, env, globals);
                MatchClosure _closAdd = this;
                int _cidAdd = 4;
                object[] _staAdd = new object[3];
                _staAdd[0] = exp.cdr;
                _staAdd[1] = env;
                _staAdd[2] = globals;
                return _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// True only for a one-element list whose element is equalp to the InitValue bound from the
        /// declaration. For example, with InitValue 0, (0) matches, while (1) and (0 2) fail.
        /// </summary>
        public Flowable CheckSingleValueMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || (cframe.getBinding(CodeRuleSymbols.InitValue).firstValue().equalp(exp.car) == false)) 
                        == (false))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The assignment target must be headed by IdSymbol. Its arguments go to MatchOptionalTail.
        /// </summary>
        public Flowable MatchOptionalHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.IdSymbol)) != null)) {
                return this.MatchOptionalTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one Id argument, equalp to the NewVarName bound from rule 3's first
        /// argument.
        /// </summary>
        public Flowable MatchOptionalTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || (cframe.getBinding(CodeRuleSymbols.NewVarName).firstValue().equalp(exp.car) == false)) 
                        == (false))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same AssignSymbol shape test as MatchTaggedHead but without the value check. It is used
        /// only as a negative test by CheckNotNullMatch.
        /// </summary>
        public Flowable MatchLeadingHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.AssignSymbol)) != null)) {
                return this.MatchLeadingTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be an IdSymbol of the bound name. Label 3 then only requires
        /// exactly one further argument, whatever its value.
        /// </summary>
        public Flowable MatchLeadingTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        == (false))) {
                Flowable _auxAdd = this.MatchAlternateHead(exp.car, cframe, env, globals);
                MatchClosure _closAdd = this;
                int _cidAdd = 3;
                object[] _staAdd = new object[3];
                _staAdd[0] = exp.cdr;
                _staAdd[1] = env;
                _staAdd[2] = globals;
                return _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts any single-element list. For example, (v) passes, while () and (v w) fail.
        /// </summary>
        public Flowable CheckEmptyOrSingle(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == (false))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks that the assignment target is (IdSymbol name) for the bound name.
        /// </summary>
        public Flowable MatchAlternateHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.IdSymbol)) != null)) {
                return this.CheckEqualSingle(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, equalp to the value bound to NewVarName.
        /// </summary>
        public Flowable CheckEqualSingle(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        || (cframe.getBinding(CodeRuleSymbols.NewVarName).firstValue().equalp(exp.car) == false)) 
                        == (false))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the declaration item, then through label 2 binds the whole item to VarDecl so
        /// the template can put it back in its place. No CallXOperator check applies here, so every
        /// resulting frame is passed on.
        /// </summary>
        public Flowable MatchHeadFlatten(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable result = null;
            result = this.MatchHeadTagged(exp, cframe, env, globals);
            Flowable _auxAdd = result;
            MatchClosure _closAdd = this;
            int _cidAdd = 2;
            object[] _staAdd = new object[3];
            _staAdd[0] = exp;
            _staAdd[1] = env;
            _staAdd[2] = globals;
            return _auxAdd.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_closAdd, _cidAdd, _staAdd));
        }
        
        /// <summary>
        /// Stores the unmodified item, not its parts, so the rebuilt sequence keeps the declaration
        /// exactly as matched.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.VarDecl, (Flowable)(exp)));
            return cframe;
        }
        
        /// <summary>
        /// The item must be DefListSymbol-headed. Its arguments go to MatchSegmentHead.
        /// </summary>
        public Flowable MatchHeadTagged(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.DefListSymbol)) != null)) {
                return this.MatchSegmentHead(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The DefListSymbol arguments must be exactly two: an empty SegmentAtom followed by one
        /// more element that is handed to MatchSegmentAtom. Anything else in the first position,
        /// including a non-empty segment, fails.
        /// </summary>
        public Flowable MatchSegmentHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails when the first argument is not a SegmentAtom or is a SegmentAtom holding
            // items.
            if ((((exp.car is SegmentAtom) 
                        && ((SegmentAtom)(exp.car)).isEmpty()) 
                        == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == (false))) {
                return this.MatchSegmentAtom(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second argument must also be a SegmentAtom, and its contents are checked as a list.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is SegmentAtom)) {
                return this.MatchSegmentValue(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment must hold exactly one definition. Zero or several fail.
        /// </summary>
        public Flowable MatchSegmentValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == (false))) {
                return this.MatchSingleSegment(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That single element must be DefSymbol-headed. Its three arguments are read by
        /// MatchThreeItems.
        /// </summary>
        public Flowable MatchSingleSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.DefSymbol)) != null)) {
                return this.MatchThreeItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly three arguments: a name equalp to NewVarName, then two values bound to
        /// TypeKeyword and InitValue. For example, (x int 0) binds TypeKeyword to int and InitValue
        /// to 0 when NewVarName is x. The InitValue binding is what CheckSingleValueMatch later
        /// compares against.
        /// </summary>
        public Flowable MatchThreeItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() != 3)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((cframe.getBinding(CodeRuleSymbols.NewVarName).firstValue().equalp(exp.car) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword, (Flowable)(exp.car)))));
            exp = exp.cdr;
            cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.InitValue, (Flowable)(exp.car)))));
            exp = exp.cdr;
            return cframe;
        }
        
        public Flowable ApplyBoundTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies the value bound to SeqSymbol to the list Comments ++ (VarDecl :: (Section1
            // ++ Rest)). For example, (c1 decl s1 (Assign (Id x) 0) s3) is rebuilt as (c1 decl s1
            // s3), dropping only the matched assignment.
            return env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(env.lookupVariable(CodeRuleSymbols.Comments).crossAppend(env.lookupVariable(CodeRuleSymbols.VarDecl).crossCons(env.lookupVariable(CodeRuleSymbols.Section1).crossAppend(env.lookupVariable(CodeRuleSymbols.Rest).crossAppend(((Flowable)(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Rule 2 needs exactly two arguments. The first is bound to NewVarName and the second to
        /// Code. Any other length fails.
        /// </summary>
        public Flowable BindTwoItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() != 2)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.NewVarName, (Flowable)(exp.car)))));
            exp = exp.cdr;
            nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Code, (Flowable)(exp.car)))));
            exp = exp.cdr;
            return nframe;
        }
        
        /// <summary>
        /// Returns the Code value, the second argument of rule 2.
        /// </summary>
        public Flowable LookupSecondVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CodeRuleSymbols.Code);
        }
        
        /// <summary>
        /// Rule 1 needs exactly three arguments. The first two are bound to NewVarName and
        /// TypeKeyword, and the third is matched by MatchSchArgs using a PairClauseMatcher. Fewer
        /// or more arguments fail, and the nil checks are ordered so that cdr is never read on an
        /// empty list.
        /// </summary>
        public Flowable BindPairedItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.NewVarName, (Flowable)(exp.car)))));
            exp = exp.cdr;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword, (Flowable)(exp.car)))));
            exp = exp.cdr;
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == (false))) {
                // The matcher list is built twice, once for MatchSchArgs.apply and once for
                // SchMatcherInternalFunction, and its frames are then flatmapped under the key
                // Sch. BuildReplacement reads both Sch and the Value that PairClauseMatcher binds,
                // so the frames coming out of this chain must carry both bindings.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.PairClauseMatcher(env), null), exp.car, nframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(CodeRuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.PairClauseMatcher(env), null), exp.car, env));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds AddResultVar(name, type, PowerSymbol(sch, AssignSymbol(IdSymbol(name), value)))
        /// from the bound variables. Each apply receives its argument list, which is made with
        /// crossCons ending in Compound.nil, and passes null as exp.
        /// </summary>
        public Flowable BuildReplacement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CodeRuleSymbols.AddResultVar).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.PowerSymbol).apply(env.lookupVariable(CodeRuleSymbols.Sch).crossCons(env.lookupVariable(CodeRuleSymbols.AssignSymbol).apply(env.lookupVariable(CodeRuleSymbols.IdSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Value).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Rule 0 has the same three-argument shape and first two bindings as BindPairedItems. The
        /// third argument is checked with ListClauseMatcher instead, and that check binds nothing
        /// new.
        /// </summary>
        public Flowable BindMatchPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.NewVarName, (Flowable)(exp.car)))));
            exp = exp.cdr;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            nframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(nframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword, (Flowable)(exp.car)))));
            exp = exp.cdr;
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == (false))) {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.ListClauseMatcher(env), null), exp.car, nframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(CodeRuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchClosure.ListClauseMatcher(env), null), exp.car, env));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same structure as BuildReplacement, but the inner form is ReturnSymbol(IdSymbol(name))
        /// instead of an assignment, so Value is not needed here.
        /// </summary>
        public Flowable BuildReplacementAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CodeRuleSymbols.AddResultVar).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.PowerSymbol).apply(env.lookupVariable(CodeRuleSymbols.Sch).crossCons(env.lookupVariable(CodeRuleSymbols.ReturnSymbol).apply(env.lookupVariable(CodeRuleSymbols.IdSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Clause check used by rule 1. It accepts an AssignSymbol form whose target has type
        /// CurrentTranslatedFunctionRef and binds the assigned value to Value.
        /// </summary>
        [Serializable()]
        public class PairClauseMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public PairClauseMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public Flowable MatchAssign(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The item must be AssignSymbol-headed, and its arguments are examined by
                // MatchAssignArgs.
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.AssignSymbol)) != null)) {
                    return this.MatchAssignArgs(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchAssignArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Exactly two arguments, a target and a value. Any other count fails before the
                // type test runs.
                if ((exp.Length() != 2)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The target is not compared with the bound name. It only has to pass the
                // CurrentTranslatedFunctionRef type test.
                if (((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef, exp.car, env, globals) == false))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Value, (Flowable)(exp.car)))));
                exp = exp.cdr;
                return cframe;
            }
            
            /// <summary>
            /// Entry point called through SchMatcherFuncList. It only forwards to MatchAssign with
            /// the caller's frame and environment.
            /// </summary>
            public override Flowable match(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchAssign(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Clause check used by rule 0. It accepts an item of type RReturnStatementNoValue unless
        /// that item has the form ReturnSymbol(IdSymbol(name)) for the bound name, and it adds no
        /// bindings.
        /// </summary>
        [Serializable()]
        public class ListClauseMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public ListClauseMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            public Flowable MatchReturn(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The item must be ReturnSymbol-headed. Its arguments are passed to
                // MatchReturnArgs.
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.ReturnSymbol)) != null)) {
                    return this.MatchReturnArgs(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchReturnArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // A return form with exactly one argument goes on to the Id check. One with zero
                // or several arguments fails here, which match treats as acceptable.
                if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                            == (false))) {
                    return this.MatchId(exp.car, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchId(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The return argument must be IdSymbol-headed.
                if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.IdSymbol)) != null)) {
                    return this.MatchIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Flowable MatchIdArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Succeeds only for a single Id argument equalp to NewVarName.
                if (((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                            || (cframe.getBinding(CodeRuleSymbols.NewVarName).firstValue().equalp(exp.car) == false)) 
                            == (false))) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public override Flowable match(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Items that are not RReturnStatementNoValue are rejected outright, before the
                // shape test.
                if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RReturnStatementNoValue, exp, env, globals) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The result is inverted: if the item does return the bound name by Id, the clause
                // fails, and otherwise the frame passes through unchanged.
                if (((this.MatchReturn(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                            == (false))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
            }
        }
    }
}
