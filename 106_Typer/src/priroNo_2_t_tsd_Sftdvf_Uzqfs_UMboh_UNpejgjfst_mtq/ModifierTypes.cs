namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// The tostring method of a modifier: applied to no arguments it gives the modifier's text, as
	/// PublicToStringClosure does for public. Any other call fails the way that closure fails.
	/// </summary>
	[Serializable] public class ModifierTextClosure:ClosureAtom
	{
		/// <summary>
		/// The same atom is handed to every copy made by getcopy; each type in this file supplies
		/// one ModifierNames text.
		/// </summary>
		public StringAtom text;
		public ModifierTextClosure(StringAtom text, Environment env):base(env)
		{
			this.text = text;
		}
		/// <summary>
		/// With no arguments the result is the text. Otherwise exp decides: the call operator
		/// symbol gives the empty stream, any other SymbolAtom comes back unchanged, and anything
		/// else throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Casting both sides to object makes this a reference test that bypasses any ==
			// overload, so only the Compound.nil instance itself counts as no arguments.
			if ((System.Object) args == (System.Object) Compound.nil)
			{
				return text;
			}
			// Must stay ahead of the SymbolAtom case: a symbol reaching that case is returned as
			// it is instead of the empty stream.
			if ((System.Object) exp == (System.Object) Symbols2.CallXOperatorSymbol)
			{
				return KStream.theEmptyStream;
			}
			if (exp is SymbolAtom)
			{
				return exp;
			}
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		/// <summary>
		/// The copy shares the text atom and differs only in its environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ModifierTextClosure(text, env);
		}
	}

	/// <summary>
	/// The tostring method that PrivateAccessType installs; it prints the private modifier.
	/// </summary>
	[Serializable] public class PrivateToStringClosure:ModifierTextClosure
	{
		/// <summary>
		/// All behaviour is inherited; this class only fixes the text.
		/// </summary>
		public PrivateToStringClosure(int cid, Environment env, Globals globals):base(ModifierNames.PrivateText, env)
		{
		}
	}

	/// <summary>
	/// Registered under FriendSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.FriendText.
	/// </summary>
	[Serializable] public class FriendAccessType:TypeConstructor
	{
		/// <summary>
		/// Binds a new instance under functor and returns what defineVariable returns. The
		/// constructor has already bound the same instance under AccessModifierSymbol.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FriendAccessType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// When env reports it is initialized the body does nothing, so a tostring already
			// defined there stays in place.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.FriendText, env));
			}
		}
		/// <summary>
		/// Matches only an empty argument list, giving a frame with no bindings; one or more
		/// arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The name passed to base is fixed per class; the functor given to Define only chooses the
		/// variable it is bound under.
		/// </summary>
		public FriendAccessType(Environment e, Globals g):base(Symbols2.FriendSymbol)
		{
			this.env = e;
			this.globals = g;
			// Unlike the other types in this file, it also sets type and binds itself under
			// AccessModifierSymbol in e, before Define binds it under functor.
			this.type = Symbols2.AccessModifierSymbol;
			e.defineVariable(Symbols2.AccessModifierSymbol, this);
		}
	}

	/// <summary>
	/// Registered under NativeSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.NativeText.
	/// </summary>
	[Serializable] public class NativeModifierType:TypeConstructor
	{
		/// <summary>
		/// Binds a new instance under functor in env and returns what defineVariable returns.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NativeModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Does nothing once env reports it is initialized, leaving an existing tostring in
			// place.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.NativeText, env));
			}
		}
		/// <summary>
		/// No arguments allowed: the empty list matches with no bindings, any argument gives the
		/// empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike FriendAccessType, this constructor neither sets type nor binds
		/// AccessModifierSymbol.
		/// </summary>
		public NativeModifierType(Environment e, Globals g):base(Symbols2.NativeSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under LineIfSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.EmptyText.
	/// </summary>
	[Serializable] public class LineIfModifierType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new LineIfModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Same guard as the other modifier types: tostring is defined only while env is not
			// initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.EmptyText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public LineIfModifierType(Environment e, Globals g):base(Symbols2.LineIfSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under DefaultPropSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.EmptyText.
	/// </summary>
	[Serializable] public class DefaultPropertyType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new DefaultPropertyType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// tostring is defined only while env is not initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.EmptyText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public DefaultPropertyType(Environment e, Globals g):base(Symbols2.DefaultPropSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under WithEventsSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.WithEventsText.
	/// </summary>
	[Serializable] public class WithEventsType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new WithEventsType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// tostring is defined only while env is not initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.WithEventsText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public WithEventsType(Environment e, Globals g):base(Symbols2.WithEventsSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under FixedStringSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.EmptyText.
	/// </summary>
	[Serializable] public class FixedStringType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FixedStringType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.EmptyText, env));
			}
		}
		/// <summary>
		/// &amp;&amp; keeps exp.cdr from being read on Compound.nil. Zero arguments, or two and
		/// more, give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// One argument, bound under SizeSymbol.
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
			{
				// A fresh frame with this single binding; the tostring text does not depend on the
				// bound size.
				return PairFrame.nil.addBinding(new Binding(Symbols2.SizeSymbol, exp.car));
			}
			return KStream.theEmptyStream;
		}
		public FixedStringType(Environment e, Globals g):base(Symbols2.FixedStringSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under NotInheritableSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.EmptyText.
	/// </summary>
	[Serializable] public class NotInheritableType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NotInheritableType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// tostring is defined only while env is not initialized.
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.EmptyText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public NotInheritableType(Environment e, Globals g):base(Symbols2.NotInheritableSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under StaticSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.StaticText.
	/// </summary>
	[Serializable] public class StaticModifierType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new StaticModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.StaticText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public StaticModifierType(Environment e, Globals g):base(Symbols2.StaticSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under GlobalSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.GlobalText.
	/// </summary>
	[Serializable] public class GlobalModifierType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new GlobalModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.GlobalText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public GlobalModifierType(Environment e, Globals g):base(Symbols2.GlobalSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under ConstSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.ConstText.
	/// </summary>
	[Serializable] public class ConstModifierType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ConstModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.ConstText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public ConstModifierType(Environment e, Globals g):base(Symbols2.ConstSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under ModuleSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.ModuleText.
	/// </summary>
	[Serializable] public class ModuleModifierType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ModuleModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.ModuleText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public ModuleModifierType(Environment e, Globals g):base(Symbols2.ModuleSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under OverridesSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.OverridesText.
	/// </summary>
	[Serializable] public class OverridesModifierType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new OverridesModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.OverridesText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public OverridesModifierType(Environment e, Globals g):base(Symbols2.OverridesSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under ShadowsSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.ShadowsText.
	/// </summary>
	[Serializable] public class ShadowsModifierType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ShadowsModifierType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.ShadowsText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public ShadowsModifierType(Environment e, Globals g):base(Symbols2.ShadowsSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under NotOverridableSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.NotOverridableText.
	/// </summary>
	[Serializable] public class NotOverridableType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NotOverridableType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.NotOverridableText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public NotOverridableType(Environment e, Globals g):base(Symbols2.NotOverridableSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under NotShadowableSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.NotShadowableText.
	/// </summary>
	[Serializable] public class NotShadowableType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NotShadowableType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.NotShadowableText, env));
			}
		}
		/// <summary>
		/// Accepts only the empty argument list; arguments give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}
		public NotShadowableType(Environment e, Globals g):base(Symbols2.NotShadowableSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}

	/// <summary>
	/// Registered under VbAttributeRefSymbol, as PublicAccessType is under public; its tostring gives ModifierNames.AttributePrefixText.
	/// </summary>
	[Serializable] public class AttributeReferenceType:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new AttributeReferenceType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols2.ToStringSymbol, new ModifierTextClosure(ModifierNames.AttributePrefixText, env));
			}
		}
		/// <summary>
		/// As in FixedStringType, exactly one argument matches, and &amp;&amp; guards the cdr read
		/// on Compound.nil.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// One argument, bound under AttrSymbol.
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
			{
				// The tostring this type installs prints AttributePrefixText alone, without the
				// bound attribute.
				return PairFrame.nil.addBinding(new Binding(Symbols2.AttrSymbol, exp.car));
			}
			return KStream.theEmptyStream;
		}
		public AttributeReferenceType(Environment e, Globals g):base(Symbols2.VbAttributeRefSymbol)
		{
			this.env = e;
			this.globals = g;
		}
	}
}
