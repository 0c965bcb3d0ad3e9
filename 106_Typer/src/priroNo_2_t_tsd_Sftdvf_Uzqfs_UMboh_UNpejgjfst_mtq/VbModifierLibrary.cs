/*
 * Registers a family of modifier types in an interpreter environment and gives them matching and
 * printing behaviour. VbModifierLibrary.initialize calls Define on each type in turn and forces
 * each returned stream, so every definition finishes before the next one starts. The public and
 * private access types bind themselves twice: under their own symbol and under the shared
 * access-modifier symbol. ModifierType accepts any value whose type is that access-modifier
 * symbol. A type's tostring method is installed by execbody only when the environment is not yet
 * initialized. Symbols2 and ModifierNames hold the symbols and string atoms that all of this code
 * compares against or returns.
 */
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq
{
	using System;
	
	/// <summary>
	/// Type constructor for the private access modifier; it mirrors PublicAccessType, differing
	/// only in its own symbol and in the tostring closure it installs.
	/// </summary>
	[Serializable] public class PrivateAccessType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Builds the instance, which runs the constructor and its access-modifier binding, then
		/// binds the same instance under functor; initialize passes PrivateSymbol, so the instance
		/// ends up reachable under both names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PrivateAccessType(env, globals));
		}
		/// <summary>
		/// Adds the tostring method at most once per environment: the IsInitialized check stops
		/// repeat runs of the body from defining it again.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.ToStringSymbol, new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.PrivateToStringClosure(0, env, globals));
			}
		}
		/// <summary>
		/// Accepts only an empty argument list, so the modifier takes no arguments.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reference comparison, so only the shared Compound.nil instance counts as empty; for
			// example, an expression with no arguments yields PairFrame.nil, a single solution
			// with no bindings.
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return _result;
			}
			
			// Any other expression, such as one carrying an argument, yields the empty stream,
			// which the evaluator reads as no solution.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The base call names the constructor by PrivateSymbol, while its type field is set to the
		/// shared access-modifier symbol, so type checks group it with the public type.
		/// </summary>
		public PrivateAccessType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.PrivateSymbol)
		{
			this.env = e;
			this.globals = g;
			this.type = Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.AccessModifierSymbol;
			// Binds this instance under the shared access-modifier symbol in the given environment
			// as a side effect of construction, before Define binds it under its own name.
			e.defineVariable(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.AccessModifierSymbol, this);
		}
	}
	
	/// <summary>
	/// Closure that returns the text of the public modifier; PublicAccessType.execbody installs it
	/// as the tostring method.
	/// </summary>
	[Serializable] public class PublicToStringClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Ignores both arguments and returns the shared PublicText atom, so every call hands back
		/// the same StringAtom object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToStringBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.ModifierNames.PublicText;
		}
		/// <summary>
		/// Hides the base field of the same name; apply and getcopy read this field, so the id
		/// given to the constructor is what picks the body.
		/// </summary>
		new public int closureid = 0;
		/// <summary>
		/// The environment goes to the base closure, and apply later extends that environment;
		/// globals is accepted but not stored.
		/// </summary>
		public PublicToStringClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the body chosen by closureid when the arguments fit; otherwise it decides from exp
		/// whether to fail, return exp unchanged or throw.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = null;
			// Only id 0 has a case; for any other id env2 stays null, so the fallback check below
			// is skipped and null is returned.
			switch (this.closureid)
			{
				case 0: 
					// The body takes no parameters, so it runs only when args is the shared
					// Compound.nil instance.
					if ((System.Object) args == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Takes the head of the empty PairFrame as a Frame and adjoins it to the
						// closure's environment, giving the body a scope with no new bindings
						// before it runs.
						_result = ToStringBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) env2.getHead()), globals);
					}
					else
					{
						// Marks the argument match as failed so that the fallback below decides
						// the result.
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			// Reached only after a failed match. For example, with arguments present: if exp is
			// the callxoperator symbol the call yields no solution; if it is any other symbol that
			// symbol is returned as is; anything else throws.
			if ((System.Object) env2 == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Compared by reference, which works because Symbols2 fetched this symbol once
				// from the symbol table.
				if ((System.Object) exp == (System.Object) Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.CallXOperatorSymbol)
				{
					_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					_result = exp;
				}
				else
				{
					// A non-symbol expression with unmatched arguments is rejected outright rather
					// than yielding an empty result.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return _result;
		}
		/// <summary>
		/// Rebuilds the closure on a new environment, keeping the id so the copy runs the same
		/// body; globals is passed as null, which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.PublicToStringClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Type constructor for the public access modifier, built the same way as PrivateAccessType but
	/// keyed on PublicSymbol.
	/// </summary>
	[Serializable] public class PublicAccessType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PublicAccessType(env, globals));
		}
		/// <summary>
		/// Installs PublicToStringClosure with id 0, the only id its apply handles, so tostring on
		/// this type returns the public text.
		/// </summary>
		public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.ToStringSymbol, new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.PublicToStringClosure(0, env, globals));
			}
		}
		/// <summary>
		/// Same rule as the private type: Compound.nil matches with an empty frame, and any other
		/// expression yields the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return _result;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Like the private constructor, it binds itself under the shared access-modifier symbol,
		/// and its type field is that same symbol.
		/// </summary>
		public PublicAccessType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):base(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.PublicSymbol)
		{
			this.env = e;
			this.globals = g;
			this.type = Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.AccessModifierSymbol;
			e.defineVariable(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.AccessModifierSymbol, this);
		}
	}
	
	/// <summary>
	/// Property that groups the access modifiers: a value passes if its type is the access-modifier
	/// symbol.
	/// </summary>
	[Serializable] public class ModifierType:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Binds itself under ModifierSymbol when constructed; initialize builds it directly rather
		/// than through a Define method.
		/// </summary>
		public ModifierType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			env = e;
			globals = g;
			type = Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.ModifierSymbol;
			env.defineVariable(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.ModifierSymbol, this);
		}
		/// <summary>
		/// Tests membership instead of destructuring, so a match adds no bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable param = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The check is made on each call, with the environment and globals passed in, rather
			// than when the property is built.
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.AccessModifierSymbol, exp, env, globals)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Success is the empty PairFrame: one solution with no new bindings.
			_result = param;
			return _result;
		}
	}
	/// <summary>
	/// Symbol atoms fetched once, when the class is first used; the code here compares them by
	/// reference, so those comparisons rely on getSymbol returning the same atom for the same name.
	/// </summary>
	[Serializable] public class Symbols2
	{
		/// <summary>
		/// Key under which ModifierType binds itself and its type tag.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-attribute");
		/// <summary>
		/// Checked by reference in PublicToStringClosure.apply to turn a failed argument match into
		/// an empty result.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAttributeRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-attribute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringHookSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*tostring*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tstring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttAbbrevSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotShadowableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-shadowable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotOverridableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-overridable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShadowsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&shadows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OverridesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&overrides");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&const");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&global");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&static");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotInheritableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not-inheritable-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-fixed-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-events");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line-if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NativeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&native");
		/// <summary>
		/// Shared type tag set by both access type constructors and tested by ModifierType.smatch;
		/// both constructors also bind themselves under it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-access-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&public");
		/// <summary>
		/// Method key that execbody uses when it installs a type's tostring closure.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tostring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119449 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119565 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z119565");
		public Symbols2()
		{
		}
	}
	/// <summary>
	/// Shared StringAtom constants; each is a single instance, so every return of one hands out the
	/// same object.
	/// </summary>
	[Serializable] public class ModifierNames
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributePrefixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attribute ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotShadowableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("not-shadowable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotOverridableText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("not-overridable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShadowsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("shadows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverridesText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("overrides");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModuleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("module");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("const");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("global");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaticText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("static");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WithEventsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("with-events");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("native");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FriendText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrivateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("private");
		/// <summary>
		/// Returned by PublicToStringClosure.ToStringBody.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PublicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("public");
		public ModifierNames()
		{
		}
	}
	/// <summary>
	/// Entry point that loads these modifier types into an environment.
	/// </summary>
	[Serializable] public class VbModifierLibrary:Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Each Define call's stream is forced before the next call, so the bindings are made in
		/// the order listed; ModifierType is created between the friend and native types and forced
		/// the same way.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The public type is defined first, under PublicSymbol; its constructor has already
			// bound it under the shared access-modifier symbol.
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.PublicAccessType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.PublicSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.PrivateAccessType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.PrivateSymbol, env, globals).forceAllSolutions();
			// The third access modifier follows the same Define pattern under FriendSymbol, right
			// before ModifierType is built on the next line.
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.FriendAccessType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.FriendSymbol, env, globals).forceAllSolutions();
			(new Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.ModifierType(env, globals)).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.NativeModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.NativeSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.LineIfModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.LineIfSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.DefaultPropertyType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.DefaultPropSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.WithEventsType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.WithEventsSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.FixedStringType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.FixedStringSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.NotInheritableType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.NotInheritableSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.StaticModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.StaticSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.GlobalModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.GlobalSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.ConstModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.ConstSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.ModuleModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.ModuleSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.OverridesModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.OverridesSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.ShadowsModifierType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.ShadowsSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.NotOverridableType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.NotOverridableSymbol, env, globals).forceAllSolutions();
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.NotShadowableType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.NotShadowableSymbol, env, globals).forceAllSolutions();
			// The last definition binds the attribute-reference type under its own
			// ampersand-prefixed symbol.
			Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.AttributeReferenceType.Define(Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UNpejgjfst_mtq.Symbols2.VbAttributeRefSymbol, env, globals).forceAllSolutions();
			// The return value does not depend on the definitions; it is 1 whenever every step
			// completes without throwing.
			return 1;
		}
		public VbModifierLibrary()
		{
		}
	}
}
