/*
 * Rewrites a switch over TestExpression, with cases FirstCase and RestCases, into one of three
 * forms: a switch statement, an if or elsif chain, or a fresh temporary variable followed by an if
 * chain. The closure has two entry points chosen by closureid. Entry 1 runs ConvertSwitch, which
 * reads its inputs from the environment and defines intermediate names there, such as NewExp,
 * TypeSymbol, SwitchTypeGlobal, TheExpr and InnerExprs; the branch helpers look these names up
 * again, so ConvertSwitch's statements must run first. Entry 0 matches a CaseMarker pattern
 * guarded by GenerateCSharp. Steps that may yield several solutions resume in call through a
 * numeric label and a state array.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{

    /// <summary>
    /// The env used in apply and call is the inherited member set through base(env), not a
    /// parameter.
    /// </summary>
    [System.SerializableAttribute()]
    public class RuleClosure9 : ClosureAtom
    {

        /// <summary>
        /// Expects TestExpression, FirstCase, RestCases, PreStats and GenerateCSharp to be visible
        /// in env, and each later step looks up names that earlier steps defined.
        /// </summary>
        public Flowable ConvertSwitch(Environment env, Globals globals)
        {
            /* (GetDefaultPropsToScalar TestExpression) */
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewExp, env.lookupVariable(VbSymbolAtoms.GetDefaultPropsToScalar).apply(env.lookupVariable(VbSymbolAtoms.TestExpression).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // TypeSymbol comes from DetermineSwitchType, given the type that SymbolTable reports
            // for NewExp and one segment holding FirstCase followed by the spread RestCases. It
            // needs NewExp to be defined above.
            env.setVariable(VbSymbolAtoms.TypeSymbol, env.lookupVariable(VbSymbolAtoms.DetermineSwitchType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // SwitchTypeGlobal copies TypeSymbol because BuildSwitchStatement reads
            // SwitchTypeGlobal rather than TypeSymbol.
            env.setVariable(VbSymbolAtoms.SwitchTypeGlobal, env.lookupVariable(VbSymbolAtoms.TypeSymbol)).forceAllSolutions();
            // TheExpr is consumed only by BuildSwitchStatement, where it becomes the switched
            // operand wrapped in ForceType.
            env.setVariable(VbSymbolAtoms.TheExpr, env.lookupVariable(VbSymbolAtoms.GetExpressionWhenIsTypeCase).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            /* (ReorganizeInnerExprs (PreStats '())) */
            ((Sexp)env.defineVariable(VbSymbolAtoms.InnerExprs, env.lookupVariable(VbSymbolAtoms.ReorganizeInnerExprs).apply(env.lookupVariable(VbSymbolAtoms.PreStats).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            /* (ToResArrow (PreStats)) */
            ((Sexp)env.defineVariable(VbSymbolAtoms.UpgradedPreStats, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.PreStats).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            Environment scope = env;
            SymbolAtom resultSymbol = VbSymbolAtoms.Result;
            // Holds the chosen rewrite until it is bound to Result below.
            Flowable conversion;
            // First choice: if the first solution of IsTypenameSwitchConvertibleToElsif is
            // anything but FALSE, the cases become an if chain.
            if (env.lookupVariable(VbSymbolAtoms.IsTypenameSwitchConvertibleToElsif).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                // The arguments are the parameter that FindParamForTypename finds in NewExp, then
                // InnerExprs spread, then FirstCase and the spread RestCases.
                conversion = env.lookupVariable(VbSymbolAtoms.ConvertTypenameSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.FindParamForTypename).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.InnerExprs).crossAppend(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Compound.nil)))), null, globals);
            }
            else
            {
                Flowable csharpCheck;
                // Without GenerateCSharp, csharpCheck is simply FALSE, which leads to
                // BuildSwitchStatement.
                if (env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() != Globals.FALSE)
                {
                    // IsEqual compares FALSE with NewExp. Each solution resumes at label 5
                    // (OrConvertToElsif), with env and globals stored in state in that order
                    // because call unpacks them by index.
                    Flowable equalCheck = env.lookupVariable(VbSymbolAtoms.IsEqual).apply(Globals.FALSE.crossCons(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(Compound.nil)), null, globals);
                    RuleClosure9 self = this;
                    int label = 5;
                    object[] state = new object[2];
                    state[0] = env;
                    state[1] = globals;
                    csharpCheck = equalCheck.flatmap(new GenericInternalFunction(self, label, state));
                }
                else
                    csharpCheck = Globals.FALSE;
                // If csharpCheck is FALSE, the result is a switch statement. Otherwise, a FALSE
                // result from IsSecondaryEffectsExpression(NewExp) sends NewExp straight to
                // ConvertSwitchToIf, and a non-FALSE result goes to ConvertWithSwitchVariable.
                // Example: GenerateCSharp set, IsEqual FALSE and ConvertSwitchToElsif FALSE
                // together give BuildSwitchStatement.
                conversion = csharpCheck.getHead() == Globals.FALSE ? BuildSwitchStatement(env, globals) : env.lookupVariable(VbSymbolAtoms.IsSecondaryEffectsExpression).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ConvertSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(env.lookupVariable(VbSymbolAtoms.InnerExprs).crossAppend(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Compound.nil)))), null, globals) : ConvertWithSwitchVariable(env, globals);
            }
            ((Sexp)scope.defineVariable(resultSymbol, conversion)).forceAllSolutions();
            // When IsEmptySegment reports FALSE for UpgradedPreStats, the result is SeqOperator
            // over those statements followed by Result; otherwise Result is returned alone.
            return env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.UpgradedPreStats).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.UpgradedPreStats).crossAppend(env.lookupVariable(VbSymbolAtoms.Result).crossCons(Compound.nil)), null, globals) : env.lookupVariable(VbSymbolAtoms.Result);
        }

        /// <summary>
        /// Continuation for label 5, receiving one IsEqual solution. A non-FALSE constant passes
        /// through unchanged, while FALSE asks ConvertSwitchToElsif about TypeSymbol and the case
        /// segment, whose solutions continue at label 4.
        /// </summary>
        public Flowable OrConvertToElsif(Sexp arg, Environment env, Globals globals)
        {
            // A value that is still symbolic cannot pick a branch, so the rewrite is abandoned by
            // throwing.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                Flowable elsifConversion = env.lookupVariable(VbSymbolAtoms.ConvertSwitchToElsif).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                RuleClosure9 self = this;
                int label = 4;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                return elsifConversion.flatmap(new GenericInternalFunction(self, label, state));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Continuation for label 4: it rejects symbolic values the same way and otherwise yields
        /// the value, so FALSE stays FALSE and anything else passes through.
        /// </summary>
        public Flowable CheckCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg != Globals.FALSE)
            {
                return arg;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Reads TypeSymbol, NewExp, InnerExprs, FirstCase and RestCases, all set by ConvertSwitch
        /// before it chooses this branch.
        /// </summary>
        public Flowable ConvertWithSwitchVariable(Environment env, Globals globals)
        {

            Environment scope = env;
            SymbolAtom nameSymbol = VbSymbolAtoms.SwitchVarName;

            Flowable generator = env.lookupVariable(VbSymbolAtoms.GenerateNewName);
            Compound nameArgs;
            // The one-element argument list for GenerateNewName is built on first use and cached
            // in the static VisualBasicTokens.CompoundSlot03, so later calls reuse the same
            // Compound.
            if (VisualBasicTokens.CompoundSlot03 != null)
                nameArgs = VisualBasicTokens.CompoundSlot03;
            else
            {
                nameArgs = new Compound(VisualBasicTokens.SwitchVarAtom, Compound.nil);
                VisualBasicTokens.CompoundSlot03 = nameArgs;
            }
            ((Sexp)scope.defineVariable(nameSymbol, generator.apply(nameArgs, null, globals))).forceAllSolutions();

            // Registers the new name in SymbolTable with the inner type of TypeSymbol. It must
            // follow the definition of SwitchVarName, which it looks up.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.SwitchVarName).crossCons(env.lookupVariable(VbSymbolAtoms.GetInnerType).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();

            // The result has the shape Seq(DefList(empty segment, segment(Def(name,
            // ToResArrow(type), ForceType(type, NewExp)))), ConvertSwitchToIf(IdMarker(name),
            // InnerExprs..., FirstCase, RestCases...)), so the if chain tests the generated name
            // instead of NewExp.
            return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.DefListOperator).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.DefOperator).apply(env.lookupVariable(VbSymbolAtoms.SwitchVarName).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ConvertSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.SwitchVarName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.InnerExprs).crossAppend(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// The switch operand is TheExpr forced to SwitchTypeGlobal, and the body is ProcessStmt
        /// over InnerExprs followed by every case.
        /// </summary>
        public Flowable BuildSwitchStatement(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(VbSymbolAtoms.SwitchResult, env.lookupVariable(VbSymbolAtoms.SwitchOperator).apply(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons(env.lookupVariable(VbSymbolAtoms.TheExpr).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ProcessStmt).apply(env.lookupVariable(VbSymbolAtoms.InnerExprs).crossAppend(env.lookupVariable(VbSymbolAtoms.FirstCase).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            /* (the-sexecuting SetType SwitchResult) */
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolAtoms.SetType, env.lookupVariable(VbSymbolAtoms.SwitchResult)).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // Returns the same SwitchResult that SetType was just applied to.
            return env.lookupVariable(VbSymbolAtoms.SwitchResult);
        }

        /// <summary>
        /// Matches exactly two arguments. Example: (x (CaseMarker (IsTypeMarker i T) a b)) binds
        /// NewExp=x, IdSymbol=i, TypeSymbol=T and RestSymbol to the segment a b. An empty list or
        /// any other length gives the empty stream.
        /// </summary>
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(VbSymbolAtoms.NewExp, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            /* (NewExp) */
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Frames from the case match continue at label 2, which keeps a frame only while
                // GenerateCSharp is not FALSE.
                return MatchCaseEntry(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable GuardCondition(Environment env, Globals globals)
        {
            return env.lookupVariable(VbSymbolAtoms.GenerateCSharp);
        }

        public Flowable MatchCaseEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchCaseMarker(exp, cframe, env, globals);
        }

        public Flowable MatchCaseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            /* (CaseMarker, $Term) */
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker)) != null)
            {
                // Only the elements after the CaseMarker head are matched further.
                return MatchCaseArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The elements after the IsTypeMarker form are carried in state and bound at label
                // 0.
                return MatchIsTypeMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// RestSymbol takes a segment of every remaining element, which is empty when the
        /// IsTypeMarker form was the only one.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            /* (($Segment, seg)) */
            return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Succeeds only when exp is headed by IsTypeMarker; its arguments are then matched by
        /// position.
        /// </summary>
        public Flowable MatchIsTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            /* (IsTypeMarker, $Sexp) */
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IsTypeMarker)) != null)
            {
                return MatchIsTypeArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two arguments: the first binds IdSymbol and the second TypeSymbol. Any
        /// other count fails with the empty stream.
        /// </summary>
        public Flowable MatchIsTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            /* ($Sub, $Rename) */
            if (exp.Length() == 2)
            {
                {
                    cframe = cframe.addBinding(new Binding(VbSymbolAtoms.IdSymbol, exp.car));
                    exp = exp.cdr;
                }
                {
                    cframe = cframe.addBinding(new Binding(VbSymbolAtoms.TypeSymbol, exp.car));
                    exp = exp.cdr;
                }
                // The extended frame itself is returned as the single match.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Produces the value of a successful match: NewExp when CaseIsTypeAndBoolean yields FALSE
        /// first, and otherwise the id bound from the IsTypeMarker.
        /// </summary>
        public Flowable SelectCaseExpression(Environment env, Globals globals)
        {
            /* (NewExp) (IdSymbol) */
            return env.lookupVariable(VbSymbolAtoms.CaseIsTypeAndBoolean).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.NewExp) : env.lookupVariable(VbSymbolAtoms.IdSymbol);
        }

        /// <summary>
        /// Dispatches the continuations, and the state layout differs per label: 0 holds the rest,
        /// env and globals; 1 holds the matched frame; 2, 4 and 5 hold env and globals; 3 holds
        /// only globals and uses the closure's own env.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            Flowable guard;
            switch (label)
            {
                case 5:
                    result = OrConvertToElsif(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 4:
                    result = CheckCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 3:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = SelectCaseExpression(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    // An empty guard drops the frame, a single non-FALSE value keeps it, a single
                    // FALSE drops it, and several values are checked one by one at label 1.
                    guard = GuardCondition(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (guard == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else if (guard.isSingletonStream())
                    {
                        if (guard != Globals.FALSE)
                            return arg;
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        return guard.flatmap(new GenericInternalFunction(this, 1, new object[] { arg }));
                    }
                    break;
                case 1:
                    // Yields the frame saved in state once for each non-FALSE guard value.
                    if (arg == Globals.FALSE)
                        return KStream.theEmptyStream;
                    result = (Flowable)state[0];
                    break;
                case 0:
                    result = MatchRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Chooses the entry point in apply: 0 for the CaseMarker pattern and 1 for the
        /// argument-free ConvertSwitch. getcopy preserves it.
        /// </summary>
        public int closureid = 0;

        public RuleClosure9(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// For closureid 1, any non-empty args count as a failed match. For closureid 0, a
        /// CallXOperator marker in exp asks for every matching frame through label 3, while any
        /// other exp uses only the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable temp = null;
            switch (closureid)
            {
                case 1:
                    if (!(args != Compound.nil))
                    {
                        temp = PairFrame.nil;
                        // ConvertSwitch runs in env adjoined with an empty frame, and its
                        // defineVariable calls act on that environment.
                        result = ConvertSwitch(env.adjoin((Frame)temp.getHead()), globals);
                    }
                    else
                        temp = KStream.theEmptyStream;
                    break;
                case 0:
                    temp = MatchArguments(args, env, globals);
                    if (!(temp == KStream.theEmptyStream))
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = SelectCaseExpression(env.adjoin((Frame)temp.getHead()), globals);
                        }
                        else
                        {
                            result = temp.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
            }
            // On a failed match, CallXOperator gets the empty stream, a SymbolAtom exp is returned
            // unchanged, and any other exp raises OutOfTheLanguageException.
            if (temp == KStream.theEmptyStream)
            {
                if (exp == VbSymbolAtoms.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid and takes the new env. The null globals is harmless because the
        /// shown constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure9(closureid, env, null);
        }
    }
}
