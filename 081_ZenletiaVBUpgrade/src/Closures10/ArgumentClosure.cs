/*
 * Defines two closure atom types whose apply method chooses a branch by a numeric closure id, 0 to
 * 3, fixed at construction. For each id, apply first checks that the argument list holds exactly
 * one element. If it does, apply builds a frame binding XSymbol to that element, adjoins the frame
 * to the closure's environment, looks up the operator bound to ConstructorKeyword there, and
 * applies it to a one-element list naming a type atom. Those lists are built lazily and cached in
 * static ReservedCompound fields of TypeNameAtoms, shared between ids and between both classes.
 * When the argument list has any other shape, apply returns the empty stream for
 * CallXOperatorSymbol, returns exp unchanged when it is a symbol, and otherwise throws
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Closure whose behavior is chosen by closureid. Id 3 applies the constructor operator to the
	/// cached SystemDrawingImageName list in ReservedCompound66, and ids 0 to 2 apply it to the
	/// cached SystemDrawingFontName list in ReservedCompound67. It is marked Serializable, so the
	/// public closureid field is part of a serialized instance's state.
	/// </summary>
	[Serializable]
	public class ArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns a Frame binding XSymbol to the sole element of exp when exp is a one-element
		/// list. Otherwise it returns KStream.theEmptyStream, a sentinel that apply checks by
		/// reference. Example: (a) gives a frame holding XSymbol → a, while nil and (a b) both give
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both tests use reference equality against the shared Compound.nil instance: a list
			// that is not nil and whose tail is nil has exactly one element. The &&
			// short-circuits, so cdr is read only after exp is known not to be nil.
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Starts from the empty PairFrame.nil and keeps the frame that addBinding returns.
				// The car is cast to Flowable, so a first element that is not a Flowable raises
				// InvalidCastException here.
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				// Any other shape, nil or two or more elements, yields the empty-stream sentinel.
				// apply then skips the operator call and takes its fallback path.
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// Resolves the operator bound to ConstructorKeyword in env. apply passes env with the new
		/// one-binding frame adjoined. The operator is applied to a cached one-element list holding
		/// SystemDrawingImageName. The list passed to the operator is that cached constant, not the
		/// caller's argument; exp is passed as null and globals is forwarded unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The lookup result is cast to Flowable so that its apply can be called; a value of
			// any other type makes the cast throw before the call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			// Lazy cache: the first call finds ReservedCompound66 null, builds the list and stores
			// it. Every later call reuses that same Compound instance instead of allocating a new
			// one.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound66)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound66);
			}
			else
			{
				// Builds a one-element list with the type atom as car and Compound.nil as cdr, the
				// same shape the BuildFrameForId methods accept.
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.SystemDrawingImageName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound66 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			// The operator's result is returned as is, and apply stores it as its own result for
			// this id.
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// Same one-element check and XSymbol binding as BuildFrameForId3; only the ApplyCachedArgs
		/// step that apply runs next differs by id.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// Same flow as ApplyCachedArgs3, but it uses the SystemDrawingFontName list cached in
		/// ReservedCompound67. That static field is also read and filled by ApplyCachedArgs1 and
		/// ApplyCachedArgs0 here and by three ReceiverClosure methods, so whichever runs first
		/// creates the one shared instance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound67)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound67);
			}
			else
			{
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.SystemDrawingFontName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound67 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// Frame builder for id 1. A single-element argument list gives a frame; any other shape
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// Same body as ApplyCachedArgs2, sharing ReservedCompound67. Any change to how one of them
		/// builds the list must be matched in every method that fills the same field, or the first
		/// caller decides its contents for all.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			// If another method already filled ReservedCompound67, that list is used here as is.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound67)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound67);
			}
			else
			{
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.SystemDrawingFontName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound67 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// Frame builder for id 0, with the same one-element rule as the other ids.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// In this class, id 0 also uses the font-name list. Compare ReceiverClosure, where id 0
		/// uses ReservedCompound68 instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound67)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound67);
			}
			else
			{
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.SystemDrawingFontName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound67 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// cid selects the branch in apply and is matched against 0 to 3. env is handed to the base
		/// ClosureAtom, and the constructor body does not keep globals.
		/// </summary>
		public ArgumentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Public and mutable, so changing it after construction changes which branch apply takes.
		/// getcopy carries it into copies.
		/// </summary>
		public int closureid;

		/// <summary>
		/// Runs the branch for closureid: it builds the frame and, if the frame is not the empty
		/// sentinel, adjoins its head to the closure's env and calls the matching ApplyCachedArgs.
		/// The env used is the member reached through ClosureAtom, since apply has no env
		/// parameter. Example: closureid 2 with args (v) binds XSymbol to v and returns the
		/// operator's result on the font-name list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both start null. An id outside 0 to 3 matches no case, so bindings stays null, the
			// sentinel test below is false and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			// Each case pairs BuildFrameForIdN with ApplyCachedArgsN of the same number. The
			// numbers must stay aligned when adding an id.
			switch (closureid)
			{
				case 3:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					// The sentinel is compared by reference, so only the exact
					// KStream.theEmptyStream instance counts as a failed match.
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// getHead is taken on the built frame and cast to Frame for adjoin. The
						// resulting environment is the one ApplyCachedArgs3 searches for the
						// operator.
						result = ApplyCachedArgs3(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
				case 2:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyCachedArgs2(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
				case 1:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyCachedArgs1(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
				case 0:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyCachedArgs0(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
			}
			// Fallback when args was not a one-element list; from here the result depends only on
			// exp.
			if (((object) bindings) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Reference check against the registry symbol: when exp is CallXOperatorSymbol,
				// the mismatch is reported as the empty stream rather than as an exception.
				if (((object) exp) == ((object) SymbolRegistry.CallXOperatorSymbol))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is returned unchanged; for example, args nil with exp the
					// symbol foo gives foo.
					if ((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any exp that is neither the registry symbol nor a SymbolAtom raises
						// OutOfTheLanguageException carrying exp.
						throw ((Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException) new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			// After a matched branch, this holds the operator's result; after the fallback, it
			// holds the empty stream or exp.
			return (result);
		}

		/// <summary>
		/// Builds a new closure with the same closureid over the given env. globals is passed as
		/// null, which the constructor body does not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (new Zenletia.VBUpgrade.Closures10.ArgumentClosure(this.closureid, env, null));
		}
	
	}

	/// <summary>
	/// Same dispatch scheme as ArgumentClosure. Ids 1 to 3 apply the operator to the shared
	/// ReservedCompound67 font-name list, and id 0 applies it to the VbErrObjectName list cached in
	/// ReservedCompound68.
	/// </summary>
	[Serializable]
	public class ReceiverClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Same one-element check and XSymbol binding as in ArgumentClosure: (a) yields a frame,
		/// while nil or (a b) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// Unlike ArgumentClosure's id 3, this one uses the font-name list in ReservedCompound67,
		/// not the image-name list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			// This shares ReservedCompound67 with ArgumentClosure, so the list object may already
			// have been built by that class.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound67)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound67);
			}
			else
			{
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.SystemDrawingFontName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound67 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// Frame builder for id 2, identical to the others in this class.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// Resolves ConstructorKeyword in the adjoined env and applies it to the shared font-name
		/// list, with a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound67)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound67);
			}
			else
			{
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.SystemDrawingFontName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound67 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// Frame builder for id 1, with the same one-element rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// Same flow as ApplyCachedArgs2 and ApplyCachedArgs3 in this class: ids 1 to 3 here all
		/// reach the same cached list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound67)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound67);
			}
			else
			{
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.SystemDrawingFontName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound67 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// Frame builder for id 0; its frame feeds the only branch here that uses a different
		/// cached list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForId0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame returned = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((((object)exp) != ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				returned = returned.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car))));
				return returned;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		
		}

		/// <summary>
		/// The one method in this class that uses ReservedCompound68 and VbErrObjectName. The
		/// operator lookup by ConstructorKeyword and the null exp are the same as in the other ids.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operator_ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(((Zenletia.Kablok.Runtime.evaluator.environments.VariableRef) (SymbolRegistry.ConstructorKeyword)))));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lastrands;
			// Same lazy fill as the other caches: the field is null on first use, and after that
			// the stored list is reused.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (TypeNameAtoms.ReservedCompound68)) != null)
			{
				lastrands = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) TypeNameAtoms.ReservedCompound68);
			}
			else
			{
				// One-element list of VbErrObjectName ending in Compound.nil, stored so that later
				// id 0 calls reuse it.
				lastrands = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (TypeNameAtoms.VbErrObjectName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				TypeNameAtoms.ReservedCompound68 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands);
			}
		
			return (operator_.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) lastrands), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
		}

		/// <summary>
		/// As in ArgumentClosure, cid picks the apply branch, env goes to the base ClosureAtom, and
		/// globals is not kept.
		/// </summary>
		public ReceiverClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Branch selector for apply. It is public and mutable, and getcopy copies it.
		/// </summary>
		public int closureid;

		/// <summary>
		/// Same control flow as ArgumentClosure.apply. Only the cached list each id passes to the
		/// operator differs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An id outside 0 to 3 leaves bindings null, which skips both the operator call and
			// the fallback, so null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					// The built frame is checked by reference against the empty-stream sentinel
					// before it is adjoined.
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyCachedArgs3(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
				case 2:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyCachedArgs2(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
				case 1:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyCachedArgs1(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
				case 0:
					bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (BuildFrameForId0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals))));
					if (((object) bindings) != ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Id 0 reaches the VbErrObjectName list through ApplyCachedArgs0.
						result = ApplyCachedArgs0(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())))), ((Zenletia.Kablok.Runtime.evaluator.Globals) globals));
					}
					break;
			}
			// Fallback for an argument list that is not exactly one element, chosen by exp alone.
			if (((object) bindings) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// CallXOperatorSymbol, matched by reference, maps the mismatch to the empty
				// stream.
				if (((object) exp) == ((object) SymbolRegistry.CallXOperatorSymbol))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other SymbolAtom is passed back unchanged as the result.
					if ((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Every remaining exp ends evaluation with OutOfTheLanguageException
						// carrying that exp.
						throw ((Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException) new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			// This is the operator's result, the empty stream, exp, or null for an unmatched id.
			return (result);
		}

		/// <summary>
		/// Copies keep closureid but take the new env; passing null for globals matches what the
		/// constructor keeps.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (new Zenletia.VBUpgrade.Closures10.ReceiverClosure(this.closureid, env, null));
		}
	
	}
}
