namespace Zenletia.VBUpgrade.PatternMatching3
{
    /// <summary>
    /// Serializable closure whose behaviour is fixed at construction by closureid. The environment
    /// it matches and builds against is the env passed to the ClosureAtom base, read through the
    /// inherited env member in apply and in the build labels of call.
    /// </summary>
    [System.Serializable()]
    public class UpDownPropertyRules : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs: 0 adds BackColor, 1 resets BackColor, 2 replaces the
        /// border style, 3 resets the border style. Any other value matches no case in apply, which
        /// leaves block and result null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and env are stored, env through the base constructor.
        /// </summary>
        public UpDownPropertyRules(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the selected rule on args. Each Match method returns theEmptyStream on failure or a
        /// stream of frames on success. When exp is not Callxoperator, only the head frame is
        /// adjoined and built, so one rewrite is produced. When exp is Callxoperator, every frame
        /// is flatmapped through the build label (4, 10, 16 or 22), so each frame yields a rewrite.
        /// On failure, Callxoperator gets an empty stream, a SymbolAtom exp is returned unchanged,
        /// and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable block = null;
            switch (closureid)
            {
                // Rule 0 matches declarations that carry no BackColor property at all.
                case 0:
                    block = MatchAddBackColor(args, env, globals);
                    // Failure is detected by comparing with theEmptyStream, the value every
                    // failing path in this class returns.
                    if (block != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Outside Callxoperator mode only the first match is used; any further
                        // frames in block are never built.
                        if (exp != ParserSymbols.Callxoperator)
                        {
                            // Adjoining the head frame to env exposes the Type, Name and
                            // Properties bindings to the lookups in BuildAddBackColor.
                            result = BuildAddBackColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)block.getHead()), globals);
                        }
                        else
                        {
                            // Label 4 in call adjoins and builds for each element of block, so
                            // each match contributes a rewrite to the flatmapped stream.
                            result = block.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 1 matches a BackColor property whose value is not ColorBlueText; label 10
                // is its per-frame build in Callxoperator mode.
                case 1:
                    block = MatchResetBackColor(args, env, globals);
                    if (block != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.Callxoperator)
                        {
                            // The head frame supplies Type, Name, S0, S1 and DefValue1 to
                            // BuildResetBackColor.
                            result = BuildResetBackColor(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)block.getHead()), globals);
                        }
                        else
                        {
                            result = block.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 2 matches a property headed by BorderStyleName whose value is not Integer1;
                // label 16 is its per-frame build.
                case 2:
                    block = MatchReplaceBorderStyle(args, env, globals);
                    if (block != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.Callxoperator)
                        {
                            result = BuildReplaceBorderStyle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)block.getHead()), globals);
                        }
                        else
                        {
                            result = block.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 3 matches a property headed by BorderStyleAtName whose value is not
                // Integer1; label 22 is its per-frame build.
                case 3:
                    block = MatchResetBorderStyle(args, env, globals);
                    if (block != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.Callxoperator)
                        {
                            result = BuildResetBorderStyle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)block.getHead()), globals);
                        }
                        else
                        {
                            result = block.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Only a failed match reaches these returns; a successful one falls through to return
            // result.
            if (block == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Callxoperator is tested before the SymbolAtom case, so it yields the empty
                // stream whatever its type.
                if (exp == ParserSymbols.Callxoperator) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) return exp;
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }
        /// <summary>
        /// Copies keep the rule selection but bind the new environment; globals is passed as null,
        /// and the constructor does not store it anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new UpDownPropertyRules(closureid, env, null); }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. label picks the step, state holds the values captured when the
        /// step was scheduled, and arg is the stream element being continued, normally a frame. An
        /// unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                // Label 0 is scheduled by AddBackColorTypeDotArgs. state is {remaining type
                // arguments, env, globals}, and arg is the frame left after the library id
                // matched, so the control id is checked next.
                case 0:
                    result = AddBackColorControl((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 1 comes from AddBackColorType. state[0] is the whole type expression,
                // which is bound to Type once the dotted form has matched.
                case 1:
                    result = AddBackColorBindType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 2 comes from AddBackColorProperties when a property test yields more than
                // one frame. state is {rest of the list, segment start, env, globals}, and the
                // scan resumes with arg as the frame to keep.
                case 2:
                    result = AddBackColorProperties((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Label 3 comes from MatchAddBackColor. state[0] is the argument list after the
                // type, whose first element becomes Name.
                case 3:
                    result = AddBackColorRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 4 is the per-frame build for rule 0. The adjoined environment passes
                // through the static InternalFunction.addjoinresult before BuildAddBackColor reads
                // it, so that field holds the environment of the most recent build.
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildAddBackColor(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 5 to 10 follow the same pattern for rule 1: 5 checks the control id, 6
                // binds Type, 7 binds the tail after a matched property, 8 resumes the scan, 9
                // binds Name, and 10 builds.
                case 5:
                    result = ResetBackColorControl((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 6 binds Type to state[0], the full type expression.
                case 6:
                    result = ResetBackColorBindType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 7 comes from ResetBackColorPropertyAt. state[0] is the list after the
                // matched property, which ResetBackColorTail binds as S1.
                case 7:
                    result = ResetBackColorTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Label 8 is a promise, not a flatmap step, so arg is ignored. The frame comes
                // from state[2], the frame before S0 was bound, and the scan restarts one element
                // past state[0], the position that just matched. This is how later BackColor
                // properties yield further alternatives.
                case 8:
                    result = ResetBackColorProperties(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                // Label 9 comes from MatchResetBackColor. It binds Name to the first argument
                // after the type and then scans the rest.
                case 9:
                    result = ResetBackColorRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Per-frame build for rule 1; it shares the static addjoinresult field with labels
                // 4, 16 and 22.
                case 10:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildResetBackColor(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 11 to 16 repeat the rule 1 layout for rule 2: 11 checks the control id,
                // 12 binds Type, 13 binds the tail, 14 resumes the scan, 15 binds Name, and 16
                // builds.
                case 11:
                    result = ReplaceBorderStyleControl((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 12:
                    result = ReplaceBorderStyleBindType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 13:
                    result = ReplaceBorderStyleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // As with label 8, the promise resumes from state[0].cdr with the saved frame
                // state[2], so each matching border-style property becomes its own alternative.
                case 14:
                    result = ReplaceBorderStyleProperties(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 15:
                    result = ReplaceBorderStyleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 16:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildReplaceBorderStyle(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Labels 17 to 22 follow the same layout for rule 3.
                case 17:
                    result = ResetBorderStyleControl((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 18:
                    result = ResetBorderStyleBindType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 19:
                    result = ResetBorderStyleTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Resumed scan for rule 3. state is {matched position, segment start, frame before
                // S0, env, globals}.
                case 20:
                    result = ResetBorderStyleProperties(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 21:
                    result = ResetBorderStyleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 22:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = BuildResetBorderStyle(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Starts rule 0 from an empty PairFrame. The first argument must be the type expression;
        /// once it matches, label 3 continues with the remaining arguments. An empty argument list
        /// fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddBackColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return AddBackColorType(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the dotted type form first. Label 1 then binds the original exp, not its
        /// arguments, as Type, so the build emits the type exactly as written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddBackColorTypeDot(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp has the TypeDotMarker functor. A
        /// non-null result is used as a Compound whose cdr holds the functor's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
            {
                return AddBackColorTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first dotted argument is the library id, and label 0 then requires exactly one more
        /// argument, the control id. For TypeDotMarker(IdMarker MSComCtl2Name, IdMarker UpDownName)
        /// both checks pass and the frame comes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return AddBackColorLibraryId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only an IdMarker term and passes its argument list on to the name check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorLibraryId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return AddBackColorLibraryName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The id must hold exactly one element equal to MSComCtl2Name; a nil list, a second
        /// element or another atom all fail. On success the unchanged frame is returned as the
        /// match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorLibraryName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.MSComCtl2Name))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The remaining type arguments must be exactly one term, so a third dotted part makes the
        /// type fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorControl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return AddBackColorControlId(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies the same IdMarker unwrapping as the library id, here to the control part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorControlId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return AddBackColorControlName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the single element UpDownName. The frame is passed on unchanged because the
        /// type parts bind nothing themselves.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorControlName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.UpDownName))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Adds the Type binding to the frame that survived the type checks. The value returned by
        /// addBinding is what flows on, so the binding exists only in that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorBindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
            return cframe;
        }
        /// <summary>
        /// Needs at least one argument after the type. The first is bound as Name and everything
        /// after it is the property list; with only the type present the rule fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return AddBackColorProperties(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when no property is a BackColor VbProp. Properties is bound to a
        /// SegmentAtom that starts at iseg and whose end moves with the scan, so when the loop
        /// reaches nil the segment covers the full list. Example: for [A, B] with neither a
        /// BackColor property, Properties ends up spanning A and B.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable restrn = null;
            // keep is the frame without the Properties binding. It is what the per-element test
            // receives and what a resumed scan starts from.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame keep = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the seg object itself, so the setEnd calls below still change what
            // Properties covers after it has been bound.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Properties, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty result means the element is not a BackColor property and the scan
                // may continue.
                if ((restrn = AddBackColorNotBackColor(exp.car, keep, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result is folded into keep and the loop continues. Several results
                    // hand the rest of the scan to label 2, once per result frame.
                    if (restrn.isSingletonStream())
                    {
                        keep = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)restrn.getHead();
                    }
                    else
                    {
                        return restrn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                }
                else return AddBackColorEnd(exp, cframe, env, globals);
                // Moving the end after each accepted element keeps the segment equal to the prefix
                // scanned so far.
                seg.setEnd(exp);
            }
            // Reached only when exp is nil, so AddBackColorEnd returns cframe here, the frame that
            // carries Properties.
            return AddBackColorEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negates the BackColor test: it returns the frame when the element is not a BackColor
        /// property and the empty stream when it is. The scan in AddBackColorProperties therefore
        /// stops at the first BackColor it meets.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorNotBackColor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (AddBackColorBackColorProperty(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Ends the property scan, and only a fully consumed (nil) list yields the frame. When a
        /// BackColor property stopped the scan, the list is non-nil here and rule 0 fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Elements that are not VbProp terms never count as BackColor properties.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorBackColorProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
            {
                return AddBackColorBackColorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A VbProp counts as BackColor when its argument list has exactly three items and the
        /// first equals BackColorName; the other two items are not inspected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBackColorBackColorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3 && exp.car.equalp(SexpressionAtomTable.BackColorName))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rewrites a matched declaration as VbObjectActivex applied to Type, Name, the Properties
        /// elements and a new VbProp built from (BackColorName ColorBlueText FALSE). Type, Name,
        /// Properties, VbObjectActivex and VbProp are all looked up in env. For Properties [A, B],
        /// the built list is Type, Name, A, B, then the result of applying VbProp to those three
        /// items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAddBackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound backColorArgs;
            // The argument list is built on the first call and stored in the shared
            // SexpressionAtomTable.UnsetCompound31. Later calls, and any other reader of that
            // field, reuse the same Compound instance.
            if (SexpressionAtomTable.UnsetCompound31 != null) backColorArgs = SexpressionAtomTable.UnsetCompound31;
            else
            {
                backColorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.BackColorName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.ColorBlueText, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                SexpressionAtomTable.UnsetCompound31 = backColorArgs;
            }
            // Read from the inside out: VbProp's result is consed onto nil, appended after the
            // Properties segment, and then Name and Type are consed in front. Both apply calls
            // pass null as their second argument.
            return env.lookupVariable(ParserSymbols.VbObjectActivex).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Properties).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(backColorArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Entry point of rule 1, with the same type and Name matching as rule 0. Its property scan
        /// searches for a BackColor value to reset rather than requiring its absence; label 9
        /// receives the arguments after the type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResetBackColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBackColorType(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the whole type expression as Type through label 6 once the dotted form matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResetBackColorTypeDot(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Rejects any first argument that is not a TypeDotMarker term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
            {
                return ResetBackColorTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the library id, then label 5 checks that exactly one control id remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBackColorLibraryId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Unwraps the IdMarker around the library name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorLibraryId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return ResetBackColorLibraryName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one element equal to MSComCtl2Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorLibraryName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.MSComCtl2Name))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A type with more than two dotted parts fails here, because the remainder must be a
        /// one-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorControl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBackColorControlId(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Unwraps the IdMarker around the control name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorControlId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return ResetBackColorControlName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts the single element UpDownName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorControlName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.UpDownName))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Type is bound to the original expression so BuildResetBackColor can emit it unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorBindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
            return cframe;
        }
        /// <summary>
        /// Binds Name to the first argument after the type and scans the rest; with nothing after
        /// the type the rule fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return ResetBackColorProperties(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Enumerates every position whose property is a BackColor VbProp with a value other than
        /// ColorBlueText. S0 holds the properties before the match and S1, bound later, the ones
        /// after. The first match is returned interleaved with a label 8 promise that restarts the
        /// scan just past it. Example: [P, (VbProp BackColorName v d), Q] with v not ColorBlueText
        /// gives S0 = [P], Bkcolor = v, DefValue1 = d and S1 = [Q].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // keep is the frame before S0 is bound. The promise restarts from it, so each resumed
            // scan binds a fresh S0.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame keep = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable restrn = null;
            // iseg stays the start of the property list on every resumed scan, so S0 always runs
            // from the first property up to the current match.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The test uses cframe, which already holds S0, so the frames it yields carry S0
                // along with the property bindings.
                if ((restrn = ResetBackColorPropertyAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The current match comes first and the rest of the scan is deferred to the
                    // promise. The end of seg stays at the matched position because this call
                    // returns here.
                    return restrn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, keep, env, globals }));
                }
                // Skipping a non-matching element extends S0 to include it.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream; a list with no resettable
            // BackColor property makes rule 1 fail.
            return ResetBackColorPropertyAt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the property at the head of exp and, on success, binds the rest of the list as S1
        /// via label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorPropertyAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBackColorProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds S1 for the elements after the matched property.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResetBackColorBindTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The segment runs from exp to nil, so S1 is everything after the match; for a match at
        /// the last position, S1 is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorBindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Only VbProp terms can be reset.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
            {
                return ResetBackColorPropertyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a three-item VbProp argument list headed by BackColorName whose second item is
        /// not ColorBlueText. It binds Bkcolor to that value and DefValue1 to the third item. A
        /// property already rewritten by BuildResetBackColor has ColorBlueText as its value and so
        /// does not match again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorPropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3 && exp.car.equalp(SexpressionAtomTable.BackColorName))
            {
                exp = exp.cdr;
                // The value check is inverted: a ColorBlueText value returns the frame, and here
                // that means the property is left unmatched.
                if (ResetBackColorValue(exp.car, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Bkcolor, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefValue1, exp.car));
                    return cframe;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Compares with ColorBlueText using equalp. The frame result is only compared with
        /// theEmptyStream, never used as a source of bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBackColorValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(SexpressionAtomTable.ColorBlueText)) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rebuilds the declaration as VbObjectActivex applied to Type, Name, the S0 elements,
        /// VbProp applied to (BackColorName ColorBlueText DefValue1), then the S1 elements. Only
        /// the value changes; the property keeps its position in the list and its third item. For
        /// the example above, [P, (VbProp BackColorName v d), Q] becomes P, the VbProp result for
        /// (BackColorName ColorBlueText d), Q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResetBackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.VbObjectActivex).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.BackColorName.crossCons(SexpressionAtomTable.ColorBlueText.crossCons(env.lookupVariable(ParserSymbols.DefValue1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Rule 2 entry point, with the same shape as MatchResetBackColor; label 15 continues with
        /// Name and the property scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceBorderStyle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ReplaceBorderStyleType(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 12 binds the complete type expression as Type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ReplaceBorderStyleTypeDot(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Fails unless the first argument is a TypeDotMarker term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
            {
                return ReplaceBorderStyleTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the library id first, then label 11 checks the single control id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ReplaceBorderStyleLibraryId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// IdMarker unwrap for the library name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleLibraryId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return ReplaceBorderStyleLibraryName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts the single element MSComCtl2Name only.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleLibraryName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.MSComCtl2Name))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one control id must remain after the library id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleControl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ReplaceBorderStyleControlId(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// IdMarker unwrap for the control name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleControlId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return ReplaceBorderStyleControlName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts the single element UpDownName only.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleControlName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.UpDownName))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds Type on the frame that passed the type checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleBindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
            return cframe;
        }
        /// <summary>
        /// The first argument after the type becomes Name, and a missing name fails the rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return ReplaceBorderStyleProperties(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same lazy enumeration as ResetBackColorProperties, with label 14 resuming after each
        /// match. Each alternative binds S0, Borderstyle, DefValue1 and S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved so label 14 can restart without the S0 binding made below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame keep = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable restrn = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S0 is bound to the mutable segment, whose end tracks the scan until a match returns.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A hit ends this call; the promise carries the matched position and the unchanged
                // segment start.
                if ((restrn = ReplaceBorderStylePropertyAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return restrn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iseg, keep, env, globals }));
                }
                // A skipped element becomes part of S0.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // With exp at nil this yields the empty stream, so a list without a matching property
            // produces no alternative.
            return ReplaceBorderStylePropertyAt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the head property and, via label 13, binds the rest of the list as S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStylePropertyAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ReplaceBorderStyleProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for label 13; the list after the matched property becomes S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ReplaceBorderStyleBindTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S1 covers exp through the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleBindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Non-VbProp elements never match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
            {
                return ReplaceBorderStylePropertyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts three-item VbProp arguments headed by BorderStyleName whose value is not
        /// Integer1, binding Borderstyle to the value and DefValue1 to the third item.
        /// BuildReplaceBorderStyle writes the property under BorderStyleAtName, so the head changes
        /// as well as the value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStylePropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3 && exp.car.equalp(SexpressionAtomTable.BorderStyleName))
            {
                exp = exp.cdr;
                // Inverted test: a value equal to Integer1 leaves this property unmatched.
                if (ReplaceBorderStyleValue(exp.car, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Borderstyle, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefValue1, exp.car));
                    return cframe;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// equalp comparison against Integer1; the frame result only signals equality.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceBorderStyleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(SexpressionAtomTable.Integer1)) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Emits VbObjectActivex over Type, Name, S0, VbProp applied to (BorderStyleAtName Integer1
        /// DefValue1), and S1. Example: [P, (VbProp BorderStyleName v d)] with v not Integer1 gives
        /// P followed by the VbProp result for (BorderStyleAtName Integer1 d), with S1 empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildReplaceBorderStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.VbObjectActivex).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.BorderStyleAtName.crossCons(SexpressionAtomTable.Integer1.crossCons(env.lookupVariable(ParserSymbols.DefValue1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Rule 3 entry point, matching the same type and Name as the other rules; label 21
        /// continues the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResetBorderStyle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBorderStyleType(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 18 binds Type to the full type expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResetBorderStyleTypeDot(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// TypeDotMarker check on the first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
            {
                return ResetBorderStyleTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the library id, then label 17 checks the control id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBorderStyleLibraryId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// IdMarker unwrap for the library name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleLibraryId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return ResetBorderStyleLibraryName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts MSComCtl2Name as the only element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleLibraryName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.MSComCtl2Name))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one control id must remain, no more.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleControl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBorderStyleControlId(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// IdMarker unwrap for the control name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleControlId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
            {
                return ResetBorderStyleControlName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts UpDownName as the only element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleControlName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.UpDownName))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Adds the Type binding to the surviving frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleBindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
            return cframe;
        }
        /// <summary>
        /// Name is the argument after the type, and the remaining arguments are scanned as
        /// properties.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return ResetBorderStyleProperties(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Lazily enumerates properties headed by BorderStyleAtName whose value is not Integer1;
        /// label 20 resumes the scan one element past each match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame without S0, used by the label 20 promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame keep = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable restrn = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Binding the segment before the loop lets the setEnd calls below keep S0 equal to the
            // skipped prefix.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first hit is returned with the rest of the search deferred.
                if ((restrn = ResetBorderStylePropertyAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return restrn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] { exp, iseg, keep, env, globals }));
                }
                // Advances past a non-matching element and grows S0 to include it.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Empty result once the list is exhausted.
            return ResetBorderStylePropertyAt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the head property, then label 19 binds the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStylePropertyAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResetBorderStyleProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Label 19 entry; the list after the match becomes S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResetBorderStyleBindTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S1 spans the elements after the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleBindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Only VbProp elements are considered.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
            {
                return ResetBorderStylePropertyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Three-item VbProp arguments headed by BorderStyleAtName with a value other than Integer1
        /// match, binding Borderstyle and DefValue1. BuildResetBorderStyle writes Integer1 under
        /// the same head, so its output does not match this rule again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStylePropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3 && exp.car.equalp(SexpressionAtomTable.BorderStyleAtName))
            {
                exp = exp.cdr;
                // Inverted test: an Integer1 value leaves the property unmatched.
                if (ResetBorderStyleValue(exp.car, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Borderstyle, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefValue1, exp.car));
                    return cframe;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// equalp comparison against Integer1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetBorderStyleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(SexpressionAtomTable.Integer1)) return cframe;
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same layout as BuildReplaceBorderStyle: Type and Name, then S0, the VbProp result for
        /// (BorderStyleAtName Integer1 DefValue1), and S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResetBorderStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.VbObjectActivex).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.BorderStyleAtName.crossCons(SexpressionAtomTable.Integer1.crossCons(env.lookupVariable(ParserSymbols.DefValue1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
    }
}
