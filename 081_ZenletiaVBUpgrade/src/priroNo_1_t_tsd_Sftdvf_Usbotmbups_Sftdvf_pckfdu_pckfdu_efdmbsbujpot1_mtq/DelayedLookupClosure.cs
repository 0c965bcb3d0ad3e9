/*
 * Defines six pairs of runtime objects, each tying one modifier symbol to a zero-argument rule:
 * Delayed uses GlobalModifier, Promised FinalModifier, Suspended FriendModifier, Thunk
 * SharedModifier, Forced NotInheritableModifier and Lazy ReadOnlyModifier. Install builds a
 * constructor, and that constructor binds itself under RuleModifier before Install binds it again
 * under the given functor. When execbody runs on an environment that is not yet initialized, it
 * attaches the paired closure as the ResTo method. Applying that closure to the shared empty
 * argument list looks up the matching Arrow variable and applies it with no arguments. Any other
 * argument list falls back to a result chosen from exp.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq {
	/// <summary>
	/// Closure that DelayedLookupConstructor binds as ResTo; it keeps the environment passed to its
	/// constructor through ClosureAtom and uses it on every successful call.
	/// </summary>
	[System.SerializableAttribute()]
	public class DelayedLookupClosure : ClosureAtom {
		/// <summary>
		/// Resolves GlobalModifierArrow in the environment passed in, not in the closure's own, and
		/// applies the result to an empty argument list with a null expression; the result is
		/// returned unchanged as the closure's result.
		/// </summary>
		public  Flowable ApplyLookup(Environment env,Globals globals) {
			return env.lookupVariable(ParserSymbols.GlobalModifierArrow).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// Selects the branch in apply; only 0 has a body, so any other id leaves both locals null
		/// and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; getcopy relies on this by passing null.
		/// </summary>
		public DelayedLookupClosure(int cid,Environment env,Globals globals): base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable retstreamvar_ = null;
			Flowable o = null;
			switch(closureid){
				case 0:
					// Reference comparison with the shared nil instance, so only that exact object
					// counts as an empty argument list; any other compound object takes the else
					// branch.
					if((object)args == (object)(Compound.nil)){
						o = PairFrame.nil;
						// The head of the empty frame is adjoined to the captured environment, and
						// the lookup runs in the environment that adjoin returns.
						retstreamvar_ = (ApplyLookup(env.adjoin((Frame)o.getHead()),globals));
					} else {
						// The empty stream serves as a no-match marker, which the block below
						// checks to choose the fallback.
						o = (KStream.theEmptyStream);
					}
					break;
			}
			// Reached only when the arguments were rejected; a successful match leaves o as the
			// nil frame and skips this block.
			if((object)o == (object)(KStream.theEmptyStream)){
				// CallXOperator is tested before the general symbol test, so it yields the empty
				// stream even if it is itself a SymbolAtom.
				if((object)exp == (object)(ParserSymbols.CallXOperator)){
					retstreamvar_ = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					// Any other symbol becomes the result itself.
					retstreamvar_ = exp;
				} else {
					// Anything that is neither CallXOperator nor a symbol ends the call with this
					// exception.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retstreamvar_;
		}
		/// <summary>
		/// Rebuilds the closure over a new environment with the same closureid; globals is not
		/// carried over.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new DelayedLookupClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Registers GlobalModifier as a rule-modifier type and installs DelayedLookupClosure on the
	/// environments it initializes.
	/// </summary>
	[System.SerializableAttribute()]
	public class DelayedLookupConstructor : TypeConstructor {
		/// <summary>
		/// Constructing the instance already binds it under RuleModifier in env; defineVariable
		/// then binds it a second time under functor, and its return value is passed back.
		/// </summary>
		public static Flowable Install(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new DelayedLookupConstructor(env,globals));
		}
		/// <summary>
		/// The IsInitialized guard means ResTo is attached only to an environment that has not yet
		/// been set up; an initialized one keeps whatever it already has.
		/// </summary>
		public override void execbody(Environment env,Globals globals) {
			if(!(env.IsInitialized())){
				env.defineMethod(ParserSymbols.ResTo,new DelayedLookupClosure(0,env,globals));
			}
		}

		/// <summary>
		/// Accepts only the shared empty compound and returns an empty frame as its bindings;
		/// anything else gets the empty stream, the same no-match marker that apply uses.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame o = PairFrame.nil;
			if((object)exp == (object)(Compound.nil)){
				return o;
			} else {
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The base receives the modifier symbol, while type is set to RuleModifier; every
		/// constructor in this file binds itself under that same RuleModifier name in the
		/// environment it is given.
		/// </summary>
		public DelayedLookupConstructor(Environment e,Globals g): base(ParserSymbols.GlobalModifier) {
			env = e;
			globals = g;
			type = ParserSymbols.RuleModifier;
			e.defineVariable(ParserSymbols.RuleModifier,this);
		}
	}

	/// <summary>
	/// Same shape as DelayedLookupClosure, but a successful call resolves FinalModifierArrow.
	/// </summary>
	[System.SerializableAttribute()]
	public class PromisedLookupClosure : ClosureAtom {
		public  Flowable ApplyLookup(Environment env,Globals globals) {
			return env.lookupVariable(ParserSymbols.FinalModifierArrow).apply(Compound.nil,null,globals);
		}
		public int closureid = 0;
		public PromisedLookupClosure(int cid,Environment env,Globals globals): base(env) {
			closureid = cid;
		}
		/// <summary>
		/// When args is not the shared nil, the fallback matches DelayedLookupClosure: the empty
		/// stream for CallXOperator, the symbol itself for other symbols, or an exception.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable retstreamvar_ = null;
			Flowable o = null;
			switch(closureid){
				case 0:
					if((object)args == (object)(Compound.nil)){
						o = PairFrame.nil;
						retstreamvar_ = (ApplyLookup(env.adjoin((Frame)o.getHead()),globals));
					} else {
						o = (KStream.theEmptyStream);
					}
					break;
			}
			if((object)o == (object)(KStream.theEmptyStream)){
				if((object)exp == (object)(ParserSymbols.CallXOperator)){
					retstreamvar_ = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					retstreamvar_ = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retstreamvar_;
		}
		public override ClosureAtom getcopy(Environment env){
			return new PromisedLookupClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Pairs FinalModifier with PromisedLookupClosure; Install, execbody and match behave as in
	/// DelayedLookupConstructor.
	/// </summary>
	[System.SerializableAttribute()]
	public class PromisedLookupConstructor : TypeConstructor {
		public static Flowable Install(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new PromisedLookupConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals) {
			if(!(env.IsInitialized())){
				env.defineMethod(ParserSymbols.ResTo,new PromisedLookupClosure(0,env,globals));
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame o = PairFrame.nil;
			if((object)exp == (object)(Compound.nil)){
				return o;
			} else {
				return KStream.theEmptyStream;
			}
		}
	
		public PromisedLookupConstructor(Environment e,Globals g): base(ParserSymbols.FinalModifier) {
			env = e;
			globals = g;
			type = ParserSymbols.RuleModifier;
			e.defineVariable(ParserSymbols.RuleModifier,this);
		}
	}

	/// <summary>
	/// Same shape again, resolving FriendModifierArrow on an empty call.
	/// </summary>
	[System.SerializableAttribute()]
	public class SuspendedLookupClosure : ClosureAtom {
		public  Flowable ApplyLookup(Environment env,Globals globals) {
			return env.lookupVariable(ParserSymbols.FriendModifierArrow).apply(Compound.nil,null,globals);
		}
		public int closureid = 0;
		public SuspendedLookupClosure(int cid,Environment env,Globals globals): base(env) {
			closureid = cid;
		}
		/// <summary>
		/// With closureid 0 and args not the shared nil, the result depends on exp alone and the
		/// captured environment is never consulted.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable retstreamvar_ = null;
			Flowable o = null;
			switch(closureid){
				case 0:
					if((object)args == (object)(Compound.nil)){
						o = PairFrame.nil;
						retstreamvar_ = (ApplyLookup(env.adjoin((Frame)o.getHead()),globals));
					} else {
						o = (KStream.theEmptyStream);
					}
					break;
			}
			if((object)o == (object)(KStream.theEmptyStream)){
				if((object)exp == (object)(ParserSymbols.CallXOperator)){
					retstreamvar_ = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					retstreamvar_ = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retstreamvar_;
		}
		public override ClosureAtom getcopy(Environment env){
			return new SuspendedLookupClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Pairs FriendModifier with SuspendedLookupClosure.
	/// </summary>
	[System.SerializableAttribute()]
	public class SuspendedLookupConstructor : TypeConstructor {
		public static Flowable Install(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new SuspendedLookupConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals) {
			if(!(env.IsInitialized())){
				env.defineMethod(ParserSymbols.ResTo,new SuspendedLookupClosure(0,env,globals));
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame o = PairFrame.nil;
			if((object)exp == (object)(Compound.nil)){
				return o;
			} else {
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Like its siblings, this binds RuleModifier in e before Install adds the functor binding.
		/// </summary>
		public SuspendedLookupConstructor(Environment e,Globals g): base(ParserSymbols.FriendModifier) {
			env = e;
			globals = g;
			type = ParserSymbols.RuleModifier;
			e.defineVariable(ParserSymbols.RuleModifier,this);
		}
	}

	/// <summary>
	/// Resolves SharedModifierArrow on an empty call.
	/// </summary>
	[System.SerializableAttribute()]
	public class ThunkLookupClosure : ClosureAtom {
		public  Flowable ApplyLookup(Environment env,Globals globals) {
			return env.lookupVariable(ParserSymbols.SharedModifierArrow).apply(Compound.nil,null,globals);
		}
		public int closureid = 0;
		public ThunkLookupClosure(int cid,Environment env,Globals globals): base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable retstreamvar_ = null;
			Flowable o = null;
			switch(closureid){
				case 0:
					if((object)args == (object)(Compound.nil)){
						o = PairFrame.nil;
						retstreamvar_ = (ApplyLookup(env.adjoin((Frame)o.getHead()),globals));
					} else {
						o = (KStream.theEmptyStream);
					}
					break;
			}
			if((object)o == (object)(KStream.theEmptyStream)){
				if((object)exp == (object)(ParserSymbols.CallXOperator)){
					retstreamvar_ = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					retstreamvar_ = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retstreamvar_;
		}
		/// <summary>
		/// A copy of an installed closure keeps closureid 0, so the copy keeps the lookup branch.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new ThunkLookupClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Pairs SharedModifier with ThunkLookupClosure.
	/// </summary>
	[System.SerializableAttribute()]
	public class ThunkLookupConstructor : TypeConstructor {
		public static Flowable Install(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new ThunkLookupConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals) {
			if(!(env.IsInitialized())){
				env.defineMethod(ParserSymbols.ResTo,new ThunkLookupClosure(0,env,globals));
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame o = PairFrame.nil;
			if((object)exp == (object)(Compound.nil)){
				return o;
			} else {
				return KStream.theEmptyStream;
			}
		}
	
		public ThunkLookupConstructor(Environment e,Globals g): base(ParserSymbols.SharedModifier) {
			env = e;
			globals = g;
			type = ParserSymbols.RuleModifier;
			e.defineVariable(ParserSymbols.RuleModifier,this);
		}
	}

	/// <summary>
	/// Resolves NotInheritableModifierArrow on an empty call.
	/// </summary>
	[System.SerializableAttribute()]
	public class ForcedLookupClosure : ClosureAtom {
		public  Flowable ApplyLookup(Environment env,Globals globals) {
			return env.lookupVariable(ParserSymbols.NotInheritableModifierArrow).apply(Compound.nil,null,globals);
		}
		public int closureid = 0;
		public ForcedLookupClosure(int cid,Environment env,Globals globals): base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable retstreamvar_ = null;
			Flowable o = null;
			switch(closureid){
				case 0:
					if((object)args == (object)(Compound.nil)){
						o = PairFrame.nil;
						retstreamvar_ = (ApplyLookup(env.adjoin((Frame)o.getHead()),globals));
					} else {
						o = (KStream.theEmptyStream);
					}
					break;
			}
			if((object)o == (object)(KStream.theEmptyStream)){
				if((object)exp == (object)(ParserSymbols.CallXOperator)){
					retstreamvar_ = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					retstreamvar_ = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retstreamvar_;
		}
		public override ClosureAtom getcopy(Environment env){
			return new ForcedLookupClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Pairs NotInheritableModifier with ForcedLookupClosure.
	/// </summary>
	[System.SerializableAttribute()]
	public class ForcedLookupConstructor : TypeConstructor {
		public static Flowable Install(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new ForcedLookupConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals) {
			if(!(env.IsInitialized())){
				env.defineMethod(ParserSymbols.ResTo,new ForcedLookupClosure(0,env,globals));
			}
		}

		/// <summary>
		/// Any exp other than the shared nil, including a symbol, is never matched here.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame o = PairFrame.nil;
			if((object)exp == (object)(Compound.nil)){
				return o;
			} else {
				return KStream.theEmptyStream;
			}
		}
	
		public ForcedLookupConstructor(Environment e,Globals g): base(ParserSymbols.NotInheritableModifier) {
			env = e;
			globals = g;
			type = ParserSymbols.RuleModifier;
			e.defineVariable(ParserSymbols.RuleModifier,this);
		}
	}

	/// <summary>
	/// Resolves ReadOnlyModifierArrow on an empty call.
	/// </summary>
	[System.SerializableAttribute()]
	public class LazyLookupClosure : ClosureAtom {
		public  Flowable ApplyLookup(Environment env,Globals globals) {
			return env.lookupVariable(ParserSymbols.ReadOnlyModifierArrow).apply(Compound.nil,null,globals);
		}
		public int closureid = 0;
		public LazyLookupClosure(int cid,Environment env,Globals globals): base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable retstreamvar_ = null;
			Flowable o = null;
			switch(closureid){
				case 0:
					if((object)args == (object)(Compound.nil)){
						o = PairFrame.nil;
						retstreamvar_ = (ApplyLookup(env.adjoin((Frame)o.getHead()),globals));
					} else {
						o = (KStream.theEmptyStream);
					}
					break;
			}
			if((object)o == (object)(KStream.theEmptyStream)){
				if((object)exp == (object)(ParserSymbols.CallXOperator)){
					retstreamvar_ = KStream.theEmptyStream;
				} else if(exp is SymbolAtom){
					retstreamvar_ = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retstreamvar_;
		}
		public override ClosureAtom getcopy(Environment env){
			return new LazyLookupClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Pairs ReadOnlyModifier with LazyLookupClosure, the last of the six.
	/// </summary>
	[System.SerializableAttribute()]
	public class LazyLookupConstructor : TypeConstructor {
		public static Flowable Install(SymbolAtom functor,Environment env,Globals globals){
			return env.defineVariable(functor,new LazyLookupConstructor(env,globals));
		}
		public override void execbody(Environment env,Globals globals) {
			if(!(env.IsInitialized())){
				// The closure captures the env passed to this call, not the env stored by the
				// constructor.
				env.defineMethod(ParserSymbols.ResTo,new LazyLookupClosure(0,env,globals));
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame o = PairFrame.nil;
			if((object)exp == (object)(Compound.nil)){
				return o;
			} else {
				return KStream.theEmptyStream;
			}
		}
	
		public LazyLookupConstructor(Environment e,Globals g): base(ParserSymbols.ReadOnlyModifier) {
			env = e;
			globals = g;
			type = ParserSymbols.RuleModifier;
			e.defineVariable(ParserSymbols.RuleModifier,this);
		}
	}
}
