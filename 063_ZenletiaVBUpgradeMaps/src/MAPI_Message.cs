/*
 * Defines a closure that takes exactly one argument, binds it under m128 in a new frame over its
 * captured environment, and combines three functions looked up there. m156 is applied twice: first
 * to a cached two-element list, then to the label m44 followed by the result of z1159. z1155 then
 * gets both m156 results as its two arguments. The argument lists are built once and kept in
 * MapiBindingNames.CachedCompounds, so every call shares them.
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
	public class MAPI_Message : ClosureAtom
	{
        public MAPI_Message(Environment env) : base(env)
        {}
        
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnvironment = null;
			Flowable boundArguments = BindMessageArgument(args, localEnvironment, globals);
			// An empty argument list, or one longer than one element, comes back as the empty
			// stream and is rejected here before any lookup runs.
			if ((object)boundArguments == (object)KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			localEnvironment = env.adjoin((Frame)(object)boundArguments.getHead());
			Flowable outerFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1155);
			
			Flowable firstFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.m156);
			Compound firstArguments = null;
			
			// The list is built on the first call and stored in the shared static field; later
			// calls reuse that same list object.
			if ((object)MapiBindingNames.CachedCompounds.m158 != null) firstArguments = MapiBindingNames.CachedCompounds.m158;
			else
			{
				firstArguments = (Compound)new Compound((Sexp)MapiBindingNames.CachedCompounds.z141, (Compound)new Compound((Sexp)MapiBindingNames.CachedCompounds.z1157, (Compound)Compound.nil));
				MapiBindingNames.CachedCompounds.m158 = firstArguments;
			}
			Flowable firstResult = firstFunction.apply(firstArguments, null, globals);
			
			Flowable secondFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.m156);
			StringAtom label = MapiBindingNames.CachedCompounds.m44;
			Flowable thirdFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1159);
			Compound thirdArguments = null;
			
			if ((object)MapiBindingNames.CachedCompounds.m160 != null) thirdArguments = MapiBindingNames.CachedCompounds.m160;
			else
			{
				thirdArguments = (Compound)new Compound((Sexp)MapiBindingNames.CachedCompounds.z1157, (Compound)Compound.nil);
				MapiBindingNames.CachedCompounds.m160 = thirdArguments;
			}
			// C# evaluates innermost calls and arguments left to right, so z1159 runs before the
			// second m156 call, and z1155 runs last with (firstResult secondResult).
			Flowable result = outerFunction.apply(firstResult.crossCons(secondFunction.apply(((Sexp)label).crossCons(thirdFunction.apply(thirdArguments, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return result; 
		} // end of apply

		public Flowable BindMessageArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localEnvironment = PairFrame.nil;
			
			// This is true only for a one-element list: (a) binds a to m128, while () or (a b)
			// yield the empty stream.
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				localEnvironment = ((Frame)localEnvironment).addBinding(new Binding(MapiBindingNames.SymbolNames.m128, (Flowable)exp.car));
				return localEnvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} // End of lambda function BindMessageArgument
	} // End of class MAPI_Message : ClosureAtom
} // End of namespace Zenletia.VBUpgrade.Maps
