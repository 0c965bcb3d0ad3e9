/*
 * Matches a term of the form (RubyObject type name element...) and rewrites it as a VbObjectForm
 * call, where the RubyObject elements are merged with the user-object injections found for the
 * component. Matching binds ObjectType, ObjectName and the trailing ObjectElements segment into a
 * Frame, and returns KStream.theEmptyStream when the term does not fit. ApplyGuard then evaluates
 * a guard in an environment adjoined with that frame, so the guard sees the fresh bindings, and
 * keeps the frame only if the guard passes. BuildVbObjectForm reads every value by symbol from the
 * environment, so ComponentName, ObjectType, ObjectName, ObjectElements and the variables named by
 * SymbolS1 and SymbolS2 must be bound before it runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    public partial class MatchClosure
        : ClosureAtom
    {
        /// <summary>
        /// Binds SymbolS2 to a segment running from exp to the end of the list and returns the
        /// extended frame as the match result.
        /// </summary>
        public Flowable BindSecondSegment (Compound exp , Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            return cframe.addBinding (new Binding (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolS2 , new SegmentAtom (exp , Compound.nil)));
        }

        /// <summary>
        /// Computes (EmptySegmentP (FindVbUserObjectInjections (GetComponentCompleteName
        /// ComponentName) ObjectName ObjectElements)) and inverts it. It returns TRUE only when the
        /// predicate's head is FALSE, so the guard passes when the found injections are not empty.
        /// </summary>
        public Flowable GuardFoundInjectionsNotEmpty (Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            // Every function here is looked up in env at call time, so the guard depends on the
            // environment binding all of them; only the head of the predicate's result is compared
            // with FALSE.
            if (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolEmptySegmentP).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolFindVbUserObjectInjections).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolGetComponentCompleteName).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolComponentName).crossCons (Compound.nil) , (Flowable) null , globals).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectName).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectElements).crossCons (Compound.nil))) , (Flowable) null , globals).crossCons (Compound.nil) , (Flowable) null , globals).getHead () != Globals.FALSE)
            {
                Flowable result;
                result = Globals.FALSE;
                return (result);
            }
            else
            {
                return Globals.TRUE;
            }
        }

        /// <summary>
        /// Entry point for matching; it delegates entirely to MatchRubyObject2.
        /// </summary>
        public Flowable Match (Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            return this.MatchRubyObject2 (exp , cframe , env , globals);
        }

        public Flowable MatchRubyObject2 (Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            // wfeFunctorCheckExpression yields null when the functor of exp is not RubyObject;
            // otherwise exp is reassigned to the checked compound, whose cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolRubyObject)) != null)
            {
                return this.MatchRubyObjectArguments2 (((Compound)exp).cdr , cframe , env , globals);
            }
            else
            {
                // The empty stream signals no match, and ApplyGuard passes it through unchanged.
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds arguments by position: the first to ObjectType, the second to ObjectName, the rest
        /// to ObjectElements. For (RubyObject T N a b) this gives T, N and the segment (a b); for
        /// (RubyObject T N) the segment is empty; (RubyObject T) fails.
        /// </summary>
        public Flowable MatchRubyObjectArguments2 (Compound exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            if (!(System.Object.ReferenceEquals (exp , Compound.nil)))
            {
                // addBinding returns the extended frame, so cframe must be reassigned for later
                // bindings to build on it.
                cframe = cframe.addBinding (new Binding (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectType , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // A missing name argument fails the whole match even though ObjectType was already
            // bound on the local frame, because that frame is discarded with the empty stream.
            if (!(System.Object.ReferenceEquals (exp , Compound.nil)))
            {
                cframe = cframe.addBinding (new Binding (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectName , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Whatever follows the two fixed arguments, possibly just nil, becomes the element
            // segment.
            return this.BindObjectElements2 (exp , exp , cframe , env , globals);
        }

        /// <summary>
        /// The segment runs from exp to Compound.nil, so it captures every remaining argument; the
        /// returned frame is the final match result.
        /// </summary>
        public Flowable BindObjectElements2 (Compound exp , Compound iseg , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            return cframe.addBinding (new Binding (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectElements , new SegmentAtom (exp , Compound.nil)));
        }

        /// <summary>
        /// Filters a match result through GuardHasInjections. An empty match stays empty. A
        /// single-valued guard result keeps matchresult unless it is FALSE. A guard result with
        /// several values is flatmapped with an internal function that carries matchresult.
        /// </summary>
        public Flowable ApplyGuard (Flowable matchresult , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            Flowable result;
            if (System.Object.ReferenceEquals (matchresult , KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            result = null;
            // adjoin layers the match frame onto env, so the guard's lookup of ComponentName and
            // its functions sees the bindings just made.
            result = this.GuardHasInjections (env.adjoin ((Frame)matchresult) , globals);
            if (System.Object.ReferenceEquals (result , KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else
                if (result.isSingletonStream ())
            {
                // Any single value other than FALSE counts as passing, and the frame, not the
                // guard value, becomes the result.
                if (!(System.Object.ReferenceEquals (result , Globals.FALSE)))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                // Selector 0 and the captured matchresult are passed to GenericInternalFunction,
                // which flatmap applies to each value of the guard stream.
                result = result.flatmap (new GenericInternalFunction (this , 0 , new object[]{matchresult}));
            }
            return (result);
        }

        /// <summary>
        /// Computes (NullP (GetVbUserObjectInjections (GetComponentCompleteName ComponentName)))
        /// and inverts it. It returns TRUE only when NullP's head is FALSE, meaning the component
        /// has injections.
        /// </summary>
        public Flowable GuardHasInjections (Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            if (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolNullP).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolGetVbUserObjectInjections).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolGetComponentCompleteName).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolComponentName).crossCons (Compound.nil) , (Flowable) null , globals).crossCons (Compound.nil) , (Flowable) null , globals).crossCons (Compound.nil) , (Flowable) null , globals).getHead () != Globals.FALSE)
            {
                Flowable result;
                result = Globals.FALSE;
                return (result);
            }
            else
            {
                return Globals.TRUE;
            }
        }

        /// <summary>
        /// Binds ComponentName to exp without any check; both guards and BuildVbObjectForm later
        /// read this binding through the environment.
        /// </summary>
        public Flowable BindComponentName2 (Sexp exp , Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            cframe = cframe.addBinding (new Binding (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolComponentName , exp));
            return cframe;
        }

        /// <summary>
        /// Builds (VbObjectForm ComponentName S1... (RubyObject ObjectType ObjectName merged...)
        /// S2...). Here merged is the result of MergeVbObjects on ObjectElements and on the
        /// injections found for the complete component name, ObjectName and ObjectElements.
        /// </summary>
        public Flowable BuildVbObjectForm (Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Globals globals)

        {
            // Single values are joined with crossCons, while the values of SymbolS1 and SymbolS2
            // and the MergeVbObjects result are joined with crossAppend, so their contents become
            // separate arguments instead of one nested list.
            return env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolVbObjectForm).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolComponentName).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolS1).crossAppend (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolRubyObject).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectType).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectName).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolMergeVbObjects).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectElements).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolFindVbUserObjectInjections).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolGetComponentCompleteName).apply (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolComponentName).crossCons (Compound.nil) , (Flowable) null , globals).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectName).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolObjectElements).crossCons (Compound.nil))) , (Flowable) null , globals).crossCons (Compound.nil)) , (Flowable) null , globals).crossAppend (Compound.nil))) , (Flowable) null , globals).crossCons (env.lookupVariable (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq.SymbolTableAtoms.SymbolS2).crossAppend (Compound.nil)))) , (Flowable) null , globals);
        }
    }
}
