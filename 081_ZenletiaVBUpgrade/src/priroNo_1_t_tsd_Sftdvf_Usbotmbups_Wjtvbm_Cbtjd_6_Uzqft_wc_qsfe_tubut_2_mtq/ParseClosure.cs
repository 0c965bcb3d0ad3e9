/*
 * Implements the closure atom that SegmentMatchConstructor installs as the GetStr, Lprint and
 * ToRes methods, with ids 0, 1 and 2. Called without arguments, it runs the selected body in its
 * captured environment extended by an empty frame. Called with arguments, it falls back on the
 * call expression, as ConditionalClosure does. Body 2 builds a ResArrow over a CallAmp expression
 * from Me, the Scale literal and the Point1 and Point2 values; bodies 1 and 0 give the applied
 * Scale text and the empty text.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
    [Serializable()]
    public class ParseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// There is no test here: it always builds ResArrow of CallAmp of Dot(Me(), Id(Scale)) and
        /// a ParamList wrapping ToGs of the two PointAmp forms. The receiver comes from applying Me
        /// to an empty list, not from the Object variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ScaleCache may already have been filled by ConditionalClosure or by an earlier call
            // here; either way the same one-element list is passed to Id.
            return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.MeSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((Literals.ScaleCache != null) ? Literals.ScaleCache : Literals.ScaleCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Literals.ScaleText, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.ToGsSymbol).apply(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point2Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Installed as Lprint; its result depends on ScaleText alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Literals.ScaleText.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Installed as GetStr; returns the EmptyText object unapplied.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Literals.EmptyText;
        }
        /// <summary>
        /// 0, 1 and 2 pick GetEmptyResult, EvaluateSexp and BuildResult. Any other value leaves
        /// realresult null.
        /// </summary>
        public int closureid = 0;
        public ParseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Only an args that is Compound.nil by reference runs a body. Setting newstackframe to
        /// PairFrame.nil on that path keeps the fallback below from running.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable realresult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newstackframe = null;
            switch (closureid)
            {
                case 2:
                    {
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            realresult = BuildResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newstackframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil).getHead()), globals);
                        }
                        else
                        {
                            // Any argument at all rules out these bodies, so the fallback decides
                            // the result.
                            newstackframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 1:
                    {
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            realresult = EvaluateSexp(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newstackframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil).getHead()), globals);
                        }
                        else
                        {
                            newstackframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 0:
                    {
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            realresult = GetEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newstackframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil).getHead()), globals);
                        }
                        else
                        {
                            newstackframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // For example, calling ToRes with args (x) returns exp when exp is a symbol, and
            // raises OutOfTheLanguageException when exp is a compound.
            if (newstackframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorSymbol)
                {
                    realresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        realresult = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return realresult;
        }
        /// <summary>
        /// Rebinds the same body to env. Globals is not kept by the constructor, so null costs the
        /// copy nothing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return (new ParseClosure(this.closureid, env, null));
        }
    }
}
