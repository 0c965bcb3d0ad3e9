/*
 * Matches an argument list against one of four fixed patterns, chosen by closureid, and answers
 * with a truth value when it matches or with exp itself when it misses and exp is a symbol. Every
 * pattern walks the argument Compound element by element and binds pieces to SymbolRegistry
 * symbols in a Frame that starts as PairFrame.nil. A step fails by returning
 * KStream.theEmptyStream. Where a step yields frames that still need extending, the rest of the
 * match is chained through flatmap with a GenericInternalFunction holding this closure, an integer
 * label and a state array, and call dispatches that label to the continuation method. apply
 * adjoins the first resulting frame to the closure's environment, or flatmaps over all of them
 * when exp is CallXOperatorSymbol.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
    using System;

    /// <summary>
    /// Marked Serializable; getcopy produces a fresh instance with the same closureid for another
    /// environment.
    /// </summary>
    [Serializable]
    public class FormEvaluatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the pattern apply runs: 3 is EvaluateSequence, 2 is EvaluateOperandPair, 1 is
        /// EvaluateThreeOperands and 0 is BindThreeFrameBindings; any other value leaves apply's
        /// result null.
        /// </summary>
        public int closureid;

        /// <summary>
        /// The environment goes to the base ClosureAtom, which apply later reads as this.env; the
        /// globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public FormEvaluatorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Pattern for closureid 3. The first argument must be a VbSubDecl form accepted by
        /// EvaluateFunctorArgs, and exactly two arguments must follow it (see BindTwoOperands). The
        /// sub-declaration is matched first, and its frames are then extended with the two trailing
        /// arguments through label 6 in call. An empty argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every match starts from the empty PairFrame, and each binding step keeps the frame
            // that addBinding returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This parses as (exp == Compound.nil) == false, so the branch runs for any non-empty
            // list; the same idiom appears in every guard below.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // h holds the frames from matching the first argument as a sub-declaration;
                // theEmptyStream here means it did not match.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = EvaluateFunctorArgs(exp.car, a, env, globals);
                FormEvaluatorClosure i = this;
                // Label 6 makes call run BindTwoOperands on each frame h yields.
                int j = 6;
                // The state layout must match the casts in call for labels 6, 5, 3, 2 and 0: [0]
                // is the unmatched remainder as a Compound, [1] the Environment and [2] the
                // Globals; reordering them breaks those continuations.
                object[] g = new object[3];
                g[0] = exp.cdr;
                g[1] = env;
                g[2] = globals;
                return h.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)i, j, g));
            } else {
                // An empty argument list can never match pattern 3.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Final step of pattern 3. The remainder must have exactly two elements, which are bound
        /// in order to SetPropSymbol and LetPropSymbol on top of the frame built so far. Example: a
        /// remainder (p q) on a frame holding M, T, A1, More and Rest gives that frame plus
        /// SetProp=p and LetProp=q. A remainder of one or three elements gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length() counts the whole remaining list, so this guarantees that exp.car and
            // exp.cdr.car exist before they are read.
            if (exp.Length() == 2) {
                // Elements are cast to Flowable before binding; an element of another type throws
                // InvalidCastException.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable result, so a match yields a frame
                // and a failure yields theEmptyStream.
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for it with
        /// VbSubDeclSymbol. The cdr of that result, the operands after the functor, is then matched
        /// by BindArgumentsThenEvaluate. A null result means no match and gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment replaces exp with the checker's result, so the Compound cast below
            // applies to that result, not to the original argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol)) != null) {
                return BindArgumentsThenEvaluate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the operands of the VbSubDecl form for pattern 3. The first two bind to MSymbol
        /// and TSymbol, and the third is passed to MatchLiteralOperand. The fourth must be a
        /// SegmentAtom, whose contents EvaluateSegmentOperand splits into A1 and More. Whatever
        /// follows the fourth operand is captured as Rest through label 5. An operand list with
        /// fewer than four elements gives theEmptyStream at the first missing one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsThenEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each operand is guarded separately, so a list that ends early fails at the first
            // missing element and the frame is not extended further.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                if (MatchLiteralOperand(exp.car, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==false) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // EvaluateSegmentOperand receives the frame holding M and T; its result adds A1
                // and More.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = EvaluateSegmentOperand(exp.car, cframe, env, globals);
                FormEvaluatorClosure i = this;
                // Label 5 sends each resulting frame to BeginArgumentBinding with the operands
                // that come after the segment.
                int j = 5;
                object[] g = new object[3];
                g[0] = exp.cdr;
                g[1] = env;
                g[2] = globals;
                return h.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)i, j, g));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 5. It binds everything left after the segment operand as Rest,
        /// even when nothing is left, and it always returns a frame rather than theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The remainder is passed both as exp and as iseg; BindSegmentFromExpression reads
            // only exp.
            return BindSegmentFromExpression(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining list in a SegmentAtom that ends at Compound.nil and binds it to
        /// RestSymbol. Example: for a remainder (u v), Rest holds a segment over u and v; for
        /// Compound.nil, the segment starts and ends at Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The operand must be a SegmentAtom; BindHeadOperand then splits its segmentValue() list.
        /// Any other atom or compound gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return BindHeadOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first element of the segment to A1Symbol and the remainder, possibly empty, to
        /// MoreSymbol. A segment holding x, y and z gives A1=x and More over (y z). An empty
        /// segment gives theEmptyStream, so at least one element is required.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.A1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp has already moved past the A1 element, so More starts at the second element.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same shape as BindSegmentFromExpression but binds MoreSymbol; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MoreSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Returns the frame unchanged when exp is equalp to WellKnownAtoms.GetItemName and
        /// theEmptyStream otherwise; it adds no binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(WellKnownAtoms.GetItemName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Ignores both arguments and always returns Globals.TRUE; apply and label 7 still compute
        /// the adjoined environment before calling it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrueResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Pattern for closureid 2. The first argument binds to GetPropSymbol, and the second must
        /// be a VbSubDecl form matched by EvaluateFunctorOperand. Exactly one argument must follow,
        /// bound by BindSingleOperand through label 3. Example: arguments (g d v), where d is a
        /// matching sub-declaration, give GetProp=g, the sub-declaration's bindings and LetProp=v.
        /// BindSingleOperand rejects (g d) and (g d v w).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // The first argument is bound before the sub-declaration is examined, so GetProp
                // is present in every frame the later steps see.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.GetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // The sub-declaration is matched against the frame already holding GetProp, so its
                // bindings are added on top of it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = EvaluateFunctorOperand(exp.car, a, env, globals);
                FormEvaluatorClosure i = this;
                // Label 3 sends each frame to BindSingleOperand together with the arguments after
                // the sub-declaration.
                int j = 3;
                object[] g = new object[3];
                g[0] = exp.cdr;
                g[1] = env;
                g[2] = globals;
                return h.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)i, j, g));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 3. It succeeds only when exactly one element remains and binds
        /// that element to LetPropSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The second test makes this an exactly-one check: (v) passes, while (v w) and an
            // empty remainder give theEmptyStream.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses the same functor check as EvaluateFunctorArgs, but hands the operands to
        /// BindThreeOperands for pattern 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol)) != null) {
                return BindThreeOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the operands of the VbSubDecl form for pattern 2. MSymbol, TSymbol and NSymbol
        /// take the first three. The fourth must be a SegmentAtom with at least two elements, which
        /// EvaluateSegmentAtom splits into A1, A2 and More. Operands after the segment become Rest
        /// through label 2. Fewer than four operands give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // The third operand is bound as NSymbol here, whereas BindArgumentsThenEvaluate
                // tests its third operand with MatchLiteralOperand instead of binding it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // The fourth operand is split on the frame that already holds M, T and N.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = EvaluateSegmentAtom(exp.car, cframe, env, globals);
                FormEvaluatorClosure i = this;
                // Label 2 sends each frame to BeginSegmentBinding.
                int j = 2;
                object[] g = new object[3];
                g[0] = exp.cdr;
                g[1] = env;
                g[2] = globals;
                return h.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)i, j, g));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 2. Like BeginArgumentBinding, it always returns a frame, with the
        /// remainder bound as Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFromCompound(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RestSymbol to a SegmentAtom spanning exp up to Compound.nil; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rejects anything that is not a SegmentAtom; otherwise it hands the segment's list to
        /// BindOperandPairTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return BindOperandPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first two segment elements to A1Symbol and A2Symbol and the rest to
        /// MoreSymbol. A segment of x and y gives A1=x, A2=y and More over an empty remainder. A
        /// segment holding only x gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.A1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.A2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp has already moved past both bound elements, so More starts at the third element.
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds MoreSymbol to a SegmentAtom over exp; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MoreSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Result of pattern 2: always Globals.TRUE, and the environment argument is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrueWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Pattern for closureid 1. It takes exactly three arguments: the first binds to
        /// GetPropSymbol, the second to SetPropSymbol, and the third, which must be last, is
        /// matched as a VbSubDecl form by EvaluateFunctorTail. Unlike patterns 2 and 3, no
        /// continuation runs at this level because nothing follows the sub-declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThreeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // GetProp and SetProp are bound before the third argument is examined, so the
                // sub-declaration's bindings are added on top of them.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.GetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Both tests are needed: the first rejects a two-element list and the second rejects a
            // fourth argument. Example: (g s d) passes, while (g s d e) fails because exp.cdr is
            // not Compound.nil.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvaluateFunctorTail(exp.car, a, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Functor check for pattern 1; the operands of an accepted form go to BindOperandTriple.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol)) != null) {
                return BindOperandTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Has the same operand shape as BindThreeOperands: M, T and N, then a segment split into
        /// A1, A2 and More. The difference is that the trailing operands become Rest through label
        /// 0 instead of label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                // EvaluateSegmentValue requires at least two elements in the segment, just as
                // EvaluateSegmentAtom does for pattern 2.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = EvaluateSegmentValue(exp.car, cframe, env, globals);
                FormEvaluatorClosure i = this;
                // Label 0 makes call run BeginRestBinding.
                int j = 0;
                object[] g = new object[3];
                g[0] = exp.cdr;
                g[1] = env;
                g[2] = globals;
                return h.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)i, j, g));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 0; it always returns a frame, binding the remainder as Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRestFromSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RestSymbol to a SegmentAtom over exp ending at Compound.nil; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFromSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rejects anything that is not a SegmentAtom; otherwise it hands the segment's list to
        /// BindPairThenSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return BindPairThenSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds A1 and A2 from the first two segment elements and the rest to More. For example,
        /// x, y and z give A1=x, A2=y and More over (z). A segment with fewer than two elements
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairThenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.A1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==false) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.A2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds MoreSymbol to a SegmentAtom starting at the third segment element; iseg is not
        /// read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MoreSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Result of pattern 1: always Globals.TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrueNoFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Pattern for closureid 0. The argument list must have exactly three elements, bound in
        /// order to GetPropSymbol, SetPropSymbol and LetPropSymbol. No sub-declaration is involved,
        /// so the frame is returned directly without a continuation. Example: (a b c) gives
        /// GetProp=a, SetProp=b and LetProp=c, while (a b) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFrameBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is checked up front, so the three car and cdr steps below never run past the
            // end of the list.
            if (exp.Length() == 3) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.GetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                // After this step the frame holds exactly these three bindings on top of
                // PairFrame.nil.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetPropSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Result of pattern 0: always Globals.FALSE, so a successful match of this pattern reports
        /// false.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Continuation dispatcher reached through GenericInternalFunction: label picks the step,
        /// state holds what that step needs, and arg is the element handed on by flatmap. Labels 6,
        /// 5, 3, 2 and 0 treat arg as a Frame and read state as remainder, environment and globals.
        /// Labels 7, 4 and 1 take the frame from arg.getHead(), read state[0] as Globals and finish
        /// a match. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            switch (label) {
                case 7:
                    // The adjoined environment passes through the static field
                    // InternalFunction.addjoinresult, which is shared across all callers, and is
                    // read back on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    a = YieldTrueResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                // Pattern 3, after the sub-declaration: binds the two trailing arguments.
                case 6:
                    a = BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Pattern 3: binds the operands after the segment as Rest.
                case 5:
                    a = BeginArgumentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Final step of pattern 2 when exp is CallXOperatorSymbol.
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    a = YieldTrueWithFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                // Pattern 2: binds the single argument after the sub-declaration.
                case 3:
                    a = BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Pattern 2: binds the operands after the segment as Rest.
                case 2:
                    a = BeginSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                // Final step of pattern 1 when exp is CallXOperatorSymbol.
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    a = YieldTrueNoFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                // Pattern 1: binds the operands after the segment as Rest.
                case 0:
                    a = BeginRestBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
            }
            return a;
        }

        /// <summary>
        /// Runs the pattern chosen by closureid on args. On a match where exp is not
        /// CallXOperatorSymbol, only the first frame of the result is adjoined to this.env and the
        /// pattern's fixed truth value is returned. When exp is CallXOperatorSymbol, every result
        /// is adjoined through flatmap with label 7, 4 or 1. On no match, CallXOperatorSymbol gets
        /// theEmptyStream, a SymbolAtom exp is returned as it is, and any other exp raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // b records the raw match result; the checks after the switch rely on it being
            // theEmptyStream when the match fails.
            switch (this.closureid) {
                // Pattern 3.
                case 3:
                    b = EvaluateSequence(args, this.env, globals);
                    if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==false) {
                        // The comparison with CallXOperatorSymbol uses ==, so only that object
                        // takes the flatmap branch.
                        if (exp == SymbolRegistry.CallXOperatorSymbol==false) {
                            // Only the head of b is used here, so any further frames in the result
                            // are not adjoined.
                            a = YieldTrueResult(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead())), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = b;
                            FormEvaluatorClosure g = this;
                            // Label 7 ends pattern 3 in call; state[0] holds the Globals instance,
                            // matching the cast there.
                            int h = 7;
                            object[] i = new object[1];
                            i[0] = globals;
                            a = f.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)g, h, i));
                        }
                    }
                    break;
                // Pattern 2.
                case 2:
                    b = EvaluateOperandPair(args, this.env, globals);
                    if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==false) {
                        if (exp == SymbolRegistry.CallXOperatorSymbol==false) {
                            a = YieldTrueWithFrame(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead())), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable j = b;
                            FormEvaluatorClosure k = this;
                            int l = 4;
                            object[] m = new object[1];
                            m[0] = globals;
                            a = j.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)k, l, m));
                        }
                    }
                    break;
                // Pattern 1.
                case 1:
                    b = EvaluateThreeOperands(args, this.env, globals);
                    if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==false) {
                        if (exp == SymbolRegistry.CallXOperatorSymbol==false) {
                            a = YieldTrueNoFrame(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead())), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable n = b;
                            FormEvaluatorClosure o = this;
                            int p = 1;
                            object[] q = new object[1];
                            q[0] = globals;
                            a = n.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)o, p, q));
                        }
                    }
                    break;
                // Pattern 0 has no CallXOperatorSymbol branch: any match adjoins the frame and
                // returns FALSE.
                case 0:
                    b = BindThreeFrameBindings(args, this.env, globals);
                    if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==false) {
                        a = YieldFalse(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead())), globals);
                    }
                    break;
            }
            // Runs after every case. For a closureid outside 0 to 3, b is null, so this test is
            // false and a stays null.
            if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == SymbolRegistry.CallXOperatorSymbol) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A SymbolAtom exp is returned unchanged, so a miss hands back exp itself
                    // rather than a truth value.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        a = exp;
                    } else {
                        // Thrown only when the match failed and exp is neither CallXOperatorSymbol
                        // nor a SymbolAtom.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Binds a new closure with the same closureid to env; globals is passed as null because
        /// the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq.FormEvaluatorClosure(this.closureid, env, null);
        }
    }
}
