/*
 * Uses the same shape as the field and attachment closures, with m176 as the cached input. The
 * single argument is bound as m164, z1151 is applied to the cached list (m176), and z1165 turns
 * that result into a function. The returned function is applied to the argument, and its result is
 * returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class MAPI_Message_Recipients : ClosureAtom
	{
        public MAPI_Message_Recipients(Environment env) : base(env)
        {}
        
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnvironment = null;
			Flowable boundArguments = BindRecipientArgument(args, localEnvironment, globals);
			// If the argument list does not have exactly one element, binding gives the empty
			// stream and this exception is thrown.
			if ((object)boundArguments == (object)KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			localEnvironment = env.adjoin((Frame)(object)boundArguments.getHead());
			Flowable outerFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1165);
			
			Flowable innerFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1151);
			Compound innerArguments = null;
			
			// The list (m176) is built on the first call, cached in the shared static field z1177,
			// and reused afterwards.
			if ((object)MapiBindingNames.CachedCompounds.z1177 != null) innerArguments = MapiBindingNames.CachedCompounds.z1177;
			else
			{
				innerArguments = (Compound)new Compound((Sexp)MapiBindingNames.CachedCompounds.m176, (Compound)Compound.nil);
				MapiBindingNames.CachedCompounds.z1177 = innerArguments;
			}
			// z1151 is evaluated before z1165. crossAppend with an empty list forms z1165's
			// argument list from that result.
			Flowable mappedFunction = outerFunction.apply(innerFunction.apply(innerArguments, null, globals).crossAppend((Flowable)Compound.nil), null, globals);
			Flowable result = mappedFunction.apply(localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.m164).crossCons((Flowable)Compound.nil), null, globals);
			return result; 
		} // end of apply

		public Flowable BindRecipientArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localEnvironment = PairFrame.nil;
			
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				// For example, (r) binds r to m164, while () and (r s) fall through to the empty
				// stream.
				localEnvironment = ((Frame)localEnvironment).addBinding(new Binding(MapiBindingNames.SymbolNames.m164, (Flowable)exp.car));
				return localEnvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} // End of lambda function BindRecipientArgument
	} // End of class MAPI_Message_Recipients : ClosureAtom
} // End of namespace Zenletia.VBUpgrade.Maps
