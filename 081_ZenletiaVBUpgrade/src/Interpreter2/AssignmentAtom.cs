/*
 * Defines five pairs of runtime types for the Kablok evaluator. In each pair, a TypeConstructor
 * installs methods into an object's environment, and a ClosureAtom uses its closureid to pick
 * which method body runs. Define binds a constructor under a functor. The constructor's match
 * accepts only an empty argument list, and its execbody registers atoms under ResultToSymbol and,
 * for the assignment and flag types, under SetIsNullableSymbol. Every atom's apply matches its
 * arguments into a frame, runs the body in the closure environment extended with that frame, and
 * on a failed match falls back to a shared rule keyed on exp. The assignment and flag types share
 * an IsNullableSymbol variable: their setter writes it, and the flag type's result method passes
 * it on.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using System;

namespace Zenletia.VBUpgrade.Interpreter2
{
	/// <summary>
	/// Closure whose only body (id 0) takes no arguments and forwards to the ObjectTypeSetter found
	/// in its environment.
	/// </summary>
	[Serializable()]
	public class ForceAtom : ClosureAtom
	{
		/// <summary>
		/// Looks the setter up at call time, so it uses whatever ObjectTypeSetter is bound in the
		/// adjoined environment when apply runs, and calls it with an empty argument list and a
		/// null exp.
		/// </summary>
		public Flowable Force(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.ObjectTypeSetter).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Selects the body in apply; an id with no matching case leaves both cargs and value null,
		/// so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment (through the base class) and
		/// the id are kept.
		/// </summary>
		public ForceAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matching an empty args list yields the empty PairFrame; anything else yields
		/// theEmptyStream, which marks a failed match for the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
			Flowable cargs = null;
			switch (closureid)
			{
				case 0:
					{
						if (args == Compound.nil)
						{
							cargs = PairFrame.nil;
							// The empty frame adds no bindings, so Force runs in the closure
							// environment extended only by an empty frame head.
							value = Force(env.adjoin(cargs.getHead()), globals);
						}
						else
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
			}
			// Shared failure rule: CallXOperatorSymbol gets theEmptyStream back, any other symbol
			// is returned unchanged as the result, and any non-symbol exp throws. For example,
			// calling with args (a) and a symbol exp s returns s.
			if (cargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			    if (exp == SymbolTable2.CallXOperatorSymbol)
                {
			        value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    else
                {
			        if (exp is SymbolAtom)
                    {
                        value = exp;
                    }
			        else
			        {
			            // A null exp also reaches this throw, since null is not a SymbolAtom.
			            throw new OutOfTheLanguageException(exp);
			        }
			    }
			}
			return value;
		}
		/// <summary>
		/// Rebinds the same body to another environment; passing null for globals loses nothing
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ForceAtom(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Creates objects whose ResultToSymbol method is a ForceAtom and whose base type symbol is
	/// ObjectTypeSymbol.
	/// </summary>
	[Serializable()]
	public class ForceConstructor : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ForceConstructor(env, globals));
		}
		
		/// <summary>
		/// The IsInitialized check keeps the method from being registered again on an environment
		/// that has already been set up.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (env.IsInitialized() == false)
			{
				env.defineMethod(SymbolTable2.ResultToSymbol, new ForceAtom(0, env, globals));
			}
		}
		
		/// <summary>
		/// Accepts only the empty argument list: nil gives an empty frame to bind, and any other
		/// list gives theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The constructor both records its environment and binds RTypeSymbol in it to itself, so
		/// constructing registers the type as a side effect.
		/// </summary>
		public ForceConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(SymbolTable2.ObjectTypeSymbol)
		{
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
	/// <summary>
	/// Same shape as ForceAtom, but its body forwards to the AnySetter bound in its environment.
	/// </summary>
	[Serializable()]
	public class ThunkAtom : ClosureAtom
	{
		public Flowable Force(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.AnySetter).apply(Compound.nil, null, globals);
		}
		public int closureid = 0;
		public ThunkAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Only id 0 exists. An empty args list runs Force, and any other list falls to the shared
		/// rule below, where a non-symbol exp throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
			Flowable cargs = null;
			switch (closureid)
			{
				case 0:
					{
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							value = Force(env.adjoin(cargs.getHead()), globals);
						}
						else
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
			}
			if (cargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			    if (exp == SymbolTable2.CallXOperatorSymbol)
                {
			        value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    else
                {
			        if (exp is SymbolAtom)
                    {
                        value = exp;
                    }
			        else
			        {
			            throw new OutOfTheLanguageException(exp);
			        }
			    }
			}
			return value;
		}
		/// <summary>
		/// Copies keep the id and take the new environment; globals is not needed by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ThunkAtom(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Creates objects whose ResultToSymbol method is a ThunkAtom, with AnySymbol as the base type
	/// symbol.
	/// </summary>
	[Serializable()]
	public class ThunkConstructor : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ThunkConstructor(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (env.IsInitialized() == false)
			{
				env.defineMethod(SymbolTable2.ResultToSymbol, new ThunkAtom(0, env, globals));
			}
		}
		
		/// <summary>
		/// Only a nil exp matches, giving an empty frame; anything else reports failure with
		/// theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds RTypeSymbol in e to this constructor during construction.
		/// </summary>
		public ThunkConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(SymbolTable2.AnySymbol)
		{
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
	/// <summary>
	/// Same shape as ForceAtom, but its body forwards to the VariantSetter bound in its
	/// environment.
	/// </summary>
	[Serializable()]
	public class PromiseAtom : ClosureAtom
	{
		public Flowable Force(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.VariantSetter).apply(Compound.nil, null, globals);
		}
		public int closureid = 0;
		public PromiseAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// With id 0 and an empty args list, VariantSetter is applied to an empty list. Otherwise
		/// the shared fallback on exp decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
			Flowable cargs = null;
			switch (closureid)
			{
				case 0:
					{
						if (args == Compound.nil)
						{
							cargs = PairFrame.nil;
							value = Force(env.adjoin(cargs.getHead()), globals);
						}
						else
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
			}
			if (cargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			    if (exp == SymbolTable2.CallXOperatorSymbol)
                {
			        value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    else
                {
			        if (exp is SymbolAtom)
                    {
                        value = exp;
                    }
			        else
			        {
			            throw new OutOfTheLanguageException(exp);
			        }
			    }
			}
			return value;
		}
		/// <summary>
		/// Copies keep the id; globals is passed as null because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PromiseAtom(closureid, env, null);
		}
	}
	/// <summary>
	/// Creates objects whose ResultToSymbol method is a PromiseAtom, with VariantSymbol as the base
	/// type symbol.
	/// </summary>
	[Serializable()]
	public class PromiseConstructor : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PromiseConstructor(env, globals));
		}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (env.IsInitialized() == false)
			{
				env.defineMethod(SymbolTable2.ResultToSymbol, new PromiseAtom(0, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds RTypeSymbol in e to this constructor during construction.
		/// </summary>
		public PromiseConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(SymbolTable2.VariantSymbol)
		{
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
	/// <summary>
	/// Closure with two bodies: id 0 stores its single argument into IsNullableSymbol, and id 1
	/// takes no arguments and calls DateSetter with a one-element list holding TRUE.
	/// </summary>
	[Serializable()]
	public class AssignmentAtom : ClosureAtom
	{
		/// <summary>
		/// The argument list passed to DateSetter is built once and kept in
		/// SharedConstants.NullCompound, so later calls through any AssignmentAtom pass that same
		/// Compound object.
		/// </summary>
		public Flowable Invoke(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable setter = env.lookupVariable(SymbolTable2.DateSetter);
			Compound trueList;
			// On the first call NullCompound is null, so the (TRUE) list is built and cached;
			// afterwards the cached object is returned, whatever the global now holds.
			if (SharedConstants.NullCompound != null)
			{
				trueList = SharedConstants.NullCompound;
			}
			else
			{
				trueList = new Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Compound.nil);
				SharedConstants.NullCompound = trueList;
			}
			return setter.apply(trueList, null, globals);
		}
		/// <summary>
		/// Matches exactly one argument. For (x), it returns a frame binding ValueSymbol to x; for
		/// () or (x y), it returns theEmptyStream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueSymbol, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reads ValueSymbol from the adjoined frame and writes it to IsNullableSymbol through
		/// setVariable, so the write updates an existing binding; execbody creates that binding.
		/// </summary>
		public Flowable AssignValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
		public int closureid = 0;
		public AssignmentAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case produces cargs, a frame or theEmptyStream, before the shared fallback runs.
		/// For example, id 0 with args (v) sets IsNullableSymbol to v and returns setVariable's
		/// result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
			Flowable cargs = null;
			switch (closureid)
			{
				case 0:
					{
						cargs = this.BindFirstArgument(args, env, globals);
						if (cargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							// The adjoined frame is what makes ValueSymbol visible to AssignValue.
							value = AssignValue(env.adjoin(cargs.getHead()), globals);
						}
						break;
					}
				// Same no-argument path as the single-body atoms, but it calls Invoke.
				case 1:
					{
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							value = Invoke(env.adjoin(cargs.getHead()), globals);
						}
						else
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
			}
			// Reached for either id when the argument count does not match. For example, id 0
			// called with () and exp CallXOperatorSymbol returns theEmptyStream.
			if (cargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			    if (exp == SymbolTable2.CallXOperatorSymbol)
                {
			        value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    else
                {
			        if (exp is SymbolAtom)
                    {
                        value = exp;
                    }
			        else
			        {
			            throw new OutOfTheLanguageException(exp);
			        }
			    }
			}
			return value;
		}
		/// <summary>
		/// Copies keep the id, so a copied setter stays a setter and a copied result method stays a
		/// result method.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AssignmentAtom(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Creates objects that carry an IsNullableSymbol variable starting at TRUE, with a setter
	/// method and a result method built from AssignmentAtom.
	/// </summary>
	[Serializable()]
	public class AssignmentConstructor : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new AssignmentConstructor(env, globals));
		}
		
		/// <summary>
		/// The setter is registered under SetIsNullableSymbol (id 0) and the result method under
		/// ResultToSymbol (id 1). Both are added only once per environment.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (env.IsInitialized() == false)
			{
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, new AssignmentAtom(0, env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, new AssignmentAtom(1, env, globals));
			}
			// This sits outside the initialization check, so every execbody call defines
			// IsNullableSymbol as TRUE again, resetting any value written by the setter.
			env.defineVariable(SymbolTable2.IsNullableSymbol, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		
		/// <summary>
		/// Construction takes no arguments: only a nil exp matches.
		/// </summary>
		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The base type symbol is DateCheckSymbol; RTypeSymbol in e is bound to this constructor.
		/// </summary>
		public AssignmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(SymbolTable2.DateCheckSymbol)
		{
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
	/// <summary>
	/// Closure with two bodies: id 0 stores its single argument into IsNullableSymbol, and id 1
	/// passes the current IsNullableSymbol value to DateSetter.
	/// </summary>
	[Serializable()]
	public class FlagAtom : ClosureAtom
	{
		/// <summary>
		/// The argument list is built fresh on each call by crossCons of the current
		/// IsNullableSymbol value onto the empty list, so the setter sees the latest stored value.
		/// </summary>
		public Flowable InvokeWithNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.DateSetter).apply(env.lookupVariable(SymbolTable2.IsNullableSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Matches exactly one argument and binds it to ValueSymbol; any other length returns
		/// theEmptyStream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueSymbol, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Overwrites the existing IsNullableSymbol binding with the bound argument, which
		/// InvokeWithNil then reads.
		/// </summary>
		public Flowable AssignValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.setVariable(SymbolTable2.IsNullableSymbol, env.lookupVariable(SymbolTable2.ValueSymbol));
		}
		public int closureid = 0;
		public FlagAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatch on closureid: id 0 needs one argument, and id 1 needs none. A mismatch in
		/// either case falls to the exp rule below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
			Flowable cargs = null;
			switch (closureid)
			{
				case 0:
					{
						cargs = BindFirstArgument(args, env, globals);
						if (cargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							value = AssignValue(env.adjoin(cargs.getHead()), globals);
						}
						break;
					}
				case 1:
					{
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							value = InvokeWithNil(env.adjoin(cargs.getHead()), globals);
						}
						else
						{
							cargs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
			}
			// A non-symbol exp throws OutOfTheLanguageException. Otherwise the symbol, or
			// theEmptyStream for CallXOperatorSymbol, becomes the result.
			if (cargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			    if (exp == SymbolTable2.CallXOperatorSymbol)
                {
			        value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			    }
			    else
                {
			        if (exp is SymbolAtom)
                    {
                        value = exp;
                    }
			        else
			        {
			            throw new OutOfTheLanguageException(exp);
			        }
			    }
			}
			return value;
		}
		/// <summary>
		/// Keeps the closure id and takes the new environment; globals is not stored.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new FlagAtom(closureid, env, null);
		}
	}
	/// <summary>
	/// Creates objects with the same methods as the assignment type, but IsNullableSymbol starts at
	/// FALSE and the base type symbol is DateSymbol.
	/// </summary>
	[Serializable()]
	public class FlagConstructor : TypeConstructor
	{
		
		public static Flowable Define(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FlagConstructor(env, globals));
		}
		
		/// <summary>
		/// The methods are registered once per environment, but IsNullableSymbol is defined as
		/// FALSE on every call, resetting any earlier assignment.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (env.IsInitialized() == false)
			{
				env.defineMethod(SymbolTable2.SetIsNullableSymbol, new FlagAtom(0, env, globals));
				env.defineMethod(SymbolTable2.ResultToSymbol, new FlagAtom(1, env, globals));
			}
			env.defineVariable(SymbolTable2.IsNullableSymbol, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Only the empty argument list matches, giving an empty frame.
		/// </summary>
		public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds RTypeSymbol in e to this constructor as part of construction.
		/// </summary>
		public FlagConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base(SymbolTable2.DateSymbol)
		{
			env = e;
			globals = g;
			type = SymbolTable2.RTypeSymbol;
			e.defineVariable(SymbolTable2.RTypeSymbol, this);
		}
	}
}
