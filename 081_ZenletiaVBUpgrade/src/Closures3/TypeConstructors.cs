/*
 * Defines six type constructors, each tying a type symbol and a cast symbol from SymbolCatalog to
 * a single instance that the evaluator can look up by name. Install creates the instance and binds
 * it under the caller's functor. The constructor binds the same instance again under its type
 * symbol, so one install leaves two bindings in the same environment. Every match accepts exactly
 * one argument and returns a frame binding PThis to it, or the empty stream otherwise. Only
 * PairTypeConstructor3 does any work in execbody.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures3
{
	/// <summary>
	/// Installs the constructor for QualaraObject. Unlike its siblings, it also registers the
	/// GetSimpObject and GetTimpObject methods on first execution.
	/// </summary>
	[System.Serializable]
	public class PairTypeConstructor3 : TypeConstructor
	{
		/// <summary>
		/// Binds the new constructor under functor. The constructor itself also binds it under
		/// QualaraObject, so both names refer to the same instance.
		/// </summary>
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			// The constructor runs before defineVariable, so the type-symbol binding exists before
			// the functor binding; the value returned is whatever defineVariable yields for the
			// functor.
			return env.defineVariable(functor, (Flowable)new PairTypeConstructor3(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// Once the environment reports itself initialized, both definitions are skipped, so
			// later executions do not redefine the methods.
			if (!env.IsInitialized())
			{
				// The integer given to each ThunkClosure (0 here, 1 for GetTimpObject) is what
				// distinguishes the two closures; both share this env and globals.
				env.defineMethod(SymbolCatalog.GetSimpObject, (Flowable)new ThunkClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetTimpObject, (Flowable)new ThunkClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// The nil test comes first and && short-circuits, so exp.cdr is never read on an empty
			// list; the object casts force reference comparison with Compound.nil.
			bool singleArgument = (object)exp != Compound.nil && (object)exp.cdr == Compound.nil;
			if (!singleArgument)
			{
				// The empty stream signals no match, for example for (a b), whose cdr is not nil,
				// or for an empty argument list.
				return KStream.theEmptyStream;
			}
			// The frame returned by addBinding is kept, so the result for the list (x) binds PThis
			// to x.
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// The base receives the cast symbol while type holds the type symbol; the inherited env,
		/// globals and type are all set before the instance is published under QualaraObject.
		/// </summary>
		public PairTypeConstructor3(Environment e, Globals g) : base(SymbolCatalog.CastToQualaraObject)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.QualaraObject;
			e.defineVariable(SymbolCatalog.QualaraObject, (Flowable)this);
		}
	}

	/// <summary>
	/// Constructor for QualaraCmdTarget. Matching follows the same one-argument rule as
	/// PairTypeConstructor3, and the body is empty.
	/// </summary>
	[System.Serializable]
	public class ValueTypeConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new ValueTypeConstructor(env, globals));
		}

		/// <summary>
		/// Empty body: unlike PairTypeConstructor3, this constructor registers no methods.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// This one-argument test is repeated in every constructor here, so a change to the
			// rule has to be made in each copy.
			bool singleArgument = (object)exp != Compound.nil && (object)exp.cdr == Compound.nil;
			if (!singleArgument)
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Pairs CastToQualaraCmdTarget with the type symbol QualaraCmdTarget.
		/// </summary>
		public ValueTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToQualaraCmdTarget)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.QualaraCmdTarget;
			e.defineVariable(SymbolCatalog.QualaraCmdTarget, (Flowable)this);
		}
	}

	[System.Serializable]
	public class NumberTypeConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new NumberTypeConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			bool singleArgument = (object)exp != Compound.nil && (object)exp.cdr == Compound.nil;
			if (!singleArgument)
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Pairs CastToCtldInterface with the type symbol CtldInterface, under which the instance
		/// is also bound.
		/// </summary>
		public NumberTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCtldInterface)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.CtldInterface;
			e.defineVariable(SymbolCatalog.CtldInterface, (Flowable)this);
		}
	}

	[System.Serializable]
	public class SymbolTypeConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new SymbolTypeConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			bool singleArgument = (object)exp != Compound.nil && (object)exp.cdr == Compound.nil;
			if (!singleArgument)
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Pairs CastToCsldInterface with CsldInterface and binds the instance under the latter.
		/// </summary>
		public SymbolTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCsldInterface)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.CsldInterface;
			e.defineVariable(SymbolCatalog.CsldInterface, (Flowable)this);
		}
	}

	/// <summary>
	/// Constructor for QualaraDriverInterface. Its matching is identical to the sibling constructors.
	/// </summary>
	[System.Serializable]
	public class ProcedureTypeConstructor3 : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new ProcedureTypeConstructor3(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			bool singleArgument = (object)exp != Compound.nil && (object)exp.cdr == Compound.nil;
			if (!singleArgument)
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Pairs CastToQualaraDriverInterface with QualaraDriverInterface.
		/// </summary>
		public ProcedureTypeConstructor3(Environment e, Globals g) : base(SymbolCatalog.CastToQualaraDriverInterface)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.QualaraDriverInterface;
			e.defineVariable(SymbolCatalog.QualaraDriverInterface, (Flowable)this);
		}
	}

	[System.Serializable]
	public class ObjectTypeConstructor : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)new ObjectTypeConstructor(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			bool singleArgument = (object)exp != Compound.nil && (object)exp.cdr == Compound.nil;
			if (!singleArgument)
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(SymbolCatalog.PThis, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Pairs CastToCobject with the type symbol Cobject and binds the instance under Cobject.
		/// </summary>
		public ObjectTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.CastToCobject)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.Cobject;
			e.defineVariable(SymbolCatalog.Cobject, (Flowable)this);
		}
	}
}
