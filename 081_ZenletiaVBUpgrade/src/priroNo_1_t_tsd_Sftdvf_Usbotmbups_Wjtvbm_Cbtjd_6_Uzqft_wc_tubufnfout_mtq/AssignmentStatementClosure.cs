/*
 * Turns one assignment, held as a target (Var) and a value (ValueSymbol), into an output form,
 * using named helpers looked up in the interpreter environment. The closure id given at
 * construction picks which body apply runs. Id 3 is the main translation. Ids 0 and 2 convert a
 * target or a value by its type, id 1 expands a bang form, and ids 4, 5 and 6 are callbacks for a
 * try block, its handler and a fallback assignment. The main path defines shared variables such as
 * NewVar, NewValue, VarType and GenerateReflectionHelper, then picks a plain assignment, a
 * reflection call, an ActiveX cast or a guarded try/catch. The Match methods return a binding
 * frame or the empty stream, and call resumes their alternatives and continuations by numeric
 * label.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq;
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{

    /// <summary>
    /// Each instance has one closure id, fixed at construction, and the environment passed to the
    /// base ClosureAtom. apply dispatches on that id. call handles the continuation labels that
    /// methods of the same instance create for themselves, so one object serves both roles.
    /// </summary>
    [Serializable()]
    public class AssignmentStatementClosure :ClosureAtom
    {
        
        /// <summary>
        /// Body of closure id 3, run with an environment that already binds Var and ValueSymbol.
        /// Each step is forced at once with forceAllSolutions because later steps read variables
        /// that earlier ones define. GenerateReflectionHelper starts as FALSE. The syntax check of
        /// both sides runs only when SupportTypingAssessment returns something other than FALSE.
        /// The names created here with defineVariable are later updated with setVariable by the
        /// helper methods below.
        /// </summary>
        public Flowable TranslateAssignment(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.GenerateReflectionHelper, (Flowable)Globals.FALSE)).forceAllSolutions();
            (env.lookupVariable(MigrationSymbols.SupportTypingAssessment).apply((Compound)Compound.nil, null, globals).getHead() == Globals.FALSE ? Globals.TRUE : CheckAssignmentSyntax(env, globals)).forceAllSolutions();
            // The context opened here with Self is closed at the end by CloseStackableContext, and
            // everything else runs between the two calls. Temp is then defined as nil.
            // IsReturnValue is FALSE unless the current sub is a function and Var matches
            // CurrentFunctionRef.
            MUtils.the_sexecuting(MigrationSymbols.OpenStackableContext, env.lookupVariable(MigrationSymbols.ContextTool)).apply(env.lookupVariable(MigrationSymbols.SelfSymbol).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.TempSymbol, (Flowable)Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.IsReturnValue, env.lookupVariable(MigrationSymbols.IsCurrentSubAFunction).getHead() == Globals.FALSE ? Globals.FALSE : IsCurrentFunctionRef(env, globals))).forceAllSolutions();
            // AddRef takes no arguments, and its result is forced and then dropped, so only its
            // side effects count.
            env.lookupVariable(MigrationSymbols.AddRef).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
            // Self stays the current statement until NullCurrentStmt clears it, just before the
            // context closes. ManualFill is then defined as FALSE so that the terminate-call
            // helpers can set it later.
            MUtils.the_sexecuting(MigrationSymbols.SetCurrentStmt, env.lookupVariable(MigrationSymbols.ContextTool)).apply(env.lookupVariable(MigrationSymbols.SelfSymbol).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.ManualFill, (Flowable)Globals.FALSE)).forceAllSolutions();
            // Var is rewritten through GetNewFunction only when it has the CallMarker form;
            // otherwise the same value is stored back. NewVar is then built from this Var and the
            // not yet rewritten ValueSymbol. VarType is the inner type of NewVar's symbol-table
            // type. Both therefore depend on this line running first.
            env.setVariable(MigrationSymbols.Var, IsVarCallExpression(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.Var) : env.lookupVariable(MigrationSymbols.GetNewFunction).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.NewVar, env.lookupVariable(MigrationSymbols.GetNewVar).apply(env.lookupVariable(MigrationSymbols.Var).crossCons(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.VarType, env.lookupVariable(MigrationSymbols.GetInnerType).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            // LeftSideType is set, not defined, so it must already exist in an enclosing
            // environment. It holds VarType while the value side is handled and is reset to the
            // Variant marker once Result exists.
            env.setVariable(MigrationSymbols.LeftSideType, env.lookupVariable(MigrationSymbols.VarType)).forceAllSolutions();
            // The value gets the same CallMarker rewrite as Var, but only after NewVar was
            // computed. NewVar saw the original value, while NewValue, computed next from Var and
            // the rewritten value, sees the new one. TmpNewVarType is NewVar's raw symbol-table
            // type, kept without GetInnerType so that UnwrapFunctionType can strip a function type
            // from it.
            env.setVariable(MigrationSymbols.ValueSymbol, IsValueCall(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.ValueSymbol) : env.lookupVariable(MigrationSymbols.GetNewFunction).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.NewValue, env.lookupVariable(MigrationSymbols.GetNewValue).apply(env.lookupVariable(MigrationSymbols.Var).crossCons(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.TmpNewVarType, MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            // After this call, TmpNewVarType holds T when it was a form (FunType T ...); otherwise
            // it is unchanged. The default-property check below reads this unwrapped type.
            UnwrapFunctionType(env, globals).forceAllSolutions();

            // This and-chain, written as nested conditionals, is TRUE only when TmpNewVarType is a
            // late-binding type, Var is not a PropWithLet, the type is not a reference to the OLE
            // color type, IsReturnValue, IsMigratingInitValue and IsDesignMode are all FALSE,
            // PrintDefaultPropertyEwiNew returns non-FALSE and the SwFeatureDefaultProperty
            // feature is on. The print call comes before the feature test, so it is made whenever
            // the earlier conditions hold, even when the feature is off. A TRUE result sets
            // GenerateReflectionHelper.
            Flowable defaultPropertyCheck =
            IsLateBoundType(env, globals).getHead() == Globals.FALSE ? Globals.FALSE :
            (env.lookupVariable(MigrationSymbols.PropWithLet).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE :
            (env.lookupVariable(MigrationSymbols.IsRefTo).apply(env.lookupVariable(MigrationSymbols.TmpNewVarType).crossCons(((Sexp)SexpressionAtoms.OleColorType).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE :
            (env.lookupVariable(MigrationSymbols.IsReturnValue).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE :
            (env.lookupVariable(MigrationSymbols.IsMigratingInitValue).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE :
            (env.lookupVariable(MigrationSymbols.IsDesignMode).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE :
            env.lookupVariable(MigrationSymbols.PrintDefaultPropertyEwiNew).apply(env.lookupVariable(MigrationSymbols.LogmForcedToScalar).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(env.lookupVariable(MigrationSymbols.TmpNewVarType).crossCons(env.lookupVariable(MigrationSymbols.PrettyPrintDefaultPropParam).apply(env.lookupVariable(MigrationSymbols.UnresolvedType).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))))), null, globals).getHead() == Globals.FALSE ? Globals.FALSE :
            MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureDefaultProperty).crossCons((Flowable)Compound.nil), null, globals);

            (defaultPropertyCheck.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.GenerateReflectionHelper, (Flowable)Globals.TRUE)).forceAllSolutions();

            (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons(env.lookupVariable(MigrationSymbols.NothingMarker).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE ?
            (env.lookupVariable(MigrationSymbols.Asp).apply((Compound)Compound.nil, null, globals).getHead() == Globals.FALSE ? HandleNothingAssignment(env, globals) : HandleNothingAssignmentWithAsp(env, globals)) :
            Globals.TRUE).forceAllSolutions();

            // Just before this line, a value equal to NothingMarker() goes to
            // HandleNothingAssignment, or to HandleNothingAssignmentWithAsp when Asp() is not
            // FALSE. Both only add side effects, and their results are dropped. LeftSideIsActiveX
            // stores ActiveXKeyword() for BuildAssignment's ActiveX branch. TransformedValue is
            // then defined as nil before MapAssignmentResult builds Result.
            env.setVariable(MigrationSymbols.LeftSideIsActiveX, env.lookupVariable(MigrationSymbols.ActiveXKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.TransformedValue, (Flowable)Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.Result, MapAssignmentResult(env, globals))).forceAllSolutions();
            // Result is already built at this point, computed while LeftSideType still held
            // VarType; only now is LeftSideType reset to the Variant marker.
            env.setVariable(MigrationSymbols.LeftSideType, env.lookupVariable(MigrationSymbols.VariantMarker).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
            // Clears the current statement and then closes the context, the reverse of the order
            // in which they were set up at the start.
            MUtils.the_sexecuting(MigrationSymbols.NullCurrentStmt, env.lookupVariable(MigrationSymbols.ContextTool)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
            MUtils.the_sexecuting(MigrationSymbols.CloseStackableContext, env.lookupVariable(MigrationSymbols.ContextTool)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
            // Result is one of three things: the non-null value of MapAssignment, one generated
            // form, or a stream of forms when TransformValue yields several solutions.
            return env.lookupVariable(MigrationSymbols.Result);
        }
        

        /// <summary>
        /// Chooses between a direct mapping and a type-driven rewrite. When
        /// GenerateReflectionHelper is not FALSE, MapAssignment is skipped and Temp becomes nil,
        /// which forces TransformNewValue. Otherwise MapAssignment(NewVar, NewValue) is tried, and
        /// any non-null result is returned as it is.
        /// </summary>
        public Flowable MapAssignmentResult(Environment env, Globals globals)
        {
            // The work below runs in a new child of the caller's environment, and the frames
            // adjoined later by TransformNewValue extend that child.
            env = new Environment(env);
            
            env.setVariable(MigrationSymbols.TempSymbol, env.lookupVariable(MigrationSymbols.GenerateReflectionHelper).getHead() != Globals.FALSE ? Compound.nil : env.lookupVariable(MigrationSymbols.MapAssignment).apply((Compound)env.lookupVariable(MigrationSymbols.NewVar).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            // NullSymbol tests Temp. A non-null mapping is returned unchanged. A null one,
            // including the nil forced by the reflection flag, falls through to TransformNewValue.
            return env.lookupVariable(MigrationSymbols.NullSymbol).apply((Compound)env.lookupVariable(MigrationSymbols.TempSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.TempSymbol) : TransformNewValue(env, globals);
        }
        

        /// <summary>
        /// Runs TransformValue(VarType, NewValue) and builds one assignment for each transformed
        /// value.
        /// </summary>
        public Flowable TransformNewValue(Environment env, Globals globals)
        {
            // crossCons with nil wraps each solution as a one-element list, the only shape
            // BindTransformedValue accepts.
            var goalResult = env.lookupVariable(MigrationSymbols.TransformValue).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil);
            
            var firstSol = BindTransformedValue((Compound)goalResult.getHead(), env, globals);
            // When the first solution yields no binding, the statement is rejected with
            // OutOfTheLanguageException carrying the Let keyword, instead of producing a partial
            // assignment.
            if (firstSol == KStream.theEmptyStream)
            {
                throw new OutOfTheLanguageException((Flowable)SexpressionAtoms.LetKeyword);

            }

            // With a single solution, the frame already bound is adjoined and used directly.
            if ((goalResult.isSingletonStream()))
            {
                return BuildAssignment(env.adjoin((Frame)firstSol.getHead()),  globals);
            }
            // With several solutions, each one goes through label 17 in call, which binds and
            // builds again, so the result is a stream with one assignment per solution.
            return goalResult.flatmap(new GenericInternalFunction(this, 17, new object[] {env, globals}));

        }
        /// <summary>
        /// Chooses the output form once TransformedValue is bound, and the order of the tests
        /// matters. First, an unsupported class on the left of a dot expression is logged. Next
        /// comes the reflection path, taken when GenerateReflectionHelper is set and NewValue is
        /// not a Nothing, Empty or Null marker. Then Variant targets, then members missing from
        /// their class, then array targets with compatible types. Anything else is wrapped in a
        /// guarded try/catch.
        /// </summary>
        public Flowable BuildAssignment(Environment env, Globals globals)
        {
            Flowable result = null;

            // IsNotSupportedType is asked only for dot expressions, and it receives the left part
            // of NewVar's complete name from the symbol table.
            if ((NewVarIsDotExpression(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsNotSupportedType).apply(env.lookupVariable(MigrationSymbols.GetLeftSide).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals)).getHead() != Globals.FALSE)
            {
                result = LogUnsupportedClassAssignment(env, globals);
            }
            else
            {
                // reflectionCheck is TRUE only when the reflection flag is set and NewValue is
                // none of the three zero-argument markers. When it is FALSE, the else-if chain
                // after this block handles the assignment without reflection.
                Flowable reflectionCheck = env.lookupVariable(MigrationSymbols.GenerateReflectionHelper).getHead() != Globals.FALSE ?
                (IsNewValueNothingEmptyOrNull(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) :
                Globals.FALSE;

                if (reflectionCheck.getHead() != Globals.FALSE)
                {
                    // activeXCheck stays FALSE unless every ActiveX test below passes; in that
                    // case the default-property tests further down decide the form.
                    Flowable activeXCheck = Globals.FALSE;
                    // The ActiveX tests run only when NewVar's symbol-table type has the FunType
                    // form and LeftSideIsActiveX is not FALSE.
                    if (IsNewVarFunctionType(env, globals).getHead() != Globals.FALSE && env.lookupVariable(MigrationSymbols.LeftSideIsActiveX).getHead() != Globals.FALSE)
                    {
                        Flowable activeXValue = Globals.FALSE;
                        // A literal NewValue skips the ActiveX tests, and activeXValue stays
                        // FALSE. For any other value, labels 14 and 13 make a short-circuit or:
                        // IsActiveX is tried first, and only a FALSE answer leads on to
                        // IsActiveXControlArrayElementRef.
                        if (env.lookupVariable(MigrationSymbols.IsLiteral).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE)
                        {
                            activeXValue = env.lookupVariable(MigrationSymbols.IsActiveX).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 14, new object[] {env, globals}));
                        }
                        // Labels 12 and 11 make a second or. A TranslatingASet that is not FALSE
                        // is enough; a FALSE one falls back to asking whether NewValue's complete
                        // name has no default property in any source. Both continuations throw
                        // when the answer is still symbolic.
                        if (activeXValue.getHead() != Globals.FALSE && env.lookupVariable(MigrationSymbols.TranslatingASet).flatmap(new GenericInternalFunction(this, 12, new object[] {env, globals})).getHead() != Globals.FALSE)
                        {
                            // Final ActiveX test. NewValue's type must be a VB user type, and the
                            // complete name of that type must have no ActiveX-to-intrinsic mapping
                            // in any source, which is what the NullSymbol result checks.
                            activeXCheck = env.lookupVariable(MigrationSymbols.IsVbUserType).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
                            Globals.FALSE :
                            env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.GetActiveXToIntrinsicAllSources).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
                        }
                    }

                    if (activeXCheck.getHead() != Globals.FALSE)
                    {
                        // ActiveX case: assigns to ResResult(NewVar) the transformed value wrapped
                        // by CastToGetocxInvocation.
                        result = env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.CastToGetocxInvocation).apply(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
                    }
                    else
                    {
                        // When Var is not a PropWithLet and the default-property feature is on,
                        // the output is a call on the reflection helper to its set-primitive-value
                        // member, passing ResResult of NewVar and of NewValue rather than
                        // TransformedValue. Otherwise, a member that NewVar's class lacks is set
                        // through ScSetMemberFromReflection with FALSE as its first argument, and
                        // a member that is present gets a plain assignment of TransformedValue.
                        result = ((env.lookupVariable(MigrationSymbols.PropWithLet).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ?
                        Globals.FALSE :
                        MUtils.the_sexecuting(MigrationSymbols.IsFeatureOn, env.lookupVariable(MigrationSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(MigrationSymbols.SwFeatureDefaultProperty).crossCons((Flowable)Compound.nil), null, globals)
                        ).getHead() == Globals.FALSE ?
                        env.lookupVariable(MigrationSymbols.MissingMemberInClass).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
                        ((Sexp)Globals.TRUE).getHead() == Globals.FALSE ?
                        Globals.FALSE
                        :
                        env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil)), null, globals)
                        :
                        env.lookupVariable(MigrationSymbols.ScSetMemberFromReflection).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil))), null, globals)
                        :
                        MUtils.the_sexecuting(MigrationSymbols.ScMethodCall, env.lookupVariable(MigrationSymbols.HelpersSymbol)).apply(((Sexp)SexpressionAtoms.ReflectionHelperName).crossCons(((Sexp)SexpressionAtoms.SetPrimitiveValueName).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)))), null, globals);
                    }
                }
                else if (env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.VariantMarker).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    // A target whose VarType equals the Variant marker gets a plain assignment,
                    // with no compatibility check and no try/catch.
                    result = env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil)), null, globals);
                }
                else if (env.lookupVariable(MigrationSymbols.MissingMemberInClass).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    // This is the same reflection setter as in the reflection branch, used here
                    // when the flag is off but NewVar names a member its class lacks.
                    result = env.lookupVariable(MigrationSymbols.ScSetMemberFromReflection).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil))), null, globals);
                }
                else
                {
                    // arrayCheck is TRUE only when VarType has the ArrayMarker form and
                    // AreAssignmentTypesIncompatible returns FALSE for VarType, NewValue's type,
                    // NewVar and NewValue. For example, an array target with a compatible value is
                    // assigned directly. An array with incompatible types, or any non-array
                    // target, goes to BuildGuardedAssignment.
                    Flowable arrayCheck = IsVarTypeArray(env, globals).getHead() != Globals.FALSE ?
                    (env.lookupVariable(MigrationSymbols.AreAssignmentTypesIncompatible).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil)))), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) :
                    Globals.FALSE;

                    // The direct array assignment wraps NewVar in ValArg before ResResult, unlike
                    // the other plain assignments in this method.
                    result = arrayCheck.getHead() == Globals.FALSE ?
                    (
                    ((Sexp)Globals.TRUE).getHead() == Globals.FALSE ?
                    Globals.FALSE
                    :
                    BuildGuardedAssignment(env, globals)
                    )
                    :
                    env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.ValArg).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil)), null, globals);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns TRUE when MatchDotExpression yields a frame for NewVar and FALSE when it yields
        /// the empty stream. The other Is methods below have the same shape, each with its own
        /// variable and matcher.
        /// </summary>
        public Flowable NewVarIsDotExpression(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.NewVar).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchDotExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }

        public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression is given the dot marker. A null result means the functor
            // does not match; a non-null one is treated as a compound whose cdr is the argument
            // list.
            var psuedoVarExp = (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotMarker));
            if (psuedoVarExp != null)
            {
                return MatchDotExpressionArgs(((Compound)psuedoVarExp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        public Flowable MatchDotExpressionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments and binds nothing, so the incoming frame is returned
            // as it is. For example, a dot form with arguments a and b matches, while one with a
            // single argument or with three does not.
            if (exp.Length() == 2)
            {

                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;

        }
        /// <summary>
        /// Handles a dot-expression target whose class is not supported. SetInfoForLog is called
        /// before LogClassNotSupported and ResetInfoForLog after it, so the log call runs while the
        /// info is set. That info is Self, NewVar, the type of NewVar's Item and the right part of
        /// NewVar's complete name.
        /// </summary>
        public Flowable LogUnsupportedClassAssignment(Environment env, Globals globals)
        {

            MUtils.the_sexecuting(MigrationSymbols.SetInfoForLog, env.lookupVariable(MigrationSymbols.MappingTable)).apply(env.lookupVariable(MigrationSymbols.SelfSymbol).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(MigrationSymbols.Item, env.lookupVariable(MigrationSymbols.NewVar)).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetRightSide).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.RetSymbol, env.lookupVariable(MigrationSymbols.LogClassNotSupported).apply(env.lookupVariable(MigrationSymbols.SelfSymbol).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(new AssignmentStatementClosure(6, env, globals).crossCons((Flowable)Compound.nil))), null, globals))).forceAllSolutions();
            // LogClassNotSupported, just above, receives a closure with id 6 holding this
            // environment. If that closure is applied with no arguments, it builds the plain
            // assignment.
            MUtils.the_sexecuting(MigrationSymbols.ResetInfoForLog, env.lookupVariable(MigrationSymbols.MappingTable)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
            // The result of the whole assignment is whatever LogClassNotSupported returned.
            return env.lookupVariable(MigrationSymbols.RetSymbol);
        }

        /// <summary>
        /// Body of closure id 6: assigns TransformedValue to ResResult(NewVar), reading both from
        /// the environment the closure captured.
        /// </summary>
        public Flowable BuildPlainAssignment(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil)), null, globals);


        }



        /// <summary>
        /// Returns TRUE when NewValue is a Nothing, Null or Empty marker that has no arguments.
        /// </summary>
        public Flowable IsNewValueNothingEmptyOrNull(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.NewValue).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchNothingEmptyOrNull(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }

        public Flowable MatchNothingEmptyOrNull(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable retval = null;
            // The Nothing marker is tried first. Label 16 then tries Null, which in turn
            // interleaves label 15 for Empty.
            retval = MatchNothingMarker(exp, cframe, env, globals);
            // The promise holds the starting frame, so each later alternative begins from the same
            // bindings and is computed only when the interleaved stream reaches it.
            return retval.interleave(new GenericPromise(this, 16, new object[] {exp, frame, env, globals}));
        }

        /// <summary>
        /// Called from label 15 in call as the last alternative.
        /// </summary>
        public Flowable MatchEmptyMarkerAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchEmptyMarker(exp, cframe, env, globals);
        }


        /// <summary>
        /// Called from label 16 in call before the Empty alternative.
        /// </summary>
        public Flowable MatchNullMarkerAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchNullMarker(exp, cframe, env, globals);
        }


        public Flowable MatchEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.EmptyMarker)) != null)
            {
                return MatchEmptyMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;


        }

        /// <summary>
        /// Matches only when there are no arguments: (Empty) matches, but (Empty x) does not.
        /// </summary>
        public Flowable MatchEmptyMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;

            }
            return KStream.theEmptyStream;
        }




        public Flowable MatchNullMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.NullMarker)) != null)
            {
                return MatchNullMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Like the Empty case, only a Null marker with no arguments matches.
        /// </summary>
        public Flowable MatchNullMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;

            }
            return KStream.theEmptyStream;
        }






        public Flowable MatchNothingMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.NothingMarker)) != null)
            {
                return MatchNothingMarkerArgs(((Compound)exp).cdr, cframe, env, globals);

            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Like the Empty case, only a Nothing marker with no arguments matches.
        /// </summary>
        public Flowable MatchNothingMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;

            }
            return KStream.theEmptyStream;
        }



        /// <summary>
        /// Returns TRUE when NewVar's symbol-table type has the FunType form with at least one
        /// argument. BuildAssignment uses it to gate the ActiveX cast.
        /// </summary>
        public Flowable IsNewVarFunctionType(Environment env, Globals globals)
        {
            Sexp exp = MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchFunType(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }
        public Flowable MatchFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.FunTypeSymbol))!=null)
            {
                return MatchFunTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires at least one argument. The first is bound to T, and whatever follows, possibly
        /// nothing, is bound to Rest. For (FunType Integer a b), T is Integer and Rest is the
        /// segment a b; (FunType) fails.
        /// </summary>
        public Flowable MatchFunTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.TSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;

            }
            return BindFunTypeRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindFunTypeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from exp to the end of the list, so Rest takes the whole remainder
            // in one binding.
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Continuation for label 14, applied to each answer of IsActiveX. A symbolic answer cannot
        /// be branched on, so it raises UnknownErrorException. FALSE leads to
        /// IsActiveXControlArrayElementRef, whose answers go through label 13. Any other constant
        /// is returned as the result.
        /// </summary>
        public Flowable CheckActiveXControlArrayElement(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            if (arg == (Globals.FALSE))
            {
                return env.lookupVariable(MigrationSymbols.IsActiveXControlArrayElementRef).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 13, new object[] {env, globals}));
            }
            return arg;

        }

        /// <summary>
        /// Continuation for label 13. It rejects a symbolic answer and returns any constant
        /// unchanged.
        /// </summary>
        public Flowable ReduceControlArrayCondition(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            if (arg == (Globals.FALSE))
            {
                return Globals.FALSE;
            }
            return arg;

        }

        /// <summary>
        /// Continuation for label 12 on the answers of TranslatingASet. A FALSE answer falls back
        /// to NullSymbol of GetDefaultPropAllSources for NewValue's complete name, whose answers
        /// label 11 checks. Any other constant is returned as it is.
        /// </summary>
        public Flowable CheckDefaultPropAllSources(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            if (arg == (Globals.FALSE))
            {
                return env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.GetDefaultPropAllSources).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 11, new object[] {env, globals}));
            }
            return arg;

        }

        /// <summary>
        /// Continuation for label 11. It applies the same constant check as label 13.
        /// </summary>
        public Flowable ReduceDefaultPropCondition(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");

            }
            if (arg == (Globals.FALSE))
            {
                return Globals.FALSE;
            }
            return arg;

        }




        /// <summary>
        /// Returns TRUE when VarType has the ArrayMarker form with any number of arguments, zero
        /// included. The argument matcher only binds S to the whole argument segment.
        /// </summary>
        public Flowable IsVarTypeArray(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.VarType).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchArrayMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            retval = PairFrame.nil;
            return Globals.FALSE;
            

        }
        public Flowable MatchArrayMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.ArrayMarker))!= null)
            {
                return MatchArrayMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchArrayMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArraySegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindArraySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.SSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));

        }


        /// <summary>
        /// Used for non-array targets and for arrays with incompatible types.
        /// CommentOutAssignmentIfInvalid runs first, with VarType, NewValue's type, NewVar and
        /// NewValue, and only its side effects are kept.
        /// </summary>
        public Flowable BuildGuardedAssignment(Environment env, Globals globals)
        {
            env.lookupVariable(MigrationSymbols.CommentOutAssignmentIfInvalid).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewVar).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
            // The result is a TryCatch form. Its try part is closure 4 (BuildTryBody) and its
            // handler is closure 5 (BuildCatchBody). Both capture this environment, so their
            // bodies read NewVar, TransformedValue, Var and ValueSymbol from it when applied.
            return env.lookupVariable(MigrationSymbols.TryCatch).apply(new AssignmentStatementClosure(4, env, globals).crossCons(new AssignmentStatementClosure(5, env, globals).crossCons((Flowable)Compound.nil)), null, globals);

        }

        /// <summary>
        /// Argument matcher for closure id 5. It needs exactly two arguments, bound in order to
        /// ExceptionMessageText and StackTraceText. Any other count gives the empty stream, and
        /// apply then takes its no-match path.
        /// </summary>
        public Flowable BindExceptionArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.ExceptionMessageText, exp.car));
                exp = exp.cdr;
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.StackTraceText, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }


        /// <summary>
        /// Handler body: a sequence of the EWI for an invalid statement in CurrentSubName, followed
        /// by a Rem. The Rem text is built by StringAppend from the formatted Var, the assignment
        /// operator and the formatted ValueSymbol. It uses Var and ValueSymbol as
        /// TranslateAssignment left them, not NewVar or TransformedValue.
        /// </summary>
        public Flowable BuildCatchBody(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.LogAndGetEwi).apply(env.lookupVariable(MigrationSymbols.LogmInvalidStatement).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RemKeyword).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(MUtils.the_sexecuting(MigrationSymbols.GetExpr, env.lookupVariable(MigrationSymbols.FormatExpression)).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)SexpressionAtoms.AssignmentOperator).crossCons(MUtils.the_sexecuting(MigrationSymbols.GetExpr, env.lookupVariable(MigrationSymbols.FormatExpression)).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Try body: the same plain assignment of TransformedValue to ResResult(NewVar) that
        /// closure 6 builds.
        /// </summary>
        public Flowable BuildTryBody(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.NewVar).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.TransformedValue).crossCons((Flowable)Compound.nil)), null, globals);
        }

        public Flowable BindTransformedValue(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Accepts only a one-element list: the test fails for nil and for any list with a
            // second element. For (x) it binds TransformedValue to x; for () or (x y) it returns
            // the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.TransformedValue, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Handles a Nothing assignment when Asp() is not FALSE. It takes VarType's string as the
        /// class name and looks up the class definition in UserTypes for a user class, otherwise in
        /// LibraryGlobals. TheFindResultValue starts as the negative-one atom and is replaced only
        /// when a definition is found, by the result of searching that definition for the class
        /// terminate member.
        /// </summary>
        public Flowable HandleNothingAssignmentWithAsp(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.TheClassName, MUtils.the_sexecuting(MigrationSymbols.GetStr, env.lookupVariable(MigrationSymbols.VarType)).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.TheClassDefinition, (Flowable)Compound.nil)).forceAllSolutions();

            (env.lookupVariable(MigrationSymbols.IsAUserClass).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
            env.setVariable(MigrationSymbols.TheClassDefinition, env.lookupVariable(MigrationSymbols.GetHashMultiple).apply(env.lookupVariable(MigrationSymbols.TheClassName).crossCons(env.lookupVariable(MigrationSymbols.LibraryGlobals).crossCons((Flowable)Compound.nil)), null, globals)) :
            env.setVariable(MigrationSymbols.TheClassDefinition, env.lookupVariable(MigrationSymbols.GetHashMultiple).apply(env.lookupVariable(MigrationSymbols.TheClassName).crossCons(env.lookupVariable(MigrationSymbols.UserTypes).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

            ((Sexp)env.defineVariable(MigrationSymbols.TheFindResultValue, (Flowable)SexpressionAtoms.NegativeOneValue)).forceAllSolutions();

            ((env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.TheClassDefinition).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ?
            Globals.TRUE :
            env.setVariable(MigrationSymbols.TheFindResultValue, env.lookupVariable(MigrationSymbols.GetFieldInfoFromClass).apply(((Sexp)SexpressionAtoms.ClassTerminateName).crossCons(env.lookupVariable(MigrationSymbols.TheClassName).crossCons(env.lookupVariable(MigrationSymbols.TheClassDefinition).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)))), null, globals))).forceAllSolutions();

            // Only a non-null find result leads to FillTerminateCallWithAsp; otherwise TRUE is
            // returned, and the only effects are the variables defined above.
            return (env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.TheFindResultValue).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE :
            FillTerminateCallWithAsp(env, globals);
        }
        /// <summary>
        /// Works like FillTerminateCall, except that when Var has the CallMarker form, the PME text
        /// is Var's GetStr2 string instead of its formatted expression.
        /// </summary>
        public Flowable FillTerminateCallWithAsp(Environment env, Globals globals)
        {
            // ManualFill is set before the PME text is stored and is read again after logging to
            // decide whether to clear that text.
            env.setVariable(MigrationSymbols.ManualFill, (Flowable)Globals.TRUE).forceAllSolutions();

            (IsVarCall(env, globals).getHead() == Globals.FALSE ?
            env.lookupVariable(MigrationSymbols.RsSetPme).apply(MUtils.the_sexecuting(MigrationSymbols.GetExpr, env.lookupVariable(MigrationSymbols.FormatExpression)).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals) :
            env.lookupVariable(MigrationSymbols.RsSetPme).apply(MUtils.the_sexecuting(MigrationSymbols.GetStr2, env.lookupVariable(MigrationSymbols.Var)).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();


            // The EWI for an object that Nothing does not destroy is logged with the PME text
            // stored just above, so RsSetPme has to run first.
            env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmNothingNotDestroyObject).crossCons(env.lookupVariable(MigrationSymbols.RsGetPme).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            
            if (env.lookupVariable(MigrationSymbols.ManualFill).getHead() != Globals.FALSE)
            {
                // The one-element argument list holding the empty string is built on first use and
                // kept in a shared static slot for later calls. Passing it to RsSetPme clears the
                // PME text after logging.
                if (SexpressionAtoms.CompoundSlot02 == null)
                {
                    SexpressionAtoms.CompoundSlot02 = new Compound((Sexp)SexpressionAtoms.EmptyString, (Compound)Compound.nil);
                }
                return env.lookupVariable(MigrationSymbols.RsSetPme).apply(SexpressionAtoms.CompoundSlot02, null, globals);
            }
            // Reached only when ManualFill is FALSE at the test above.
            return Globals.TRUE;
        }

        /// <summary>
        /// Returns TRUE when Var has the CallMarker form, whatever its arguments.
        /// </summary>
        public Flowable IsVarCall(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Var).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchVarCall(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }
        public Flowable MatchVarCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.CallMarker))!= null)
            {
                return MatchVarCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;

        }
        public Flowable MatchVarCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindVarCallSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindVarCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.SSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));

        }

        /// <summary>
        /// Handles Var = Nothing without Asp. When Var is an IdReference with exactly one argument,
        /// the selective rules manager is asked to use the rule given by SubKeyword and
        /// RemoveNothingAssignmentsAction. Then HandleClassTerminate runs if
        /// IsAssignNothingException accepts VarType. The return value is nil in every case, and
        /// TranslateAssignment only forces it.
        /// </summary>
        public Flowable HandleNothingAssignment(Environment env, Globals globals)
        {
            Flowable ruleResult;
            if (IsVarIdReference(env, globals).getHead() != Globals.FALSE)
            {
                // The rule argument list is built on first use and kept in a shared static slot.
                if (SexpressionAtoms.CompoundSlot03 == null)
                {
                    SexpressionAtoms.CompoundSlot03 = new Compound((Sexp)SexpressionAtoms.SubKeyword, new Compound((Sexp)SexpressionAtoms.RemoveNothingAssignmentsAction, (Compound)Compound.nil));
                }
                ruleResult = MUtils.the_sexecuting(MigrationSymbols.UseRule, env.lookupVariable(MigrationSymbols.SelectiveRulesManager)).apply(SexpressionAtoms.CompoundSlot03, null, globals);
            }
            else
            {
                ruleResult = Globals.TRUE;
            }
            ruleResult.forceAllSolutions();
            (env.lookupVariable(MigrationSymbols.IsAssignNothingException).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : HandleClassTerminate(env, globals)).forceAllSolutions();
            return (Flowable)Compound.nil;
        }
        /// <summary>
        /// Does the same lookup as HandleNothingAssignmentWithAsp: the class definition by string
        /// name from UserTypes or LibraryGlobals, then the class terminate member. Only a non-null
        /// find result goes on to FillTerminateCall.
        /// </summary>
        public Flowable HandleClassTerminate(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.TheClassName, MUtils.the_sexecuting(MigrationSymbols.GetStr, env.lookupVariable(MigrationSymbols.VarType)).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(MigrationSymbols.TheClassDefinition, (Flowable)Compound.nil)).forceAllSolutions();

            (env.lookupVariable(MigrationSymbols.IsAUserClass).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
            env.setVariable(MigrationSymbols.TheClassDefinition, env.lookupVariable(MigrationSymbols.GetHashMultiple).apply(env.lookupVariable(MigrationSymbols.TheClassName).crossCons(env.lookupVariable(MigrationSymbols.LibraryGlobals).crossCons((Flowable)Compound.nil)), null, globals)) :
            env.setVariable(MigrationSymbols.TheClassDefinition, env.lookupVariable(MigrationSymbols.GetHashMultiple).apply(env.lookupVariable(MigrationSymbols.TheClassName).crossCons(env.lookupVariable(MigrationSymbols.UserTypes).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();

            ((Sexp)env.defineVariable(MigrationSymbols.TheFindResultValue, (Flowable)SexpressionAtoms.NegativeOneValue)).forceAllSolutions();

            ((env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.TheClassDefinition).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ?
            Globals.TRUE :
            env.setVariable(MigrationSymbols.TheFindResultValue, env.lookupVariable(MigrationSymbols.GetFieldInfoFromClass).apply(((Sexp)SexpressionAtoms.ClassTerminateName).crossCons(env.lookupVariable(MigrationSymbols.TheClassName).crossCons(env.lookupVariable(MigrationSymbols.TheClassDefinition).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)))), null, globals))).forceAllSolutions();

            return (env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.TheFindResultValue).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE :
            FillTerminateCall(env, globals);
        }
        /// <summary>
        /// Stores the formatted Var as PME text, logs the EWI with it, and then, while ManualFill
        /// is still set, clears the text with the cached empty-string list.
        /// </summary>
        public Flowable FillTerminateCall(Environment env, Globals globals)
        {
            env.setVariable(MigrationSymbols.ManualFill, (Flowable)Globals.TRUE).forceAllSolutions();

            env.lookupVariable(MigrationSymbols.RsSetPme).apply(MUtils.the_sexecuting(MigrationSymbols.GetExpr, env.lookupVariable(MigrationSymbols.FormatExpression)).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();

            env.lookupVariable(MigrationSymbols.LogEwi).apply(env.lookupVariable(MigrationSymbols.LogmNothingNotDestroyObject).crossCons(env.lookupVariable(MigrationSymbols.RsGetPme).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();

            if (env.lookupVariable(MigrationSymbols.ManualFill).getHead() != Globals.FALSE)
            {
                if (SexpressionAtoms.CompoundSlot02 == null)
                {
                    SexpressionAtoms.CompoundSlot02 = new Compound((Sexp)SexpressionAtoms.EmptyString, (Compound)Compound.nil);
                }
                return env.lookupVariable(MigrationSymbols.RsSetPme).apply(SexpressionAtoms.CompoundSlot02, null, globals);
            }
            return Globals.TRUE;
        }
        /// <summary>
        /// Returns TRUE when Var is an IdReference with exactly one argument.
        /// </summary>
        public Flowable IsVarIdReference(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Var).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchIdReference(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;
        }
        public Flowable MatchIdReference(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.IdReference))!= null)
            {
                return MatchIdReferenceArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchIdReferenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The negated test means the list is non-empty and has no second element. (Id x)
            // matches, while (Id) and (Id x y) do not.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return cframe;

            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns TRUE when TmpNewVarType passes AMHelper.isType for the late-binding assignment
        /// type; it is the first link of the default-property chain.
        /// </summary>
        public Flowable IsLateBoundType(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.TmpNewVarType).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchLateBoundType(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }
        /// <summary>
        /// This and the other isType matchers bind nothing. They return the incoming frame on
        /// success and the empty stream otherwise.
        /// </summary>
        public Flowable MatchLateBoundType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MigrationSymbols.VbAssignmentLateBindingType, expr, env, globals))
            {
                return KStream.theEmptyStream;

            }
            return cframe;
        }
        /// <summary>
        /// If TmpNewVarType has the form (FunType T ...), T is bound in an extended environment and
        /// TmpNewVarType is set to it through that environment. Otherwise nil is returned and the
        /// type is left alone. For example, (FunType Long x) makes TmpNewVarType Long.
        /// </summary>
        public Flowable UnwrapFunctionType(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.TmpNewVarType).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchTmpFunType(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {

                // The frame binds T and R, and it has to be adjoined before T can be looked up on
                // the next line.
                env = env.adjoin((Frame)retval.getHead());

                return env.setVariable(MigrationSymbols.TmpNewVarType, env.lookupVariable(MigrationSymbols.TSymbol));

            }
            retval = PairFrame.nil;
            return Compound.nil;

        }
        public Flowable MatchTmpFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.FunTypeSymbol))!= null)
            {
                return MatchTmpFunTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as MatchFunTypeArgs, but the remainder is bound to R instead of Rest.
        /// </summary>
        public Flowable MatchTmpFunTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.TSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;

            }
            return BindTmpFunTypeRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindTmpFunTypeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.RSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));

        }
        /// <summary>
        /// Returns TRUE when ValueSymbol has the CallMarker form; TranslateAssignment then rewrites
        /// the value through GetNewFunction.
        /// </summary>
        public Flowable IsValueCall(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.ValueSymbol).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchValueCall(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }
        public Flowable MatchValueCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.CallMarker))!= null)
            {
                return MatchValueCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchValueCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindValueCallDecl(exp, exp, cframe, env, globals);
        }
        public Flowable BindValueCallDecl(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.Decl, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Applies the same CallMarker test as IsValueCall, but to Var. The Decl binding does not
        /// leave this method, which returns only TRUE or FALSE.
        /// </summary>
        public Flowable IsVarCallExpression(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Var).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchVarCallExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }
        public Flowable MatchVarCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.CallMarker))!= null)
            {
                return MatchVarCallExpressionArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchVarCallExpressionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindVarCallExpressionDecl(exp, exp, cframe, env, globals);
        }
        public Flowable BindVarCallExpressionDecl(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.Decl, new SegmentAtom(exp, (Compound)Compound.nil)));

        }




        /// <summary>
        /// Returns TRUE when Var passes isType for CurrentFunctionRef. TranslateAssignment asks
        /// this only when the current sub is a function.
        /// </summary>
        public Flowable IsCurrentFunctionRef(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.Var).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchCurrentFunctionRef(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;

            }
            retval = PairFrame.nil;
            return Globals.FALSE;

        }
        public Flowable MatchCurrentFunctionRef(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MigrationSymbols.CurrentFunctionRef, expr, env, globals))
            {
                return KStream.theEmptyStream;

            }
            return cframe;
        }

        /// <summary>
        /// Records each side's syntax context with CodeStats: Var as the left side, then
        /// ValueSymbol as the right side. Only the second call's result is returned, and the caller
        /// forces it.
        /// </summary>
        public Flowable CheckAssignmentSyntax(Environment env, Globals globals)
        {
            MUtils.the_sexecuting(MigrationSymbols.CheckSyntaxContext, env.lookupVariable(MigrationSymbols.CodeStats)).apply(env.lookupVariable(MigrationSymbols.Var).crossCons(MUtils.the_sexecuting(MigrationSymbols.AssignmentLeftSide, env.lookupVariable(MigrationSymbols.CodeStats)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(MigrationSymbols.CheckSyntaxContext, env.lookupVariable(MigrationSymbols.CodeStats)).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons(MUtils.the_sexecuting(MigrationSymbols.AssignmentRightSide, env.lookupVariable(MigrationSymbols.CodeStats)).crossCons((Flowable)Compound.nil)), null, globals);
        }

        /// <summary>
        /// Argument matcher for closure id 2. It needs exactly two arguments, bound to Var and
        /// ValueSymbol; any other count gives the empty stream.
        /// </summary>
        public Flowable BindVarValueArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.Var, exp.car));
                exp = exp.cdr;
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.ValueSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Body of closure id 2: returns the value, converted or not according to its own type.
        /// </summary>
        public Flowable ConvertValue(Environment env, Globals globals)
        {

            return ConvertValueByType(env, globals);
        }
        /// <summary>
        /// Chooses a conversion from GetOnlyType(ValueSymbol); the cases are explained at each
        /// branch below.
        /// </summary>
        public Flowable ConvertValueByType(Environment env, Globals globals)
        {

            Sexp exp = env.lookupVariable(MigrationSymbols.GetOnlyType).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchTypedValue(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Variant, Object or VB user type, with TheType bound to the type. When migrating
                // a web class, a web item object is kept as it is. Otherwise, under ActiveX, an
                // enum-typed value is extended with ExtendEnumName(Value, TheType, Value).
                // Otherwise a Var that is not a PropWithLet gets the value through
                // GetDefaultPropsToScalar, and a PropWithLet Var keeps the value unchanged.
                env = env.adjoin((Frame)retval.getHead());
                return (env.lookupVariable(MigrationSymbols.IsMigratingAWebClass).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsAWebItemObject).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil), null, globals)).getHead() == Globals.FALSE ?
                (env.lookupVariable(MigrationSymbols.ActiveXKeyword).apply((Compound)Compound.nil, null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsAEnum).apply(env.lookupVariable(MigrationSymbols.TheType).crossCons((Flowable)Compound.nil), null, globals)).getHead() == Globals.FALSE ?
                env.lookupVariable(MigrationSymbols.PropWithLet).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
                ((Sexp)Globals.TRUE).getHead() == Globals.FALSE ?
                Globals.FALSE :
                env.lookupVariable(MigrationSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil), null, globals)
                :
                env.lookupVariable(MigrationSymbols.ValueSymbol)
                :
                env.lookupVariable(MigrationSymbols.ExtendEnumName).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons(env.lookupVariable(MigrationSymbols.TheType).crossCons(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil))), null, globals)
                :
                env.lookupVariable(MigrationSymbols.ValueSymbol);

            }
            // BindElse binds Else to the type and returns a frame, so it is the catch-all for
            // every type the first case rejects. Such values always go through
            // GetDefaultPropsToScalar.
            if ((retval = BindElse(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {

                env = env.adjoin((Frame)retval.getHead());

                return env.lookupVariable(MigrationSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil), null, globals);

            }
            throw new OutOfTheLanguageException((Flowable)SexpressionAtoms.MatchCaseKeyword);
        }
        public Flowable BindElse(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.ElseSymbol, (Flowable)expr));
            return cframe;
        }

        /// <summary>
        /// Tries the Variant, Object and VB user type alternatives, then label 10 adds to each
        /// matching frame a binding of TheType to the type itself.
        /// </summary>
        public Flowable MatchTypedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            retval = MatchVariantOrObject(exp, cframe, env, globals);

            return retval.flatmap(new GenericInternalFunction(this, 10, new object[] {exp, env, globals}));
        }

        public Flowable BindTheType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.TheType, (Flowable)exp));
            return cframe;


        }
        /// <summary>
        /// Variant is tried first. Label 9 interleaves Object, and that in turn interleaves label 8
        /// for the VB user type.
        /// </summary>
        public Flowable MatchVariantOrObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable retval = null;
            retval = MatchVariantMarker(exp, cframe, env, globals);

            return retval.interleave(new GenericPromise(this, 9, new object[] {exp, frame, env, globals}));
        }

        public Flowable MatchVbUserType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MigrationSymbols.VbUserType, exp, env, globals))
            {
                return KStream.theEmptyStream;

            }
            return cframe;
        }
        public Flowable MatchObjectAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchObjectMarker(exp, cframe, env, globals);
        }
        public Flowable MatchObjectMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.ObjectMarker))!= null)
            {
                return MatchObjectMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchObjectMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only an Object marker with no arguments.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchVariantMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.VariantMarker))!= null)
            {
                return MatchVariantMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchVariantMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only a Variant marker with no arguments.
            if (exp == Compound.nil)
            {
                return cframe;

            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Argument matcher for closure id 1. The list must be non-empty, and its first element
        /// must be a bang form. Label 5 binds BangExpression to that whole form, then label 6
        /// requires exactly one further argument, bound to ValueSymbol. For (bang-form v) both
        /// bindings succeed; for (bang-form) or (bang-form v w) the stream is empty.
        /// </summary>
        public Flowable MatchBangArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable argument = MatchBangExpression(exp.car, cframe, env, globals);
                return argument.flatmap(new GenericInternalFunction(this, 6,
                                new object[] {exp.cdr, env, globals}));

            }
            return KStream.theEmptyStream;
        }

        public Flowable BindBangValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same one-element rule as BindTransformedValue, but here the single remaining
            // argument becomes ValueSymbol.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.ValueSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchBangExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            retval = MatchBangMarker(exp, cframe, env, globals);

            // Label 5 keeps the whole bang form, not just its arguments, so ExpandBangExpression
            // can call GetCallExp on it.
            return retval.flatmap(new GenericInternalFunction(this, 5, new object[] {exp, env, globals}));
        }

        public Flowable BindBangExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.BangExpression, (Flowable)exp));
            return cframe;
        }
        public Flowable MatchBangMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.BangMarker))!= null)
            {
                return MatchBangMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBangMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any argument count matches, and the argument segment is bound to S1.
            return BindBangSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindBangSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.S1, new SegmentAtom(exp, (Compound)Compound.nil)));

        }
        /// <summary>
        /// Builds the new target with GetNewVar from BangExpression's call expression and
        /// ValueSymbol.
        /// </summary>
        public Flowable ExpandBangExpression(Environment env, Globals globals)
        {

            return env.lookupVariable(MigrationSymbols.GetNewVar).apply(MUtils.the_sexecuting(MigrationSymbols.GetCallExp, env.lookupVariable(MigrationSymbols.BangExpression)).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil)), null, globals);
        }


        /// <summary>
        /// Argument matcher for closure id 0. It applies the same two-argument rule as
        /// BindVarValueArgs.
        /// </summary>
        public Flowable BindVarValue(Compound exp, Environment env, Globals globals)
        {
            Frame cframe;
            cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.Var, exp.car));
                exp = exp.cdr;
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.ValueSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }
        /// <summary>
        /// Body of closure id 0: returns the target, converted or not according to its type.
        /// </summary>
        public Flowable ConvertVar(Environment env, Globals globals)
        {

            return ConvertVarByType(env, globals);
        }
        public Flowable ConvertVarByType(Environment env, Globals globals)
        {
            // The subject is a pair of Var's type and Var itself. Three cases are tried in order,
            // and when none matches, OutOfTheLanguageException with the match-case keyword is
            // thrown.
            Sexp exp = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.GetOnlyType).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil)), null, globals).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            // The first case takes any type that is not primitive, complex or a param array.
            if ((retval = MatchTypedPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {

                env = env.adjoin((Frame)retval.getHead());
                // While a web class is being migrated, a web item object is returned unchanged.
                if ((env.lookupVariable(MigrationSymbols.IsMigratingAWebClass).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsAWebItemObject).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals)).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(MigrationSymbols.Var);
                }
                // fontCheck is TRUE only when TheType's complete name equals the stdole Font type,
                // Var is a PropWithLet, and ValueSymbol's type equals the String marker.
                Flowable fontCheck = env.lookupVariable(MigrationSymbols.EqualSymbol).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.TheType).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)SexpressionAtoms.StdoleFontType).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE ?
                env.lookupVariable(MigrationSymbols.PropWithLet).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
                Globals.FALSE :
                env.lookupVariable(MigrationSymbols.EqualSymbol).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.ValueSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringMarker).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals)
                :
                Globals.FALSE;

                // When fontCheck holds, the target goes through GetDefaultPropsToScalar even
                // though it is a PropWithLet. Otherwise a PropWithLet target is kept and any other
                // target goes through GetDefaultPropsToScalar.
                return fontCheck.getHead() == Globals.FALSE ?
                env.lookupVariable(MigrationSymbols.PropWithLet).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
                ((Sexp)Globals.TRUE).getHead() == Globals.FALSE ?
                Globals.FALSE :
                env.lookupVariable(MigrationSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals)
                :
                env.lookupVariable(MigrationSymbols.Var)
                :
                env.lookupVariable(MigrationSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals);
            }
            // Reached only for simple types, because the typed-pair case rejects them. It takes a
            // Var that is a call with a parameter list, binding FunRef, Params and ACall.
            if ((retval = MatchCallPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {

                env = env.adjoin((Frame)retval.getHead());

                return ExpandDefaultPropertyCall(env, globals);

            }
            // Last case, for simple-typed targets that are not such calls. A PropWithLet Var whose
            // TheType is Variant, Object or a VB user type is kept; every other target goes
            // through GetDefaultPropsToScalar.
            if ((retval = MatchAnyPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {

                env = env.adjoin((Frame)retval.getHead());
                return (env.lookupVariable(MigrationSymbols.PropWithLet).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ?
                Globals.FALSE :
                IsTheTypeVariantOrObject(env, globals)).getHead() == Globals.FALSE ?
                env.lookupVariable(MigrationSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(MigrationSymbols.Var).crossCons((Flowable)Compound.nil), null, globals) :
                env.lookupVariable(MigrationSymbols.Var);
            }
            throw new OutOfTheLanguageException((Flowable)SexpressionAtoms.MatchCaseKeyword);
        }

        /// <summary>
        /// Returns TRUE when TheType is a Variant marker, an Object marker or a VB user type. The
        /// later alternatives are reached through labels 4 and 3.
        /// </summary>
        public Flowable IsTheTypeVariantOrObject(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.TheType).getHead();
            Flowable retval = null;
            Frame cframe = PairFrame.nil;
            if ((retval = MatchTheTypeVariantOrObject(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }

            retval = PairFrame.nil;
            return Globals.FALSE;

        }
        public Flowable MatchTheTypeVariantOrObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable retval = null;
            retval = MatchTheTypeVariantMarker(exp, cframe, env, globals);
            return retval.interleave(new GenericPromise(this, 4, new object[] {exp, frame, env, globals}));
        }
        public Flowable MatchTheTypeUserType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MigrationSymbols.VbUserType, exp, env, globals))
            {
                return KStream.theEmptyStream;

            }
            return cframe;
        }
        public Flowable MatchTheTypeObjectAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTheTypeObjectMarker(exp, cframe, env, globals);
        }
        public Flowable MatchTheTypeObjectMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.ObjectMarker))!= null)
            {
                return MatchTheTypeObjectMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTheTypeObjectMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchTheTypeVariantMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.VariantMarker))!= null)
            {
                return MatchTheTypeVariantMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }

        public Flowable MatchTheTypeVariantMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;

            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchAnyPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.EPair))!= null)
            {
                return MatchAnyPairArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Any two-element pair matches, and its first element is bound to TheType.
        /// </summary>
        public Flowable MatchAnyPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.TheType, (Flowable)exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;

            }
        }
        /// <summary>
        /// Asks GetDefaultPropForCall, given FunRef's type, FunRef and whether Params is non-empty,
        /// for a default property to insert.
        /// </summary>
        public Flowable ExpandDefaultPropertyCall(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.ExpandDefProp, env.lookupVariable(MigrationSymbols.GetDefaultPropForCall).apply(MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.FunRef).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.FunRef).crossCons(((Flowable)(env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.ParamsSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE)).crossCons((Flowable)Compound.nil))), null, globals))).forceAllSolutions();


            // A non-null answer becomes a new CallMarker form of that answer, with a ParamList
            // into which crossAppend splices the Params segment. A null answer returns Var
            // unchanged.
            return env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.ExpandDefProp).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.CallMarker).apply(env.lookupVariable(MigrationSymbols.ExpandDefProp).crossCons(env.lookupVariable(MigrationSymbols.ParamList).apply(env.lookupVariable(MigrationSymbols.ParamsSymbol).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals) : env.lookupVariable(MigrationSymbols.Var);

        }
        public Flowable MatchCallPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.EPair))!= null)
            {

                return MatchCallPairArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Skips the pair's type element and then needs exactly one more element, which must be a
        /// call. For example, (EPair t (Call f (ParamList ...))) goes on to MatchCallExpression.
        /// </summary>
        public Flowable MatchCallPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;

            }
            else
            {
                return KStream.theEmptyStream;

            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchCallExpression(exp.car, cframe, env, globals);

            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            retval = MatchCallMarker(exp, cframe, env, globals);

            // Once the call form matches, label 2 binds ACall to the whole call expression.
            return retval.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, env, globals}));
        }

        public Flowable BindACall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.ACall, (Flowable)exp));
            return cframe;
        }
        public Flowable MatchCallMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.CallMarker))!= null)
            {
                return MatchCallMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;

        }

        /// <summary>
        /// The first argument is bound to FunRef, and exactly one argument, a ParamList, must
        /// follow it. No arguments, one argument or three and more all fail.
        /// </summary>
        public Flowable MatchCallMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.FunRef, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;

            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {

                return MatchParamList(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;

        }

        public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.ParamList))!= null)
            {
                return MatchParamListArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindParams(exp, exp, cframe, env, globals);
        }
        public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Params is bound to all of the ParamList's arguments, so an empty parameter list
            // still matches.
            return cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.ParamsSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));

        }
        public Flowable MatchTypedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MigrationSymbols.EPair))!= null)
            {
                return MatchTypedPairArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchTypedPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // Needs exactly two elements.
            if (exp.Length() == 2)
            {

                // This inverts MatchSimpleType: a simple type makes this case fail so the later
                // cases can take it, and only a non-simple type continues.
                if (MatchSimpleType(exp.car, cframe, env, globals) != KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;

                }
                // TheType is bound to the type element, the first element of the pair.
                cframe = ((PairFrame)cframe).addBinding(new Binding(MigrationSymbols.TheType, (Flowable)exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchSimpleType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable retval = null;
            retval = MatchPrimitiveType(exp, cframe, env, globals);

            // Primitive types are tried first. Label 1 interleaves complex types, and that
            // interleaves label 0 for param-array types. Callers only test whether the result is
            // the empty stream.
            return retval.interleave(new GenericPromise(this, 1, new object[] {exp, frame, env, globals}));
        }

        public Flowable MatchParamArrayType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MigrationSymbols.VbParamArrayType, exp, env, globals))
            {
                return KStream.theEmptyStream;

            }
            return cframe;
        }

        public Flowable MatchComplexType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MigrationSymbols.VbComplexType, exp, env, globals))
            {
                return KStream.theEmptyStream;

            }
            return cframe;
        }
        public Flowable MatchPrimitiveType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MigrationSymbols.VbPrimitiveType, exp, env, globals))
            {
                return KStream.theEmptyStream;

            }
            return cframe;
        }
        /// <summary>Runs the delayed matching step identified by a label.
        /// </summary>
        /// <param name="label">- The label defining the closure matching body.
        /// </param>
        /// <param name="state">- The local state (variable bindings) of the executing
        /// closure.
        /// </param>
        /// <param name="arg">- The sexpression being evaluated against.
        /// </param>
        /// <returns> The stream resulting form evaluating the closure body.
        /// </returns>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;

            // Each label is a continuation created by a method above. 17 comes from
            // TransformNewValue, 16 and 15 from MatchNothingEmptyOrNull, and 14 to 11 from
            // BuildAssignment's ActiveX tests. 10, 9 and 8 come from the value-type matchers, 7, 6
            // and 5 from the bang matching, 4 and 3 from IsTheTypeVariantOrObject, 2 from
            // MatchCallExpression, and 1 and 0 from MatchSimpleType. The state array holds values
            // in the order the creating site wrote them.
            switch (label)
            {
                case 17:
                    // arg is one TransformValue solution wrapped as a one-element list. It is
                    // bound and built in the environment that TransformNewValue captured.
                    retval = BuildAssignment(((Environment)state[0]).adjoin((Frame)BindTransformedValue((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead()), (Globals)state[1]);
                    break;
                case 16:
                    // Promise labels carry exp, frame, env and globals, and they chain the next
                    // alternative through a new promise, so each alternative is computed only when
                    // the interleaved stream reaches it.
                    Flowable iterator = MatchNullMarkerAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    retval = iterator.interleave(new GenericPromise(this, 15, new object[] {state[0], state[1], state[2], state[3]}));
                    break;
                case 15:
                    retval = MatchEmptyMarkerAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 14:
                    retval = CheckActiveXControlArrayElement(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 13:
                    retval = ReduceControlArrayCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 12:
                    retval = CheckDefaultPropAllSources(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 11:
                    retval = ReduceDefaultPropCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 10:
                    // For flatmap labels, arg is the frame that the previous matcher produced, and
                    // the binder extends it.
                    retval = BindTheType((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    Flowable otherTemp = MatchObjectAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    retval = otherTemp.interleave(new GenericPromise(this, 8, new object[] {state[0], state[1], state[2], state[3]}));
                    break;
                case 8:
                    retval = MatchVbUserType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 7:
                    // Only globals was captured for this label, so the frame is adjoined to the
                    // closure's own env field. The extended environment is stored in
                    // InternalFunction.addjoinresult and then used for the expansion.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ExpandBangExpression(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    retval = BindBangValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    retval = BindBangExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    Flowable t = MatchTheTypeObjectAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    retval = t.interleave(new GenericPromise(this, 3, new object[] {state[0], state[1], state[2], state[3]}));
                    break;
                case 3:
                    retval = MatchTheTypeUserType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    retval = BindACall((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    Flowable it = MatchComplexType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    retval = it.interleave(new GenericPromise(this, 0, new object[] {state[0], state[1], state[2], state[3]}));
                    break;
                case 0:
                    retval = MatchParamArrayType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return retval;
        }
        
        /// <summary>
        /// Selects the body that apply runs; only the constructor sets it.
        /// </summary>
        public int closureid = 0;
        public AssignmentStatementClosure(int cid, Environment env, Globals globals):base(env)
        {

            // The globals argument is not stored, and only the environment is passed on to the
            // base ClosureAtom.
            closureid = cid;
        }
        
        /// <summary>A method which implements the closure bodies as a set of internal
        /// clauses defining various behaviors with respect to an internal
        /// closure id.
        /// </summary>
        /// <param name="args">- Arguments to the closure.
        /// </param>
        /// <param name="exp">- The expression being evaluated.
        /// </param>
        /// <param name="globals">- The global state.
        /// </param>
        /// <returns> a new evaluation result.
        /// </returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable frame = null;
            // Each body first matches its arguments into a frame. When they do not fit, the frame
            // is the empty stream, and the check after the switch deals with it.
            switch (closureid)
            {

                case 6:
                    // Ids 6, 4 and 3 take no arguments. An empty list gives an empty frame, which
                    // adds no bindings when adjoined.
                    if (args == Compound.nil)
                    {
                        frame = ( PairFrame.nil);
                        retval = BuildPlainAssignment(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = ( KStream.theEmptyStream);
                    }
                    break;
                case 5:
                    frame =  BindExceptionArgs(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                    {
                        retval = BuildCatchBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
                case 4:
                    if (args == Compound.nil)
                    {
                        frame = ( PairFrame.nil);
                        retval = BuildTryBody(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = ( KStream.theEmptyStream);
                    }
                    break;
                case 3:
                    if (args == Compound.nil)
                    {
                        frame = ( PairFrame.nil);
                        retval = TranslateAssignment(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = ( KStream.theEmptyStream);
                    }
                    break;
                case 2:
                    frame =  BindVarValueArgs(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                    {
                        retval = ConvertValue(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
                case 1:
                    frame =  MatchBangArgs(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                    {

                        // Under CallXOperator, the matches stay a stream and each frame is
                        // expanded through label 7. Otherwise only the first frame is used.
                        if (exp != MigrationSymbols.CallXOperator)
                        {
                            retval = ExpandBangExpression(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else
                        {

                            retval = frame.flatmap(new GenericInternalFunction(this, 7, new object[] {globals}));
                        }
                    }
                    break;
                case 0:
                    frame =  BindVarValue(args, env, globals);
                    if (frame != KStream.theEmptyStream)
                    {
                        retval = ConvertVar(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
            }

            // Arguments that did not match give an empty stream under CallXOperator, give back a
            // symbol expression unchanged, and raise OutOfTheLanguageException for any other
            // expression.
            if (frame == KStream.theEmptyStream)
            {

                if (exp == MigrationSymbols.CallXOperator)
                {
                    retval = KStream.theEmptyStream;

                }
                else if (exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                {

                    throw new OutOfTheLanguageException(exp);

                }
            }
            return retval;
        }
        public override ClosureAtom getcopy(Environment env)
        {

            // The copy keeps the closure id and takes the new environment. globals is passed as
            // null, which loses nothing because the constructor does not store it.
            return new AssignmentStatementClosure(closureid, env, null);

        }

    }



}
