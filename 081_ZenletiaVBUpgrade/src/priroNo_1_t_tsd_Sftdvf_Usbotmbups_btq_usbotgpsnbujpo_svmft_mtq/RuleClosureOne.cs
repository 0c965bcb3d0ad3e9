/*
 * Defines two serializable closure atoms whose apply method runs one of four rule cases, picked by
 * the closureid fixed at construction. Each case first matches the argument list, accepting only a
 * list of exactly one element and binding XSymbol to that element in a fresh frame; a failed match
 * yields theEmptyStream. On a match the frame is adjoined to the captured env, and the case body
 * applies the value bound to EwiLog for its effects, then returns the value bound to IdKeyword
 * applied to a one-element list holding the case's symbol. Those one-element lists are cached in
 * static fields of SerializableMarker, so every instance and copy shares them. When matching
 * fails, apply falls back on its exp argument: theEmptyStream for CallXOperatorSymbol, exp itself
 * for any other SymbolAtom, and an OutOfTheLanguageException otherwise. The two classes differ
 * only in reading the RuleOne fields or the RuleTwo fields of SerializableMarker.
 */
#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    using System;
    #region  class RuleClosureOne
    
    /// <summary>
    /// Closure whose four cases each report through EwiLog with RuleOneCategory and a per-case
    /// RuleOneSymbol field, then apply IdKeyword to that symbol. The match half and the body half
    /// of a case are separate public methods, and only apply connects them: Match builds the frame,
    /// apply adjoins it to this.env, and the Apply method runs in that extended env. Because the
    /// class is marked Serializable, closureid is part of its serialized state together with the
    /// base class's fields.
    /// </summary>
    [Serializable]
    public class RuleClosureOne : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts exp only when it is a one-element list: the test negates (exp is nil or exp has
        /// a tail), so exp must be non-nil with cdr equal to Compound.nil. For args (A) it returns
        /// a frame binding XSymbol to A; for () or (A B) it returns theEmptyStream, which apply
        /// reads as the no-match signal. The frame is returned typed as Flowable so that apply can
        /// compare either outcome against theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame; the frame returned by addBinding is the
            // one kept and returned, not this starting value.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The short-circuit || compares exp with Compound.nil before exp.cdr is read, so an
            // empty list never reaches the cdr access.
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                // theEmptyStream is the sentinel that apply tests with == and !=, so a failed
                // match has to return exactly this object and not some other empty value.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of case three, run in the env that apply built from this.env and the match frame.
        /// It makes two calls in a fixed order. First the EwiLog value is applied to a list built
        /// from the UndeclaredConstantLog value, RuleOneSymbolThree and RuleOneCategory;
        /// forceAllSolutions is called on that result, which is then dropped, so only the call's
        /// effects count. Then the IdKeyword value is applied to the one-element list
        /// (RuleOneSymbolThree), and that Flowable becomes the closure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list is formed by chaining crossCons from RuleOneCategory down to
            // Compound.nil, with the looked-up UndeclaredConstantLog value as the outermost
            // receiver; null is passed as the exp argument of apply.
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolThree).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            // The argument list (RuleOneSymbolThree) is built lazily and cached. The first call
            // stores a new Compound in the static RuleOneArgsThree, and every later call from any
            // RuleClosureOne instance or copy reuses that same object, so changing the list in
            // place would change what all later calls pass.
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsThree != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsThree;
            else
            {
                // A single Compound cell with RuleOneSymbolThree as car and Compound.nil as tail,
                // so the callee receives exactly one argument.
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolThree, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsThree = R5;
            }
            // The IdKeyword result is returned as is, and apply passes it back unchanged as R4.
            return R4.apply(R5, null, globals);
        }
        
        /// <summary>
        /// Same test as MatchCaseThree: a non-nil exp whose cdr is Compound.nil binds XSymbol to
        /// exp.car. For example, args (B) yields a frame with XSymbol bound to B, while () yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // By De Morgan the condition reads exp != Compound.nil && exp.cdr == Compound.nil,
            // that is, a list of length exactly one.
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case two differs from case three only in the symbol it reports and returns,
        /// RuleOneSymbolTwo, and in its cache field, RuleOneArgsTwo; the EwiLog call still comes
        /// first and its result is still forced and dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Report arguments, in order: the UndeclaredConstantLog value, RuleOneSymbolTwo,
            // RuleOneCategory.
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolTwo).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            // RuleOneArgsTwo is a cache of its own, separate from RuleOneArgsThree, so each case
            // builds its list once on its own first call.
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsTwo != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsTwo;
            else
            {
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolTwo, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                // Storing the list lets later ApplyCaseTwo calls skip the allocation; nothing in
                // this file sets the field back to null.
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsTwo = R5;
            }
            return R4.apply(R5, null, globals);
        }
        
        /// <summary>
        /// Match for case one, using the same single-element rule; its outcome depends only on the
        /// shape of args.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case one body: reports RuleOneSymbolOne with RuleOneCategory through EwiLog, then
        /// returns IdKeyword applied to (RuleOneSymbolOne). EwiLog, UndeclaredConstantLog and
        /// IdKeyword are all looked up in the env passed in, which apply derives from the closure's
        /// captured env, so the bindings there decide which procedures run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolOne).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            // Cache check for case one: on first use RuleOneArgsOne is null and the else branch
            // fills it.
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsOne != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsOne;
            else
            {
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolOne, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsOne = R5;
            }
            return R4.apply(R5, null, globals);
        }
        
        /// <summary>
        /// Match for case zero; like the other three it returns either a binding frame or
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case zero uses RuleOneSymbolZero and RuleOneArgsZero. The order is the same as in the
        /// other cases: the forced EwiLog call completes before IdKeyword is looked up, so an
        /// exception while reporting stops the case before its result is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolZero).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsZero != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsZero;
            else
            {
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneSymbolZero, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleOneArgsZero = R5;
            }
            return R4.apply(R5, null, globals);
        }
        
        /// <summary>
        /// Selects which of the four cases apply runs; only the values 0 to 3 have a case. The
        /// field is public and mutable, and getcopy carries its value into the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Captures env through the base constructor and stores cid; the globals argument is not
        /// kept, so what getcopy passes for it has no effect.
        /// </summary>
        public RuleClosureOne(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. The case's Match method checks args; on success the value read
        /// by getHead from the match result is cast to Frame, adjoined to this.env, and the case's
        /// Apply method runs in that env. R3 holds the match result and R4 the value to return.
        /// With closureid outside 0 to 3 no case runs, both stay null, the fallback test against
        /// theEmptyStream is false, and apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R3 = null;
            // Matching and the case body always use this.env, the env captured at construction;
            // the caller's exp is read only by the fallback below.
            switch (closureid) {
                
                case 3:
                    R3 = MatchCaseThree(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The cast to Frame requires that getHead on the match result yields a
                        // Frame; adjoin combines it with this.env to give the env that
                        // ApplyCaseThree receives.
                        R4 = ApplyCaseThree(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
                
                case 2:
                    R3 = MatchCaseTwo(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        R4 = ApplyCaseTwo(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
                
                case 1:
                    R3 = MatchCaseOne(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        R4 = ApplyCaseOne(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
                
                case 0:
                    R3 = MatchCaseZero(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        R4 = ApplyCaseZero(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
            }
            // Fallback when the selected case did not match. Example: closureid 2 with args ()
            // leaves R3 equal to theEmptyStream; then an exp of CallXOperatorSymbol gives
            // theEmptyStream, any other SymbolAtom is returned itself, and any other exp throws
            // OutOfTheLanguageException carrying that exp.
            if (R3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // CallXOperatorSymbol is tested before the SymbolAtom check, so it yields
                // theEmptyStream even if it is also a SymbolAtom.
                if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.CallXOperatorSymbol)
                {
                    R4 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // The unmatched symbol is returned unchanged as the result.
                    R4 = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // R4 is the Apply result after a match, the fallback value after a failed match, or
            // null for a closureid with no case.
            return R4;
        }
        
        /// <summary>
        /// Builds a new RuleClosureOne with the same closureid bound to the given env. The static
        /// argument caches live in SerializableMarker, so the copy shares them with the original.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.RuleClosureOne(this.closureid, env, null);
        }
    }
    #endregion

    #region  class RuleClosureTwo
    
    /// <summary>
    /// Same structure as RuleClosureOne, but every case reports with RuleTwoCategory and uses the
    /// RuleTwoSymbol and RuleTwoArgs fields, so its caches are separate from RuleClosureOne's. A
    /// change to matching, dispatch or fallback in one class must be repeated in the other for the
    /// two to keep behaving alike.
    /// </summary>
    [Serializable]
    public class RuleClosureTwo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// One-element check as in RuleClosureOne: for args (C) the frame binds XSymbol to C; an
        /// empty or longer list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // exp.cdr is read only after exp is known not to be Compound.nil, because || stops at
            // the first true operand.
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case three of RuleClosureTwo: applies the EwiLog value to the list of the
        /// UndeclaredConstantLog value, RuleTwoSymbolThree and RuleTwoCategory, forces all
        /// solutions of that call and drops them, then returns the IdKeyword value applied to the
        /// cached list (RuleTwoSymbolThree).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolThree).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            // The first call allocates and stores RuleTwoArgsThree; later calls from any
            // RuleClosureTwo reuse the same Compound.
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsThree != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsThree;
            else
            {
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolThree, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsThree = R5;
            }
            return R4.apply(R5, null, globals);
        }
        
        /// <summary>
        /// The frame holds a single entry under XSymbol. All eight match methods in the two classes
        /// bind under this same symbol, so each one stores its lone argument under the same name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses RuleTwoSymbolTwo both in the report list and as the only IdKeyword argument; the
        /// cache field is RuleTwoArgsTwo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolTwo).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsTwo != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsTwo;
            else
            {
                // One Compound cell: RuleTwoSymbolTwo followed by Compound.nil.
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolTwo, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsTwo = R5;
            }
            return R4.apply(R5, null, globals);
        }
        /// <summary>
        /// Returns either a Frame or theEmptyStream, both typed as Flowable; apply tells them apart
        /// only by comparing against theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The EwiLog call passes null as its exp, and its result matters only through
        /// forceAllSolutions; the returned value comes only from the IdKeyword call on
        /// (RuleTwoSymbolOne).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolOne).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            // RuleTwoArgsOne is null only until case one first runs; once it is stored, this
            // branch always takes the cached list.
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsOne != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsOne;
            else
            {
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolOne, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsOne = R5;
            }
            return R4.apply(R5, null, globals);
        }
        /// <summary>
        /// Match for case zero, using the same single-element shape rule; its outcome depends only
        /// on args.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return bindings;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case zero of RuleClosureTwo, with RuleTwoSymbolZero and RuleTwoArgsZero. The report
        /// through EwiLog is forced before IdKeyword is even looked up, so an exception while
        /// reporting stops the case before its result is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.EwiLog).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolZero).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoCategory).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound R5;
            if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsZero != null)
                R5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsZero;
            else
            {
                R5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoSymbolZero, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SerializableMarker.RuleTwoArgsZero = R5;
            }
            return R4.apply(R5, null, globals);
        }
        
        /// <summary>
        /// Case selector for RuleClosureTwo: the values 0 to 3 map to the Zero through Three pairs
        /// of Match and Apply methods.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid and passes env to ClosureAtom; globals is accepted but not stored.
        /// </summary>
        public RuleClosureTwo(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Same dispatch as RuleClosureOne.apply, using this class's cases. R3 starts as null and
        /// only a case arm sets it, so with an unknown closureid the fallback is skipped and null
        /// is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R4 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable R3 = null;
            // Each arm calls only its own Match and, on success, its own Apply; arms never fall
            // through, so a failed match in case 1 does not go on to try case 0.
            switch (closureid) {
                
                case 3:
                    R3 = MatchCaseThree(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The frame read through getHead is adjoined to this.env, not to any env
                        // of the caller, before ApplyCaseThree runs.
                        R4 = ApplyCaseThree(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
                
                case 2:
                    R3 = MatchCaseTwo(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        R4 = ApplyCaseTwo(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
                
                case 1:
                    R3 = MatchCaseOne(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        R4 = ApplyCaseOne(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
                
                case 0:
                    R3 = MatchCaseZero(args, this.env, globals);
                    if (R3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        R4 = ApplyCaseZero(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)R3.getHead()), globals);
                    }
                    break;
            }
            // Reached only when the selected case's match returned theEmptyStream; it does not run
            // after a successful Apply, even if that Apply itself returned theEmptyStream, because
            // only R3 is tested.
            if (R3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The CallXOperatorSymbol check comes before the SymbolAtom check, so this symbol
                // gives theEmptyStream rather than being returned.
                if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.SymbolCatalog.CallXOperatorSymbol)
                {
                    R4 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol atom is passed back as the result; an exp that is not a
                    // SymbolAtom goes on to the exception.
                    R4 = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // The value is an Apply result, a fallback value, or null when closureid selects no
            // case.
            return R4;
        }
        
        /// <summary>
        /// Returns a RuleClosureTwo with this closureid and the new env; globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq.RuleClosureTwo(this.closureid, env, null);
        }
    }
    #endregion

}
