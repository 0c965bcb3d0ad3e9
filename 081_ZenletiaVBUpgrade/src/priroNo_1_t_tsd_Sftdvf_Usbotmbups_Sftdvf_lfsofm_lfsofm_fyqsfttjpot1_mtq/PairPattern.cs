/*
 * Defines a type constructor with functor ShiftRight. It recognises a two-element expression whose
 * parts are both of type RExpression and binds them as P1 and P2. Its constructor records env and
 * globals, sets type to RLogicExpression and binds RLogicExpression in the given environment to
 * the instance. execbody attaches PairClosure bodies with ids 0, 1 and 2 under ExpressionType,
 * SqlPrintl and ResTo, and these bodies read the P1 and P2 bindings made by match.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;

	[Serializable]
	public class PairPattern : TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new PairPattern; the constructor also defines RLogicExpression
		/// in that same env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PairPattern(env, globals));
		}

		/// <summary>
		/// Ejecuta el cuerpo de la definición del constructor de tipo en el entorno pasado como parámetro.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			// Skipped when env reports it is already initialized, so the three methods are added
			// only to an env that is not.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ExpressionType, new PairClosure(0, env, globals));
				env.defineMethod(ParserSymbols.SqlPrintl, new PairClosure(1, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new PairClosure(2, env, globals));
			}
			return ;
		}

		/// <summary>
		/// Método de matchin del constructor de tipos
		/// </summary>
		/// <param name="exp">expresión a analizar</param>
        /// <returns>Corriente vacía si falla el matching</returns>
        public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The list must have exactly two elements. (a b) with both of type RExpression yields
			// a frame binding P1 to a and P2 to b, while (a) or (a b c) yields the empty stream.
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				if (AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals) == true)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.P1, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// Moves to the second element, which the length check above guarantees exists.
				exp = exp.cdr;
				if (AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals) == true)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.P2, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
		}

		public PairPattern(Environment e, Globals g): base(ParserSymbols.ShiftRight)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RLogicExpression;
			e.defineVariable(ParserSymbols.RLogicExpression, this);
		}
	}
}
