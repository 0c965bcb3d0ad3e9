/*
 * Defines a one-argument closure that binds its argument under m164 and looks up z1165 and z1151
 * in the captured environment. It applies z1151 to a cached one-element list holding m166, then
 * passes that result to z1165 to get a function. That function is applied to the bound argument,
 * and its result is returned.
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
	public class MAPI_Message_Attachments : ClosureAtom
	{
        public MAPI_Message_Attachments(Environment env) : base(env)
        {}
        
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnvironment = null;
			Flowable boundArguments = BindAttachmentArgument(args, localEnvironment, globals);
			// Any argument count other than one yields the empty stream and ends in an exception
			// here.
			if ((object)boundArguments == (object)KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			localEnvironment = env.adjoin((Frame)(object)boundArguments.getHead());
			Flowable outerFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1165);
			
			Flowable innerFunction = localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.z1151);
			Compound innerArguments = null;
			
			// The list (m166) is created once and kept in the shared static field z1167 for later
			// calls.
			if ((object)MapiBindingNames.CachedCompounds.z1167 != null) innerArguments = MapiBindingNames.CachedCompounds.z1167;
			else
			{
				innerArguments = (Compound)new Compound((Sexp)MapiBindingNames.CachedCompounds.m166, (Compound)Compound.nil);
				MapiBindingNames.CachedCompounds.z1167 = innerArguments;
			}
			// z1151 runs first. crossAppend with an empty list turns its result into the argument
			// list for z1165, whose result is applied on the next line.
			Flowable mappedFunction = outerFunction.apply(innerFunction.apply(innerArguments, null, globals).crossAppend((Flowable)Compound.nil), null, globals);
			Flowable result = mappedFunction.apply(localEnvironment.lookupVariable(MapiBindingNames.SymbolNames.m164).crossCons((Flowable)Compound.nil), null, globals);
			return result; 
		} // end of apply

		public Flowable BindAttachmentArgument(Compound exp, Environment env, Globals globals)
		{
			Frame localEnvironment = PairFrame.nil;
			
			if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))
			{
				// This branch is reached only when the list has exactly one element, whose head
				// becomes the value of m164.
				localEnvironment = ((Frame)localEnvironment).addBinding(new Binding(MapiBindingNames.SymbolNames.m164, (Flowable)exp.car));
				return localEnvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} // End of lambda function BindAttachmentArgument
	} // End of class MAPI_Message_Attachments : ClosureAtom
} // End of namespace Zenletia.VBUpgrade.Maps
