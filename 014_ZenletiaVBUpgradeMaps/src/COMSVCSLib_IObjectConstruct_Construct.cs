/*
 * Maps a one-argument Construct call. apply binds the argument to e and builds a segment
 * expression naming Construct over a type-dot of the ids for COMSVCSLib and
 * IObjectConstructString. It passes that expression to standard-fun-options and applies the
 * function returned to a list holding the value of e. Argument checking and frame binding follow
 * the same pattern as the IObjectConstructString mapper.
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
	public class COMSVCSLib_IObjectConstruct_Construct : ClosureAtom
	{
		public COMSVCSLib_IObjectConstruct_Construct(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			Flowable flow = BuildArgumentFrame(args, env, globals);
			// The empty stream means the argument list did not have exactly one element.
			if (flow == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)flow.getHead());
			
			// Both single-element lists are built once and kept in static cache entries 02 and 01,
			// which start as null in ObjectConstructStrings.
			Compound libraryArgs = SymbolTables.ObjectConstructStrings.CachedCompoundEntry02;
			if (libraryArgs == null)
			{
				libraryArgs = new Compound((Sexp)SymbolTables.ObjectConstructStrings.ComSvcsLibName, (Compound)Compound.nil);
				SymbolTables.ObjectConstructStrings.CachedCompoundEntry02 = libraryArgs;
			}
			
			Compound interfaceArgs = SymbolTables.ObjectConstructStrings.CachedCompoundEntry01;
			if (interfaceArgs == null)
			{
				interfaceArgs = new Compound((Sexp)SymbolTables.ObjectConstructStrings.IObjectConstructStringName, (Compound)Compound.nil);
				SymbolTables.ObjectConstructStrings.CachedCompoundEntry01 = interfaceArgs;
			}
			
			// Reading inside out: &id wraps each name, &type-dot combines the two ids, and segment
			// wraps that result. The outer segment gets ("Construct" inner-segment), and
			// crossAppend onto the empty list hands its result to standard-fun-options. The value
			// that call returns is applied to (e).
			return env.lookupVariable(SymbolTables.SymbolConstants2.StandardFunOptionsSymbol).apply(env.lookupVariable(SymbolTables.SymbolConstants2.SegmentSymbol).apply(((Sexp)SymbolTables.ObjectConstructStrings.ConstructName).crossCons(env.lookupVariable(SymbolTables.SymbolConstants2.SegmentSymbol).apply(env.lookupVariable(SymbolTables.SymbolConstants2.TypeDotSymbol).apply(env.lookupVariable(SymbolTables.SymbolConstants2.IdSymbol).apply(libraryArgs, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolTables.SymbolConstants2.IdSymbol).apply(interfaceArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).apply(env.lookupVariable(SymbolTables.SymbolConstants2.ExpressionSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// True only for a list of exactly one element, so (x) binds e to x.
			if (!(exp == Compound.nil ||
			      exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolTables.SymbolConstants2.ExpressionSymbol, (Flowable)exp.car));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
	}
}
