/*
 * Two closures, vbInvisible and vbSolid, each turn a call with one argument into a call of the
 * procedure bound to :id. They pass that procedure a fixed dash style name and share the symbol
 * and cache tables declared between them. apply first runs BindArgument, which binds the single
 * argument to x in a fresh frame. It then extends the closure's captured environment with that
 * frame and looks up :id there. The one-element list handed to that procedure is built on the
 * first call and kept in a static CompoundCache field for every later call. Any argument count
 * other than one throws before the lookup.
 */
namespace Zenletia.VBUpgrade.Maps{
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Passes the Custom dash style name, not a per-call value, to the :id procedure; the argument
	/// it receives is only bound as x and is not otherwise read here.
	/// </summary>
	[Serializable()]
	public class VBRUN_DrawStyleConstants_vbInvisible: ClosureAtom
	{
		/// <summary>
		/// The environment kept by the ClosureAtom base is the one apply later extends with the
		/// argument frame.
		/// </summary>
		public VBRUN_DrawStyleConstants_vbInvisible(Environment env):base(env){}
		override public Flowable apply(Compound args,Flowable exp, Globals globals){
			// Starts null and BindArgument does not read it; it is reassigned to the extended
			// environment once the argument frame exists.
			Environment env=null;
			Flowable t=BindArgument(args,env,globals);
			// BindArgument reports a wrong argument count with the shared empty stream, compared
			// here by reference; for example args () or (a b) end up here and throw.
			if(t==KStream.theEmptyStream)
			{throw new Exception("Map out the language");}
			else
			{
				// Adjoining the argument frame to the closure's own environment makes :id resolve
				// through that chain, with x bound in the innermost frame.
				env=this.env.adjoin((Frame)t.getHead());
				// Whatever :id names in that environment is used as the applicator; its type is
				// not checked before it is called.
				Flowable applicator=env.lookupVariable(DrawingStyleTables.SymbolNames.IdKeywordSymbol);
				Compound flowed2;
// The first call finds the cache null and builds the list; every later call passes that same list
// instance instead of a new one.
if(DrawingStyleTables.CompoundCache.CachedInvisibleCompound!=null)
					flowed2=DrawingStyleTables.CompoundCache.CachedInvisibleCompound;
				else
				{
					// A one-element list, the Custom dash style name atom consed onto nil, stored
					// in the cache before it is applied.
					flowed2= (Compound) new Compound(DrawingStyleTables.CompoundCache.CustomDashStyleName,(Compound)Compound.nil);DrawingStyleTables.CompoundCache.CachedInvisibleCompound=flowed2;
				}
				// exp is passed as null, and the applicator's result is returned unchanged as this
				// closure's value.
				return applicator.apply(flowed2,null,globals);
}
		}
		/// <summary>
		/// Accepts only a one-element argument list, returning a frame that binds x to its car, or
		/// the empty stream otherwise; env and globals are not read.
		/// </summary>
		public Flowable BindArgument(Compound exp,Environment env, Globals globals){
			Frame alist=PairFrame.nil;
			// True exactly when exp is non-nil and its cdr is nil: (5) binds x to 5, while () and
			// (5 6) both fall to the empty stream.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{alist=alist.addBinding(
				new Binding(DrawingStyleTables.SymbolNames.XSymbol,
				(Flowable)exp.car));
				return alist;
			}
				else
				{
				return KStream.theEmptyStream;
			}
		}
	}
}

namespace Zenletia.VBUpgrade.Maps.DrawingStyleTables {
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// Symbols the closures look up or bind; in this file apply reads IdKeywordSymbol and
	/// BindArgument binds XSymbol.
	/// </summary>
	[Serializable()]
	public class SymbolNames
	{
		public SymbolNames(){}
		public static SymbolAtom IdKeywordSymbol=SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorKeywordSymbol=SymbolTable.getSymbol(":constructor");
		public static SymbolAtom EpairSymbol=SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol=SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol=SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol=SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol=SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol=SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol=SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol=SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol=SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol=SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol=SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol=SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol=SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DefIndentationSymbol=SymbolTable.getSymbol("*deff-identation*");
	}
}

namespace Zenletia.VBUpgrade.Maps.DrawingStyleTables {
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// Static storage shared by the whole process: list fields that start null and are filled on
	/// first use, plus the string atoms put into those lists.
	/// </summary>
	[Serializable()]
	public class CompoundCache
	{
		public CompoundCache(){}
		/// <summary>
		/// Filled by vbSolid's first apply and reused afterwards; vbInvisible uses
		/// CachedInvisibleCompound the same way.
		/// </summary>
		public static Compound CachedSolidCompound=null;
		public static Compound CachedInvisibleCompound=null;
		public static Compound ReservedCompoundCache1=null;
		public static Compound ReservedCompoundCache2=null;
		public static Compound ReservedCompoundCache3=null;
		public static Compound ReservedCompoundCache4=null;
		public static Compound ReservedCompoundCache5=null;
		public static Compound ReservedCompoundCache6=null;
		/// <summary>
		/// These atoms are created once when the type is initialized, so every cached list holds
		/// these same atom instances.
		/// </summary>
		public static StringAtom SolidDashStyleName=new StringAtom("System.Drawing.Drawing2D.DashStyle.Solid");
		public static StringAtom CustomDashStyleName=new StringAtom("System.Drawing.Drawing2D.DashStyle.Custom");
		public static StringAtom DotDashStyleName=new StringAtom("System.Drawing.Drawing2D.DashStyle.Dot");
		public static StringAtom DashDotDotStyleName=new StringAtom("System.Drawing.Drawing2D.DashStyle.DashDotDot");
		public static StringAtom DashDotStyleName=new StringAtom("System.Drawing.Drawing2D.DashStyle.DashDot");
		public static StringAtom DashStyleName=new StringAtom("System.Drawing.Drawing2D.DashStyle.Dash");
		public static StringAtom TypeMapsKey=new StringAtom("TYPEMAPS");
		public static StringAtom DashStyleTypeName=new StringAtom("System.Drawing.Drawing2D.DashStyle");
		public static StringAtom ActiveXToIntrinsicKey=new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderText=new StringAtom("");
	}
}
namespace Zenletia.VBUpgrade.Maps{
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Same flow as vbInvisible, but the list it builds and caches holds SolidDashStyleName and
	/// lives in CachedSolidCompound.
	/// </summary>
	[Serializable()]
	public class VBRUN_DrawStyleConstants_vbSolid: ClosureAtom
	{
		public VBRUN_DrawStyleConstants_vbSolid(Environment env):base(env){}
		override public Flowable apply(Compound args,Flowable exp, Globals globals){
			Environment env=null;
			// A null env is passed here as well; the argument check is the same single-element
			// rule.
			Flowable t=BindArgument(args,env,globals);
			if(t==KStream.theEmptyStream)
			{throw new Exception("Map out the language");}
			else
			{
				env=this.env.adjoin((Frame)t.getHead());
				Flowable applicator=env.lookupVariable(DrawingStyleTables.SymbolNames.IdKeywordSymbol);
				Compound flowed2;
if(DrawingStyleTables.CompoundCache.CachedSolidCompound!=null)
					flowed2=DrawingStyleTables.CompoundCache.CachedSolidCompound;
				else
				{
					// Built only when CachedSolidCompound is still null, then stored so later
					// calls skip this branch.
					flowed2= (Compound) new Compound(DrawingStyleTables.CompoundCache.SolidDashStyleName,(Compound)Compound.nil);DrawingStyleTables.CompoundCache.CachedSolidCompound=flowed2;
				}
				return applicator.apply(flowed2,null,globals);
}
		}
		/// <summary>
		/// Same rule as vbInvisible.BindArgument: a frame binding x for exactly one argument, the
		/// empty stream for none or several.
		/// </summary>
		public Flowable BindArgument(Compound exp,Environment env, Globals globals){
			Frame alist=PairFrame.nil;
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{alist=alist.addBinding(
				new Binding(DrawingStyleTables.SymbolNames.XSymbol,
				(Flowable)exp.car));
				return alist;
			}
				else
				{
				return KStream.theEmptyStream;
			}
		}
	}
}
