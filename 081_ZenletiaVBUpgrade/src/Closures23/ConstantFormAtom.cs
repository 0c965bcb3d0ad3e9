/*
 * Serves as a closure atom that returns VbTokens.EmptyString for closureid 0 and
 * VbTokens.OptionExplicitStatement for 1. For 2 it returns the result of applying NopKeyword with
 * no arguments. EmptyFormKeyword.execbody registers the three ids under GetStr, Lprint and
 * ToResSymbol. apply runs a body only for an empty argument list. Otherwise it returns the empty
 * stream, echoes a symbol, or throws.
 */
namespace Zenletia.VBUpgrade.Closures23
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    [Serializable]
    public class ConstantFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// NopKeyword is looked up in the environment apply built and called with nil args and a
        /// null expression, and its result is passed back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.NopKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Fixed value for closureid 1; env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantOnSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return VbTokens.OptionExplicitStatement;
        }

        /// <summary>
        /// Fixed value for closureid 0; env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstantOnFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return  VbTokens.EmptyString;
        }

        /// <summary>
        /// Selects which of the three bodies apply runs, and is copied by getcopy.
        /// </summary>
        public int closureid = 0;
        public ConstantFormAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Args must be the Compound.nil instance itself, or result becomes theEmptyStream. An
            // id other than 0, 1 or 2 matches no case and returns null.
            switch (this.closureid)
            {
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // PairFrame.nil in result only keeps the fallback from firing. Its head frame
                    // is adjoined to the inherited env that the body then reads.
                    resultado = (EvaluateConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals));
                    }
                    else
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    resultado = (ConstantOnSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals));
                    }
                    else
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    resultado = (ConstantOnFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals));
                    }
                    else
                         result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // Fallback for a call with arguments. The CallXOperator symbol gives theEmptyStream,
            // any other SymbolAtom is returned as given, and every other exp throws
            // OutOfTheLanguageException.
            if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == KeywordSymbols.CallXOperator)
                    resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
            	{
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    resultado = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
            }
            return resultado;
        }

        /// <summary>
        /// The copy keeps closureid and takes the new env; globals is null because the constructor
        /// ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return
              new Zenletia.VBUpgrade.Closures23.ConstantFormAtom(closureid, env, null);
        }
    }
}
