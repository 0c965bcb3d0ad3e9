/*
 * Registers a cache type constructor in an interpreter environment and checks the single size
 * argument it is matched against. FixedCacheLoader.initialize calls Install, which binds the
 * constructor under the given functor, while the constructor also binds itself under fixed-cache.
 * When matched, the one argument is bound as cache-size in a fresh frame. The frame is returned
 * only if the number? and > checks, run in the environment extended with that frame, do not yield
 * FALSE. execbody registers the create-cache, initialize and get methods when the environment is
 * not initialized, binds the-cache from segment, then runs initialize.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_gjyfe_dbdif_mtq
{
	[Serializable()]
	public class FixedCacheConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Returns whatever defineVariable yields, and FixedCacheLoader.initialize forces that
		/// stream. Constructing the instance already binds it under fixed-cache, so installing
		/// under &gt;&gt;fixed-cache leaves both names bound to the same object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor,new FixedCacheConstructor(env,globals));
		}
		public  override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the method registrations depend on the initialized check; the the-cache binding
			// and the initialize call below run on every execbody.
			if ( !env.IsInitialized() )
			{
				// create-cache receives two definitions, with closure ids 0 and 1, while ids 2 and
				// 3 go to initialize and get.
				env.defineMethod(CacheSymbols.CreateCacheName,new QueryClosure(0,env,globals));
				env.defineMethod(CacheSymbols.CreateCacheName,new QueryClosure(1,env,globals));
				env.defineMethod(CacheSymbols.InitializeName,new QueryClosure(2,env,globals));
				env.defineMethod(CacheSymbols.GetName,new QueryClosure(3,env,globals));
			}
			// segment is applied to an empty argument list, and its result is bound as the-cache
			// before initialize is applied, so the-cache is already defined when initialize runs.
			env.defineVariable(CacheSymbols.TheCacheName,env.lookupVariable(CacheSymbols.SegmentName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals));
			// The stream from initialize is forced with forceAllSolutions, and its value is
			// discarded.
			env.lookupVariable(CacheSymbols.InitializeName).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
		}
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a one-element argument list is accepted. For (10), cache-size binds to 10,
			// while () or (10 20) return the empty stream without evaluating anything.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return this.ProcessMatch(this.BindCacheSize(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Turns the candidate frame into a match by checking cache-size in the environment
		/// extended with that frame. An empty candidate or an empty validation stream gives the
		/// empty stream. A singleton validation result passes the frame through unless it is FALSE.
		/// A longer stream is flatmapped through call label 0, which yields the frame once for each
		/// non-FALSE element and nothing for each FALSE one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			bool test = ! (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ;
			if ( ! test )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				result = null;
				result = this.ValidateCacheSize(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);
				test = ! (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ;
				if ( ! test )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					test = ! result.isSingletonStream() ;
					if ( ! test )
					{
						// For a singleton, the stream object itself is compared with
						// Globals.FALSE, which is exactly what ValidateCacheSize returns when
						// number? fails.
						test = result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ;
						if ( ! test )
						{
							result = matchresult;
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// The frame travels as state[0] of the internal function and is handed
						// back by call label 0.
						result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object [] {matchresult}));
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Short-circuit conjunction over the environment's own number? and &gt; bindings. For
		/// cache-size 5, it applies number? to (5); if the head is not FALSE, it returns the stream
		/// from applying &gt; to (5 0). If number? yields FALSE, it returns Globals.FALSE without
		/// calling &gt;.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateCacheSize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(CacheSymbols.NumberPredicateName).apply(env.lookupVariable(CacheSymbols.CacheSizeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(CacheSymbols.GreaterThanName).apply(env.lookupVariable(CacheSymbols.CacheSizeName).crossCons(CacheConstants.ZeroAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)));
		}
		/// <summary>
		/// Adds the cache-size binding to the given frame and returns that frame as the Flowable,
		/// so it never returns the empty stream. env and globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCacheSize(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CacheSymbols.CacheSizeName,exp));
			return cframe;
		}
		/// <summary>
		/// Only label 0 is handled: a non-FALSE arg yields the frame stored in state[0], FALSE
		/// yields the empty stream, and any other label returns null.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object [] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case  0:
				{
					if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// The base receives &gt;&gt;fixed-cache, while type and the extra binding in e use
		/// fixed-cache. e and g are stored in the inherited env and globals fields.
		/// </summary>
		public FixedCacheConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(CacheSymbols.FixedCacheClosureName)
		{
			env = e;
			globals = g ;
			this.type = CacheSymbols.FixedCacheName;
			e.defineVariable(CacheSymbols.FixedCacheName,this);
		}
	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_gjyfe_dbdif_mtq
{
	/// <summary>
	/// Interned symbols used as the keys for every environment lookup and definition in this file.
	/// As static fields, they are fetched from SymbolTable once and shared by all instances.
	/// </summary>
	[Serializable()]
	public class CacheSymbols
	{
		public CacheSymbols()
		{
		}
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedCacheName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-cache");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedCacheClosureName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>fixed-cache");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastElementName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-element");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AKeyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateCacheName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-cache");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCacheName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-cache");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CacheSizeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cache-size");
	}
	/// <summary>
	/// Shared integer atoms; ZeroAtom is the lower bound passed as the second argument to &gt; in
	/// ValidateCacheSize.
	/// </summary>
	[Serializable()]
	public class CacheConstants
	{
		public CacheConstants()
		{
		}
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs = null;
	}
	[Serializable()]
	public class FixedCacheLoader:Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Installs the constructor under &gt;&gt;fixed-cache, forces the resulting definition
		/// stream, and returns 1 unconditionally.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			FixedCacheConstructor.Install(CacheSymbols.FixedCacheClosureName,env,globals).forceAllSolutions();
			return 1;
		}
		public FixedCacheLoader()
		{
		}
	}
}
