/*
 * Implements four operations as one closure, chosen by closureid, that match a single s-expression
 * argument against marker-headed shapes and compute a value from the parts. apply first binds the
 * argument into a frame through chains of small matchers. Each matcher returns either a frame or
 * the shared empty stream. If binding succeeds, apply runs the operation's body in the closure
 * environment extended with that frame. Multi-part shapes are chained with flatmap and alternative
 * shapes with interleave, and their continuations re-enter through call by integer label with
 * captured state. Bodies define and read variables such as Obj, ObjType and Prop in the
 * environment, so each step depends on the bindings made before it.
 */
using System;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
    #region Types
    /// <summary>
    /// Each instance carries a closureid that selects one case in apply. The environment given to
    /// the constructor goes to the ClosureAtom base and is the env that apply and the label 6 and
    /// label 2 continuations extend. Matchers return either a Frame typed as a Flowable, whose head
    /// callers cast back to Frame, or KStream.theEmptyStream, which every caller tests by reference
    /// to mean no match.
    /// </summary>
    [Serializable]
    public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for closure id 3. It accepts only an argument list of exactly one element
        /// and binds FullExp to that element in a new frame. Example: args (e) yields the frame
        /// {FullExp = e}; both () and (e f) yield the empty stream, which apply treats as a failed
        /// match and then handles through its exp fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame starts from PairFrame.nil, so the returned frame holds nothing but the
            // FullExp binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a one-element list: a nil list fails the first test, and a list with a
            // second cell fails the second. The same negated test guards each single-element step
            // in this class.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The element is cast to Flowable and bound as is, without being evaluated; the
                // frame returned by addBinding is the one passed back.
                iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FullExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return iframe;
            }
            else
            {
                // An argument list of any other length gives the empty stream, which apply
                // compares by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 3, run where FullExp is bound. Its four steps must stay in this
        /// order. First Obj is derived from FullExp. Then ObjType is obtained by applying the
        /// symbol table's GetType to Obj. Then ObjTypeName is read out of ObjType. Only then is
        /// IsCurrentModuleMemberPredicate applied to (Obj ObjTypeName). Moving a define later would
        /// make the following lookup miss the value it needs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // SelectQueryFrame picks the object part out of FullExp, or falls back to the whole
            // FullExp. Each define here is forced with forceAllSolutions so the variable is in
            // place before the next line looks it up.
            env.defineVariable(SymbolNames.Obj, SelectQueryFrame(env, globals)).forceAllSolutions();
            // the_sexecuting reaches GetType through the SymbolTable value. The result is applied
            // to the one-element list (Obj), built by crossCons onto Compound.nil. The second
            // argument of apply is null here, as in each internal apply call in this class.
            env.defineVariable(SymbolNames.ObjType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.Obj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // EvaluateQueryResult reads the ObjType defined just above. It yields the name inside
            // a TypeMarker form, or EmptyStringAtom when ObjType has another shape.
            env.defineVariable(SymbolNames.ObjTypeName, EvaluateQueryResult(env, globals)).forceAllSolutions();
            // Only a head that is exactly Globals.FALSE sends control to EvaluateAlternative; any
            // other head goes to ResolveOperator. Both read FullExp and Obj from this same env.
            return env.lookupVariable(SymbolNames.IsCurrentModuleMemberPredicate).apply(env.lookupVariable(SymbolNames.Obj).crossCons(env.lookupVariable(SymbolNames.ObjTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? EvaluateAlternative(env, globals) : ResolveOperator(env, globals);
        }
        /// <summary>
        /// Used when the member predicate did not return FALSE. FullExp is matched against
        /// DotMarker(CallMarker(IdMarker(Name), ParamListMarker(Index)), IdMarker(Prop)). On
        /// success the string is built from the module name, Name and Index. Otherwise it is built
        /// from the module name and the IdName of Obj.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the FullExp stream is matched; any further solutions in that stream
            // are not looked at.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp findres = env.lookupVariable(SymbolNames.FullExp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from an empty frame, so the result frame holds only the bindings
            // this shape makes. Example: FullExp DotMarker(CallMarker(IdMarker(n),
            // ParamListMarker(2)), IdMarker(p)) gives {Name = n, Index = 2, Prop = p}.
            if ((newframe = MatchFunctorArguments(findres, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reassigning env to the adjoined environment makes Name and Index visible to the
                // lookups in the next line.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                // StringAppend receives five parts in this order: CurrentModuleName,
                // DotUnderscoreAtom, Name, StringUnderscore, and the string form of Index from
                // NumberToString. Example: with Index bound to 2, NumberToString is applied to the
                // list (2), and its result becomes the fifth part.
                return env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(VbUpgradeAtoms.DotUnderscoreAtom.crossCons(env.lookupVariable(SymbolNames.Name).crossCons(VbUpgradeAtoms.StringUnderscore.crossCons(env.lookupVariable(SymbolNames.NumberToString).apply(env.lookupVariable(SymbolNames.Index).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else
            {
                // No match: an empty frame is adjoined, which adds no bindings. The result then
                // depends only on Obj and the module name.
                newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                // StringAppend gets three parts: CurrentModuleName, DotAtom, and the IdName of
                // Obj. The IdName comes from executing IdName on the Obj value through
                // the_sexecuting.
                return env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(VbUpgradeAtoms.DotAtom.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.IdName, env.lookupVariable(SymbolNames.Obj)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
        }
        /// <summary>
        /// Top matcher for ResolveOperator's shape. exp must be a DotMarker form, and its argument
        /// list is handed to ExpandArgumentList; any other form gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp does not have the given marker as
            // functor. A non-null result is used as a compound whose cdr is the argument list. The
            // same null test is used for each marker check in this class.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
            {
                // exp now holds the checked compound; its cdr is the argument list that the next
                // matcher walks.
                return ExpandArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a two-part argument list. The first element must satisfy CheckFunctorHead. For
        /// each frame that check produces, label 16 in call runs ReadSingleArgument on the
        /// remaining elements with that frame. An empty list fails outright.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // GenericInternalFunction captures {rest of list, env, globals}; call receives the
                // produced frame as arg and casts it to Frame. flatmap threads each frame from the
                // first part into the check of the rest, so the bindings of both parts end up in
                // one frame.
                return CheckFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second part of ResolveOperator's shape. The remaining list must hold exactly one
        /// element, which goes to CheckArgumentFunctor. Together with ExpandArgumentList, this
        /// means the DotMarker form needs exactly two arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckArgumentFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second DotMarker argument must be an IdMarker form. Its arguments go to
        /// BindCframeArgument, keeping the frame that already holds Name and Index.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindCframeArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop to the single argument of IdMarker and adds it to the frame received from
        /// earlier steps. IdMarker() or IdMarker(a b) gives the empty stream, so the flatmap in
        /// ExpandArgumentList produces no frame for this path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCframeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first DotMarker argument of ResolveOperator's shape must be a CallMarker form; its
        /// arguments go to ExpandHeadList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CallMarker)) != null)
            {
                return ExpandHeadList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inside CallMarker, the first argument must be IdMarker(Name); then label 15 runs
        /// ReadFirstGoal on the rest with the frame that now holds Name. Example:
        /// CallMarker(IdMarker(n), ParamListMarker(2)) binds Name = n and then Index = 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The captured state is again {rest, env, globals}, the layout that call expects
                // for label 15.
                return ResolveGoalCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument after the IdMarker one, so CallMarker must have exactly
        /// two arguments here. That last argument goes to CheckGoalFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckGoalFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second CallMarker argument must be a ParamListMarker form; its arguments go to
        /// BindGoalArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamListMarker)) != null)
            {
                return BindGoalArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Index to the only element of ParamListMarker's arguments. A ParamListMarker with
        /// zero or several elements fails, so only single-index forms reach the string built in
        /// ResolveOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Index, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first CallMarker argument must be an IdMarker form; its argument list goes to
        /// ReadGoalPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return ReadGoalPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one element and binds it as Name in the frame passed down from
        /// ResolveOperator, which starts empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadGoalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Used when the member predicate returned FALSE. Two shapes of FullExp are tried in order,
        /// and the first that matches is formatted through GetExpr of FormatExpression. When
        /// neither matches, FinishSequence decides from Obj instead of FullExp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp findres = env.lookupVariable(SymbolNames.FullExp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First shape: DotWithMarker(IdMarker(Prop)). The formatted result is built from
            // GetFirstElementFromWithStack rather than from the parts the match bound.
            if ((newframe = CheckQueryFunctor(findres, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                // GetFirstElementFromWithStack is applied to an empty argument list. Its result is
                // wrapped in a one-element list for ExpandCtrlArrayCtrlName, and that result in
                // turn becomes the single argument of GetExpr, reached through the
                // FormatExpression value by the_sexecuting.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.ExpandCtrlArrayCtrlName).apply(env.lookupVariable(SymbolNames.GetFirstElementFromWithStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if ((newframe = CheckSecondGoal(findres, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Second shape: DotMarker(CallMarker(Obj, Num), IdMarker(Prop)), matched by
                // CheckSecondGoal. Its Obj binding, from the inner CallMarker, shadows the Obj
                // defined in EvaluateBody for the rest of this branch.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                // The matched form is rebuilt from its parts by applying the DotMarker, CallMarker
                // and IdMarker values looked up in env. CallMarker(Obj, Num) and IdMarker(Prop)
                // become the two arguments of DotMarker. The rebuilt form goes through
                // ExpandCtrlArrayCtrlName and is then formatted with GetExpr, as in the first
                // branch.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.ExpandCtrlArrayCtrlName).apply(env.lookupVariable(SymbolNames.DotMarker).apply(env.lookupVariable(SymbolNames.CallMarker).apply(env.lookupVariable(SymbolNames.Obj).crossCons(env.lookupVariable(SymbolNames.Num).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.Prop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                // Neither shape matched. An empty frame is adjoined and FinishSequence decides
                // from Obj alone.
                newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                return FinishSequence(env, globals);
            }
        }
        /// <summary>
        /// Last fallback of EvaluateAlternative. If Obj is the bare form MeMarker(), the result is
        /// the CurrentModuleName value. Any other Obj is formatted with GetExpr of
        /// FormatExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches the head of Obj, the value defined in EvaluateBody, not FullExp.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp findretr = env.lookupVariable(SymbolNames.Obj).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckRuleHead accepts MeMarker only with an empty argument list, so MeMarker(x)
            // falls to the else branch.
            if ((newframe = CheckRuleHead(findretr, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                // The matched frame is the empty starting frame, so the adjoin above adds nothing
                // this lookup could see.
                return env.lookupVariable(SymbolNames.CurrentModuleName);
            }
            else
            {
                newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                // GetExpr receives the one-element list (Obj).
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.Obj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
        }
        /// <summary>
        /// Checks that exp is a MeMarker form and sends its argument list to CompleteRuleHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MeMarker)) != null)
            {
                return CompleteRuleHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only on an empty argument list and returns the frame unchanged, so a match adds
        /// no bindings. Example: MeMarker() matches, while MeMarker(a) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Entry of EvaluateAlternative's second shape. It has the same structure as the label 12
        /// shape of SelectQueryFrame, but here the bindings are used to rebuild and format the
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
            {
                return ExpandSecondGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes to ResolveThirdGoal, which must bind Obj and Num. Label 14 in
        /// call then checks the rest with ReadSecondGoal. An empty DotMarker argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return ResolveThirdGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The part after the CallMarker must be exactly one element, so a DotMarker with one or
        /// three arguments fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSecondGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckThirdGoalFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That single remaining element must be an IdMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindThirdGoalArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop to IdMarker's only argument, completing the frame {Obj, Num, Prop} that
        /// EvaluateAlternative adjoins.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdGoalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first DotMarker argument must be a CallMarker form; its argument list goes to
        /// SplitPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CallMarker)) != null)
            {
                return SplitPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two CallMarker arguments and binds them in order, the first as Obj and
        /// the second as Num. Example: CallMarker(a, 3) gives {Obj = a, Num = 3}, while
        /// CallMarker(a) or CallMarker(a, 3, 4) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Num, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of EvaluateAlternative's first shape: exp must be a DotWithMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotWithMarker)) != null)
            {
                return ReadQueryArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotWithMarker must have exactly one argument, which goes to CheckQueryOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckQueryOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That argument must itself be an IdMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindQueryOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop to IdMarker's only argument; this is the whole frame for the
        /// DotWithMarker(IdMarker(Prop)) shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Extracts the type name from ObjType for EvaluateBody. Example: an ObjType head of
        /// TypeMarker(t) yields t through the NameType binding. Any other head, including a
        /// TypeMarker with zero or two arguments, yields EmptyStringAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp findres = env.lookupVariable(SymbolNames.ObjType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((newframe = CheckResultFunctor(findres, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                return env.lookupVariable(SymbolNames.NameType);
            }
            else
            {
                newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No adjoin is done on this path because it reads nothing from the environment.
                return VbUpgradeAtoms.EmptyStringAtom;
            }
        }
        /// <summary>
        /// Checks ObjType's head for the TypeMarker functor and hands its arguments to
        /// BindResultArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckResultFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.TypeMarker)) != null)
            {
                return BindResultArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds NameType to the single argument of TypeMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NameType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Chooses the value EvaluateBody defines as Obj. InterleaveQuery tries five shapes of
        /// FullExp; the head frame of the combined stream is adjoined and Obj is read through it.
        /// When no shape matches, FullExp itself is returned, so the whole expression is used as
        /// Obj.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectQueryFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp findarg = env.lookupVariable(SymbolNames.FullExp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the interleaved stream is used, even when several shapes
            // match.
            if ((newframe = InterleaveQuery(findarg, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                return env.lookupVariable(SymbolNames.Obj);
            }
            else
            {
                newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                return env.lookupVariable(SymbolNames.FullExp);
            }
        }
        /// <summary>
        /// Builds the stream of frames for all five shapes. CheckQueryPrefix is tried at once. The
        /// other four are deferred through GenericPromise and reached in call by labels 13, 12, 11
        /// and 10, each interleaving its own check with a promise for the next. Because interleave
        /// puts a non-empty first stream's head first, the head comes from the earliest matching
        /// shape in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // iframe holds the starting frame stored in the promise state, so each deferred
            // alternative begins from the same frame as CheckQueryPrefix.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            // Example: for DotMarker(CallMarker(a, 1), IdMarker(p)), the prefix and DotWithMarker
            // shapes fail. The label 12 shape binds Obj = a, Num = 1 and Prop = p. The label 10
            // shape would bind Obj = CallMarker(a, 1). The label 12 frame comes first, so Obj
            // becomes a.
            return CheckQueryPrefix(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { exp, iframe, env, globals }));
        }
        /// <summary>
        /// Reached by label 10, the last alternative: DotMarker(Obj, IdMarker(Prop)) with a first
        /// argument of any form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadQueryAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckSingleQuery(exp, cframe, env, globals);
        }
        /// <summary>
        /// Reached by label 11: DotMarker(WithJokerMarker(Obj), IdMarker(Prop)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateQueryLeft(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckQueryTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Reached by label 12: DotMarker(CallMarker(Obj, Num), IdMarker(Prop)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateQueryRight(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckFirstQueryFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Reached by label 13, the first deferred alternative: DotWithMarker(IdMarker(Prop)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateQueryMiddle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CheckNestedQueryTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the DotMarker functor for the catch-all shape and passes its argument list to
        /// ReadQueryPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
            {
                return ReadQueryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Obj to the first DotMarker argument whatever its form, then requires exactly one
        /// further element, an IdMarker form. Example: DotMarker(x, IdMarker(p)) gives {Obj = x,
        /// Prop = p}, while DotMarker(x) fails at the mismatch test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadQueryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool mismatch;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Obj is bound before the rest is checked; if the rest fails, the empty stream is
                // returned and this frame is dropped with it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // mismatch is true when nothing, or more than one element, follows the first argument.
            mismatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(mismatch))
            {
                return CheckQueryOperator(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The second DotMarker argument must be an IdMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindQueryPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop to IdMarker's only argument, completing the frame {Obj, Prop}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the label 11 shape: exp must be a DotMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
            {
                return ExpandQueryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes to CheckQueryBodyFunctor, which must bind Obj; label 9 in call
        /// then reads the rest with ReadQueryHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckQueryBodyFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one element after the WithJokerMarker argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckQueryHeadFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must be an IdMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindQueryHeadArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop, completing {Obj, Prop} for the label 11 shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must be a WithJokerMarker form; its contents are bound, not the
        /// wrapper.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.WithJokerMarker)) != null)
            {
                return BindQueryBodyArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Obj to the only argument of WithJokerMarker. Example: WithJokerMarker(w) gives Obj
        /// = w, whereas the label 10 shape would bind Obj to WithJokerMarker(w) itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryBodyArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the label 12 shape: exp must be a DotMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
            {
                return ExpandFirstQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes to CheckNestedQueryFunctor for Obj and Num; label 8 in call
        /// reads the rest with ReadFirstQueryArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckNestedQueryFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one element after the CallMarker argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFirstQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ReadFirstQueryOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must be an IdMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFirstQueryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindFirstQueryOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop, completing {Obj, Num, Prop} for the label 12 shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstQueryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must be a CallMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CallMarker)) != null)
            {
                return SplitNestedQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two CallMarker arguments, bound as Obj and then Num, the same rule as
        /// SplitPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitNestedQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Num, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the label 13 shape: exp must be a DotWithMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotWithMarker)) != null)
            {
                return ReadNestedQueryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// DotWithMarker must have exactly one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadNestedQueryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckNestedQueryOperator(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That argument must be an IdMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedQueryOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindNestedQueryOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop, the only binding this shape makes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedQueryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the first shape, the only one tried eagerly: exp must be a DotMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
            {
                return ExpandQueryPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes to CheckSplitFunctor for Type and Obj; label 7 in call reads the
        /// rest with ReadSplitHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQueryPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CheckSplitFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one element after the JokerDotMarker argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSplitHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ReadSplitOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must be an IdMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSplitOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null)
            {
                return BindSplitOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop, completing {Type, Obj, Prop}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must be a JokerDotMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSplitFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.JokerDotMarker)) != null)
            {
                return BindSplitPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two JokerDotMarker arguments, bound as Type and then Obj. Example:
        /// JokerDotMarker(t, o) gives {Type = t, Obj = o}, so SelectQueryFrame picks o.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplitPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry matcher for closure id 2. Exactly one argument is bound as ObjName in a fresh
        /// frame; any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSymbolArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ObjName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return iframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 2. ParentObj is defined from ObjName through GetParentObj. When
        /// ParentObj is null, the result is OneIntegerAtom; otherwise SelectNegatedOutcome chooses
        /// the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOutcomeWithCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ParentObj is forced here so the lookups that follow, in this method and in
            // SelectNegatedOutcome, find it.
            env.defineVariable(SymbolNames.ParentObj, env.lookupVariable(SymbolNames.GetParentObj).apply(env.lookupVariable(SymbolNames.ObjName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // The inner conditional negates NullPredicate: a non-FALSE null test gives FALSE,
            // anything else gives TRUE. Trace: ParentObj null, so NullPredicate is true, the inner
            // value is FALSE, and the result is OneIntegerAtom. ParentObj present, so
            // NullPredicate is FALSE, the inner value is TRUE, and SelectNegatedOutcome runs.
            return (env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.ParentObj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? VbUpgradeAtoms.OneIntegerAtom : SelectNegatedOutcome(env, globals);
        }
        /// <summary>
        /// Runs only when ParentObj is not null. The parent is formatted with GetExpr, and
        /// GetObjDesignProp looks up the property named by ScaleModeAtom on it. That value is
        /// returned unless it is null, in which case CoordTwip is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectNegatedOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ParentObjStr must be defined before Result, which passes it to GetObjDesignProp.
            env.defineVariable(SymbolNames.ParentObjStr, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.ParentObj).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // GetObjDesignProp gets two arguments in order: the formatted parent and
            // ScaleModeAtom.
            env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.GetObjDesignProp).apply(env.lookupVariable(SymbolNames.ParentObjStr).crossCons(VbUpgradeAtoms.ScaleModeAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // A FALSE null test means Result has a value, and it is returned; otherwise the
            // CoordTwip value from env is used.
            return env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolNames.Result) : env.lookupVariable(SymbolNames.CoordTwip);
        }
        /// <summary>
        /// Entry for closure id 1. Exactly one argument is bound whole as X, with no shape check.
        /// SelectMatchResult then keeps the frame only when GetCompleteExp of X equals
        /// VbGlobalScreenWidthAtom or VbGlobalScreenHeightAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // BindMatchArgument cannot fail, so only the one-element check above rejects an
                // argument before the condition is tested.
                return SelectMatchResult(BindMatchArgument(exp.car, iframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Turns the condition stream into frames: the match frame is kept for each non-FALSE
        /// result and dropped for FALSE. Example: a singleton non-FALSE result returns matchresult;
        /// a singleton FALSE or an empty condition stream returns the empty stream; a longer stream
        /// is flatmapped through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult;
            // An empty match stream skips the condition test entirely.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mresult = null;
            // The condition runs in env extended with the frame so X is visible. The cast relies
            // on matchresult being the Frame from BindMatchArgument.
            if ((mresult = ExpandMatchEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (!mresult.isSingletonStream())
            {
                // For several condition results, label 5 in call maps each non-FALSE one to
                // matchresult and each FALSE one to the empty stream, so the output may hold the
                // same frame more than once.
                return mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { matchresult }));
            }
            else if (mresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // A singleton stream is compared by reference with Globals.FALSE itself; any other
                // value keeps the match frame.
                mresult = matchresult;
            }
            else
            {
                // A singleton equal to Globals.FALSE rejects the argument.
                mresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return mresult;
        }
        /// <summary>
        /// Computes the condition for closure id 1. It tests whether GetCompleteExp of X equals
        /// VbGlobalScreenWidthAtom, and label 4 in call applies ReduceConditional to each result so
        /// that a FALSE result falls through to the height comparison.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.GetCompleteExp).apply(env.lookupVariable(SymbolNames.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(VbUpgradeAtoms.VbGlobalScreenWidthAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Second step of the or-test. A non-FALSE width result is returned as is. A FALSE one is
        /// replaced by the test of GetCompleteExp of X against VbGlobalScreenHeightAtom, reduced
        /// through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic result cannot be taken as true or false here, so UnknownErrorException is
            // thrown.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Example: if X equals neither atom, the width test gives FALSE and the height
                // test gives FALSE. ReduceConditionalConstant then returns FALSE, which makes
                // SelectMatchResult drop the frame.
                return env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.GetCompleteExp).apply(env.lookupVariable(SymbolNames.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(VbUpgradeAtoms.VbGlobalScreenHeightAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Last step of the or-test: throws on a symbolic value and otherwise returns the height
        /// result unchanged, FALSE included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Body for closure id 1: the result is always the CoordTwip value in env, whatever X is;
        /// the match only decides whether it is produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResultFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolNames.CoordTwip);
        }
        /// <summary>
        /// Entry for closure id 0. Exactly one argument is accepted, and it must have the shape
        /// DotMarker(JokerDotMarker(TypeMarker(Type), Obj), Prop). Example:
        /// DotMarker(JokerDotMarker(TypeMarker(t), o), p) gives {Type = t, Obj = o, Prop = p}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectConditionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckConditionFunctor(exp.car, iframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The argument must be a DotMarker form; its arguments go to ExpandConditionArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null)
            {
                return ExpandConditionArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first DotMarker argument goes to CheckConditionHead; label 1 in call binds the
        /// single remaining element as Prop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConditionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state holds {rest, env, globals}, and the frame from the head match arrives
                // in call as arg.
                return CheckConditionHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Prop directly to the one element after the JokerDotMarker argument. Unlike the
        /// query shapes, no IdMarker wrapper is required.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Prop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first DotMarker argument must be a JokerDotMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.JokerDotMarker)) != null)
            {
                return ExpandConditionHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Within JokerDotMarker, the first argument goes to CheckConditionBody for Type, and label
        /// 0 binds the single remaining argument as Obj.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConditionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 0 receives the frame holding Type and the JokerDotMarker arguments after
                // the first.
                return CheckConditionBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Obj to JokerDotMarker's second and last argument; a third argument makes the match
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// JokerDotMarker's first argument must be a TypeMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.TypeMarker)) != null)
            {
                return ExpandConditionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Type to TypeMarker's only argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConditionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 0. DotMarker(ResolveBodyArguments result, Prop) is built with the
        /// DotMarker value from env. That one form is passed to GetScaleMode, whose result is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBodyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolNames.GetScaleMode).apply(env.lookupVariable(SymbolNames.DotMarker).apply(ResolveBodyArguments(env, globals).crossCons(env.lookupVariable(SymbolNames.Prop).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Produces the object part for ResolveBodyCall. MeMarker() becomes
        /// IdMarker(CurrentModuleName), built with the IdMarker value from env; any other Obj is
        /// used as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBodyArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp findexp = env.lookupVariable(SymbolNames.Obj).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((newframe = CheckBodyFunctor(findexp, mframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                // IdMarker is applied to the one-element list (CurrentModuleName).
                return env.lookupVariable(SymbolNames.IdMarker).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead());
                return env.lookupVariable(SymbolNames.Obj);
            }
        }
        /// <summary>
        /// Checks Obj's head for the MeMarker functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MeMarker)) != null)
            {
                return FinishBodyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches only an empty MeMarker argument list and adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Resumes work deferred by flatmap, interleave and GenericPromise. label picks the step
        /// and state holds what that step captured. arg is the incoming value: a frame from the
        /// previous match step, or a condition result. The promise labels do not read arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rslt = null;
            
			switch (label)
			{
			// Labels 16, 15, 14, 9, 8, 7, 1 and 0 continue a list match. state[0] is the rest of
			// the list, state[1] the env and state[2] the globals, and arg is the frame the first
			// part produced.
			case 16:
				rslt = ReadSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 15:
				rslt = ReadFirstGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 14:
				rslt = ReadSecondGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Labels 13 to 10 form the lazy chain of SelectQueryFrame's alternatives. Each runs
			// its own check with the captured exp, frame, env and globals and interleaves it with
			// a promise for the next label. The chain ends at label 10, which has no successor.
			case 13:
				rslt = DelegateQueryMiddle((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
				break;
			case 12:
				rslt = DelegateQueryRight((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
				break;
			case 11:
				rslt = DelegateQueryLeft((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3] }));
				break;
			case 10:
				rslt = ReadQueryAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			case 9:
				rslt = ReadQueryHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 8:
				rslt = ReadFirstQueryArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7:
				rslt = ReadSplitHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Label 6 finishes closure id 1 for one frame when all solutions are requested. The
			// frame extends this closure's own env, and CoordTwip is looked up there.
			case 6:
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rslt = LookupResultFlow(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			// Label 5 filters frames for closure id 1: state[0] is the match frame, returned for a
			// non-FALSE condition value and replaced by the empty stream for FALSE.
			case 5:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					rslt = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			// Labels 4 and 3 take one condition result as arg, for the width step and the height
			// step of the or-test.
			case 4:
				rslt = ReduceConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 3:
				rslt = ReduceConditionalConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			// Label 2 finishes closure id 0 for one frame, extending the closure's env and running
			// ResolveBodyCall.
			case 2:
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rslt = ResolveBodyCall(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			case 1:
				rslt = BindConditionArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 0:
				rslt = BindConditionHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			
            return rslt;
        }
        /// <summary>
        /// Selects which case of apply runs; getcopy passes it on to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom base, where it becomes the env that apply and the label 6
        /// and label 2 continuations extend.
        /// </summary>
        public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Each case binds args into a frame and, if that succeeds, runs the body in env extended
        /// with the frame. When the match fails, exp decides the result: CallXOperator gives the
        /// empty stream, a symbol is returned unchanged, and any other exp raises
        /// OutOfTheLanguageException. For ids 1 and 0, exp also decides whether one frame or every
        /// frame is used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mresult = null;
            bool hasSolutions;
            
            switch (closureid)
            {
            // Closure id 3 uses just the head frame; the body then decides between ResolveOperator
            // and EvaluateAlternative.
            case 3: 
                mresult = BindFirstArgument(args, env, globals);
                hasSolutions = mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (hasSolutions)
                {
                    result = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mresult.getHead()), globals);
                }
                break;
            // Closure id 2 binds ObjName and runs RunOutcomeWithCheck on the head frame.
            case 2: 
                mresult = CollectSymbolArgument(args, env, globals);
                hasSolutions = mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (hasSolutions)
                {
                    result = RunOutcomeWithCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mresult.getHead()), globals);
                }
                break;
            // Closure id 1 can yield several frames, one per non-FALSE condition result.
            case 1: 
                mresult = MatchSelectArgument(args, env, globals);
                hasSolutions = mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (hasSolutions)
                {
                    // Without CallXOperator, only the head frame is used and a single CoordTwip
                    // value is returned.
                    hasSolutions = exp != SymbolNames.CallXOperator;
                    if (hasSolutions)
                    {
                        result = LookupResultFlow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mresult.getHead()), globals);
                    }
                    else
                    {
                        // With CallXOperator, each frame goes through label 6, giving one
                        // CoordTwip lookup per frame.
                        result = mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
                    }
                }
                break;
            // Closure id 0 uses the same split: only the head frame, or label 2 over every frame
            // when exp is CallXOperator.
            case 0: 
                mresult = CollectConditionArgument(args, env, globals);
                hasSolutions = mresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (hasSolutions)
                {
                    hasSolutions = exp != SymbolNames.CallXOperator;
                    if (hasSolutions)
                    {
                        result = ResolveBodyCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mresult.getHead()), globals);
                    }
                    else
                    {
                        result = mresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                    }
                }
                break;
            }
            // Runs after every case. A failed match leaves mresult equal to the empty stream, and
            // result is then set according to exp.
            hasSolutions = mresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (hasSolutions)
            {
                hasSolutions = exp == SymbolNames.CallXOperator;
                if (hasSolutions)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol exp is returned as the result, so an unmatched call yields the
                    // symbol itself.
                    hasSolutions = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (hasSolutions)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp with a failed match is rejected with
                        // OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Makes a closure with the same closureid over the given environment. globals is passed as
        /// null; apply and call take globals from their own arguments and state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LogicClosure(closureid, env, null);
        }
    }
    #endregion
}
