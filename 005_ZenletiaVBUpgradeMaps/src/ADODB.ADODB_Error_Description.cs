/*
 * Rewrites a one-argument call. apply binds the argument under the description symbol and calls
 * the environment's member callable on a cached one-element list holding the message member name.
 * It passes that result to member-map and applies the callable it gets back to a one-element list
 * holding the bound argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class ADODB_Error_Description
		: ClosureAtom
	{
		public ADODB_Error_Description(Environment env)
			: base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnvironment = null;
			Flowable args2 = BuildArgumentFrame(args, newEnvironment, globals);
			// With zero arguments, or with more than one, BuildArgumentFrame returns the empty
			// stream, and the method turns that into an exception here.
			if (args2 == KStream.theEmptyStream) { throw new Exception("Map out the language"); }
			newEnvironment = env.adjoin((Frame)(args2).getHead());
			// Built on the first call from any instance and shared by every call after that.
			if (AdoSqlMappings.MessageArgs == null)
			{
				AdoSqlMappings.MessageArgs = new Compound((Sexp)AdoSqlMappings.MessageMemberName, (Compound)Compound.nil);
			}
			// Looking up the description symbol yields the argument that BuildArgumentFrame bound,
			// since that frame is adjoined first.
			return newEnvironment.lookupVariable(ReservedSymbols.MemberMapSymbol).apply(newEnvironment.lookupVariable(ReservedSymbols.MemberSymbol).apply(AdoSqlMappings.MessageArgs, null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(newEnvironment.lookupVariable(ReservedSymbols.DescriptionSymbol).crossCons((Flowable)Compound.nil), null, globals);
		}
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				{
					return KStream.theEmptyStream;
				}
			}
			newFrame = newFrame.addBinding(new Binding(ReservedSymbols.DescriptionSymbol, ((Flowable)(exp).car)));
			return newFrame;
		}

	}//end of class ADODB_Error_Description
}//end of namespace Zenletia.VBUpgrade.Maps
