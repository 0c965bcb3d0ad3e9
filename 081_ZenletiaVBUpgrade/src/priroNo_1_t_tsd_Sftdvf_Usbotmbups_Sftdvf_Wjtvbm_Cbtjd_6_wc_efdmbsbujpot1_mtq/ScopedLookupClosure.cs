/*
 * Five option keywords each get a matching pair of classes: a TypeConstructor that registers the
 * keyword and a ClosureAtom that answers two methods for it. Creating a constructor binds it under
 * OptionRule in the given environment. Its execbody then installs two closures on an environment
 * that is not yet initialized: LprintKey with id 0, which returns fixed option text, and ResToKey
 * with id 1, which calls an accessor variable. The first three constructors match only the nil
 * compound. The two segment constructors always match and bind OnOffKey to the whole expression,
 * and their id-1 closures read that binding back and pass it to the accessor.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_efdmbsbujpot1_mtq
{
	/// <summary>
	/// Closure for the keyword built by ScopedLookupConstructor; one instance serves each of the
	/// two installed methods, told apart by closureid.
	/// </summary>
	[Serializable]
	public  class ScopedLookupClosure : ClosureAtom
	{
		 /// <summary>
		 /// Looks up the OptionCmpDatabaseAccessor variable in the given environment and calls it
		 /// with nil arguments and a null expression; whatever that call yields is returned as is.
		 /// </summary>
		 public Flowable ApplyBoundVariable ( Environment env,  Globals globals ) 
		{
			 return env.lookupVariable((SymbolNames.OptionCmpDatabaseAccessor)).apply(Compound.nil,null,globals) ;
		}
		 /// <summary>
		 /// Ignores both parameters and returns one fixed text value, so LprintKey gives the same
		 /// result on every call.
		 /// </summary>
		 public Flowable ResolveEmpty ( Environment env,  Globals globals ) 
		{
			 return (OptionTexts.OptionCompareBinText) ;
		}
		/// <summary>
		/// Picks the branch in apply: 0 returns the fixed text and 1 calls the accessor; execbody
		/// gives 0 to LprintKey and 1 to ResToKey. Any other value matches no case, so frames and
		/// result stay null and apply returns null.
		/// </summary>
		public int closureid = 0;
		public ScopedLookupClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
			 
		}
		/// <summary>
		/// Runs one of two branches only when args is exactly Compound.nil; otherwise it marks
		/// frames as the empty stream and uses the fallback below.
		/// </summary>
		public override Flowable apply( Compound args ,  Flowable exp ,  Globals globals )
		{
		Flowable result_flow = null;
		Flowable frames = null;
			 switch(closureid)
			{
				case 1:
				// This is a reference comparison, so only the shared nil instance counts as no
				// arguments; any other compound object, even an empty one, takes the else branch.
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 // Layers the head of the empty pair frame over the closure's captured environment
				 // and runs the accessor call in that new environment.
				 result_flow = ApplyBoundVariable ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 // The empty stream here is the signal tested after the switch, not a result; the
				 // branch returns a value only through the fallback.
				 frames =   KStream.theEmptyStream ;
			}
			break;
			 case 0:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ResolveEmpty ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			}
				// Fallback for non-nil args. For example, exp equal to CallXOperatorKey gives the
				// empty stream, a SymbolAtom such as x returns x itself, and any other expression
				// throws. The key check comes first, so that key yields the empty stream whatever
				// its type.
				if (((object)frames) == ((object)KStream.theEmptyStream)) {
                            if (((object)exp) == ((object)SymbolNames.CallXOperatorKey)) {
				 result_flow = KStream.theEmptyStream ;
			}
			else if ((exp is SymbolAtom  )) {
				 result_flow = exp ;
			}
			else 
			{
				throw new OutOfTheLanguageException(exp); 
			}
			}
			return result_flow  ;
		}
                /// <summary>
                /// Gives a closure with the same id bound to another environment; globals is passed
                /// as null because the constructor does not keep it.
                /// </summary>
                public override ClosureAtom getcopy(Environment env){
                    return new ScopedLookupClosure(closureid,env,null);
                }
	}
	/// <summary>
	/// Registers the keyword behind ScopedLookupClosure and installs its two methods.
	/// </summary>
	[Serializable]
	public  class ScopedLookupConstructor : TypeConstructor
	{
		 /// <summary>
		 /// Builds the constructor, which already binds itself under OptionRule, and then also
		 /// binds the same object under functor; the result of that second defineVariable is
		 /// returned.
		 /// </summary>
		 public static Flowable DefineConstructorVariable ( SymbolAtom functor,  Environment env,  Globals globals ) 
		{
			 return env.defineVariable(functor,   new ScopedLookupConstructor(env,globals)) ;
		}
		/// <summary>
		/// The OptionRule binding happens during construction, so the constructor is visible in e
		/// before execbody or match is ever called.
		/// </summary>
		public  ScopedLookupConstructor ( Environment e, Globals g ):base(SymbolNames.OptionCmpDatabaseKeyword ) 
		{
			 this.env = e;
			 this.globals = g;
			 this.type = SymbolNames.OptionRule;
			e.defineVariable(SymbolNames.OptionRule ,this) ;
		}
		/// <summary>
		/// Installs the methods only while env reports it is not initialized. The closures capture
		/// the env passed here, not the env field set in the constructor.
		/// </summary>
		public override void execbody(Environment env,Globals globals){
	         if(!env.IsInitialized()){
	             env.defineMethod(SymbolNames.LprintKey,
                                 new ScopedLookupClosure(0,
                                                    env,globals));
	             env.defineMethod(SymbolNames.ResToKey,
                                     new ScopedLookupClosure(1,
                                                    env,globals));
	             
	         }
		}
		/// <summary>
		/// Succeeds with the empty pair frame only when exp is the Compound.nil instance; for every
		/// other expression it returns the empty stream, meaning no match.
		/// </summary>
		public override Flowable match( Compound exp ,  Environment env ,  Globals globals )
		{
			 Frame cframe= PairFrame.nil;
			 if (((object)exp) == ((object)Compound.nil)) {
				 return cframe  ;
			}
				 return  KStream.theEmptyStream  ;
		}
	}
	/// <summary>
	/// Same shape as ScopedLookupClosure; only the accessor variable differs.
	/// </summary>
	[Serializable]
	public  class DefaultLookupClosure : ClosureAtom
	{
		 /// <summary>
		 /// Calls the OptionCmpBinAccessor variable with nil arguments in the adjoined environment
		 /// built by apply.
		 /// </summary>
		 public Flowable ApplyDefaultVariable ( Environment env,  Globals globals ) 
		{
			 return env.lookupVariable((SymbolNames.OptionCmpBinAccessor)).apply(Compound.nil,null,globals) ;
		}
		 /// <summary>
		 /// Returns the same text constant that ResolveEmpty returns.
		 /// </summary>
		 public Flowable ResolveDefault ( Environment env,  Globals globals ) 
		{
			 return (OptionTexts.OptionCompareBinText) ;
		}
		/// <summary>
		/// 0 selects ResolveDefault and 1 selects ApplyDefaultVariable; other ids make apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		public DefaultLookupClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
			 
		}
		/// <summary>
		/// The dispatch and fallback follow the same rules as ScopedLookupClosure.apply: nil args
		/// run the chosen branch, and any other args go to the exp checks at the end.
		/// </summary>
		public override Flowable apply( Compound args ,  Flowable exp ,  Globals globals )
		{
		Flowable result_flow = null;
		Flowable frames = null;
			 switch(closureid)
			{
				case 1:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ApplyDefaultVariable ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			 case 0:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ResolveDefault ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			}
				// Reached only for non-nil args: gives the empty stream for CallXOperatorKey,
				// echoes a symbol, and throws otherwise.
				if (((object)frames) == ((object)KStream.theEmptyStream)) {
                            if (((object)exp) == ((object)SymbolNames.CallXOperatorKey)) {
				 result_flow = KStream.theEmptyStream ;
			}
			else if ((exp is SymbolAtom  )) {
				 result_flow = exp ;
			}
			else 
			{
				throw new OutOfTheLanguageException(exp); 
			}
			}
			return result_flow  ;
		}
                /// <summary>
                /// Keeps closureid so that a copied LprintKey or ResToKey method still picks the
                /// same branch.
                /// </summary>
                public override ClosureAtom getcopy(Environment env){
                    return new DefaultLookupClosure(closureid,env,null);
                }
	}
	/// <summary>
	/// Constructor for the OptionCmpBinKeyword keyword, wired exactly like ScopedLookupConstructor.
	/// </summary>
	[Serializable]
	public  class DefaultLookupConstructor : TypeConstructor
	{
		 /// <summary>
		 /// The environment ends up with two bindings to the new object: OptionRule, set in the
		 /// constructor, and functor, set here.
		 /// </summary>
		 public static Flowable DefineDefaultVariable ( SymbolAtom functor,  Environment env,  Globals globals ) 
		{
			 return env.defineVariable(functor,   new DefaultLookupConstructor(env,globals)) ;
		}
		public  DefaultLookupConstructor ( Environment e, Globals g ):base(SymbolNames.OptionCmpBinKeyword ) 
		{
			 this.env = e;
			 this.globals = g;
			 this.type = SymbolNames.OptionRule;
			e.defineVariable(SymbolNames.OptionRule ,this) ;
		}
		/// <summary>
		/// Guarded by IsInitialized like the other constructors; the method keys and ids are the
		/// same, only the closure type differs.
		/// </summary>
		public override void execbody(Environment env,Globals globals){
	         if(!env.IsInitialized()){
	             env.defineMethod(SymbolNames.LprintKey,
                                 new DefaultLookupClosure(0,
                                                    env,globals));
	             env.defineMethod(SymbolNames.ResToKey,
                                     new DefaultLookupClosure(1,
                                                    env,globals));
	             
	         }
		}
		/// <summary>
		/// Accepts only the nil instance and returns the empty stream for anything else.
		/// </summary>
		public override Flowable match( Compound exp ,  Environment env ,  Globals globals )
		{
			 Frame cframe= PairFrame.nil;
			 if (((object)exp) == ((object)Compound.nil)) {
				 return cframe  ;
			}
				 return  KStream.theEmptyStream  ;
		}
	}
	/// <summary>
	/// Differs from the two lookup closures above in its constant, OptionCompareTextValue, and in
	/// its accessor, OptionCmpTxtAccessor.
	/// </summary>
	[Serializable]
	public  class ValueLookupClosure : ClosureAtom
	{
		 /// <summary>
		 /// Calls the OptionCmpTxtAccessor variable with no arguments.
		 /// </summary>
		 public Flowable ApplyValueVariable ( Environment env,  Globals globals ) 
		{
			 return env.lookupVariable((SymbolNames.OptionCmpTxtAccessor)).apply(Compound.nil,null,globals) ;
		}
		 public Flowable ResolveValue ( Environment env,  Globals globals ) 
		{
			 return (OptionTexts.OptionCompareTextValue) ;
		}
		public int closureid = 0;
		public ValueLookupClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
			 
		}
		/// <summary>
		/// Same dispatch as the other lookup closures: nil args run branch 0 or 1, and anything
		/// else takes the fallback.
		/// </summary>
		public override Flowable apply( Compound args ,  Flowable exp ,  Globals globals )
		{
		Flowable result_flow = null;
		Flowable frames = null;
			 switch(closureid)
			{
				case 1:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ApplyValueVariable ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			 case 0:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ResolveValue ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			}
				if (((object)frames) == ((object)KStream.theEmptyStream)) {
                            if (((object)exp) == ((object)SymbolNames.CallXOperatorKey)) {
				 result_flow = KStream.theEmptyStream ;
			}
			else if ((exp is SymbolAtom  )) {
				 result_flow = exp ;
			}
			else 
			{
				throw new OutOfTheLanguageException(exp); 
			}
			}
			return result_flow  ;
		}
                public override ClosureAtom getcopy(Environment env){
                    return new ValueLookupClosure(closureid,env,null);
                }
	}
	/// <summary>
	/// Constructor for the OptionCmpTxtKeyword keyword; it also takes over the OptionRule binding
	/// in e.
	/// </summary>
	[Serializable]
	public  class ValueLookupConstructor : TypeConstructor
	{
		 public static Flowable DefineValueVariable ( SymbolAtom functor,  Environment env,  Globals globals ) 
		{
			 return env.defineVariable(functor,  new ValueLookupConstructor(env,globals)) ;
		}
		public  ValueLookupConstructor ( Environment e, Globals g ):base(SymbolNames.OptionCmpTxtKeyword ) 
		{
			 this.env = e;
			 this.globals = g;
			 this.type = SymbolNames.OptionRule;
			e.defineVariable(SymbolNames.OptionRule ,this) ;
		}
		public override void execbody(Environment env,Globals globals){
	         if(!env.IsInitialized()){
	             env.defineMethod(SymbolNames.LprintKey,
                                 new ValueLookupClosure(0,
                                                    env,globals));
	             env.defineMethod(SymbolNames.ResToKey,
                                     new ValueLookupClosure(1,
                                                    env,globals));
	             
	         }
		}
		/// <summary>
		/// Matching succeeds only on the exact nil instance, giving the empty pair frame.
		/// </summary>
		public override Flowable match( Compound exp ,  Environment env ,  Globals globals )
		{
			 Frame cframe= PairFrame.nil;
			 if (((object)exp) == ((object)Compound.nil)) {
				 return cframe  ;
			}
				 return  KStream.theEmptyStream  ;
		}
	}
	/// <summary>
	/// Closure whose id-1 branch passes the matched expression on to the accessor instead of nil.
	/// </summary>
	[Serializable]
	public  class SegmentAppendClosure : ClosureAtom
	{
		 /// <summary>
		 /// Reads the OnOffKey variable, which BindSegment binds in match frames, and crossAppends
		 /// Compound.nil to it. The result becomes the argument list for OptionExplicitAccessor, so
		 /// OnOffKey must be defined in env or the lookup has nothing to read.
		 /// </summary>
		 public Flowable ApplySegmentVariable ( Environment env,  Globals globals ) 
		{
			 return env.lookupVariable((SymbolNames.OptionExplicitAccessor)).apply(env.lookupVariable((SymbolNames.OnOffKey)).crossAppend(Compound.nil),null,globals) ;
		}
		 /// <summary>
		 /// Returns the fixed explicit-option text with no lookups.
		 /// </summary>
		 public Flowable ResolveSegment ( Environment env,  Globals globals ) 
		{
			 return (OptionTexts.OptionExplicitText) ;
		}
		public int closureid = 0;
		public SegmentAppendClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
			 
		}
		/// <summary>
		/// The outer call's args must still be exactly Compound.nil for either branch to run; the
		/// segment reaches the accessor through OnOffKey, not through args.
		/// </summary>
		public override Flowable apply( Compound args ,  Flowable exp ,  Globals globals )
		{
		Flowable result_flow = null;
		Flowable frames = null;
			 switch(closureid)
			{
				case 1:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ApplySegmentVariable ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			 case 0:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ResolveSegment ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			}
				// Non-nil args fall back in the same way: the empty stream for CallXOperatorKey,
				// the symbol itself for a SymbolAtom, and an exception for anything else.
				if (((object)frames) == ((object)KStream.theEmptyStream)) {
                            if (((object)exp) == ((object)SymbolNames.CallXOperatorKey)) {
				 result_flow = KStream.theEmptyStream ;
			}
			else if ((exp is SymbolAtom  )) {
				 result_flow = exp ;
			}
			else 
			{
				throw new OutOfTheLanguageException(exp); 
			}
			}
			return result_flow  ;
		}
                public override ClosureAtom getcopy(Environment env){
                    return new SegmentAppendClosure(closureid,env,null);
                }
	}
	/// <summary>
	/// Unlike the lookup constructors, its match never fails and records the expression for the
	/// closure to use.
	/// </summary>
	[Serializable]
	public  class SegmentAppendConstructor : TypeConstructor
	{
		 public static Flowable DefineSegmentVariable ( SymbolAtom functor,  Environment env,  Globals globals ) 
		{
			 return env.defineVariable(functor,   new SegmentAppendConstructor(env,globals)) ;
		}
		/// <summary>
		/// Registers under OptionExplicitKeyword and binds itself under OptionRule while being
		/// built.
		/// </summary>
		public  SegmentAppendConstructor ( Environment e, Globals g ):base(SymbolNames.OptionExplicitKeyword ) 
		{
			 this.env = e;
			 this.globals = g;
			 this.type = SymbolNames.OptionRule;
			e.defineVariable(SymbolNames.OptionRule ,this) ;
		}
		/// <summary>
		/// Installs LprintKey with id 0 and ResToKey with id 1 only when env is not yet
		/// initialized.
		/// </summary>
		public override void execbody(Environment env,Globals globals){
	         if(!env.IsInitialized()){
	             env.defineMethod(SymbolNames.LprintKey,
                                 new SegmentAppendClosure(0,
                                                    env,globals));
	             env.defineMethod(SymbolNames.ResToKey,
                                     new SegmentAppendClosure(1,
                                                    env,globals));
	             
	         }
		}
		/// <summary>
		/// Always returns a frame, even for Compound.nil, because the binding step below has no
		/// failing case.
		/// </summary>
		public override Flowable match( Compound exp ,  Environment env ,  Globals globals )
		{
			 Frame cframe= PairFrame.nil;
			return BindSegment ( exp , exp , cframe , env ,   globals ) ;
		}
		 /// <summary>
		 /// Wraps the whole exp in a SegmentAtom with a nil tail and adds it under OnOffKey to the
		 /// frame passed in. For example, matching (a b) yields a frame where OnOffKey holds the
		 /// segment (a b). The frame returned by addBinding is both assigned and returned.
		 /// </summary>
		 public Flowable BindSegment ( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals ) 
		{

			 return cframe = (cframe.addBinding(new Binding(((SymbolNames.OnOffKey)), 
			new SegmentAtom(exp,Compound.nil)))) ;
		}
	}
	/// <summary>
	/// Same design as SegmentAppendClosure, but it calls the strict accessor.
	/// </summary>
	[Serializable]
	public  class SegmentFilterClosure : ClosureAtom
	{
		 /// <summary>
		 /// Passes the OnOffKey binding, crossAppended with nil, to OptionStrictAccessor; it
		 /// depends on match having bound OnOffKey.
		 /// </summary>
		 public Flowable ApplyFilterVariable ( Environment env,  Globals globals ) 
		{
			 return env.lookupVariable((SymbolNames.OptionStrictAccessor)).apply(env.lookupVariable((SymbolNames.OnOffKey)).crossAppend(Compound.nil),null,globals) ;
		}
		 /// <summary>
		 /// Returns the fixed strict-option text.
		 /// </summary>
		 public Flowable ResolveFilter ( Environment env,  Globals globals ) 
		{
			 return (OptionTexts.OptionStrictText) ;
		}
		public int closureid = 0;
		public SegmentFilterClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
			 
		}
		/// <summary>
		/// The branch runs only when args is exactly Compound.nil; any other args go to the
		/// fallback at the end.
		/// </summary>
		public override Flowable apply( Compound args ,  Flowable exp ,  Globals globals )
		{
		Flowable result_flow = null;
		Flowable frames = null;
			 switch(closureid)
			{
				case 1:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ApplyFilterVariable ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			 case 0:
				if (((object)args) == ((object)Compound.nil)) {
				 frames = PairFrame.nil  ;
				 result_flow = ResolveFilter ( env.adjoin((Frame)(object)frames.getHead()) ,   globals ) ;
			}
			else 
			{
				 frames =   KStream.theEmptyStream ;
			}
			break;
			}
				// Fallback for non-nil args: the empty stream for CallXOperatorKey, the symbol
				// itself for a SymbolAtom, otherwise an exception.
				if (((object)frames) == ((object)KStream.theEmptyStream)) {
                            if (((object)exp) == ((object)SymbolNames.CallXOperatorKey)) {
				 result_flow = KStream.theEmptyStream ;
			}
			else if ((exp is SymbolAtom  )) {
				 result_flow = exp ;
			}
			else 
			{
				throw new OutOfTheLanguageException(exp); 
			}
			}
			return result_flow  ;
		}
                /// <summary>
                /// The copy keeps the id and takes the new environment, where OnOffKey must be
                /// visible for branch 1.
                /// </summary>
                public override ClosureAtom getcopy(Environment env){
                    return new SegmentFilterClosure(closureid,env,null);
                }
	}
	/// <summary>
	/// Constructor for OptionStrictKeyword, built and registered like SegmentAppendConstructor.
	/// </summary>
	[Serializable]
	public  class SegmentFilterConstructor : TypeConstructor
	{
		 public static Flowable DefineFilterVariable ( SymbolAtom functor,  Environment env,  Globals globals ) 
		{
			 return env.defineVariable(functor,  new SegmentFilterConstructor(env,globals)) ;
		}
		public  SegmentFilterConstructor ( Environment e, Globals g ):base(SymbolNames.OptionStrictKeyword ) 
		{
			 this.env = e;
			 this.globals = g;
			 this.type = SymbolNames.OptionRule;
			e.defineVariable(SymbolNames.OptionRule ,this) ;
		}
		public override void execbody(Environment env,Globals globals){
	         if(!env.IsInitialized()){
	             env.defineMethod(SymbolNames.LprintKey,
                                 new SegmentFilterClosure(0,
                                                    env,globals));
	             env.defineMethod(SymbolNames.ResToKey,
                                     new SegmentFilterClosure(1,
                                                    env,globals));
	             
	         }
		}
		/// <summary>
		/// Always matches, starting from the empty pair frame.
		/// </summary>
		public override Flowable match( Compound exp ,  Environment env ,  Globals globals )
		{
			 Frame cframe= PairFrame.nil;
			return BindFilter ( exp , exp , cframe , env ,   globals ) ;
		}
		 /// <summary>
		 /// Binds OnOffKey to a SegmentAtom of the whole exp with a nil tail; ApplyFilterVariable
		 /// later reads that binding back.
		 /// </summary>
		 public Flowable BindFilter ( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals ) 
		{

			 return cframe = (cframe.addBinding(new Binding(((SymbolNames.OnOffKey)), 
			new SegmentAtom(exp,Compound.nil)))) ;
		}
	}
}
