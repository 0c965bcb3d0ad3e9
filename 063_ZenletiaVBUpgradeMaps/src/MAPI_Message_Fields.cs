/*
 * Follows the same pattern as the attachment closure but with different cached data. It takes one
 * argument bound as m164, applies z1151 to a cached list holding z1171, and gives that result to
 * z1165. The function z1165 returns is then applied to the argument, and its result is returned.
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
	public class MAPI_Message_Fields : ClosureAtom
	{
        public MAPI_Message_Fields(Environment env) : base(env)
        {}
        
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnvironment = null;
			Flowable boundArguments = BindFieldArgument(args, localEnvironment, globals);
			// Calls with zero arguments or with two or more arguments end up here as the empty
			// stream and throw.
			if ((object)boundArguments == (object)KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			localEnvironment = env.adjoin((Frame)(object)boundArguments.getHead());
			Flowable outerFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1165);
			
			Flowable innerFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1151);
			Compound innerArguments = null;
			
			// On the first call the one-element list (z1171) is built and stored in the shared
			// static field m172, and later calls reuse it.
			if ((object)MapiBindingNames.CachedCompounds.m172 != null) innerArguments = MapiBindingNames.CachedCompounds.m172;
			else
			{
				innerArguments = (Compound)new Compound((Sexp)MapiBindingNames.CachedCompounds.z1171, (Compound)Compound.nil);
				MapiBindingNames.CachedCompounds.m172 = innerArguments;
			}
			// The inner call must finish first, because its result, after crossAppend with an
			// empty list, is what z1165 receives as its arguments.
			Flowable mappedFunction = outerFunction.apply(innerFunction.apply(innerArguments, null, globals).crossAppend((Flowable)Compound.nil), null, globals);
			Flowable result = mappedFunction.apply(localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.m164).crossCons((Flowable)Compound.nil), null, globals);
			return result; 
		} // end of apply

		public Flowable BindFieldArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localEnvironment = PairFrame.nil;
			
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				// Only a single-element list reaches this branch, and its head is bound to m164 in
				// a fresh frame.
				localEnvironment = ((Frame)localEnvironment).addBinding(new Binding(MapiBindingNames.SymbolNames.m164, (Flowable)exp.car));
				return localEnvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} // End of lambda function BindFieldArgument
	} // End of class MAPI_Message_Fields : ClosureAtom
} // End of namespace Zenletia.VBUpgrade.Maps
