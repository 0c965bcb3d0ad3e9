/*
 * Implements four pattern-matching rules as one closure. apply uses closureid to pick a rule,
 * matches the argument list one element at a time into a binding frame, and then evaluates that
 * rule's body in the closure's environment extended with the frame. Every matching method returns
 * either a frame or KStream.theEmptyStream. Successive arguments are chained with flatmap, and
 * alternative patterns for one argument are chained with interleave. Deferred steps are
 * GenericInternalFunction or GenericPromise objects that carry an integer label and a state array,
 * and call switches on that label to resume the right step. Rule 3 adds guards that read the
 * environment, and its body defines Result and may then rewrite it.
 */
namespace Zenletia.VBUpgrade.Closures20 {
    using System;

    /// <summary>
    /// Holds the four rules as one serializable closure type. The closureid field picks which rule
    /// apply runs. The env field inherited from ClosureAtom is the environment that rule bodies run
    /// in. The same instance also acts as the DelayedCallInterface target for every continuation it
    /// creates, so call must know every label used in this class.
    /// </summary>
    [Serializable()]
    public class RuleClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument matcher for rule 2, starting from an empty frame. The first argument may match
        /// any of four alternatives through InterleaveAtomGoal. flatmap passes each frame those
        /// alternatives produce to label 11, which runs EvaluateTermSequence on the remaining
        /// arguments with that frame. An empty argument list fails at once with the empty stream,
        /// so rule 2 never matches zero arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state array holds exp.cdr, env and globals in that order. Case 11 of call
                // reads them back as state[0], state[1] and state[2] and receives the matched
                // frame as arg, so this order and that case must stay in step.
                return InterleaveAtomGoal(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 11, new object[] { exp.cdr, env, globals }))));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second step of rule 2. It matches the second argument against either the ImageWord or
        /// the PictureBoxName pattern through InterleaveTerm, extending the cframe built by the
        /// first argument. It then continues through label 10 into BindFirstTerm with whatever
        /// arguments are left. Example: with three arguments, exp here holds two, and BindFirstTerm
        /// receives the last one alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTermSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The leftover list exp.cdr travels in state, while the frame that grows with each
                // match arrives later as arg. This is how the two halves of each step meet in
                // call.
                return InterleaveTerm(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 10, new object[] { exp.cdr, env, globals }))));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument matcher for rule 0, starting from an empty frame. The first argument must pass
        /// CheckBodyFunctorAlt, which requires an AmpType functor whose only element is
        /// PictureWord. Label 1 then runs EvaluateBodyTerms on the remaining arguments with the
        /// resulting frame. There is no interleave here, so each position has exactly one accepted
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckBodyFunctorAlt(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, new object[] { exp.cdr, env, globals }))));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second step of rule 0. The second argument must be an AmpType functor whose single
        /// element equals PictureIconName. Label 0 then hands the remaining list to BindBodyTerm,
        /// together with the same frame, which neither check has extended.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckBodyFunctor(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, new object[] { exp.cdr, env, globals }))));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Final step of rule 3. It succeeds only when exactly one argument remains, and binds that
        /// argument to Expr in the frame built so far. Example: with four arguments, exp.cdr is not
        /// nil here, so this candidate yields the empty stream. With only two arguments, exp is nil
        /// and the result is the same.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The method returns the frame that addBinding returns; it does not return the one
                // that was passed in.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 1. It looks up the ToRes binding and applies it to a one-element list that
        /// holds the Expression binding. crossCons onto Compound.nil builds that list, so ToRes
        /// receives exactly one argument. Expression was set by BindHeadTerm from the third
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Second step of rule 1. The second argument must be an AmpType functor over PictureWord.
        /// Label 3 then passes the rest of the list to BindHeadTerm, which binds Expression to the
        /// final argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckHeadFunctor(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 3, new object[] { exp.cdr, env, globals }))));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First-argument pattern of rule 1. wfeFunctorCheckExpression returns null to reject exp
        /// against the AmpType symbol. Otherwise exp is replaced by the returned value, cast to
        /// Compound, and its cdr is checked by RequireHeadAtomAlt, which expects the single element
        /// StdPictureName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireHeadAtomAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a list of exactly one element equal to StdPictureName, and returns cframe
        /// unchanged. No binding is added because this position holds a fixed literal. A nil list,
        /// a list of two or more elements, or any other element gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireHeadAtomAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.StdPictureName)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 0. The one-element list (PictureWord) is built once and kept in
        /// VbNameTable.CompoundSlot50, so later calls reuse that Compound instead of allocating a
        /// new one. The body then calls ForceTypeExpanded on a three-element list: AmpType applied
        /// to that list, AmpType applied to it a second time, and the Expression binding, in that
        /// order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pictureArgs = VbNameTable.CompoundSlot50;
            // Null means the slot is still empty. This call fills it, and later calls that find it
            // filled take the stored list.
            if (pictureArgs == null)
            {
                pictureArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.PictureWord, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbNameTable.CompoundSlot50 = pictureArgs;
            }
            // The two AmpType applications are separate calls with the same cached list, and each
            // result becomes its own element. crossCons nests right to left, so Expression is the
            // last element and nil ends the list.
            return (env.lookupVariable(UpgradeSymbols.ForceTypeExpanded)).apply(((env.lookupVariable(UpgradeSymbols.AmpType)).apply(pictureArgs, null, globals)).crossCons(((env.lookupVariable(UpgradeSymbols.AmpType)).apply(pictureArgs, null, globals)).crossCons((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Guard for rule 3's second argument. The GetCompleteName operation, resolved by
        /// MUtils.the_sexecuting against SymbolTableStar, is applied to the SourceType binding, and
        /// the head of the result is taken. InterleaveExpression then checks whether that head
        /// equals any of four Stdole names. The method returns Globals.TRUE when at least one
        /// alternative produces a frame and Globals.FALSE otherwise, never the match stream itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestProcedureResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp_aaa = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply((env.lookupVariable(UpgradeSymbols.SourceType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            // A fresh empty frame is enough here, because only whether a match exists is used; any
            // frame produced is discarded.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp_aac = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (InterleaveExpression(tmp_aaa, tmp_aac, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Third alternative in rule 2's first-argument chain, reached through label 7 in call. It
        /// forwards to CheckAtomFunctorAlt, the AmpType check over StdPictureName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAtomAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckAtomFunctorAlt(exp, cframe, env, globals);
        }

        /// <summary>
        /// First alternative of the NumType shape test in CheckHeadIsTrue. It requires an AmpByte
        /// functor with no elements after it, which RequireEmptyTailThree enforces on the cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte))!=null)
                    return RequireEmptyTailThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second alternative of the NumType shape test, reached through label 16. It requires an
        /// AmpShort functor with an empty tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpShort))!=null)
                    return RequireEmptyTailTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 2. The one-element list (ImageWord) is stored in VbNameTable.CompoundSlot49
        /// on first use, in the same way as the PictureWord list. KeywordDot is then applied to a
        /// two-element list: ToRes applied to (Expression), followed by KeywordId applied to the
        /// cached list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCachedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound imageArgs = VbNameTable.CompoundSlot49;
            if (imageArgs == null)
            {
                imageArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.ImageWord, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbNameTable.CompoundSlot49 = imageArgs;
            }
            return (env.lookupVariable(UpgradeSymbols.KeywordDot)).apply(((env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossCons(((env.lookupVariable(UpgradeSymbols.KeywordId)).apply(imageArgs, null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Literal check for StdPictureName, called from CheckAtomFunctorAlt in the third
        /// alternative for rule 2's first argument. On success it returns cframe untouched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAtomThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.StdPictureName)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Literal check for PictureIconName, called from CheckAtomFunctorThree in the second
        /// alternative for rule 2's first argument. It needs a one-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAtomFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.PictureIconName)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Literal check for PictureWord, called from CheckAtomFunctorFour in the first, eagerly
        /// evaluated alternative for rule 2's first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAtomFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.PictureWord)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second alternative for rule 2's second argument, reached through label 9. It forwards to
        /// CheckTermFunctor, the AmpType check over PictureBoxName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchTermCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckTermFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Last alternative in rule 2's first-argument chain, reached through label 6. Unlike the
        /// earlier links, it attaches no further promise, so the chain ends here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAtomGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckAtomFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Second alternative for rule 2's first argument, reached through label 8. It forwards to
        /// CheckAtomFunctorThree for PictureIconName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAtomThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckAtomFunctorThree(exp, cframe, env, globals);
        }

        /// <summary>
        /// Third alternative of the NumType shape test. It requires an AmpInteger functor with an
        /// empty tail, and unlike the AmpByte and AmpShort alternatives it is followed by an extra
        /// guard in FlatMapEnvironmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger))!=null)
                    return RequireEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative for rule 2's first argument, run at once by InterleaveAtomGoal. It
        /// requires an AmpType functor whose only element is PictureWord.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomFunctorFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireAtomFive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Literal check for PictureWord at rule 0's first argument. It accepts a single-element
        /// list only.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireBodyAtomAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.PictureWord)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Final step of rule 0. It binds Expression to the third argument, but only when that
        /// argument is the last one. Example: arguments (a b c) leave (c) here and bind Expression
        /// to c. Arguments (a b) leave nil, and (a b c d) leave two elements; both give the empty
        /// stream, so apply falls to its failure handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodyTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the head of the NumType binding against three shapes: AmpByte, AmpShort, or
        /// AmpInteger together with the IsIntToShortForced guard. It returns Globals.TRUE if any of
        /// these yields a frame and Globals.FALSE otherwise. ApplyAndStore uses this answer to
        /// decide whether to cast Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadIsTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp_aaa = env.lookupVariable(UpgradeSymbols.NumType).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp_aac = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (InterleaveHeadMatch(tmp_aaa, tmp_aac, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Forwards to CheckFunctorCdr, so that FlatMapEnvironmentTail can attach its guard to the
        /// AmpInteger match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckFunctorCdr(exp, cframe, env, globals);
        }

        /// <summary>
        /// Literal check for IPictureDispName, used by CheckAtomFunctor in the last alternative for
        /// rule 2's first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAtomTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.IPictureDispName)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds the four-way choice for rule 2's first argument. The PictureWord check runs now.
        /// The rest is wrapped in a GenericPromise with label 8, which in call tries
        /// PictureIconName and defers label 7 (StdPictureName), which in turn defers label 6
        /// (IPictureDispName). interleave merges the results of these alternatives into one stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAtomGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The promise state keeps exp, cframe, env and globals so that each later alternative
            // starts from the same frame as the first one, not from a frame extended by an earlier
            // alternative.
            return CheckAtomFunctorFour(exp, cframe, env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 8, new object[] { exp, cframe, env, globals }))));
        }

        /// <summary>
        /// Reached through label 16. It forwards to CheckFunctorTwo for the AmpShort alternative of
        /// the NumType test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchPredicateTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckFunctorTwo(exp, cframe, env, globals);
        }

        /// <summary>
        /// Literal check for PictureWord at rule 1's second argument. It requires the functor to
        /// carry exactly that one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireHeadAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.PictureWord)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument matcher for rule 3. Unlike the other rules, it uses a type test and a guard.
        /// The first argument must satisfy AMHelper.isType with VbNumericType and is bound to
        /// NumType. The second is bound to SourceType by AddSexpBinding and then filtered by
        /// ContinueWithMatch. Frames that survive go through label 21 to BindLastArgument for the
        /// third. Example: for (n s e), the frame ends with NumType=n, SourceType=s and Expr=e,
        /// provided the guard accepts s.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // An empty argument list fails here, before any type test runs.
                if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
                {
                    // localframe starts empty, so NumType is the first binding in rule 3's frame.
                    localframe = localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.NumType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Moves past the first argument, so from here on exp starts at the second.
                exp = exp.cdr;
            }
            // A list holding only the numeric argument fails here.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The SourceType frame is built before the guard runs, because TestProcedureResult
                // reads SourceType through the environment that ContinueWithMatch adjoins.
                return ContinueWithMatch(AddSexpBinding(exp.car, localframe, env, globals), env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 21, new object[] { exp.cdr, env, globals }))));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters one candidate frame through the guard. The frame is adjoined to env so the guard
        /// can see its bindings. An empty guard result, or a single FALSE, drops the frame. Any
        /// other single value keeps matchresult unchanged. When the guard yields more than one
        /// value, label 20 maps over them, dropping FALSE values and returning matchresult for each
        /// of the others.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An earlier failure is passed straight on and the guard is never run.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // matchresult is cast to Frame here, so on this path it must be a frame and not a
            // stream of frames.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = InvokeCheckPredicate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (check.isSingletonStream())
            {
                if (check == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    return matchresult;
                }
            }
            else
            {
                return check.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 20, new object[] { matchresult }))));
            }
        }

        /// <summary>
        /// Used only by ContinueWithMatch, to which it supplies the guard result. It does nothing
        /// but forward to TestProcedureResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCheckPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return TestProcedureResult(env, globals);
        }

        /// <summary>
        /// Binds SourceType to exp without checking it. Unlike the Require methods it never fails,
        /// so any value is accepted at this position until the guard runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Tests exp against four Stdole names as alternatives. StdolePictureTypeName is tried now;
        /// through labels 19, 18 and 17 come StdolePictureIconName, StdolePictureName and
        /// StdoleIPictureDispName. The result is empty only when none of them matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchKeywordFourth(exp, cframe, env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 19, new object[] { exp, cframe, env, globals }))));
        }

        /// <summary>
        /// Last alternative of InterleaveExpression, reached through label 17. It compares exp
        /// directly with equalp and makes no functor check, because here exp is the head of the
        /// GetCompleteName result rather than an argument term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VbNameTable.StdoleIPictureDispName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Third alternative of InterleaveExpression, reached through label 18. It compares exp
        /// with StdolePictureName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VbNameTable.StdolePictureName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second alternative of InterleaveExpression, reached through label 19. It compares exp
        /// with StdolePictureIconName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VbNameTable.StdolePictureIconName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of InterleaveExpression, evaluated at once. It compares exp with
        /// StdolePictureTypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.equalp(VbNameTable.StdolePictureTypeName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 3. It first defines Result as GetGraphicsHdcFromImage applied to (Expr).
        /// Then, if CheckHeadIsTrue reports that NumType has one of its three accepted shapes,
        /// Result is set to KeywordCast applied to (Result, ToRes(NumType)). Otherwise the
        /// conditional yields Globals.TRUE and Result keeps its defined value. forceAllSolutions is
        /// called on each statement, so both steps run before Result is read back. The order
        /// matters, because the cast reads the Result defined by the first statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAndStore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(UpgradeSymbols.Result, (env.lookupVariable(UpgradeSymbols.GetGraphicsHdcFromImage)).apply((env.lookupVariable(UpgradeSymbols.Expr)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            ((CheckHeadIsTrue(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(UpgradeSymbols.Result, (env.lookupVariable(UpgradeSymbols.KeywordCast)).apply((env.lookupVariable(UpgradeSymbols.Result)).crossCons(((env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.NumType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // Result is read from env after both statements, so the returned value includes the
            // cast whenever it was applied.
            return env.lookupVariable(UpgradeSymbols.Result);
        }

        /// <summary>
        /// Builds the three alternatives of the NumType test: AmpByte now, AmpShort through label
        /// 16, and the guarded AmpInteger through label 15. CheckHeadIsTrue only asks whether this
        /// stream is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveHeadMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckFunctorThree(exp, cframe, env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 16, new object[] { exp, cframe, env, globals }))));
        }

        /// <summary>
        /// AmpInteger alternative with a guard. flatmap sends each frame from the AmpInteger check
        /// to label 14. That case evaluates ResolveSexecuting with the frame adjoined and keeps the
        /// frame unless the result is empty or FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapEnvironmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only env and globals go into state; the frame to test arrives as arg in case 14.
            return DispatchFunctorOne(exp, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 14, new object[] { env, globals }))));
        }

        /// <summary>
        /// Returns whatever MUtils.the_sexecuting yields for IsIntToShortForced and the NumType
        /// binding. Case 14 treats an empty stream or Globals.FALSE as rejection. globals is not
        /// used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSexecuting(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsIntToShortForced, env.lookupVariable(UpgradeSymbols.NumType));
        }

        /// <summary>
        /// Accepts only an empty list, so the AmpInteger functor must have nothing after it. On
        /// success it returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty list after the AmpShort functor. A functor carrying any element is
        /// rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTailTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty list after the AmpByte functor, in the same way as the other two
        /// empty-tail checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTailThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Final step of rule 2. It binds Expression to the third argument, and only when no
        /// argument follows it; otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two alternatives for rule 2's second argument: AmpType over ImageWord is tried now, and
        /// AmpType over PictureBoxName is deferred through label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckTermFunctorAlt(exp, cframe, env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 9, new object[] { exp, cframe, env, globals }))));
        }

        /// <summary>
        /// Second pattern for rule 2's second argument. It checks for the AmpType functor and
        /// passes the cdr to RequireNilAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireNilAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a one-element list whose element equals PictureBoxName. It does not accept nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNilAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.PictureBoxName)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First pattern for rule 2's second argument. It checks for the AmpType functor and passes
        /// the cdr to RequireAtomMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireAtomMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Literal check for ImageWord. The same word is also used by BuildCachedGoal when it
        /// builds the KeywordId argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAtomMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.ImageWord)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Fourth pattern for rule 2's first argument. It checks for AmpType and passes the cdr to
        /// RequireAtomTwo (IPictureDispName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireAtomTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Third pattern for rule 2's first argument. It checks for AmpType and passes the cdr to
        /// RequireAtomThree (StdPictureName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireAtomThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second pattern for rule 2's first argument. It checks for AmpType and passes the cdr to
        /// RequireAtomFour (PictureIconName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomFunctorThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireAtomFour(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Argument matcher for rule 1, starting from an empty frame. The first argument must be
        /// AmpType over StdPictureName. Label 4 then runs EvaluateFirstGoal on the rest, which
        /// checks AmpType over PictureWord and binds Expression to a final third argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckHeadFunctorAlt(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 4, new object[] { exp.cdr, env, globals }))));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Final step of rule 1. It binds Expression to the last argument only when exactly one
        /// remains; ApplyHeadGoal later reads that binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second pattern for rule 1. It checks for AmpType and passes the cdr to RequireHeadAtom
        /// (PictureWord).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireHeadAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second pattern for rule 0. It checks for AmpType and passes the cdr to RequireBodyAtom
        /// (PictureIconName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireBodyAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Literal check for PictureIconName at rule 0's second argument. It requires a single
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireBodyAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(VbNameTable.PictureIconName)))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First pattern for rule 0. It checks for AmpType and passes the cdr to RequireBodyAtomAlt
        /// (PictureWord).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType))!=null)
                    return RequireBodyAtomAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Resumes a deferred step. label picks the case, state is the array given when the
        /// continuation was built, and arg is the value supplied when the continuation runs. Labels
        /// 0, 1, 3, 4, 10, 11 and 21 continue matching with arg as the frame. Labels 2, 5, 12 and
        /// 22 run a rule body. Labels 13, 14 and 20 apply guards. Labels 6 to 9 and 15 to 19 build
        /// deferred alternatives from state alone.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null for any label no case handles, so such a call returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label)
            {
                case 22:
                {
                    // Adjoins the head of arg to the closure's own env field, not to an
                    // environment taken from state. The result is stored in the static
                    // InternalFunction.addjoinresult and then read back as the body's environment.
                    // Label 22 comes from rule 3's Callxoperator path.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = ApplyAndStore(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                }

                case 21:
                {
                    // Label 21: state[0] holds the arguments after the second one, and arg is a
                    // frame that has passed the SourceType guard.
                    res = BindLastArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }

                case 20:
                {
                    // Maps one guard value from ContinueWithMatch. FALSE drops the frame by
                    // returning the empty stream directly, skipping res. Any other value yields
                    // the saved frame in state[0].
                    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    break;
                }

                case 19:
                {
                    // Label 19 continues the Stdole chain. It tries StdolePictureIconName and
                    // defers label 18 with the same four state values, in the exp, frame, env,
                    // globals order that the Match methods expect.
                    res = MatchKeywordThird(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 18, new object[] { state[0], state[1], state[2], state[3] }))));
                    break;
                }

                case 18:
                {
                    // Label 18 tries StdolePictureName and defers label 17 for the last name.
                    res = MatchKeywordSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 17, new object[] { state[0], state[1], state[2], state[3] }))));
                    break;
                }

                case 17:
                {
                    // Label 17 ends the Stdole chain with StdoleIPictureDispName and attaches no
                    // further promise.
                    res = MatchKeywordFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                }

                case 16:
                {
                    // Label 16 tries the AmpShort shape and defers label 15, the guarded
                    // AmpInteger shape.
                    res = DispatchPredicateTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 15, new object[] { state[0], state[1], state[2], state[3] }))));
                    break;
                }

                case 15:
                {
                    // Label 15 is the last NumType alternative, and it runs the AmpInteger check
                    // together with its guard.
                    res = FlatMapEnvironmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                }

                case 14:
                {
                    // arg is a frame from the AmpInteger match. It is adjoined to the environment
                    // from state[0] so that the NumType binding is visible to the guard.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = ResolveSexecuting(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    if (check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (check.isSingletonStream())
                    {
                        // A single value other than FALSE returns the frame directly, without
                        // setting res.
                        if (check != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            return arg;
                        }
                        res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // When the guard yields several values, label 13 returns arg for each
                        // value that is not FALSE.
                        return check.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 13, new object[] { arg }))));
                    }
                    break;
                }

                case 13:
                {
                    // Label 13 works like label 20, applied to the AmpInteger guard's values.
                    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    break;
                }

                case 12:
                {
                    // Label 12 is rule 2's Callxoperator path. Each frame is adjoined to env and
                    // BuildCachedGoal runs once for it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = BuildCachedGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                }

                case 11:
                {
                    // Label 11 comes from EvaluateGoalSequence. arg is the frame after the first
                    // argument, and state[0] holds the rest of the list.
                    res = EvaluateTermSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }

                case 10:
                {
                    // Label 10 comes from EvaluateTermSequence and binds Expression to the
                    // remaining argument.
                    res = BindFirstTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }

                case 9:
                {
                    // Label 9 is the deferred PictureBoxName alternative for rule 2's second
                    // argument.
                    res = DispatchTermCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                }

                case 8:
                {
                    // Label 8 tries PictureIconName and defers label 7, keeping the original exp
                    // and frame.
                    res = DispatchAtomThird(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 7, new object[] { state[0], state[1], state[2], state[3] }))));
                    break;
                }

                case 7:
                {
                    // Label 7 tries StdPictureName and defers label 6.
                    res = DispatchAtomAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 6, new object[] { state[0], state[1], state[2], state[3] }))));
                    break;
                }

                case 6:
                {
                    // Label 6 tries IPictureDispName, the last alternative for this argument.
                    res = DispatchAtomGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                }

                case 5:
                {
                    // Label 5 is rule 1's Callxoperator path, which runs ApplyHeadGoal for each
                    // matching frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = ApplyHeadGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                }

                case 4:
                {
                    // Label 4 continues rule 1 at its second argument.
                    res = EvaluateFirstGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }

                case 3:
                {
                    // Label 3 binds rule 1's final argument to Expression.
                    res = BindHeadTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }

                case 2:
                {
                    // Label 2 is rule 0's Callxoperator path, which runs BuildJoinQuery for each
                    // matching frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                }

                case 1:
                {
                    // Label 1 continues rule 0 at its second argument.
                    res = EvaluateBodyTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }

                case 0:
                {
                    // Label 0 binds rule 0's final argument to Expression.
                    res = BindBodyTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Selects the rule that apply runs, from 0 to 3. Any other value matches no case, so
        /// framelist stays null, the empty-stream check below is skipped, and apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Passes env to the ClosureAtom base, where apply and call read it as env. globals is
        /// accepted but not stored.
        /// </summary>
        public RuleClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Entry point. The rule chosen by closureid matches args into framelist. If exp is not
        /// Callxoperator, only the first frame is used, and the body runs at once in env extended
        /// by that frame. If exp is Callxoperator, flatmap runs the body for every frame through
        /// label 2, 5, 12 or 22, and apply returns the resulting stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable framelist = null;
            switch (this.closureid)
            {
                case 0:
                {
                    framelist = EvaluateBodyGoals(args, env, globals);
                    // A failed match leaves the switch through break and reaches the shared
                    // failure handling below.
                    if (framelist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            // getHead takes the first frame only, and any further frames are
                            // ignored on this path.
                            return BuildJoinQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(framelist.getHead()))), globals);
                        }
                        else
                        {
                            // Only globals is stored in state; the label case supplies the
                            // environment from the closure's env field.
                            return framelist.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 2, new object[] { globals }))));
                        }
                    }
                    break;
                }

                case 1:
                {
                    framelist = EvaluateHeadSequence(args, env, globals);
                    if (framelist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            return ApplyHeadGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(framelist.getHead()))), globals);
                        }
                        else
                        {
                            return framelist.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 5, new object[] { globals }))));
                        }
                    }
                    break;
                }

                case 2:
                {
                    framelist = EvaluateGoalSequence(args, env, globals);
                    if (framelist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            return BuildCachedGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(framelist.getHead()))), globals);
                        }
                        else
                        {
                            return framelist.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 12, new object[] { globals }))));
                        }
                    }
                    break;
                }

                case 3:
                {
                    framelist = SolveFirstGoal(args, env, globals);
                    if (framelist != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            return ApplyAndStore(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(framelist.getHead()))), globals);
                        }
                        else
                        {
                            return framelist.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 22, new object[] { globals }))));
                        }
                    }
                    break;
                }
            }
            // Handles a failed match. Under Callxoperator the call yields the empty stream.
            // Otherwise a symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException. Example: rule 0 given two arguments fails in
            // BindBodyTerm, and with a symbol as exp, apply returns that symbol.
            if (framelist == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == UpgradeSymbols.Callxoperator)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        return exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Reached only for an unknown closureid, where framelist is still null; res was never
            // assigned, so the result is null.
            return res;
        }

        /// <summary>
        /// Makes a new closure with the same closureid, bound to the given environment. null is
        /// passed for globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure5(this.closureid, env, null);
        }
    }
}
