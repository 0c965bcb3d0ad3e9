/*
 * Matches and rewrites VB Sub declarations for the migration, following a pattern-match and
 * template style that runs over Kablok s-expressions and frames. The matcher methods walk a
 * Compound list and return either a Frame holding bindings or KStream.theEmptyStream to signal no
 * match. A match with more than one solution is resumed through flatmap with a numbered
 * GenericInternalFunction. ExecuteMain and ValidateBindings read those bindings back as
 * environment variables and build a new VbSubDeclKey form. ExpandDefinition decides whether the
 * explicit-interface rewrite in ValidateBindings runs at all.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
    public partial class ClosureEvaluator : ClosureAtom
    {
        /// <summary>
        /// Matches a list of zero or more delegate declarations followed by exactly one Sub
        /// declaration. Example: for (D1 D2 S), D1 and D2 pass EvaluateOperand2, the segment end
        /// moves past each, and S fails it, so EvaluateSingle gets (S); Delegates then spans D1 D2.
        /// If every element is a delegate, the loop ends with exp empty and EvaluateSingle returns
        /// the empty stream.
        /// </summary>
        public Flowable EvaluateSequence2(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable first = null;
            // Operand matching starts from the frame as it was passed in, before the Delegates
            // binding below is added.
            Frame new_first = cframe;
            // The segment starts at iseg and its end is moved forward after each consumed element,
            // so it grows as the loop advances.
            SegmentAtom new_iseg = new SegmentAtom(iseg, exp);
            // The Delegates binding is added to the frame that EvaluateSingle later receives, so
            // it is present in the final match.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Delegates, new_iseg));
            for (; !exp.isEmpty(); new_iseg.setEnd(exp))
            {
                // The first element that is not a delegate declaration ends the loop, and the rest
                // of the list must then be the single Sub declaration.
                if ((first = EvaluateOperand2(exp.car, new_first, env, globals)) != KStream.theEmptyStream)
                {
                    exp = (Compound)exp.cdr;
                    // A single solution is carried on inline; several solutions are each continued
                    // by the internal function with that number, which gets the remaining list,
                    // the segment start, the environment and the globals.
                    if (first.isSingletonStream())
                        new_first = (Frame)first.getHead();
                    else
                        return first.flatmap(
                            new GenericInternalFunction(this, 72, new object[] { exp, iseg, env, globals }));
                }
                else
                    return EvaluateSingle(exp, cframe, env, globals);
            }
            // Reached when the list is used up, and then EvaluateSingle fails because exp is
            // empty.
            return EvaluateSingle(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the element is a VbDelegateDeclKey form; its arguments are walked
        /// without adding bindings.
        /// </summary>
        public Flowable EvaluateOperand2(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return EvaluateCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks that an expression is a delegate declaration, giving back the frame unchanged on
        /// success and the empty stream otherwise.
        /// </summary>
        public Flowable EvaluateBody(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return EvaluateArguments(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs exactly one remaining element, so a trailing extra form or an empty list makes the
        /// whole sequence fail.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.isEmpty() && exp.cdr.isEmpty())
                return EvaluateApplication(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Strips the VbSubDeclKey functor and hands over its arguments for positional binding; any
        /// other functor fails.
        /// </summary>
        public Flowable EvaluateApplication(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbSubDeclKey)) != null)
                return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }
        /// <summary>
        /// Binds the first three arguments in order to Modifiers, Type and Name and fails if fewer
        /// than three are present. For (m t n a b) it binds m, t and n and passes (a b) on as the
        /// rest.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.isEmpty())
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, exp.car));
                exp = (Compound)exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (!exp.isEmpty())
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
                exp = (Compound)exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (!exp.isEmpty())
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
                exp = (Compound)exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // The remaining arguments, which may be none, become the Rest binding.
            return BindRemainder2(exp, exp, cframe, env, globals);

        }
        /// <summary>
        /// Rest is a segment from exp to the end of the list, so an empty tail gives an empty
        /// segment and not a failure. The extended frame is the single result.
        /// </summary>
        public Flowable BindRemainder2(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts only a VbDelegateDeclKey form, then requires its argument list to be walked to
        /// the end.
        /// </summary>
        public Flowable EvaluateCall(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbDelegateDeclKey)) != null)
                return EvaluateCallBody(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }
        public Flowable EvaluateCallBody(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return EvaluateEach(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks every argument; PassThroughFrame2 always returns the frame it gets, so each step
        /// keeps the same bindings and the loop runs until the list is empty.
        /// </summary>
        public Flowable EvaluateEach(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable first = null;
            Frame new_first = cframe;
            for (; !exp.isEmpty(); )
            {
                if ((first = PassThroughFrame2(exp.car, new_first, env, globals)) != KStream.theEmptyStream)
                {
                    exp = (Compound)exp.cdr;
                    if (first.isSingletonStream())
                        new_first = (Frame)first.getHead();
                    else
                        return first.flatmap(
                            new GenericInternalFunction(this, 71, new object[] { exp, iseg, env, globals }));
                }
                else
                    return FinishFrame(exp, cframe, env, globals);
            }
            return FinishFrame(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element without binding it, so the result is the incoming frame.
        /// </summary>
        public Flowable PassThroughFrame2(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the argument list was used up completely.
        /// </summary>
        public Flowable FinishFrame(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp.isEmpty())
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same check as EvaluateCall, reached through EvaluateBody with its own loop and
        /// continuation number.
        /// </summary>
        public Flowable EvaluateArguments(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbDelegateDeclKey)) != null)
                return EvaluateArgumentList2(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }
        public Flowable EvaluateArgumentList2(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return EvaluateArgumentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same walk as EvaluateEach; the numbered continuation is used when a step gives more than
        /// one solution.
        /// </summary>
        public Flowable EvaluateArgumentLoop(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable first = null;
            Frame new_first = cframe;
            for (; !exp.isEmpty(); )
            {
                if ((first = PassThroughBinding(exp.car, new_first, env, globals)) != KStream.theEmptyStream)
                {
                    exp = (Compound)exp.cdr;
                    if (first.isSingletonStream())
                        new_first = (Frame)first.getHead();
                    else
                        return first.flatmap(
                            new GenericInternalFunction(this, 70, new object[] { exp, iseg, env, globals }));
                }
                else
                    return FinishBindings(exp, cframe, env, globals);
            }
            return FinishBindings(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element and returns the incoming frame unchanged.
        /// </summary>
        public Flowable PassThroughBinding(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Returns the frame only when no arguments remain; otherwise the match fails.
        /// </summary>
        public Flowable FinishBindings(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp.isEmpty())
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds the replacement Sub declaration from the bound parts. RenamedName is first
        /// defined as nil. When IsConvertingSharedFilesBridgeElement is FALSE, it is set from
        /// GetRenamedName on the renaming table, given the module-qualified name
        /// (CurrentModuleName, DotSeparator and Name joined by StringAppend), the plain Name and
        /// the table's Functions; otherwise it is simply Name. Each forceAllSolutions makes that
        /// step run before the next lookup.
        /// </summary>
        public Flowable ExecuteMain(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.RenamedName, Compound.nil)).forceAllSolutions();
            (env.lookupVariable(MigrationSymbols.IsConvertingSharedFilesBridgeElement).getHead() == Globals.FALSE
                ? env.setVariable(MigrationSymbols.RenamedName,
                    MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(
                        env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(VbUpgradeAtoms.DotSeparator.crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil))),
                            null, globals).crossCons(
                                env.lookupVariable(MigrationSymbols.Name).crossCons(MUtils.the_sexecuting(MigrationSymbols.Functions,
                                    env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons(Compound.nil))), null, globals))
                : env.setVariable(MigrationSymbols.RenamedName, env.lookupVariable(MigrationSymbols.Name))).forceAllSolutions();
            // The result is (VbSubDeclKey Modifiers Type RenamedName . Rest): Rest is spliced in
            // with crossAppend, so its elements follow the name directly and are not nested as one
            // list.
            return env.lookupVariable(MigrationSymbols.VbSubDeclKey).apply(
                env.lookupVariable(MigrationSymbols.Modifiers).crossCons(
                    env.lookupVariable(MigrationSymbols.Type).crossCons(
                        env.lookupVariable(MigrationSymbols.RenamedName).crossCons(
                            env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil))))
                , null, globals);
        }
        /// <summary>
        /// Same Sub-declaration match as EvaluateApplication, but on its own, without the delegate
        /// prefix.
        /// </summary>
        public Flowable EvaluateOperands(Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbSubDeclKey)) != null)
                return BindOperands(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }
        /// <summary>
        /// Binds Modifiers, Type and Name positionally and fails on fewer than three arguments.
        /// </summary>
        public Flowable BindOperands(Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.isEmpty())
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, exp.car));
                exp = (Compound)exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (!exp.isEmpty())
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
                exp = (Compound)exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (!exp.isEmpty())
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
                exp = (Compound)exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindOperandSegment(exp, exp, cframe, env, globals);

        }
        /// <summary>
        /// Binds every argument after the name as one Rest segment running to the end of the list.
        /// </summary>
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Checks whether the declaration needs the explicit-interface rewrite. It returns
        /// Compound.nil when the pair does not match and Globals.TRUE when no rewrite applies;
        /// otherwise it returns whatever ValidateBindings yields.
        /// </summary>
        public Flowable ExpandDefinition(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Pairs the current Result with Name using Epair and takes the first solution for
            // matching below.
            Sexp HoldArrays = env.lookupVariable(MigrationSymbols.Epair).apply(
                    env.lookupVariable(MigrationSymbols.Result).crossCons(
                        env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil)), null, globals).getHead();

            Flowable eval = null;
            Frame prev = PairFrame.nil;
            // Matching starts from an empty PairFrame, so only bindings produced by m79940 are
            // visible afterwards.
            if ((eval = m79940(HoldArrays, prev, env, globals)) != KStream.theEmptyStream)
            {
                // The first solution's bindings are added to the environment so later lookups can
                // see them.
                env = env.adjoin((Frame)eval.getHead());
                Flowable implementsCheck;
                // Stays FALSE unless C# generation is on and the interfaces manager reports that
                // Name implements a class. Only then does the result of
                // IsInterfaceImplementedByClass, given the ImplementsAbstractClass string, decide
                // the outcome.
                implementsCheck = env.lookupVariable(MigrationSymbols.GenerateCsharp).getHead() != Globals.FALSE
                    ? MUtils.the_sexecuting(MigrationSymbols.ImplementsAClass, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(
                        env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                    ? Globals.FALSE
                    : MUtils.the_sexecuting(MigrationSymbols.IsInterfaceImplementedByClass, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(
                        env.lookupVariable(MigrationSymbols.String).apply(
                            env.lookupVariable(MigrationSymbols.ImplementsAbstractClass).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                    : Globals.FALSE;
                // A FALSE check means no rewrite is needed, and TRUE is returned in its place.
                return implementsCheck.getHead() == Globals.FALSE
                    ? Globals.TRUE
                    : ValidateBindings(env, globals);
            }
            else
            {
                eval = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Rewrites Result as a Sub declaration with an explicit interface name, then marks it as
        /// an inherited-class implementation. It relies on the variables bound by ExpandDefinition,
        /// such as Implements, SubName, Args and Body.
        /// </summary>
        public Flowable ValidateBindings(Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // SubName is replaced by the explicit interface name built from Implements and the
            // current SubName.
            env.setVariable(MigrationSymbols.SubName, MUtils.the_sexecuting(MigrationSymbols.GenerateExplicitInterfaceName, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(
                env.lookupVariable(MigrationSymbols.Implements).crossCons(
                    env.lookupVariable(MigrationSymbols.SubName).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            Flowable declsCheck;
            // declsCheck is FALSE when GenerateExplicitInterfaceDecls returns a non-FALSE value
            // for the module, the abstract class string and the method name string; otherwise it
            // is TRUE.
            if (MUtils.the_sexecuting(MigrationSymbols.GenerateExplicitInterfaceDecls, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(
                        env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(
                            env.lookupVariable(MigrationSymbols.String).apply(
                                env.lookupVariable(MigrationSymbols.ImplementsAbstractClass).crossAppend(Compound.nil), null, globals).crossCons(
                                    env.lookupVariable(MigrationSymbols.String).apply(
                                        env.lookupVariable(MigrationSymbols.ImplementsMethodName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))),
                        null, globals).getHead() != Globals.FALSE)
            {
                Flowable falseValue = Globals.FALSE;
                declsCheck = falseValue;
            }
            else
                declsCheck = Globals.TRUE;

            (declsCheck.getHead() == Globals.FALSE
                ? Globals.TRUE
                : env.setVariable(MigrationSymbols.SubName,
                    env.lookupVariable(MigrationSymbols.GetRightSide).apply(
                        env.lookupVariable(MigrationSymbols.SubName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // Result becomes (VbSubDeclKey segment Type SubName Args Attributes... Implements
            // Body... Handles...). Attributes, Body and Handles are spliced, while Args and
            // Implements each stay a single element.
            env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.VbSubDeclKey).apply(
                env.lookupVariable(MigrationSymbols.Segment).apply(
                    (Compound)Compound.nil, null, globals).crossCons(
                        env.lookupVariable(MigrationSymbols.Type).crossCons(
                            env.lookupVariable(MigrationSymbols.SubName).crossCons(
                                env.lookupVariable(MigrationSymbols.Args).crossCons(
                                    env.lookupVariable(MigrationSymbols.Attributes).crossAppend(env.lookupVariable(MigrationSymbols.Implements).crossCons(
                                        env.lookupVariable(MigrationSymbols.Body).crossAppend(
                                            env.lookupVariable(MigrationSymbols.Handles).crossAppend(Compound.nil))))))))
                , null, globals)).forceAllSolutions();
            // The setter is taken from the new Result, so it has to come after the assignment
            // above.
            Flowable setter = MUtils.the_sexecuting(MigrationSymbols.SetIsThisAInheritClassImplementation, env.lookupVariable(MigrationSymbols.Result));
            Compound trueArgs;
            // The one-element (TRUE) argument list is built once and kept in CachedCompound16 for
            // later calls.
            if (VbUpgradeAtoms.CachedCompound16 != null)
                trueArgs = VbUpgradeAtoms.CachedCompound16;
            else
            {
                trueArgs = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil);
                VbUpgradeAtoms.CachedCompound16 = trueArgs;
            }
            return setter.apply(trueArgs, null, globals);

        }
    }
}
