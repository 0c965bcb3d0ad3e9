/*
 * Implements a closure whose integer id, fixed at construction, picks which of four bodies apply
 * runs. Each body first matches the argument list. A list of at least two elements binds XSymbol
 * to its first element in a fresh frame, which is adjoined to the captured environment. The
 * matching body then calls the EwiLog function with the current UndeclaredConstantLog value and
 * two constants, forces that call to completion, and returns the IdKeyword function applied to a
 * cached one-element list. A list that is too short falls back to a result chosen by the kind of
 * exp.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    /// <summary>
    /// Adds a single field, closureid, to the state ClosureAtom takes from its constructor
    /// argument.
    /// </summary>
    [Serializable]
    public class QueryClosureOne : ClosureAtom
    {
        /// <summary>
        /// Chooses the body: 3 runs the First pair of methods, 2 the Second, 1 the Third and 0 the
        /// Fourth, so the ids run in descending order against the method names.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id; the environment goes to ClosureAtom's constructor.
        /// </summary>
        public QueryClosureOne(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable flowableResult = null;
            Flowable variableValue14 = null;
            // An id outside 0 to 3 matches no case, so variableValue14 stays null, the
            // empty-stream fallback below is skipped, and apply returns null.
            switch(closureid) {
            case 3:
                variableValue14 = this.BindFirstArgument(args, this.env, globals);
                // Each Bind method returns either a one-binding frame or the shared empty stream,
                // so a reference comparison with theEmptyStream is enough to tell a match from a
                // miss.
                if (variableValue14 != KStream.theEmptyStream)
                {
                    // The frame's head is cast to Frame and adjoined onto this closure's own env,
                    // not the caller's, so the body sees XSymbol on top of the environment
                    // captured at creation.
                    flowableResult = this.ApplyFirstSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            case 2:
                variableValue14 = this.BindSecondArgument(args, this.env, globals);
                if (variableValue14 != KStream.theEmptyStream)
                {
                    flowableResult = this.ApplySecondSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            case 1:
                variableValue14 = this.BindThirdArgument(args, this.env, globals);
                if (variableValue14 != KStream.theEmptyStream)
                {
                    flowableResult = this.ApplyThirdSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            case 0:
                variableValue14 = this.BindFourthArgument(args, this.env, globals);
                if (variableValue14 != KStream.theEmptyStream)
                {
                    flowableResult = this.ApplyFourthSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            }
            // Runs only after a miss, that is when args had fewer than two elements; for example
            // args () or (a) lands here, while (a b) does not.
            if (variableValue14 == KStream.theEmptyStream)
            {
                // A reference match on the CallXOperatorSymbol singleton turns a miss into an
                // empty stream, meaning no solutions.
                if (exp == SymbolCatalog.CallXOperatorSymbol)
                {
                    flowableResult = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is handed back unchanged as the result.
                    if (exp is SymbolAtom)
                    {
                        flowableResult = exp;
                    }
                    else
                    {
                        // On a miss, any exp that is not a symbol has no result and aborts with
                        // OutOfTheLanguageException carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return flowableResult;
        }

        /// <summary>
        /// Rebinds the same body to another environment; the closure id alone carries the behaviour
        /// across to the copy.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosureOne(this.closureid, env, null);
        }
        /// <summary>
        /// Worked example: args (a b c) is non-nil with cdr (b c), so XSymbol is bound to a and the
        /// later elements are not bound; args (a) has a nil cdr and yields the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Checking for nil first means cdr is read only on a non-empty list.
            if (exp != Compound.nil && exp.cdr != Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Receives the env already extended with the XSymbol frame.
        /// </summary>
        public Flowable ApplyFirstSolutions(Environment env, Globals globals)
        {
            // crossCons builds the list (UndeclaredConstantLog value, m243942, m243928) for
            // EwiLog; forceAllSolutions drives the returned stream to its end before continuing,
            // and that forced result is discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243942.crossCons(MigrationConstants.m243928.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // IdKeyword is looked up in the same extended env, so either the adjoined frame or the
            // captured environment can supply it.
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue8;
            // Builds the one-element list (m243942) on first use and stores it in the static field
            // z1243943, so later calls from any instance reuse the same Compound.
            if (MigrationConstants.z1243943 != null) variableValue8 = MigrationConstants.z1243943; else
            {
                variableValue8 = new Compound(MigrationConstants.m243942, Compound.nil);
                MigrationConstants.z1243943 = variableValue8;
            };
            // Whatever IdKeyword returns for that list becomes apply's result for id 3.
            return flowableResult.apply(variableValue8, null, globals);
        }
        /// <summary>
        /// Uses the same two-element test as BindFirstArgument; only the body that follows differs.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr != Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 2, with the same shape as the first: the logged constant m243934 is also the
        /// one wrapped into the list cached in z1243935, and m243928 is again the trailing log
        /// element.
        /// </summary>
        public Flowable ApplySecondSolutions(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243934.crossCons(MigrationConstants.m243928.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue7;
            if (MigrationConstants.z1243935 != null) variableValue7 = MigrationConstants.z1243935; else
            {
                variableValue7 = new Compound(MigrationConstants.m243934, Compound.nil);
                MigrationConstants.z1243935 = variableValue7;
            };
            return flowableResult.apply(variableValue7, null, globals);
        }
        public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr != Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 1: logs z1243927 with m243928 and applies IdKeyword to the list cached in
        /// z1243929.
        /// </summary>
        public Flowable ApplyThirdSolutions(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1243927.crossCons(MigrationConstants.m243928.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue6;
            if (MigrationConstants.z1243929 != null) variableValue6 = MigrationConstants.z1243929; else
            {
                variableValue6 = new Compound(MigrationConstants.z1243927, Compound.nil);
                MigrationConstants.z1243929 = variableValue6;
            };
            return flowableResult.apply(variableValue6, null, globals);
        }
        public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr != Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 0: unlike the other three bodies, it logs z1243915 as the last element, the
        /// same constant QueryClosureTwo's Fifth body logs; the list cached in m243922 holds
        /// z1243921.
        /// </summary>
        public Flowable ApplyFourthSolutions(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.z1243921.crossCons(MigrationConstants.z1243915.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue5;
            if (MigrationConstants.m243922 != null) variableValue5 = MigrationConstants.m243922; else
            {
                variableValue5 = new Compound(MigrationConstants.z1243921, Compound.nil);
                MigrationConstants.m243922 = variableValue5;
            };
            // The cached list is passed with a null exp, and the returned Flowable is the result
            // for id 0.
            return flowableResult.apply(variableValue5, null, globals);
        }
    }
}
