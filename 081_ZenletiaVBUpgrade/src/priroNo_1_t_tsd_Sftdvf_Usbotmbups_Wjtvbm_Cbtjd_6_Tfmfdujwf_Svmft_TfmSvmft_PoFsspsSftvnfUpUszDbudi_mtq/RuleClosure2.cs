using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
   
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq{
	[System.Serializable()]
	public class RuleClosure2: ClosureAtom
	{
		public int closureid = 0;
		public RuleClosure2(int cid, Environment env, Globals globals) : base(env) { closureid = cid;}
		public override Flowable apply(Compound args,Flowable exp, Globals globals){ 
			Flowable result = null;
			Flowable matchresult = null;
			switch(closureid) { 
				case 0:
					matchresult = ExtractFirstBinding((Compound) args,env,globals);
					if(matchresult != KStream.theEmptyStream) { 
						result = ApplyWithEmptyArgs((Environment) env.adjoin((Frame)(matchresult.getHead())),globals);
					}				break;
				case 1:
					matchresult = EvaluateSequence((Compound) args,env,globals);
					if(matchresult != KStream.theEmptyStream) { 
						// Unless the call comes from the CallX operator, a match yields nil; for
						// that operator each frame is mapped through label 2.
						if(exp != RuleSymbols.CallXOperatorSymbol) { 
							result = ReturnNil((Environment) env.adjoin((Frame)(matchresult.getHead())),globals);
						}
						else 
						{
							GenericInternalFunction  compJF=new GenericInternalFunction(this,2,new object[] { (Globals) globals });
							result = matchresult.flatmap((InternalFunction)compJF);
						}
					}				break;

			} 
			// With no match, the CallX operator gets an empty stream, another symbol comes back
			// unchanged, and anything else is rejected. For a closureid other than 0 or 1,
			// matchresult stays null, so this block is skipped and null is returned.
			if (!(matchresult != KStream.theEmptyStream)) { 
				if (!(exp!=RuleSymbols.CallXOperatorSymbol)) { 
					result = KStream.theEmptyStream;
				}
				else 
					if(exp is SymbolAtom) { 
					result = exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) { 
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = ReturnNil(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 1:
					result = BindSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				case 0:
					// Label 0 filters solutions: FALSE becomes the empty stream, and anything else
					// yields the saved frame.
					if(arg != Globals.FALSE) 
						result = (Flowable) state[0];
					else 
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!((exp==Compound.nil) )) { 
				// The first argument is bound to X and checked before the tail is bound as a
				// segment.
				Flowable matchresult__0 = ContinueWithMatch(AddExpressionBinding((Sexp) exp.car,cframe,env,globals),env,globals);
// Convert COMPOUND Atom as FLOWABLE Work-around:
				Flowable localvar98 =(Flowable)( exp.cdr);
				GenericInternalFunction  seqJF1=new GenericInternalFunction(this,1,new object[] { 
				localvar98, (Environment) env, (Globals)globals
				});
				return matchresult__0.flatmap((InternalFunction)seqJF1);
			}
			else 
			{
				Flowable matchalt = KStream.theEmptyStream;
				return matchalt;
			}
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The rest of the argument list, from exp to its end, is bound as one segment under
			// the Rest symbol.
			cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol,new  SegmentAtom((Compound) exp,(Compound) Compound.nil)));
			return cframe;
		}
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream) 
				return KStream.theEmptyStream;
			Flowable result = SolveInEnvironment((Environment) env.adjoin((Frame)(matchresult)),globals);
			if(result == KStream.theEmptyStream) 
				result = KStream.theEmptyStream;
			else if(result.isSingletonStream()) { 
				// A single FALSE solution rejects the match; any other single solution keeps the
				// original frame.
				if((Object)result == Globals.FALSE) 
					result = KStream.theEmptyStream;
				else 
					result = matchresult;
			}
			else 
			{
				// With several solutions, label 0 in call keeps the frame for each one that is not
				// FALSE.
				GenericInternalFunction  filterJF=new GenericInternalFunction(this,0,new object[] { matchresult });
				result = result.flatmap((InternalFunction)filterJF);
			}
			return result;
		}
		public Flowable SolveInEnvironment(Environment env, Globals globals) {
			return ExecuteAndDiscard(env,globals);
		}
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol,(Flowable) exp));
			return cframe;
		}
		public Flowable ExecuteAndDiscard(Environment env, Globals globals) {
			Flowable condition = null;
			// The condition is inverted: the message is sent only when the GenerateCsharp variable
			// holds FALSE, and otherwise nothing is done.
			if((Object)(env.lookupVariable(RuleSymbols.GenerateCsharpSymbol).getHead())!=Globals.FALSE)
				condition = Globals.FALSE;
			else 
				condition = Globals.TRUE;
			Flowable result = null;
			if((Object)(condition.getHead())!=Globals.FALSE) { 
				// This asks the selective-rules manager for its use-rule handler and applies it to
				// the conflict message.
				Flowable useRule = MUtils.the_sexecuting(RuleSymbols.UseRuleSymbol,env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol));
				// The message compound is built on first use and kept in a static field, so every
				// closure shares one instance.
				if(RuleStrings.ErrorHandlingCompound == null) 
					RuleStrings.ErrorHandlingCompound = new Compound((Sexp) RuleStrings.SubString,new Compound((Sexp) RuleStrings.TryCatchConflictMessage,(Compound) Compound.nil));
				result = useRule.apply(RuleStrings.ErrorHandlingCompound,null,globals);
			}
			else 
				result = Globals.TRUE;
			// All solutions are forced here so the manager call really runs; its stream is then
			// discarded.
			result.forceAllSolutions();
			// FALSE is returned in every case, so callers only get the side effect, never a match.
			return Globals.FALSE;
		}
		public Flowable ReturnNil(Environment env, Globals globals) {
			return Compound.nil;
		}
		public Flowable ExtractFirstBinding(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Only a list of exactly one argument matches; an empty list or a longer one gives the
			// empty stream.
			if(!(exp==Compound.nil|| exp.cdr!=Compound.nil)) { 
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol,(Flowable) exp.car));				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}
		public Flowable ApplyWithEmptyArgs(Environment env, Globals globals) {
			return env.lookupVariable(RuleSymbols.TryCatchConflictSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons((Flowable) Compound.nil),null,globals);
		}
		public override ClosureAtom getcopy(Environment env) { 
			// The constructor ignores globals, so passing null is enough for a copy bound to a new
			// environment.
			return new RuleClosure2(closureid,env,null);
		}
	}
}
