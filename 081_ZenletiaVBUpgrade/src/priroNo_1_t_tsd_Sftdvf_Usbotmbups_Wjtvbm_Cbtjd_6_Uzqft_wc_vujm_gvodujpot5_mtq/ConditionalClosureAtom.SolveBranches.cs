/*
 * Evaluates a conditional closure through procedures looked up by symbol in the current
 * environment, and matches expressions against fixed shapes. SolveBranches tests one looked-up
 * value against Globals.FALSE. It then builds a nested argument list for one branch, or chains
 * further FALSE tests that end in RunSequence, ContinueWithRest or a direct call. Several branch
 * builders first run a procedure whose stream is forced and dropped, so it matters only for what
 * it does while running. The remaining methods check condition values, which throw when the value
 * is still symbolic. The matchers return the caller's frame, a further analysis stream, or
 * KStream.theEmptyStream when the shape does not fit.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    
    
    public partial class ConditionalClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Picks a branch and returns its stream of results; env supplies every procedure and value
        /// used, and globals is passed through to every apply call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs the procedure with an empty argument list and forces all of its solutions
            // before anything else is looked up; the result is discarded, so this call is kept
            // only for its effect and must stay ahead of the lookups below.
            env.lookupVariable(SymbolCatalog.m53008).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable j;
            // Only an exact Globals.FALSE head sends control to the else branch; every other head
            // takes this branch.
            if ((env.lookupVariable(SymbolCatalog.z151845).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(SymbolCatalog.z152261);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(SymbolCatalog.z149927);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = env.lookupVariable(SymbolCatalog.m49916);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound f;
                // Keywords.z152263 is filled lazily: the first call creates a one-element Compound
                // holding Keywords.m52262 and stores it, and later calls reuse that same object.
                if ((Keywords.z152263 != null)) f = Keywords.z152263; else {
                    f = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    Keywords.z152263 = f;
                }
                // Applies b to a single argument list whose elements are built inside out with
                // crossCons ending in Compound.nil. The first element is c applied to the list of
                // d and e's result; the remaining elements are further nested apply results that
                // use Keywords.z152139 as a literal element. Every apply passes null as its second
                // argument.
                j = b.apply(c.apply(d.crossCons(e.apply(f, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.z152871).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z152139)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // g is the result of calling the ApplySymbol procedure with a two-element list:
                // the value of z152811 and the result of calling m52076 with no arguments.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                // The receiver, the integer tag 21 and an array holding env and globals are handed
                // to GenericInternalFunction, which flatmap then runs over g's results.
                ConditionalClosureAtom h = this;
                int i = 21;
                object[] a = new object[] {
                        env,
                        globals};
                // A chain of FALSE tests picks one of four results. If the flatmap's head is
                // FALSE, z152889 is applied to a list built from z152811, m49676, m52286 and a
                // nested z149699 call. Otherwise, a non-FALSE head from m52222 applied to m49948
                // leads to RunSequence. If m52222 gives FALSE, z150271 is tested on m49948: FALSE
                // leads to ContinueWithRest, and any other head calls z152967 directly with the
                // same four arguments ContinueWithRest uses, but without its forced z152987 call.
                j = g.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(h, i, a)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z152889).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m52978).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : env.lookupVariable(SymbolCatalog.m52222).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? this.ContinueWithRest(env, globals) : env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : this.RunSequence(env, globals);
            }
            // j is assigned on every path above, so the single return covers both branches.
            return j;
        }
        
        /// <summary>
        /// Checks a condition value: a symbolic value cannot be decided here and throws, FALSE is
        /// replaced by a further stream, and any other value is returned unchanged as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A still-symbolic argument stops evaluation with UnknownErrorException instead of
            // being treated as true or false.
            if ((arg.symbolicP())) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // For FALSE, ApplySymbol is called on the list of z152811 and Keywords.SuccessFrame,
            // and the resulting stream is flatmapped through a GenericInternalFunction tagged 20
            // that captures env and globals.
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.SuccessFrame)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] {
                            env,
                            globals}));
            }
            else {
                // Any non-FALSE constant, whatever its value, is passed through as the result.
                return arg;
            }
        }
        
        /// <summary>
        /// Applies the same symbolic check as ReduceIfTrue, but never starts further evaluation:
        /// FALSE yields Globals.FALSE and every other constant yields itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NormalizeFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // This test leaves the result unchanged for either outcome, so the method's only real
            // effect is the exception for symbolic input.
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Builds the branch result used when the m52222 test in SolveBranches is not FALSE. It
        /// first forces a side-effect call, then applies the z152261 procedure to a nested argument
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.z152989).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.z152261);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(SymbolCatalog.z149927);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(SymbolCatalog.m49916);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound e;
            // Shares the lazily filled Keywords.z152297 list with RunAndBuildPair, so whichever
            // method runs first creates it, and both then pass the same object to d.
            if ((Keywords.z152297 != null)) e = Keywords.z152297; else {
                e = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                Keywords.z152297 = e;
            }
            // The outer list passed to a has two elements. The first is b applied to c and d's
            // result. The second is the m52848 result consed onto the z152781 result, the z149937
            // result and the m49928 result for z152871. RunAndBuildPair builds the same list with
            // one extra element, for m52870.
            return a.apply(b.apply(c.crossCons(d.apply(e, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m52848).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z152139)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152871).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Forces z152987 with no arguments for its effect, then returns z152967 applied to the
        /// four values m52286, m52276, z152255 and z152871, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.z152987).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            // The argument order here must match the direct z152967 call in SolveBranches, because
            // both lead to the same procedure with the same four looked-up values.
            return env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Succeeds only when the expression passes the functor check for m50148; the checked
        /// expression's tail then goes to MatchTypedPair, and anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check's return value overwrites exp, so the cast and cdr below act on what the
            // helper returned, not on the caller's original expression.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null) {
                return this.MatchTypedPair((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly two elements: the first must be Compound.nil and the second must pass
        /// the m50322 type check. On success it returns cframe unchanged as the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                if ((exp.car != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Steps past the nil element so that exp.car is the second element for the type
                // check.
                exp = exp.cdr;
                if ((!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.m50322, exp.car, env, globals)))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // No new bindings are made; the caller's frame itself is the successful match
                // result.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Follows the same steps as ReduceIfTrue, but its FALSE branch flatmaps with tag 18
        /// instead of 20; symbolic input throws and non-FALSE constants pass through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfTruthy(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // ApplySymbol is called on z152811 and Keywords.SuccessFrame, and the stream is
                // continued through the GenericInternalFunction tagged 18 with env and globals
                // captured.
                return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152811).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.SuccessFrame)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Repeats NormalizeFalse: it throws on a symbolic argument, maps FALSE to Globals.FALSE
        /// and returns every other constant as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NormalizeNonFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Matches RunSequence step for step, including the forced z152989 call and the shared
        /// Keywords.z152297 list. The one difference is an added m49928 application to m52870,
        /// placed just before the one for z152871.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndBuildPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.z152989).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolCatalog.z152261);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(SymbolCatalog.z149927);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(SymbolCatalog.m49916);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound e;
            if ((Keywords.z152297 != null)) e = Keywords.z152297; else {
                e = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                Keywords.z152297 = e;
            }
            // Order in the inner list matters: the m52848 result, the z152781 result, the z149937
            // result, then the m49928 results for m52870 and for z152871, ending in Compound.nil.
            return a.apply(b.apply(c.crossCons(d.apply(e, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m52848).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z152139)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52870).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152871).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Forces z152987 like ContinueWithRest, but passes five arguments to z152967, with m52870
        /// inserted between z152255 and z152871.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.z152987).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.z152967).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52870).crossCons(env.lookupVariable(SymbolCatalog.z152871).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Uses the same m50148 functor check as MatchExpression, but sends the checked
        /// expression's tail to EvaluateSequence instead of MatchTypedPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null) {
                return this.EvaluateSequence((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Walks the list one element at a time: the head is analysed by AnalyzeLambda, and each
        /// resulting solution is continued by the GenericInternalFunction tagged 17, which captures
        /// the unprocessed tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Capturing exp.cdr together with env and globals gives the continuation the rest
                // of the list, so for (a b c) the first step analyses a and hands (b c) onward.
                return this.AnalyzeLambda(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                // An empty list gives no solutions rather than a success, so an empty sequence
                // never matches.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list and hands its single element to AnalyzeDefinition with
        /// the same frame; for example (x) analyses x, while () and (x y) return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The caller's frame is forwarded unchanged, so any bindings come only from
                // AnalyzeDefinition's result stream.
                return this.AnalyzeDefinition(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
