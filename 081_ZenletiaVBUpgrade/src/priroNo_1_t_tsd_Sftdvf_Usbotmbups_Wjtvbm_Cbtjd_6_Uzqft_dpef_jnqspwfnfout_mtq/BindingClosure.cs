/*
 * Implements a closure whose behaviour is picked by an integer id fixed when it is built, with
 * apply dispatching on that id to one of four bind/apply method pairs. Each pair first checks that
 * the argument list holds exactly one element and binds it to SymbolCatalog.X in a fresh frame.
 * Then, in the closure's environment extended by that frame, it looks up SymbolCatalog.ColonId and
 * applies it to a one-element list holding one of the VbNameMappings text values. The four pairs
 * differ only in that text value and the static PendingCompound field used to cache the list. When
 * the argument count is wrong, apply falls back on its exp argument: CallxOperator gives the empty
 * stream, another SymbolAtom is returned as is, and anything else throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{

    [System.Serializable()]
    public class BindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Returns a one-binding frame when exp is a list of exactly one element, and
        /// KStream.theEmptyStream otherwise. apply tests that result by reference, so the empty
        /// stream is the only failure signal. env and globals are not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from the empty PairFrame means the returned frame holds just the single
            // binding added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is not nil and its cdr is nil. For example, (a) passes, () fails
            // the nil test, and (a b) fails because its cdr is (b).
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The car is cast to Flowable and bound to SymbolCatalog.X as it stands; nothing
                // in this method evaluates it.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))));
                return frame;
            }
            else
            {
                // Empty lists and lists of two or more elements both end here, so apply cannot
                // tell the two cases apart.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// env is the environment that apply built by adjoining the frame from BindFirstArgument.
        /// The exp argument of the inner call is always null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Applies whatever ColonId names in env to the list (ProcessWindowMaximizedText). The
            // list is built on the first call and stored in the static
            // VbNameMappings.PendingCompound59, so later calls from any closure with id 3 pass
            // that same list object.
            return (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.ColonId)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound59 == null) ? (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound59 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.ProcessWindowMaximizedText)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound59))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }

        /// <summary>
        /// Same check and binding as BindFirstArgument; apply uses this one for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same as ApplyCachedArguments, but the list holds ProcessWindowMinimizedText and is
        /// cached in PendingCompound60.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArguments2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.ColonId)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound60 == null) ? (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound60 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.ProcessWindowMinimizedText)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound60))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }

        /// <summary>
        /// Same check and binding as BindFirstArgument; apply uses this one for closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same as ApplyCachedArguments, but the list holds ProcessWindowNormalText and is cached
        /// in PendingCompound61.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArguments3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.ColonId)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound61 == null) ? (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound61 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.ProcessWindowNormalText)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound61))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }

        /// <summary>
        /// Same check and binding as BindFirstArgument; apply uses this one for closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same as ApplyCachedArguments, but the list holds ProcessWindowHiddenText and is cached
        /// in PendingCompound62.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArguments4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.ColonId)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound62 == null) ? (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound62 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.ProcessWindowHiddenText)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.VbNameMappings.PendingCompound62))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
        }

        /// <summary>
        /// Picks the pair that apply runs. Ids 3, 2, 1 and 0 select the Maximized, Minimized,
        /// Normal and Hidden texts in that order. The field is public and writable, so changing it
        /// after construction changes what later apply calls do.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Only cid is kept here, and env is handed to the
        /// ClosureAtom base.
        /// </summary>
        public BindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// args is the argument list that gets checked and bound. exp is consulted only when that
        /// check fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Stays null when closureid is outside 0 to 3. In that case no case runs and bindings
            // also stays null, which is not the empty stream, so the fallback is skipped and null
            // is returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool condition;
            switch (closureid)
            {
                case 3:
                    bindings = BindFirstArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, env, globals);
                    // Reference comparison: only the exact theEmptyStream instance returned by the
                    // bind method counts as failure.
                    condition = ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!condition)
                    {
                        // The head of the bindings is cast to Frame and adjoined to the closure's
                        // env. The result is the environment in which ApplyCachedArguments looks
                        // up ColonId.
                        result = ApplyCachedArguments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindings).getHead())), globals);
                    }
                    break;
                // Id 2 runs the ProcessWindowMinimizedText pair.
                case 2:
                    bindings = BindFirstArgument2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, env, globals);
                    condition = ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!condition)
                    {
                        result = ApplyCachedArguments2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindings).getHead())), globals);
                    }
                    break;
                // Id 1 runs the ProcessWindowNormalText pair.
                case 1:
                    bindings = BindFirstArgument3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, env, globals);
                    condition = ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!condition)
                    {
                        result = ApplyCachedArguments3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindings).getHead())), globals);
                    }
                    break;
                // Id 0 runs the ProcessWindowHiddenText pair.
                case 0:
                    bindings = BindFirstArgument4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, env, globals);
                    condition = ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!condition)
                    {
                        result = ApplyCachedArguments4(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)bindings).getHead())), globals);
                    }
                    break;
            }
            // The fallback below runs only when the bind step returned the empty stream. For
            // example, calling with args () or (a b) lands here whatever the id.
            condition = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition)
            {
                // exp is compared by reference to SymbolCatalog.CallxOperator, so an equal but
                // distinct object does not match.
                condition = !((object)exp == (object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.CallxOperator);
                if (!condition)
                {
                    // A wrong argument count with exp being CallxOperator gives the empty stream
                    // rather than an exception.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol atom is handed back unchanged as the result.
                    condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition)
                    {
                        result = exp;
                    }
                    else
                    {
                        // An exp that is neither CallxOperator nor a SymbolAtom ends the call with
                        // OutOfTheLanguageException, which carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // The result is one of four things: the value from the ColonId call, the empty stream,
            // exp itself, or null for an id outside 0 to 3.
            return result;
        }

        /// <summary>
        /// Only closureid carries over, and the new closure runs against the env given here.
        /// Passing null for globals has no effect because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.BindingClosure(closureid, env, null);
        }

    }

}
