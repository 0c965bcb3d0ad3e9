/*
 * Implements a set of pattern-matching rules as one closure type, where closureid picks the rule
 * that apply runs. Each rule first matches its argument list against a fixed shape. A chain of
 * small matcher methods builds a binding frame for this, and each matcher returns either a frame
 * or the shared empty stream on mismatch. The rule body then runs in the closure's environment
 * extended with that frame. When apply receives CallXOperator as its second argument, the matched
 * frames go through flatmap into call instead, and call routes each numeric label to the matching
 * continuation or rule body. Rule bodies read and write environment variables such as NextStmt and
 * Nxt, and rule 0 builds a rule-1 closure and hands it to IterSegment.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	
    /// <summary>
    /// Each instance runs one of the rules numbered 0 to 3 in apply, chosen by closureid; getcopy
    /// keeps that number when it rebinds the closure to another environment.
    /// </summary>
    [Serializable()]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3 matcher. It succeeds only when the first argument is a ForMarker form whose
        /// operands are an IdMarker form holding one element, an initial value, an end value and
        /// one SeqMarker form. Any further arguments become S2. Example: args (ForMarker (IdMarker
        /// a) b c (SeqMarker d e)) f g yield X=a, Ini=b, End=c, ExpSymbol=segment d e and
        /// S2=segment f g.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from an empty frame, and each later step adds bindings to the frame
            // produced by the step before it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Continuation for the arguments after the first. Label 3 makes call pass each
                // frame from the first step into BindOperands, together with this saved tail, env
                // and globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction head = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals});
                // Only the first argument is matched here; the remaining arguments are left to the
                // continuation above.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = DispatchCdr(exp.car, cframe, env, globals);
                // Every frame produced by matching the ForMarker form is extended with the S2
                // binding.
                h = h.flatmap(head);
                return h;
            }

            // With no arguments there is nothing to match, so the shared empty stream reports
            // failure to apply.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Second half of rule 3. Whatever arguments follow the ForMarker form, including none, are
        /// bound to S2, so this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the whole remaining list in one SegmentAtom, which RunMainRule later passes to
        /// crossAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Checks that the given argument is a ForMarker form and passes its operand list on; any
        /// other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result is treated as no match. Otherwise tmp is used as a compound whose cdr
            // holds the operands.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ForMarker);
            if (tmp != null) {
                return EvaluateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the ForMarker operands. The first operand must be an IdMarker form, and the
        /// remaining operands go through BindPairAndDispatch via label 2. An empty operand list
        /// fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Saves the operands after the first, so call can continue with them once the
                // IdMarker operand has bound X.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction head = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals});
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = MatchThirdFunctor(exp.car, cframe, env, globals);
                // Each frame that binds X is extended with the Ini, End and ExpSymbol bindings, or
                // dropped if those fail.
                h = h.flatmap(head);
                return h;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly three more operands: Ini is bound to the first, End to the second, and
        /// the third must be a SeqMarker form. Example: (b c (SeqMarker d)) succeeds; (b) fails
        /// when End is sought; (b c (SeqMarker d) z) fails because a fourth operand remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairAndDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool t = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!t) {
                // Ini takes the operand as it stands, with no shape check.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Ini, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            t = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!t) {
                // Same step for the end value, applied to the list left after Ini was taken.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.End, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The last operand must exist and must be the final element of the list.
            t = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!t) {
                // The SeqMarker check is the last test, so rule 3 matching ends here.
                return MatchSecondFunctor(exp.car, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks for a SeqMarker form and binds its operand list as ExpSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqMarker);
            if (tmp != null) {
                return BindSegmentFromCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddRestBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ExpSymbol to a segment of every SeqMarker operand, even when there are none, so
        /// this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExpSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Checks for an IdMarker form, then requires that form to hold exactly one operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdMarker);
            if (tmp != null) {
                return BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for a one-element list and binds X to that element. (IdMarker) with no
        /// operand and (IdMarker a b) both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, exp.car));
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 3, run in an environment that holds X, Ini, End, ExpSymbol and S2. It first
        /// defines Nxt as the head of the NextStmt segment, or as an empty segment when NextStmt is
        /// empty. Only then does it replace NextStmt, so Nxt must be read before that assignment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(VbSymbolAtoms.Nxt, env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.SegmentFirst).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // Drops the head of NextStmt, since it was just taken as Nxt, and stores the
            // rest. If NextStmt is already empty it becomes an empty segment instead.
            env.setVariable(VbSymbolAtoms.NextStmt, env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.SegmentRest).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            // AnalizeExpr runs over the SeqMarker operands; its stream is forced and its result
            // discarded before the return value is built.
            env.lookupVariable(VbSymbolAtoms.AnalizeExpr).apply(env.lookupVariable(VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The result is a segment made of a rebuilt ForMarker form followed by the S2
            // arguments. The form keeps (IdMarker X), Ini and End, and wraps the InnerFor result
            // of the ExpSymbol operands in SeqMarker. Nxt is appended as a last operand only when
            // IsEqual reports Nxt equal to (IdMarker X); otherwise an empty segment is appended
            // instead.
            return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.ForMarker).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Ini).crossCons(env.lookupVariable(VbSymbolAtoms.End).crossCons(env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.InnerFor).apply(env.lookupVariable(VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.Nxt).crossCons(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(VbSymbolAtoms.Nxt)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule 2 matcher. It binds ExpSymbol to a segment of all arguments and returns a frame for
        /// any argument list, empty included. Rule 2 therefore never reaches the no-match handling
        /// in apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return AddSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame it returns is what apply compares against the empty stream, so the
            // comparison always finds a match.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExpSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Body of rule 2. It runs AnalizeExpr over every argument, forcing and discarding that
        /// result, then returns the original arguments unchanged as a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(VbSymbolAtoms.AnalizeExpr).apply(env.lookupVariable(VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Rule 0 matcher. It needs at least one argument, binding Elem to the first and RestSymbol
        /// to a segment of the others. Example: args p q r give Elem=p and RestSymbol=segment q r;
        /// an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartFirstCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Elem, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return AddFirstSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // RestSymbol is an empty segment when only one argument was given.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Body of rule 0. The RunSearchStep stream is forced first, so its work on Elem finishes
        /// before AnalizeExpr runs on the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCollectGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            RunSearchStep(env, globals).forceAllSolutions();
            // Only the AnalizeExpr result over RestSymbol is returned; the search step's own
            // result is discarded.
            return env.lookupVariable(VbSymbolAtoms.AnalizeExpr).apply(env.lookupVariable(VbSymbolAtoms.RestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Looks inside Elem for a DimListMarker form. When one is found, its operands are bound as
        /// ExpSymbol in a new frame, and a fresh rule-1 closure over that environment is passed,
        /// together with ExpSymbol, to IterSegment. When Elem has another shape the result is
        /// Compound.nil, which RunCollectGoal forces and discards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSearchStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the Elem binding is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(VbSymbolAtoms.Elem).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable filtered = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame compatible = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((filtered = MatchTailFunctor(head, compatible, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Reassigns the parameter only. The adjoined frame is visible to the closure built
                // next, while the caller keeps its own reference.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filtered.getHead());
                // The rule-1 closure captures the environment that contains ExpSymbol. The
                // argument list handed on is that closure followed by the ExpSymbol value.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable continuation = new QueryClosure(0x1, env, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ExpSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                return env.lookupVariable(VbSymbolAtoms.IterSegment).apply(continuation, null, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Rule 1 matcher. It accepts exactly one argument and binds it to X; zero arguments, or
        /// two or more, give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.XSymbol, exp.car));
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 1: returns whatever GetRedims yields for X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegationGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.GetRedims).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Checks for a DimListMarker form; on success the frame carries ExpSymbol bound to that
        /// form's operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DimListMarker);
            if (tmp != null) {
                return DispatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)tmp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AddTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds all DimListMarker operands as one segment, so any form with that marker matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExpSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Resumes a suspended step for flatmap. Labels 3 and 2 continue rule 3 matching: arg is
        /// the frame built so far, and state holds the remaining list, env and globals. Labels 4, 1
        /// and 0 run the bodies of rules 3, 2 and 0: the head of arg is the matched frame, state
        /// holds only globals, and the closure's own env is extended with that frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label) {
                case 0x4:
                    // The extended environment is stored in the static
                    // InternalFunction.addjoinresult before use, so the next call that sets it
                    // overwrites it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret = RunMainRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0x0]);
                    break;
                case 0x3:
                    // The frame from the ForMarker match is extended with S2, using the argument
                    // tail saved by EvaluateTail.
                    ret = BindOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0x0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0x1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[0x2]);
                    break;
                case 0x2:
                    // The frame holding X is passed on, together with the operands saved by
                    // EvaluateRest.
                    ret = BindPairAndDispatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0x0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0x1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[0x2]);
                    break;
                case 0x1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret = RunAppendGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0x0]);
                    break;
                case 0x0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret = RunCollectGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0x0]);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Stores the rule number. env goes to the base closure and becomes the env that apply and
        /// call extend.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid against args. In direct mode (exp is anything but
        /// CallXOperator), only the head frame of the match is used and the body's result is
        /// returned. With CallXOperator, rules 3, 2 and 0 return a flatmap that runs the body for
        /// every matched frame through call with labels 4, 1 and 0.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable filtered = null;
            switch (this.closureid) {
                case 0x1:
                    // Rule 1 does not test for CallXOperator and always runs its body on the first
                    // frame.
                    if ((filtered = BindHead(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        ret = RunNegationGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filtered.getHead()), globals);
                    }
                    break;
                case 0x3:
                    // Rule 3 keeps the matched stream in filtered, so the no-match check below
                    // sees it.
                    if ((filtered = EvaluateTail(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != VbSymbolAtoms.CallXOperator) {
                            ret = RunMainRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filtered.getHead()), globals);
                        }
                        else {
                            // Label 4 makes call adjoin each frame and run RunMainRule for it.
                            ret = filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0x4, new object[] { globals}));
                        }
                    }
                    break;
                case 0x2:
                    // This branch always runs a body, because StartSegmentCall matches every
                    // argument list.
                    if ((filtered = StartSegmentCall(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != VbSymbolAtoms.CallXOperator) {
                            ret = RunAppendGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filtered.getHead()), globals);
                        }
                        else {
                            // Label 1 maps each frame to RunAppendGoal.
                            ret = filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0x1, new object[] { globals}));
                        }
                    }
                    break;
                case 0x0:
                    // Rule 0 needs at least one argument to reach its body.
                    if ((filtered = StartFirstCall(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != VbSymbolAtoms.CallXOperator) {
                            ret = RunCollectGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)filtered.getHead()), globals);
                        }
                        else {
                            // Label 0 maps each frame to RunCollectGoal.
                            ret = filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0x0, new object[] { globals}));
                        }
                    }
                    break;
            }
            // No-match handling, using a reference comparison with the shared empty stream. With
            // CallXOperator, the empty stream reports failure.
            if (filtered == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == VbSymbolAtoms.CallXOperator) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A symbol given as exp is returned unchanged when the arguments do not match.
                    ret = exp;
                }
                else {
                    // Any other exp raises OutOfTheLanguageException carrying that exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Copies keep the rule number but are bound to the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(this.closureid, env, null);
        }

        /// <summary>
        /// Set by the constructor and read by apply to pick the rule; getcopy passes it on.
        /// </summary>
        public int closureid = 0;
    }
}
