/*
 * Three pattern-matching type constructors and the closures behind their methods, built on the
 * Kablok runtime. Each constructor's match checks the head of a compound against an atom in
 * FormPropertyAtoms and binds the remaining elements into a Frame, or returns the empty stream on
 * mismatch. Its execbody installs two methods under fixed symbols, each backed by a closure whose
 * closureid selects the body that apply runs. Closure id 0 takes no arguments and yields an
 * empty-string atom, and id 1 binds exactly two arguments and evaluates its body in the adjoined
 * environment. When arguments fail to match, apply returns the empty stream for one sentinel
 * symbol, echoes any other symbol, and throws otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable()]
	public class ControlSetupFont
		: TypeConstructor
	{

		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ControlSetupFont(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// The IsInitialized guard keeps a second execbody call on an already initialized
			// environment from defining the same two methods again.
			if (! env.IsInitialized())
			{
				env.defineMethod(Symbols.z1124479, new m124896(0, env, globals));
				env.defineMethod(Symbols.z1124515, new m124896(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The condition holds only when exp is non-empty and its head equals ListName, so an
			// empty list or any other head produces the empty stream.
			if(!(exp == Compound.nil || !exp.car.equalp(FormPropertyAtoms.ListName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Both arguments are the tail after the head. For (ListName a b) the frame binds
			// m124900 to a segment over (a b).
			return BindListSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The rest of the list, however long, is wrapped as one SegmentAtom under a single
			// binding, and the extended frame is the match result.
			return cframe = cframe.addBinding(new Binding(Symbols.m124900, new SegmentAtom(exp,Compound.nil)));
		}

		public ControlSetupFont(Environment e, Globals g)
			: base(Symbols.z1124443)
		{
			// Construction itself registers the instance in the environment under m125194, so
			// merely creating it changes e.
			env = e;
			globals = g;
			type = Symbols.m125194;
			e.defineVariable(Symbols.m125194, this);
		}
	}
	[Serializable()]
	public class ControlSetupBorderClosure
		: ClosureAtom
	{

		/// <summary>
		/// destructure the argument list
		/// </summary>
		public Flowable DestructureArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Only a list of exactly two arguments matches, binding the first to m124494 and the
			// second to m124524. A list of any other length returns the empty stream, which apply
			// treats as a failed match.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124494, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124524, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BuildBorderStyleAssignment(Environment env, Globals globals)
		{
			// Evaluated inside out: m124540 is applied to the value bound to m124524, and z1124651
			// to the one-element list (BorderStyleName). m124650 then combines these two results.
			// z1124651 is applied to (FixedSingleBorderName), z1124649 combines that with the
			// previous result, and m124648 receives the whole as a one-element list. The two
			// constant lists are created on first use and kept in static fields of
			// FormPropertyAtoms, so later calls reuse them.
			return env.lookupVariable(Symbols.m124648).apply(env.lookupVariable(Symbols.z1124649).apply(env.lookupVariable(Symbols.m124650).apply(env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124524).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z1124651).apply(FormPropertyAtoms.CachedCompound8 != null ? FormPropertyAtoms.CachedCompound8 : (FormPropertyAtoms.CachedCompound8 = new Compound(FormPropertyAtoms.BorderStyleName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z1124651).apply(FormPropertyAtoms.CachedCompound7 != null ? FormPropertyAtoms.CachedCompound7 : (FormPropertyAtoms.CachedCompound7 = new Compound(FormPropertyAtoms.FixedSingleBorderName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return FormPropertyAtoms.EmptyString;
		}

		/// <summary>
		/// Selects which body apply runs: 0 for the no-argument case and 1 for the two-argument
		/// case.
		/// </summary>
		public int closureid = 0;

		public ControlSetupBorderClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// An id outside the handled cases leaves both variables null, so apply returns null
			// without reaching the fallback below.
			Flowable retVal = null;
			Flowable result = null;
			switch (closureid)
			{
				case 1:
				result = DestructureArguments(args, env, globals);
				if(result != KStream.theEmptyStream)
				{
					// The frame from DestructureArguments is adjoined to the captured environment
					// so the body can look up the bound argument symbols.
					retVal = BuildBorderStyleAssignment(env.adjoin(result.getHead() as Frame), globals);
				}
				break;
				case 0:
				if(args == Compound.nil)
				{
					result = PairFrame.nil;
					retVal = EmptyResult(env.adjoin(result.getHead() as Frame), globals);
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				break;
			}
			// Mismatch fallback: the z1124441 sentinel, compared by reference, yields the empty
			// stream. Any other symbol is returned unchanged, and a non-symbol exp raises
			// OutOfTheLanguageException.
			if(result == KStream.theEmptyStream)
			{
				if(exp == Symbols.z1124441)
				{
					retVal = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					retVal = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retVal;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the same closureid but rebinds to the new environment. Passing null for
			// globals is harmless because the constructor does not store it.
			return new ControlSetupBorderClosure(closureid, env, null);
		}

	}
	[Serializable()]
	public class ControlSetupBorder
		: TypeConstructor
	{

		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ControlSetupBorder(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (! env.IsInitialized())
			{
				env.defineMethod(Symbols.z1124479, new ControlSetupBorderClosure(0, env, globals));
				env.defineMethod(Symbols.z1124515, new ControlSetupBorderClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Requires exactly three elements headed by AtBorderStyleName. For (AtBorderStyleName
			// x y), x is bound to m124448 and y to z1124863, while a two- or four-element list
			// fails.
			if(exp.Length() != 3 || !exp.car.equalp(FormPropertyAtoms.AtBorderStyleName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124448, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z1124863, exp.car));
				exp = exp.cdr;
				return cframe;
			}
		}

		public ControlSetupBorder(Environment e, Globals g)
			: base(Symbols.z1124443)
		{
			env = e;
			globals = g;
			type = Symbols.m125194;
			// Like the other constructors, this registers itself under m125194 in the given
			// environment as a side effect of construction.
			e.defineVariable(Symbols.m125194, this);
		}
	}
	[Serializable()]
	public class ClientSizeAltSetupClosure
		: ClosureAtom
	{

		/// <summary>
		/// destructure the argument list
		/// </summary>
		public Flowable DestructureArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124494, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124524, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BuildClientSizeAssignment(Environment env, Globals globals)
		{
			// Evaluated inside out: m124650 combines z1124651 applied to (MeName) and to
			// (ClientSizeName). m124540 is applied to the value of m124448, z1124649 combines the
			// two results, and m124648 receives the outcome as a one-element list. m124448 is not
			// among the bindings DestructureArguments adds, so it has to resolve from the
			// environment the closure was built with.
			return env.lookupVariable(Symbols.m124648).apply(env.lookupVariable(Symbols.z1124649).apply(env.lookupVariable(Symbols.m124650).apply(env.lookupVariable(Symbols.z1124651).apply(FormPropertyAtoms.CachedCompound10 != null ? FormPropertyAtoms.CachedCompound10 : (FormPropertyAtoms.CachedCompound10 = new Compound(FormPropertyAtoms.MeName,Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z1124651).apply(FormPropertyAtoms.CachedCompound9 != null ? FormPropertyAtoms.CachedCompound9 : (FormPropertyAtoms.CachedCompound9 = new Compound(FormPropertyAtoms.ClientSizeName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124448).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return FormPropertyAtoms.EmptyString;
		}

		public int closureid = 0;

		public ClientSizeAltSetupClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retVal = null;
			Flowable result = null;
			switch (closureid)
			{
				case 1:
				result = DestructureArguments(args, env, globals);
				if(result != KStream.theEmptyStream)
				{
					// The body runs only when the argument list had exactly two elements.
					retVal = BuildClientSizeAssignment(env.adjoin(result.getHead() as Frame), globals);
				}
				break;
				case 0:
				if(args == Compound.nil)
				{
					result = PairFrame.nil;
					// No-argument case: the empty PairFrame is adjoined, and the body returns the
					// shared empty-string atom without reading it.
					retVal = EmptyResult(env.adjoin(result.getHead() as Frame), globals);
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				break;
			}
			if(result == KStream.theEmptyStream)
			{
				if(exp == Symbols.z1124441)
				{
					retVal = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					retVal = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retVal;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new ClientSizeAltSetupClosure(closureid, env, null);
		}

	}
	[Serializable()]
	public class ClientSizeAltSetup
		: TypeConstructor
	{

		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ClientSizeAltSetup(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (! env.IsInitialized())
			{
				env.defineMethod(Symbols.z1124479, new ClientSizeAltSetupClosure(0, env, globals));
				env.defineMethod(Symbols.z1124515, new ClientSizeAltSetupClosure(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches the same three-element shape as ControlSetupBorder but requires
			// ClientSizeAltName as the head, binding the same two symbols.
			if(exp.Length() != 3 || !exp.car.equalp(FormPropertyAtoms.ClientSizeAltName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124448, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z1124863, exp.car));
				exp = exp.cdr;
				return cframe;
			}
		}

		public ClientSizeAltSetup(Environment e, Globals g)
			: base(Symbols.z1124443)
		{
			env = e;
			globals = g;
			type = Symbols.m125194;
			e.defineVariable(Symbols.m125194, this);
		}
	}
	[Serializable()]
	public class SetupValueClosure
		: ClosureAtom
	{

		/// <summary>
		/// Looks up the function bound to m124486 at call time and applies it to an empty argument
		/// list, so its result depends on whatever that symbol holds in the environment.
		/// </summary>
		public Flowable CallDefaultFunction(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m124486).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// destructure the argument list
		/// </summary>
		public Flowable DestructureArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m124494, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m124524, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable LookupValue(Environment env, Globals globals)
		{
			// Returns the value of z1124833 from the environment, not either of the two arguments
			// just bound.
			return env.lookupVariable(Symbols.z1124833);
		}

		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return FormPropertyAtoms.EmptyString;
		}

		public int closureid = 0;

		public SetupValueClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retVal = null;
			Flowable result = null;
			// This closure has three bodies. Id 2 and id 0 accept only an empty argument list, and
			// id 1 needs exactly two arguments.
			switch (closureid)
			{
				case 2:
				if(args == Compound.nil)
				{
					result = PairFrame.nil;
					retVal = CallDefaultFunction(env.adjoin(result.getHead() as Frame), globals);
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				break;
				case 1:
				result = DestructureArguments(args, env, globals);
				if(result != KStream.theEmptyStream)
				{
					retVal = LookupValue(env.adjoin(result.getHead() as Frame), globals);
				}
				break;
				case 0:
				if(args == Compound.nil)
				{
					result = PairFrame.nil;
					retVal = EmptyResult(env.adjoin(result.getHead() as Frame), globals);
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				break;
			}
			if(result == KStream.theEmptyStream)
			{
				if(exp == Symbols.z1124441)
				{
					retVal = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					retVal = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retVal;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy is bound to env with the same closureid, so it dispatches to the same body.
			return new SetupValueClosure(closureid, env, null);
		}

	}
}
