/*
 * Four special forms of an s-expression language, chosen by closureid, each match their argument
 * list against a fixed pattern, bind the matched parts in a fresh frame and then evaluate a body
 * in the closure's environment extended by that frame. apply runs the matcher for the chosen form;
 * a matcher returns either a Frame or the shared empty stream for a failed match. Where a step may
 * yield several results, the code goes on through flatmap with a GenericInternalFunction that
 * calls back into call with a numeric label and an object[] of saved values, so the casts under
 * each label must match the array built where that label is used. When exp is CallXOperator every
 * matching frame is evaluated and a failed match yields the empty stream; otherwise only the first
 * frame is used, and a failed match returns exp if it is a symbol or throws
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    /// <summary>
    /// A closure atom whose behaviour is fixed by closureid instead of by a stored body; getcopy
    /// rebinds the same form to another environment.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Picks the form in apply: 0 binds one name, 1 binds two arguments, 2 splits a string
        /// argument and 3 checks a segment argument.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is stored here; env goes to the base class and globals is not kept, which is
        /// why getcopy can pass null for it.
        /// </summary>
        public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Continuation entry reached from GenericInternalFunction during flatmap: label names the
        /// step to resume, state holds the values saved when that function was built, and arg is
        /// one element of the stream being mapped.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pvalue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (label)
            {
                // Per-frame version of the closureid 3 body: the head frame of arg is adjoined to
                // this closure's environment and EmptyResult is evaluated there; state is {
                // globals }.
                case 5:
                    // The extended environment goes through the static
                    // InternalFunction.addjoinresult field, which every call on labels 4 and 5
                    // overwrites, and is read back on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retval = this.EmptyResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Per-frame version of the closureid 2 body, built the same way as label 5 but
                // running ApplyDefinitionRules; state is { globals }.
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retval = this.ApplyDefinitionRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Third stage of EvaluateSequence: arg is a frame that passed the label 2 test and
                // state is { remaining arguments, environment, globals }, so the one remaining
                // argument is bound as Dims.
                case 3:
                    retval = this.BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Second stage of EvaluateSequence: arg is a frame holding ProjectName and
                // RestArrayName, state is { environment, globals }, and the frame is kept only if
                // ApplyCrossJoin, run in the environment extended by that frame, does not give
                // FALSE.
                case 2:
                    pvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    pvalue = this.ApplyCrossJoin(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    // A test that produces no result drops this frame.
                    if ((object.ReferenceEquals(pvalue, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == true))
                    {
                        retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // A single result that is not the FALSE object keeps the frame itself,
                        // returned at once; FALSE drops it.
                        if ((pvalue.isSingletonStream() == true))
                        {
                            if ((object.ReferenceEquals(pvalue, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false))
                            {
                                return arg;
                            }
                            else
                            {
                                retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                        else
                        {
                            // With several results, each one is checked by label 1, and the frame
                            // arg is passed along as state.
                            retval = pvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                        arg}));
                        }
                    }
                    break;
                // Filter step for label 2: state is { frame }, arg is one test result, and the
                // frame is passed on for any result that is not the very FALSE object, otherwise
                // nothing is produced.
                case 1:
                    if ((object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false))
                    {
                        retval = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Resumes ExpandSegment for one of several frames: state is { unscanned
                // characters, start of the characters, environment, globals } and arg is the frame
                // to continue with.
                case 0:
                    retval = this.ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            return retval;
        }
        /// <summary>
        /// args is the unevaluated argument list. Each case first builds cframe with its matcher,
        /// and its body runs only when cframe is not the empty stream; the check after the switch
        /// handles a failed match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (this.closureid)
            {
                // closureid 3: ArrayName plus a checked segment argument; the body yields
                // Compound.nil through EmptyResult.
                case 3:
                    cframe = this.EvaluateSingleBinding(args, this.env, globals);
                    if ((object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframe) == false))
                    {
                        // Outside CallXOperator mode only the head frame of cframe is used.
                        if ((object.ReferenceEquals(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.CallXOperator) == false))
                        {
                            retval = this.EmptyResult(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                        }
                        else
                        {
                            // In CallXOperator mode every frame is processed through label 5, with
                            // { globals } as state.
                            retval = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // closureid 2: a string argument split at its first DotChar plus one more argument
                // bound as Dims; the body calls ApplyDefinitionRules, through label 4 for every
                // frame in CallXOperator mode.
                case 2:
                    cframe = this.EvaluateSequence(args, this.env, globals);
                    if ((object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframe) == false))
                    {
                        if ((object.ReferenceEquals(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.CallXOperator) == false))
                        {
                            retval = this.ApplyDefinitionRules(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                        }
                        else
                        {
                            retval = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // closureid 1: exactly two arguments bound as ArrayName and Dims, then
                // ApplyLetRules on the first frame; this form has no CallXOperator branch.
                case 1:
                    cframe = this.BindPairArguments(args, this.env, globals);
                    if ((object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframe) == false))
                    {
                        retval = this.ApplyLetRules(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    break;
                // closureid 0: exactly one argument bound as SymbolX, then SetVariableValue on the
                // first frame.
                case 0:
                    cframe = this.BindSingleName(args, this.env, globals);
                    if ((object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframe) == false))
                    {
                        retval = this.SetVariableValue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    break;
            }
            // Failed match: in CallXOperator mode the result is no values; otherwise a symbol exp
            // is returned unchanged and any other exp is rejected. This test looks at cframe, not
            // retval, so a matched body that yields the empty stream is returned as it is.
            if ((object.ReferenceEquals(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream, cframe) == true))
            {
                if ((object.ReferenceEquals(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.CallXOperator) == true))
                {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom == true))
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Makes a closure of the same form over a different environment; globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SpecialFormClosure4(this.closureid, env, null);
        }
        /// <summary>
        /// Matches an argument list of exactly two items: the first is bound as ArrayName without
        /// evaluation, and the second must pass EvaluateSegmentArgument, whose frame is returned.
        /// An empty list or a list of any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((System.Object)(exp) != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ArrayName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((System.Object)(exp) != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)(exp.cdr) == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.EvaluateSegmentArgument(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second argument must be a SegmentAtom; its segment value is passed on as a list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom == true))
            {
                return this.EvaluateSingleton(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The segment must hold exactly one element: a segment of one list passes, while an empty
        /// segment or one of two elements fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((System.Object)(exp) != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)(exp.cdr) == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.EvaluateWrappedBody(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression checks exp against the DimList functor; a non-null answer
        /// replaces exp, and the cdr of that compound goes to ExtractFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWrappedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.DimList)))) != null))
            {
                return this.ExtractFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when that cdr is a one-element list equal under equalp to
        /// TyperConstants.OneInteger; the frame is returned unchanged, so nothing from the segment
        /// is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((System.Object)(exp) != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)(exp.cdr) == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.TyperConstants.OneInteger)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of the closureid 3 form: it ignores both parameters and always returns
        /// Compound.nil, which call and apply hand back as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Matcher for closureid 2, built as a chain of two flatmaps, so every frame from the
        /// string split goes first through the label 2 test and then through label 3, which binds
        /// the remaining argument. An empty list gives the empty stream; with a single item, label
        /// 3 fails on the empty remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false))
            {
                // The two object[] arrays must keep the order that labels 2 and 3 read back: {
                // env, globals } and { exp.cdr, env, globals }.
                return this.EvaluateElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                env,
                                globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Dims to the only remaining argument; zero, two or more remaining arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((System.Object)(exp) != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)(exp.cdr) == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.Dims, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up IsEqual, StringKeyword, ProjectName and ProjectNameGlobal in env, which must
        /// already include the frame from the string split. It calls IsEqual with two arguments:
        /// StringKeyword applied to the ProjectName value appended onto an empty list, and the
        /// value of ProjectNameGlobal. null is passed as the second parameter of each apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.IsEqual).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.StringKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ProjectName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ProjectNameGlobal).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// The first argument of closureid 2 is handed to EvaluateStringAtom as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateStringAtom(exp, cframe, env, globals);
        }
        /// <summary>
        /// A StringAtom is turned into its list of characters; any other atom or compound fails the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom == true))
            {
                return this.EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with both the scan position and the segment start at the first
        /// character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ExpandSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans characters from exp up to the first one equal to DotChar; everything from iseg up
        /// to that point is bound as ProjectName, and the rest is matched by BuildSegmentBody. For
        /// characters a, b, DotChar, c, ProjectName covers a b and RestArrayName covers c; for a, b
        /// with no DotChar the scan reaches the end and the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pvalue = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // newEnv is the frame the per-character test runs in; the ProjectName binding below is
            // added to cframe only, and cframe is what BuildSegmentBody extends.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newEnv = cframe;
            // The segment starts empty, with start and end both at exp, and is bound before the
            // loop; setEnd later moves its end in place, so the binding sees its final extent.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ProjectName, seg));
            while ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false))
            {
                // CheckNotEmpty gives back newEnv for a character that is not DotChar and the
                // empty stream for DotChar.
                pvalue = this.CheckNotEmpty(exp.car, newEnv, env, globals);
                if ((object.ReferenceEquals(pvalue, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false))
                {
                    exp = exp.cdr;
                    if ((pvalue.isSingletonStream() == true))
                    {
                        newEnv = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(pvalue.getHead()));
                    }
                    else
                    {
                        // If the test ever gives several frames, the scan resumes from the next
                        // character for each of them through label 0.
                        return pvalue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                }
                else
                {
                    // A DotChar stops the scan with exp still pointing at it, which
                    // BuildSegmentBody requires.
                    return this.BuildSegmentBody(exp, cframe, env, globals);
                }
                // Extends the ProjectName segment to cover the character just passed.
                seg.setEnd(exp);
            }
            // Reached only when no DotChar was found, so exp is nil here and BuildSegmentBody
            // returns the empty stream.
            return this.BuildSegmentBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchKeyword: a DotChar match becomes a failure, and any other character passes
        /// with cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object.ReferenceEquals(this.MatchKeyword(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Requires the remaining characters to start with DotChar, drops that character and binds
        /// what follows as RestArrayName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((System.Object)(exp) != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.TyperConstants.DotChar)))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestArrayName to a segment running from exp to the end of the list, which is empty
        /// when DotChar was the last character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.RestArrayName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Succeeds with cframe only when exp equals DotChar under equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.TyperConstants.DotChar))) == false))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Body of closureid 2: calls the function bound to AddDimensionUsage with two arguments,
        /// StringKeyword applied to the RestArrayName characters and the value of Dims, all looked
        /// up in env, which must include the matched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefinitionRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.AddDimensionUsage).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.StringKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.RestArrayName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.Dims).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Body of closureid 0: calls HashTableCopy on the value of SymbolX and stores the result
        /// in InnerCollectionsTypes through env.setVariable, returning what setVariable returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetVariableValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.InnerCollectionsTypes, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.HashTableCopy).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
        }
        /// <summary>
        /// Matcher for closureid 1: the list must have Length 2; ArrayName takes the first item and
        /// Dims the second, both unevaluated.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ArrayName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.Dims, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closureid 1: calls PutHash with three arguments: StringAppend of
        /// ProjectNameGlobal, DotString and ArrayName, then the value of ArrayDimensionUsage, then
        /// Dims.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLetRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.PutHash).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.StringAppend).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ProjectNameGlobal).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.TyperConstants.DotString)).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ArrayName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.ArrayDimensionUsage).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.Dims).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Matcher for closureid 0: exactly one argument, bound as SymbolX; an empty list or one of
        /// more items fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((System.Object)(exp) != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)(exp.cdr) == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.SymbolX, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
