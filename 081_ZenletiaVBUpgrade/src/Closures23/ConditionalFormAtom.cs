/*
 * Acts as a closure atom whose apply picks one of three zero-argument bodies by closureid: 0
 * returns VbTokens.EmptyString, 1 returns VbTokens.OptionStrictStatement, and 2 runs
 * EvaluateCondition. ConditionalFormKeyword.execbody creates one instance per id and registers
 * them under GetStr, Lprint and ToResSymbol. EvaluateCondition reads the OnOff binding that
 * ConditionalFormKeyword.BindSegment creates and tests it with IsEmptySegment. It then hands
 * either a cached one-element TRUE list or the ArrowRes result to OptionStrictKeyword. Calls that
 * carry arguments go to a shared fallback that returns the empty stream, echoes a symbol, or
 * throws.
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
    public class ConditionalFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// OptionStrictKeyword is applied in both branches, so the branches differ only in the
        /// argument list passed to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqires1_1_result = null;
            // The OnOff value is consed onto nil to make a one-element list. Only the head of
            // IsEmptySegment's result is tested, by reference, so any head other than the
            // Globals.FALSE object takes this branch.
            if ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE != (object)env.lookupVariable(KeywordSymbols.IsEmptySegment).apply(env.lookupVariable(KeywordSymbols.OnOff).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead())
            {
                // The list (TRUE) is built once and kept in the static VbTokens.ReservedCompound6.
                // SequenceFormAtom reads and fills the same field with the same value, so later
                // calls share one instance.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lstValue = VbTokens.ReservedCompound6;
                if (lstValue == null)
                {
                    lstValue = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbTokens.ReservedCompound6 = lstValue;
                }
                seqires1_1_result = env.lookupVariable(KeywordSymbols.OptionStrictKeyword).apply(lstValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
            }
            else
            { 
                // ArrowRes receives the same one-element OnOff list, and its result, appended to
                // nil, becomes OptionStrictKeyword's argument list.
                seqires1_1_result = env.lookupVariable(KeywordSymbols.OptionStrictKeyword).apply(env.lookupVariable(KeywordSymbols.ArrowRes).apply(env.lookupVariable(KeywordSymbols.OnOff).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
            }
            return seqires1_1_result;
        }

        /// <summary>
        /// Reached through closureid 1; ignores both parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnSecondBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return VbTokens.OptionStrictStatement;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return  VbTokens.EmptyString;
        }

        /// <summary>
        /// Chooses the body apply runs (0, 1 or 2), and getcopy carries it to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env reaches the base class.
        /// </summary>
        public ConditionalFormAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            // A case runs its body only when args is the Compound.nil object itself, so each
            // closure takes exactly zero arguments. Any other list sets result to theEmptyStream
            // for the fallback below. An id outside 0 to 2 leaves both locals null, so null is
            // returned.
            switch (this.closureid)
            {
                case 2:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Setting result to PairFrame.nil keeps it distinct from theEmptyStream so the
                    // fallback is skipped. The head of that frame is then adjoined to the
                    // inherited env, not a parameter, before the body runs.
                    resultado = (EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals));
                    }
                    else
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    resultado = (OnSecondBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals));
                    }
                    else
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                    result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    resultado = (OnFirstBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals));
                    }
                    else
                         result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }

            // For example, closureid 1 called with one argument and a SymbolAtom exp returns that
            // symbol instead of the statement. The CallXOperator symbol instead yields
            // theEmptyStream, and any non-symbol exp throws.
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
        /// null is passed for globals because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return
              new Zenletia.VBUpgrade.Closures23.ConditionalFormAtom(closureid, env, null);
        }
    }
}
