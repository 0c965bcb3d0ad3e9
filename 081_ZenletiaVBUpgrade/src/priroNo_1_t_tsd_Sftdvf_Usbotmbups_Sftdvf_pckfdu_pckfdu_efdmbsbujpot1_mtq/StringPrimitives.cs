/*
 * Registers a matcher that accepts any list and binds Resto to a segment covering all of it. The
 * first time it runs against an environment, it also installs an ExtendsClosure as the ResTo
 * method. Define and the constructor together bind the same instance under the given functor and
 * under RuleExtends.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	[Serializable()]
	public class StringPrimitives : TypeConstructor
	{
		
		public static Flowable  Define(SymbolAtom functor, Environment  env, Globals  globals)
		{
			return env.defineVariable(functor, new StringPrimitives(env, globals));
		}
		
		public override void  execbody(Environment  env, Globals  globals)
		{
			if (!env.IsInitialized())
			{
				// Guarded so the ExtendsClosure is defined once per environment, with id 0, the
				// only id its apply handles.
				env.defineMethod(ParserSymbols.ResTo, new ExtendsClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// Never rejects: even nil input yields a frame, whose Resto segment runs from nil to nil.
		/// </summary>
		public override Flowable  match(Compound  exp, Environment  env, Globals  globals)
		{
			Frame resultFrame;
			
			resultFrame = PairFrame.nil;
			return MatchResto(exp, exp, resultFrame, env, globals);
		}
		
		public Flowable  MatchResto(Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals)
		{
			// iseg is not used; the segment always runs from exp to the end of the list. Resto is
			// the name that ExtendsClosure.Evaluate reads.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Resto, new SegmentAtom(exp, Compound.nil)));
		}
		
		public StringPrimitives(Environment  e, Globals  g):base(ParserSymbols.Extends)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RuleExtends;
			e.defineVariable(ParserSymbols.RuleExtends, this);
		}
	}
}
