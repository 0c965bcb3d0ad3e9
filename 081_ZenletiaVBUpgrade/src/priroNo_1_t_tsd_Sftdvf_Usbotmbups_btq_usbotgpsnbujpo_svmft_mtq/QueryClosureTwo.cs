/*
 * Provides a second four-body closure built the same way as QueryClosureOne, with closureid 3, 2,
 * 1 and 0 mapped to the Fifth through Eighth method pairs. apply calls the Bind method for the id,
 * which accepts an argument list of two or more elements by binding XSymbol to its first element.
 * The matching Apply method then runs under the captured environment extended with that frame.
 * Each Apply body forces an EwiLog call over a three-element list and returns IdKeyword applied to
 * a lazily cached one-element list. A short argument list yields the empty stream, exp itself, or
 * an exception, depending on exp.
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
    /// Serializable like the first closure; closureid is the only field it adds to ClosureAtom.
    /// </summary>
    [Serializable]
    public class QueryClosureTwo : ClosureAtom
    {
        /// <summary>
        /// 3 selects Fifth, 2 Sixth, 1 Seventh and 0 Eighth.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Keeps the id, while ClosureAtom receives the environment.
        /// </summary>
        public QueryClosureTwo(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable flowableResult = null;
            Flowable variableValue14 = null;
            // There is no default branch, so any other id leaves both locals null and apply
            // returns null.
            switch(closureid) {
            case 3:
                variableValue14 = this.BindFifthArgument(args, this.env, globals);
                // The same reference test against theEmptyStream decides match versus miss.
                if (variableValue14 != KStream.theEmptyStream)
                {
                    // The frame's head is cast back to Frame before adjoin extends this.env, the
                    // environment captured by this closure.
                    flowableResult = this.ApplyFifthSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            case 2:
                variableValue14 = this.BindSixthArgument(args, this.env, globals);
                if (variableValue14 != KStream.theEmptyStream)
                {
                    flowableResult = this.ApplySixthSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            case 1:
                variableValue14 = this.BindSeventhArgument(args, this.env, globals);
                if (variableValue14 != KStream.theEmptyStream)
                {
                    flowableResult = this.ApplySeventhSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            case 0:
                variableValue14 = this.BindEighthArgument(args, this.env, globals);
                if (variableValue14 != KStream.theEmptyStream)
                {
                    flowableResult = this.ApplyEighthSolutions(env.adjoin((Frame)variableValue14.getHead()), globals);
                }
                break;
            }
            // Fallback for a miss: for instance args (x) has a nil cdr, so every Bind method here
            // returns theEmptyStream.
            if (variableValue14 == KStream.theEmptyStream)
            {
                // The CallXOperatorSymbol singleton maps a miss to no solutions.
                if (exp == SymbolCatalog.CallXOperatorSymbol)
                {
                    flowableResult = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is returned as the value itself.
                    if (exp is SymbolAtom)
                    {
                        flowableResult = exp;
                    }
                    else
                    {
                        // Anything else that is not a symbol cannot be handled and raises
                        // OutOfTheLanguageException with exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            // On a match this is the body's result; on a miss it is the empty stream or exp.
            return flowableResult;
        }

        /// <summary>
        /// A copy shares the id but runs in the supplied env, so the same body can be evaluated
        /// against a different captured environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosureTwo(this.closureid, env, null);
        }
        /// <summary>
        /// Accepts (p q ...) by binding XSymbol to p; none of the remaining elements is bound.
        /// </summary>
        public Flowable BindFifthArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The nil test on exp comes first so cdr is never read on an empty list.
            if (exp != Compound.nil && exp.cdr != Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 3: logs m243914 with z1243915, the same trailing constant QueryClosureOne's
        /// id 0 body logs, then wraps m243914 in the list cached in m243916.
        /// </summary>
        public Flowable ApplyFifthSolutions(Environment env, Globals globals)
        {
            // The log call's stream is forced fully and dropped; only the IdKeyword result is
            // returned.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243914.crossCons(MigrationConstants.z1243915.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue8;
            // A null field means first use; the new Compound is stored in it so later calls, from
            // any instance, reuse it.
            if (MigrationConstants.m243916 != null) variableValue8 = MigrationConstants.m243916; else
            {
                variableValue8 = new Compound(MigrationConstants.m243914, Compound.nil);
                MigrationConstants.m243916 = variableValue8;
            };
            return flowableResult.apply(variableValue8, null, globals);
        }
        /// <summary>
        /// The same two-or-more-element test as the other Bind methods.
        /// </summary>
        public Flowable BindSixthArgument(Compound exp, Environment env, Globals globals)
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
        /// Body for id 2: logs m243906 with m243854 and caches (m243906) in z1243907.
        /// </summary>
        public Flowable ApplySixthSolutions(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243906.crossCons(MigrationConstants.m243854.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue7;
            if (MigrationConstants.z1243907 != null) variableValue7 = MigrationConstants.z1243907; else
            {
                variableValue7 = new Compound(MigrationConstants.m243906, Compound.nil);
                MigrationConstants.z1243907 = variableValue7;
            };
            return flowableResult.apply(variableValue7, null, globals);
        }
        /// <summary>
        /// Identical matching rule; only the body for id 1 differs.
        /// </summary>
        public Flowable BindSeventhArgument(Compound exp, Environment env, Globals globals)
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
        /// Body for id 1: logs m243900 with m243854 and caches (m243900) in z1243901.
        /// </summary>
        public Flowable ApplySeventhSolutions(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243900.crossCons(MigrationConstants.m243854.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue6;
            if (MigrationConstants.z1243901 != null) variableValue6 = MigrationConstants.z1243901; else
            {
                variableValue6 = new Compound(MigrationConstants.m243900, Compound.nil);
                MigrationConstants.z1243901 = variableValue6;
            };
            return flowableResult.apply(variableValue6, null, globals);
        }
        /// <summary>
        /// Identical matching rule, used for id 0.
        /// </summary>
        public Flowable BindEighthArgument(Compound exp, Environment env, Globals globals)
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
        /// Body for id 0: logs m243894 with m243854 and caches (m243894) in z1243895; the Sixth,
        /// Seventh and Eighth bodies all use m243854 as the trailing log element.
        /// </summary>
        public Flowable ApplyEighthSolutions(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.m243894.crossCons(MigrationConstants.m243854.crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable flowableResult = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound variableValue5;
            if (MigrationConstants.z1243895 != null) variableValue5 = MigrationConstants.z1243895; else
            {
                variableValue5 = new Compound(MigrationConstants.m243894, Compound.nil);
                MigrationConstants.z1243895 = variableValue5;
            };
            // The IdKeyword result for (m243894) is what apply returns for id 0.
            return flowableResult.apply(variableValue5, null, globals);
        }
    }
}
