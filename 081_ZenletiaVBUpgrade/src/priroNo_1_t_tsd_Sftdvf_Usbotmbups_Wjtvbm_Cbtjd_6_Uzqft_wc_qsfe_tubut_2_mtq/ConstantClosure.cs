/*
 * Implements three closures that take no arguments, picked by a numeric id: one builds a nested
 * call from values looked up in its environment, one applies a stored literal expression, and one
 * returns a stored literal value. apply first checks that the argument list is empty, then adjoins
 * a frame to the captured environment and calls the method for the id. When arguments are present
 * it falls back to the call expression instead. The cached literals live in the static Literals
 * class, so every instance shares them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
    [System.Serializable()]
    public class ConstantClosure : ClosureAtom
    {
        /// Constructor of the Closure
        public ConstantClosure(int cid, Environment env, Globals globals) 
		: base(env)
        {
            // The globals argument is not kept; only the id and the environment handed to the base
            // constructor remain.
            closureid = cid;
        }
        /// Closure dispatcher
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable expr = null;
            // Ids 0, 1 and 2 accept only Compound.nil as arguments. Any other id leaves both expr
            // and result null, so apply returns null.
            switch (closureid)
            {
                case 2:
                    if (args == Compound.nil)
                    {
                        expr = PairFrame.nil;
                        // The frame taken from the head of the empty frame is adjoined to the
                        // captured environment, and BuildTemplate does its variable lookups in
                        // that adjoined environment.
                        result = BuildTemplate(env.adjoin((Frame)expr.getHead()), globals);
                    }
                    else
                        expr = KStream.theEmptyStream;
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        expr = PairFrame.nil;
                        result = ApplyStoredTemplate(env.adjoin((Frame)expr.getHead()), globals);
                    }
                    else
                        expr = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        expr = PairFrame.nil;
                        result = ReturnStoredValue(env.adjoin((Frame)expr.getHead()), globals);
                    }
                    else
                        expr = KStream.theEmptyStream;
                    break;
            }
            // This is reached when arguments were passed. If exp is CallXOperatorSymbol the answer
            // is the empty stream, if it is any other symbol it is returned unchanged, and
            // anything else raises OutOfTheLanguageException.
            if (expr == KStream.theEmptyStream)        {
                if (exp == Symbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the same id but binds the environment passed in. Passing null for
            // globals is harmless because the constructor never reads it.
            return new ConstantClosure(closureid, env, null);
        }
        /// <summary>
        /// This picks the branch in apply. It is public and can be changed after construction.
        /// </summary>
        public int closureid = 0;
        public Flowable BuildTemplate(Environment env, Globals globals)
        {
            Flowable expr0 = env.lookupVariable(Symbols.ResArrowSymbol);
            Flowable expr1 = env.lookupVariable(Symbols.CallAmpSymbol);
            Flowable expr2 = env.lookupVariable(Symbols.DotSymbol);
            Flowable expr3 = env.lookupVariable(Symbols.MeSymbol).apply(Compound.nil, null, globals);
            Flowable expr4 = env.lookupVariable(Symbols.IdSymbol);
            Compound expr5;
            // The one-element list holding PsetText is built on the first call and stored in a
            // static field. Later calls, from any instance, reuse that same list.
            if (Literals.PsetAltCache != null) expr5 = Literals.PsetAltCache; else {expr5 = new Compound(Literals.PsetText, Compound.nil); Literals.PsetAltCache = expr5;}
            // Builds the call from the inside out. DotSymbol is applied to (Me(),
            // IdSymbol(PsetText)). ParamListSymbol is applied to PointAmpSymbol's result over the
            // spliced Point1 elements, followed by the spliced Args elements. CallAmpSymbol gets
            // those two results, and ResArrowSymbol gets that single value.
            return expr0.apply(expr1.apply(expr2.apply(expr3.crossCons(expr4.apply(expr5, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArgsSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable ApplyStoredTemplate(Environment env, Globals globals)
        {
            return ((Sexp)Literals.PsetAltText).apply(Compound.nil, null, globals);
        }
        public Flowable ReturnStoredValue(Environment env, Globals globals)
        {
            return Literals.EmptyText;
        }
    }
}
