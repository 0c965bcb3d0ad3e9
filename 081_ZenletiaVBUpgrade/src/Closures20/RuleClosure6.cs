/*
 * Implements four pattern-matching rules over argument lists, and closureid chooses which one
 * apply runs. Each rule passes the arguments through a chain of match methods. A method returns
 * KStream.theEmptyStream for no match, or a Frame or stream of frames holding bindings. Later
 * steps are deferred by wrapping this closure, an integer label and a captured state array in a
 * GenericInternalFunction (for flatmap) or a GenericPromise (for interleave), and call resumes the
 * chain by dispatching on that label. A matching frame is adjoined to the closure's env, and the
 * rule body then looks up and applies values such as ToRes, GetDefaultValue or ForceType from that
 * environment.
 */
namespace Zenletia.VBUpgrade.Closures20 {
    /// <summary>
    /// A serializable closure whose behaviour depends only on closureid and on the environment
    /// given to the base constructor. Each instance is also the target of every deferred step it
    /// creates, so the labels handled in call must stay in step with the labels and state arrays
    /// packed by the match methods.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Resumes a deferred step. label picks the step, and state holds the values captured when
        /// it was created, in the order the creating method packed them. Labels 13, 10, 7 and 2
        /// finish a rule by extending env with a matched frame. Labels 12, 11, 8, 5 and 1 continue
        /// a match with the frame passed in arg. Labels 9, 6 and 0 restart a segment search one
        /// position later. Labels 4 and 3 supply further alternatives for a single operand.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (label) {
                case 13:
                    // The head of arg is taken as the matched frame and adjoined to this closure's
                    // env. The extended environment passes through the static
                    // InternalFunction.addjoinresult field, which every closure shares, on its way
                    // to the rule body. state[0] is the Globals captured by apply for rule 3.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =
                        env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    ret = RunNilApplication(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 12:
                    // Rule 3 after its first element matched. state holds the rest of the argument
                    // list, env and globals as packed by ProcessSequence, and that remaining list
                    // must be exactly one element long for the rule to go on.
                    ret = ProcessSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),
                                    ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),
                                    ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 11:
                    // Rule 3's last element passed the AmpNothing check. state[0] is the element
                    // as it was before the check, so Expression is bound to the whole element.
                    ret = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
                                    ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 10:
                    // Same two steps as label 13, feeding rule 2's body, RunExecutingAndApply.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =
                        env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    ret = RunExecutingAndApply(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 9:
                    // Resumes rule 2's segment search. state[0] is the position of the last
                    // success, so its cdr starts the next attempt. state[2] is the frame saved
                    // before TypeSrcOpt was bound, so the retry starts from the bindings it had
                    // before that segment existed rather than from the matched frame.
                    ret = ProcessRemainingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 8:
                    // Rule 2's last argument passed the AmpDefaultValue check. Expression is bound
                    // to the unreduced element taken from state[0].
                    ret = BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
                                    ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 7:
                    // Same two steps as label 13, feeding rule 1's body, ApplyLookupWithNil.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =
                        env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    ret = ApplyLookupWithNil(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 6:
                    // Same resumption as label 9, for rule 1's operand search, with the same
                    // five-value state layout.
                    ret = ProcessRemainingOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 5:
                    // Rule 1's last operand matched one of the three operand alternatives, and
                    // Expression is bound to that operand.
                    ret = BindOperandValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
                                    ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 4:
                    // Second of the three alternatives for an operand is the AmpNothing functor
                    // check. It is itself interleaved with a promise for label 3 that carries the
                    // same four state values, which supplies the third alternative.
                    ret = MatchOperandFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                    ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                    ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 3:
                    // Third operand alternative: keeps the frame only when the operand is an empty
                    // SegmentAtom.
                    ret = CheckNonEmptySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 2:
                    // Same two steps as label 13, feeding rule 0's body, DefineAndRunBody.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =
                        env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    ret = DefineAndRunBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    // Rule 0's first element passed AmpAmpNumeric. state[0] is the rest of the
                    // arguments, and all of them go to the SourceType segment search, starting
                    // from the frame in arg.
                    ret = ProcessAllArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    // Same resumption as label 9, for rule 0's SourceType search.
                    ret = BindSegmentArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
            }
            // A label with no case leaves ret at its default, null.
            return ret;
        }
        
        /// <summary>
        /// Chooses which rule apply runs: 0, 1, 2 or 3. For any other value no case assigns
        /// vsourceclosure or ret.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored. Only cid and env, through the base constructor,
        /// shape the closure, so getcopy can pass null for globals.
        /// </summary>
        public RuleClosure6(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against the rule chosen by closureid and runs that rule's body in env
        /// extended by the matched frame. exp acts as a mode switch. When it is
        /// UpgradeSymbols.Callxoperator, every matching frame is run and the results are joined
        /// through flatmap, and a failed match yields the empty stream. Otherwise only the first
        /// frame is used. On failure in that mode, exp itself is returned when it is a SymbolAtom,
        /// and OutOfTheLanguageException is thrown for anything else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vsourceclosure = null;
            switch (this.closureid) {
                case 3:
                    // Rule 3 expects exactly two elements: one that passes the AmpArray check,
                    // then one that passes the AmpNothing check. Its body applies ToRes to
                    // Expression.
                    vsourceclosure = ProcessSequence(args, this.env, globals);
                    if (vsourceclosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Outside Callxoperator mode only the first frame, taken by getHead, is
                        // adjoined; any further frames in the stream are not used.
                        if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Callxoperator)) {
                            ret = RunNilApplication(
                                    this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vsourceclosure.getHead())),
                                    globals);
                        }
                        else {
                            // In Callxoperator mode each frame goes through call with label 13,
                            // which adjoins it and runs the same body. globals is the only
                            // captured state.
                            ret = (
                                    vsourceclosure).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    // Rule 2 binds Type to the first argument, TypeSrcOpt to every middle
                    // argument, and Expression to a last argument that must pass the
                    // AmpDefaultValue check. Its body runs SetType and then ToRes.
                    vsourceclosure = BindFirstArgument(args, this.env, globals);
                    if (vsourceclosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Callxoperator)) {
                            ret = RunExecutingAndApply(
                                    this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vsourceclosure.getHead())),
                                    globals);
                        }
                        else {
                            ret = (
                                    vsourceclosure).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    // Rule 1 has the same shape as rule 2. The difference is that the last
                    // argument may pass the AmpNullstring or AmpNothing check or be an empty
                    // SegmentAtom, and the body applies GetDefaultValue to Type.
                    vsourceclosure = BindFirstOperand(args, this.env, globals);
                    if (vsourceclosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Callxoperator)) {
                            ret = ApplyLookupWithNil(
                                    this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vsourceclosure.getHead())),
                                    globals);
                        }
                        else {
                            ret = (
                                    vsourceclosure).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    // In rule 0 the first argument must pass the AmpAmpNumeric check, the middle
                    // ones form SourceType, and the last is bound to Expression without any check.
                    // The body then chooses between ToRes and ForceType.
                    vsourceclosure = ProcessHeadArgument(args, this.env, globals);
                    if (vsourceclosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Callxoperator)) {
                            ret = DefineAndRunBody(
                                    this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vsourceclosure.getHead())),
                                    globals);
                        }
                        else {
                            ret = (
                                    vsourceclosure).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Failure handling runs after the switch for every rule. A match method must therefore
            // signal no match with KStream.theEmptyStream itself, since that is the only value
            // compared here.
            if (vsourceclosure == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Callxoperator)) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol passed as exp is returned unchanged when the rule does not match.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        ret = exp;
                    }
                    else {
                        // Any other non-matching exp, such as a compound, raises
                        // OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the given environment. globals is null because
        /// the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new RuleClosure6(this.closureid, env, null); }
        /// <summary>
        /// Starts rule 3 from an empty PairFrame. The first element of exp is checked against
        /// AmpArray, and each resulting frame is continued through call label 12 with exp.cdr, env
        /// and globals. An empty argument list cannot match. Example: a three-element list that
        /// passes the first check still fails, because label 12 then sees two remaining elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchLeftFunctor(exp.car, value1, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a list of exactly one element. Both nil and lists of two or more elements
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ProcessElement(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the element against AmpNothing and, for each matching frame, binds Expression
        /// through call label 11. MatchFunctorCdr reassigns only its own parameter, so the element
        /// captured here is the original one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vsourceepsilon = null;
            vsourceepsilon = MatchFunctorCdr(exp, cframe, env, globals);
            return vsourceepsilon.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Adds Expression to the frame and returns the extended frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Passes only when wfeFunctorCheckExpression returns non-null for AmpNothing and the cdr
        /// of what it returned is nil, meaning the functor carries nothing after its head. exp is
        /// reassigned to the helper's result before the cast to Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)),
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpNothing))))) != null) {
                return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env,
                                globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe unchanged for an empty list; anything left over means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The AmpArray check for rule 3's first element. Unlike the other functor checks here, it
        /// accepts any number of following items and collects them through ProcessLeftArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)),
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpArray))))) != null) {
                return ProcessLeftArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp both as the list and as the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLeftArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestArray to a SegmentAtom running from exp to Compound.nil, which covers the
        /// whole list after the functor head. An empty list still succeeds and gives an empty
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestArray,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        /// <summary>
        /// Rule 3's body looks up ToRes in env and applies it to the list built by crossCons of
        /// Expression with Compound.nil. The exp argument of that apply is null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNilApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(UpgradeSymbols.ToRes)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                             null, globals);
        }
        /// <summary>
        /// Starts rule 2 from an empty PairFrame with Type bound to the first argument, so at least
        /// one argument is required. The rest goes to the segment search, with both the segment
        /// start and the current position at the second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                value1 = value1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ProcessRemainingArguments(exp, exp, value1, env, globals);
        }
        /// <summary>
        /// Finds where TypeSrcOpt ends by growing a SegmentAtom one element at a time until the
        /// remainder is a single argument that passes ProcessSingleArgument. Example: for (a b c)
        /// the attempts are at (a b c), (b c) and (c). Only the last has one element, so TypeSrcOpt
        /// spans a and b, and c is evaluated. On success the result is interleaved with a label 9
        /// promise that restarts from the next position with the frame saved in current.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eframe = null;
            // The segment starts empty, with its start and end both at exp, and is bound before
            // the loop. setEnd below is called on this same object after each failed attempt.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,
                                                                          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)));
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TypeSrcOpt,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newseg))));
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                do {
                    // The result is compared with KStream.theEmptyStream as the no-match marker,
                    // so any other result, including a bare frame, counts as success.
                    if ((eframe = ProcessSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals)) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        return eframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, current, env, globals }));
                    }
                    // Advancing exp together with the segment end keeps the segment covering
                    // exactly the elements skipped so far.
                    exp = exp.cdr;
                    newseg.setEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)));
                }
                while (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            }
            // Reached when the loop ran out of elements or exp was already nil.
            // ProcessSingleArgument on nil gives the empty stream, so rule 2 fails when nothing
            // follows Type.
            return ProcessSingleArgument(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a one-element remainder and evaluates its single element; nil or a longer
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateArgument(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the last argument against AmpDefaultValue and, for each matching frame, binds
        /// Expression to the original element through call label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vsourceepsilon = null;
            vsourceepsilon = MatchSingleFunctor(exp, cframe, env, globals);
            return vsourceepsilon.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Adds Expression to the frame and returns the extended frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Passes only for an AmpDefaultValue functor with nothing after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)),
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpDefaultValue))))) != null) {
                return ReturnFrameIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe unchanged for an empty list; anything left over means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2's body builds an executing form of SetType over Expression through
        /// MUtils.the_sexecuting and applies it to the list built from Type. Only the ToRes result
        /// is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecutingAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            var closurevar_op = (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetType,
                                     env.lookupVariable(UpgradeSymbols.Expression))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Type))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                              null, globals);
            // The SetType result is forced here, before ToRes runs, because it is not part of the
            // returned value and is otherwise discarded.
            closurevar_op.forceAllSolutions();
            return (env.lookupVariable(UpgradeSymbols.ToRes)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                   null, globals);
        }
        /// <summary>
        /// Starts rule 1 the same way BindFirstArgument starts rule 2, binding Type to the first
        /// argument; only the check on the last operand differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                value1 = value1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return ProcessRemainingOperands(exp, exp, value1, env, globals);
        }
        /// <summary>
        /// Same segment search as ProcessRemainingArguments: it binds TypeSrcOpt to the middle
        /// operands and resumes through label 6. The last element is tried with ProcessOperandTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRemainingOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eframe = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,
                                                                          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)));
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TypeSrcOpt,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newseg))));
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                do {
                    if ((eframe = ProcessOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals)) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        return eframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, current, env, globals }));
                    }
                    exp = exp.cdr;
                    newseg.setEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)));
                }
                while (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            }
            // Reached when no split matched or no operand followed Type; a nil remainder gives the
            // empty stream.
            return ProcessOperandTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a one-element remainder and evaluates its single element; nil or a longer
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateOperand(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries the operand alternatives through InterleaveOperand, then binds Expression to the
        /// original operand through call label 5 for each frame produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vsourceepsilon = null;
            vsourceepsilon = InterleaveOperand(exp, cframe, env, globals);
            return vsourceepsilon.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Adds Expression to the frame and returns the extended frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Builds the alternatives for one operand. The AmpNullstring check comes first and is
        /// interleaved with a promise for label 4, which adds the AmpNothing check and then the
        /// empty SegmentAtom check. The promise captures current, the frame as received, so each
        /// alternative starts from the same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vsourceepsilon = null;
            vsourceepsilon = MatchNestedFunctor(exp, cframe, env, globals);
            return (
                    vsourceepsilon).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, current, env, globals }));
        }
        /// <summary>
        /// Returns the frame only when exp is a SegmentAtom whose isEmpty is true. Every other
        /// expression, including a SegmentAtom with elements, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNonEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).isEmpty())) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// Forwards to MatchOperandFunctorBody with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOperandFunctorBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Passes only for an AmpNothing functor with nothing after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)),
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpNothing))))) != null) {
                return ReturnFrameIfNilOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env,
                                globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe unchanged for an empty list; anything left over means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes only for an AmpNullstring functor with nothing after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)),
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpNullstring))))) != null) {
                return ReturnFrameIfNilNested(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe unchanged for an empty list; anything left over means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilNested(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1's body looks up GetDefaultValue in env and applies it to the list built by
        /// crossCons of Type with Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupWithNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(UpgradeSymbols.GetDefaultValue)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Type))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                                    null, globals);
        }
        /// <summary>
        /// Starts rule 0. The first element must pass the AmpAmpNumeric check from an empty
        /// PairFrame, and for each matching frame call label 1 searches the remaining elements. An
        /// empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame value1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchHeadFunctor(exp.car, value1, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The remaining arguments after the AmpAmpNumeric element serve both as the list and as
        /// the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAllArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentArguments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Segment search that binds SourceType to every element but the last and resumes through
        /// label 0. Example: with (p q) after the head element, SourceType spans p and Expression
        /// is q. With only (q), SourceType is empty and Expression is q. With nothing after the
        /// head, the search fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eframe = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,
                                                                          ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)));
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType,
                                                                          ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newseg))));
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                do {
                    if ((eframe = BindLastArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals)) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        return eframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, current, env, globals }));
                    }
                    exp = exp.cdr;
                    newseg.setEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)));
                }
                while (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            }
            // Reached when no split matched or nothing followed the head element; a nil remainder
            // gives the empty stream.
            return BindLastArgument(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Expression to the sole remaining element without any functor check, so any single
        /// last argument is accepted. A nil list or one of two or more elements fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression,
                                                                              ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes only for an AmpAmpNumeric functor with nothing after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)),
                                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpAmpNumeric))))) != null) {
                return ReturnFrameIfNilHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env,
                                globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe unchanged for an empty list; anything left over means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0's body first defines TheSourceType as nil in env and then sets it. If
        /// IsEmptySegment applied to SourceType returns FALSE as its head, the value becomes
        /// SegmentFirst of SourceType. Otherwise it becomes the result of applying an executing
        /// form of GetType over SymbolTableStar to Expression. Both steps are forced here, before
        /// the return expression, which reads TheSourceType through CheckEvaluatesToTrue and again
        /// as an argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndRunBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.TheSourceType,
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))).forceAllSolutions();
            ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(UpgradeSymbols.IsEmptySegment))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.SourceType))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                          null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.setVariable(UpgradeSymbols.TheSourceType,
                    (env.lookupVariable(UpgradeSymbols.SegmentFirst)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.SourceType))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                              null, globals)) : env.setVariable(UpgradeSymbols.TheSourceType, (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType,
                              env.lookupVariable(UpgradeSymbols.SymbolTableStar))).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                              null, globals))).forceAllSolutions();
            // When the head of TheSourceType is not of VbNumericType, ForceType is applied to a
            // three-item list: AmpDouble's result (called with an empty argument list), then
            // TheSourceType, then Expression. When it is of that type, ToRes is applied to
            // Expression alone.
            return (CheckEvaluatesToTrue(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (env.lookupVariable(UpgradeSymbols.ForceType)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((env.lookupVariable(UpgradeSymbols.AmpDouble)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                  null, globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.TheSourceType))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals) :
                   (env.lookupVariable(UpgradeSymbols.ToRes)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(UpgradeSymbols.Expression))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                          null, globals);
        }
        /// <summary>
        /// Returns Globals.TRUE or Globals.FALSE rather than a frame, so callers compare its head
        /// with Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEvaluatesToTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead is applied to the stored value, so only its first element is tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rept = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(UpgradeSymbols.TheSourceType))).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            // The type check starts from an empty PairFrame; only success or failure matters, and
            // the frame it returns is not kept.
            if ((frame = MatchTypeCheck(rept, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,
                                  globals)) != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Asks AMHelper.isType whether expr is of VbNumericType. On success cframe is returned as
        /// is, with no bindings added, and on failure the empty stream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbNumericType, expr, env, globals))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
    }
}
