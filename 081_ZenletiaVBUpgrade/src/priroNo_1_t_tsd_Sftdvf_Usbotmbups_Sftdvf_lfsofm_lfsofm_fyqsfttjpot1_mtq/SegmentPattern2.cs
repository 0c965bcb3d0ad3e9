/*
 * Defines a type constructor with functor BitAnd. Its matcher accepts a non-empty list in which
 * every element is of type RExpression and binds the whole list as a SegmentAtom under Parametros.
 * match checks the first element, then continues through a GenericInternalFunction whose call
 * re-enters MatchSegmentTail with the rest of the list and the segment's start. MatchSegmentTail
 * walks the rest, moving the segment's end forward as each element passes, and succeeds only at
 * the end of the list. execbody attaches AppendClosure bodies that read Parametros.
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
	public class SegmentPattern2 : TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SegmentPattern2(env, globals));
		}

		/// <summary>
		/// Ejecuta el cuerpo de la definición del constructor de tipo en el entorno pasado como parámetro.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ExpressionType, new AppendClosure(0, env, globals));
				env.defineMethod(ParserSymbols.SqlPrintl, new AppendClosure(1, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new AppendClosure(2, env, globals));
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
			// An empty list is rejected, so a matched segment always holds at least one element.
			if ((exp != Compound.nil))
			{
				Flowable fr = MatchElementHead(exp.car, cframe, env, globals);
                // call relies on this state order. Slot 0 is the rest still to scan and slot 1 the
                // segment start (the whole list), followed by env and globals. The frame from the
                // head check arrives as arg.
                return fr.flatmap(new GenericInternalFunction(this, 1, (Object)(exp.cdr), (Object)(exp), (Object)(env), (Object)(globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		//matcheo de segmento (hace un matcheo no ambiguo, por lo que el segmento lo consume todo y no se pueden regenerar posibles matcheos)
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;

			Frame curframe = cframe;
			// The SegmentAtom spans iseg up to the current exp. It is bound before the loop and
			// then updated with setEnd, so the frame returned at the end sees its final extent.
			// The binding goes only into cframe; curframe is what each element check receives.
			SegmentAtom sa = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, sa));

			while (!(exp == Compound.nil))
			{
				// Every element must be of type RExpression. One failure ends the match with the
				// empty stream, because MatchSegmentEnd succeeds only on an exhausted list.
				if ((result = MatchSegmentHead(exp.car, curframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						curframe = (Frame)result.getHead();
					}
					else
					{
						// A result holding more than one frame is continued per frame through call
						// with label 0, carrying the already advanced exp and the same iseg.
						return result.flatmap(new GenericInternalFunction(this, 0, (Object)(exp), (Object)(iseg), (Object)(env), (Object)(globals)));
					}
				}
				else
				{
					return MatchSegmentEnd(exp, cframe, env, globals);
				}
				// El segmento se va consumiendo.
				sa.setEnd(exp);
			}

			// For (a b c), match checks a, then this loop checks b and c, moving the end to (c)
			// and then to nil. The returned frame binds Parametros to the segment from (a b c) to
			// nil.
			return MatchSegmentEnd(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) != true)
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Flowable MatchElementHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) != true)
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Succeeds with cframe only when no elements remain.
		/// </summary>
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Labels 1 (from match) and 0 (from the loop) both resume MatchSegmentTail. state is
		/// unpacked as rest, segment start, env and globals, and arg is the frame. Any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					result = MatchSegmentTail((Compound)(state[0]), (Compound)(state[1]), (Frame)arg, (Environment)(state[2]), (Globals)(state[3]));
					return result;
				case 0:
					result = MatchSegmentTail((Compound)(state[0]), (Compound)(state[1]), (Frame)arg, (Environment)(state[2]), (Globals)(state[3]));
					return result;
			}
			return result;
		}
		/// <summary>
		/// Records env and globals, sets type to RLogicExpression and binds RLogicExpression in e
		/// to this instance.
		/// </summary>
		public SegmentPattern2(Environment e, Globals g): base(ParserSymbols.BitAnd)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RLogicExpression;
			e.defineVariable(ParserSymbols.RLogicExpression, this);
		}
	}
}
