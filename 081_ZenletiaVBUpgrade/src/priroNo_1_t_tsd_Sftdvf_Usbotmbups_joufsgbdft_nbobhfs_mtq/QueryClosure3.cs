/*
 * Implements four small interpreted procedures as one closure class, with the integer closure id
 * choosing which body apply runs. Ids 0 and 1 take no arguments and initialise state variables in
 * the captured environment. Id 2 reports a fixed error message and returns its single argument. Id
 * 3 takes one value, binds it as ClassName, checks it with IsString and, on success, passes it to
 * PutHash together with the ClassesWithInterface table that id 1 creates. Results are lazy
 * Flowable streams, and continuations go to flatmap as GenericInternalFunction objects carrying a
 * label and a state array; the runtime calls back into call, which routes each label to its
 * helper.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    /// <summary>
    /// One class serves several procedures, so every instance behaves according to its closureid
    /// and the environment stored by the ClosureAtom base.
    /// </summary>
    [Serializable]
    public class QueryClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects the body that apply runs (0 to 3) and is carried over unchanged by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. Each body reads globals from its apply call, and
        /// env, kept by the base constructor, is the defining scope that the bodies extend with
        /// adjoin.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// exp is the call context. When it is CallXOperator, every solution is streamed; otherwise
        /// only the head frame is used, and a failed match returns exp itself when it is a symbol.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initial = null;
            ;
            // Each case leaves initial equal to theEmptyStream when its arguments do not fit, so
            // the shared fallback after the switch handles arity errors and failed checks in one
            // place.
            switch (closureid)
            {
                case 3:
                    // initial becomes a one-binding frame (ClassName to the argument), or a stream
                    // of such frames, when IsString accepts the argument.
                    initial = EvaluateHead(args, env, globals);
                    if (initial != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp == MigrationSymbols.CallXOperator)
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialInternal = initial;
                            // For the streaming case, label 3 in call adjoins each surviving frame
                            // and builds its PutHash result, so results are produced per solution
                            // rather than only for the first.
                            returnFlowable = initialInternal.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                        else
                        {
                            // Only the first frame is used, so with a multi-solution check any
                            // solutions after the head are dropped here.
                            returnFlowable = BuildSolutionStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)initial.getHead()), globals);
                        }
                    }
                    break;
                case 2:
                    // initial is a frame binding Anything to the single argument, or the empty
                    // stream for zero or two or more arguments.
                    initial = BindFirstClause(args, env, globals);
                    if (initial != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // ForceSubgoals needs Anything visible, so the frame from BindFirstClause
                        // is adjoined to the closure environment first.
                        returnFlowable = ForceSubgoals(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)initial.getHead()), globals);
                    }
                    break;
                case 0:
                    // Ids 0 and 1 accept only an empty argument list; any argument makes the call
                    // fall through to the fallback below.
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        // The empty frame marks success, so the fallback is skipped, and it gives
                        // the setup code a fresh scope to adjoin.
                        initial = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnFlowable = ExecuteSetup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)initial.getHead()), globals);
                    }
                    else
                    {
                        initial = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        initial = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnFlowable = SetupStateVariables(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)initial.getHead()), globals);
                    }
                    else
                    {
                        initial = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached by arity mismatches and failed checks. Example: id 2 called with (a b) gets
            // the empty stream from BindFirstClause, so a CallXOperator context gets an empty
            // result and a symbolic exp is returned as is.
            if ((initial == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == MigrationSymbols.CallXOperator))
                {
                    returnFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        returnFlowable = exp;
                    }
                    else
                    {
                        // Any other kind of exp in a failed call is reported as out of the
                        // language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnFlowable;
        }
        
        /// <summary>
        /// The copy keeps the closure id but binds to the given environment; null globals is
        /// harmless because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure3(this.closureid, env, null);
        }
        
        /// <summary>
        /// Creates the three tables that id 3 and related procedures read. The first two
        /// assignments are forced at once so they take effect before the method returns. The third
        /// is returned unforced as this procedure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupStateVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(MigrationSymbols.InheritedInterfacesForInterface, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.setVariable(MigrationSymbols.ClassesWithInterface, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, null, globals)).forceAllSolutions();
            return env.setVariable(MigrationSymbols.InterfaceInfo, env.lookupVariable(MigrationSymbols.MakeHashEqual).apply(Compound.nil, null, globals));
        }
        
        /// <summary>
        /// Resets the implements table and both translation flags, then rewrites IsReadyToAdd from
        /// its current value via ResolveCondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(MigrationSymbols.ImplementsTable, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.setVariable(MigrationSymbols.IsTranslatingInterface, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            env.setVariable(MigrationSymbols.IsTranslatingPropWithImplements, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment lambda = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom variable = MigrationSymbols.IsReadyToAdd;
            // The current IsReadyToAdd is read before it is reassigned, so the new value is
            // derived from the old one through label 1 of call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(MigrationSymbols.IsReadyToAdd);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initial = value.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
            return lambda.setVariable(variable, initial);
        }
        
        /// <summary>
        /// Accepts exactly one argument. A nil list (no arguments) or a non-nil cdr (two or more)
        /// returns the empty stream. For (x) the cdr is nil, so x is bound as ClassName and
        /// checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The one-binding frame from BindClause goes to ProcessMatch, which keeps or discards
            // it depending on the IsString result.
            return ProcessMatch(BindClause(exp.car, cframe, env, globals), env, globals);
        }
        
        /// <summary>
        /// Turns the check result into a stream of the matched frame. An empty result gives empty,
        /// a single non-FALSE value gives the frame itself, and a single FALSE gives empty. A
        /// multi-value result is filtered per value by label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            solutions = null;
            // The frame is adjoined so that RunRuleQuery can look up ClassName in the extended
            // environment.
            solutions = RunRuleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if ((solutions == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (solutions.isSingletonStream())
                {
                    if ((solutions != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        solutions = matchresult;
                    }
                    else
                    {
                        solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutionsInternal = solutions;
                    // Each non-FALSE value yields matchresult again, so the frame appears once per
                    // accepting solution.
                    solutions = solutionsInternal.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
                }
            }
            return solutions;
        }
        
        /// <summary>
        /// Same one-argument rule as EvaluateHead, but the argument is bound as Anything and no
        /// check is run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Anything, exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Calls IsString with the one-element list (ClassName), using the value bound by
        /// BindClause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Returns a frame extended with ClassName bound to exp; the incoming frame is the empty
        /// PairFrame.nil when reached through EvaluateHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ClassName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Calls PutHash with the list (ClassName ClassesWithInterface TRUE), built right to left
        /// by crossCons, so ClassesWithInterface must already be bound, as id 1 does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSolutionStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.PutHash).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.ClassesWithInterface).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Reports the fixed error message eagerly, then returns the argument bound as Anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSubgoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cathelper = env.lookupVariable(MigrationSymbols.ReportErrorToConsole);
            // The argument list is built once and cached in a static field, so all instances and
            // later calls reuse the same Compound.
            if ((ClassSymbols.ErrorMessageArgs == null))
            {
                ClassSymbols.ErrorMessageArgs = new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.ErrorMessage, Compound.nil);
            }
            // Forcing makes the report happen now instead of when some consumer pulls the stream.
            cathelper.apply(ClassSymbols.ErrorMessageArgs, null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.Anything);
        }
        
        /// <summary>
        /// Used on each value of IsReadyToAdd. A symbolic value throws, and a non-FALSE constant is
        /// returned unchanged. FALSE is replaced by a value computed from a project option.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable initial;
                // Evaluates IsEqual(option value, CheckedOptionValue), where the option value is
                // QualaraProjectInfoGetOption(GetProject(), CheckedOptionName). Example: a match
                // gives a non-FALSE head, so initial is FALSE; a mismatch gives TRUE.
                if ((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(MigrationSymbols.GetProject).apply(Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.CheckedOptionName).crossCons(Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.CheckedOptionValue).crossCons(Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    initial = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    initial = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialInternal = initial;
                // The chosen constant passes through label 0, which checks that it is not symbolic
                // before it is returned.
                return initialInternal.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
            return arg;
        }
        
        /// <summary>
        /// Keeps non-symbolic constants as they are; FALSE maps to the shared FALSE, and a symbolic
        /// value raises the same error as in ResolveCondition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Continuation entry for GenericInternalFunction; each label's state array layout matches
        /// the object array built where that label is created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable = null;
            switch (label)
            {
                case 3:
                    // addjoinresult is a static field on InternalFunction, so it is shared by all
                    // callers. It is written and read right away here, and state[0] holds the
                    // globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnFlowable = BuildSolutionStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    // Label 2 filters IsString solutions: a FALSE solution yields empty, and any
                    // other yields the matched frame saved in state[0].
                    if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        returnFlowable = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    break;
                case 1:
                    // Label 1 receives each IsReadyToAdd value, with state holding the environment
                    // and globals from ExecuteSetup.
                    returnFlowable = ResolveCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 0:
                    // Label 0 receives the constant chosen in ResolveCondition, with the same
                    // environment and globals passed along.
                    returnFlowable = ResolveConstantCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
            }
            return returnFlowable;
        }
    }
}
