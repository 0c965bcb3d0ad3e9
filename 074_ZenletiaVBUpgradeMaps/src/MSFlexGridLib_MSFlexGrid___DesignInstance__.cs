/*
 * Implements a one-argument closure that binds its argument, computes a list of items from
 * functions looked up in its environment, and returns the result of applying z1813 to that list's
 * elements. apply checks the argument count through matchArguments, extends the captured
 * environment with the argument bound to m766, defines z1767, and builds the list z1771 from eight
 * computed items passed through m736. It then runs five checks, each handed to an
 * ifinternalfunction that calls back into ifmethod with a pair of labels; the even label appends
 * one more item to z1771, the odd label just yields TRUE. z1767 and z1771 must exist in newenv
 * before those callbacks run, since ifmethod reads both from the environment it receives.
 * One-element argument lists are cached lazily in fields of xxxxx and shared by every call.
 */
#region
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
#endregion
namespace Zenletia.VBUpgrade.Maps
{

	/// <summary>
	/// Marked serializable so the closure, including the environment held by the ClosureAtom base,
	/// can be serialized with the rest of the runtime state.
	/// </summary>
	[System.Serializable]
	public class MSFlexGridLib_MSFlexGrid___DesignInstance__:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        
        
        
        /// <summary>
        /// Keeps the defining environment in the base class; apply later adjoins the argument frame
        /// onto that environment rather than onto the caller's.
        /// </summary>
        public MSFlexGridLib_MSFlexGrid___DesignInstance__(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
}

/// <summary>
/// Evaluates the closure body for one call and returns the last expression's value; intermediate
/// results matter only through the variables defined or set on newenv.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Still null when passed to matchArguments, which never reads its env parameter, so
            // the frame can be built before the new environment exists.
            Environment newenv = null;
            Flowable pairs = matchArguments(args, newenv, globals);
            // matchArguments signals any argument count other than one with the empty stream, so
            // both a zero-argument and a two-argument call end up throwing here.
            if (pairs == KStream.theEmptyStream) { 
                throw new System.Exception("Map out the language");
            }
            // The frame produced by matchArguments is read back with getHead and adjoined to the
            // closure's own env, giving a scope where m766 names the single argument.
            newenv = env.adjoin((Frame) (object) pairs.getHead());
            // z1767 is the result of m768 applied to two values: z1769 called with no arguments,
            // and m770 called with the argument bound to m766; later items all reuse this z1767.
            newenv.defineVariable(xxxx.z1767, newenv.lookupVariable(xxxx.m768).apply(newenv.lookupVariable(xxxx.z1769).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(newenv.lookupVariable(xxxx.m770).apply(newenv.lookupVariable(xxxx.m766).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
            // The following locals stage the parts of one large definition of z1771 so each nested
            // call is built in a fixed order before the final m736 call at the end of the list.
            Environment __call__0 = newenv;
            SymbolAtom __call__1 = xxxx.z1771;
            Flowable __call__2 = newenv.lookupVariable(xxxx.m736);
            Flowable __call__3 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__4 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__5 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__6 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__7;
            // Builds a one-element list around a constant only on first use and stores it back in
            // xxxxx.z1775, so later calls pass the same list object to z1773 instead of allocating
            // a new one; the same pattern repeats for each cached list below.
            if ((object) xxxxx.z1775 != null)
                __call__7 = (Compound) xxxxx.z1775;
            else
            {
                __call__7 = new Compound((Sexp) xxxxx.m774, (Compound) Compound.nil);
                xxxxx.z1775 = __call__7;
            }
            // First item, step one: m768 applied to z1767 and to z1773 of the cached list, giving
            // the value that m772 combines next.
            Flowable __call__8 = __call__4.apply(__call__5.crossCons(__call__6.apply(__call__7, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__9 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__10;
            if ((object) xxxxx.z1777 != null)
                __call__10 = (Compound) xxxxx.z1777;
            else
            {
                __call__10 = new Compound((Sexp) xxxxx.m776, (Compound) Compound.nil);
                xxxxx.z1777 = __call__10;
            }
            // First item, step two: m772 applied to the step-one value and to z1773 of a second
            // cached list; unlike the items that follow, its second argument is computed, not a
            // boolean.
            Flowable __call__11 = __call__3.apply(__call__8.crossCons(__call__9.apply(__call__10, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__12 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__13 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__14 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__15 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__16;
            if ((object) xxxxx.z1779 != null)
                __call__16 = (Compound) xxxxx.z1779;
            else
            {
                __call__16 = new Compound((Sexp) xxxxx.m778, (Compound) Compound.nil);
                xxxxx.z1779 = __call__16;
            }
            // Items two to six share one shape: m772 applied to m768(z1767, z1773(list)) and
            // FALSE, differing only in which cached list feeds z1773.
            Flowable __call__17 = __call__12.apply(__call__13.apply(__call__14.crossCons(__call__15.apply(__call__16, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__18 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__19 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__20 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__21 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__22;
            if ((object) xxxxx.z1781 != null)
                __call__22 = (Compound) xxxxx.z1781;
            else
            {
                __call__22 = new Compound((Sexp) xxxxx.m780, (Compound) Compound.nil);
                xxxxx.z1781 = __call__22;
            }
            // Same shape as the previous item with the list cached in z1781; still paired with
            // FALSE.
            Flowable __call__23 = __call__18.apply(__call__19.apply(__call__20.crossCons(__call__21.apply(__call__22, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__24 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__25 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__26 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__27 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__28;
            if ((object) xxxxx.z1783 != null)
                __call__28 = (Compound) xxxxx.z1783;
            else
            {
                __call__28 = new Compound((Sexp) xxxxx.m782, (Compound) Compound.nil);
                xxxxx.z1783 = __call__28;
            }
            Flowable __call__29 = __call__24.apply(__call__25.apply(__call__26.crossCons(__call__27.apply(__call__28, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__30 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__31 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__32 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__33 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__34;
            if ((object) xxxxx.z1785 != null)
                __call__34 = (Compound) xxxxx.z1785;
            else
            {
                __call__34 = new Compound((Sexp) xxxxx.m784, (Compound) Compound.nil);
                xxxxx.z1785 = __call__34;
            }
            Flowable __call__35 = __call__30.apply(__call__31.apply(__call__32.crossCons(__call__33.apply(__call__34, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__36 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__37 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__38 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__39 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__40;
            if ((object) xxxxx.z1787 != null)
                __call__40 = (Compound) xxxxx.z1787;
            else
            {
                __call__40 = new Compound((Sexp) xxxxx.m786, (Compound) Compound.nil);
                xxxxx.z1787 = __call__40;
            }
            Flowable __call__41 = __call__36.apply(__call__37.apply(__call__38.crossCons(__call__39.apply(__call__40, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.FALSE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__42 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__43 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__44 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__45 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__46;
            if ((object) xxxxx.z1789 != null)
                __call__46 = (Compound) xxxxx.z1789;
            else
            {
                __call__46 = new Compound((Sexp) xxxxx.m788, (Compound) Compound.nil);
                xxxxx.z1789 = __call__46;
            }
            // Item seven keeps the same shape but pairs the m768 result with TRUE instead of
            // FALSE, as does the eighth item built inline below.
            Flowable __call__47 = __call__42.apply(__call__43.apply(__call__44.crossCons(__call__45.apply(__call__46, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable __call__48 = newenv.lookupVariable(xxxx.m772);
            Flowable __call__49 = newenv.lookupVariable(xxxx.m768);
            Flowable __call__50 = newenv.lookupVariable(xxxx.z1767);
            Flowable __call__51 = newenv.lookupVariable(xxxx.z1773);
            Compound __call__52;
            if ((object) xxxxx.z1791 != null)
                __call__52 = (Compound) xxxxx.z1791;
            else
            {
                __call__52 = new Compound((Sexp) xxxxx.m790, (Compound) Compound.nil);
                xxxxx.z1791 = __call__52;
            }
            // Conses the eight items in order into one proper list and passes it as the sole
            // argument to m736; the result becomes z1771 in newenv, the list that the ifmethod
            // branches later extend.
            __call__0.defineVariable(__call__1, __call__2.apply(__call__11.crossCons(__call__17.crossCons(__call__23.crossCons(__call__29.crossCons(__call__35.crossCons(__call__41.crossCons(__call__47.crossCons(__call__48.apply(__call__49.apply(__call__50.crossCons(__call__51.apply(__call__52, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)))))))), (Flowable) null, globals));
            // Each of these five lines applies z1795 to m796(argument, constant) and flatmaps the
            // result into an ifinternalfunction carrying two labels; the returned stream is
            // discarded, so the only lasting effect is whatever the chosen ifmethod case does to
            // newenv. Here the labels are 10 and 9.
            newenv.lookupVariable(xxxx.z1795).apply(newenv.lookupVariable(xxxx.m796).apply(newenv.lookupVariable(xxxx.m766).crossCons(((Sexp) xxxxx.m792).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(10, 9, (Ifable)this, newenv, globals));
            // Same check with constant m800; ifmethod labels 12 and 11.
            newenv.lookupVariable(xxxx.z1795).apply(newenv.lookupVariable(xxxx.m796).apply(newenv.lookupVariable(xxxx.m766).crossCons(((Sexp) xxxxx.m800).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(12, 11, (Ifable)this, newenv, globals));
            // Same check with constant m804; ifmethod labels 14 and 13.
            newenv.lookupVariable(xxxx.z1795).apply(newenv.lookupVariable(xxxx.m796).apply(newenv.lookupVariable(xxxx.m766).crossCons(((Sexp) xxxxx.m804).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(14, 13, (Ifable)this, newenv, globals));
            // Same check with constant z1807; ifmethod labels 16 and 15.
            newenv.lookupVariable(xxxx.z1795).apply(newenv.lookupVariable(xxxx.m796).apply(newenv.lookupVariable(xxxx.m766).crossCons(((Sexp) xxxxx.z1807).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(16, 15, (Ifable)this, newenv, globals));
            // Same check with constant m808; ifmethod labels 18 and 17.
            newenv.lookupVariable(xxxx.z1795).apply(newenv.lookupVariable(xxxx.m796).apply(newenv.lookupVariable(xxxx.m766).crossCons(((Sexp) xxxxx.m808).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(18, 17, (Ifable)this, newenv, globals));
            // m810 holds z1811 applied to the argument; defined only after the five checks have
            // run.
            newenv.defineVariable(xxxx.m810, newenv.lookupVariable(xxxx.z1811).apply(newenv.lookupVariable(xxxx.m766).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
            // Calls m812 with m810 and TRUE for its effect; the return value is not kept.
            newenv.lookupVariable(xxxx.m812).apply(newenv.lookupVariable(xxxx.m810).crossCons(((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            // Appending z1771 onto the empty list turns its elements into the argument list, so
            // z1813 receives the built items as separate arguments, not one list argument.
            return newenv.lookupVariable(xxxx.z1813).apply(newenv.lookupVariable(xxxx.z1771).crossAppend((Flowable) Compound.nil), (Flowable) null, globals);
        }public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // Starts from the empty PairFrame and adds at most one binding.
            Frame pairs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // Accepts exactly one argument: the list must be non-empty and its tail empty. For (x)
            // this branch runs; for () the first test fails and for (x y) the second does.
            if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil) { 
                
                
                // Binds the single argument to the symbol m766; apply and every ifmethod case read
                // the argument back through that symbol.
                pairs = pairs.addBinding(new Binding(xxxx.m766, (Flowable) exp.car));
                return pairs;
            } else { 
                
                // Returning the shared empty stream rather than throwing leaves the error to
                // apply, which tests for this exact instance by reference.
                return KStream.theEmptyStream;
            }
        
}public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Returned for any label outside 9 to 18, so an unexpected label yields null instead
            // of throwing.
            Flowable NULLFLOW = null;
            // Labels come in pairs set by the flatmap calls in apply: odd labels 9, 11, 13, 15 and
            // 17 only return TRUE; even labels 10 to 18 append one item to z1771 and return
            // whatever setVariable returns.
            switch (label){case 17:
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                
                
            // Paired with label 17: rebinds z1771 to m736 applied to z1771 with one item appended,
            // namely m772(m768(z1767, z1773(list)), z1803), where the list wraps m808 and is
            // cached in z1809.
            case 18:
                Environment __call__0 = env;
                SymbolAtom __call__1 = xxxx.z1771;
                Flowable __call__2 = env.lookupVariable(xxxx.m736);
                Flowable __call__3 = env.lookupVariable(xxxx.z1771);
                Flowable __call__4 = env.lookupVariable(xxxx.m772);
                Flowable __call__5 = env.lookupVariable(xxxx.m768);
                Flowable __call__6 = env.lookupVariable(xxxx.z1767);
                Flowable __call__7 = env.lookupVariable(xxxx.z1773);
                Compound __call__8;
                if ((object) xxxxx.z1809 != null)
                    __call__8 = (Compound) xxxxx.z1809;
                else
                {
                    __call__8 = new Compound((Sexp) xxxxx.m808, (Compound) Compound.nil);
                    xxxxx.z1809 = __call__8;
                }
                // setVariable, not defineVariable, because z1771 was already defined by apply in
                // this environment; the update goes into that existing binding.
                return __call__0.setVariable(__call__1, __call__2.apply(__call__3.crossAppend(__call__4.apply(__call__5.apply(__call__6.crossCons(__call__7.apply(__call__8, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) xxxxx.z1803).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
                
                
            case 15:
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                
                
            // Paired with label 15: same append as label 18, but the cached list wraps z1805 in
            // m806 and the second m772 argument is z1799.
            case 16:
                Environment __call__9 = env;
                SymbolAtom __call__10 = xxxx.z1771;
                Flowable __call__11 = env.lookupVariable(xxxx.m736);
                Flowable __call__12 = env.lookupVariable(xxxx.z1771);
                Flowable __call__13 = env.lookupVariable(xxxx.m772);
                Flowable __call__14 = env.lookupVariable(xxxx.m768);
                Flowable __call__15 = env.lookupVariable(xxxx.z1767);
                Flowable __call__16 = env.lookupVariable(xxxx.z1773);
                Compound __call__17;
                if ((object) xxxxx.m806 != null)
                    __call__17 = (Compound) xxxxx.m806;
                else
                {
                    __call__17 = new Compound((Sexp) xxxxx.z1805, (Compound) Compound.nil);
                    xxxxx.m806 = __call__17;
                }
                return __call__9.setVariable(__call__10, __call__11.apply(__call__12.crossAppend(__call__13.apply(__call__14.apply(__call__15.crossCons(__call__16.apply(__call__17, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) xxxxx.z1799).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
                
                
            case 13:
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                
                
            // Paired with label 13: the cached list wraps z1801 in m802 and the second m772
            // argument is z1803, as in label 18.
            case 14:
                Environment __call__18 = env;
                SymbolAtom __call__19 = xxxx.z1771;
                Flowable __call__20 = env.lookupVariable(xxxx.m736);
                Flowable __call__21 = env.lookupVariable(xxxx.z1771);
                Flowable __call__22 = env.lookupVariable(xxxx.m772);
                Flowable __call__23 = env.lookupVariable(xxxx.m768);
                Flowable __call__24 = env.lookupVariable(xxxx.z1767);
                Flowable __call__25 = env.lookupVariable(xxxx.z1773);
                Compound __call__26;
                if ((object) xxxxx.m802 != null)
                    __call__26 = (Compound) xxxxx.m802;
                else
                {
                    __call__26 = new Compound((Sexp) xxxxx.z1801, (Compound) Compound.nil);
                    xxxxx.m802 = __call__26;
                }
                return __call__18.setVariable(__call__19, __call__20.apply(__call__21.crossAppend(__call__22.apply(__call__23.apply(__call__24.crossCons(__call__25.apply(__call__26, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) xxxxx.z1803).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
                
                
            case 11:
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                
                
            // Paired with label 11: the cached list wraps z1797 in m798 and the second m772
            // argument is z1799, as in label 16.
            case 12:
                Environment __call__27 = env;
                SymbolAtom __call__28 = xxxx.z1771;
                Flowable __call__29 = env.lookupVariable(xxxx.m736);
                Flowable __call__30 = env.lookupVariable(xxxx.z1771);
                Flowable __call__31 = env.lookupVariable(xxxx.m772);
                Flowable __call__32 = env.lookupVariable(xxxx.m768);
                Flowable __call__33 = env.lookupVariable(xxxx.z1767);
                Flowable __call__34 = env.lookupVariable(xxxx.z1773);
                Compound __call__35;
                if ((object) xxxxx.m798 != null)
                    __call__35 = (Compound) xxxxx.m798;
                else
                {
                    __call__35 = new Compound((Sexp) xxxxx.z1797, (Compound) Compound.nil);
                    xxxxx.m798 = __call__35;
                }
                return __call__27.setVariable(__call__28, __call__29.apply(__call__30.crossAppend(__call__31.apply(__call__32.apply(__call__33.crossCons(__call__34.apply(__call__35, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) xxxxx.z1799).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
                
                
            case 9:
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                
                
            // Paired with label 9: unlike labels 12 to 18, the appended item has the same shape as
            // the first item built in apply, with m772's second argument computed by z1773 rather
            // than taken from a constant.
            case 10:
                Environment __call__36 = env;
                SymbolAtom __call__37 = xxxx.z1771;
                Flowable __call__38 = env.lookupVariable(xxxx.m736);
                Flowable __call__39 = env.lookupVariable(xxxx.z1771);
                Flowable __call__40 = env.lookupVariable(xxxx.m772);
                Flowable __call__41 = env.lookupVariable(xxxx.m768);
                Flowable __call__42 = env.lookupVariable(xxxx.z1767);
                Flowable __call__43 = env.lookupVariable(xxxx.z1773);
                Compound __call__44;
                if ((object) xxxxx.z1793 != null)
                    __call__44 = (Compound) xxxxx.z1793;
                else
                {
                    // Wraps m792, the same constant that the matching check in apply passed to
                    // m796, and caches the list in z1793.
                    __call__44 = new Compound((Sexp) xxxxx.m792, (Compound) Compound.nil);
                    xxxxx.z1793 = __call__44;
                }
                // First step of the appended item: m768 applied to z1767 and to z1773 of the list
                // cached in z1793.
                Flowable __call__45 = __call__41.apply(__call__42.crossCons(__call__43.apply(__call__44, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                Flowable __call__46 = env.lookupVariable(xxxx.z1773);
                Compound __call__47;
                if ((object) xxxxx.m794 != null)
                    __call__47 = (Compound) xxxxx.m794;
                else
                {
                    __call__47 = new Compound((Sexp) xxxxx.z1409, (Compound) Compound.nil);
                    xxxxx.m794 = __call__47;
                }
                // Appends m772(step-one value, z1773(list wrapping z1409)) to z1771, runs the
                // result through m736 and stores it back in z1771.
                return __call__36.setVariable(__call__37, __call__38.apply(__call__39.crossAppend(__call__40.apply(__call__45.crossCons(__call__46.apply(__call__47, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
                
                }
            // Reached only when label matches no case; every listed case returns before this line.
            return NULLFLOW;
}

}

}
