/*
 * Builds pieces of generated code for a stub by reading and writing named variables in a runtime
 * Environment, calling the functions those variables hold, and forcing the lazy results with
 * forceAllSolutions so their side effects run in order. AnalyzeLambda generates a stub method body
 * and adds it to a class. AnalyzeProcedure assembles a method declaration from the same set of
 * variables. AnalyzeDefinition registers the resulting class and an import, then returns a call
 * expression on an instance. ExtendEnvironmentFrame finds that instance with small pattern
 * matchers that return a binding Frame on success or KStream.theEmptyStream on failure. The three
 * conditional methods return their argument unless it equals Globals.FALSE.
 */
using System.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    public partial class AmbClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Works as an "or" over a constant: a non-FALSE arg is returned as is, and only a FALSE
        /// arg leads to evaluating IsExplicitCallEvent through a GenericInternalFunction that
        /// captures this instance, env and globals.
        /// </summary>
        public Flowable  AnalyzeConditional( Sexp  arg, Environment  env, Globals  globals)
        {
            // An arg whose value is still symbolic cannot be tested here, so it is rejected
            // instead of being treated as true or false.
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg != Globals.FALSE)
                return arg;
            else
                return env.lookupVariable(SymbolAtoms.IsExplicitCallEvent).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 48,new object[2]{env, globals}));
        }
        /// <summary>
        /// Both branches give back a value equal to arg, so for any non-symbolic input the result
        /// is arg itself, with FALSE staying FALSE.
        /// </summary>
        public Flowable  ReduceConstantConditional( Sexp  arg, Environment  env, Globals  globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg != Globals.FALSE)
                return arg;
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Each step is forced before the next one, because the last step reads InstanceRes, which
        /// is defined only in the third step.
        /// </summary>
        public Flowable  AnalyzeDefinition( Environment  env, Globals  globals)
        {
            // Appends ResultingClassName to the list in StubExtendableStubClasses, wraps the list
            // with Segment, passes it through SegmentUnique and stores the result back in the same
            // variable.
            env.setVariable(SymbolAtoms.StubExtendableStubClasses, env.lookupVariable(SymbolAtoms.SegmentUnique).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.StubExtendableStubClasses).crossAppend(env.lookupVariable(SymbolAtoms.ResultingClassName).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil), null, globals)).forceAllSolutions();
            // Calls AddImport on the name returned by StubGetUpgradeStubsName, which is called
            // with no arguments; only the side effect is kept.
            env.lookupVariable(SymbolAtoms.AddImport).apply(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply( Compound.nil, null, globals).crossCons(Compound.nil), null,globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.InstanceRes, ExtendEnvironmentFrame(env,globals))).forceAllSolutions();
            // Builds ColonFuncall(ColonDot(InstanceRes, ColonId(StubName)), params...), with the
            // elements of ParamsList spliced in as the remaining arguments rather than nested as
            // one list.
            return env.lookupVariable(SymbolAtoms.ColonFuncall).apply(env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.InstanceRes).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons( Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ParamsList).crossAppend( Compound.nil)), null, globals);
        }
        /// <summary>
        /// Picks the instance expression with two patterns tried in turn, and throws
        /// OutOfTheLanguageException with MatchCaseKeyword if neither yields a frame.
        /// </summary>
        public Flowable  ExtendEnvironmentFrame( Environment  env, Globals  globals)
        {
            Sexp  expr;
            Flowable  cframe;
            // Only the first solution of ToRes applied to TheInstance is examined.
            expr = env.lookupVariable(SymbolAtoms.ToRes).apply(env.lookupVariable(SymbolAtoms.TheInstance).crossCons(Compound.nil), null, globals).getHead();
            // A successful match returns a Frame, not the empty stream; its head is that frame,
            // which is adjoined to a local copy of env so the bound name can be read back.
            if ((cframe = ExtractArguments(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cframe.getHead());
                return env.lookupVariable(SymbolAtoms.X);
            }
            else if ((cframe = AddTailBinding(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cframe.getHead());
                return env.lookupVariable(SymbolAtoms.Other);
            }
            else
                throw new OutOfTheLanguageException(UpgradeConstants.MatchCaseKeyword);
        }
        /// <summary>
        /// Binds Other to the whole expression and returns the frame with no condition, so this
        /// pattern accepts any expression.
        /// </summary>
        public Flowable  AddTailBinding( Sexp  expr, Frame  cframe, Environment  env, Globals  globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Other, expr));
            return cframe;
        }
        /// <summary>
        /// When the functor check against JokerDot returns non-null, the result is cast to Compound
        /// and its cdr is taken as the argument list; otherwise the empty stream signals no match.
        /// </summary>
        public Flowable  ExtractArguments( Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.JokerDot))!=null)
            {
                return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one argument. For (a), cdr is nil, so X is bound to a. For nil, or for
        /// (a b) where cdr is not nil, it returns the empty stream, and ExtendEnvironmentFrame
        /// falls back to binding Other.
        /// </summary>
        public Flowable  BindSingleArgument( Compound  exp, Frame  cframe, Environment  env, Globals  globals)
        {
            if (!(exp == Compound.nil || exp.cdr!=Compound.nil) )
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.X, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses the eleven stub variables that BuildProcedureFrame binds, passed to
        /// GenerateStubMethodBody in the same order.
        /// </summary>
        public Flowable  AnalyzeLambda( Environment  env, Globals  globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.ClassNameDotsBackup, env.lookupVariable(SymbolAtoms.ClassNameDots))).forceAllSolutions();
            // ClassNameDots is overridden before generation, so GenerateStubMethodBody receives
            // VbComponentName in its seventh argument instead of the saved value.
            env.setVariable(SymbolAtoms.ClassNameDots, UpgradeConstants.VbComponentName).forceAllSolutions();
            env.setVariable(SymbolAtoms.StubMethod, env.lookupVariable(SymbolAtoms.GenerateStubMethodBody).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(env.lookupVariable(SymbolAtoms.StubType).crossCons(env.lookupVariable(SymbolAtoms.NotSupportedClassMap).crossCons(env.lookupVariable(SymbolAtoms.IsExplicitCallEvent).crossCons(env.lookupVariable(SymbolAtoms.NotUseInstance).crossCons(env.lookupVariable(SymbolAtoms.IsGlobalInst).crossCons(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons(env.lookupVariable(SymbolAtoms.StubArgsList).crossCons(env.lookupVariable(SymbolAtoms.ReturnValue).crossCons(env.lookupVariable(SymbolAtoms.IsAEnum).crossCons(env.lookupVariable(SymbolAtoms.IsAConst).crossCons( Compound.nil))))))))))), null, globals)).forceAllSolutions();
            // Replaces StubMethod with its expression-bodied form; this reads the StubMethod set
            // just above, so the two steps cannot be swapped.
            env.setVariable(SymbolAtoms.StubMethod, env.lookupVariable(SymbolAtoms.ConvertToExpressionBodiedMember).apply(env.lookupVariable(SymbolAtoms.StubMethod).crossCons( Compound.nil), null, globals)).forceAllSolutions();
            // Restores the value saved at the start, so later readers of ClassNameDots see what it
            // held before this method ran.
            env.setVariable(SymbolAtoms.ClassNameDots, env.lookupVariable(SymbolAtoms.ClassNameDotsBackup)).forceAllSolutions();
            // Adds the method, after StubCheckInternalNames, to ResultingClassName together with
            // StubMigrationStubClasses; the returned flowable is not forced here.
            return env.lookupVariable(SymbolAtoms.StubAddMemberInClass).apply(env.lookupVariable(SymbolAtoms.ResultingClassName).crossCons(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.StubMethod).crossCons( Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons( Compound.nil))), null, globals);
        }
        /// <summary>
        /// Turns an eleven-element list into one frame binding StubName through IsAConst in list
        /// order; a list of any other length, such as ten, yields the empty stream with no
        /// bindings.
        /// </summary>
        public Flowable  BuildProcedureFrame( Compound  exp, Environment  env, Globals  globals)
        {
            Frame  cframe;
            cframe = PairFrame.nil;
            if (exp.Length() == 11)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StubName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StubType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NotSupportedClassMap, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.IsExplicitCallEvent, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NotUseInstance, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.IsGlobalInst, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassNameDots, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StubArgsList, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ReturnValue, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.IsAEnum, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.IsAConst, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Result is defined as nil first and then replaced once with the full PercentMethod form,
        /// which is what the method returns.
        /// </summary>
        public Flowable  AnalyzeProcedure( Environment  env, Globals  globals)
        {
            Flowable  returnvar89;
            Flowable  typeName;
            Flowable  instanceParam;
            Flowable  signature;
            Flowable  attributes;
            ((Sexp)env.defineVariable(SymbolAtoms.Result, Compound.nil)).forceAllSolutions();
            // The return type is StubType passed through StubCheckInternalNames.
            typeName = env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.StubType).crossCons( Compound.nil), null, globals);
            // When the flatmapped NotSupportedClassMap value is not FALSE, no instance parameter
            // is added. Otherwise one parameter is built from ByVal, the InstanceKeyword variable
            // and the checked type of ClassNameDots, and the This modifier is added first only
            // when GenerateCSharp is not FALSE.
            if (env.lookupVariable(SymbolAtoms.NotSupportedClassMap).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 38,new object[2]{env, globals})).getHead() != Globals.FALSE)
                instanceParam = env.lookupVariable(SymbolAtoms.Segment).apply( Compound.nil, null, globals);
            else
                instanceParam = env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.PercentVariable).apply((env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Segment).apply( Compound.nil, null, globals) : env.lookupVariable(SymbolAtoms.PercentThisModifier).apply( Compound.nil, null, globals)).crossAppend(env.lookupVariable(SymbolAtoms.PercentByVal).apply( Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentVar).apply(UpgradeConstants.CompoundSlot12 != null ? UpgradeConstants.CompoundSlot12 : (UpgradeConstants.CompoundSlot12 = new Compound(UpgradeConstants.InstanceKeyword, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.StubToPv).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
						SymbolAtoms.CompleteNameToTypeDot
					, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
            // The instance parameter, which may be empty, comes before the entries of StubArgsList
            // in the argument list.
            signature = env.lookupVariable(SymbolAtoms.PercentArgs).apply(instanceParam.crossAppend(env.lookupVariable(SymbolAtoms.StubArgsList).crossAppend( Compound.nil)), null, globals);
            // The extension attribute is emitted only when both the flatmapped
            // NotSupportedClassMap value and GenerateCSharp are FALSE; in every other case
            // attributes is an empty segment.
            if (env.lookupVariable(SymbolAtoms.NotSupportedClassMap).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 42,new object[2]{env, globals})).getHead() == Globals.FALSE && env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() == Globals.FALSE)
                attributes = env.lookupVariable(SymbolAtoms.PercentAttributeList).apply(env.lookupVariable(SymbolAtoms.PercentAttribute).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(UpgradeConstants.CompoundSlot11 != null ? UpgradeConstants.CompoundSlot11 : (UpgradeConstants.CompoundSlot11 = new Compound(UpgradeConstants.ExtensionAttributeTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply( Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
            else
                attributes = env.lookupVariable(SymbolAtoms.Segment).apply( Compound.nil, null, globals);
            // The PercentMethod arguments are StubName, type, signature, then the spliced
            // attributes, the body from MethodBodyLambda and Public, followed by the contents of
            // Shared only when the flatmapped IsAEnum value is not FALSE.
            env.setVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.PercentMethod).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(typeName.crossCons(signature.crossCons(attributes.crossAppend(env.lookupVariable(SymbolAtoms.MethodBodyLambda).apply(env.lookupVariable(SymbolAtoms.ReturnValue).crossCons( Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentPublic).apply( Compound.nil, null, globals).crossCons((env.lookupVariable(SymbolAtoms.IsAEnum).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 47,new object[2]{env, globals})).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolAtoms.PercentShared).apply( Compound.nil, null, globals)).crossAppend(Compound.nil))))))), null, globals)).forceAllSolutions();
            returnvar89 = env.lookupVariable(SymbolAtoms.Result);
            return returnvar89;
        }
        /// <summary>
        /// Same rule as AnalyzeConditional, but a FALSE arg falls through to IsAConst evaluated
        /// through its own internal function.
        /// </summary>
        public Flowable  AnalyzeNegatedConditional( Sexp  arg, Environment  env, Globals  globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg != Globals.FALSE)
                return arg;
            else
                return env.lookupVariable(SymbolAtoms.IsAConst).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 46,new object[2]{env, globals}));
        }
    }
}
