/*
 * Provides a closure atom whose apply selects a body by closureid: 0 gives VbTokens.EmptyString, 1
 * gives VbTokens.OptionExplicitStatement, and 2 runs EvaluateSequence.
 * SequenceFormKeyword.execbody registers these three under GetStr, Lprint and ToResSymbol.
 * EvaluateSequence tests the OnOff segment bound by SequenceFormKeyword.BindSegment through
 * IsEmptySegment. It then passes OptionExplicitKeyword either a shared (TRUE) list or the output
 * of ArrowRes. Arguments of any kind divert apply into a fallback that returns the empty stream,
 * returns a symbol, or throws.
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
    public class SequenceFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Both branches end in OptionExplicitKeyword; only the argument list given to it changes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable instructions2_1_result = null;
            // The one-element list is the OnOff value consed onto nil. The head of
            // IsEmptySegment's answer is compared by reference with Globals.FALSE, and anything
            // else counts as true.
            if ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE != (object)env.lookupVariable(KeywordSymbols.IsEmptySegment).apply(env.lookupVariable(KeywordSymbols.OnOff).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead())
            {
                // The (TRUE) list is created lazily in the static VbTokens.ReservedCompound6,
                // shared with ConditionalFormAtom, which stores the same value, so it is built at
                // most once per null check that finds it empty.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lstValue = VbTokens.ReservedCompound6;
                if (lstValue == null)
                {
                    lstValue = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbTokens.ReservedCompound6 = lstValue;
                }
                instructions2_1_result = env.lookupVariable(KeywordSymbols.OptionExplicitKeyword).apply(lstValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
            }
            else
            { 
                // ArrowRes is applied to the one-element OnOff list, and its result, appended to
                // nil, becomes the arguments for OptionExplicitKeyword.
                instructions2_1_result = env.lookupVariable(KeywordSymbols.OptionExplicitKeyword).apply(env.lookupVariable(KeywordSymbols.ArrowRes).apply(env.lookupVariable(KeywordSymbols.OnOff).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
            }
            return instructions2_1_result;
        }

        /// <summary>
        /// Used by closureid 1; returns a constant regardless of its parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceOnSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return VbTokens.OptionExplicitStatement;
        }

        /// <summary>
        /// Used by closureid 0; returns a constant regardless of its parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SequenceOnFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return  VbTokens.EmptyString;
        }

        /// <summary>
        /// Values 0, 1 and 2 pick a body in apply, and getcopy preserves the value.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is forwarded to the base class; globals is dropped.
        /// </summary>
        public SequenceFormAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // Every case demands that args be the Compound.nil object, making each closure
            // nullary. A non-empty args sets result to theEmptyStream. Unknown ids skip all cases
            // and make apply return null.
            switch (this.closureid)
            {
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // PairFrame.nil stored in result signals a successful zero-argument call. Its
                    // head is adjoined to the inherited env to form the body's environment.
                    resultado = (EvaluateSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals));
                    }
                    else
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    resultado = (SequenceOnSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals));
                    }
                    else
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    resultado = (SequenceOnFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals));
                    }
                    else
                         result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // Rejected-argument handling: if exp is CallXOperator the result is theEmptyStream,
            // and another SymbolAtom is returned as is. For example, closureid 2 called with
            // arguments and exp a symbol returns that symbol without evaluating. Any other exp
            // throws OutOfTheLanguageException.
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
        /// globals is passed as null since the constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return
              new Zenletia.VBUpgrade.Closures23.SequenceFormAtom(closureid, env, null);
        }
    }
}
