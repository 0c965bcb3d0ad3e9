/*
 * Matches an argument list against one of four patterns chosen by closureid, then returns a value
 * looked up from the resulting bindings, the symbol it was given, or an empty stream. For ids 3, 2
 * and 1, the list must hold a single form that passes a functor check for EqualSymbol,
 * ValInArraySymbol or CallSymbol. That form's first operand is bound to SetRef, ArrayRef or
 * FunRef, and the remaining operands are bound to Rest as a segment. For id 0, the single element
 * must be of type Vb6Ref and is bound whole to Ref. apply adjoins the new frame to the closure's
 * environment and reads the reference back, or, when exp is CallXOperator, flatmaps the frame
 * stream through call to do the same for every element.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    [System.Serializable]
    public class SegmentBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point for closureid 3. It returns the frame built by the EqualSymbol chain, or
        /// theEmptyStream when the arguments or the functor check do not fit. A fresh PairFrame.nil
        /// is started on each call, so bindings from earlier matches never appear in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Initialize clean frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Split expression into components
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The negated test passes only when exp is non-empty and its cdr is nil, meaning
                // the list has exactly one element. For example, (e) reaches here, while () and
                // (e1 e2) both fall to the empty stream.
                return this.CheckFunctorAndBind(exp.car, cframe, env, globals);
            }
            // if no matching select the empty stream
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Goes on only when WfeHelper.wfeFunctorCheckExpression returns non-null for EqualSymbol.
        /// That returned expression is then treated as a Compound whose car is the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndBind(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment inside the condition overwrites the parameter, so the cast below
            // works on the checked result rather than on the raw element.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            Symbols.EqualSymbol)) != null) {

                // cdr drops the functor, so only the operands go on; for (F x y z) that is (x y
                // z).
                return this.BindRemainingSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
                                   cframe, env, globals);
            }
            // if no matching select the empty stream
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first operand and hands the rest to BindSegmentTail. An empty operand list
        /// yields theEmptyStream, so a form with a functor but no operands does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegments(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // addBinding returns the frame to keep, so the result must be reassigned. The
                // operand is stored as a Flowable without being evaluated.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SetRef,
                                                                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Steps past the bound operand; continuing the example, exp becomes (y z).
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same remainder is passed as both exp and iseg.
            return this.BindSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Cannot fail: it binds Rest to a SegmentAtom over whatever operands are left and returns
        /// the updated frame itself as the Flowable result. With (y z) left, Rest covers (y z).
        /// With nothing left, the segment is built over Compound.nil, so a form with a single
        /// operand still matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest,
                                                                         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                                                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Reads SetRef from an environment that the caller has already extended with a matched
        /// frame. It yields the first operand that BindRemainingSegments stored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstSegment(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.SetRef);
        }
        /// <summary>
        /// Entry point for closureid 2. It has the same shape as EvaluateSingleForm, but checks for
        /// ValInArraySymbol and binds ArrayRef.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Initialize clean frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Split expression into components
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // As in EvaluateSingleForm, this runs only when the argument list has exactly one
                // element.
                return this.CheckOperandFunctor(exp.car, cframe, env, globals);
            }
            // if no matching select the empty stream
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor check as CheckFunctorAndBind, but against ValInArraySymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperandFunctor(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            Symbols.ValInArraySymbol)) != null) {

                // Passes on the operands after the functor.
                return this.BindOperandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
                                   cframe, env, globals);
            }
            // if no matching select the empty stream
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Stores the first operand under ArrayRef. No operands gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegments(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The returned frame replaces cframe; the operand is bound unevaluated.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArrayRef,
                                                                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining operands become the Rest segment.
            return this.BindOperandTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a segment of the operands after the ArrayRef one and returns the frame. A
        /// form with one operand gets a segment over Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTail(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest,
                                                                         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                                                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Returns the ArrayRef operand from the environment extended by apply or call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupOperandSegment(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ArrayRef);
        }
        /// <summary>
        /// Entry point for closureid 1. It has the same shape as the other two, with CallSymbol as
        /// the functor and FunRef as the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Initialize clean frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Split expression into components
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Reached only when the argument list has exactly one element.
                return this.CheckThirdFunctor(exp.car, cframe, env, globals);
            }
            // if no matching select the empty stream
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor check as the other forms, against CallSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctor(
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
                            Symbols.CallSymbol)) != null) {

                return this.BindThirdSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
                                   cframe, env, globals);
            }
            // if no matching select the empty stream
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds FunRef to the first operand. An empty operand list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSegments(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunRef,
                                                                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The operands after the FunRef one go to the Rest segment.
            return this.BindThirdTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a segment of the operands left after FunRef and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdTail(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest,
                                                                         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                                                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        /// <summary>
        /// Returns the FunRef operand from the extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupThirdSegment(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.FunRef);
        }
        /// <summary>
        /// Entry point for closureid 0. There is no functor check and no Rest binding: the single
        /// element itself must satisfy AMHelper.isType for Vb6Ref in env, and it is bound as a
        /// whole.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFourthForm(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Initialize clean frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Then typecomponents verification
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) // Split expression into components
            && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.Vb6Ref, exp.car, env, globals)) { // Add mandatory components to frame
                // Reaching here needs both tests. Because && short-circuits, isType never sees the
                // car of an empty list.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref,
                                                                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Returns a frame holding only the Ref binding.
                return cframe;
            }
            // if no matching select the empty stream
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the element that ValidateFourthForm stored under Ref.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFourthSegment(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Ref);
        }
        /// <summary>
        /// Continuation that apply hands to flatmap in CallX mode. apply passes label 2 for
        /// closureid 3, label 1 for 2 and label 0 for 1, and each label picks the matching lookup.
        /// The head of arg is cast to a Frame and adjoined to the closure's env, and state[0]
        /// carries the globals that apply packed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
                int label, 
                object[] state, 
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                    // A label other than 0, 1 or 2 matches no case, so call returns null.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retres = null;
                    switch (label) {
                    case 2: {
                        // addjoinresult is a static field on InternalFunction, shared by every
                        // closure. It is written here and read on the next line, and afterwards
                        // holds the last adjoined environment.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        retres = this.LookupFirstSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,// Process next select
                                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                    case 1: {
                        // Same adjoin step as label 2, feeding the ArrayRef lookup.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        retres = this.LookupOperandSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,// Process next select
                                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                    case 0: {
                        // Same adjoin step, feeding the FunRef lookup.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                        retres = this.LookupThirdSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,// Process next select
                                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                        break;
                    }
                    }
            return retres;
        }
        /// <summary>
        /// Selects the pattern apply uses: 3 is EqualSymbol/SetRef, 2 is ValInArraySymbol/ArrayRef,
        /// 1 is CallSymbol/FunRef, and 0 is the Vb6Ref type test with Ref.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base. The globals argument is not stored, so
        /// matchers get globals only from apply's parameter.
        /// </summary>
        public SegmentBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                        : base(env) {
                this.closureid = cid;
        }
        /// <summary>
        /// exp selects the mode: CallXOperator asks for a stream of results, while anything else
        /// asks for a single value. args is the list matched against the pattern.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // flw stays null for a closureid outside 0 to 3. In that case no branch below fires
            // and apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retres = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;
            switch (this.closureid) {
            case 3: {
                // Matches against this.env, the environment the closure was built or copied with.
                flw = this.EvaluateSingleForm(args, this.env, globals);
                // Outside CallX mode, only the first frame (getHead) is used. In CallX mode,
                // flatmap runs call with label 2 on every element of the stream.
                if (flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp != Symbols.CallXOperator) {
                    // Example: for args ((F x y)) that pass the EqualSymbol check, the frame holds
                    // SetRef = x and Rest = a segment over (y), so this returns x.
                    retres = this.LookupFirstSegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flw.getHead()),
                                    globals);
                  } else {
                    // The globals travel in state[0] because call receives only a label, a state
                    // array and one element.
                    retres = flw.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                }
                }
                break;
            }
            case 2: {
                flw = this.EvaluateSingleOperand(args, this.env, globals);
                // Same two modes as closureid 3, reading ArrayRef instead.
                if (flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp != Symbols.CallXOperator) {
                    retres = this.LookupOperandSegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flw.getHead()),
                                    globals);
                  } else {
                    // Label 1 routes call to LookupOperandSegment.
                    retres = flw.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                }
                }
                break;
            }
            case 1: {
                flw = this.EvaluateThirdForm(args, this.env, globals);
                // Same two modes, reading FunRef.
                if (flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp != Symbols.CallXOperator) {
                    retres = this.LookupThirdSegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flw.getHead()),
                                    globals);
                  } else {
                    // Label 0 routes call to LookupThirdSegment.
                    retres = flw.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                }
                }
                break;
            }
            case 0: {
                // Form 0 has no CallX branch. When it matches, it looks up Ref from the first
                // frame whatever exp is.
                flw = this.ValidateFourthForm(args, this.env, globals);
                if (flw != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    retres = this.LookupFourthSegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flw.getHead()),
                                    globals);
                }
                break;
            }
            }
            // Handles a failed match. In CallX mode, failure is just an empty stream. Otherwise, a
            // symbol exp is returned unchanged and any other exp raises OutOfTheLanguageException.
            if (flw == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp == Symbols.CallXOperator) {
                retres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              } else {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // The unmatched call evaluates to the very symbol it was given.
                    retres = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            }
            // After a successful CallX match, retres is the flatmapped stream. After any other
            // successful match, it is the single looked-up value.
            return retres;
        }
        /// <summary>
        /// Builds a closure with the same closureid, bound to the given environment. The null
        /// globals are ignored by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SegmentBindingClosure(closureid, env, null);
        }
    }
}
