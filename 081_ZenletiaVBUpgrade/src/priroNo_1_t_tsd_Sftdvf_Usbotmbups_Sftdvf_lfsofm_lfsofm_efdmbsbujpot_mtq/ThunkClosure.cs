/*
 * Defines three TypeConstructor subclasses and four ClosureAtom classes for the Kablok evaluator.
 * Each constructor binds RType to itself when it is built. In execbody it installs three methods,
 * SetIsNullable, GetAccessor and ResTo, as closures with ids 0, 1 and 2, and it defines an
 * IsNullable variable. Each closure's apply switches on closureid: it first matches the argument
 * list into a frame, then runs that id's body in the closure's environment adjoined with the
 * frame. Id 0 stores its single argument into IsNullable, id 1 returns a cached default, and id 2
 * calls a function found by name. A failed match falls back to returning the empty stream or the
 * calling symbol, or to throwing.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	/// <summary>
	/// A single closure class serves three methods: closureid chooses the body, and the environment
	/// given to the base is the one every body runs against. ThunkConstructor.execbody assigns ids
	/// 0, 1 and 2 to SetIsNullable, GetAccessor and ResTo.
	/// </summary>
	[System.Serializable]
	public class ThunkClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the case in apply. An id other than 0, 1 or 2 leaves both ret and value null, so
		/// apply returns null and never reaches the fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored, which is why getcopy can pass null without changing
		/// behaviour.
		/// </summary>
		public ThunkClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Works in two phases. The case first matches args into a frame, or into the empty stream
		/// when the shape is wrong, and then runs the body in this.env adjoined with the frame's
		/// head. Example: ThunkClosure(0) applied to (x) binds Val to x and sets IsNullable to x.
		/// Applied to () or (x y), the match yields the empty stream and the fallback below decides
		/// the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable value = null;
			switch (this.closureid)
			{
				case 0:
					// BindArgument does the matching, and StoreArgument then reads Val back from
					// the adjoined environment. The adjoin must therefore happen before that
					// lookup.
					value = this.BindArgument(args, this.env, globals); if (value != KStream.theEmptyStream) {ret = this.StoreArgument(this.env.adjoin((Frame)value.getHead()), globals);}
					break;
				case 1:
					// Ids 1 and 2 accept only an empty list, so the check is inline and the match
					// frame is simply PairFrame.nil.
					if (args == Compound.nil) {value = PairFrame.nil; ret = this.EmptyResult(this.env.adjoin((Frame)value.getHead()), globals);} else {value = KStream.theEmptyStream;}
					break;
				case 2:
					if (args == Compound.nil) {value = PairFrame.nil; ret = this.InvokeWithTrue(this.env.adjoin((Frame)value.getHead()), globals);} else {value = KStream.theEmptyStream;}
					break;
			}
			// Reached only after a failed match. If exp is the CallXOperator symbol, the empty
			// stream is returned. Any other symbol is returned unchanged, and any non-symbol
			// expression raises OutOfTheLanguageException.
			if (value == KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Rebuilds the same method over another environment. Because closureid is kept, the copy
		/// runs the same body.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ThunkClosure(closureid, env, null);
		}
		/// <summary>
		/// Accepts exactly one argument. A nil list, or a list whose cdr is not nil, returns the
		/// empty stream, which apply treats as no match. Otherwise the returned frame binds Val to
		/// the single argument.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Val, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects env to contain Val from BindArgument's frame. It returns whatever setVariable
		/// returns for the IsNullable update.
		/// </summary>
		public Flowable StoreArgument(Environment env, Globals globals)
		{
			return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Val));
		}
		/// <summary>
		/// Ignores env and returns the shared CachedValues.DefaultValue on every call.
		/// </summary>
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.CachedValues.DefaultValue;
		}
		/// <summary>
		/// Calls the function bound to BooleanArrow with a one-element list holding Globals.TRUE,
		/// passing no calling expression.
		/// </summary>
		public Flowable InvokeWithTrue(Environment env, Globals globals)
		{
			Flowable target = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.BooleanArrow);
			Compound arguments;
			// The list is built on first use and kept in CachedValues.TrueArgumentList, so later
			// calls from any ThunkClosure reuse the same Compound.
			if (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.CachedValues.TrueArgumentList != null)
			{
				arguments = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.CachedValues.TrueArgumentList;
			}
			else
			{
				arguments = new Compound(Globals.TRUE, Compound.nil);
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.CachedValues.TrueArgumentList = arguments;
			}
			return target.apply(arguments, null, globals);
		}
	}
	/// <summary>
	/// A type constructor whose environment receives the three ThunkClosure methods and starts with
	/// IsNullable set to TRUE.
	/// </summary>
	[System.Serializable]
	public class ThunkConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor and returns defineVariable's result. Building
		/// the constructor also binds RType in env, so the call makes two definitions.
		/// </summary>
		public static Flowable DefineThunk(SymbolAtom functor, Environment env, Globals globals)
		{
			Flowable variableRole = env.defineVariable(functor, new ThunkConstructor(env, globals));
			return variableRole;
		}
		/// <summary>
		/// The methods are installed only when env is not yet initialized, and each closure
		/// captures env. The IsNullable definition sits outside the guard, so it runs on every
		/// call.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.SetIsNullable, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ThunkClosure(0, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.GetAccessor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ThunkClosure(1, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ThunkClosure(2, env, globals));
			}
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable, Globals.TRUE);
		}
		/// <summary>
		/// The constructor takes no arguments: an empty list yields the empty frame, and anything
		/// else yields the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes NullableBoolean to the base, sets type to RType, and defines RType in e as this
		/// instance.
		/// </summary>
		public ThunkConstructor(Environment e, Globals g) : base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.NullableBoolean){env = e;globals = g;type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RType;e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RType, this);} 
	}
	/// <summary>
	/// Uses the same dispatch and fallback as ThunkClosure but has one body. Id 0 takes no
	/// arguments and forwards to InvokeLookup.
	/// </summary>
	[System.Serializable]
	public class LookupClosure : ClosureAtom
	{
		public int closureid = 0;
		public LookupClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable value = null;
			switch (this.closureid)
			{
				case 0:
					// Any non-empty argument list counts as a failed match and goes to the
					// fallback.
					if (args == Compound.nil) {value = PairFrame.nil; ret = this.InvokeLookup(this.env.adjoin((Frame)value.getHead()), globals);} else {value = KStream.theEmptyStream;}
					break;
			}
			if (value == KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new LookupClosure(closureid, env, null);
		}
		/// <summary>
		/// Reads the value bound to Arguments and builds an argument list from it with crossCons
		/// onto nil. It then applies the function bound to ArgsArrow to that list, with no calling
		/// expression. Both names must be reachable from env, which is the closure's environment
		/// adjoined with the empty frame.
		/// </summary>
		public Flowable InvokeLookup(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ArgsArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Arguments).crossCons(Compound.nil), null, globals);
		}
	}
	/// <summary>
	/// Has the same shape as ThunkConstructor, but the base gets BooleanKeyword, the methods are
	/// StreamTailClosure instances, and IsNullable starts at FALSE.
	/// </summary>
	[System.Serializable]
	public class StreamTailConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new StreamTailConstructor, which also defines RType in env during
		/// construction.
		/// </summary>
		public static Flowable DefineStreamTail(SymbolAtom functor, Environment env, Globals globals)
		{
			Flowable variableRole = env.defineVariable(functor, new StreamTailConstructor(env, globals));
			return variableRole;
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.SetIsNullable, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.StreamTailClosure(0, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.GetAccessor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.StreamTailClosure(1, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.StreamTailClosure(2, env, globals));
			}
			// FALSE here, unlike ThunkConstructor's TRUE. SetIsNullable (id 0) can later overwrite
			// it through StoreArgument.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable, Globals.FALSE);
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public StreamTailConstructor(Environment e, Globals g) : base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.BooleanKeyword){env = e;globals = g;type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RType;e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RType, this);} 
	}
	/// <summary>
	/// Identical to ThunkClosure for ids 0 and 1. For id 2 it passes the stored IsNullable value
	/// instead of the cached TRUE list.
	/// </summary>
	[System.Serializable]
	public class StreamTailClosure : ClosureAtom
	{
		public int closureid = 0;
		public StreamTailClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable value = null;
			switch (this.closureid)
			{
				case 0:
					// Same one-argument match as ThunkClosure. The stored value is what
					// InvokeStored later reads back.
					value = this.BindArgument(args, this.env, globals); if (value != KStream.theEmptyStream) {ret = this.StoreArgument(this.env.adjoin((Frame)value.getHead()), globals);}
					break;
				case 1:
					if (args == Compound.nil) {value = PairFrame.nil; ret = this.EmptyResult(this.env.adjoin((Frame)value.getHead()), globals);} else {value = KStream.theEmptyStream;}
					break;
				case 2:
					if (args == Compound.nil) {value = PairFrame.nil; ret = this.InvokeStored(this.env.adjoin((Frame)value.getHead()), globals);} else {value = KStream.theEmptyStream;}
					break;
			}
			if (value == KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamTailClosure(closureid, env, null);
		}
		/// <summary>
		/// Same rule as ThunkClosure.BindArgument: exactly one argument, which is bound to Val.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Val, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable StoreArgument(Environment env, Globals globals)
		{
			return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Val));
		}
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.CachedValues.DefaultValue;
		}
		/// <summary>
		/// Applies the function bound to BooleanArrow to the list crossCons builds from IsNullable.
		/// The result therefore depends on the value id 0 stored, or on the FALSE that execbody
		/// defined.
		/// </summary>
		public Flowable InvokeStored(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.BooleanArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable).crossCons(Compound.nil), null, globals);
		}
	}
	/// <summary>
	/// Has the same three bodies as StreamTailClosure, but id 1 returns CharDefaultValue and id 2
	/// calls the function bound to CharArrow.
	/// </summary>
	[System.Serializable]
	public class StreamPairClosure : ClosureAtom
	{
		public int closureid = 0;
		public StreamPairClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable value = null;
			switch (this.closureid)
			{
				case 0:
					// One-argument match; on success the argument is written to IsNullable in the
					// closure's environment.
					value = this.BindArgument(args, this.env, globals); if (value != KStream.theEmptyStream) {ret = this.StoreArgument(this.env.adjoin((Frame)value.getHead()), globals);}
					break;
				case 1:
					if (args == Compound.nil) {value = PairFrame.nil; ret = this.EmptyResult(this.env.adjoin((Frame)value.getHead()), globals);} else {value = KStream.theEmptyStream;}
					break;
				case 2:
					if (args == Compound.nil) {value = PairFrame.nil; ret = this.InvokeStored(this.env.adjoin((Frame)value.getHead()), globals);} else {value = KStream.theEmptyStream;}
					break;
			}
			if (value == KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamPairClosure(closureid, env, null);
		}
		public Flowable BindArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Val, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable StoreArgument(Environment env, Globals globals)
		{
			return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Val));
		}
		public Flowable EmptyResult(Environment env, Globals globals)
		{
			// Returns the same cached object on every call and ignores env.
			return Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.CachedValues.CharDefaultValue;
		}
		/// <summary>
		/// Example: after SetIsNullable is applied to (v), IsNullable holds v, and ResTo calls the
		/// CharArrow function with the list crossCons builds from v and nil.
		/// </summary>
		public Flowable InvokeStored(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CharArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable).crossCons(Compound.nil), null, globals);
		}
	}
	/// <summary>
	/// Built with CharKeyword. It installs StreamPairClosure methods and starts IsNullable at
	/// FALSE.
	/// </summary>
	[System.Serializable]
	public class StreamPairConstructor : TypeConstructor
	{
		/// <summary>
		/// Defines functor as a new StreamPairConstructor and returns defineVariable's result. The
		/// local named type is unrelated to the constructor's type field.
		/// </summary>
		public static Flowable DefineStreamPair(SymbolAtom functor, Environment env, Globals globals)
		{
			Flowable type = env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.StreamPairConstructor(env, globals));
			return type;
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.SetIsNullable, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.StreamPairClosure(0, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.GetAccessor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.StreamPairClosure(1, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.StreamPairClosure(2, env, globals));
			}
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsNullable, Globals.FALSE);
		}
		/// <summary>
		/// Matches only an empty argument list and rejects anything else with the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sets type to RType and defines RType in e as this instance, just as the other two
		/// constructors do for their own environments.
		/// </summary>
		public StreamPairConstructor(Environment e, Globals g) : base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CharKeyword){env = e;globals = g;type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RType;e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.RType, this);} 
	}
}
