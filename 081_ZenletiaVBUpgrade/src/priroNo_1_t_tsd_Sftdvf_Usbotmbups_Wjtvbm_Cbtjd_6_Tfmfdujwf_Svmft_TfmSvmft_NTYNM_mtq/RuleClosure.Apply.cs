/*
 * Dispatches on closureid to one of four matchers, each returning a stream of frames for args in
 * the closure's env. When the match stream is non-empty, exp decides the result. Any exp other
 * than RuleSymbols.m161306 extends env with only the first frame and runs one builder. m161306
 * flatmaps every frame instead. An empty match falls back to exp, and getcopy rebinds the same
 * closureid to another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
	
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cp = null;
			// For a closureid outside 0 to 3, cp stays null, which is not reference-equal to the
			// empty stream, so neither branch runs and apply returns null.
			switch (closureid)
			{
				case 3:
					cp = MatchExpression(args, env, globals);
					// Emptiness is tested by reference identity with the shared
					// KStream.theEmptyStream instance, so only that exact object counts as no
					// match.
					if (!((object)(cp) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if (!((object)(exp) == (object)(RuleSymbols.m161306)))
						{
							// Only the head frame is used, and later frames in cp are ignored. The
							// builder runs in env extended by that one frame.
							res = BuildPatternRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cp.getHead()))), globals);
						}
						else
						{
							// With m161306, every frame in cp goes through flatmap. The
							// GenericInternalFunction is built from this closure, a per-case
							// integer code and globals.
							res = cp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)(54), new object[] { globals}));
						}
					}
					break;
				case 2:
					cp = MatchTopLevel(args, env, globals);
					if (!((object)(cp) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if (!((object)(exp) == (object)(RuleSymbols.m161306)))
						{
							res = BuildQueryStream(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cp.getHead()))), globals);
						}
						else
						{
							res = cp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)(47), new object[] { globals}));
						}
					}
					break;
				case 1:
					cp = StartQuery(args, env, globals);
					if (!((object)(cp) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if (!((object)(exp) == (object)(RuleSymbols.m161306)))
						{
							res = Expand(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cp.getHead()))), globals);
						}
						else
						{
							res = cp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)(32), new object[] { globals}));
						}
					}
					break;
				case 0:
					cp = EvaluateSequence(args, env, globals);
					if (!((object)(cp) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if (!((object)(exp) == (object)(RuleSymbols.m161306)))
						{
							res = BuildCrossAppendPipeline(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cp.getHead()))), globals);
						}
						else
						{
							res = cp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)(9), new object[] { globals}));
						}
					}
					break;
			}
			// On no match, exp is used as the default result.
			if ((object)(cp) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((object)(exp) == (object)(RuleSymbols.m161306))
				{
					// When exp is m161306 and nothing matched, the result is the empty stream
					// rather than a value.
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol default is returned as is. Anything else throws
					// OutOfTheLanguageException carrying exp.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid but binds to the supplied env. The third constructor
			// argument is passed as null.
			return new RuleClosure(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env), null);
		}
	}
	
}
