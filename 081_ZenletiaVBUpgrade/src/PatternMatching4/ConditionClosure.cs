/*
 * Builds code-tree fragments by applying directive closures that are looked up by symbol in the
 * environment. closureid picks one of four bodies: a shared creation method, a default-instance
 * region, an attribute list, or a call to InitScrollsName. apply binds the argument list into a
 * fresh frame, adjoins that frame to the closure's environment and runs the matching body; if
 * binding fails, the exp argument decides the result. The bodies define Basetype,
 * InstanceCreationVerb and Sequence in the environment before they read them, and they lazily fill
 * shared Compound caches on SexpressionConstants. Flags are read with lookupVariable and compared
 * by reference against Globals.FALSE.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.VBUpgrade.PatternMatching4;
namespace Zenletia.VBUpgrade.PatternMatching4
{
    /// <summary>
    /// The class declares one field, closureid, and its call override is the callback target for
    /// the GenericInternalFunction objects that EvaluateLoop and ResolveTruthy create with a label.
    /// </summary>
    [Serializable]
    public class ConditionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Binder for closureid 3. It accepts an argument list of exactly one element and returns a
        /// Frame that binds Name to that element. Any other count returns KStream.theEmptyStream,
        /// which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
        exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binding starts from the empty frame PairFrame.nil; the Frame that addBinding returns
            // is the one kept and returned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test passes only when exp is not nil and its cdr is nil, so the list has
            // exactly one element. For example, (X) binds Name to X, while () or (X Y) fall to the
            // else branch.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr) !=
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // exp.car is cast to Flowable so it can be stored as the value bound to
                // SymbolCatalog.Name, which EvaluateOrDefine and EvaluateBody later read.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name,
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // The Frame goes out through the Flowable return type, and apply casts its
                // getHead() back to Frame before adjoining it.
                return frame;
            }
            else
            {
                // The shared empty-stream instance is returned so apply can detect failure by
                // reference comparison.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 3, run in the environment extended with Name. When the
        /// SwFeatureLoadToMethod feature is off, it returns Segment applied to an empty argument
        /// list; otherwise it delegates to EvaluateBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The feature test gets an operation from MUtils.the_sexecuting for IsFeatureOnQuery
            // and the SwitchableFeatureManager value, then applies it to a one-element list
            // holding the SwFeatureLoadToMethod value. Only a head identical to Globals.FALSE
            // counts as off, so any other head, TRUE included, selects EvaluateBody.
            return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeatureLoadToMethod)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
            null, globals) : EvaluateBody(env, globals);
        }
        /// <summary>
        /// Before building the method, this defines two variables in env, and their order matters:
        /// Basetype from BindCollectedFrame first, then InstanceCreationVerb, whose test reads
        /// Basetype. InstanceCreationVerb is ShowName when EqualQuery finds Basetype equal to
        /// UserControlKey and LoadName otherwise, so a Basetype other than that key gives LoadName.
        /// Each defineVariable result is forced with forceAllSolutions before the next statement
        /// runs, and the returned expression reads both variables when it composes the event name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Basetype, BindCollectedFrame(env, globals)))
            .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.InstanceCreationVerb, ((env.lookupVariable(
            SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.Basetype).crossCons(SexpressionConstants.UserControlKey.crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? SexpressionConstants.ShowName : SexpressionConstants.LoadName)))
            .forceAllSolutions();
            // The result is MethodDirective applied to a six-element list: CreateInstanceName, the
            // UserTypeDirective of Name, an empty ArgsDirective, a SeqDirective body,
            // PublicDirective and SharedDirective. The body first declares TheInstanceKey, typed
            // and initialised through NewDirective with Name's type and empty parameters. Only
            // when FormLoadEventPresent is not FALSE, it then calls a member on TheInstanceKey
            // named by Fixeventname from CurrentModuleName, Basetype plus UnderscoreSeparator plus
            // InstanceCreationVerb, and InstanceCreationVerb. Next comes AddShowForMdiChildren
            // applied to TRUE, then a return of TheInstanceKey.
            return env.lookupVariable(SymbolCatalog.MethodDirective).apply(SexpressionConstants.CreateInstanceName
            .crossCons(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(env.lookupVariable(SymbolCatalog.Name)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ArgsDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.SeqDirective).apply(
            env.lookupVariable(SymbolCatalog.VariableListDirective).apply(env.lookupVariable(SymbolCatalog.VariableDirective).apply(
            env.lookupVariable(SymbolCatalog.VarDirective).apply(SexpressionConstants.TheInstanceKey
            .crossCons(env.lookupVariable(SymbolCatalog.InitValueDirective).apply(env.lookupVariable(SymbolCatalog.NewDirective).apply(
            env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(env.lookupVariable(SymbolCatalog.Name)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
            null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(env.lookupVariable(SymbolCatalog.Name)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons(((env.lookupVariable(SymbolCatalog.FormLoadEventPresent).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                         ? env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CallDirective).apply(
            env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(
            (SexpressionConstants.CompoundHolder23 ?? (SexpressionConstants.CompoundHolder23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                SexpressionConstants.TheInstanceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.Fixeventname).apply(
            env.lookupVariable(SymbolCatalog.CurrentModuleName)
            .crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Basetype)
            .crossCons(SexpressionConstants.UnderscoreSeparator
            .crossCons(env.lookupVariable(SymbolCatalog.InstanceCreationVerb)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.InstanceCreationVerb)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                         : env.lookupVariable(SymbolCatalog.Segment).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))
            .crossAppend(env.lookupVariable(SymbolCatalog.AddShowForMdiChildren).apply(
            (SexpressionConstants.CompoundHolder22 ?? (SexpressionConstants.CompoundHolder22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossAppend(env.lookupVariable(SymbolCatalog.ReturnDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(
            (SexpressionConstants.CompoundHolder23 ?? (SexpressionConstants.CompoundHolder23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.TheInstanceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.PublicDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.SharedDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
        }
        /// <summary>
        /// Computes the value that EvaluateBody stores as Basetype. It takes the first result of
        /// Getancestorallsources applied to AmpersandType of CurrentModuleName. If that expression
        /// passes the AmpersandType functor check and its remaining list has exactly one element,
        /// that element is returned through TypeNameField; otherwise the method returns the Name
        /// already bound. For example, a returned list (F T) yields T, while a failed check yields
        /// Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectedFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only getHead() of the returned stream is used, so later results in that stream are
            // never consulted.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp =
            env.lookupVariable(SymbolCatalog.Getancestorallsources).apply(env.lookupVariable(SymbolCatalog.AmpersandType).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals).getHead();
            // evals receives CheckFunctorFrame's result inside the if condition below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evals = null;
            // The empty frame is the accumulator that CheckFunctorFrame hands down to
            // BindSingleArgument.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A successful match yields a Frame that binds TypeNameField. A failure at either the
            // functor check or the one-element check yields theEmptyStream, which is compared here
            // by reference.
            if ((evals = CheckFunctorFrame(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reassigning env changes only this method's local parameter, not the variable
                // that EvaluateBody holds.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evals.getHead()));
                // TypeNameField is read from the extended environment, so the lookup sees the
                // value bound from the matched form.
                return env.lookupVariable(SymbolCatalog.TypeNameField);
            }
            else
            {
                // On the fallback path, evals is set to the empty frame, so the same
                // adjoin-then-lookup shape is kept without any bindings from a match.
                evals = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)evals.getHead()));
                // In the apply path shown here, Name was bound by BindFirstArgument before
                // EvaluateOrDefine ran, so the base type falls back to the argument given to the
                // closure.
                return env.lookupVariable(SymbolCatalog.Name);
            }
        }
        /// <summary>
        /// Tests exp against the AmpersandType functor with WfeHelper.wfeFunctorCheckExpression and
        /// treats a null return as no match. On a match, it passes the argument list after the
        /// first element, together with the caller's frame, to BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
        exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is overwritten with the checker's return value, and that value, not the original
            // argument, is cast to Compound below.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
            exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpersandType)) != null)
            {
                // cdr skips the first element of the returned compound, so for a returned list (F
                // T) the remaining list (T) is checked.
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                exp).cdr, cframe, env, globals);
            }
            else
            {
                // No match at the functor level is reported the same way as a wrong argument
                // count, so BindCollectedFrame cannot tell the two apart.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses the same exactly-one-element rule as BindFirstArgument, but binds TypeNameField in
        /// the frame passed in rather than in a fresh one, which lets CheckFunctorFrame thread its
        /// accumulator through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
        exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (T) passes and binds TypeNameField to T, while () and (T U) return theEmptyStream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr) !=
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeNameField,
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // The extended frame is returned, and BindCollectedFrame adjoins its head to the
                // environment.
                return cframe;
            }
            else
            {
                // The empty stream marks that no binding was made.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binder for closureid 2. It requires Length() to be exactly 2 and binds the first element
        /// to OldType and the second to Name, both in a fresh frame. Any other length, including 0
        /// or 3, yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
        exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() is checked up front, so the two car reads below never go past the end of
            // the list.
            if (exp.Length() == 2)
            {
                // For (A B), OldType is bound to A here.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType,
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // Stepping to cdr moves the cursor to the second element.
                exp = exp.cdr;
                // For (A B), Name is bound to B; EvaluateGuardedExpression reads Name for the
                // field and property types.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name,
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                // A wrong arity sends apply to its exp-based fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 2. Sequence becomes SeqSimpleDirective only when GenerateCsharp is
        /// not FALSE, Asp is FALSE and SwFeatureExpressionBodiedMembersOn is on; otherwise it is
        /// SeqDirective. It is defined first because the setter looks it up by symbol. The getter
        /// tests the field against Nothing with IsDirective, and adds an IsDisposedName check
        /// through OrelseDirective unless SwFeatureLoadByHelper is on. Inside, it sets
        /// InitializingDefInstanceField, assigns the field through CreateInstanceName or
        /// NewDirective depending on SwFeatureLoadToMethod, runs the helper calls only under
        /// SwFeatureLoadByHelper, then clears the flag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Sequence,
            ((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? (((env.lookupVariable(SymbolCatalog.Asp).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery,
            env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SwFeatureExpressionBodiedMembersOn)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals))
                : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
            ? SymbolCatalog.SeqSimpleDirective : SymbolCatalog.SeqDirective)).forceAllSolutions();
            // If the head of TurnOffDefinstanceCodeGeneration is not FALSE, the result is Segment
            // of nothing. Otherwise the Segment holds five items in order: RegionStartDirective
            // with the GetStringRes text for IdsUpgradeSupportRegion, a private shared
            // Vb6FormDefInstanceField typed as Name, a private shared Boolean
            // InitializingDefInstanceField, the public shared DefInstanceName property, and
            // RegionEndDirective. Under SwFeatureLoadByHelper, the getter adds an ElseIfDirective
            // on NotDirective of the IsFormLoadedName helper call that reruns the ExecuteLoadName
            // and SetFormLoadedName calls. The getter ends with a return of the field when
            // ApplyCodeImprovements is set, or otherwise an assignment of the field to
            // DefInstanceName.
            return (env.lookupVariable(SymbolCatalog.TurnOffDefinstanceCodeGeneration).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead()) !=
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                        ? env.lookupVariable(SymbolCatalog.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
                        : env.lookupVariable(SymbolCatalog.Segment).apply(
            env.lookupVariable(SymbolCatalog.RegionStartDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes)
            .apply(env.lookupVariable(SymbolCatalog.IdsUpgradeSupportRegion).crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil), null, globals).crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.VariableListDirective).apply(env.lookupVariable(SymbolCatalog.PrivateDirective)
            .apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.SharedDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.VariableDirective).apply(env.lookupVariable(SymbolCatalog.VarDirective).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(env.lookupVariable(
            SymbolCatalog.Name).crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.VariableListDirective).apply(env.lookupVariable(SymbolCatalog.PrivateDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.SharedDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.VariableDirective).apply(env.lookupVariable(SymbolCatalog.VarDirective).apply((
            SexpressionConstants.CompoundHolder27 ?? (SexpressionConstants.CompoundHolder27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.InitializingDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.BooleanDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.PropertyDirective).apply(env.lookupVariable(SymbolCatalog.PublicDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.SharedDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(SexpressionConstants.DefInstanceName
            .crossCons(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(env.lookupVariable(SymbolCatalog.Name)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ArgsDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.GetPropertyDirective).apply(env.lookupVariable(SymbolCatalog.SeqDirective).apply(
            env.lookupVariable(SymbolCatalog.IfDirective).apply(
            ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(
            env.lookupVariable(SymbolCatalog.SwFeatureLoadByHelper)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.IsDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(
            (SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.NothingDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                : env.lookupVariable(SymbolCatalog.OrelseDirective).apply(env.lookupVariable(SymbolCatalog.IsDirective)
            .apply(env.lookupVariable(SymbolCatalog.IdDirective).apply((SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 =
            new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.Vb6FormDefInstanceField,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.NothingDirective).apply((
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply((SexpressionConstants.CompoundHolder26 ??
            (SexpressionConstants.CompoundHolder26 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.IsDisposedName,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))
            .crossCons(env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.AssignDirective).apply(
            env.lookupVariable(SymbolCatalog.IdDirective).apply((SexpressionConstants.CompoundHolder27 ?? (SexpressionConstants.CompoundHolder27 =
            new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.InitializingDefInstanceField,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.TrueDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.AssignDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(
            env.lookupVariable(SymbolCatalog.SwFeatureLoadToMethod)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                                          ? env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(
            (SexpressionConstants.CompoundHolder46 ?? (SexpressionConstants.CompoundHolder46 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.CreateInstanceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.ParamDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                                          : env.lookupVariable(SymbolCatalog.NewDirective).apply(env.lookupVariable(SymbolCatalog.UserTypeDirective)
            .apply(env.lookupVariable(
            SymbolCatalog.Name).crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply((
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(
            env.lookupVariable(SymbolCatalog.SwFeatureLoadByHelper)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                                        ? env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.ResArrowName).apply(
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScExtensionMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(
            SexpressionConstants.FormsHelperTypeName.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(SexpressionConstants.ExecuteLoadName.crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ResArrowName).apply(
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScExtensionMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(
            SexpressionConstants.FormsHelperTypeName.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(SexpressionConstants.SetFormLoadedName
            .crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
            .crossCons(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((SexpressionConstants.CompoundHolder25 ??
            (SexpressionConstants.CompoundHolder25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.VisualControlsKey,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                                        : env.lookupVariable(SymbolCatalog.Segment).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))
            .crossAppend(env.lookupVariable(SymbolCatalog.AssignDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply((
            SexpressionConstants.CompoundHolder27 ?? (SexpressionConstants.CompoundHolder27 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.InitializingDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.FalseDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)
            .crossCons(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)).apply(
            env.lookupVariable(SymbolCatalog.SwFeatureLoadByHelper)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                         ? env.lookupVariable(SymbolCatalog.ElseIfDirective).apply(env.lookupVariable(SymbolCatalog.NotDirective).apply(
            env.lookupVariable(SymbolCatalog.ResArrowName).apply(
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScExtensionMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(
            SexpressionConstants.FormsHelperTypeName.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(SexpressionConstants.IsFormLoadedName
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.ResArrowName).apply(
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScExtensionMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(
            SexpressionConstants.FormsHelperTypeName.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(SexpressionConstants.ExecuteLoadName.crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ResArrowName).apply(
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScExtensionMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(
            SexpressionConstants.FormsHelperTypeName.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(SexpressionConstants.SetFormLoadedName
            .crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
            .crossCons(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((
            SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((SexpressionConstants.CompoundHolder25 ??
            (SexpressionConstants.CompoundHolder25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.VisualControlsKey,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                         : env.lookupVariable(SymbolCatalog.Segment).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))
            .crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(((env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.ReturnDirective).apply(
            env.lookupVariable(SymbolCatalog.IdDirective).apply((SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                : env.lookupVariable(SymbolCatalog.AssignDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply((
                SexpressionConstants.CompoundHolder24 ?? (SexpressionConstants.CompoundHolder24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                SexpressionConstants.DefInstanceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
                env.lookupVariable(SymbolCatalog.IdDirective).apply((SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 =
                new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.Vb6FormDefInstanceField,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
                .crossCons((
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                .nil)), null, globals))
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.SetPropertyDirective).apply(
            env.lookupVariable(SymbolCatalog.Sequence).apply(env.lookupVariable(SymbolCatalog.AssignDirective).apply(
            env.lookupVariable(SymbolCatalog.IdDirective).apply((SexpressionConstants.CompoundHolder28 ?? (SexpressionConstants.CompoundHolder28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.Vb6FormDefInstanceField, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.GenerateCasesensitiveValueString).apply((
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.RegionEndDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Binder for closureid 1, with the same rule as BindFirstArgument: exactly one element
        /// binds Name, and anything else returns theEmptyStream. For example, (X) gives Name bound
        /// to X, and EvaluateLoop then uses Name in the GetTypeName call and the toolbox bitmap
        /// string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInitialArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
        exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A fresh empty frame is used, so only Name is bound for this closure's body.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This is the same one-element test as in BindFirstArgument: non-nil with a nil cdr.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
            ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr) !=
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The single element becomes Name, which EvaluateLoop reads twice.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name,
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // The returned Frame is adjoined by apply before EvaluateLoop runs.
                return frame;
            }
            else
            {
                // The empty stream routes apply to its fallback on exp.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1, producing an attribute list or nothing. The outer test works as an
        /// OR of two flags. The negation of GenerateCsharp is flatmapped through call label 1,
        /// ResolveTruthy, which consults GlobalUsercontrolUsingAToolboxbitmap through label 0,
        /// ResolveFalsy, only when that negation is FALSE. When the test passes, the list holds the
        /// DesignerGeneratedAttributeName attribute if GenerateCsharp is FALSE, followed by the
        /// ToolboxBitmapName attribute if the toolbox flag is set.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // When GenerateCsharp is FALSE, TRUE reaches ResolveTruthy and is returned, so the
            // list is built with the designer attribute. When GenerateCsharp is TRUE and the
            // toolbox flag is TRUE, FALSE reaches ResolveTruthy, the flag passes ResolveFalsy, and
            // only the toolbox attribute appears. When GenerateCsharp is TRUE and the flag is
            // FALSE, the head is FALSE and the result is Segment of nothing. The toolbox
            // attribute's parameters are a GetTypeName call on Name and Name appended with
            // ToolboxBitmapSuffix.
            return (((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                          ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                          : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)
            .flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{
            env, globals})).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(
            SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AttributeListDirective).apply(
            ((((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()
            != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AttributeDirective)
            .apply(env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(
            (SexpressionConstants.CompoundHolder31 ?? (SexpressionConstants.CompoundHolder31 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.DesignerGeneratedAttributeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                : env.lookupVariable(SymbolCatalog.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(
            ((env.lookupVariable(SymbolCatalog.GlobalUsercontrolUsingAToolboxbitmap).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
               ? env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AttributeDirective).apply(
            env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(
            (SexpressionConstants.CompoundHolder30 ?? (SexpressionConstants.CompoundHolder30 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.ToolboxBitmapName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(
            env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(
            (SexpressionConstants.CompoundHolder29 ?? (SexpressionConstants.CompoundHolder29 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            SexpressionConstants.GetTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective)
            .apply(env.lookupVariable(SymbolCatalog.Name).crossCons((
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(SexpressionConstants.ToolboxBitmapSuffix
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                                : env.lookupVariable(SymbolCatalog.Segment).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil), null, globals) : env.lookupVariable(SymbolCatalog.Segment).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Callback for label 1 in the EvaluateLoop test, called by flatmap with each element of
        /// the stream. A symbolic arg throws. FALSE defers to the
        /// GlobalUsercontrolUsingAToolboxbitmap value, flatmapped through label 0. Any other
        /// constant is returned as is, so a true first operand means the second flag is never read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTruthy(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
        arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
        globals)
        {
            // A symbolic arg is rejected with UnknownErrorException before any comparison with
            // FALSE, so the flag test only ever proceeds on constant values.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // The comparison is by reference with the shared Globals.FALSE instance.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // The same env and globals are captured in the state array, and call casts
                // state[0] and state[1] back to Environment and Globals.
                return env.lookupVariable(SymbolCatalog.GlobalUsercontrolUsingAToolboxbitmap).flatmap((
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                env, globals}));
            }
            else
            {
                // Non-FALSE values pass through unchanged; for example, TRUE stays TRUE and makes
                // the EvaluateLoop test pass.
                return arg;
            }
        }
        /// <summary>
        /// Callback for label 0, which evaluates the second operand of the OR in EvaluateLoop. It
        /// applies the same symbolic check, then maps FALSE to Globals.FALSE and returns anything
        /// else as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFalsy(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
        arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
        globals)
        {
            // A symbolic toolbox flag is rejected in the same way as a symbolic first operand.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // This is a reference comparison with the shared FALSE instance, as in ResolveTruthy.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // A FALSE flag makes the whole EvaluateLoop test FALSE, so no attribute list is
                // built.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                // Any other constant makes the test pass.
                return arg;
            }
        }
        /// <summary>
        /// Body for closureid 0, which takes no arguments. When GenerateCsharp is not FALSE and
        /// EmptySegmentQuery reports that the segment HashtableToSegment builds from the
        /// HelperScrollHandlersKey value is not empty, it returns a CallDirective of
        /// InitScrollsName with no parameters. Otherwise it returns Segment of nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvertCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // When GenerateCsharp is FALSE, the hashtable query is skipped entirely and the result
            // is Segment(). When GenerateCsharp is TRUE and the segment is empty, the inner test
            // is TRUE, which is inverted to FALSE, and the result is again Segment().
            return (((env.lookupVariable(SymbolCatalog.GenerateCsharp)
            .getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(
            env.lookupVariable(SymbolCatalog.HashtableToSegment).apply(env.lookupVariable(SymbolCatalog.HelperScrollHandlersKey)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            .nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,
            globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals
            .FALSE).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                          ? env.lookupVariable(SymbolCatalog.CallDirective).apply(
            env.lookupVariable(SymbolCatalog.IdDirective).apply((SexpressionConstants.CompoundHolder32 ?? (SexpressionConstants.CompoundHolder32 =
            new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.InitScrollsName,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.ParamDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                          : env.lookupVariable(SymbolCatalog.Segment).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Dispatcher for GenericInternalFunction callbacks. Label 1 goes to ResolveTruthy and
        /// label 0 to ResolveFalsy, each with the env and globals captured in state when the
        /// function was created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Any label other than 0 or 1 leaves ret null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                // state[0] is the Environment and state[1] is the Globals, matching the object
                // arrays built in EvaluateLoop and ResolveTruthy.
                case 1 : ret = ResolveTruthy(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],
                (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
                // Label 0 is only created inside ResolveTruthy, so it runs only after the first
                // operand was FALSE.
                case 0 : ret = ResolveFalsy(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],
                (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
            }
            return ret;
        }
        /// <summary>
        /// Selects the body that apply runs. 3 runs BindFirstArgument then EvaluateOrDefine; 2 runs
        /// BindTwoArguments then EvaluateGuardedExpression; 1 runs BindInitialArgument then
        /// EvaluateLoop; 0 takes an empty argument list and runs InvertCondition.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom constructor and stores cid; globals is accepted but not
        /// kept.
        /// </summary>
        public ConditionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Entry point. It binds args into a frame according to closureid, adjoins that frame's
        /// head to env and runs the body with the extended environment. env here is an inherited
        /// ClosureAtom member, not a parameter. When binding fails, exp decides the outcome below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable
        exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Stays null unless a body runs or the fallback sets it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue_ = null;
            // Holds the binder's result: a Frame on success, or theEmptyStream on failure.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable theenv = null;
            // An id outside 0 to 3 matches no case and leaves theenv null. Null is not
            // theEmptyStream, so apply then returns null.
            switch (closureid)
            {
                case 3 :
                // Single-argument form, for example (X).
                theenv = BindFirstArgument(args, env, globals);
                if (!(theenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The extended environment is passed straight to the body rather than being
                    // assigned to any field.
                    returnvalue_ = EvaluateOrDefine(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    theenv.getHead())), globals);
                }
                break;
                case 2 :
                // Two-argument form, for example (A B).
                theenv = BindTwoArguments(args, env, globals);
                if (!(theenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The body sees both OldType and Name through the adjoined frame.
                    returnvalue_ = EvaluateGuardedExpression(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    theenv.getHead())), globals);
                }
                break;
                case 1 :
                // Single-argument form that binds Name for EvaluateLoop.
                theenv = BindInitialArgument(args, env, globals);
                if (!(theenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    returnvalue_ = EvaluateLoop(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    theenv.getHead())), globals);
                }
                break;
                case 0 :
                // closureid 0 accepts only an empty argument list, so any argument at all goes to
                // the fallback.
                if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // PairFrame.nil supplies the frame adjoined in the zero-argument case, so
                    // InvertCondition runs in an environment built the same way as in the other
                    // cases.
                    theenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    returnvalue_ = InvertCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    theenv.getHead())), globals);
                }
                else
                {
                    // Marking failure here lets the shared fallback below handle non-empty args.
                    theenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // Reached only when binding failed for an id from 0 to 3.
            if (theenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // An exp equal to Callxoperator yields theEmptyStream rather than a value.
                if (exp == SymbolCatalog.Callxoperator)
                {
                    returnvalue_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol atom is returned unchanged as the result.
                    returnvalue_ = exp;
                }
                else
                {
                    // Everything else throws OutOfTheLanguageException carrying exp. This includes
                    // a null exp, because null is never a SymbolAtom.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // On success this is the body's Flowable.
            return returnvalue_;
        }
        /// <summary>
        /// Produces a ConditionClosure with the same closureid over the given env, so the copy runs
        /// the same body against different bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Null is passed for globals because the constructor does not read it.
            return new ConditionClosure(closureid, env, null);
        }
    }
}
