/*
 * Implements a closure atom that holds three bodies taking no arguments and runs the one picked by
 * the id it was built with. When called with no arguments, apply runs that body in the captured
 * environment extended by an empty frame. When arguments are given, it returns the call expression
 * if that is a symbol, returns the empty stream for CallXOperatorSymbol, and throws otherwise.
 * Body 2 tests a chain of lookups and then builds one of two nested expressions from the Object
 * value, the Scale literal and the Point1 and Point2 values. getcopy rebinds the same body to
 * another environment.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
    [Serializable()]
    public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The test runs first: the SymbolTableSymbol value is wrapped by the_sexecuting with
        /// GetCompleteNameSymbol, that is applied to the result of GetOnlyType on the Object value,
        /// and IsNotSupportedType is applied to the outcome; only the head of that result is
        /// compared with Globals.FALSE. On FALSE the result is ResArrow over CallAmp of Dot(Object,
        /// Id(Scale)) and a ParamList wrapping ToGs of the two PointAmp forms. Otherwise
        /// CallNoParen receives two separate arguments: ResArrow of the Dot form and ResArrow of
        /// ToGs. Every crossCons chain ends in Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ScaleCache is set to a one-element list holding ScaleText the first time either
            // branch reaches it, and is reused after that. Because it lives in Literals, it is
            // shared with ParseClosure. Point1 and Point2 go through crossAppend with nil, while
            // every other value is added with crossCons.
            var result = env.lookupVariable(Symbols.IsNotSupportedTypeSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteNameSymbol, env.lookupVariable(Symbols.SymbolTableSymbol)).apply(env.lookupVariable(Symbols.GetOnlyTypeSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((Literals.ScaleCache != null) ? Literals.ScaleCache : Literals.ScaleCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Literals.ScaleText, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.ToGsSymbol).apply(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point2Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.CallNoParenSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((Literals.ScaleCache != null) ? Literals.ScaleCache : Literals.ScaleCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Literals.ScaleText, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ToGsSymbol).apply(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point2Symbol).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            return result;
        }
        /// <summary>
        /// The result comes from applying ScaleText to an empty list, whatever env holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Literals.ScaleText.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Hands back the EmptyText object itself without applying it, unlike EvaluateSexp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Literals.EmptyText;
        }
        /// <summary>
        /// 0 selects GetEmptyResult, 1 selects EvaluateSexp and 2 selects BuildConditional. Any
        /// other value matches no case, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// cid becomes closureid. env goes to the base class and serves as the environment that
        /// apply extends.
        /// </summary>
        public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// A body runs only when args is the Compound.nil object itself, compared by reference.
        /// newstackframe doubles as a marker: it becomes PairFrame.nil on the success path and
        /// theEmptyStream when args is not empty, and only the second value triggers the fallback.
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
                            // The assignment inside the call does two jobs. It hands adjoin an
                            // empty frame, so the body sees only the captured bindings. It also
                            // leaves newstackframe unequal to theEmptyStream, so the fallback is
                            // skipped.
                            realresult = BuildConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newstackframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil).getHead()), globals);
                        }
                        else
                        {
                            // No body runs, and realresult stays null until the fallback below
                            // sets it.
                            newstackframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // Same pattern as case 2, with EvaluateSexp as the body.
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
            // Reached only when arguments were supplied. For example, calling with args (a) and
            // exp equal to CallXOperatorSymbol yields the empty stream; exp as any other
            // SymbolAtom is returned unchanged; a compound exp throws OutOfTheLanguageException.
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
        /// The copy keeps closureid and takes the new environment. The constructor does not store
        /// globals, so passing null changes nothing in the copy.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return (new ConditionalClosure(this.closureid, env, null));
        }
    }
}
