/*
 * Defines a type constructor with functor BitNot. It recognises a one-element list whose element
 * is of type RExpression and binds that element as Parametro. The constructor sets type to
 * RLogicExpression and binds RLogicExpression in the given environment to the instance, and
 * DefineSinglePattern binds a functor symbol to a new one. execbody attaches SingleElementClosure
 * bodies under ExpressionType, SqlPrintl and ResTo, and these bodies read Parametro.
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
	public class SinglePattern : TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSinglePattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SinglePattern(env, globals));
		}

		/// <summary>
		/// Ejecuta el cuerpo de la definición del constructor de tipo en el entorno pasado como parámetro.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			// Methods are added only to an env that reports it is not initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ExpressionType, new SingleElementClosure(0, env, globals));
				env.defineMethod(ParserSymbols.SqlPrintl, new SingleElementClosure(1, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new SingleElementClosure(2, env, globals));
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
			// The empty list and any list with a second element both fail. (a) can match, while ()
			// and (a b) give the empty stream.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				if (AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals) == true)
				{
					// The returned frame is PairFrame.nil plus this single binding.
					cframe = cframe.addBinding(new Binding(ParserSymbols.Parametro, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
		}

		public SinglePattern(Environment e, Globals g): base(ParserSymbols.BitNot)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RLogicExpression;
			e.defineVariable(ParserSymbols.RLogicExpression, this);
		}
	}
}
