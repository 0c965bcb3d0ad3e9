/*
 * A closure that takes exactly one argument and binds it to Variables.Param0ow in a frame added on
 * top of the closure's captured environment. It then calls COUNTOW with the cached one-element
 * list holding Constants.NULLARG and passes that result to OBJECTSOW. The value that comes back is
 * applied to a list holding the bound argument. MatchArguments signals failure with the shared
 * empty stream rather than null, so apply tests for it by reference.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Variables = Zenletia.VBUpgrade.Maps.xxxx;
using Constants = Zenletia.VBUpgrade.Maps.xxxxx;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class ASPTypeLibrary_IRequestDictionary_Count : ClosureAtom
	{
		public ASPTypeLibrary_IRequestDictionary_Count( Environment env)
			: base(env)
		{
		}
		public override Flowable apply( Compound args,  Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;
			Flowable matchResult =  MatchArguments(args, env, globals);
			if (matchResult == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// The matched frame is laid over the closure's own captured environment
				// (this.env); the local env is still null before this line.
				env = this.env.adjoin((Frame) matchResult.getHead());
				Flowable objects = env.lookupVariable(Variables.OBJECTSOW);
				Flowable count = env.lookupVariable(Variables.COUNTOW);
				// Lazily built cache kept on Constants: the first call creates the one-element
				// list and stores it, and every later call reuses it.
				Compound nullArgs = Constants.NULLARGLIST;
				if (nullArgs == null)
				{
					nullArgs = new Compound((Sexp) Constants.NULLARG, (Compound) Compound.nil);
					Constants.NULLARGLIST = nullArgs;
				}
				// Evaluated inside out: COUNTOW runs first, its result goes to OBJECTSOW, and what
				// that returns is applied to the single bound argument.
				return objects.apply(count.apply(nullArgs, (Flowable) null, globals).crossAppend(Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(Variables.Param0ow).crossCons(Compound.nil), (Flowable) null, globals);
			}
		
		}
		public  Flowable MatchArguments( Compound exp,  Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					Frame cframe = PairFrame.nil;
		// Only a one-element list matches, e.g. (a) binds a; () and (a b) both yield the empty
		// stream.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(Variables.Param0ow,(Flowable)exp.car));
			return cframe;
		}
		else
		{
		return KStream.theEmptyStream;
		}
		
		}
	}
}
