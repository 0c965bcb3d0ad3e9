/*
 * Registers a type constructor under the VbTypeInfo symbol and sixteen accessor methods for it,
 * each a closure from one of four accessor classes chosen by an id from 0 to 3. DefineConstructor
 * binds a new instance under a given functor, and the constructor also binds that same instance
 * under VbTypeInfo, so one call creates two bindings. match accepts only a one-element expression
 * and binds its element to PThis. execbody installs the accessors once for each uninitialized
 * environment, and the accessors later read PThis to forward each call to the matching
 * VbTypeInfo-prefixed variable.
 */
using System;

namespace Zenletia.VBUpgrade.Closures3
{
	[Serializable()]
	public class AccessorTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor and returns what defineVariable gives back,
		/// cast to Flowable. Building the instance has already bound VbTypeInfo in the same env, so
		/// after this call both functor and VbTypeInfo name one object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AccessorTypeConstructor(env, globals));
		}

		/// <summary>
		/// Installs the accessors only while env reports it is not initialized, so running the body
		/// on an initialized environment adds nothing. Each method symbol gets an accessor class
		/// and an id. For example, GetTypeKind gets ListFirstAccessor with id 0, whose apply
		/// forwards to VbTypeInfoGetTypeKind. Ids run 0 to 3 within each class, and the groups of
		/// four come in the order first, third, second, tail.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !env.IsInitialized() )
			{
				env.defineMethod(SymbolCatalog.GetTypeKind, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListFirstAccessor((int)0, env, globals));
				env.defineMethod(SymbolCatalog.KgetName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListFirstAccessor((int)1, env, globals));
				env.defineMethod(SymbolCatalog.KgetOriginalName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListFirstAccessor((int)2, env, globals));
				env.defineMethod(SymbolCatalog.KgetInterfaceName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListFirstAccessor((int)3, env, globals));
				env.defineMethod(SymbolCatalog.KgetManagedName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListThirdAccessor((int)0, env, globals));
				env.defineMethod(SymbolCatalog.KgetAlias, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListThirdAccessor((int)1, env, globals));
				env.defineMethod(SymbolCatalog.KgetRename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListThirdAccessor((int)2, env, globals));
				env.defineMethod(SymbolCatalog.IsGlobal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListThirdAccessor((int)3, env, globals));
				env.defineMethod(SymbolCatalog.IsAxControl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListSecondAccessor((int)0, env, globals));
				env.defineMethod(SymbolCatalog.GetExtends, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListSecondAccessor((int)1, env, globals));
				env.defineMethod(SymbolCatalog.GetVars, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListSecondAccessor((int)2, env, globals));
				env.defineMethod(SymbolCatalog.GetMethods, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListSecondAccessor((int)3, env, globals));
				env.defineMethod(SymbolCatalog.GetEvents, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListTailAccessor((int)0, env, globals));
				env.defineMethod(SymbolCatalog.GetDispatch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListTailAccessor((int)1, env, globals));
				env.defineMethod(SymbolCatalog.GetTypeLib, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListTailAccessor((int)2, env, globals));
				env.defineMethod(SymbolCatalog.GetAliasType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListTailAccessor((int)3, env, globals));
			}
		}// end of public void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

		/// <summary>
		/// Matches a call with exactly one argument. A nil expression, or one whose cdr is not nil
		/// such as (a b), returns the empty stream to signal no match. For (a) it returns a fresh
		/// frame with PThis bound to a, which is the name the accessors look up.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The frame returned by addBinding is kept, so the result holds only this one
				// binding on top of PairFrame.nil.
				frame_1 = frame_1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame_1;
			}
		}// end of public Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

		/// <summary>
		/// The base receives CastToVbTypeInfo while the type field is set to VbTypeInfo. env and
		/// globals are fields this class inherits. Binding this instance under VbTypeInfo in e
		/// happens as a side effect of construction, so each new instance touches e.
		/// </summary>
		public AccessorTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.CastToVbTypeInfo)
		{
			env = e;
			globals = g;
			type = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.VbTypeInfo;
			e.defineVariable((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.VbTypeInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}

	}// end of public class AccessorTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
}// namespace Zenletia.VBUpgrade.Closures3
