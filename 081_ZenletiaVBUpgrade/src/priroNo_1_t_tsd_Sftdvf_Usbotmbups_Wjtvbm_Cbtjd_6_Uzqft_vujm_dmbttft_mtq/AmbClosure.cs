/*
 * Matches argument lists for four closures and searches a segment list for quoted clauses that
 * pass one of six tests against the bound Code and Tok values. apply picks a closure by closureid,
 * builds a frame from the arguments, adjoins it to the captured environment and runs that
 * closure's body. Matching yields streams of frames, and each continuation is a
 * GenericInternalFunction or GenericPromise whose label and state array come back into call to
 * choose the next step. TryAlternatives runs six segment searches in a fixed order and returns the
 * ClauseSuccess value bound by the first search that finds a match.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq {
    /// <summary>
    /// One ClosureAtom class serves four closures, told apart by closureid. It also holds every
    /// match, bind and test step that those closures and TryAlternatives use. The class adds no
    /// field beyond closureid, so each step gets its inputs from its parameters or from the state
    /// array of the continuation that resumes it.
    /// </summary>
    [System.Serializable]
    public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// This is the re-entry point for every continuation the class creates. The label picks the
        /// step. state holds the values captured when the continuation was built, in the same order
        /// as the object[] literal at that site, so changing either side without the other breaks
        /// the casts below. arg is the stream element being mapped: a Frame for the binding steps,
        /// or one condition value for the filter and Reduce steps. The resume cases (31, 20, 10, 6,
        /// 2) ignore arg and rebuild everything from state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;

            // A label with no case here falls through, and call returns null.
            switch (label) {
            // Continues EvaluateOperandList. arg is a frame that already binds Tok and passed
            // TestCondition. state[0] holds the quoted form's items after Tok, which
            // BindLastArgument needs to be exactly one.
            case 33: {
                result_ = this.BindLastArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Filter step for ContinueWithMatch. arg is one value of the TestCondition stream and
            // state[0] is the frame under test. Any value other than Globals.FALSE keeps the
            // frame. FALSE returns theEmptyStream at once, so the flatmap adds nothing for that
            // value. Cases 28, 17, 7, 3 and 0 apply the same rule for the other ContinueWith
            // methods.
            case 32: {
                if (arg != Globals.FALSE) {
                    result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            // Resumes InterleaveSegmentBody after a position matched. state[0] is that matching
            // position, so the scan restarts at its cdr. It keeps the original list head
            // (state[1]) as the segment origin and uses the frame saved before SegmentStart was
            // added (state[2]). Later positions can then add their matches without re-trying the
            // one already found.
            case 31: {
                result_ = this.InterleaveSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            }
            // EvaluateOperatorForm matched the element at this position, and arg is one of its
            // frames. state[0] is the list after that element, which EvaluateBodyForms binds as
            // SegmentRest.
            case 30: {
                result_ = this.EvaluateBodyForms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // arg is a frame whose Tok passed TestFirstCondition. state[0] holds the quoted form's
            // remaining items, which must be exactly one to become ClauseSuccess.
            case 29: {
                result_ = this.BindSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Filter step for ContinueWithOperand, with the same keep-or-drop rule as case 32.
            case 28: {
                if (arg != Globals.FALSE) {
                    result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            // Cases 27 to 21 form the or-chain that TestFirstCondition starts. Each one receives
            // the result of the previous comparison of Tok and captures env and globals in state.
            // It then either returns a non-FALSE result or compares Tok with the next symbol. Here
            // arg is the comparison with Anchor, and ReduceTrueBranch tries Word next.
            case 27: {
                result_ = this.ReduceTrueBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with Word, and ReduceFalseBranch tries Stem next.
            case 26: {
                result_ = this.ReduceFalseBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with Stem, and ReduceSecondBranch tries OrigTerm next.
            case 25: {
                result_ = this.ReduceSecondBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with OrigTerm, and ReduceThirdBranch tries Seg next.
            case 24: {
                result_ = this.ReduceThirdBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with Seg, and ReduceFourthBranch tries SelWfe next.
            case 23: {
                result_ = this.ReduceFourthBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with SelWfe, and ReduceFifthBranch tries SegWfe next.
            case 22: {
                result_ = this.ReduceFifthBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // This is the last link of the chain. arg is the comparison of Tok with SegWfe, and
            // ReduceToFalse turns a FALSE here into the final FALSE of the whole test.
            case 21: {
                result_ = this.ReduceToFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // Resumes InterleaveSegmentChoices one position past the element that matched, in the
            // same way as case 31.
            case 20: {
                result_ = this.InterleaveSegmentChoices(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            }
            // arg is a frame for a matched element, and state[0] is the list after it.
            // EvaluateChoiceForms binds that rest as SegmentRest.
            case 19: {
                result_ = this.EvaluateChoiceForms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // arg is a frame whose Tok passed TestChoiceCondition. BindChoiceArgument requires
            // exactly one item left in state[0].
            case 18: {
                result_ = this.BindChoiceArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Filter step for ContinueWithChoice, with the same rule as case 32.
            case 17: {
                if (arg != Globals.FALSE) {
                    result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            // Cases 16 to 11 form the or-chain that TestChoiceCondition starts, trying Anchor,
            // Word, Stem, OrigTerm, Seg and Term in that order. Here arg is the comparison with
            // Anchor, and ReduceChoiceFirst tries Word next.
            case 16: {
                result_ = this.ReduceChoiceFirst(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with Word, and Stem is tried next.
            case 15: {
                result_ = this.ReduceChoiceSecond(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with Stem, and OrigTerm is tried next.
            case 14: {
                result_ = this.ReduceChoiceThird(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with OrigTerm, and Seg is tried next.
            case 13: {
                result_ = this.ReduceChoiceFourth(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // arg is the comparison of Tok with Seg, and Term is tried next.
            case 12: {
                result_ = this.ReduceChoiceFifth(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // This is the last link of the choice chain. A FALSE comparison with Term becomes the
            // final FALSE.
            case 11: {
                result_ = this.ReduceChoiceSixth(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            // Resumes InterleaveRecursiveBody one position past the matched element, in the same
            // way as case 31.
            case 10: {
                result_ = this.InterleaveRecursiveBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            }
            // arg is a frame for a matched element. BindRecursiveArgument binds the list after it,
            // state[0], as SegmentRest.
            case 9: {
                result_ = this.BindRecursiveArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // arg is a frame that passed TestRecursiveCondition. BindRecursiveOperand needs
            // exactly one item left in state[0].
            case 8: {
                result_ = this.BindRecursiveOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Filter step for ContinueWithRecursive, with the same rule as case 32.
            case 7: {
                if (arg != Globals.FALSE) {
                    result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            // Resumes InterleaveCallBody one position past the matched element, in the same way as
            // case 31.
            case 6: {
                result_ = this.InterleaveCallBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            }
            // arg is a frame for a matched element. BindCallArgument binds the list after it as
            // SegmentRest.
            case 5: {
                result_ = this.BindCallArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // arg is a frame whose Tok passed TestCallCondition. BindCallOperand needs exactly one
            // item left in state[0].
            case 4: {
                result_ = this.BindCallOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Filter step for ContinueWithCall, with the same rule as case 32.
            case 3: {
                if (arg != Globals.FALSE) {
                    result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            // Resumes InterleaveCallSegments one position past the matched element, in the same
            // way as case 31.
            case 2: {
                result_ = this.InterleaveCallSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            }
            // arg is a frame from EvaluateSegmentHead. BindSegmentArgument binds the list after
            // the matched element as SegmentRest.
            case 1: {
                result_ = this.BindSegmentArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            // Filter step for ContinueWithSegment, with the same rule as case 32.
            case 0: {
                if (arg != Globals.FALSE) {
                    result_ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            }
            return result_;
        }
        /// <summary>
        /// Chooses the argument pattern and body that apply uses. Case 3 takes three arguments,
        /// cases 2 and 1 take two, and case 0 takes one. The constructor sets it, and getcopy
        /// carries it into copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored. Only env goes to the base ClosureAtom, and apply
        /// reads it back as this.env.
        /// </summary>
        public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the pattern for closureid. A non-empty match stream's head is cast
        /// to Frame and adjoined to this.env, and the closure body then runs in that extended
        /// environment. exp is consulted only when the pattern rejects args. For example, closure 0
        /// applied to (a b) fails the one-argument check. With exp a SymbolAtom, that symbol is
        /// returned unchanged.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;

            switch (closureid) {
            case 3: {
                // MakeTripleFrame returns either a frame or theEmptyStream, and the body runs only
                // in the first case. The same guard protects each case below.
                matchresult = this.MakeTripleFrame(args, this.env, globals);
                if (matchresult != KStream.theEmptyStream) {
                    result_ = this.RepeatUntilStable(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                break;
            }
            case 2: {
                matchresult = this.BindPairArguments(args, this.env, globals);
                if (matchresult != KStream.theEmptyStream) {
                    result_ = this.EvaluateSecondPair(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                break;
            }
            case 1: {
                matchresult = this.BindTwoArguments(args, this.env, globals);
                if (matchresult != KStream.theEmptyStream) {
                    result_ = this.EvaluateSecondBranch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                break;
            }
            case 0: {
                matchresult = this.BindOneArgument(args, this.env, globals);
                if (matchresult != KStream.theEmptyStream) {
                    result_ = this.EvaluateFirstBranch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                break;
            }
            }
            // Reached when the chosen pattern rejected args. Symbols.Unspecified gives an empty
            // result, a symbol is returned as the value, and anything else raises
            // OutOfTheLanguageException carrying exp.
            if (matchresult == KStream.theEmptyStream) {
                if (exp == Symbols.Unspecified) {
                    result_ = KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    result_ = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return result_;
        }

        /// <summary>
        /// The copy gets the same closureid over the given environment. Passing null for globals
        /// loses nothing, because the constructor does not keep that argument.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AmbClosure(closureid, env, null);
        }

        #region Khepri

        /// <summary>
        /// Binds exactly three arguments, in order, to Required, Score and Code in a fresh frame.
        /// Example: (r 5 c) gives Required=r, Score=5 and Code=c. Any other length returns
        /// theEmptyStream, and apply then falls back on exp. The order of the addBinding calls must
        /// follow the argument positions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeTripleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = PairFrame.nil;

            if(exp.Length() == 3)
            {
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Required,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                exp = exp.cdr;
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Score, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                exp = exp.cdr;
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Code, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                exp = exp.cdr;
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure 3, run where Required, Score and Code are bound. Step one: when NullP
        /// says Required is empty, Required is set to the Append of Required and Imports; otherwise
        /// the conditional yields TRUE and changes nothing. Step two defines NewScore as the value
        /// TryAlternatives returns. Each step is forced with forceAllSolutions before the next. The
        /// order matters because TryAlternatives reads Required through Append.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RepeatUntilStable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.lookupVariable(Symbols.NullP).apply(env.lookupVariable(Symbols.Required)
                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE :
                env.setVariable(Symbols.Required,
                env.lookupVariable(Symbols.Append).apply(env.lookupVariable(Symbols.Required)
                .crossCons(env.lookupVariable(Symbols.Imports).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))))
                .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewScore, TryAlternatives(env, globals))).forceAllSolutions();
            // Returns NewScore when NumberP accepts it, and the caller's Score otherwise. For
            // example, if no search matched, TryAlternatives returns Compound.nil; if NumberP
            // rejects that, Score comes back unchanged.
            return ((env.lookupVariable(Symbols.NumberP).apply(env.lookupVariable(Symbols.NewScore)
                    .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.Score) :
                    env.lookupVariable(Symbols.NewScore)));
        }
        /// <summary>
        /// Searches one value with six matchers in a fixed order, each starting from an empty
        /// frame. It returns the ClauseSuccess bound by the first matcher whose stream is not
        /// empty, and the later matchers are not run. Reordering the branches can therefore change
        /// the result. For example, with Code equal to Term, EvaluateCallSegment already accepts
        /// any list holding a quoted form of two items, and it runs before EvaluateSegmentOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the Append of Required and Modules is searched. Each matcher below
            // returns theEmptyStream unless that head is a SegmentAtom.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rns = env.lookupVariable(Symbols.Append).apply(env.lookupVariable(Symbols.Required)
                    .crossCons(env.lookupVariable(Symbols.Modules).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            // On a hit, the first frame of the match is adjoined to a local env binding and
            // ClauseSuccess is read from it. Reassigning the parameter leaves the caller's
            // environment object in place.
            if ((matchresult = EvaluateCallSegment(rns, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.ClauseSuccess);
            } else if ((matchresult = EvaluateRecursiveCall(rns, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.ClauseSuccess);
            } else if ((matchresult = EvaluateRecursiveSegment(rns, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.ClauseSuccess);
            } else if ((matchresult = EvaluateSegmentAlternatives(rns, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.ClauseSuccess);
            } else if ((matchresult = EvaluateSegmentSequence(rns, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.ClauseSuccess);
            } else if ((matchresult = EvaluateSegmentOperand(rns, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.ClauseSuccess);
            }
            matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)PairFrame.nil;
            // Fallback when all six searches came back empty, including the case where rns is not
            // a segment.
            return Compound.nil;
        }
        /// <summary>
        /// Sixth alternative. It accepts a segment whose list is a single element. That element
        /// must be a quoted form whose items are Tok and one more value, with Tok equal to Term,
        /// and the extra value becomes ClauseSuccess. Unlike the other five searches, it binds
        /// neither SegmentStart nor SegmentRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return EvaluateSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// !(nil or cdr not nil) holds only for a list of exactly one element. () gives
        /// theEmptyStream, and so does any list of two or more elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateFunctorOperands(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless it accepts exp against Symbols.Quote. On
        /// acceptance, the items after the car of the returned compound are matched next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Quote)) != null) {
                return EvaluateOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first item to Tok and filters that frame with TestCondition. Each surviving
        /// frame then continues through label 33 on the remaining items. An empty item list yields
        /// theEmptyStream without running any test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = ContinueWithMatch(AddArgumentBinding(exp.car, cframe, env, globals), env, globals);
                // flatmap calls BindLastArgument once per surviving frame, passing that frame as
                // arg.
                return matchresult.flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Requires exactly one item after Tok and binds it to ClauseSuccess. Example: with (v)
        /// left, ClauseSuccess=v; with () or (v w) left, the frame is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Binding(
                        Symbols.ClauseSuccess,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filters one candidate frame by running TestCondition in env extended with that frame. An
        /// empty test result drops the frame. A singleton result keeps it unless the result is
        /// Globals.FALSE. A result with several values becomes, through label 32, a stream holding
        /// the frame once for each value that is not FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            // matchresult is the frame itself: AddArgumentBinding returns its frame as the match
            // stream, so the cast recovers it for adjoin.
            result_ = TestCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (result_ == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            if (result_.isSingletonStream()){
                if (result_ != Globals.FALSE){
                    result_ = matchresult;
                } else {
                    return KStream.theEmptyStream;
                }
            } else {
                // The frame travels in state so that case 32 can return it for each passing value.
                result_ = result_.flatmap(
                    new GenericInternalFunction(this, 32, new object[] { matchresult })
                );
            }
            return result_;
        }
        /// <summary>
        /// Applies the procedure bound to EqSymbols to the values of Tok and Term, passed as a list
        /// built with crossCons and ending in Compound.nil. The whole result stream is returned
        /// without getHead, so several answers can reach ContinueWithMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.EqSymbols)
                .apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Term)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

        }
        /// <summary>
        /// Starts a candidate frame by binding the first quoted item to Tok before any test,
        /// because TestCondition reads Tok from the extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(
                new Binding(
                    Symbols.Tok,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp
                )
            );
            return cframe;
        }
        /// <summary>
        /// Fifth alternative. It finds an element that is a quoted form of two items, provided Code
        /// equals CapturesRe and Tok is one of Anchor, Word, Stem, OrigTerm, Seg, SelWfe or SegWfe.
        /// Each resulting frame binds SegmentStart, Tok, ClauseSuccess and SegmentRest.
        /// Non-segments give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return EvaluateSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the scan with the whole list as both the current position and the segment origin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveSegmentBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the list and tries each position in turn. Example: for (p q r) where only q
        /// matches, p fails with an empty SegmentStart. q then matches with SegmentStart covering p
        /// and SegmentRest covering r. A promise for label 31 is built to resume the scan at (r),
        /// with SegmentStart there covering p and q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // rcframe keeps the frame as passed in, before SegmentStart is added. The resumed scan
            // therefore starts from the same bindings and adds its own SegmentStart.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // The segment spans from iseg up to exp, covering the elements already passed over. It
            // is empty when exp is iseg.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.SegmentStart, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Compound.nil)
            {
                // The first matching position ends the loop. Its matches are interleaved with a
                // GenericPromise for the positions after it, so the rest of the list is not
                // scanned here.
                if ((matchresult = EvaluateBodyHead(exp, cframe, env, globals)) != KStream.theEmptyStream){
                    return matchresult.interleave(new GenericPromise(this, 31, new object[] { exp, iseg, rcframe, env, globals }));
                }
                // Advance one element and give the segment bound under SegmentStart the new end,
                // so it covers one more element.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // After the loop, exp is Compound.nil, and EvaluateBodyHead returns theEmptyStream for
            // nil, so a list with no matching element yields no match.
            return EvaluateBodyHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at this position with EvaluateOperatorForm. For each resulting
        /// frame, label 30 then binds the elements after it as SegmentRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = EvaluateOperatorForm(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentRest to a segment from exp to the end of the list. For (p q r) matched at
        /// q, this covers (r), and for a match at the last element it covers an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SegmentRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Same quoted-form check as EvaluateFunctorOperands, feeding the CapturesRe test chain
        /// instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Quote)) != null) {
                return EvaluateOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first item to Tok and keeps the frame only if TestFirstCondition passes. Label
        /// 29 then requires exactly one further item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = ContinueWithOperand(AddOperandBinding(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one item after Tok and binds it to ClauseSuccess. The rule and examples
        /// are the same as BindLastArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Binding(
                        Symbols.ClauseSuccess,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same keep-or-drop filter as ContinueWithMatch, using TestFirstCondition and filter label
        /// 28.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithOperand(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            result_ = TestFirstCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (result_ == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            } else if (result_.isSingletonStream())
            {
                if (result_ != Globals.FALSE)
                {
                    result_ = matchresult;
                }  else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                result_ = result_.flatmap(
                    new GenericInternalFunction(this, 28, new object[] { matchresult })
                );
            }
            return result_;
        }
        /// <summary>
        /// Passes only when Code equals CapturesRe and Tok equals one of Anchor, Word, Stem,
        /// OrigTerm, Seg, SelWfe or SegWfe. Trace with Tok equal to Stem: Anchor gives FALSE and
        /// case 27 tries Word, which gives FALSE, so case 26 tries Stem. That comparison is not
        /// FALSE, so ReduceSecondBranch returns it as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestFirstCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_;
            // Only the first answer of the Code comparison is checked, through getHead.
            if (env.lookupVariable(Symbols.EqSymbols).apply(
                    env.lookupVariable(Symbols.Code).crossCons(
                        env.lookupVariable(Symbols.CapturesRe)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Globals.FALSE)
            {
                result_ = env.lookupVariable(Symbols.EqSymbols).apply(
                    env.lookupVariable(Symbols.Tok).crossCons(
                        env.lookupVariable(Symbols.Anchor)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 27, new object[] { env, globals }));
            }
            else
            {
                // When Code differs from CapturesRe, Tok is never compared.
                result_ = Globals.FALSE;
            }
            return result_;
        }
        /// <summary>
        /// Binds the first quoted item to Tok so TestFirstCondition can read it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperandBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(
                new Binding(
                    Symbols.Tok,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp
                )
            );
            return cframe;
        }
        /// <summary>
        /// Receives the comparison of Tok with Anchor. A non-FALSE value is returned as it is. A
        /// FALSE value makes it compare Tok with Word and continue through label 26.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTrueBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A condition that is still symbolic cannot be settled as true or false here, so the
            // search stops with UnknownErrorException. Every Reduce method below uses this rule.
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Word)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 26, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with Word. On FALSE, it compares Tok with Stem and continues
        /// through label 25.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Stem)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 25, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with Stem. On FALSE, it compares Tok with OrigTerm and continues
        /// through label 24.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSecondBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.OrigTerm)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 24, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with OrigTerm. On FALSE, it compares Tok with Seg and continues
        /// through label 23.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceThirdBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Seg)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 23, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with Seg. On FALSE, it compares Tok with SelWfe and continues
        /// through label 22.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFourthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.SelWfe)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 22, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with SelWfe. On FALSE, it compares Tok with SegWfe and continues
        /// through label 21.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFifthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.SegWfe)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// End of the chain. A FALSE comparison with SegWfe stays FALSE, and ContinueWithOperand
        /// then drops the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Fourth alternative. Like EvaluateSegmentSequence, except it needs Code to equal
        /// CapturesAnt, and the Tok set is Anchor, Word, Stem, OrigTerm, Seg or Term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return EvaluateSegmentChoices(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentChoices(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegmentChoices(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same position scan as InterleaveSegmentBody, resuming through label 20 and matching
        /// heads with EvaluateChoiceHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentChoices(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.SegmentStart, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Compound.nil)
            {
                if ((matchresult = EvaluateChoiceHead(exp, cframe, env, globals)) != KStream.theEmptyStream){
                    return matchresult.interleave(new GenericPromise(this, 20, new object[] { exp, iseg, rcframe, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return EvaluateChoiceHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches this element with EvaluateChoiceOperator, then binds the elements after it as
        /// SegmentRest through label 19.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = EvaluateChoiceOperator(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddChoiceSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentRest to a segment from exp to the end of the list, as AddSegmentBinding
        /// does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddChoiceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SegmentRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Same quoted-form check as EvaluateOperatorForm, feeding the CapturesAnt test chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Quote)) != null) {
                return EvaluateChoiceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first item to Tok, filters with TestChoiceCondition, and through label 18
        /// requires exactly one item left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoiceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = ContinueWithChoice(AddChoiceBinding(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one item left and binds it to ClauseSuccess; otherwise it returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Binding(
                        Symbols.ClauseSuccess,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same keep-or-drop filter as ContinueWithMatch, using TestChoiceCondition and filter
        /// label 17.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithChoice(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            result_ = TestChoiceCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (result_ == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            } else if (result_.isSingletonStream())
            {
                if (result_ != Globals.FALSE)
                {
                    result_ = matchresult;
                }  else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                result_ = result_.flatmap(
                    new GenericInternalFunction(this, 17, new object[] { matchresult })
                );
            }
            return result_;
        }
        /// <summary>
        /// Passes only when Code equals CapturesAnt and Tok equals one of Anchor, Word, Stem,
        /// OrigTerm, Seg or Term. The Code check uses getHead. The Tok comparisons are chained as
        /// streams through labels 16 to 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestChoiceCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_;
            if (env.lookupVariable(Symbols.EqSymbols).apply(
                    env.lookupVariable(Symbols.Code).crossCons(
                        env.lookupVariable(Symbols.CapturesAnt)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Globals.FALSE)
            {
                result_ = env.lookupVariable(Symbols.EqSymbols).apply(
                    env.lookupVariable(Symbols.Tok).crossCons(
                        env.lookupVariable(Symbols.Anchor)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals }));
            }
            else
            {
                result_ = Globals.FALSE;
            }
            return result_;
        }
        /// <summary>
        /// Binds the first quoted item to Tok for TestChoiceCondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddChoiceBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(
                new Binding(
                    Symbols.Tok,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp
                )
            );
            return cframe;
        }
        /// <summary>
        /// Receives the comparison with Anchor. On FALSE, it compares Tok with Word through label
        /// 15.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceChoiceFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Word)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 15, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with Word. On FALSE, it compares Tok with Stem through label 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceChoiceSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Stem)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 14, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with Stem. On FALSE, it compares Tok with OrigTerm through label
        /// 13.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceChoiceThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.OrigTerm)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 13, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with OrigTerm. On FALSE, it compares Tok with Seg through label
        /// 12.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceChoiceFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Seg)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 12, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Receives the comparison with Seg. On FALSE, it compares Tok with Term through label 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceChoiceFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Tok)
                    .crossCons(env.lookupVariable(Symbols.Term)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 11, new object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// End of the choice chain. FALSE stays FALSE, and any other constant passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceChoiceSixth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            } else if (arg == Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Third alternative. It finds a quoted two-item element where Code equals Marker and Tok
        /// is neither SelWfe nor SegWfe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return EvaluateRecursiveBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveRecursiveBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same position scan as InterleaveSegmentBody, resuming through label 10 and matching
        /// heads with EvaluateRecursiveHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRecursiveBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.SegmentStart, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Compound.nil)
            {
                if ((matchresult = EvaluateRecursiveHead(exp, cframe, env, globals)) != KStream.theEmptyStream){
                    return matchresult.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, rcframe, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return EvaluateRecursiveHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches this element with EvaluateRecursiveOperator, then binds the rest as SegmentRest
        /// through label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = EvaluateRecursiveOperator(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }

            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecursiveArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddRecursiveSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentRest to a segment from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRecursiveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SegmentRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Same quoted-form check as the other chains, feeding TestRecursiveCondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Quote)) != null) {
                return EvaluateRecursiveTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first item to Tok, filters with TestRecursiveCondition, and through label 8
        /// requires exactly one item left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = ContinueWithRecursive(AddRecursiveBinding(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one item left and binds it to ClauseSuccess; otherwise it returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecursiveOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Binding(
                        Symbols.ClauseSuccess,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same keep-or-drop filter as ContinueWithMatch, using TestRecursiveCondition and filter
        /// label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithRecursive(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            result_ = TestRecursiveCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (result_ == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            } else if (result_.isSingletonStream())
            {
                if (result_ != Globals.FALSE)
                {
                    result_ = matchresult;
                }  else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                result_ = result_.flatmap(
                    new GenericInternalFunction(this, 7, new object[] { matchresult })
                );
            }
            return result_;
        }
        /// <summary>
        /// An and-chain of three checks, each reading only the first answer through getHead. Code
        /// must equal Marker, Tok must differ from SelWfe, and Tok must differ from SegWfe. For
        /// example, with Code equal to Marker and Tok equal to SegWfe, the first two checks pass
        /// and the third gives FALSE. The result is a single TRUE or FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRecursiveCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_;
            if (env.lookupVariable(Symbols.EqSymbols).apply(
                    env.lookupVariable(Symbols.Code).crossCons(
                        env.lookupVariable(Symbols.Marker)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Globals.FALSE)
            {
                // Negation by hand: a non-FALSE match with SelWfe becomes FALSE, and anything else
                // becomes TRUE.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSelected = env.lookupVariable(Symbols.EqSymbols).apply(
                    env.lookupVariable(Symbols.Tok).crossCons(
                        env.lookupVariable(Symbols.SelWfe)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                    ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                if (notSelected.getHead() != Globals.FALSE)
                {
                    // Same negation for SegWfe, which becomes the final result when the SelWfe
                    // check passed.
                    result_ = env.lookupVariable(Symbols.EqSymbols).apply(
                        env.lookupVariable(Symbols.Tok).crossCons(
                            env.lookupVariable(Symbols.SegWfe)
                                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)
                        ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                }
                else
                {
                    result_ = Globals.FALSE;
                }
            }
            else
            {
                result_ = Globals.FALSE;
            }
            return result_;
        }
        /// <summary>
        /// Binds the first quoted item to Tok for TestRecursiveCondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRecursiveBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(
                new Binding(
                    Symbols.Tok,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp
                )
            );
            return cframe;
        }
        /// <summary>
        /// Second alternative. It finds a quoted two-item element whose Tok equals Code.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return EvaluateRecursiveCallBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveCallBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveCallBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same position scan as InterleaveSegmentBody, resuming through label 6 and matching heads
        /// with EvaluateCallHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveCallBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.SegmentStart, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Compound.nil)
            {
                if ((matchresult = EvaluateCallHead(exp, cframe, env, globals)) != KStream.theEmptyStream){
                    return matchresult.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, rcframe, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return EvaluateCallHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches this element with EvaluateCallOperator, then binds the rest as SegmentRest
        /// through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = EvaluateCallOperator(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals })
                );
            }

            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddCallSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentRest to a segment from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCallSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SegmentRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Same quoted-form check as the other chains, feeding TestCallCondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Quote)) != null) {
                return EvaluateCallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first item to Tok, filters with TestCallCondition, and through label 4
        /// requires exactly one item left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                matchresult = ContinueWithCall(AddCallBinding(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one item left and binds it to ClauseSuccess; otherwise it returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(
                    new Binding(
                        Symbols.ClauseSuccess,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same keep-or-drop filter as ContinueWithMatch, using TestCallCondition and filter label
        /// 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithCall(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            result_ = TestCallCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (result_ == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            } else if (result_.isSingletonStream())
            {
                if (result_ != Globals.FALSE)
                {
                    result_ = matchresult;
                }  else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                result_ = result_.flatmap(
                    new GenericInternalFunction(this, 3, new object[] { matchresult })
                );
            }
            return result_;
        }
        /// <summary>
        /// Applies EqSymbols to Tok and Code and returns the whole stream, so ContinueWithCall can
        /// see several answers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestCallCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.EqSymbols).apply(
                        env.lookupVariable(Symbols.Tok).crossCons(
                             env.lookupVariable(Symbols.Code).crossCons(
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds the first quoted item to Tok for TestCallCondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCallBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(
                new Binding(
                    Symbols.Tok,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp
                )
            );
            return cframe;
        }
        /// <summary>
        /// First alternative. It finds a quoted two-item element while Code equals Term, whatever
        /// its first item is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return EvaluateCallSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return InterleaveCallSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same position scan as InterleaveSegmentBody, resuming through label 2 and matching heads
        /// with EvaluateSegmentHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveCallSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.SegmentStart, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Compound.nil)
            {
                if ((matchresult = EvaluateSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream){
                    return matchresult.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, rcframe, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return EvaluateSegmentHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches this element with EvaluateSegmentOperator, then binds the rest as SegmentRest
        /// through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = EvaluateSegmentOperator(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })
                );
            }

            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentArgument(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentRest to a segment from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.SegmentRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Same quoted-form check as the other chains, feeding EvaluateSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Quote)) != null) {
                return EvaluateSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Skips the first item of the quoted form without binding it, then requires exactly one
        /// more item, which is bound to ClauseSuccess. Example: (t v) binds ClauseSuccess=v and
        /// ignores t, while (t) or (t v w) give theEmptyStream. No Tok is bound, so the test only
        /// compares Code with Term. There is no flatmap here: ContinueWithSegment's result goes
        /// straight back to EvaluateSegmentHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            if (!(exp == Compound.nil))
            {
                exp = exp.cdr;
            } else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one item must remain after the skipped one.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                matchresult = AddSegmentBinding2(exp.car, cframe, env, globals);
                return ContinueWithSegment(matchresult, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same keep-or-drop filter as ContinueWithMatch, using TestSegmentCondition and filter
        /// label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithSegment(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
            result_ = TestSegmentCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (result_ == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            } else if (result_.isSingletonStream())
            {
                if (result_ != Globals.FALSE)
                {
                    result_ = matchresult;
                }  else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                result_ = result_.flatmap(
                    new GenericInternalFunction(this, 0, new object[] { matchresult })
                );
            }
            return result_;
        }
        /// <summary>
        /// Compares Code with Term. The frame's own bindings do not change this outcome, because
        /// only Code and Term are read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSegmentCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.EqSymbols).apply(env.lookupVariable(Symbols.Code).crossCons(env.lookupVariable(Symbols.Term)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds the value item of the quoted form to ClauseSuccess, which TryAlternatives reads
        /// back on a hit.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(
                new Binding(
                    Symbols.ClauseSuccess,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp
                )
            );
            return cframe;
        }
        /// <summary>
        /// Pattern for closure 2. Exactly two arguments are bound in order to Required and Rank,
        /// for example (r k) gives Required=r and Rank=k. Any other length returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = PairFrame.nil;
            if(exp.Length() == 2)
            {
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Required,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                exp = exp.cdr;
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Rank, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                exp = exp.cdr;
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure 2. If NumberP's first answer on the Append of Required and Modules is
        /// FALSE, the result is TRUE. Otherwise Choose is applied to Required, Modules and the
        /// result of Evaluate on Quote applied to Term and Rank. The Append stream itself, not its
        /// head, is what NumberP receives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.NumberP).apply(env.lookupVariable(Symbols.Append).apply(
                    env.lookupVariable(Symbols.Required).crossCons(env.lookupVariable(Symbols.Modules).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE :
                env.lookupVariable(Symbols.Choose).apply(env.lookupVariable(Symbols.Required)
                    .crossCons(env.lookupVariable(Symbols.Modules).crossCons(
                        env.lookupVariable(Symbols.Evaluate).apply(
                            env.lookupVariable(Symbols.Quote).apply(env.lookupVariable(Symbols.Term)
                                .crossCons(env.lookupVariable(Symbols.Rank).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Pattern for closure 1, identical to BindPairArguments: exactly two arguments become
        /// Required and Rank.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = PairFrame.nil;
            if(exp.Length() == 2)
            {
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Required,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                exp = exp.cdr;
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Rank, 
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                exp = exp.cdr;
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure 1. It applies Choose to Required, Modules and Evaluate of Quote applied
        /// to Term and Rank, with no NumberP guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Choose).apply(env.lookupVariable(Symbols.Required)
                .crossCons(env.lookupVariable(Symbols.Modules).crossCons(
                    env.lookupVariable(Symbols.Evaluate).apply(
                        env.lookupVariable(Symbols.Quote).apply(env.lookupVariable(Symbols.Term)
                            .crossCons(env.lookupVariable(Symbols.Rank).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Pattern for closure 0. It accepts exactly one argument and binds it to Argument, so (a)
        /// binds a while () or (a b) return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                newframe = newframe.addBinding(
                    new Binding(
                        Symbols.Argument,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
                    )
                );
                return newframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure 0. It applies Choose to Argument, Modules and Evaluate of Quote applied
        /// to Term and Argument, so the single argument appears twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Choose).apply(env.lookupVariable(Symbols.Argument)
                .crossCons(env.lookupVariable(Symbols.Modules).crossCons(
                    env.lookupVariable(Symbols.Evaluate).apply(
                        env.lookupVariable(Symbols.Quote).apply(env.lookupVariable(Symbols.Term)
                            .crossCons(env.lookupVariable(Symbols.Argument).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        #endregion
    }
}
