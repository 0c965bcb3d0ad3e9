/*
 * Matches parsed s-expressions against fixed shapes and returns a stream of frames: the caller's
 * frame when a shape fits, and the shared empty stream when it does not. The leaf matchers accept
 * a form headed by IdSymbol whose only argument equalp one VbConstantMappings value. The dot
 * matchers accept a form headed by DotSymbol and match its first argument. They then pass each
 * resulting frame through flatmap to a delayed call picked by an index, which carries the
 * remaining arguments. Tail matchers require exactly one remaining element and match it as an id
 * form. MatchAnyAlternative interleaves a direct equalp test with a promise, and four Alternative
 * methods delegate unchanged.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches a form headed by IdSymbol whose single argument equalp
        /// VbConstantMappings.ListViewConstants. A form with any other functor, any other argument,
        /// or any other argument count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdListViewConstants(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            // The helper's result replaces exp, and only a non-null result goes on. The next line
            // casts it to Compound, so on this path the result must be a Compound or the cast
            // throws. The casts to object make these reference comparisons, so any overloaded
            // equality on Sexp is bypassed.
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                // Taking cdr drops the functor, so the Args method sees only the argument list.
                return this.MatchIdListViewConstantsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                // Every failed match in this class returns this same KStream.theEmptyStream
                // instance rather than a new stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Accepts exactly one argument: exp must be non-nil and its cdr must be nil. Both an empty
        /// list and a list of two or more arguments fail. Only the single Compound.nil instance
        /// counts as the empty list, because the comparisons are by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdListViewConstantsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            // The length tests come before equalp, so exp.car is never read from nil. For example,
            // for the argument list (ListViewConstants) all three tests pass and cframe is
            // returned. For (ListViewConstants ListViewConstants) the cdr is not nil, so the
            // result is empty even though the first element matches.
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.ListViewConstants)) {
                // On success the caller's frame is returned unchanged. The return type accepts a
                // Frame as a Flowable, and a constant match adds no bindings.
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Matches a form headed by DotSymbol whose first argument is an id form of MsComCtlLib.
        /// What the remaining arguments must be is left to the delayed call with index 35.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComCtlLibLvwList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            // The functor check and the in-place reassignment of exp work as in the id matchers,
            // but against DotSymbol.
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.DotSymbol) )) != (object) (null)) {
                return this.MatchMsComCtlLibLvwListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// The argument count is not checked here; a non-empty list is enough to try the first
        /// argument. Any length rule for the rest belongs to the follow-up call. For a dot form
        /// with no arguments, exp is nil and the else branch returns empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComCtlLibLvwListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first argument is matched against the caller's frame. If it is not an id of
                // MsComCtlLib, firstMatches is empty and flatmap has nothing to pass on, so the
                // remaining arguments are never examined.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches  = this.MatchIdMsComCtlLib(exp.car, cframe, env, globals);
                priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.AmbClosureAtom target  = this;
                // The index selects which method on target runs when the delayed call fires. It
                // must name the follow-up meant for this shape, because nothing here checks it.
                int callIndex  = 35;
                // callArgs holds exp.cdr (the arguments after the first) plus env and globals. No
                // frame is stored, so the frame for each later call is the element flatmap takes
                // from firstMatches. For arguments (A B), A was matched above and the delayed call
                // receives the list (B).
                object[] callArgs  = new object[]{exp.cdr, env, globals};
                // flatmap applies the delayed function to each frame in firstMatches and joins the
                // resulting streams. The one GenericInternalFunction built here is shared by every
                // frame.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) firstMatches.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target), callIndex, callArgs)))) ;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Requires the remaining list to hold exactly one element, then matches that element as an
        /// id of LvwList. A remaining list of zero or two elements gives the empty stream before
        /// any id check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLvwListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            // Comparing cdr with Compound.nil is what rejects extra trailing arguments, such as a
            // dot form with three parts.
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchIdLvwList(exp.car, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Same id check as MatchIdListViewConstants, but the single argument must equalp
        /// VbConstantMappings.LvwList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdLvwListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Applies the same tests as MatchIdLvwList2Args, which also compares with LvwList.
        /// Changing one without the other makes the two paths accept different input.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.LvwList)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Id matcher for VbConstantMappings.MsComCtlLib. MatchMsComCtlLibLvwListArgs calls it for
        /// the first argument of its dot form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMsComCtlLib(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdMsComCtlLibArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Succeeds only for a one-element list whose element equalp MsComCtlLib.
        /// MatchIdMsComCtlLib2Args applies the identical test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMsComCtlLibArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.MsComCtlLib)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Same shape and constant as MatchIdLvwList, with its own Args method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwList2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdLvwList2Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Exactly one argument, and it must equalp LvwList; anything else yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwList2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.LvwList)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Combines two sources of frames. MatchOneValue is tested at once, while a GenericPromise
        /// with index 34 defers the other branch until the stream is forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            // frame is the same reference as cframe and is what the promise stores, so both
            // branches start from the caller's frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame  = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  oneValueMatches  = null;
            // The result is cframe when exp equalp OneValue and empty otherwise. A failed direct
            // test still leaves the promised branch to supply frames.
            oneValueMatches = this.MatchOneValue(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matches  = oneValueMatches;
            priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.AmbClosureAtom target  = this;
            // Index 34 picks the deferred method on target. It must stay in step with the dispatch
            // that GenericPromise uses.
            int callIndex  = 34;
            // Unlike the flatmap calls, the promise stores exp and the frame as well, because it
            // is not handed an element from an existing stream.
            object[] callArgs  = new object[]{exp, frame, env, globals};
            // interleave merges matches with the promised stream. The result can contain frames
            // from either branch, so the direct test does not have to succeed for the overall
            // match to succeed.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matches.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target), callIndex, callArgs)))) ;
        }
        
        /// <summary>
        /// Delegates unchanged to the nested dot matcher whose first argument is itself a dot form
        /// beginning with an id of MsComCtlLib.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            return this.MatchMsComCtlLibListViewConstantsLvwSmallIcon(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Delegates to the dot matcher whose first argument is an id of ListViewConstants, with no
        /// MsComCtlLib part in front.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            return this.MatchListViewConstantsLvwSmallIcon(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes all four arguments to z161113 and returns its stream as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ThirdAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            return this.z161113(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes all four arguments to m61106 and returns its stream as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FourthAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            return this.m61106(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares the whole expression with VbConstantMappings.OneValue, not the argument of an
        /// id form. No functor check is made first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            // Any exp that is not equalp to OneValue, including compound forms, fails with the
            // empty stream.
            if ( ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.OneValue))             return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        
        /// <summary>
        /// Outer dot matcher. Its first argument must itself be a dot form accepted by
        /// MatchMsComCtlLibListViewConstants, so the accepted shape is nested one level deeper than
        /// in MatchListViewConstantsLvwSmallIcon.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComCtlLibListViewConstantsLvwSmallIcon(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.DotSymbol) )) != (object) (null)) {
                return this.MatchMsComCtlLibListViewConstantsLvwSmallIconArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Matching runs left to right. The nested dot form is matched first, and only the frames
        /// that survive it reach the delayed call with index 30, along with the remaining
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComCtlLibListViewConstantsLvwSmallIconArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A failure anywhere inside the nested form makes firstMatches empty, which makes
                // the whole result empty.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches  = this.MatchMsComCtlLibListViewConstants(exp.car, cframe, env, globals);
                priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.AmbClosureAtom target  = this;
                // Index 30 differs from the 28, 29 and 35 used by the other dot Args methods. Each
                // index must name the follow-up for its own shape.
                int callIndex  = 30;
                object[] callArgs  = new object[]{exp.cdr, env, globals};
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) firstMatches.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target), callIndex, callArgs)))) ;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Tail check for LvwSmallIcon: exactly one element must remain after the first argument,
        /// and it must be an id of LvwSmallIcon.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLvwSmallIconTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchIdLvwSmallIcon(exp.car, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Id matcher for VbConstantMappings.LvwSmallIcon, reached from MatchLvwSmallIconTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwSmallIcon(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdLvwSmallIconArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// One argument only, and it must equalp LvwSmallIcon; MatchIdLvwSmallIcon2Args repeats
        /// this test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwSmallIconArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.LvwSmallIcon)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Inner dot matcher used as the first argument of the nested form. Its own first argument
        /// must be an id of MsComCtlLib, checked by MatchIdMsComCtlLib2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComCtlLibListViewConstants(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.DotSymbol) )) != (object) (null)) {
                return this.MatchMsComCtlLibListViewConstantsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Follows the same pattern as the other dot Args methods, with MatchIdMsComCtlLib2 for the
        /// first argument and index 29 for the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComCtlLibListViewConstantsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first argument is checked against the caller's frame; the frames that pass
                // feed the delayed call below.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches  = this.MatchIdMsComCtlLib2(exp.car, cframe, env, globals);
                priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.AmbClosureAtom target  = this;
                // Index 29 names the follow-up for the arguments after MsComCtlLib in this inner
                // dot form.
                int callIndex  = 29;
                object[] callArgs  = new object[]{exp.cdr, env, globals};
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) firstMatches.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target), callIndex, callArgs)))) ;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Requires exactly one remaining element and matches it through MatchIdListViewConstants2.
        /// Two or more remaining elements fail even if the first would match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListViewConstantsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchIdListViewConstants2(exp.car, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Id matcher for VbConstantMappings.ListViewConstants, with the same behaviour as
        /// MatchIdListViewConstants but separate methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdListViewConstants2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdListViewConstants2Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// One argument that equalp ListViewConstants; otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdListViewConstants2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.ListViewConstants)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Id matcher for MsComCtlLib, used by the inner dot form in
        /// MatchMsComCtlLibListViewConstantsArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMsComCtlLib2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdMsComCtlLib2Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// One argument that equalp MsComCtlLib; an empty list, extra arguments or another value
        /// all give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMsComCtlLib2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.MsComCtlLib)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Dot matcher whose first argument must be an id of ListViewConstants, checked by
        /// MatchIdListViewConstants3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListViewConstantsLvwSmallIcon(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.DotSymbol) )) != (object) (null)) {
                return this.MatchListViewConstantsLvwSmallIconArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Same flatmap pattern as the other dot Args methods, with index 28 for the arguments
        /// after the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListViewConstantsLvwSmallIconArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // If the first argument is not an id of ListViewConstants, no frame reaches the
                // delayed call.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches  = this.MatchIdListViewConstants3(exp.car, cframe, env, globals);
                priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.AmbClosureAtom target  = this;
                // Index 28 names the follow-up for the arguments after ListViewConstants in this
                // two-part form.
                int callIndex  = 28;
                object[] callArgs  = new object[]{exp.cdr, env, globals};
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) firstMatches.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target), callIndex, callArgs)))) ;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Requires exactly one remaining element and matches it as an id of LvwSmallIcon through
        /// MatchIdLvwSmallIcon2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLvwSmallIconTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return this.MatchIdLvwSmallIcon2(exp.car, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Id matcher for LvwSmallIcon with the same tests as MatchIdLvwSmallIcon.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwSmallIcon2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdLvwSmallIcon2Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// One argument that equalp LvwSmallIcon; otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLvwSmallIcon2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.LvwSmallIcon)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Id matcher for ListViewConstants used by MatchListViewConstantsLvwSmallIconArgs for its
        /// first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdListViewConstants3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.RuleSymbols.IdSymbol) )) != (object) (null)) {
                return this.MatchIdListViewConstants3Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) .cdr, cframe, env, globals);
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
        
        /// <summary>
        /// Exactly one argument, and it must equalp ListViewConstants. On success the caller's
        /// frame comes back with no new bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdListViewConstants3Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
            if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.ListViewConstants)) {
                return cframe;
            } 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
        }
    }
}
