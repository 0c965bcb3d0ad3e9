/*
 * Matches s-expression terms against fixed shapes and literals, and builds a replacement term from
 * the variables that matching bound. Each matcher takes an expression and a frame and returns
 * KStream.theEmptyStream on failure, or a frame or stream of frames carrying new bindings. Lists
 * are walked head first: the head's matcher runs, then flatmap hands each resulting frame to a
 * numbered GenericInternalFunction that holds the rest of the list, env and globals. Evaluate2
 * reads the term bound to SymbolC, tries the After literal before the Before literal, and builds a
 * Segment application whose shape depends on which literal matched.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
    
    
    public partial class LogicQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Produces one of three results from the head of SymbolC's value, the same symbol
        /// BindSecondArgument binds in a frame. After gives Segment over a DotMarker part and an
        /// ArrowRes-of-D part, with AfterUpper inside. Before gives the same shape with
        /// BeforeUpper. Neither gives Segment over the ArrowRes-of-D part alone. Every apply
        /// receives null as its second argument, together with the shared globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp term;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
            bool failed;
            // Only the head of SymbolC's value is tested against the two literals.
            term = env.lookupVariable(SymbolCatalog.SymbolC).getHead();
            // match starts as null and is reassigned on every branch before it is read.
            match = null;
            // Matching starts from PairFrame.nil, and a successful matcher returns that same
            // frame, so success adds no bindings. Failure is detected only by reference identity
            // with theEmptyStream.
            failed = ((object)(match = MatchLiteral(term, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (failed==false)
            {
                // match is PairFrame.nil at this point, so env is extended with the head of
                // PairFrame.nil, as in the other two branches.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // Read from the inside out: X wrapped in a one-element list goes to ArrowRes, and
                // the one-element list of AfterUpper goes to IdMarker. Those two results form the
                // two-element list passed to DotMarker. That result, followed by ArrowRes applied
                // to a one-element list of D, forms the two-element list passed to Segment.
                // PendingCompound102 is built only while it is still null and is then stored, so
                // later calls reuse the same compound.
                return (env.lookupVariable(SymbolCatalog.Segment)).apply(((env.lookupVariable(SymbolCatalog.DotMarker)).apply(((env.lookupVariable(SymbolCatalog.ArrowRes)).apply((env.lookupVariable(SymbolCatalog.SymbolX)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((env.lookupVariable(SymbolCatalog.IdMarker)).apply((VbRuntimeNames.PendingCompound102=(VbRuntimeNames.PendingCompound102==null ? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.AfterUpper)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbRuntimeNames.PendingCompound102)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((env.lookupVariable(SymbolCatalog.ArrowRes)).apply((env.lookupVariable(SymbolCatalog.SymbolD)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
            }
            else
            {
                // Reached only when the term is not equalp to After. It tests the Before literal,
                // again starting from the empty frame.
                failed = ((object)(match = MatchAlternateLiteral(term, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (failed==false)
                {
                    // As in the After branch, this adjoins the head of PairFrame.nil, which
                    // MatchAlternateLiteral handed back unchanged.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                    // This is the same nesting as the After branch, except that IdMarker receives
                    // the one-element list of BeforeUpper. That list is cached in
                    // PendingCompound101 the first time it is needed.
                    return (env.lookupVariable(SymbolCatalog.Segment)).apply(((env.lookupVariable(SymbolCatalog.DotMarker)).apply(((env.lookupVariable(SymbolCatalog.ArrowRes)).apply((env.lookupVariable(SymbolCatalog.SymbolX)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((env.lookupVariable(SymbolCatalog.IdMarker)).apply((VbRuntimeNames.PendingCompound101=(VbRuntimeNames.PendingCompound101==null ? new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.BeforeUpper)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbRuntimeNames.PendingCompound101)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((env.lookupVariable(SymbolCatalog.ArrowRes)).apply((env.lookupVariable(SymbolCatalog.SymbolD)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                }
                else
                {
                    // Neither literal matched. match is set to PairFrame.nil, so the adjoin below
                    // uses the same frame the matched branches use.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                    // The fallback leaves out the DotMarker part entirely. Segment receives a
                    // one-element list holding ArrowRes applied to a one-element list of D, so
                    // neither X nor a literal appears in the result.
                    return (env.lookupVariable(SymbolCatalog.Segment)).apply(((env.lookupVariable(SymbolCatalog.ArrowRes)).apply((env.lookupVariable(SymbolCatalog.SymbolD)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
                }
            }
        }
        
        /// <summary>
        /// Succeeds only when expr is equalp to VbRuntimeNames.Before, and then returns the given
        /// frame unchanged. env and globals are not used. No binding is made, so the result serves
        /// Evaluate2 only as a match or no-match signal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool matched;
            matched = expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.Before)));
            if (matched==false)
            {
                // Failure is the shared empty stream, which callers recognize by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Applies the same test as MatchAlternateLiteral, but against VbRuntimeNames.After.
        /// Evaluate2 calls this matcher first, so a term equalp to both literals would produce the
        /// After result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool matched;
            matched = expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbRuntimeNames.After)));
            if (matched==false)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Success hands back cframe itself, with no bindings added; in Evaluate2 that frame is
            // PairFrame.nil.
            return cframe;
        }
        
        /// <summary>
        /// Accepts an expression that passes the CallType check, then matches the elements after
        /// its first element as an argument list. Any expression the check rejects yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned to the check's result. A non-null result is cast to Compound, so
            // on success the check must return a Compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.CallType)))) != null)
            {
                // cdr drops the first element, so ExpandArgumentList sees only what follows it. A
                // compound with nothing after its first element fails there, because
                // ExpandArgumentList rejects nil.
                return ExpandArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Matches the first element with z1234385 and, for each frame that yields, continues with
        /// the rest of the list through continuation 46. An empty list is a failure rather than a
        /// trivial success, so at least one element is required.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reference comparison with Compound.nil marks the end of the list.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // cframe is not among the captured values. The continuation gets each frame from
                // the head match through flatmap, along with the remaining elements, env and
                // globals.
                return (z1234385(exp.car, cframe, env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[] {
                            exp.cdr,
                            env,
                            globals}))));
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list and matches that element with ApplyFunctorA. For
        /// example, (p) goes on, while () and (p q) both return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first test rejects the empty list, and the second rejects lists with more than
            // one element.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return ApplyFunctorA(exp.car, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Accepts an expression that passes the ParamListType check and matches the elements after
        /// its first element with ExpandArgumentsB.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.ParamListType)))) != null)
            {
                // As in ApplyFirstFunctor, a non-null check result must be a Compound for this
                // cast to hold.
                return ExpandArgumentsB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Matches the elements in order, ApplyFunctorH on the head and continuation 45 for the
        /// rest. A nil list fails here, as in every expander in this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (ApplyFunctorH(exp.car, cframe, env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[] {
                            exp.cdr,
                            env,
                            globals}))));
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Walks a list with ApplyFunctorF on the head and continuation 44 for the remaining
        /// elements. A nil list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (ApplyFunctorF(exp.car, cframe, env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new object[] {
                            exp.cdr,
                            env,
                            globals}))));
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// One-element guard in front of ApplyFunctorD; a list of any other length returns the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return ApplyFunctorD(exp.car, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Applies the OptParamMarker check, then runs ExpandArgumentsD on the remaining elements.
        /// ApplyFunctorF and ApplyFunctorH apply the same check but route to different expanders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.OptParamMarker)))) != null)
            {
                return ExpandArgumentsD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Matches the head through ApplyFunctorE and the rest through continuation 43. A nil list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentsD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (ApplyFunctorE(exp.car, cframe, env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] {
                            exp.cdr,
                            env,
                            globals}))));
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Binds SymbolD to the single element of a one-element list. Evaluate2 looks up the same
        /// symbol when it builds the ArrowRes part of every result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // addBinding returns the frame to use, and cframe is reassigned to it. The element
                // itself is cast to Flowable and stored; its shape is not checked here.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolD, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Applies the IdType check, then passes the elements after the first to
        /// BindSecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.IdType)))) != null)
            {
                return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Binds SymbolC to the single element of a one-element list. SymbolC is the variable whose
        /// head Evaluate2 tests against the After and Before literals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The new frame returned by addBinding is the success value. Any bindings already
                // in cframe are kept alongside this one.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolC, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Applies the OptParamMarker check, then hands the elements after the first to
        /// ExpandArgumentsF.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.OptParamMarker)))) != null)
            {
                return ExpandArgumentsF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Matches the head with ApplyFunctorG and the rest through continuation 42. A nil list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentsF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (ApplyFunctorG(exp.car, cframe, env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] {
                            exp.cdr,
                            env,
                            globals}))));
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Binds SymbolB to the only element of a one-element list; an empty list or a longer one
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolB, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Applies the IdType check, then calls BindArgumentFourth. A passing expression with
        /// exactly one element after its first therefore binds SymbolA.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.IdType)))) != null)
            {
                return BindArgumentFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Binds SymbolA to the single element of a one-element list; any other length yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Applies the OptParamMarker check, then passes the elements after the first to
        /// ScanSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.OptParamMarker)))) != null)
            {
                return ScanSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        
        /// <summary>
        /// Starts the scan with both the current position and the segment start at the first
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Consumes the longest run of leading elements that ScanTerm accepts with a single result
        /// each. It records that run as a SegmentAtom bound to IsByVal and hands the first rejected
        /// element to ExpandTail. Two frames are kept. frame carries ScanTerm results from one
        /// element to the next. cframe is the caller's frame plus only the IsByVal binding, and it
        /// is what ExpandTail receives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
            bool failed;
            match = null;
            // frame starts as the caller's frame, without the IsByVal binding added below.
            frame = cframe;
            // The segment runs from iseg up to exp. It is bound before the loop, and the loop then
            // calls setEnd on this same segment object as elements are consumed.
            segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsByVal, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
            // Example: for (t1 t2 u), where ScanTerm accepts t1 and t2 with one frame each and
            // rejects u, the segment ends at (u) and ExpandTail matches u. If every element is
            // accepted, exp reaches nil and the scan fails.
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // ScanTerm receives frame, which after the first step carries the bindings from
                // the previously accepted element.
                failed = ((object)(match = ScanTerm(exp.car, frame, env, globals))) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (failed==false)
                {
                    // exp advances before the singleton test, so both the continuation below and
                    // setEnd see the position after the accepted element.
                    exp = exp.cdr;
                    // One result frame keeps the scan inside this loop. Any other result is handed
                    // off to continuation 41.
                    failed = (match.isSingletonStream() == false);
                    if (failed==false)
                    {
                        frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
                    }
                    else
                    {
                        // Continuation 41 resumes from the next element for each frame in match,
                        // and iseg is passed along so the segment start is preserved. On this path
                        // the return comes before setEnd, so the segment end is not moved for this
                        // element.
                        return (match).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}))));
                    }
                }
                else
                {
                    // The first rejected element stops the scan. The segment is whatever was
                    // consumed so far, empty if the first element was rejected, and matching
                    // continues from the rejected element.
                    return ExpandTail(exp, cframe, env, globals);
                }
                // Runs after each accepted singleton element, so the segment ends just before the
                // next unconsumed element.
                segment.setEnd(exp);
            }
            // Reached when the list ran out. ExpandTail then receives nil and returns the empty
            // stream.
            return ExpandTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes each element test to z1234391 with the frame the scan loop supplies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return z1234391(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head with m234394 and the rest through continuation 40. ScanSegmentLoop
        /// calls it starting at the first element its scan rejected, so reaching nil, with
        /// everything consumed, is a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (m234394(exp.car, cframe, env, globals)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[] {
                            exp.cdr,
                            env,
                            globals}))));
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
    }
}
