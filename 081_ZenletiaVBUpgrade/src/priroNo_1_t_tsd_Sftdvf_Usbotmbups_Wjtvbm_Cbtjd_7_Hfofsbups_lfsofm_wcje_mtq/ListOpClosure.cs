/*
 * A closure whose apply, when given an empty argument list, builds one of four fixed expressions
 * selected by closureid: 3 runs BuildHeadSequence, 2 runs BuildSingleCompound, 1 runs
 * BuildNestedSequence and 0 runs BuildSimpleSequence. Every builder runs in the captured
 * environment extended with the head of PairFrame.nil. It resolves operator symbols such as Call,
 * Dot, Id, Param, New and Variant there and nests their apply calls. Single-string compounds are
 * created on first use and kept in static KnownStrings fields. Non-empty args fall back on the
 * caller's expression in the same way as the other closures.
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
    public class ListOpClosure : ClosureAtom
    {
        /// <summary>
        /// Chooses among the four builders; values outside 0 to 3 match no case.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not kept.
        /// </summary>
        public ListOpClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// For example, closureid 2 with args equal to Compound.nil returns the Id result for the
        /// VbScreenText compound. With non-empty args and exp being a symbol other than
        /// CallXOperatorSymbol, exp itself is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable flow = null;
            Flowable result1 = null;
            // With no matching case, result1 stays null, the fallback block is skipped, and null
            // is returned.
            switch (this.closureid)
            {
                case 3:
                    if (args==Compound.nil)
                    {
                        result1 = PairFrame.nil;
                        // The Frame cast is applied to PairFrame.nil's head, and the extended
                        // environment is used only by the builder call.
                        flow = this.BuildHeadSequence(this.env.adjoin((Frame) result1.getHead()), globals);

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
                        flow = this.BuildSingleCompound(this.env.adjoin((Frame) result1.getHead()), globals);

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
                        flow = this.BuildNestedSequence(this.env.adjoin((Frame) result1.getHead()), globals);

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
                        flow = this.BuildSimpleSequence(this.env.adjoin((Frame) result1.getHead()), globals);

                    }
                    else
                    {
                        result1 = KStream.theEmptyStream;
                    }
                    break;
            }

            // result1 equals the empty stream only on the non-empty-args path, so a successful
            // builder result is never replaced here.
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
                    // Any exp that is not a SymbolAtom ends evaluation for non-empty args.
                    throw new OutOfTheLanguageException(exp);

                }
            }




            return flow;
        }

        public Flowable BuildHeadSequence(Environment env, Globals globals)
        {
            // Dot applied to the Id results for MessageBoxText and IconWarningText, linked with
            // crossCons and ended with Compound.nil.
            return env.lookupVariable(KnownSymbols.DotSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound9==null)?KnownStrings.CachedCompound9 = new Compound(KnownStrings.MessageBoxText, Compound.nil):KnownStrings.CachedCompound9, null, globals).crossCons(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound8==null)?KnownStrings.CachedCompound8 = new Compound(KnownStrings.IconWarningText, Compound.nil):KnownStrings.CachedCompound8, null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Unlike the other builders, this one makes a single Id call with no outer operator.
        /// </summary>
        public Flowable BuildSingleCompound(Environment env, Globals globals)
        {
            // The ternary assigns the new compound to the static field on first use, so later
            // calls reuse the same instance.
            return env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound10==null)?KnownStrings.CachedCompound10 = new Compound(KnownStrings.VbScreenText, Compound.nil):KnownStrings.CachedCompound10, null, globals);
        }

        public Flowable BuildNestedSequence(Environment env, Globals globals)
        {
            // Innermost first, Variant is applied to Compound.nil and Param is applied to Id of
            // VariantDateText. Both feed New, and New with Id of GetDateText feeds Dot. Call
            // finally receives the Dot result and Param applied to Compound.nil. Because C#
            // evaluates arguments left to right, each operator is looked up before its own
            // arguments are built.
            return env.lookupVariable(KnownSymbols.CallSymbol).apply(env.lookupVariable(KnownSymbols.DotSymbol).apply(env.lookupVariable(KnownSymbols.NewSymbol).apply(env.lookupVariable(KnownSymbols.VariantSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.ParamSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound12==null)?KnownStrings.CachedCompound12 = new Compound(KnownStrings.VariantDateText, Compound.nil):KnownStrings.CachedCompound12, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound11==null)?KnownStrings.CachedCompound11 = new Compound(KnownStrings.GetDateText, Compound.nil):KnownStrings.CachedCompound11, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.ParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BuildSimpleSequence(Environment env, Globals globals)
        {
            // Call applied to Id of GetHandleText followed by Param applied to Compound.nil.
            return env.lookupVariable(KnownSymbols.CallSymbol).apply(env.lookupVariable(KnownSymbols.IdSymbol).apply((KnownStrings.CachedCompound13==null)?KnownStrings.CachedCompound13 = new Compound(KnownStrings.GetHandleText, Compound.nil):KnownStrings.CachedCompound13, null, globals).crossCons(env.lookupVariable(KnownSymbols.ParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy is bound to env, but the case selection is unchanged.
            return new ListOpClosure(this.closureid, env, null);
        }
    }
}
