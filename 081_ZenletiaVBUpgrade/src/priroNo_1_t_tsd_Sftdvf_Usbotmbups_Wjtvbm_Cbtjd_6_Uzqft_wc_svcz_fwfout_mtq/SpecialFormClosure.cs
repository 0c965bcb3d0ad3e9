/*
 * Implements compiled rule closures in which closureid chooses which of four bodies apply runs;
 * each body first binds the call arguments into a frame that is adjoined to the captured
 * environment. Id 0 splits the head of X, a string, at its last anchor character into CompName and
 * EventName, then runs a chain of event lookups in which each FALSE answer passes to the next test
 * through a call label resumed by flatmap. Id 1 updates accumulator variables reached through the
 * environment from its seven bound values, id 2 builds one event declaration from X, and id 3
 * returns its single argument. The string match produces lazy streams of frames, and call
 * dispatches the continuation labels that GenericPromise and GenericInternalFunction carry with
 * their saved state arrays.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Rule closure whose behaviour is chosen by closureid; getcopy rebuilds it over another
    /// environment with the same id.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure : ClosureAtom
    {
        /// <summary>
        /// Binder for closure id 3. It succeeds only when exp is a list of exactly one element;
        /// nil, or a list whose cdr is not nil, gives the empty stream, which apply treats as a
        /// failed match. On success the frame binds NoEventCode to that element.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool c1;
            // Example: (a) leaves c1 false and binds; () and (a b) both set c1 and fail.
            c1 = (((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil));
            if (!c1) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.NoEventCode, ((Flowable)exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure id 3: reads back the value BindSingleArgument bound, so this closure
        /// returns its only argument unchanged.
        /// </summary>
        public Flowable ResolveBoundValue(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.NoEventCode);
        }
        
        /// <summary>
        /// Binder for closure id 1. It requires exactly seven arguments and binds them in order,
        /// each cdr step moving to the next; any other length gives the empty stream.
        /// </summary>
        public Flowable BindSevenArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 7)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.ObjectName, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.DataBindings, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.Objects, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.PropertiesSettingsStatements, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.Declarations, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.OldType, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.OldTypeCompleteName, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure id 1. Each statement forces its stream with forceAllSolutions so the
        /// assignment takes effect now rather than lazily, and the order matters because later
        /// steps read variables that earlier steps replaced.
        /// </summary>
        public Flowable InitializeEnvironment(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(ParserSymbols.AutoEvents, env.lookupVariable(ParserSymbols.PropertyChangedCalls))).forceAllSolutions();
            // AutoEvents, defined just above from the old PropertyChangedCalls, keeps that table
            // while PropertyChangedCalls is replaced by MakeHashEqual called with no arguments;
            // swapping the two statements would make AutoEvents hold the new table.
            env.setVariable(ParserSymbols.PropertyChangedCalls, env.lookupVariable(ParserSymbols.MakeHashEqual).apply(((Compound)Compound.nil), ((Flowable)null), globals)).forceAllSolutions();
            // Segment is applied to the old WfcInitformCode items with the ResArrow result for
            // PropertiesSettingsStatements spliced after them, so the new value extends the old
            // one.
            env.setVariable(ParserSymbols.WfcInitformCode, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.WfcInitformCode).crossAppend(env.lookupVariable(ParserSymbols.ResArrow).apply(env.lookupVariable(ParserSymbols.PropertiesSettingsStatements).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossAppend(((Flowable)Compound.nil))), ((Flowable)null), globals)).forceAllSolutions();
            // Same accumulation as the previous statement, adding ResArrow of DataBindings to
            // DataBindingsDefinitions.
            env.setVariable(ParserSymbols.DataBindingsDefinitions, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.DataBindingsDefinitions).crossAppend(env.lookupVariable(ParserSymbols.ResArrow).apply(env.lookupVariable(ParserSymbols.DataBindings).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossAppend(((Flowable)Compound.nil))), ((Flowable)null), globals)).forceAllSolutions();
            // DeclarationsFromComponents is rebuilt with a prefix: MapSegment is passed a new
            // closure id 2 and the HashtableToSegment result for AutoEvents, and ResArrow of that
            // comes before the old declarations, followed by ResArrow of the bound Declarations.
            // Because it reads AutoEvents, it must follow that definition.
            env.setVariable(ParserSymbols.DeclarationsFromComponents, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.ResArrow).apply(env.lookupVariable(ParserSymbols.MapSegment).apply(new SpecialFormClosure(2, env, globals).crossCons(env.lookupVariable(ParserSymbols.HashtableToSegment).apply(env.lookupVariable(ParserSymbols.AutoEvents).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossAppend(env.lookupVariable(ParserSymbols.DeclarationsFromComponents).crossAppend(env.lookupVariable(ParserSymbols.ResArrow).apply(env.lookupVariable(ParserSymbols.Declarations).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossAppend(((Flowable)Compound.nil)))), ((Flowable)null), globals)).forceAllSolutions();
            // UpgradedSupportClasses is overwritten, not extended: only ResArrow of SupportClasses
            // is stored.
            env.setVariable(ParserSymbols.UpgradedSupportClasses, env.lookupVariable(ParserSymbols.ResArrow).apply(env.lookupVariable(ParserSymbols.SupportClasses).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals)).forceAllSolutions();
            // WfcInitformAddons grows by the result of CreateAddons, called with ObjectName,
            // Objects, OldType and OldTypeCompleteName in that argument order.
            env.setVariable(ParserSymbols.WfcInitformAddons, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.WfcInitformAddons).crossAppend(env.lookupVariable(ParserSymbols.CreateAddons).apply(env.lookupVariable(ParserSymbols.ObjectName).crossCons(env.lookupVariable(ParserSymbols.Objects).crossCons(env.lookupVariable(ParserSymbols.OldType).crossCons(env.lookupVariable(ParserSymbols.OldTypeCompleteName).crossCons(((Flowable)Compound.nil))))), ((Flowable)null), globals).crossAppend(((Flowable)Compound.nil))), ((Flowable)null), globals)).forceAllSolutions();
            // WfcInitformAddonsTmp is spliced onto WfcInitformAddons before the next statement
            // resets it to a Segment of no arguments; in the other order its items would be lost.
            env.setVariable(ParserSymbols.WfcInitformAddons, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.WfcInitformAddons).crossAppend(env.lookupVariable(ParserSymbols.WfcInitformAddonsTmp).crossAppend(((Flowable)Compound.nil))), ((Flowable)null), globals)).forceAllSolutions();
            env.setVariable(ParserSymbols.WfcInitformAddonsTmp, env.lookupVariable(ParserSymbols.Segment).apply(((Compound)Compound.nil), ((Flowable)null), globals)).forceAllSolutions();
            // The closure's value is ResArrow of the bound Objects, not any of the variables
            // updated above.
            return env.lookupVariable(ParserSymbols.ResArrow).apply(env.lookupVariable(ParserSymbols.Objects).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals);
        }
        
        /// <summary>
        /// Binder for closure id 2, shaped like BindSingleArgument but binding the sole argument to
        /// X, which BuildResultList reads.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            bool c1;
            c1 = (((object)exp == (object)Compound.nil) || ((object)exp.cdr != (object)Compound.nil));
            if (!c1) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.X, ((Flowable)exp.car)));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure id 2: SeqTag of one VbEventDecl whose arguments are TRUE, a Segment
        /// holding PublicModifier called with no arguments, Car applied to X, and an empty Segment.
        /// </summary>
        public Flowable BuildResultList(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.SeqTag).apply(env.lookupVariable(ParserSymbols.VbEventDecl).apply(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.PublicModifier).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.Car).apply(env.lookupVariable(ParserSymbols.X).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))))), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals);
        }
        
        /// <summary>
        /// Binder for closure id 0. It needs exactly two arguments, binding the first to X and the
        /// second to Args; Args is passed unchanged to the lookups in the chain.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.X, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.Args, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure id 0; it only forwards to EvaluateBody with the adjoined environment.
        /// </summary>
        public Flowable EvaluateDirect(Environment env, Globals globals)
        {
            return EvaluateBody(env, globals);
        }
        
        /// <summary>
        /// Body for closureid 0. The head of X must be a string atom. It is split into CompName and
        /// EventName. If the string has no split, the answer is FALSE.
        /// Otherwise the tests run as an or-chain through labels 5, 4, 3 and 2.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // Only the head of X is matched; any head that is not a StringAtom fails in
            // ExpandStringAtom.
            Sexp exp = env.lookupVariable(ParserSymbols.X).getHead();
            Flowable input = null;
            Frame f = PairFrame.nil;
            // Only the first frame of the match stream is used; as traced in ExpandSegments, it
            // places CompName before the last anchor character and EventName after it.
            if (!(((object)(input = ExpandStringAtom(exp, f, env, globals))) == (object)KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)input.getHead()));
                // Tests IsAUserControl on AmpId of the string form of CompName; a non-FALSE head
                // leads to HasThisEvent with CompName, EventName and Args, whose answers feed the
                // label 5 step.
                if (((object)env.lookupVariable(ParserSymbols.IsAUserControl).apply(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.CompName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).getHead() != (object)Globals.FALSE)) {
                    return env.lookupVariable(ParserSymbols.HasThisEvent).apply(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.CompName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.EventName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(((Flowable)Compound.nil)))), ((Flowable)null), globals).flatmap(new GenericInternalFunction(this, 5, new object[] {
                                env,
                                globals}));
                }
                // For a name that is not a user control, the first lookup is skipped by handing
                // FALSE straight to the label 5 step, so the chain starts at its second test.
                return ReduceIfConstantBranch(((Sexp)Globals.FALSE), env, globals);
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Label 5 step. Each step requires a constant value, so a symbolic arg throws. Any
        /// non-FALSE arg is returned as the answer; FALSE moves on to HasThisEvent with CompName
        /// placed between two cached atoms, whose answers go to label 4.
        /// </summary>
        public Flowable ReduceIfConstantBranch(Sexp arg, Environment env, Globals globals)
        {
            bool c2;
            c2 = !arg.symbolicP();
            if (!c2) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            c2 = (object)arg != (object)Globals.FALSE;
            if (!c2) {
                return env.lookupVariable(ParserSymbols.HasThisEvent).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Sexp)CachedAtoms.z1116299).crossCons(env.lookupVariable(ParserSymbols.CompName).crossAppend(((Sexp)CachedAtoms.m116300).crossCons(((Flowable)Compound.nil)))), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.EventName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(((Flowable)Compound.nil)))), ((Flowable)null), globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                env,
                                globals}));
            }
            return arg;
        }
        
        /// <summary>
        /// Label 4 step. On FALSE, a CompName that is not a user control yields FALSE at once;
        /// otherwise IsAnExtendedEvent is asked with a cached atom and EventName. Either value goes
        /// to label 3, which repeats the user-control check, so a non-user-control name ends the
        /// chain FALSE from here.
        /// </summary>
        public Flowable ReduceIfConstantAlternative(Sexp arg, Environment env, Globals globals)
        {
            bool c3;
            c3 = !arg.symbolicP();
            if (!c3) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            c3 = (object)arg != (object)Globals.FALSE;
            if (!c3) {
                return (((object)env.lookupVariable(ParserSymbols.IsAUserControl).apply(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.CompName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).getHead() == (object)Globals.FALSE) ? Globals.FALSE : env.lookupVariable(ParserSymbols.IsAnExtendedEvent).apply(((Sexp)CachedAtoms.z1116081).crossCons(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.EventName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals)).flatmap(new GenericInternalFunction(this, 3, new object[] {
                                env,
                                globals}));
            }
            return arg;
        }
        
        /// <summary>
        /// Label 3 step. On FALSE it asks HeOrHisAncestorHaveEvent only when CompName is a user
        /// control and IsEqual matches it to CurrentModuleName; in every other case it yields
        /// FALSE. The result goes to label 2.
        /// </summary>
        public Flowable ReduceIfConstantGuard(Sexp arg, Environment env, Globals globals)
        {
            bool c4;
            c4 = !arg.symbolicP();
            if (!c4) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            c4 = (object)arg != (object)Globals.FALSE;
            if (!c4) {
                // CachedAtoms.z1116259 is built on first use as a one-element list of m116216 and
                // reused afterwards.
                return (((object)env.lookupVariable(ParserSymbols.IsAUserControl).apply(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.CompName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).getHead() != (object)Globals.FALSE) ? (((object)env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.CompName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).getHead() != (object)Globals.FALSE) ? env.lookupVariable(ParserSymbols.HeOrHisAncestorHaveEvent).apply(env.lookupVariable(ParserSymbols.AmpType).apply(((Compound)CachedAtoms.z1116259 != null ? CachedAtoms.z1116259 : (CachedAtoms.z1116259 = new Compound(CachedAtoms.m116216, ((Compound)Compound.nil)))), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.StringType).apply(env.lookupVariable(ParserSymbols.EventName).crossAppend(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(((Flowable)Compound.nil)))), ((Flowable)null), globals) : Globals.FALSE) : Globals.FALSE).flatmap(new GenericInternalFunction(this, 2, new object[] {
                                env,
                                globals}));
            }
            return arg;
        }
        
        /// <summary>
        /// Label 2, the final step: it only checks that the value is constant and returns it, so
        /// the chain answers FALSE when every lookup failed.
        /// </summary>
        public Flowable ReduceIfConstantFalse(Sexp arg, Environment env, Globals globals)
        {
            bool c5;
            c5 = !arg.symbolicP();
            if (!c5) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            c5 = (object)arg != (object)Globals.FALSE;
            if (!c5) {
                return Globals.FALSE;
            }
            return arg;
        }
        
        /// <summary>
        /// Entry to the string match: a StringAtom is turned into its character list, and anything
        /// else gives the empty stream.
        /// </summary>
        public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom)) {
                return ExpandCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the CompName segment at the first character, with an empty extent.
        /// </summary>
        public Flowable ExpandCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds CompName as a growing prefix. The SegmentAtom bound to CompName is shared and its
        /// end is moved by setEnd as exp advances, so a frame produced at position p sees CompName
        /// end at p. At the first position where ExpandSegmentHead succeeds, its frames are
        /// interleaved with a label 1 promise that resumes the scan one cell later from
        /// initialFrame with a fresh segment. Example: with anchors at positions 3 and 7, the try
        /// at 3 fails because the rest still holds an anchor, so only the try at 7 yields a frame.
        /// </summary>
        public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable input = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.CompName, ((Flowable)seg)));
            while ((object)exp != (object)Compound.nil) {
                if (!(((object)(input = ExpandSegmentHead(exp, cframe, env, globals))) == (object)KStream.theEmptyStream)) {
                    return input.interleave(new GenericPromise(this, 1, new object[] {
                                        exp,
                                        iseg,
                                        initialFrame,
                                        env,
                                        globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached with exp at nil, where ExpandSegmentHead always fails, so a string in which
            // no anchor try succeeded ends in the empty stream.
            return ExpandSegmentHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the current character to equal the cached anchor atom, then matches EventName
        /// over everything after it.
        /// </summary>
        public Flowable ExpandSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object)exp != (object)Compound.nil) && exp.car.equalp(((Sexp)CachedAtoms.z1116227)))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return ExpandSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches EventName as the entire rest of the list, which must contain no anchor. A
        /// rejected item sends a non-nil exp to ExpandEnd, which fails. Because EventName is bound
        /// to a mutable segment, moving its end as the loop advances makes the frame returned by
        /// ExpandEnd cover the whole tail.
        /// </summary>
        public Flowable ExpandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable input = null;
            Frame itemFrame = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.EventName, ((Flowable)seg)));
            while ((object)exp != (object)Compound.nil) {
                if (((object)(input = ExpandSingleItem(exp.car, itemFrame, env, globals))) == (object)KStream.theEmptyStream) {
                    return ExpandEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A single frame lets the loop continue inline; a stream with more than one frame
                // resumes the loop once per frame through label 0, with exp already advanced.
                if (input.isSingletonStream()) {
                    itemFrame = ((Frame)input.getHead());
                }
                else {
                    return input.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                                exp,
                                                iseg,
                                                env,
                                                globals}));
                }
                seg.setEnd(exp);
            }
            return ExpandEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when the item is not the anchor; it binds
        /// nothing.
        /// </summary>
        public Flowable ExpandSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(((object)MatchesAnchor(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only at the end of the list, so EventName must reach the last character.
        /// </summary>
        public Flowable ExpandEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == (Compound)Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds when exp equals the anchor atom; ExpandSingleItem inverts this result.
        /// </summary>
        public Flowable MatchesAnchor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(((Sexp)CachedAtoms.z1116227))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Selects the body apply runs: 0 event test, 1 environment update, 2 event declaration, 3
        /// return of the single argument.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and the environment handed to the base are kept; globals is not stored.
        /// </summary>
        public SpecialFormClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Resumes a suspended step. Labels 2 to 5 hold env and globals. Label 1 holds the cell
        /// where the last anchor try began, the segment start, the frame before CompName was bound,
        /// env and globals, and it steps past that cell. Label 0 holds the advanced list, the
        /// segment start, env and globals, and takes the frame from arg. Any other label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 5:
                    retval = ReduceIfConstantBranch(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 4:
                    retval = ReduceIfConstantAlternative(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 3:
                    retval = ReduceIfConstantGuard(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 2:
                    retval = ReduceIfConstantFalse(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 1:
                    retval = ExpandSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 0:
                    retval = ExpandSequence(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                default:
                    break;
            }
            return retval;
        }
        
        /// <summary>
        /// Binds args for the selected body, runs that body in env extended by the binding frame,
        /// and returns its result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retExp = null;
            Flowable fbody = null;
            bool c6;
            switch (closureid)
            {
                case 2:
                    fbody = BindSingleValue(args, env, globals);
                    c6 = fbody != KStream.theEmptyStream;
                    if (c6)
                    {
                        retExp = BuildResultList(env.adjoin(((Frame)fbody.getHead())), globals);
                    }
                    break;
                case 3:
                    fbody = BindSingleArgument(args, env, globals);
                    c6 = fbody != KStream.theEmptyStream;
                    if (c6)
                    {
                        retExp = ResolveBoundValue(env.adjoin(((Frame)fbody.getHead())), globals);
                    }
                    break;
                case 1:
                    fbody = BindSevenArguments(args, env, globals);
                    c6 = fbody != KStream.theEmptyStream;
                    if (c6)
                    {
                        retExp = InitializeEnvironment(env.adjoin(((Frame)fbody.getHead())), globals);
                    }
                    break;
                case 0:
                    fbody = BindTwoArguments(args, env, globals);
                    c6 = fbody != KStream.theEmptyStream;
                    if (c6)
                    {
                        retExp = EvaluateDirect(env.adjoin(((Frame)fbody.getHead())), globals);
                    }
                    break;
            }
            // When binding failed with the empty stream, exp decides the outcome: CallXOperator
            // gives the empty stream, another SymbolAtom is returned as is, and anything else
            // throws OutOfTheLanguageException. A closureid outside 0 to 3 leaves fbody null,
            // skips this test, and returns null.
            c6 = fbody != KStream.theEmptyStream;
            if (!c6) {
                c6 = exp != (Flowable)ParserSymbols.CallXOperator;
                if (!c6) {
                    retExp = KStream.theEmptyStream;
                }
                else {
                    c6 = !(exp is SymbolAtom);
                    if (!c6) {
                        retExp = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retExp;
        }
        
        /// <summary>
        /// Rebinds the same body to another environment; the constructor ignores globals, so
        /// passing null does not change the copy.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }
    }
}
