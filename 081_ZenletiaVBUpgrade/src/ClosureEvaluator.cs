/*
 * Evaluates the conditions that compare a sub's conflict-resolution scheme with
 * ShadowsUpperKeyword or RenamesKeyword, and rebuilds SeqKey results so that the sub declaration
 * carries a renamed name. All work runs in a Lisp-like runtime: values are looked up in an
 * Environment, procedures are applied to argument lists built with crossCons onto Compound.nil,
 * and results are streams of solutions. The signature matchers check for the AmpPmeSignature
 * functor and bind its five fields into a Frame. That frame is adjoined to the environment before
 * the later lookups of PmeName. Several methods end by flatmapping a result into a
 * GenericInternalFunction that carries a case number plus the current env and globals, so the next
 * step runs as a delayed call on this object. The Evaluate*Condition and Check*Condition methods
 * share one guard: a symbolic argument throws, and a non-FALSE argument is returned unchanged.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade
{
    namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
    {
        public partial class ClosureEvaluator : ClosureAtom
        {
            /// <summary>
            /// Gets the current signature by calling GetSubSignature with no arguments, then tries
            /// to bind its fields. On a match the condition is true only if three things hold:
            /// Vb7NameConflict holds for the bound PmeName, the scheme for (signature, access level
            /// of Modifiers) equals ShadowsUpperKeyword, and IsShadowableProp holds for
            /// VbUserControlPrefix joined to PmeName. That result then goes to continuation 77.
            /// With no match, the method returns the scheme comparison alone and uses no
            /// continuation.
            /// </summary>
            public Flowable EvaluateShadowsCondition(Environment env, Globals globals)
            {
                // Case number handed to the GenericInternalFunction built on the matched path; the
                // no-match path never uses it.
                int typeOfStatementCase = 77;
                object[] args;
                Sexp signature;
                Flowable q;
                Flowable conflictCondition;
                // Only the head of the returned stream is used, so any further solutions are
                // ignored.
                signature = env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
                if ((q = MatchConflictSignature(signature, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    // Adjoining the bound frame makes PmeName and the other signature fields
                    // visible to the lookups below, and args later captures this extended env.
                    env = env.adjoin((Frame)(object)q.getHead());
                    if (env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        // Works as a short-circuit AND: when IsEqual yields FALSE, the prefix
                        // check is skipped. Argument lists are built right to left, so
                        // a.crossCons(b.crossCons(nil)) gives (a b). GetConflictResolutionScheme
                        // therefore receives (signature accessLevel).
                        conflictCondition = env.lookupVariable(MigrationSymbols.IsEqual).apply(((Sexp)VbUpgradeAtoms.ShadowsUpperKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    }
                    else
                    {
                        conflictCondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                    args = new object[] { env, globals };
                    // flatmap feeds each solution of conflictCondition, including the constant
                    // FALSE, to the case-77 continuation.
                    return conflictCondition.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, typeOfStatementCase, args));
                }
                else
                {
                    // The empty frame adds no bindings, so this branch looks up only
                    // GetSubSignature, GetAccessLevel and Modifiers from the caller's environment,
                    // never PmeName.
                    q = PairFrame.nil;
                    env = env.adjoin((Frame)(object)q.getHead());
                    return env.lookupVariable(MigrationSymbols.IsEqual).apply(((Sexp)VbUpgradeAtoms.ShadowsUpperKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
            }

            /// <summary>
            /// Acts as the next operand of an or: a non-FALSE arg is returned as is. A FALSE arg
            /// leads to a fresh test, which is true only when all of these hold: a name conflict
            /// exists for PmeName, IsNotShadowableSignature followed by continuation 75 yields
            /// FALSE, the prefixed name is not overridable, and the prefixed name is shadowable.
            /// That result then passes through continuation 76.
            /// </summary>
            public Flowable EvaluateOverridesCondition(Sexp arg, Environment env, Globals globals)
            {
                bool boolExp;

                // symbolicP marks a value that is still symbolic; such a condition cannot be
                // decided here, so it throws UnknownErrorException.
                boolExp = !arg.symbolicP();
                if (!boolExp)
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
                // Any non-FALSE value counts as true, not only TRUE, and is returned itself at the
                // end.
                boolExp = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!boolExp)
                {
                    object[] args;
                    Flowable firstCheck;
                    Flowable secondCheck;
                    Flowable conflictCondition;
                    if (env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        args = new object[] { env, globals };
                        // IsNotShadowableSignature runs its own signature match, and its result
                        // passes through continuation 75 before the head is tested. firstCheck
                        // holds the negation of that head.
                        if (IsNotShadowableSignature(env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 75, args)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            firstCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        }
                        else
                        {
                            firstCheck = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                        }
                        if (firstCheck.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            // secondCheck negates IsOverridableProp on VbUserControlPrefix plus
                            // PmeName. Trace: a conflict is present, the case-75 head is FALSE,
                            // and the name is not overridable, so conflictCondition becomes the
                            // IsShadowableProp result.
                            if (env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                            {
                                secondCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                            }
                            else
                            {
                                secondCheck = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                            }
                            conflictCondition = secondCheck.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                        }
                        else
                        {
                            conflictCondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        }
                    }
                    else
                    {
                        conflictCondition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                    // Every path, including both constant FALSE ones, reaches continuation 76 with
                    // the caller's env.
                    args = new object[] { env, globals };
                    return conflictCondition.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 76, args));
                }
                else
                {
                    return arg;
                }
            }

            /// <summary>
            /// Returns TRUE only when the signature matches and IsShadowableProp is FALSE for the
            /// prefixed PmeName. A shadowable name, or a signature that does not match, gives
            /// FALSE.
            /// </summary>
            public Flowable IsNotShadowableSignature(Environment env, Globals globals)
            {
                Sexp signature;
                Flowable q;
                signature = env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
                if ((q = MatchShadowableSignature(signature, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    // Reassigning env changes only this method's variable, not the caller's; the
                    // lookups below read the PmeName bound by the match.
                    env = env.adjoin((Frame)(object)q.getHead());
                    if (env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)VbUpgradeAtoms.VbUserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }

            /// <summary>
            /// wfeFunctorCheckExpression gives null when exp is not an AmpPmeSignature form.
            /// Otherwise its result is treated as a Compound, and its cdr, the fields after the
            /// functor, goes to the binder. A mismatch returns the empty stream, which callers test
            /// by reference.
            /// </summary>
            public Flowable MatchShadowableSignature(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpPmeSignature)) != null)
                {
                    return BindShadowableSignature(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Binds exactly five fields, in order: PmeClass, AccessType, PmeName, ReturnType,
            /// ArgTypes. For example, fields (C Public Foo Integer ()) bind PmeName to Foo and
            /// ArgTypes to (). Any other length, four or six included, yields the empty stream, so
            /// the match fails.
            /// </summary>
            public Flowable BindShadowableSignature(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp.Length() == 5)
                {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    // The extended frame is returned as the result, and callers take its head as
                    // the Frame to adjoin.
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Uses the same guard as EvaluateOverridesCondition. When arg is FALSE, it compares
            /// RenamesKeyword with the scheme for the signature alone and passes the result to
            /// continuation 74. That scheme call takes one argument, unlike the two-argument call
            /// in EvaluateShadowsCondition, and no signature match or frame is involved.
            /// </summary>
            public Flowable EvaluateRenamesCondition(Sexp arg, Environment env, Globals globals)
            {
                bool boolExp;

                boolExp = !arg.symbolicP();
                if (!boolExp)
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
                boolExp = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!boolExp)
                {
                    int typeOfStatementCase = 74;
                    object[] args;
                    args = new object[] { env, globals };
                    return env.lookupVariable(MigrationSymbols.IsEqual).apply(((Sexp)VbUpgradeAtoms.RenamesKeyword).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, typeOfStatementCase, args));
                }
                else
                {
                    return arg;
                }
            }

            /// <summary>
            /// A FALSE argument returns Globals.FALSE, and any other non-symbolic argument is
            /// returned itself, so the value passes through unchanged. The only effect is the
            /// symbolic check, which throws UnknownErrorException.
            /// </summary>
            public Flowable CheckFirstCondition(Sexp arg, Environment env, Globals globals)
            {
                bool boolExp;

                boolExp = !arg.symbolicP();
                if (!boolExp)
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
                boolExp = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!boolExp)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    return arg;
                }
            }

            /// <summary>
            /// Same pass-through and symbolic check as CheckFirstCondition.
            /// </summary>
            public Flowable CheckSecondCondition(Sexp arg, Environment env, Globals globals)
            {
                bool boolExp;

                boolExp = !arg.symbolicP();
                if (!boolExp)
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
                boolExp = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!boolExp)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    return arg;
                }
            }

            /// <summary>
            /// Matches like MatchShadowableSignature but binds through BindConflictSignature;
            /// EvaluateShadowsCondition uses it.
            /// </summary>
            public Flowable MatchConflictSignature(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.AmpPmeSignature)) != null)
                {
                    return BindConflictSignature(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same five bindings, order and length rule as BindShadowableSignature.
            /// </summary>
            public Flowable BindConflictSignature(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp.Length() == 5)
                {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Same pass-through and symbolic check as CheckFirstCondition.
            /// </summary>
            public Flowable CheckThirdCondition(Sexp arg, Environment env, Globals globals)
            {
                bool boolExp;

                boolExp = !arg.symbolicP();
                if (!boolExp)
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
                boolExp = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!boolExp)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    return arg;
                }
            }

            /// <summary>
            /// Chooses one rewrite for the Result variable. The first matcher whose stream is
            /// non-empty wins: its first frame is adjoined, and the paired handler builds the
            /// output. Only the head of Result is examined.
            /// </summary>
            public Flowable DispatchResult(Environment env, Globals globals)
            {
                Sexp result;
                Flowable q;
                result = env.lookupVariable(MigrationSymbols.Result).getHead();
                // The order of the matchers matters: BindElse2 never fails, so it must stay last or
                // the operand and seq cases would never be reached.
                if ((q = EvaluateOperands(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)(object)q.getHead());
                    // ExecuteMain runs with env extended by the bindings from EvaluateOperands.
                    return ExecuteMain(env, globals);
                }
                else if ((q = MatchSeq(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)(object)q.getHead());
                    // A SeqKey result with at least one element reaches this point; an empty one
                    // fails in EvaluateSeqElements and falls through to the Else case.
                    return ExecuteSeqDeclaration(env, globals);
                }
                else if ((q = BindElse2(result, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)(object)q.getHead());
                    // Returns Result itself unchanged, as BindElse2 bound it under Else.
                    return env.lookupVariable(MigrationSymbols.Else);
                }
                else
                {
                    // Only reachable if BindElse2 returns the empty stream; as shown it always
                    // returns a frame, so this throw marks an input outside the handled cases.
                    throw new OutOfTheLanguageException((Flowable)VbUpgradeAtoms.MatchCaseKeyword);
                }
            }

            /// <summary>
            /// Binds the whole expression to Else without any check, so it matches every input.
            /// </summary>
            public Flowable BindElse2(Sexp expr, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Else, ((Flowable)expr)));
                return cframe;
            }

            /// <summary>
            /// Defines RenamedName as the empty list, then sets it. When
            /// IsConvertingSharedFilesBridgeElement is FALSE, the new name comes from
            /// GetRenamedName taken from RenamingTable, applied to (qualified name, Name, Functions
            /// of RenamingTable). The qualified name joins CurrentModuleName, DotSeparator and
            /// Name, so module M and name F give M, the separator and F appended in that order.
            /// Otherwise Name is kept. forceAllSolutions makes each step run before the next.
            /// </summary>
            public Flowable ExecuteSeqDeclaration(Environment env, Globals globals)
            {
                ((Sexp)env.defineVariable(MigrationSymbols.RenamedName, ((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))).forceAllSolutions();
                (env.lookupVariable(MigrationSymbols.IsConvertingSharedFilesBridgeElement).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(MigrationSymbols.RenamedName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Functions, env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)) : env.setVariable(MigrationSymbols.RenamedName, env.lookupVariable(MigrationSymbols.Name))).forceAllSolutions();
                // Applies SeqKey to the Delegates elements followed by one VbSubDeclKey form of
                // (Modifiers Type RenamedName ...Rest). crossAppend splices in Rest's elements
                // rather than nesting the list.
                return env.lookupVariable(MigrationSymbols.SeqKey).apply(env.lookupVariable(MigrationSymbols.Delegates).crossAppend(env.lookupVariable(MigrationSymbols.VbSubDeclKey).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }

            /// <summary>
            /// Accepts only a SeqKey form and hands its elements after the functor to
            /// EvaluateSeqElements; anything else gives the empty stream.
            /// </summary>
            public Flowable MatchSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.SeqKey)) != null)
                {
                    return EvaluateSeqElements(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Handles the first element with EvaluateBody, then continues with case 73, which
            /// receives the remaining elements, the current list, env and globals. An empty list
            /// gives the empty stream, so a SeqKey form with no elements never matches here.
            /// </summary>
            public Flowable EvaluateSeqElements(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                int typeOfStatementCase = 73;
                if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return EvaluateBody(((Compound)exp).car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, typeOfStatementCase, new object[] { ((Compound)exp).cdr, exp, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }
    }
}
