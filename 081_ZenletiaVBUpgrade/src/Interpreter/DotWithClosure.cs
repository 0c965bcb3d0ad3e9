/*
 * Defines pattern-matching type constructors and closures for an s-expression interpreter. Each
 * constructor's match turns an argument list into a frame of bindings, or into the empty stream
 * when the shape is wrong, and its execbody registers closure objects as methods on an
 * environment. Each closure's apply picks a branch by the integer closureid it was built with,
 * matches its arguments, and adjoins the resulting frame to the closure's environment. It then
 * evaluates a helper there, mostly by looking up an arrow value and applying it to a list built
 * from the bound symbols. On a failed match every apply falls back the same way: Callxoperator
 * gives the empty stream, any other symbol is returned unchanged, and anything else throws
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Interpreter
{
	/// <summary>
	/// Type constructor whose match accepts exactly one argument, binding it to SymbolX, and whose
	/// execbody registers a NullaryClosure with id 0 under ResTo.
	/// </summary>
	[System.Serializable()]
	public class BangWithConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{

		

		/// <summary>
		/// The constructor runs first, binding RIdentifier to the new instance in env; only then is
		/// the instance bound under functor. The result of that second defineVariable call is
		/// returned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.BangWithConstructor(env, globals));
		}

		/// <summary>
		/// Method registration is guarded by IsInitialized, so calling execbody again on an
		/// initialized environment leaves the ResTo method as it was.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.Interpreter.LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.NullaryClosure(0, env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matching = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition holds only for a list of exactly one element. An empty list fails the
			// first test, and a list like (a b) has a non-nil cdr. So (a) matches and binds
			// SymbolX to a, while () and (a b) do not.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding returns the extended frame, so the result must be reassigned; the
				// starting frame PairFrame.nil is not used on its own.
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return matching;
			}
			else
			{
				// The empty stream is the no-match signal that callers compare against by
				// reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Sets the inherited env, globals and type fields, then binds RIdentifier to this instance
		/// as a side effect on the environment it was given.
		/// </summary>
		public BangWithConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Zenletia.VBUpgrade.Interpreter.LispSymbols.BangWith)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier;
			e.defineVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier, this);
		}
	}

	/// <summary>
	/// Closure whose only handled id, 0, takes no arguments and applies the value bound to
	/// BangArrow to the two values bound to SymbolX and SymbolY.
	/// </summary>
	[System.Serializable()]
	public class BangClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the branch in apply. Constructors here create this closure with 0, and getcopy
		/// carries the id over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Builds the two-element list (X Y) by consing the value of SymbolX onto a one-element
		/// list holding the value of SymbolY. It applies the BangArrow value to that list, passing
		/// null as the expression argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBangArrow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.BangArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.SymbolX).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public BangClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// s stays null until a branch sets it. For an id no case handles, targetframeStream also
		/// stays null, so the fallback below is skipped and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetframeStream = null;
			switch (closureid)
			{
				case 0: 
					// The double negation means args is nil, so this branch matches only a call
					// with no arguments.
					if (!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// PairFrame.nil serves as the match result here, so an empty frame is
						// adjoined. ApplyBangArrow therefore sees the closure's own bindings,
						// including those a constructor match put there.
						s = ApplyBangArrow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					else
					{
						// Any argument makes the match fail, which routes the call into the
						// fallback below.
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Fallback when the match failed. The comparison is by reference against the shared
			// empty stream instance.
			if (targetframeStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Callxoperator is tested first, so it gives the empty stream even though a symbol
				// test comes next.
				if (exp == Zenletia.VBUpgrade.Interpreter.LispSymbols.Callxoperator)
				{
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol expression is returned as is; for example, a symbol passed as exp
					// comes back as the result.
					s = exp;
				}
				else
				{
					// Any other expression, including a null exp, is not a symbol and ends the
					// call with this exception.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return s;
		}
		
		/// <summary>
		/// Rebinds the closure to another environment while keeping its branch id. The globals
		/// argument is ignored by the constructor, so null is passed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new BangClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor for two-argument forms: match binds SymbolX and SymbolY, and execbody
	/// registers a BangClosure with id 0 under ResTo, which reads both bindings.
	/// </summary>
	[System.Serializable()]
	public class BangConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{

		

		/// <summary>
		/// Same order as the other Define methods: construction binds RIdentifier, then functor is
		/// bound to the instance and that result is returned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.BangConstructor(env, globals));
		}

		/// <summary>
		/// Because the ResTo closure is created with the environment passed here, its
		/// ApplyBangArrow later resolves SymbolX and SymbolY through that environment.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.Interpreter.LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.BangClosure(0, env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matching = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Unlike the one-argument constructors, this one checks the length directly; for (a b)
			// it binds SymbolX to a and SymbolY to b, while (a) or (a b c) fail.
			if (exp.Length() == 2)
			{
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// After the previous line exp points at the second cell, so its car is the second
				// argument.
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return matching;
			}
			else
			{
				// Wrong arity gives the empty stream, which callers treat as no match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The Bang symbol passed to the base class identifies this constructor; the body matches
		/// the other constructors in this file.
		/// </summary>
		public BangConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Zenletia.VBUpgrade.Interpreter.LispSymbols.Bang)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier;
			e.defineVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier, this);
		}
	}

	/// <summary>
	/// Closure whose id 0 branch takes no arguments and applies the ResArrow value to a one-element
	/// list holding the value bound to Expression.
	/// </summary>
	[System.Serializable()]
	public class JokerDotClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public int closureid = 0;
		
		/// <summary>
		/// The value of Expression is consed onto nil, giving a list like (e). A null exp is passed
		/// to the applied value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyResArrow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.ResArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public JokerDotClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Same control flow as BangClosure.apply, differing only in the helper it calls for the
		/// no-argument match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetframeStream = null;
			switch (closureid)
			{
				case 0: 
					if (!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s = ApplyResArrow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					else
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// When args is non-empty the empty stream is set above, so the result depends only on
			// exp: the empty stream, exp itself, or an exception.
			if (targetframeStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.Interpreter.LispSymbols.Callxoperator)
				{
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					s = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return s;
		}
		
		/// <summary>
		/// Keeps closureid so the copy takes the same branch in apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new JokerDotClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor whose match binds its single argument to Expression, the binding that
	/// JokerDotClosure's ResArrow helper reads.
	/// </summary>
	[System.Serializable()]
	public class JokerDotConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{

		

		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.JokerDotConstructor(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.Interpreter.LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.JokerDotClosure(0, env, globals));
			}
		}

		/// <summary>
		/// Accepts only one-element lists: (e) binds Expression to e, while () or (e f) return the
		/// empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matching = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return matching;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public JokerDotConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Zenletia.VBUpgrade.Interpreter.LispSymbols.JokerDot)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier;
			e.defineVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier, this);
		}
	}

	/// <summary>
	/// Closure with the same behavior as JokerDotClosure: id 0, no arguments, and ResArrow applied
	/// to the value bound to Expression.
	/// </summary>
	[System.Serializable()]
	public class WithJokerClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public int closureid = 0;
		
		/// <summary>
		/// Looks up ResArrow and Expression through the adjoined environment, so both must be
		/// reachable from the closure's environment or an enclosing one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyResArrow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.ResArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public WithJokerClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Only id 0 is handled; WithJokerConstructor creates the closure with that id.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetframeStream = null;
			switch (closureid)
			{
				case 0: 
					if (!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s = ApplyResArrow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					else
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if (targetframeStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.Interpreter.LispSymbols.Callxoperator)
				{
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					s = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return s;
		}
		
		/// <summary>
		/// The copy keeps the branch id and uses the supplied environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new WithJokerClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor pairing a one-argument match on Expression with a WithJokerClosure
	/// registered under ResTo.
	/// </summary>
	[System.Serializable()]
	public class WithJokerConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{

		

		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.WithJokerConstructor(env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Zenletia.VBUpgrade.Interpreter.LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.WithJokerClosure(0, env, globals));
			}
		}

		/// <summary>
		/// Same shape as the other single-argument matches: exactly one element, bound to
		/// Expression.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matching = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return matching;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public WithJokerConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Zenletia.VBUpgrade.Interpreter.LispSymbols.WithJoker)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier;
			e.defineVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier, this);
		}
	}

	/// <summary>
	/// Closure with three branches. Id 0 sets IsRefParam and id 1 sets IsOutParam, each from a
	/// single argument, while id 2 takes no arguments and applies DotWithArrow to the value bound
	/// to Field.
	/// </summary>
	[System.Serializable()]
	public class DotWithClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public int closureid = 0;
		
		/// <summary>
		/// Field is bound by DotWithConstructor.match; its value is wrapped in a one-element list
		/// for the DotWithArrow call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDotWithArrow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.DotWithArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.Field).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Match step for branch 1: a single argument is bound to Value, and any other arity
		/// returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOutParamValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matching = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return matching;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in the environment extended by the Value frame, so the lookup finds the matched
		/// argument. setVariable then assigns it to IsOutParam, which DotWithConstructor.execbody
		/// defines.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetOutParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.IsOutParam, env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.Value));
		}
		
		/// <summary>
		/// Match step for branch 0, the same test and binding as MatchOutParamValue, with a
		/// one-element list bound to Value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefParamValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matching = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return matching;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For (v), Value resolves to v in the adjoined frame and IsRefParam is set to v. The
		/// result of setVariable becomes the result of apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetRefParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.IsRefParam, env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.Value));
		}
		
		public DotWithClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Branch ids match the registration order in DotWithConstructor.execbody: 0 under
		/// SetIsRefParam, 1 under SetIsOutParam, 2 under ResTo.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetframeStream = null;
			switch (closureid)
			{
				case 2: 
					if (!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s = ApplyDotWithArrow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					else
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Here targetframeStream holds the match result itself, so a failed match leaves
				// the empty stream and the fallback below runs.
				case 1: 
					targetframeStream = MatchOutParamValue(args, env, globals);
					// getHead is called only on a successful match, after the empty stream has
					// been ruled out.
					if (targetframeStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						s = SetOutParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					break;
				// For example, args (v) binds Value to v and the setter runs, while () or (v w)
				// fall through to the fallback with the empty stream.
				case 0: 
					targetframeStream = MatchRefParamValue(args, env, globals);
					if (targetframeStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						s = SetRefParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					break;
			}
			// Shared by all three branches. For branches 0 and 1 it runs whenever the argument
			// count is not exactly one.
			if (targetframeStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.Interpreter.LispSymbols.Callxoperator)
				{
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					s = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return s;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DotWithClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Type constructor that binds its single argument to Field and prepares ref and out parameter
	/// flags on its environment.
	/// </summary>
	[System.Serializable()]
	public class DotWithConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{

		

		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.DotWithConstructor(env, globals));
		}

		/// <summary>
		/// The three closures share the environment they are built with, so the setters and the
		/// DotWithArrow call act on the flags and Field binding in that environment.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				// Registered only once per environment, unlike the flag definitions below.
				env.defineMethod(Zenletia.VBUpgrade.Interpreter.LispSymbols.SetIsRefParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.DotWithClosure(0, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.Interpreter.LispSymbols.SetIsOutParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.DotWithClosure(1, env, globals));
				env.defineMethod(Zenletia.VBUpgrade.Interpreter.LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.VBUpgrade.Interpreter.DotWithClosure(2, env, globals));
			}
			
			// These definitions sit outside the IsInitialized guard, so each execbody call defines
			// both flags as FALSE again.
			env.defineVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.IsRefParam, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.IsOutParam, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}

		/// <summary>
		/// Accepts a one-element list like (f) and binds Field to f; any other length returns the
		/// empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matching = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				matching = matching.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Interpreter.LispSymbols.Field, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return matching;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotWith is the symbol given to the base class; the rest matches the other constructors
		/// in this file.
		/// </summary>
		public DotWithConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Zenletia.VBUpgrade.Interpreter.LispSymbols.DotWith)
		{
			env = e;
			globals = g;
			type = Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier;
			e.defineVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.RIdentifier, this);
		}
	}

	/// <summary>
	/// Closure with two no-argument branches: id 1 applies the SpcArrow value to the value bound to
	/// Param, and id 0 returns ListCache.z133079.
	/// </summary>
	[System.Serializable()]
	public class SpcClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public int closureid = 0;
		
		/// <summary>
		/// Uses crossAppend rather than crossCons, so the value of Param is appended to nil instead
		/// of being wrapped as a single element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySpcArrow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.SpcArrow).apply(env.lookupVariable(Zenletia.VBUpgrade.Interpreter.LispSymbols.Param).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Both parameters are unused; the result is the same ListCache.z133079 value on every
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetCachedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ListCache.z133079;
		}
		
		public SpcClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each branch matches only an empty argument list; any argument routes the call to the
		/// fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetframeStream = null;
			// An id other than 0 or 1 reaches no case, leaves both locals null, and makes apply
			// return null.
			switch (closureid)
			{
				case 1: 
					if (!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s = ApplySpcArrow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					else
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// The empty frame is still adjoined before GetCachedList runs, even though that
				// helper reads nothing from the environment.
				case 0: 
					if (!(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s = GetCachedList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) targetframeStream.getHead()), globals);
					}
					else
					{
						targetframeStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Same fallback as the other closures: the empty stream for Callxoperator, exp for
			// other symbols, otherwise an exception.
			if (targetframeStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Zenletia.VBUpgrade.Interpreter.LispSymbols.Callxoperator)
				{
					s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					s = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return s;
		}
		
		/// <summary>
		/// Copies keep closureid, so a copy returns the cached list or calls SpcArrow exactly as
		/// the original does.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpcClosure(closureid, env, null);
		}
	}
}
