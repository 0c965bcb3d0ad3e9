/*
 * Expands a pattern into its output form. When applied with no arguments, it runs BuildExpansion
 * in a child of its captured environment. That call nests the closures bound to FormFldLabelArrow,
 * PropertiesKey, FormName and EventsKey around the values of Name, Props and Events. Any other
 * call returns an empty stream for CallxOperator, returns a symbol expression unchanged, and
 * throws for anything else.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq {
	[Serializable()]public class
		PatternClosure:ClosureAtom
	{
		public Flowable
		BuildExpansion(Environment env, Globals globals)
		{
			// Innermost first: Name consed onto nil goes to the FormName closure; that result is
			// consed onto Props appended to nil and passed to PropertiesKey; Events appended to
			// nil goes to EventsKey; both results, consed together, go to FormFldLabelArrow.
			return
					env.lookupVariable(FormSymbols.FormFldLabelArrow).
					apply(env.lookupVariable(FormSymbols.PropertiesKey).
					apply(env.lookupVariable(FormSymbols.FormName).
					apply(env.lookupVariable(FormSymbols.Name).
					crossCons(Compound.nil), null, globals).
					crossCons(env.lookupVariable(FormSymbols.Props).
					crossAppend(Compound.nil)), null, globals).
					crossCons(env.lookupVariable(FormSymbols.EventsKey).
					apply(env.lookupVariable(FormSymbols.Events).
					crossAppend(Compound.nil), null, globals).
					crossCons(Compound.nil)), null, globals);
		}

		public int closureid = 0;

		
		public PatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid=cid;
		}


		
		public override Flowable
		apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable out_s = null, env_s = null;

			// Id 0 takes no arguments, so a non-empty argument list is treated as a mismatch.
			switch (closureid)
			{


				case 0:
					if(args == Compound.nil)
					{
						env_s = PairFrame.nil;
						// Adjoining an empty frame gives BuildExpansion a fresh scope whose
						// lookups fall through to the captured bindings.
						out_s = BuildExpansion(env.adjoin(((Frame)env_s.getHead())), globals);
					}else
					{
						env_s = KStream.theEmptyStream;
					}
					break;
			}

			// The mismatch path: only an empty stream, the bare symbol, or an
			// OutOfTheLanguageException can result.
			if (env_s == KStream.theEmptyStream) {

				if(exp == FormSymbols.CallxOperator)
				{
					out_s = KStream.theEmptyStream;
				}else
				{
					if(exp is SymbolAtom)
					{
						out_s = exp;
					}else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}

			return out_s;
		}

		public override ClosureAtom
		getcopy(Environment env)
		{
			// The copy keeps the id but rebinds to the given environment; the constructor ignores
			// globals.
			return new PatternClosure(closureid, env, null);
		}

	}

}
