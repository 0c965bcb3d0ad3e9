/*
 * Matches a few fixed shapes of argument list, binds their parts into frames, and for each match
 * builds a new expression by applying the functions bound in the environment to marker symbols
 * such as DotMarker, IdMarker, AssignSymbol, CallMarker, FuncallMarker and SeqMarker.
 * QueryClosure7.apply uses closureid to pick one of four matchers. It then runs the matching
 * builder on the first frame or, when exp is Symbols.CallXOperator, flat-maps the builder over the
 * frame stream. Matchers chain through flatmap and interleave, using GenericInternalFunction and
 * GenericPromise objects whose integer labels and state arrays are decoded again in call. The two
 * larger builders define ResX and Result in the adjoined environment before later steps read them.
 * All builders except the one for closureid 3 reuse one-element name compounds cached in static
 * UpgradeSymbols.CompoundSlot fields, and some branches also depend on switchable feature flags.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    /// <summary>
    /// A closure atom whose behaviour is fixed by closureid when it is built: apply handles ids 0
    /// to 3, and call handles the continuation labels 0 to 10 that this class's own methods create.
    /// The matcher methods share one convention. They return the extended frame on success and
    /// KStream.theEmptyStream on failure, so callers test for success by reference comparison with
    /// theEmptyStream and never by inspecting the frame's contents.
    /// </summary>
    [System.Serializable]
    public class QueryClosure7 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches the argument list for closureid 3, which must have exactly two elements. For
        /// args (e n) it binds Symbols.Expression to e and Symbols.ControlTypeCompleteName to n, in
        /// that order, in a fresh frame. A list of one or three elements returns theEmptyStream.
        /// apply treats that as no match and goes on to its fallback after the switch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from the empty frame PairFrame.nil, so the resulting frame holds
            // only bindings taken from args and nothing inherited from an earlier match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                // Advances past the first element so the next car read is the second element,
                // which becomes ControlTypeCompleteName.
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ControlTypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
  
                return cframe;
            } else {
                // Any length other than two, including an empty args list, ends here with no
                // bindings made.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builder for closureid 3, run in env adjoined with the frame from BindPairFrame. It reads
        /// Expression and ControlTypeCompleteName back from that environment and passes them, in
        /// that order, as a two-element compound to the function bound to Symbols.MapDataSource2,
        /// with null as apply's exp argument. That function's result is returned unchanged, so it
        /// is the closure's answer for this id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupToArgs
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument list is built right to left with crossCons: ControlTypeCompleteName is
            // consed onto Compound.nil first, then Expression is consed in front, giving
            // (Expression ControlTypeCompleteName).
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.MapDataSource2).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Expression).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.ControlTypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }

        /// <summary>
        /// Matcher for closureid 2. It expects args shaped ((EqualSymbol (DotSymbol x y) v) t),
        /// where t must equal UpgradeSymbols.TrueDbGridTypeName. The first element goes through
        /// CheckFunctorArguments, which binds Symbols.X, Symbols.Y and Symbols.Value. Each
        /// resulting frame then goes through label 9 to CollectSingleFrame, together with the rest
        /// of args. An empty args list fails at once without reaching any helper.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first element is matched against an empty frame. Every binding of this
                // pattern is built up from here and then carried into the continuation.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr860 = CheckFunctorArguments(exp.car , cframe, env, globals);
                QueryClosure7 closure861 = this;
                // Label 9 must stay equal to the case in call that forwards to CollectSingleFrame.
                // The state array below must keep the order rest-of-args, env, globals, because
                // call casts state[0], state[1] and state[2] to those types in that order.
                int closureid863 = 9;
                object[] state862 = new object[3];
                state862[0] = exp.cdr ;state862[1] = env ;state862[2] = globals ;;
                // flatmap runs the label 9 continuation on the frames produced by the first
                // element's match. If that match returned the empty stream, nothing is continued
                // and the whole result is empty.
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr860.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure861, closureid863, state862)));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Last step of the closureid 2 match. It succeeds only when exactly one element remains
        /// and equalp reports it equal to UpgradeSymbols.TrueDbGridTypeName, and then returns the
        /// incoming frame without adding a binding. A remaining list (T), with T equal to that
        /// name, passes. The lists (), (T z) or a different single atom return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleFrame
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The negated disjunction reads: not nil, cdr is nil, and car equals the name. The nil
            // test comes first, so an empty list short-circuits before exp.cdr or exp.car is
            // touched.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeSymbols.TrueDbGridTypeName))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the first element of the closureid 2 list to have functor Symbols.EqualSymbol.
        /// A null result from WfeHelper.wfeFunctorCheckExpression fails the match. A non-null
        /// result is treated as a compound whose cdr, the operands, goes to
        /// ContinueArgumentEvaluation with the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArguments
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EqualSymbol)) != null) {
                return ContinueArgumentEvaluation(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Walks the operands of the EqualSymbol form. The first operand must pass
        /// CheckPairFunctor, which binds X and Y, and label 8 then sends the remaining operands to
        /// BindFirstElement. For operands ((DotSymbol a b) v) the final frame holds X = a, Y = b
        /// and Value = v. An empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueArgumentEvaluation
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr864 = CheckPairFunctor(exp.car , cframe, env, globals);
                QueryClosure7 closure865 = this;
                int closureid867 = 8;
                object[] state866 = new object[3];
                // The state layout rest, env, globals must match the three casts made in call case
                // 8.
                state866[0] = exp.cdr ;state866[1] = env ;state866[2] = globals ;;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr864.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure865, closureid867, state866)));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached through call label 8. It accepts exactly one remaining operand and binds it to
        /// Symbols.Value on the frame carrying X and Y. Zero operands, or two or more, give
        /// theEmptyStream, so (EqualSymbol (DotSymbol a b) v w) is rejected here even though its
        /// first operand matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires functor Symbols.DotSymbol on the first operand of the EqualSymbol form. Its
        /// arguments go to BindPairElements with the frame unchanged. Any other functor, or a null
        /// from the check, gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairFunctor
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null) {
                return BindPairElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the two arguments of the DotSymbol form to Symbols.X and Symbols.Y in order, on
        /// top of the incoming frame. Length() must be exactly 2. For (a) or (a b c) nothing is
        /// bound and theEmptyStream is returned, which makes the enclosing flatmap produce no
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairElements
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
  
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builder for closureid 2, run in an environment adjoined with one frame from
        /// EvaluateSequence. It defines ResX as ToResult applied to X. It then chooses a Result
        /// expression from the type of Value's head and two feature switches, and defines a ColId
        /// variable. Next it builds a ForEachMarker loop whose body assigns Globals.TRUE to
        /// ColId.Visible. It returns SeqMarker applied to (Result, loop). Each definition is forced
        /// at once because later lookups in this method read ResX, Result and ColId back from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalForm
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ResX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            // kenvir1115 and ksym1112 hold the target of the Result definition, which is made only
            // after the branch cascade below has set kif864.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment kenvir1115 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ksym1112 = Symbols.Result;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kif864;
            // First of five branches tried in order. Each condition is an and of a type test and a
            // feature test, written as a conditional, so when the type test yields Globals.FALSE
            // the feature manager is not consulted. This branch needs Value typed VbDataControlRef
            // and SwFeatureTrueDbGridLib on. It wins even if SwFeatureAdoCommon is also on,
            // because that switch is checked only in later branches.
            if ((TestHeadIsType(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.SwFeatureTrueDbGridLib).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // The marker functions are read into locals first. Only the nesting of the apply
                // calls below decides the shape of the built expression.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1123 = env.lookupVariable(Symbols.CallMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1118 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1114 = env.lookupVariable(Symbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1113 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1111;
                // UpgradeSymbols.CompoundSlot42 caches the one-element compound holding
                // SetDataBindingName. The first caller creates and stores it, and later calls and
                // other branches reuse that same object. Every site in this class that fills slot
                // 42 uses SetDataBindingName, so the slot must keep that meaning for all of them
                // to stay consistent.
                if (UpgradeSymbols.CompoundSlot42 != null) kcom1111 = UpgradeSymbols.CompoundSlot42; else {
                    kcom1111 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.SetDataBindingName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot42 = kcom1111;
                    }
                // kstr1117 is DotMarker applied to (ResX, IdMarker(SetDataBindingName)). It
                // becomes the first element of the list given to CallMarker, ahead of the
                // arguments.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1117 = kstr1118.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1114.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1113.apply(kcom1111, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1119 = env.lookupVariable(Symbols.DotMarker);
                // ToResult is applied to Value before it is used as the left side of a DotMarker
                // with the Recordset name. That DotMarker gives kstr1120, the second element of
                // the CallMarker list.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1116 = env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1115 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1112;
                if (UpgradeSymbols.CompoundSlot44 != null) kcom1112 = UpgradeSymbols.CompoundSlot44; else {
                    kcom1112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.RecordsetName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot44 = kcom1112;
                    }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1120 = kstr1119.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1116.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1115.apply(kcom1112, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom kstr1124 = UpgradeSymbols.TableName;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1125 = env.lookupVariable(Symbols.GreaterMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1122 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1121 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1127 = env.lookupVariable(Symbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1126 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1113;
                // Slot 47 holds the Columns name compound and is shared with the third branch, the
                // non-switch loop and EvaluateAssertion's second branch.
                if (UpgradeSymbols.CompoundSlot47 != null) kcom1113 = UpgradeSymbols.CompoundSlot47; else {
                    kcom1113 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ColumnsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot47 = kcom1113;
                    }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1129 = kstr1122.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1127.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1126.apply(kcom1113, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1128 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1114;
                if (UpgradeSymbols.CompoundSlot41 != null) kcom1114 = UpgradeSymbols.CompoundSlot41; else {
                    kcom1114 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.CountName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot41 = kcom1114;
                    }
                // Assembles CallMarker applied to a four-element list. The elements are
                // ResX.SetDataBinding, ToResult(Value).Recordset, the string atom
                // UpgradeSymbols.TableName, and GreaterMarker applied to (ResX.Columns.Count,
                // UpgradeSymbols.Code0). Dotted names are shorthand for nested DotMarker and
                // IdMarker calls, so ResX.Columns.Count is DotMarker(DotMarker(ResX, Id Columns),
                // Id Count). The list is built right to left by crossCons onto Compound.nil.
                kif864 = kstr1123.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1117.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1120.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1124).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1125.apply(kstr1121.apply(kstr1129.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1128.apply(kcom1114, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else
                if ((TestHeadIsCase(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.SwFeatureAdoCommon).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    // Second branch: the same VbDataControlRef type test as the first, but gated
                    // by SwFeatureAdoCommon instead. It builds AssignSymbol applied to
                    // (ResX.DataSource, FuncallMarker applied to
                    // ToResult(Value).Recordset.GetTable). This is an assignment rather than the
                    // CallMarker form of the first branch.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1137 = env.lookupVariable(Symbols.AssignSymbol);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1132 = env.lookupVariable(Symbols.DotMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1130 = env.lookupVariable(Symbols.ResX);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1129 = env.lookupVariable(Symbols.IdMarker);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1131;
                    if (UpgradeSymbols.CompoundSlot48 != null) kcom1131 = UpgradeSymbols.CompoundSlot48; else {
                        kcom1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataSourceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UpgradeSymbols.CompoundSlot48 = kcom1131;
                        }
                    // kstr1133, ResX.DataSource, is the assignment target. It uses the DataSource
                    // compound from slot 48, the slot shared by every DataSource access in this
                    // class.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1133 = kstr1132.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1130.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1129.apply(kcom1131, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1145 = env.lookupVariable(Symbols.FuncallMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1138 = env.lookupVariable(Symbols.DotMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1141 = env.lookupVariable(Symbols.DotMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1134 = env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1135 = env.lookupVariable(Symbols.IdMarker);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1136;
                    if (UpgradeSymbols.CompoundSlot44 != null) kcom1136 = UpgradeSymbols.CompoundSlot44; else {
                        kcom1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.RecordsetName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UpgradeSymbols.CompoundSlot44 = kcom1136;
                        }
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1142 = kstr1141.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1134.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1135.apply(kcom1136, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1146 = env.lookupVariable(Symbols.IdMarker);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1132;
                    if (UpgradeSymbols.CompoundSlot43 != null) kcom1132 = UpgradeSymbols.CompoundSlot43; else {
                        kcom1132 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.GetTableName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UpgradeSymbols.CompoundSlot43 = kcom1132;
                        }
                    // FuncallMarker is given a one-element list that holds only the DotMarker
                    // result for Recordset.GetTable, and no argument expressions are added. The
                    // assignment list is (target, funcall) in that order.
                    kif864 = kstr1137.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1133.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1145.apply(kstr1138.apply(kstr1142.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1146.apply(kcom1132, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    }
                else
                    if ((TestHeadIsRule(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.SwFeatureTrueDbGridLib).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        // Third branch: Value typed VbRecordsetRef with SwFeatureTrueDbGridLib on.
                        // It builds the same CallMarker shape as the first branch, except that
                        // ToResult(Value) itself, not its Recordset member, is the second list
                        // element.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1148 = env.lookupVariable(Symbols.CallMarker);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1143 = env.lookupVariable(Symbols.DotMarker);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1139 = env.lookupVariable(Symbols.ResX);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1136 = env.lookupVariable(Symbols.IdMarker);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1133;
                        if (UpgradeSymbols.CompoundSlot42 != null) kcom1133 = UpgradeSymbols.CompoundSlot42; else {
                            kcom1133 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.SetDataBindingName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            UpgradeSymbols.CompoundSlot42 = kcom1133;
                            }
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1140 = kstr1143.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1139.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1136.apply(kcom1133, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1144 = env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom kstr1154 = UpgradeSymbols.TableName;
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1155 = env.lookupVariable(Symbols.GreaterMarker);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1152 = env.lookupVariable(Symbols.DotMarker);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1151 = env.lookupVariable(Symbols.DotMarker);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1157 = env.lookupVariable(Symbols.ResX);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1156 = env.lookupVariable(Symbols.IdMarker);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1134;
                        if (UpgradeSymbols.CompoundSlot47 != null) kcom1134 = UpgradeSymbols.CompoundSlot47; else {
                            kcom1134 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ColumnsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            UpgradeSymbols.CompoundSlot47 = kcom1134;
                            }
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1159 = kstr1152.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1157.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1156.apply(kcom1134, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1158 = env.lookupVariable(Symbols.IdMarker);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1135;
                        if (UpgradeSymbols.CompoundSlot41 != null) kcom1135 = UpgradeSymbols.CompoundSlot41; else {
                            kcom1135 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.CountName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            UpgradeSymbols.CompoundSlot41 = kcom1135;
                            }
                        // Same right-to-left crossCons nesting as in the first branch. Only
                        // kstr1144, the converted Value without a Recordset access, differs.
                        kif864 = kstr1148.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1140.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1144.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1154).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1155.apply(kstr1151.apply(kstr1159.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1158.apply(kcom1135, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        }
                    else
                        if ((TestHeadIsGoal(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.SwFeatureAdoCommon).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            // Fourth branch: Value typed VbRecordsetRef with SwFeatureAdoCommon
                            // on. The target is ResX.DataSource as in the second branch, but
                            // GetTable is read directly from ToResult(Value), giving the
                            // assignment DataSource = FuncallMarker(Value.GetTable).
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1162 = env.lookupVariable(Symbols.AssignSymbol);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1160 = env.lookupVariable(Symbols.DotMarker);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1157 = env.lookupVariable(Symbols.ResX);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1156 = env.lookupVariable(Symbols.IdMarker);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1158;
                            if (UpgradeSymbols.CompoundSlot48 != null) kcom1158 = UpgradeSymbols.CompoundSlot48; else {
                                kcom1158 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataSourceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                UpgradeSymbols.CompoundSlot48 = kcom1158;
                                }
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1158 = kstr1160.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1157.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1156.apply(kcom1158, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1170 = env.lookupVariable(Symbols.FuncallMarker);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1163 = env.lookupVariable(Symbols.DotMarker);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1159 = env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1161 = env.lookupVariable(Symbols.IdMarker);
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1159;
                            if (UpgradeSymbols.CompoundSlot43 != null) kcom1159 = UpgradeSymbols.CompoundSlot43; else {
                                kcom1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.GetTableName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                UpgradeSymbols.CompoundSlot43 = kcom1159;
                                }
                            // The shape is AssignSymbol(ResX.DataSource,
                            // FuncallMarker(DotMarker(ToResult(Value), Id GetTable))), with slots
                            // 48 and 43 supplying the two name compounds.
                            kif864 = kstr1162.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1158.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1170.apply(kstr1163.apply(kstr1159.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1161.apply(kcom1159, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            }
                        else
                            if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                // Default branch, reached when the four earlier conditions are not
                                // met, for example when Value has neither type or both switches
                                // are off. Its condition tests Globals.TRUE, so it serves as the
                                // cascade's fallback. The trailing else sets kif864 to
                                // Globals.FALSE.
                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1174 = env.lookupVariable(Symbols.AssignSymbol);
                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1172 = env.lookupVariable(Symbols.DotMarker);
                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1169 = env.lookupVariable(Symbols.ResX);
                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1168 = env.lookupVariable(Symbols.IdMarker);
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1172;
                                if (UpgradeSymbols.CompoundSlot48 != null) kcom1172 = UpgradeSymbols.CompoundSlot48; else {
                                    kcom1172 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataSourceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                                    UpgradeSymbols.CompoundSlot48 = kcom1172;
                                    }
                                // Unlike the other branches, this one looks up ToResult and Value
                                // inline inside the nested call. The built expression is
                                // AssignSymbol(DotMarker(ResX, Id DataSource), ToResult(Value)).
                                kif864 = kstr1174.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1172.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1169.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1168.apply(kcom1172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                            } else kif864 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kenvir1115.defineVariable(ksym1112, kif864)).forceAllSolutions();
            // ColId is defined as IdMarker applied to the value GetNewVarName returns for the
            // cached ColumnKeyword compound. Both loop forms below use ColId as their element
            // variable, so it must be defined and forced before either loop is built.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment kenvir1148 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ksym1145 = Symbols.ColId;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1177 = env.lookupVariable(Symbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1175 = env.lookupVariable(Symbols.GetNewVarName);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1173;
            if (UpgradeSymbols.CompoundSlot40 != null) kcom1173 = UpgradeSymbols.CompoundSlot40; else {
                kcom1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ColumnKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeSymbols.CompoundSlot40 = kcom1173;
                }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kenvir1148.defineVariable(ksym1145, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr1177.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1175.apply(kcom1173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            // SeqMarker is read here for the final return. Result is looked up only after its
            // forced definition above, so the returned sequence carries the expression chosen by
            // the cascade.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1213 = env.lookupVariable(Symbols.SeqMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1190 = env.lookupVariable(Symbols.Result);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1188;
            // The loop form depends only on SwFeatureTrueDbGridLib, with no type test. When the
            // switch is on, the loop variable is typed with C1DisplayColumnTypeName and the loop
            // runs over ValInArrayMarker(ResX.Splits, Code0).DisplayColumns. When it is off, the
            // variable is typed with DataGridViewColumnTypeName and the loop runs over
            // ResX.Columns. Both forms share the same body.
            if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.SwFeatureTrueDbGridLib).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1183 = env.lookupVariable(Symbols.ForEachMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1178 = env.lookupVariable(Symbols.ForElemMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1174 = env.lookupVariable(Symbols.ColId);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1176 = env.lookupVariable(Symbols.ConstructorMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1175;
                if (UpgradeSymbols.CompoundSlot37 != null) kcom1175 = UpgradeSymbols.CompoundSlot37; else {
                    kcom1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.C1DisplayColumnTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot37 = kcom1175;
                    }
                // ForElemMarker pairs the loop variable ColId with the type built by
                // ConstructorMarker from the cached C1DisplayColumnTypeName compound in slot 37.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1179 = kstr1178.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1174.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1176.apply(kcom1175, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1186 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1180 = env.lookupVariable(Symbols.ValInArrayMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1184 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1182 = env.lookupVariable(Symbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1181 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1176;
                if (UpgradeSymbols.CompoundSlot36 != null) kcom1176 = UpgradeSymbols.CompoundSlot36; else {
                    kcom1176 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.SplitsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot36 = kcom1176;
                    }
                // kstr1185 applies ValInArrayMarker to ResX.Splits with UpgradeSymbols.Code0 as
                // its second argument. The next step takes the DisplayColumns member of that
                // result as the loop's collection.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1185 = kstr1180.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1184.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1182.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1181.apply(kcom1176, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1192 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1177;
                if (UpgradeSymbols.CompoundSlot35 != null) kcom1177 = UpgradeSymbols.CompoundSlot35; else {
                    kcom1177 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DisplayColumnsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot35 = kcom1177;
                    }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1194 = kstr1186.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1185.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1192.apply(kcom1177, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1200 = env.lookupVariable(Symbols.SeqMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1199 = env.lookupVariable(Symbols.AssignSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1196 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1191 = env.lookupVariable(Symbols.ColId);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1187 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1174;
                if (UpgradeSymbols.CompoundSlot38 != null) kcom1174 = UpgradeSymbols.CompoundSlot38; else {
                    kcom1174 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.VisibleName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot38 = kcom1174;
                    }
                // ForEachMarker receives three elements: the typed element kstr1179, the
                // collection kstr1194, and SeqMarker applied to a one-element list. That list
                // holds AssignSymbol(DotMarker(ColId, Id Visible), Globals.TRUE), which is the
                // loop body.
                kstr1188 = kstr1183.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1179.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1194.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1200.apply(kstr1199.apply(kstr1196.apply(kstr1191.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1187.apply(kcom1174, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // Switch off: the same ForEachMarker shape, but the element type comes from the
                // DataGridViewColumnTypeName compound in slot 39 and the collection is
                // ResX.Columns.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1218 = env.lookupVariable(Symbols.ForEachMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1214 = env.lookupVariable(Symbols.ForElemMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1211 = env.lookupVariable(Symbols.ColId);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1210 = env.lookupVariable(Symbols.ConstructorMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1215;
                if (UpgradeSymbols.CompoundSlot39 != null) kcom1215 = UpgradeSymbols.CompoundSlot39; else {
                    kcom1215 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataGridViewColumnTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot39 = kcom1215;
                    }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1216 = kstr1214.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1211.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1210.apply(kcom1215, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1209 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1207 = env.lookupVariable(Symbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1205 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1212;
                if (UpgradeSymbols.CompoundSlot47 != null) kcom1212 = UpgradeSymbols.CompoundSlot47; else {
                    kcom1212 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ColumnsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot47 = kcom1212;
                    }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1203 = kstr1209.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1207.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1205.apply(kcom1212, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1193 = env.lookupVariable(Symbols.SeqMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1189 = env.lookupVariable(Symbols.AssignSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1185 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1181 = env.lookupVariable(Symbols.ColId);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1197 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1174;
                if (UpgradeSymbols.CompoundSlot38 != null) kcom1174 = UpgradeSymbols.CompoundSlot38; else {
                    kcom1174 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.VisibleName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot38 = kcom1174;
                    }
                // The body is built exactly as in the other loop form: a single SeqMarker
                // statement assigning Globals.TRUE to ColId.Visible. The Visible compound comes
                // from slot 38 in both forms.
                kstr1188 = kstr1218.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1216.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1203.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1193.apply(kstr1189.apply(kstr1185.apply(kstr1181.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1197.apply(kcom1174, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
            // Returns SeqMarker applied to (Result, loop), so the statement chosen by the cascade
            // comes before the column loop in the built sequence.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr1213.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1190.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1188.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }

        /// <summary>
        /// Type test for the first cascade branch. It takes the head of the value bound to
        /// Symbols.Value and runs MatchHeadType on it with an empty frame. The frame-or-empty
        /// answer becomes Globals.TRUE or Globals.FALSE, which the cascade compares against
        /// Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadIsType
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Value).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr876 = null ;Zenletia.Kablok.Runtime.evaluator.environments.Frame kfram875 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((kstr876 = MatchHeadType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                kstr876 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Returns cframe unchanged when AMHelper.isType reports that expr has the type named by
        /// Symbols.VbDataControlRef, and theEmptyStream otherwise. It adds no bindings; only
        /// success or failure matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadType
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbDataControlRef, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Type test for the second branch. It checks the same VbDataControlRef type as
        /// TestHeadIsType, through MatchCaseType, so the first and second branches differ only in
        /// their feature switch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadIsCase
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Value).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr885 = null ;Zenletia.Kablok.Runtime.evaluator.environments.Frame kfram882 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((kstr885 = MatchCaseType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                kstr885 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Same VbDataControlRef check as MatchHeadType: cframe on success, theEmptyStream
        /// otherwise. On its own it cannot tell the first branch from the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseType
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbDataControlRef, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Type test for the third branch: TRUE when the head of Value has the type named by
        /// Symbols.VbRecordsetRef according to MatchRuleType, FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadIsRule
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Value).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr890 = null ;Zenletia.Kablok.Runtime.evaluator.environments.Frame kfram887 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((kstr890 = MatchRuleType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                kstr890 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Checks VbRecordsetRef instead of VbDataControlRef. A Value that has neither type fails
        /// both this test and MatchHeadType, which sends EvaluateConditionalForm to its default
        /// DataSource assignment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleType
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbRecordsetRef, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Type test for the fourth branch. It has the same effect as TestHeadIsRule: head of
        /// Value, then MatchGoalType with an empty frame, then TRUE or FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadIsGoal
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Value).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr896 = null ;Zenletia.Kablok.Runtime.evaluator.environments.Frame kfram893 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((kstr896 = MatchGoalType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                kstr896 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// VbRecordsetRef check used only by TestHeadIsGoal. It returns cframe or theEmptyStream
        /// without binding anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalType
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbRecordsetRef, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Matcher for closureid 1. It accepts args shaped ((EqualSymbol (DotSymbol x y) v) t) for
        /// any single trailing element t. The first element goes through CheckClauseFunctor, which
        /// binds X, Y and Value, and label 6 then requires exactly one more element in
        /// CollectClauseFrame. Unlike closureid 2, the trailing element is not compared to
        /// anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr903 = CheckClauseFunctor(exp.car , cframe, env, globals);
                QueryClosure7 closure904 = this;
                // Label 6 and this three-slot state array must match call case 6, which forwards
                // to CollectClauseFrame.
                int closureid906 = 6;
                object[] state905 = new object[3];
                state905[0] = exp.cdr ;state905[1] = env ;state905[2] = globals ;;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr903.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure904, closureid906, state905)));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the frame unchanged when exactly one element remains, whatever it is. An
        /// empty list, or two or more elements, give theEmptyStream, so ((EqualSymbol (DotSymbol a
        /// b) v) t) matches and ((EqualSymbol (DotSymbol a b) v)) does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectClauseFrame
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires functor EqualSymbol on the first element and passes its operands to
        /// ContinueClauseSequence with the frame unchanged. A null from wfeFunctorCheckExpression
        /// fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseFunctor
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EqualSymbol)) != null) {
                return ContinueClauseSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand through CheckClauseBody, which binds X and Y. Label 5 then
        /// hands the remaining operands to BindClauseHead, which must find exactly one and bind it
        /// to Value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueClauseSequence
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr907 = CheckClauseBody(exp.car , cframe, env, globals);
                QueryClosure7 closure908 = this;
                int closureid910 = 5;
                object[] state909 = new object[3];
                state909[0] = exp.cdr ;state909[1] = env ;state909[2] = globals ;;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr907.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure908, closureid910, state909)));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the single remaining operand to Symbols.Value under the same one-element rule as
        /// BindFirstElement. (EqualSymbol (DotSymbol a b)), which has no value operand, fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseHead
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must have functor DotSymbol. Its arguments go on to
        /// BindClauseArguments, and any other form gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckClauseBody
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null) {
                return BindClauseArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For arguments (a b), binds X = a and then Y = b on the frame. Any other length fails
        /// without binding, so (DotSymbol a) and (DotSymbol a b c) both stop the closureid 1 match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseArguments
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
  
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builder for closureid 1. Like EvaluateConditionalForm, it defines ResX from ToResult(X)
        /// and then defines Result through a cascade on the type of Value's head. It differs in
        /// three ways: it has no feature switches, it builds no column loop, and it returns the
        /// lookup of Result directly instead of wrapping it in SeqMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ResX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            // kenvir1007 and ksym1004 name where kif911 is defined once one of the three branches
            // has set it.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment kenvir1007 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ksym1004 = Symbols.Result;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kif911;
            // VbDataControlRef branch. It assigns to ResX.DataSource the result of
            // ValInArrayMarker applied to (ToResult(Value).Recordset.Tables,
            // UpgradeSymbols.Code0).
            if (TestBodyType(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1019 = env.lookupVariable(Symbols.AssignSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1015 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1011 = env.lookupVariable(Symbols.ResX);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1010 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1008;
                if (UpgradeSymbols.CompoundSlot48 != null) kcom1008 = UpgradeSymbols.CompoundSlot48; else {
                    kcom1008 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataSourceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot48 = kcom1008;
                    }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1014 = kstr1015.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1011.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1010.apply(kcom1008, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1017 = env.lookupVariable(Symbols.ValInArrayMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1013 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1012 = env.lookupVariable(Symbols.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1016 = env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1020 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1009;
                if (UpgradeSymbols.CompoundSlot44 != null) kcom1009 = UpgradeSymbols.CompoundSlot44; else {
                    kcom1009 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.RecordsetName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot44 = kcom1009;
                    }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1018 = kstr1013.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1016.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1020.apply(kcom1009, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1021 = env.lookupVariable(Symbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1010;
                if (UpgradeSymbols.CompoundSlot45 != null) kcom1010 = UpgradeSymbols.CompoundSlot45; else {
                    kcom1010 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.TablesName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    UpgradeSymbols.CompoundSlot45 = kcom1010;
                    }
                // Built shape: AssignSymbol(ResX.DataSource,
                // ValInArrayMarker(DotMarker(DotMarker(ToResult(Value), Id Recordset), Id Tables),
                // Code0)). Slots 48, 44 and 45 supply the DataSource, Recordset and Tables name
                // compounds.
                kif911 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr1019.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1014.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1017.apply(kstr1012.apply(kstr1018.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1021.apply(kcom1010, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            } else
                if (TestTailType(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    // VbRecordsetRef branch, tried only when the VbDataControlRef test fails. It
                    // builds a two-element SeqMarker list. The first element is FuncallMarker over
                    // ResX.Columns.Clear, and the second assigns
                    // ValInArrayMarker(ToResult(Value).Tables, Code0) to ResX.DataSource. Because
                    // the Clear call is consed first, it comes before the assignment in the built
                    // sequence.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1028 = env.lookupVariable(Symbols.SeqMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1025 = env.lookupVariable(Symbols.FuncallMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1022 = env.lookupVariable(Symbols.DotMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1020 = env.lookupVariable(Symbols.DotMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1024 = env.lookupVariable(Symbols.ResX);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1023 = env.lookupVariable(Symbols.IdMarker);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1021;
                    if (UpgradeSymbols.CompoundSlot47 != null) kcom1021 = UpgradeSymbols.CompoundSlot47; else {
                        kcom1021 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ColumnsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UpgradeSymbols.CompoundSlot47 = kcom1021;
                        }
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1027 = kstr1022.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1024.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1023.apply(kcom1021, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1030 = env.lookupVariable(Symbols.IdMarker);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1026;
                    if (UpgradeSymbols.CompoundSlot46 != null) kcom1026 = UpgradeSymbols.CompoundSlot46; else {
                        kcom1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.ClearName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UpgradeSymbols.CompoundSlot46 = kcom1026;
                        }
                    // kstr1026 is FuncallMarker applied to a one-element list holding only
                    // DotMarker(ResX.Columns, Id Clear). It uses the Clear compound cached in slot
                    // 46.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1026 = kstr1025.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1020.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1027.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1030.apply(kcom1026, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1033 = env.lookupVariable(Symbols.AssignSymbol);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1031 = env.lookupVariable(Symbols.DotMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1029 = env.lookupVariable(Symbols.ResX);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1037 = env.lookupVariable(Symbols.IdMarker);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1031;
                    if (UpgradeSymbols.CompoundSlot48 != null) kcom1031 = UpgradeSymbols.CompoundSlot48; else {
                        kcom1031 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataSourceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UpgradeSymbols.CompoundSlot48 = kcom1031;
                        }
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1032 = kstr1031.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1029.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1037.apply(kcom1031, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1040 = env.lookupVariable(Symbols.ValInArrayMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1036 = env.lookupVariable(Symbols.DotMarker);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1034 = env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1035 = env.lookupVariable(Symbols.IdMarker);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1032;
                    if (UpgradeSymbols.CompoundSlot45 != null) kcom1032 = UpgradeSymbols.CompoundSlot45; else {
                        kcom1032 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.TablesName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        UpgradeSymbols.CompoundSlot45 = kcom1032;
                        }
                    // Unlike the first branch, Tables is read straight from ToResult(Value), with
                    // no Recordset member in between.
                    kif911 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr1028.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1026.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1033.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1032.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1040.apply(kstr1036.apply(kstr1034.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1035.apply(kcom1032, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                    }
                else
                    if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        // Default branch: with neither type, ToResult(Value) is assigned directly
                        // to ResX.DataSource. This is the same expression that
                        // EvaluateConditionalForm's default branch builds.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1045 = env.lookupVariable(Symbols.AssignSymbol);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1042 = env.lookupVariable(Symbols.DotMarker);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1041 = env.lookupVariable(Symbols.ResX);
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1039 = env.lookupVariable(Symbols.IdMarker);
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1043;
                        if (UpgradeSymbols.CompoundSlot48 != null) kcom1043 = UpgradeSymbols.CompoundSlot48; else {
                            kcom1043 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataSourceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                            UpgradeSymbols.CompoundSlot48 = kcom1043;
                            }
                        kif911 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr1045.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1042.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1041.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1039.apply(kcom1043, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                    } else kif911 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kenvir1007.defineVariable(ksym1004, kif911)).forceAllSolutions();
            // Result is read back from env after the forced definition, so the caller receives the
            // value just stored under Symbols.Result.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.Result));
        }

        /// <summary>
        /// Turns MatchBodyType, a VbDataControlRef test on the head of Value, into Globals.TRUE or
        /// Globals.FALSE for EvaluateAssertion's first branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestBodyType
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Value).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr919 = null ;Zenletia.Kablok.Runtime.evaluator.environments.Frame kfram916 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((kstr919 = MatchBodyType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                kstr919 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Returns cframe when isType accepts VbDataControlRef for expr, and theEmptyStream
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyType
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbDataControlRef, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Turns MatchTailType, a VbRecordsetRef test on the head of Value, into Globals.TRUE or
        /// Globals.FALSE for EvaluateAssertion's second branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestTailType
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Value).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr923 = null ;Zenletia.Kablok.Runtime.evaluator.environments.Frame kfram920 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((kstr923 = MatchTailType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                kstr923 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Returns cframe when isType accepts VbRecordsetRef for expr, and theEmptyStream
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailType
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbRecordsetRef, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }

        /// <summary>
        /// Matcher for closureid 0. It expects args (p t), where p is either (DotSymbol a b) or
        /// (CallSymbol (DotSymbol a b) (ParamListSymbol) s...). EvaluateRuleBody tries both shapes
        /// for p. Through label 3, each resulting frame then reaches BindRuleHead, which binds the
        /// one remaining element t to Symbols.ControlTypeCompleteName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleSequence
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr933 = EvaluateRuleBody(exp.car , cframe, env, globals);
                QueryClosure7 closure934 = this;
                int closureid936 = 3;
                object[] state935 = new object[3];
                state935[0] = exp.cdr ;state935[1] = env ;state935[2] = globals ;;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr933.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure934, closureid936, state935)));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element must remain after the first, and it is bound to
        /// ControlTypeCompleteName. For ((DotSymbol a b) t u), the extra u makes the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ControlTypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tries two alternatives for the same element from the same starting frame.
        /// CheckTermFunctor, the plain DotSymbol form, is called here directly. The CallSymbol form
        /// is not called here but packaged in a GenericPromise with label 2, whose state keeps exp
        /// and the original frame cframe539. interleave merges the two streams, so frames from
        /// either shape go on to BindRuleHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe539 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kif937 = null ;kif937 = CheckTermFunctor(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr945 = kif937;
            QueryClosure7 closure946 = this;
            int closureid948 = 2;
            // The promise state has four slots (exp, frame, env, globals), matching the four casts
            // in call case 2. The flatmap continuations use three-slot arrays instead.
            object[] state947 = new object[4];
            state947[0] = exp ;state947[1] = cframe539 ;state947[2] = env ;state947[3] = globals ;;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr945.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure946, closureid948, state947)));
        }

        /// <summary>
        /// Entry point reached through call label 2. It forwards to EvaluateTermFunctor with the
        /// frame that EvaluateRuleBody received.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTerm
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateTermFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires functor Symbols.CallSymbol and sends its arguments to EvaluateTermSequence. Any
        /// other functor gives theEmptyStream for this alternative, which leaves only
        /// CheckTermFunctor's frames in the interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermFunctor
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) != null) {
                return EvaluateTermSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument of the CallSymbol form must be a two-argument DotSymbol form, bound
        /// to A and B by CheckGoalFunctor. Label 1 then passes the remaining arguments to
        /// EvaluateGoalSequence. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermSequence
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr949 = CheckGoalFunctor(exp.car , cframe, env, globals);
                QueryClosure7 closure950 = this;
                int closureid952 = 1;
                object[] state951 = new object[3];
                state951[0] = exp.cdr ;state951[1] = env ;state951[2] = globals ;;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr949.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure950, closureid952, state951)));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After the DotSymbol target, the next argument must be a ParamListSymbol form with no
        /// arguments, which CheckSegmentFunctor checks. Label 0 then passes whatever follows to
        /// CollectGoalFrame. (CallSymbol (DotSymbol a b)) fails here because nothing remains, while
        /// (CallSymbol (DotSymbol a b) (ParamListSymbol)) passes with nothing left for the segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalSequence
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr953 = CheckSegmentFunctor(exp.car , cframe, env, globals);
                QueryClosure7 closure954 = this;
                int closureid956 = 0;
                object[] state955 = new object[3];
                state955[0] = exp.cdr ;state955[1] = env ;state955[2] = globals ;;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr953.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure954, closureid956, state955)));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates to BindSegmentGoal, passing the remaining list as both of its first two
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectGoalFrame
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentGoal(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Symbols.StatementOpt to a SegmentAtom built from the remaining elements and
        /// Compound.nil, and has no failure path. For remaining (s1 s2) the segment is built from
        /// s1 and s2; for () it is built from the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoal
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StatementOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))); 
        }

        /// <summary>
        /// Requires functor ParamListSymbol. Its arguments go to CollectSegmentFrame, which accepts
        /// only an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentFunctor
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListSymbol)) != null) {
                return CollectSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the ParamListSymbol form has no arguments. (ParamListSymbol) passes
        /// with the frame unchanged, and (ParamListSymbol p) returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentFrame
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the first CallSymbol argument to have functor DotSymbol and passes its
        /// arguments to BindGoalPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalFunctor
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null) {
                return BindGoalPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the two DotSymbol arguments to Symbols.A and Symbols.B, the names that
        /// ApplyRelationCall later reads A from. It follows the same length-two rule as
        /// BindPairElements, so (DotSymbol a) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalPair
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.A, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.B, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
  
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Plain alternative in EvaluateRuleBody: the element itself must have functor DotSymbol.
        /// It runs eagerly, before the promised CallSymbol alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermFunctor
         (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null) {
                return BindPairGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For a bare (DotSymbol a b) element, binds A = a and B = b. No StatementOpt binding is
        /// made on this path, unlike the CallSymbol path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairGoal
         (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.A, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.B, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); 
                exp = exp.cdr;
  
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builder for closureid 0. It returns DotMarker applied to (ToResult(A),
        /// IdMarker(DataSourceName)), which is the DataSource member of the converted A. The
        /// DataSourceName compound comes from slot 48, the same cache used by the DataSource
        /// assignments in the other builders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRelationCall
         (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1001 = env.lookupVariable(Symbols.DotMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1002 = env.lookupVariable(Symbols.ToResult).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Symbols.A).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr1003 = env.lookupVariable(Symbols.IdMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound kcom1001;
            if (UpgradeSymbols.CompoundSlot48 != null) kcom1001 = UpgradeSymbols.CompoundSlot48; else {
                kcom1001 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeSymbols.DataSourceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeSymbols.CompoundSlot48 = kcom1001;
                }
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr1001.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)kstr1002.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)kstr1003.apply(kcom1001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }

        /// <summary>
        /// Continuation dispatcher. Each label is the id given to a GenericInternalFunction or
        /// GenericPromise created in this class, and state is the array built beside it. Changing
        /// one side without the other makes these casts fail or read the wrong slots. For flatmap
        /// continuations, arg is the frame being continued. Labels 10, 7 and 4 take arg.getHead()
        /// as the frame and adjoin it to env before running a builder.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {

         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null ;
         // Labels 9, 8, 6, 5, 3, 1 and 0 continue matching. Label 2 runs the promised CallSymbol
         // alternative, and labels 10, 7 and 4 run the builders for closureids 2, 1 and 0.
         switch(label) {
    case 10:
        // The adjoined environment passes through the static InternalFunction.addjoinresult field
        // before the builder runs. After any of labels 10, 7 or 4, that field holds the latest
        // adjoined environment. For these labels, state holds only globals.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = EvaluateConditionalForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
    case 9:
        // The remaining list in state[0] is checked against the frame in arg, which already
        // carries X, Y and Value.
        result = CollectSingleFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] ); break;
    case 8:
        result = BindFirstElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] ); break;
    case 7:
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
    case 6:
        result = CollectClauseFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] ); break;
    case 5:
        result = BindClauseHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] ); break;
    case 4:
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = ApplyRelationCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult , (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
    case 3:
        result = BindRuleHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] ); break;
    case 2:
        // Label 2 ignores arg. The promise carries its own starting frame in state[1], the frame
        // that EvaluateRuleBody received.
        result = EvaluateTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] ); break;
    case 1:
        result = EvaluateGoalSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] ); break;
    case 0:
        // Last step of the CallSymbol path: the list after the ParamListSymbol form becomes the
        // StatementOpt segment on the frame in arg.
        result = CollectGoalFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0] , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] , (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] ); break;
}
         return result;
        }
        /// <summary>
        /// Selects the matcher and builder pair that apply runs, from 0 to 3. In this class it is
        /// set by the constructor, and getcopy carries it over to the new instance.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The env argument goes to the ClosureAtom base. globals is not kept by this constructor.
        /// </summary>
        public QueryClosure7(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):  base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the matcher chosen by closureid on args. On a match it builds the result from the
        /// first frame, or, when exp is Symbols.CallXOperator, flat-maps the builder over the frame
        /// stream. Closureid 3 has no CallXOperator case and always uses the head frame. When the
        /// match fails, the code after the switch chooses between an empty stream, returning exp,
        /// and an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr957 = null ;Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr958 = null ;bool kifco965 ;object[] kstate964 ;
switch (closureid) {
    case 3:
        // kstr958 keeps the matcher result so that the check after the switch can tell a failed
        // match from a successful one.
        kstr958 = BindPairFrame(args, env, globals);
        kifco965 = kstr958 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!kifco965) {
 kstr957 = ApplyLookupToArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kstr958.getHead()), globals);
}
        break;
    case 2:
        kstr958 = EvaluateSequence(args, env, globals);
        kifco965 = kstr958 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!kifco965) {
             // kifco965 is reused inside the case: it first records a failed match, then whether
             // exp is CallXOperator.
             kifco965 = exp == Symbols.CallXOperator;
            if (!kifco965) {
 // Without CallXOperator, only kstr958.getHead(), the first matching frame, is adjoined to env and
 // passed to EvaluateConditionalForm. Any later frames are not used.
 kstr957 = EvaluateConditionalForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kstr958.getHead()), globals);
}  else 
 {
 // With CallXOperator, the builder goes into a label 10 continuation whose state holds only
 // globals. flatmap then runs EvaluateConditionalForm once for each frame in kstr958 and combines
 // the results into one stream.
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr958cl = kstr958;QueryClosure7 kstr958cloc = this;int kstr958closureid = 10;
 kstate964 = new object[1];kstate964[0]=globals ;kstr957 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr958cl.flatmap(new 
 Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kstr958cloc, kstr958closureid, kstate964)));
}}
        break;
    case 1:
        // Closureid 1 mirrors case 2, using EvaluateClauses, EvaluateAssertion and continuation
        // label 7.
        kstr958 = EvaluateClauses(args, env, globals);
        kifco965 = kstr958 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!kifco965) {
             kifco965 = exp == Symbols.CallXOperator;
            if (!kifco965) {
 kstr957 = EvaluateAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kstr958.getHead()), globals);
}  else 
 {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr958cl = kstr958;QueryClosure7 kstr958cloc = this;int kstr958closureid = 7;
 kstate964 = new object[1];kstate964[0]=globals ;kstr957 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr958cl.flatmap(new 
 Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kstr958cloc, kstr958closureid, kstate964)));
}}
        break;
    case 0:
        // Closureid 0 follows the same pattern with EvaluateRuleSequence, ApplyRelationCall and
        // continuation label 4.
        kstr958 = EvaluateRuleSequence(args, env, globals);
        kifco965 = kstr958 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!kifco965) {
             kifco965 = exp == Symbols.CallXOperator;
            if (!kifco965) {
 kstr957 = ApplyRelationCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)kstr958.getHead()), globals);
}  else 
 {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable kstr958cl = kstr958;QueryClosure7 kstr958cloc = this;int kstr958closureid = 4;
 kstate964 = new object[1];kstate964[0]=globals ;kstr957 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(kstr958cl.flatmap(new 
 Zenletia.Kablok.Runtime.utils.GenericInternalFunction(kstr958cloc, kstr958closureid, kstate964)));
}}
        break;
}
 // kifco965 is true when kstr958 is not the empty stream. In that case the kstr957 set inside the
 // switch is returned unchanged.
 kifco965 = !(kstr958 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!kifco965) {
     // With no match, an exp equal to CallXOperator yields theEmptyStream instead of an error.
     kifco965 = !(exp == Symbols.CallXOperator);
    if (!kifco965) {
 kstr957 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else 
 {
     // Otherwise, a SymbolAtom in exp is returned as the result itself. For example, if the
     // matcher fails and exp is a symbol other than CallXOperator, apply returns that same symbol.
     kifco965 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
    if (!kifco965) {
 kstr957 = exp;
}  else 
 {
 // Any other non-matching exp, such as a compound, raises OutOfTheLanguageException carrying exp.
 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}}}
 return kstr957;
        }

        /// <summary>
        /// Builds a closure with the same closureid bound to the given environment, so the copy
        /// runs the same matcher and builder. null is passed for globals because the constructor
        /// does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure7(closureid, env, null);
        }

    }
}
