/*
 * A closure that produces one of two fixed expressions when it is applied with no arguments, and
 * handles anything else through a fallback on the caller's expression. The constructor stores
 * closureid, and apply switches on it to pick a builder: id 1 runs BuildCrossSequence and id 0
 * runs BuildPairedSequence. Each builder looks up operator symbols in an environment extended from
 * the captured one and nests their applications. The string compounds the builders use are created
 * lazily in static KnownStrings fields, so they are shared with the other closures that read the
 * same fields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcje_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;

    [Serializable]
    public class CrossProductClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the builder that apply runs; only 0 and 1 have a case here.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public CrossProductClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable flow = null;
            Flowable result1 = null;
            // An id with no case leaves result1 and flow null, so apply returns null.
            switch (this.closureid)
            {
                case 1:
                    // A builder runs only for an empty argument list. Any other args sets result1
                    // to the empty-stream marker, which the block after the switch turns into the
                    // fallback result.
                    if (args==Compound.nil)
                    {
                        result1 = PairFrame.nil;
                        // The captured env is extended with the head of PairFrame.nil cast to a
                        // Frame, and the builder does its symbol lookups in that extended
                        // environment.
                        flow = this.BuildCrossSequence(this.env.adjoin((Frame) result1.getHead()), globals);

                    }
                    else
                    {
                        result1 = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args==Compound.nil)
                    {
                        result1 = PairFrame.nil;
                        flow = this.BuildPairedSequence(this.env.adjoin((Frame) result1.getHead()), globals);

                    }
                    else
                    {
                        result1 = KStream.theEmptyStream;
                    }
                    break;
            }

            // Fallback for non-empty args: CallXOperatorSymbol gives the empty stream, any other
            // symbol is returned unchanged, and a non-symbol expression throws
            // OutOfTheLanguageException.
            if (result1==KStream.theEmptyStream)
            {
                if (exp==((SymbolAtom) KnownSymbols.CallXOperatorSymbol))
                {
                    flow = KStream.theEmptyStream;

                }
                else if (exp is SymbolAtom)
                {
                    flow = exp;

                }
                else
                {
                    throw new OutOfTheLanguageException(exp);

                }
            }




            return flow;
        }
        
        public Flowable BuildCrossSequence(Environment env, Globals globals)
        {
            // Applies the function bound to CallSymbol to a two-link chain: the Id function's
            // result for the GetWindowStateText compound, crossCons'd onto Param applied to
            // Compound.nil, crossCons'd onto Compound.nil.
            return env.lookupVariable(KnownSymbols.CallSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound1==null)?KnownStrings.CachedCompound1 = new Compound(KnownStrings.GetWindowStateText, Compound.nil):KnownStrings.CachedCompound1, null, globals).crossCons(env.lookupVariable(KnownSymbols.ParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BuildPairedSequence(Environment env, Globals globals)
        {
            // Same shape as BuildCrossSequence, but with DotSymbol as the outer operator and Id
            // results for FormWindowStateText and NormalText as the two links. CachedCompound5 is
            // shared with PairOpClosure.
            return env.lookupVariable(KnownSymbols.DotSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound5==null)?KnownStrings.CachedCompound5 = new Compound(KnownStrings.FormWindowStateText, Compound.nil):KnownStrings.CachedCompound5, null, globals).crossCons(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound2==null)?KnownStrings.CachedCompound2 = new Compound(KnownStrings.NormalText, Compound.nil):KnownStrings.CachedCompound2, null, globals).crossCons(Compound.nil)), null, globals);
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps the same closureid, so the copy runs the same builder against the new
            // environment.
            return new CrossProductClosure(this.closureid, env, null);
        }
    }
}
