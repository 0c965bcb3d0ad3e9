/*
 * Builds closures that fill the RecordTypes hash with type values, and closureid selects which
 * body apply runs after it matches the call's arguments into a frame. Bodies 0, 2 and 4 pass new
 * SpecialFormClosure2 instances (1, 3 and 5) to MapHash or MapSegment, and body 5 passes closures
 * 6 and 7 to TryCatch. Names held in string atoms are split at CharDot characters by hand-written
 * backtracking matchers into PrjName, ModName, SubName and VarName segments, and those segments
 * build the hash keys. Lazy alternatives and per-solution steps come back through call, keyed by
 * the integer labels given to GenericPromise and GenericInternalFunction, so each label used here
 * must match a case there. State is shared through variables of the closure environments, the
 * tables reached through them, and the static InternalFunction.addjoinresult written in call.
 */
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace TyperCorrector {
    /// <summary>
    /// One class serves eight closure bodies. closureid picks the body, and the environment passed
    /// to the constructor is the one each body extends with its argument frame. getcopy binds the
    /// same body to another environment.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure2 : ClosureAtom {

        /// <summary>
        /// Selects the body run by apply, which has cases for 0 through 7. getcopy carries this
        /// value over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is kept here. env goes to the ClosureAtom base and the bodies read it back as
        /// this.env.
        /// </summary>
        public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against the parameter pattern of the selected body, which gives either a
        /// Frame or KStream.theEmptyStream, and on a match runs the body in env extended by that
        /// frame. A failed match falls to the tail: with exp equal to SymbolCatalog.CallXOperator
        /// the caller gets the empty stream, with a SymbolAtom exp the symbol itself comes back,
        /// and anything else raises OutOfTheLanguageException. For example, closure 7 called with
        /// three arguments fails its length-2 test, and with a symbol exp it returns that symbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            // helpervariable holds the match outcome. The tail test after the switch relies on it
            // being the empty-stream sentinel on every failed match.
            Flowable result = null, helpervariable = null;
            switch (closureid) {
                // Handler body given to TryCatch. It binds ExceptionMessage and StackTrace, yields
                // nil, and assigns no variable itself.
                case 7: {
                        helpervariable = this.BindTwoArguments(args, this.env, globals);
                        if (!((object)helpervariable == (object)KStream.theEmptyStream)) {
                            result = this.ReturnNilList(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                        }
                        break;
                    }
                // Takes no arguments. A non-nil args list is turned into the empty stream so the
                // shared failure tail handles it, and on success the empty PairFrame.nil is
                // adjoined.
                case 6: {
                        if (((object)args == (object)Compound.nil)) {
                            helpervariable = PairFrame.nil;
                            result = this.EvaluateTypeCheck(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                        } else {
                            helpervariable = KStream.theEmptyStream;
                        }
                        break;
                    }
                // Expects one ListAtom argument with at least two elements.
                case 5: {
                        helpervariable = this.SplitFirstClause(args, this.env, globals);
                        if (!((object)helpervariable == (object)KStream.theEmptyStream)) {
                            // Under CallXOperator every solution is wanted, so the frames are
                            // flatmapped through label 16. Otherwise only the first frame is used.
                            if (!((object)exp == (object)SymbolCatalog.CallXOperator)) {
                                result = this.EvaluateBodyForms(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                            } else {
                                result = helpervariable.flatmap(new GenericInternalFunction(this, 16, new object[] { globals }));
                            }
                        }
                        break;
                    }
                // Takes no arguments, like cases 0 and 6.
                case 4: {
                        if (((object)args == (object)Compound.nil)) {
                            helpervariable = PairFrame.nil;
                            result = this.EvaluateWhileLoop(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                        } else {
                            helpervariable = KStream.theEmptyStream;
                        }
                        break;
                    }
                // Body handed to MapHash by EvaluateOuterBlock. It needs exactly two arguments,
                // bound to X and Y.
                case 3: {
                        helpervariable = this.BindTwoNamedArguments(args, this.env, globals);
                        if (!((object)helpervariable == (object)KStream.theEmptyStream)) {
                            result = this.EvaluateDefinitionPair(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                        }
                        break;
                    }
                // One argument, bound to Hash, followed by the table walk in EvaluateOuterBlock.
                case 2: {
                        helpervariable = this.BindSingleArgument(args, this.env, globals);
                        if (!((object)helpervariable == (object)KStream.theEmptyStream)) {
                            result = this.EvaluateOuterBlock(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                        }
                        break;
                    }
                // Body handed to MapHash by EvaluateProgramBlock. Its two arguments become
                // CompleteNameDash and Type.
                case 1: {
                        helpervariable = this.BindAssignmentPair(args, this.env, globals);
                        if (!((object)helpervariable == (object)KStream.theEmptyStream)) {
                            result = this.EvaluateAssignment(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                        }
                        break;
                    }
                // No arguments. Walks ExternalTypeCorrections through EvaluateProgramBlock.
                case 0: {
                        if (((object)args == (object)Compound.nil)) {
                            helpervariable = PairFrame.nil;
                            result = this.EvaluateProgramBlock(env.adjoin((Frame)(object)helpervariable.getHead()), globals);
                        } else {
                            helpervariable = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // Shared failure tail for every case whose pattern did not match.
            if (((object)helpervariable == (object)KStream.theEmptyStream)) {
                if (((object)exp == (object)SymbolCatalog.CallXOperator)) {
                    // With CallXOperator a failed match gives no solutions instead of an error.
                    result = KStream.theEmptyStream;
                } else if ((exp is SymbolAtom)) {
                    result = exp;
                } else {
                    // Reached when the match failed and exp is neither CallXOperator nor a symbol.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Binds the same body to a new environment. The copy gets null for globals, which the
        /// constructor does not keep anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            ClosureAtom result = new SpecialFormClosure2(this.closureid, env, null);
            return result;
        }

        /// <summary>
        /// Continuation dispatcher. GenericPromise and GenericInternalFunction objects built in
        /// this class carry this closure, a label and a state array, and the label selects the case
        /// below. The casts of state must follow the array built at the creating site. Labels 0 to
        /// 4 and 13 to 15 resume a segment matcher one element further along, using the frame from
        /// before that segment was bound, and this is how longer splits of a dotted name are
        /// produced lazily.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                // Per-solution step for case 5 under CallXOperator, where arg is one match frame.
                // The adjoined environment is stored in the static InternalFunction.addjoinresult
                // before use, so each call overwrites that field.
                case 16:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.EvaluateBodyForms(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 15, 14 and 13 continue the PrjName, ModName and SubName segments of the
                // CompName split, starting from the element after state[0].
                case 15:
                    result = this.MatchSegmentPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 14:
                    result = this.MatchSegmentKeyword(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 13:
                    result = this.MatchTailSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Labels 12, 11 and 10 chain the alternatives of EvaluateQuotedItem. Each runs one
                // functor pattern and interleaves a promise for the next one.
                case 12:
                    result = this.EvaluateSexpForward((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 11:
                    result = this.EvaluateSexpRoute((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 10:
                    result = this.EvaluateSexpDispatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Here arg is a frame from MatchFirstFunctor, and state[0] is the argument list
                // after the first argument, which must then be a single AmpId term.
                case 9:
                    result = this.EvaluateSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 8 and 7 evaluate the or-condition in EvaluateDefinitionPair, and labels 6
                // and 5 do the same for EvaluateUpdateLoop.
                case 8:
                    result = this.EvaluateConditionalArg(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 7:
                    result = this.EvaluateConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 6:
                    result = this.EvaluateConditionalLoop(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 5:
                    result = this.EvaluateConstantLoopTest(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                // Labels 4 and 3 continue the two-dot split used by EvaluateStringLoop, and labels
                // 2, 1 and 0 continue the three-dot split used by EvaluateStringBody.
                case 4:
                    result = this.EvaluateLoopSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    result = this.EvaluateLoopTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    result = this.MatchBodySegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 1:
                    result = this.EvaluateBodyTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    result = this.MatchBodyTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Body 4. If ProbeFile reports FALSE for CurrentPrjPreProcessFile, the body ends with TRUE
        /// and nothing is loaded. Otherwise the result of LoadMultilingual on that file is handed
        /// to MapSegment together with a fresh closure 5, whose parameter pattern is a single
        /// ListAtom.
        /// </summary>
        public Flowable EvaluateWhileLoop(Environment env, Globals globals) {
            Flowable result = env.lookupVariable(SymbolCatalog.ProbeFile).apply(env.lookupVariable(SymbolCatalog.CurrentPrjPreProcessFile).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            // Only the first solution of ProbeFile is inspected.
            if ((object)result.getHead() == (object)Globals.FALSE) {
                result = Globals.TRUE;
            } else {
                // Closure 5 is created on this environment, so each of its matches binds CompName
                // and TheType in a new frame on top of it.
                result = env.lookupVariable(SymbolCatalog.MapSegment).apply(new SpecialFormClosure2(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.LoadMultilingual).apply(env.lookupVariable(SymbolCatalog.CurrentPrjPreProcessFile).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            return result;
        }

        /// <summary>
        /// Parameter pattern of case 5: exactly one argument, and it must be a ListAtom. Anything
        /// else gives the empty stream. cframe starts empty and collects CompName and TheType.
        /// </summary>
        public Flowable SplitFirstClause(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // One argument means a non-nil list whose cdr is nil.
            if (((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)) {
                {
                    return this.EvaluateListAtom(exp.car, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Accepts only a ListAtom and works on its expanded content as a Compound.
        /// </summary>
        public Flowable EvaluateListAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is ListAtom)) {
                {
                    return this.BindSegmentAndRest(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Binds CompName to the first element and TheType to the remainder, and a list with fewer
        /// than two elements fails. For content (N A B), CompName is N and TheType is (A B) as
        /// converted by withEndingAtomToKons.
        /// </summary>
        public Flowable BindSegmentAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool b0 = ((object)exp == (object)Compound.nil);
            if (!(b0)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CompName, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // At least one element must remain after CompName is taken.
            bool b1 = ((object)exp == (object)Compound.nil);
            if (!(b1)) {
                {
                    return this.AddTailBinding(exp.withEndingAtomToKons(), cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Always succeeds and returns the frame itself as the single solution.
        /// </summary>
        public Flowable AddTailBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TheType, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body 5. TyperType is first defined as nil in this environment, so closures 6 and 7,
        /// built on the same environment, see that variable. Each step is forced with
        /// forceAllSolutions so that its effects happen before the next step. When
        /// IsNull(TyperType) holds at the end, the result is TRUE and nothing is recorded;
        /// otherwise DefineAndEvaluateResult stores the type.
        /// </summary>
        public Flowable EvaluateBodyForms(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.TyperType, (Flowable)Compound.nil)).forceAllSolutions();
            // Closure 6 is TryCatch's first argument. Closure 7, which accepts ExceptionMessage
            // and StackTrace, is the second.
            env.lookupVariable(SymbolCatalog.TryCatch).apply(new SpecialFormClosure2(6, env, globals).crossCons(new SpecialFormClosure2(7, env, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            // The inner conditional negates IsNull. Comparing that negation with FALSE means the
            // early TRUE is taken exactly when TyperType is null.
            if ((object)((object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.TyperType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == (object)Globals.FALSE) {
                {
                    return Globals.TRUE;
                }
            } else {
                {
                    return this.DefineAndEvaluateResult(env, globals);
                }
            }
        }

        /// <summary>
        /// FullKey starts as LibrariesPrefix joined to CompName. EvaluateHeadBinding runs next and
        /// may reassign FullKey through setVariable, so the PutHash below stores TyperType into
        /// RecordTypes under the key as that step leaves it.
        /// </summary>
        public Flowable DefineAndEvaluateResult(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.FullKey, env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)ComAtomTable.LibrariesPrefix).crossCons(env.lookupVariable(SymbolCatalog.CompName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            // Forced for its effects. Its return value is discarded.
            this.EvaluateHeadBinding(env, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.FullKey).crossCons(env.lookupVariable(SymbolCatalog.RecordTypes).crossCons(env.lookupVariable(SymbolCatalog.TyperType).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        }

        /// <summary>
        /// CompName must be a string whose characters split as PrjName.ModName.SubName.VarName,
        /// which needs at least three dots. Only the first split found is used, and it has the
        /// shortest PrjName, ModName and SubName. For "p.m.s.v.w" that gives PrjName p, ModName m,
        /// SubName s and VarName v.w. A non-string, or a name with fewer than three dots, gives nil
        /// and FullKey is left as it was.
        /// </summary>
        public Flowable EvaluateHeadBinding(Environment env, Globals globals) {
            Sexp exp = (Sexp)env.lookupVariable(SymbolCatalog.CompName).getHead(); Flowable helpervariable = null;
            Frame cframe = (Frame)PairFrame.nil;
            if (!((object)(helpervariable = this.EvaluateStringAtom(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                {
                    env = env.adjoin((Frame)(object)helpervariable.getHead());
                    return this.EvaluateAssignmentSequence(env, globals);
                }
            } else {
                {
                    helpervariable = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }

        /// <summary>
        /// Runs in the frame from EvaluateHeadBinding. FullSubName starts as the word
        /// ModName.SubName, and Prefix starts as ComAtomTable.EmptyString. When TyperIsAProp holds
        /// for FullSubName in ExternalParentEnv, the TyperIsAPropLet, TyperIsAPropSet and
        /// TyperIsAPropGet tests run in that order, and the first that holds sets Prefix from
        /// PropletPrefix, PropsetPrefix or PropgetPrefix evaluated in TyperEnv. FullSubName is then
        /// widened, and RecordTypes gets a default KeywordRest/KeywordArrow entry under it only
        /// when GetHash finds nothing there.
        /// </summary>
        public Flowable EvaluateAssignmentSequence(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.FullSubName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.ModName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons(env.lookupVariable(SymbolCatalog.SubName).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.Prefix, (Flowable)ComAtomTable.EmptyString)).forceAllSolutions();
            // The outer property test. The nested Let/Set/Get tests below run only when it is not
            // FALSE.
            if ((object)env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAProp).apply(env.lookupVariable(SymbolCatalog.FullSubName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
                {
                    ((object)env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAPropLet).apply(env.lookupVariable(SymbolCatalog.FullSubName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? ((object)env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAPropSet).apply(env.lookupVariable(SymbolCatalog.FullSubName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? ((object)env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAPropGet).apply(env.lookupVariable(SymbolCatalog.FullSubName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? (Flowable)Globals.FALSE : env.setVariable(SymbolCatalog.Prefix, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.PropgetPrefix).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))) : env.setVariable(SymbolCatalog.Prefix, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.PropsetPrefix).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))) : env.setVariable(SymbolCatalog.Prefix, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.PropletPrefix).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
                }
            } else {
                {
                    // Else branch of the property test. Forcing Globals.TRUE changes nothing, so
                    // Prefix keeps its initial value.
                    Globals.TRUE.forceAllSolutions();
                }
            }
            // With PrjName p, ModName m and SubName s, FullSubName goes from the word m.s to
            // LibrariesPrefix + "p." + "m.s". This runs after the prefix tests, which need the
            // short form.
            env.setVariable(SymbolCatalog.FullSubName, env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)ComAtomTable.LibrariesPrefix).crossCons(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.PrjName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FullSubName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.FullSubName).crossCons(env.lookupVariable(SymbolCatalog.RecordTypes).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.FullSubName).crossCons(env.lookupVariable(SymbolCatalog.RecordTypes).crossCons(env.lookupVariable(SymbolCatalog.KeywordRest).apply(env.lookupVariable(SymbolCatalog.KeywordArrow).apply(env.lookupVariable(SymbolCatalog.KeywordStar).apply(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordArrow).apply(env.lookupVariable(SymbolCatalog.KeywordStar).apply(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
            // For the split above, FullKey becomes LibrariesPrefix + "p." + "m." + Prefix + "s." +
            // VarName, so the chosen Prefix sits between the module and sub parts. The value
            // assigned is also what this method returns.
            return env.setVariable(SymbolCatalog.FullKey, env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)ComAtomTable.LibrariesPrefix).crossCons(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.PrjName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.ModName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Prefix).crossCons(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.SubName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.VarName).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals));
        }

        /// <summary>
        /// Only a StringAtom is split. Its characters are turned into a list so the segment
        /// matchers can walk them one element at a time.
        /// </summary>
        public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)) {
                {
                    return this.ExpandStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Starts the PrjName segment at the head of the character list with an empty span.
        /// </summary>
        public Flowable ExpandStringChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchSegmentPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Backtracking matcher for the PrjName segment. The SegmentAtom term spans from iseg up to
        /// exp and is bound before the loop, and setEnd then lengthens that same object as exp
        /// advances, so the binding grows with it. At each position the rest must match from a dot
        /// onward. On the first success the solutions are returned interleaved with a label-15
        /// promise that restarts from the next element with the entry frame, which yields the
        /// longer PrjName splits lazily.
        /// </summary>
        public Flowable MatchSegmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Frame from before PrjName is bound, kept for the continuation.
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.PrjName, (Flowable)term));
            // The test runs at every position, including the start, so empty segments are allowed:
            // "..." yields empty PrjName, ModName, SubName and VarName.
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.SkipLeadingKeyword(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        // state[0] is the current position. Label 15 restarts from its cdr, so the
                        // split found here is not produced twice.
                        return solution.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            // At the end of the list SkipLeadingKeyword fails on nil, so this returns the empty
            // stream.
            return this.SkipLeadingKeyword(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the current element to equal CharDot and consumes it. The ModName segment then
        /// starts just after the dot.
        /// </summary>
        public Flowable SkipLeadingKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.MatchSegmentKeyword(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// ModName matcher using the same lengthening-segment scheme as MatchSegmentPrefix, resumed
        /// by label 14.
        /// </summary>
        public Flowable MatchSegmentKeyword(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ModName, (Flowable)term));
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.EvaluateKeywordTail(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        return solution.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            return this.EvaluateKeywordTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes the dot that ends ModName before SubName starts.
        /// </summary>
        public Flowable EvaluateKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.MatchTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// SubName matcher, resumed by label 13.
        /// </summary>
        public Flowable MatchTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SubName, (Flowable)term));
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.SkipTailKeyword(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        return solution.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            return this.SkipTailKeyword(exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes the dot that ends SubName.
        /// </summary>
        public Flowable SkipTailKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// VarName takes every element left, which may be none or may include more dots. This
        /// always succeeds with one frame.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Pattern of case 7: exactly two arguments, bound in order to ExceptionMessage and
        /// StackTrace. Any other length gives the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Length() counts the whole argument list, so extra arguments make the match fail
            // instead of being dropped.
            if (((exp).Length() == 2)) {
                {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.ExceptionMessage, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.StackTrace, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Body 7 returns nil whatever was bound.
        /// </summary>
        public Flowable ReturnNilList(Environment env, Globals globals) {
            return Compound.nil;
        }

        /// <summary>
        /// Body 6, run inside TryCatch. TyperType is set from GetTypeFromPreprocessInfo on TheType.
        /// If TheType matches none of the forms tested by TestListFlag, TyperType is then replaced
        /// by KeywordRest applied to KeywordVariant() and KeywordBang(TyperType). A match keeps the
        /// computed type and returns TRUE.
        /// </summary>
        public Flowable EvaluateTypeCheck(Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.TyperType, env.lookupVariable(SymbolCatalog.GetTypeFromPreprocessInfo).apply(env.lookupVariable(SymbolCatalog.TheType).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            // Double negation: the TRUE branch is taken exactly when TestListFlag returns TRUE.
            if ((object)((object)this.TestListFlag(env, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == (object)Globals.FALSE) {
                {
                    return Globals.TRUE;
                }
            } else {
                {
                    // Reads TyperType after the assignment above, so the wrapped value contains
                    // the type just computed.
                    return env.setVariable(SymbolCatalog.TyperType, env.lookupVariable(SymbolCatalog.KeywordRest).apply(env.lookupVariable(SymbolCatalog.KeywordVariant).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordBang).apply(env.lookupVariable(SymbolCatalog.TyperType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
                }
            }
        }

        /// <summary>
        /// Takes the first solution of the TheType variable. Returns TRUE when EvaluateQuotedItem's
        /// stream is not the empty-stream sentinel and FALSE otherwise. Bindings made by the match,
        /// such as Ft, are dropped.
        /// </summary>
        public Flowable TestListFlag(Environment env, Globals globals) {
            Sexp exp = (Sexp)env.lookupVariable(SymbolCatalog.TheType).getHead(); Flowable helpervariable = null;
            Frame cframe = (Frame)PairFrame.nil;
            if (!((object)(helpervariable = this.EvaluateQuotedItem(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                {
                    return Globals.TRUE;
                }
            } else {
                {
                    helpervariable = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        /// <summary>
        /// Tries the alternatives in this order: AmpFunType with any arguments, then (through
        /// labels 12, 11 and 10) AmpType of CollectionTypeName, AmpType of VbaCollectionTypeName,
        /// and AmpTypeDot of AmpId(VbaLibraryName) and AmpId(CollectionTypeName). The first
        /// alternative is computed at once, and the rest wait behind the promise.
        /// </summary>
        public Flowable EvaluateQuotedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            solution = this.MatchEntryFunctor(exp, cframe, env, globals);
            return solution.interleave(new GenericPromise(this, 12, new object[] { exp, helpervariable, env, globals }));
        }

        /// <summary>
        /// Alternative for label 10: the AmpTypeDot form.
        /// </summary>
        public Flowable EvaluateSexpDispatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchWfeFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Alternative for label 11: AmpType with VbaCollectionTypeName.
        /// </summary>
        public Flowable EvaluateSexpRoute(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchSecondFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Alternative for label 12: AmpType with CollectionTypeName.
        /// </summary>
        public Flowable EvaluateSexpForward(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchThirdFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// A null result from wfeFunctorCheckExpression counts as no match. Otherwise its result is
        /// used as a Compound whose cdr holds the arguments.
        /// </summary>
        public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpTypeDot)) != null) {
                {
                    return this.EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Needs at least one argument, and the first must match AmpId(VbaLibraryName). For each
        /// frame that yields, label 9 checks that exactly one more argument follows.
        /// </summary>
        public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((object)exp == (object)Compound.nil)) {
                // exp.cdr goes into the state array as state[0] for label 9.
                return this.MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element must remain, and it is matched as AmpId(CollectionTypeName).
        /// </summary>
        public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)) {
                {
                    return this.MatchOperatorFunctor(exp.car, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchOperatorFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpId)) != null) {
                {
                    return this.CheckNoArgumentSymbol(((Compound)exp).cdr, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Accepts one argument that is equalp to CollectionTypeName and passes the frame through
        /// unchanged.
        /// </summary>
        public Flowable CheckNoArgumentSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CollectionTypeName))) {
                {
                    return cframe;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpId)) != null) {
                {
                    return this.CheckEmptyPlaceholder(((Compound)exp).cdr, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Accepts one argument that is equalp to VbaLibraryName.
        /// </summary>
        public Flowable CheckEmptyPlaceholder(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.VbaLibraryName))) {
                {
                    return cframe;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpType)) != null) {
                {
                    return this.CheckSecondPlaceholder(((Compound)exp).cdr, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Accepts one argument that is equalp to VbaCollectionTypeName.
        /// </summary>
        public Flowable CheckSecondPlaceholder(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.VbaCollectionTypeName))) {
                {
                    return cframe;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpType)) != null) {
                {
                    return this.CheckThirdPlaceholder(((Compound)exp).cdr, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Same test as CheckNoArgumentSymbol, reached through the AmpType functor instead of
        /// AmpId.
        /// </summary>
        public Flowable CheckThirdPlaceholder(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CollectionTypeName))) {
                {
                    return cframe;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// First alternative of EvaluateQuotedItem: any AmpFunType term matches, whatever its
        /// arguments.
        /// </summary>
        public Flowable MatchEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpFunType)) != null) {
                {
                    return this.EvaluateEntryTail(((Compound)exp).cdr, cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable EvaluateEntryTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindEntrySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Ft to all the arguments as one segment. Always succeeds.
        /// </summary>
        public Flowable BindEntrySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Ft, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Pattern of case 2: exactly one argument, bound to Hash.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)) {
                {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.Hash, (Flowable)exp.car));
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }

        /// <summary>
        /// Body 2. A closure 3 is mapped over the table bound to Hash, and then
        /// CheckRecordsInPreprocess and CheckRecordsInExternalType run with no arguments. Only the
        /// last call's stream is returned; the first two are forced for their effects. This order
        /// means both checks run after the mapping has updated RecordTypes.
        /// </summary>
        public Flowable EvaluateOuterBlock(Environment env, Globals globals) {
            // Closure 3 is built on this environment, so its body can look up Hash for RemHash.
            env.lookupVariable(SymbolCatalog.MapHash).apply(new SpecialFormClosure2(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Hash).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.CheckRecordsInPreprocess).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.CheckRecordsInExternalType).apply((Compound)Compound.nil, (Flowable)null, globals);
        }

        /// <summary>
        /// Pattern of case 3: exactly two arguments, bound in order to X and Y.
        /// </summary>
        public Flowable BindTwoNamedArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp).Length() == 2)) {
                {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Body 3. CompName is defined as Eval of RemoveVal(X) in TyperEnv. The condition is an or:
        /// first ChangeByTyper(CompName, Y), and when that is FALSE, whether
        /// GetExternalTypeNameCorrection of GetFullyQualifiedName(CompName), evaluated in TyperEnv,
        /// is non-null (labels 8 and 7). When the condition holds, Y is stored in RecordTypes under
        /// CompName.
        /// </summary>
        public Flowable EvaluateDefinitionPair(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.CompName, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.RemoveVal).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.ChangeByTyper).apply(env.lookupVariable(SymbolCatalog.CompName).crossCons(env.lookupVariable(SymbolCatalog.Y).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })).getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CompName).crossCons(env.lookupVariable(SymbolCatalog.RecordTypes).crossCons(env.lookupVariable(SymbolCatalog.Y).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
            // Runs after the store whatever the condition gave, removing X from the table bound to
            // Hash. Its result is the body's result.
            return env.lookupVariable(SymbolCatalog.RemHash).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Hash).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Continuation for the first operand of the or in EvaluateDefinitionPair. A symbolic value
        /// cannot be decided and raises UnknownErrorException, and a value other than FALSE is
        /// returned as is. On FALSE the second operand is computed, with IsNull's answer negated so
        /// that a non-null correction gives TRUE.
        /// </summary>
        public Flowable EvaluateConditionalArg(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == (object)Globals.FALSE)) {
                {
                    return ((Flowable)((object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetExternalTypeNameCorrection).apply(env.lookupVariable(SymbolCatalog.GetFullyQualifiedName).apply(env.lookupVariable(SymbolCatalog.CompName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE)).flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
                }
            } else {
                {
                    return arg;
                }
            }
        }

        /// <summary>
        /// Passes the second operand through, still rejecting symbolic values. FALSE comes back as
        /// FALSE.
        /// </summary>
        public Flowable EvaluateConstantCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == (object)Globals.FALSE)) {
                {
                    return Globals.FALSE;
                }
            } else {
                {
                    return arg;
                }
            }
        }

        /// <summary>
        /// Body 0. Hands a closure 1, built on this environment, and the ExternalTypeCorrections
        /// table to MapHash, and returns MapHash's result.
        /// </summary>
        public Flowable EvaluateProgramBlock(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.MapHash).apply(new SpecialFormClosure2(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalTypeCorrections).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Pattern of case 1: exactly two arguments, bound to CompleteNameDash and Type.
        /// </summary>
        public Flowable BindAssignmentPair(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp).Length() == 2)) {
                {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteNameDash, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.Type, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// Body 1. FullKey is LibrariesPrefix joined to CompleteNameDash, TyperType is Eval of
        /// GetExternalTypeCorrection(CompleteNameDash) in TyperEnv, and Name starts as
        /// CompleteNameDash. All three are defined in this body's environment before
        /// EvaluateSymbolLookup, which may assign Name and TyperType and write its own RecordTypes
        /// entry.
        /// </summary>
        public Flowable EvaluateAssignment(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolCatalog.FullKey, env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)ComAtomTable.LibrariesPrefix).crossCons(env.lookupVariable(SymbolCatalog.CompleteNameDash).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.TyperType, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetExternalTypeCorrection).apply(env.lookupVariable(SymbolCatalog.CompleteNameDash).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.Name, env.lookupVariable(SymbolCatalog.CompleteNameDash))).forceAllSolutions();
            // Forced before the store, so any assignment it makes is done before TyperType is read
            // below.
            this.EvaluateSymbolLookup(env, globals).forceAllSolutions();
            // Stores TyperType in RecordTypes under FullKey, the LibrariesPrefix +
            // CompleteNameDash key built above.
            return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.FullKey).crossCons(env.lookupVariable(SymbolCatalog.RecordTypes).crossCons(env.lookupVariable(SymbolCatalog.TyperType).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        }

        /// <summary>
        /// Tries the three-dot split of CompleteNameDash first (EvaluateStringBody, then
        /// EvaluateFinalUpdate), and only when that fails the two-dot split (EvaluateStringLoop,
        /// then EvaluateUpdateLoop). A name that is not a string, or has fewer than two dots, gives
        /// nil. For example, "p.m.s.v" takes the first path, while "a.b.c" takes the second with
        /// PrjName a, ModName b and SubName c.
        /// </summary>
        public Flowable EvaluateSymbolLookup(Environment env, Globals globals) {
            Sexp exp = (Sexp)env.lookupVariable(SymbolCatalog.CompleteNameDash).getHead(); Flowable helpervariable = null;
            Frame cframe = (Frame)PairFrame.nil;
            if (!((object)(helpervariable = this.EvaluateStringBody(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                {
                    env = env.adjoin((Frame)(object)helpervariable.getHead());
                    return this.EvaluateFinalUpdate(env, globals);
                }
            } else {
                {
                    // Reached only when the three-dot split failed. The two-dot split is tried on
                    // the same string.
                    if (!((object)(helpervariable = this.EvaluateStringLoop(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                        {
                            env = env.adjoin((Frame)(object)helpervariable.getHead());
                            return this.EvaluateUpdateLoop(env, globals);
                        }
                    } else {
                        {
                            helpervariable = PairFrame.nil;
                            return Compound.nil;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two-dot case. Name is reassigned to the word ModName.SubName, so for "a.b.c" it becomes
        /// b.c. If IsARealProperty holds for Name in ExternalParentEnv, or failing that TyperIsSub
        /// does (labels 6 and 5), TyperType is replaced by the default KeywordRest/KeywordArrow
        /// form. Otherwise the result is TRUE and TyperType is kept.
        /// </summary>
        public Flowable EvaluateUpdateLoop(Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.Name, env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.ModName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons(env.lookupVariable(SymbolCatalog.SubName).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
            // The or is computed by flatmapping label 6 over the first test, and only the head of
            // the combined stream decides the branch.
            return (object)env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.IsARealProperty).apply(env.lookupVariable(SymbolCatalog.Name).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals })).getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : env.setVariable(SymbolCatalog.TyperType, env.lookupVariable(SymbolCatalog.KeywordRest).apply(env.lookupVariable(SymbolCatalog.KeywordArrow).apply(env.lookupVariable(SymbolCatalog.KeywordStar).apply(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordArrow).apply(env.lookupVariable(SymbolCatalog.KeywordStar).apply(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
        }

        /// <summary>
        /// Or-continuation for IsARealProperty. A value other than FALSE short-circuits, FALSE goes
        /// on to TyperIsSub, and a symbolic value raises UnknownErrorException.
        /// </summary>
        public Flowable EvaluateConditionalLoop(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == (object)Globals.FALSE)) {
                {
                    return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsSub).apply(env.lookupVariable(SymbolCatalog.Name).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ExternalParentEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
                }
            } else {
                {
                    return arg;
                }
            }
        }

        /// <summary>
        /// Passes TyperIsSub's answer through, rejecting symbolic values.
        /// </summary>
        public Flowable EvaluateConstantLoopTest(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == (object)Globals.FALSE)) {
                {
                    return Globals.FALSE;
                }
            } else {
                {
                    return arg;
                }
            }
        }

        /// <summary>
        /// Two-dot split of CompleteNameDash: PrjName, ModName, and a SubName that takes the rest.
        /// </summary>
        public Flowable EvaluateStringLoop(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)) {
                {
                    return this.ExpandLoopChars(((StringAtom)exp).toCharList(), cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable ExpandLoopChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.EvaluateLoopSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// PrjName matcher for the two-dot split, using the same lengthening-segment scheme as
        /// MatchSegmentPrefix and resumed by label 4.
        /// </summary>
        public Flowable EvaluateLoopSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.PrjName, (Flowable)term));
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.EvaluateLoopKeyword(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        return solution.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            return this.EvaluateLoopKeyword(exp, cframe, env, globals);
        }

        public Flowable EvaluateLoopKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.EvaluateLoopTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// ModName matcher for the two-dot split, resumed by label 3.
        /// </summary>
        public Flowable EvaluateLoopTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ModName, (Flowable)term));
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.EvaluateLoopKeywordTail(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        return solution.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            return this.EvaluateLoopKeywordTail(exp, cframe, env, globals);
        }

        public Flowable EvaluateLoopKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.BindLoopRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// SubName takes every element after the second consumed dot, dots included. Always
        /// succeeds with one frame.
        /// </summary>
        public Flowable BindLoopRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SubName, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Three-dot case. Name becomes LibrariesPrefix + the word "PrjName.ModName." + Eval of
        /// RemovePropPrefix(SubName) in TyperEnv. For "p.m.s.v" that is LibrariesPrefix + "p.m." +
        /// RemovePropPrefix's result for s, and VarName is not part of it.
        /// </summary>
        public Flowable EvaluateFinalUpdate(Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.Name, env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)ComAtomTable.LibrariesPrefix).crossCons(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.PrjName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons(env.lookupVariable(SymbolCatalog.ModName).crossAppend(((Sexp)ComAtomTable.CharDot).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.RemovePropPrefix).apply(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.SubName).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
            // Inserts only if absent: when GetHash finds an entry for Name in RecordTypes the
            // result is TRUE; otherwise the default KeywordRest/KeywordArrow form is stored under
            // Name.
            return (object)env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.RecordTypes).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.RecordTypes).crossCons(env.lookupVariable(SymbolCatalog.KeywordRest).apply(env.lookupVariable(SymbolCatalog.KeywordArrow).apply(env.lookupVariable(SymbolCatalog.KeywordStar).apply(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordArrow).apply(env.lookupVariable(SymbolCatalog.KeywordStar).apply(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        }

        /// <summary>
        /// Three-dot split of CompleteNameDash into PrjName, ModName, SubName and VarName. It has
        /// the same shape as EvaluateStringAtom's split but resumes through labels 2, 1 and 0.
        /// </summary>
        public Flowable EvaluateStringBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)) {
                {
                    return this.ExpandBodyChars(((StringAtom)exp).toCharList(), cframe, env, globals);
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        public Flowable ExpandBodyChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchBodySegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// PrjName matcher of the three-dot split, resumed by label 2.
        /// </summary>
        public Flowable MatchBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.PrjName, (Flowable)term));
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.EvaluateBodyKeyword(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        return solution.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            return this.EvaluateBodyKeyword(exp, cframe, env, globals);
        }

        public Flowable EvaluateBodyKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.EvaluateBodyTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// ModName matcher of the three-dot split, resumed by label 1.
        /// </summary>
        public Flowable EvaluateBodyTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ModName, (Flowable)term));
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.EvaluateBodyKeywordTail(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        return solution.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            return this.EvaluateBodyKeywordTail(exp, cframe, env, globals);
        }

        public Flowable EvaluateBodyKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.MatchBodyTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// SubName matcher, resumed by label 0. The frame passed to the continuation is the one
        /// from before SubName was bound.
        /// </summary>
        public Flowable MatchBodyTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame helpervariable = cframe;
            Flowable solution = null;
            SegmentAtom term = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SubName, (Flowable)term));
            while (!((object)exp == (object)Compound.nil)) {
                if (!((object)(solution = this.EvaluateBodyRest(exp, cframe, env, globals)) == (object)KStream.theEmptyStream)) {
                    {
                        return solution.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, helpervariable, env, globals }));
                    }
                }
                exp = exp.cdr;
                term.setEnd(exp);
            }
            return this.EvaluateBodyRest(exp, cframe, env, globals);
        }

        public Flowable EvaluateBodyRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp != (object)Compound.nil && (exp.car).equalp((Sexp)ComAtomTable.CharDot))) {
                {
                    exp = exp.cdr;
                }
            } else {
                {
                    return KStream.theEmptyStream;
                }
            }
            return this.BindBodyRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// VarName gets the rest of the characters. Always one frame.
        /// </summary>
        public Flowable BindBodyRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
    }
}
