/*
 * Runs a closure call by its closureid. Each case first builds a binding stream from the call
 * arguments and the captured env. If that stream is not the shared empty stream, the case runs its
 * body in env extended with the stream's first frame. For ids 5, 6 and 7, when exp is
 * CallXOperator, the body is instead flatmapped over the whole stream. When no binding was
 * produced, a fallback decides the result from exp alone, and getcopy rebinds the same id to
 * another environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	
	public partial class ClosureEvaluator : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable obtained = null;
			// An id outside 0 to 8 matches no case, so obtained stays null. The empty-stream
			// fallback is then skipped and null is returned.
			switch(this.closureid)
			{
				case 8:
					obtained = z1225319(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						// Only the head frame is adjoined; any further frames in the stream are
						// not visited on this path.
						result = m225312(env.adjoin((Frame)obtained.getHead()), globals);
					}
					break;
				
				case 7:
					obtained = m225306(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						if(!object.ReferenceEquals(exp, ParserSymbols.CallXOperator))
						{
							result = m225304(env.adjoin((Frame)obtained.getHead()), globals);
						}
						else
						{
							// Every frame in the stream is passed through a
							// GenericInternalFunction tagged 26 that carries globals. Its results
							// are concatenated rather than only the first frame being used.
							result = obtained.flatmap(new GenericInternalFunction(this, 26, new object[]{ globals}));
						}
					}
					break;
				
				case 6:
					obtained = z1225301(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						if(!object.ReferenceEquals(exp, ParserSymbols.CallXOperator))
						{
							result = z1225299(env.adjoin((Frame)obtained.getHead()), globals);
						}
						else
						{
							result = obtained.flatmap(new GenericInternalFunction(this, 25, new object[]{ globals}));
						}
					}
					break;
				
				case 5:
					obtained = z1225295(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						if(!object.ReferenceEquals(exp, ParserSymbols.CallXOperator))
						{
							result = z1225287(env.adjoin((Frame)obtained.getHead()), globals);
						}
						else
						{
							result = obtained.flatmap(new GenericInternalFunction(this, 24, new object[]{ globals}));
						}
					}
					break;
				
				case 4:
					obtained = m225286(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						result = z1225283(env.adjoin((Frame)obtained.getHead()), globals);
					}
					break;
				
				case 3:
					obtained = BuildArgumentFrame(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						result = Execute(env.adjoin((Frame)obtained.getHead()), globals);
					}
					break;
				
				case 2:
					obtained = m225264(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						result = z1225241(env.adjoin((Frame)obtained.getHead()), globals);
					}
					break;
				
				case 1:
					obtained = MakeOneBindingFrame(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						result = EvaluateRoot(env.adjoin((Frame)obtained.getHead()), globals);
					}
					break;
				
				case 0:
					obtained = BuildSingleBinding(args, env, globals);
					if(!object.ReferenceEquals(obtained, KStream.theEmptyStream))
					{
						result = EvaluateWithEnv(env.adjoin((Frame)obtained.getHead()), globals);
					}
					break;
				
			}
			// The test is by reference, so only the shared theEmptyStream instance counts as "no
			// binding".
			if(object.ReferenceEquals(obtained, KStream.theEmptyStream))
			{
				if(object.ReferenceEquals(exp, ParserSymbols.CallXOperator))
				{
					// A CallXOperator call with no binding yields no results instead of failing.
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					// A symbol is returned as it is, unevaluated, when the arguments did not bind.
					result = exp;
				}
				else
				{
					// Any other exp with no binding is rejected with an OutOfTheLanguageException.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result; 
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but captures the given env, and null is passed as the third
			// constructor argument.
			return new ClosureEvaluator(this.closureid, env, null);
		}
		
	}
}
