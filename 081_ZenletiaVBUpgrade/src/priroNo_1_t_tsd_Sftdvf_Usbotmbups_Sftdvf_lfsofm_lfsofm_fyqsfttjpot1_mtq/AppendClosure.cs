/*
 * Supplies the three method bodies that SegmentPattern2 registers for a matched segment, and
 * closureid picks which one runs. Id 0 calls Integer with no arguments. Id 1 passes Concat a list
 * of OpenParen, then the UseSeparator result over BitAndOperator followed by the segment's
 * elements, then CloseParen. Id 2 passes the segment's elements to BitAndArrow. The segment comes
 * from the Parametros variable, which SegmentPattern2's matcher binds. apply runs a body only for
 * an empty argument list; otherwise it returns or rejects exp.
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

	
	[Serializable]
	public class AppendClosure : ClosureAtom
	{
		/// <summary>
		/// Reads Parametros from env and uses crossAppend onto nil to turn the segment into
		/// BitAndArrow's argument list; the call gets no exp and the given globals.
		/// </summary>
		public Flowable ApplyAppendSegmentToNil(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.BitAndArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
		}

		public Flowable ApplyConsAppendSegment(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Concat).apply(((Sexp)(OperatorTokens.OpenParen)).crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply(((Sexp)(OperatorTokens.BitAndOperator)).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil)), null, globals).crossCons(((Sexp)(OperatorTokens.CloseParen)).crossCons(Compound.nil))), null, globals);
		}

		public Flowable ApplyEmptySegmentAppend(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Integer).apply(Compound.nil, null, globals);
		}


		/// <summary>
		/// Selects the body in apply. SegmentPattern2 registers ids 0, 1 and 2, and getcopy carries
		/// the id over.
		/// </summary>
		public int closureid = 0;
		public AppendClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env1 = null;
			bool check;
			switch (closureid)
			{
				case 2:
					// Only an empty argument list runs a body. The head of PairFrame.nil, taken as
					// a frame, is adjoined to the env captured through the base constructor, and
					// Parametros and the functions are looked up through it.
					check = args != Compound.nil;
					if(check != true)
					{
						env1 = PairFrame.nil;
						result = ApplyAppendSegmentToNil(env.adjoin((Frame)env1.getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
					 break;
				case 1:
					check = args != Compound.nil;
					if(check != true)
					{
						env1 = PairFrame.nil;
						result = ApplyConsAppendSegment(env.adjoin((Frame)env1.getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
					 break;
				case 0:
					check = args != Compound.nil;
					if(check != true)
					{
						env1 = PairFrame.nil;
						result = ApplyEmptySegmentAppend(env.adjoin((Frame)env1.getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
					 break;
			}

			// env1 equal to the empty stream marks the case where arguments were given and no body
			// ran; otherwise the body's result is returned unchanged.
			check = env1 == KStream.theEmptyStream;

			if(check != true)
			{
				return result;
			}
		
			// When arguments were given, an exp equal to CallXOperator yields the empty stream,
			// any other non-symbol exp throws OutOfTheLanguageException, and a symbol exp is
			// returned as the result.
			check = exp == ParserSymbols.CallXOperator;

			if(check == true)
			{
				return KStream.theEmptyStream;
			}

			check = exp is SymbolAtom;
            if (check != true)
            {
                throw new OutOfTheLanguageException(exp);
            }

            result = exp;
			return result;
		}
		
		
		/// <summary>
		/// The constructor does not use its globals argument, so passing null still gives a closure
		/// with the same id bound to the new env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AppendClosure(closureid, env, null);
		}
	}
}
