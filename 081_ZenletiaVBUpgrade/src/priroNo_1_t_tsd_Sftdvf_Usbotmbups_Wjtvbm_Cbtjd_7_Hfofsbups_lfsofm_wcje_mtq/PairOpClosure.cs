/*
 * A closure that maps closureid 3, 2, 1 and 0 to BuildPairSequence, BuildSequenceTail,
 * BuildCrossSequenceWithHead and GetSharedValue, running the chosen one only when apply gets
 * Compound.nil. The first three apply the Dot operator to two Id results built from lazily cached
 * KnownStrings compounds. BuildPairSequence and BuildSequenceTail share CachedCompound5, as does
 * CrossProductClosure, so whichever runs first creates it for all. GetSharedValue does no lookups
 * and returns a stored KnownStrings value. Non-empty args go through the same symbol fallback as
 * the other closures.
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
    public class PairOpClosure : ClosureAtom
    {
        /// <summary>
        /// Picks the builder in apply; ids other than 0 to 3 leave apply returning null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is unused by this constructor, so null is accepted.
        /// </summary>
        public PairOpClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// For example, closureid 1 with empty args yields Dot of Id ControlText and Id WaitText.
        /// With args present and exp equal to CallXOperatorSymbol, the empty stream is returned
        /// instead.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable flow = null;
            Flowable result1 = null;
            switch (this.closureid)
            {
                case 3:
                    // Reference comparison with Compound.nil: only that exact empty list counts as
                    // no arguments.
                    if (args==Compound.nil)
                    {
                        result1 = PairFrame.nil;
                        flow = this.BuildPairSequence(this.env.adjoin((Frame) result1.getHead()), globals);

                    }
                    else
                    {
                        result1 = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args==Compound.nil)
                    {
                        result1 = PairFrame.nil;
                        flow = this.BuildSequenceTail(this.env.adjoin((Frame) result1.getHead()), globals);

                    }
                    else
                    {
                        result1 = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args==Compound.nil)
                    {
                        result1 = PairFrame.nil;
                        flow = this.BuildCrossSequenceWithHead(this.env.adjoin((Frame) result1.getHead()), globals);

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
                        // The extended environment is built even though GetSharedValue ignores it.
                        flow = this.GetSharedValue(this.env.adjoin((Frame) result1.getHead()), globals);

                    }
                    else
                    {
                        result1 = KStream.theEmptyStream;
                    }
                    break;
            }

            // Reached only when args was non-empty, because only that branch sets result1 to the
            // empty stream.
            if (result1==KStream.theEmptyStream)
            {
                if (exp==((SymbolAtom) KnownSymbols.CallXOperatorSymbol))
                {
                    flow = KStream.theEmptyStream;

                }
                else if (exp is SymbolAtom)
                {
                    // A symbol expression other than CallXOperatorSymbol is passed back unchanged.
                    flow = exp;

                }
                else
                {
                    // Non-symbol expressions cannot be handled on this path and raise
                    // OutOfTheLanguageException.
                    throw new OutOfTheLanguageException(exp);

                }
            }




            return flow;
        }
        
        public Flowable BuildPairSequence(Environment env, Globals globals)
        {
            // Second Id argument comes from MinimizedText via CachedCompound3.
            return env.lookupVariable(KnownSymbols.DotSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound5==null)?KnownStrings.CachedCompound5 = new Compound(KnownStrings.FormWindowStateText, Compound.nil):KnownStrings.CachedCompound5, null, globals).crossCons(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound3==null)?KnownStrings.CachedCompound3 = new Compound(KnownStrings.MinimizedText, Compound.nil):KnownStrings.CachedCompound3, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BuildSequenceTail(Environment env, Globals globals)
        {
            // Identical to BuildPairSequence except that the second Id argument uses MaximizedText
            // via CachedCompound4.
            return env.lookupVariable(KnownSymbols.DotSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound5==null)?KnownStrings.CachedCompound5 = new Compound(KnownStrings.FormWindowStateText, Compound.nil):KnownStrings.CachedCompound5, null, globals).crossCons(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound4==null)?KnownStrings.CachedCompound4 = new Compound(KnownStrings.MaximizedText, Compound.nil):KnownStrings.CachedCompound4, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BuildCrossSequenceWithHead(Environment env, Globals globals)
        {
            // Dot applied to Id of ControlText, cached in CachedCompound7, and Id of WaitText,
            // cached in CachedCompound6.
            return env.lookupVariable(KnownSymbols.DotSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound7==null)?KnownStrings.CachedCompound7 = new Compound(KnownStrings.ControlText, Compound.nil):KnownStrings.CachedCompound7, null, globals).crossCons(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound6==null)?KnownStrings.CachedCompound6 = new Compound(KnownStrings.WaitText, Compound.nil):KnownStrings.CachedCompound6, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable GetSharedValue(Environment env, Globals globals)
        {
            // Returns the same stored value on every call, with env and globals ignored.
            return KnownStrings.NewLineText;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The new closure shares closureid but binds the given environment, which later apply
            // calls extend.
            return new PairOpClosure(this.closureid, env, null);
        }
    }
}
