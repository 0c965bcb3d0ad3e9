/*
 * Maps a one-argument call onto a call of the environment's extend function, passing it two epair
 * results. The first epair result comes from a cached two-element list of the ActiveX-to-intrinsic
 * name and the string type name. The second comes from the type-maps name followed by whatever
 * string-keyword returns when called with no arguments. apply first uses BuildArgumentFrame to
 * bind the single argument to the type symbol, then resolves every function through the closure's
 * environment extended with that frame.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	
	[System.Serializable()]
	public class COMSVCSLib_IObjectConstructString : ClosureAtom
	{
		public COMSVCSLib_IObjectConstructString(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flow = BuildArgumentFrame(args, env, globals);
			// BuildArgumentFrame signals a wrong argument count with the empty-stream sentinel, so
			// zero arguments, or two or more, throw here.
			if (flow == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)flow.getHead());
			
			Compound mappingArgs = StringTables.ComServicesData.ObjectConstructCompound;
			// Built on the first call and stored in the shared static slot, so later calls reuse
			// the same Compound.
			if (mappingArgs == null)
			{
				mappingArgs = new Compound((Sexp)StringTables.ComServicesData.ActiveXToIntrinsicName, new Compound((Sexp)StringTables.ComServicesData.StringTypeName, (Compound)Compound.nil));
				StringTables.ComServicesData.ObjectConstructCompound = mappingArgs;
			}
			
			return env.lookupVariable(StringTables.CommonSymbols.ExtendSymbol).apply(env.lookupVariable(StringTables.CommonSymbols.EpairSymbol).apply(mappingArgs, (Flowable)null, globals).crossCons(env.lookupVariable(StringTables.CommonSymbols.EpairSymbol).apply(((Sexp)StringTables.ComServicesData.TypeMapsName).crossCons(env.lookupVariable(StringTables.CommonSymbols.StringKeywordSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// Accepts exactly one argument: for (x) the frame binds type to x, while () or (x y)
			// return the empty stream.
			if (!(exp == Compound.nil ||
			      exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(StringTables.CommonSymbols.TypeSymbol, (Flowable)exp.car));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
