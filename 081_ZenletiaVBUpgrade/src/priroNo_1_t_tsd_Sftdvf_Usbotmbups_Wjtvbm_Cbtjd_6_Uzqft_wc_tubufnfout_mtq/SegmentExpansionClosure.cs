/*
 * Rewrites the head of a statements stack held in a Kablok environment: one branch adds new
 * statements after a bag's pre-statements, one adds them before, one replaces a bag's third slot,
 * and one runs a chain of three functions on a single argument. apply dispatches on closureid.
 * Each rewriting branch binds its arguments into a frame, adjoins that frame to the closure's
 * environment, and matches the first item of the StatementsStack segment against a Bag form with
 * three elements. It then writes a rebuilt segment back into StatementsStack. Work that must
 * continue per solution is deferred through flatmap to call, keyed by small integer labels.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
    [System.Serializable()]
    public class SegmentExpansionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the branch in apply: 3 appends new statements, 2 prepends them, 1 runs the
        /// single-argument chain, 0 rewrites with no arguments. getcopy carries it over unchanged.
        /// </summary>
        public System.Int32 closureid = 0;
        /// <summary>
        /// The environment goes to the base class and becomes the env field used throughout this
        /// class.
        /// </summary>
        public SegmentExpansionClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){ closureid = cid;}

        #region Apply
        /// <summary>
        /// Entry point when the closure is applied. args holds the call's arguments. exp picks the
        /// mode: CallXOperator means every solution is followed and a stream is returned, while any
        /// other value means only the first solution is used. If a branch yields no match, the
        /// trailing block after the switch decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable args2 = null;
            bool areEquals;
            // The switch only sets args2 and possibly result. The trailing check after it handles
            // every branch whose args2 ends up as the empty stream.
            switch (closureid) {
                // Append branch: all of args is bound as NewStats. The rewrite then places those
                // statements after the existing pre-statements of the head bag.
                case 3:
                    args2 = RunExpansion(args, env, globals);
                    // Comparison is by reference against the shared empty-stream instance, so only
                    // that exact object counts as no match.
                    areEquals = (args2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!areEquals)
                    {
                        // In CallXOperator mode the frame stream is flat-mapped so every solution
                        // is followed. Otherwise only its head frame is used.
                        areEquals = (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.CallXOperator);
                        if (!areEquals)
                        {
                            // Takes the first frame of args2, layers it over the closure's
                            // environment so NewStats is visible, and performs the rewrite once.
                            result = ResumeExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args2.getHead()), globals);
                        }
                        else
                        {
                            // Label 4 sends each solution to call. Only globals is captured
                            // because call uses the closure's own env field.
                            result = args2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[1]{ globals}));
                        }
                    }
                    break;
                // Prepend branch: the same steps as case 3, but ExpandSplitEnvironment puts the
                // new statements before the pre-statements.
                case 2:
                    args2 = RunSplit(args, env, globals);
                    areEquals = (args2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!areEquals)
                    {
                        areEquals = (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.CallXOperator);
                        if (!areEquals)
                        {
                            result = ResumeSplit(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args2.getHead()), globals);
                        }
                        else
                        {
                            // Label 2 sends each solution to call, which adjoins it and resumes
                            // through ResumeSplit.
                            result = args2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[1]{ globals}));
                        }
                    }
                    break;
                // Single-argument branch. SelectSingleBinding only matches a list of exactly one
                // element, so () or (a b) fall through to the trailing check.
                case 1:
                    args2 = SelectSingleBinding(args, env, globals);
                    areEquals = (args2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!areEquals)
                    {
                        // There is no CallXOperator distinction here: the first frame is adjoined
                        // and the chain is run for its effects. ForceAllSolutions always returns
                        // Compound.nil.
                        result = ForceAllSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args2.getHead()), globals);
                    }
                    break;
                // No-argument branch: it runs only when args is Compound.nil.
                case 0:
                    // areEquals is true when arguments were given, which counts as no match.
                    areEquals = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!areEquals)
                    {
                        args2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The empty PairFrame takes the place of a match result, so this branch
                        // uses the same adjoin step as the others before the combine rewrite.
                        result = RunCombine(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) args2.getHead()), globals);
                    }
                    else
                    {
                        // Any arguments send this branch to the trailing no-match handling.
                        args2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Else
            areEquals = (args2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (areEquals)
            {
                areEquals = (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.CallXOperator);
                if (areEquals)
                {
                    // In stream mode a failed match is simply a stream with no solutions.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // The flag is inverted: areEquals is true when exp is not a symbol, which
                    // leads to the throw below.
                    areEquals =  ! (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!areEquals)
                    {
                        // A symbol in the mode slot is handed back unchanged as the result.
                        result =  exp;
                    }
                    else
                    {
                        // A non-symbol, non-CallXOperator exp after a failed match cannot be
                        // handled by this closure.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // When a branch matched, this is the value of the rewrite, of ForceAllSolutions, or of
            // the flatmap.
            return result;
        }
        #endregion Apply
        /// <summary>
        /// Starts the append branch from an empty PairFrame. The frame returned is itself used as
        /// the Flowable that apply tests and takes the head of.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExpansion( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindExpansionSegment( exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the whole argument list in a SegmentAtom bound to NewStats. With args (s1 s2) the
        /// frame holds NewStats set to a segment of s1 and s2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpansionSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.NewStats, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
        }

        /// <summary>
        /// Resume point for the append rewrite, called by apply directly or by call label 4 once
        /// per solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeExpansion( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ExpandWithEnvironment( env, globals);
        }

        /// <summary>
        /// Reads the current StatementsStack, matches its head segment, and on success stores a
        /// rebuilt segment back into StatementsStack. The value of setVariable is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithEnvironment( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the StatementsStack value is examined. Anything after it is left in
            // place.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp for_arg = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.StatementsStack).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // ExpandSegmentItem yields a stream of frames that bind PreStats, PostStats,
            // ActionSymbol and Rest. An empty stream means the head was not a segment, the segment
            // was empty, or its first item was not a Bag with three elements.
            if(!((flow = ExpandSegmentItem( for_arg,cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { 
                // Only the first frame is used. Its bindings shadow the outer environment for the
                // lookups in the rebuild below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
                // Builds Segment(Bag(Segment(PreStats then NewStats), PostStats, ActionSymbol),
                // Rest...). For a head of (Bag p q a) t1 t2, the new head is a segment whose first
                // item is a Bag with p followed by the new statements, then q and a, followed by
                // t1 and t2. The Segment and Bag constructors are looked up in the environment and
                // applied, not built directly.
                return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.StatementsStack, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Bag).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PreStats).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.NewStats).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PostStats).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.ActionSymbol).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Rest).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)); 
            }
            else
            { 
                // A failed match leaves StatementsStack untouched and yields Compound.nil. apply
                // returns this as a normal result, not as a no-match.
                flow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Only a SegmentAtom can be expanded. Any other head value gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentItem( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
                return ExpandItemList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )exp).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty segment gives the empty stream. Otherwise the first item is matched, and each
        /// resulting frame is extended with a binding for the remaining items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandItemList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { 
                // Label 3 hands each match frame, together with the rest of the list, the
                // environment and globals, to call and then to BindHeadSegment.
                return   MatchHeadExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, new object[3]{ exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation after a successful head match: it binds the remaining items onto the frame
        /// that came from the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtom( exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds Rest as a SegmentAtom of the remaining items to the frame from the match, so the
        /// rebuild can splice them back after the new Bag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
        }

        /// <summary>
        /// The head item must pass the Bag functor check. Its argument list, the cdr after the
        /// functor, is then split into the three named parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check returns null on failure, and the checked expression otherwise. That
            // expression is treated as a Compound whose car is the functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Bag)) != null) { 
                return BindTripleElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly three arguments. (p q a) binds PreStats to p, PostStats to q and
        /// ActionSymbol to a. Two or four arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleElements( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length is checked before any car is taken, so the three walks down the list below
            // always find an element.
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PreStats, exp.car)); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PostStats, exp.car)); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.ActionSymbol, exp.car)); 
                exp = exp.cdr; 
                // The frame is returned as a single-solution Flowable, which flatmap in
                // ExpandItemList consumes.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the prepend branch. It binds the arguments exactly as RunExpansion does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSplit( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSplitSegmentAtom( exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds all arguments as one SegmentAtom under NewStats on an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.NewStats, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
        }

        /// <summary>
        /// Resume point for the prepend rewrite, called by apply directly or by call label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeSplit( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ExpandSplitEnvironment( env, globals);
        }

        /// <summary>
        /// Same read, match, rebuild and store sequence as ExpandWithEnvironment. Only the order
        /// inside the rebuilt Bag's first slot differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSplitEnvironment( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp for_arg = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.StatementsStack).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((flow = ExpandSplitItem( for_arg,cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
                // Builds Segment(Bag(Segment(NewStats then PreStats), PostStats, ActionSymbol),
                // Rest...). The new statements come before the existing pre-statements, which is
                // the only difference from the append rewrite.
                return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.StatementsStack, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Bag).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.NewStats).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PreStats).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PostStats).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.ActionSymbol).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Rest).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)); 
            }
            else
            { 
                // A failed match returns Compound.nil and leaves StatementsStack unchanged.
                flow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Non-segment head values give the empty stream, so the prepend rewrite does nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSplitItem( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
                return ExpandSplitList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )exp).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first item of the segment and defers binding the remaining items to call
        /// label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSplitList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { 
                // state holds the tail, the environment and globals in that order, and call label
                // 1 unpacks them in the same order.
                return   MatchSplitHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, new object[3]{ exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation after a head match in the prepend branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSplitSegmentValue( exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom of the items after the matched Bag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitSegmentValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
        }

        /// <summary>
        /// Same Bag functor check as MatchHeadExpression, leading to the three-part binding for the
        /// prepend branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplitHead( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Bag)) != null) { 
                return BindSplitTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds PreStats, PostStats and ActionSymbol from an argument list of exactly three
        /// elements. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitTriple( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PreStats, exp.car)); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PostStats, exp.car)); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.ActionSymbol, exp.car)); 
                exp = exp.cdr; 
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches a list of exactly one element and binds that element to MigrationLambda in a new
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectSingleBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The second test means exp.cdr is nil. With (f), MigrationLambda is bound to f.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && !(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                { 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.MigrationLambda, exp.car)); 
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies PretranslatedWithLambda to (MigrationLambda), then ProcessStatement to that
        /// result in a one-element list, then AddPreStats to that in turn. forceAllSolutions runs
        /// the resulting stream to the end, and its value is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAllSolutions( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each apply receives a single-element list built by crossCons onto nil. The innermost
            // call runs first, and its value becomes the only argument of the next call.
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.AddPreStats).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.ProcessStatement).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PretranslatedWithLambda).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.MigrationLambda).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions(); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }


        /// <summary>
        /// Resume point for the no-argument rewrite, called only from case 0 of apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCombine( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return ExpandCombineEnvironment( env, globals);
        }

        /// <summary>
        /// Reads, matches and rewrites the head of StatementsStack like the other two rewrites.
        /// This one replaces the Bag's third slot instead of adding statements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCombineEnvironment( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp for_arg = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.StatementsStack).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!((flow = ExpandCombineItem( for_arg,cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { 
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flow.getHead());
                // Builds Segment(Bag(PreStats, PostStats, MoveStatementOutInitialize), Rest...).
                // PreStats is placed directly, without a Segment wrapper, and the old third
                // element is replaced by the value bound to MoveStatementOutInitialize.
                return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.StatementsStack, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Bag).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PreStats).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PostStats).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.MoveStatementOutInitialize).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Rest).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)); 
            }
            else
            { 
                // Without a matching head, nothing is stored and Compound.nil is returned.
                flow = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// A SegmentAtom head goes to ExpandCombineList. Any other value gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCombineItem( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
                return ExpandCombineList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )exp).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first item and defers the Rest binding to call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCombineList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { 
                // Label 0 carries the tail, the environment and globals, just like labels 1 and 3.
                return   MatchCombineHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, new object[3]{ exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation after a head match in the combine branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCombineHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindCombineSegment( exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom of the remaining statements-stack items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCombineSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
        }

        /// <summary>
        /// Bag functor check for the combine branch. Only the argument list after the functor is
        /// passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCombineHead( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.Bag)) != null) { 
                return BindCombinePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Still requires three arguments but binds only the first two. With (p q a), PreStats is p
        /// and PostStats is q, and a is dropped because the rebuild replaces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCombinePair( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PreStats, exp.car)); 
                exp = exp.cdr; 
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols.PostStats, exp.car)); 
                exp = exp.cdr;
                // The two cdr steps pass over the second and third elements. The third is never
                // bound.
                exp = exp.cdr; 
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatcher for flatmap. Labels 4 and 2 resume a rewrite for one solution of
        /// apply. Labels 3, 1 and 0 add the Rest binding to a match frame. The layout of state must
        /// match the array built at each flatmap call.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 4:
                    // Written through the InternalFunction type, so this storage is shared rather
                    // than per instance. It is read on the very next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = ResumeExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 3:
                    // Here arg is the frame produced by MatchHeadExpression. state is the tail,
                    // the environment and globals, cast back in the order ExpandItemList stored
                    // them.
                    result = BindHeadSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 2:
                    // Same as label 4, but for the prepend branch. The solution's head frame is
                    // layered over the closure's env.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = ResumeSplit(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 1:
                    // Label 1 unpacks the state array built in ExpandSplitList.
                    result = BindSplitHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    // Label 0 unpacks the state array built in ExpandCombineList.
                    result = BindCombineHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            // An unknown label leaves result null.
            return result;
        }

        /// <summary>
        /// Copies the closure onto a new environment with the same closureid. globals is passed as
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SegmentExpansionClosure(closureid, env, null);
        }
    }
}
