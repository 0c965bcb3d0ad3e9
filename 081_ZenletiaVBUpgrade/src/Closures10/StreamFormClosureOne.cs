/*
 * Defines two serializable closure atoms, each of which picks one of four behaviours from the
 * integer id it is built with. When applied, a closure first checks that its argument list holds
 * exactly one element and binds that element to SymbolRegistry.XSymbol in a fresh frame. If the
 * check passes, it adjoins that frame to its environment, looks up
 * SymbolRegistry.ConstructorKeyword there, and applies the result to a one-element list holding a
 * TypeNameAtoms atom chosen by the id. Those lists are built once and kept in static TypeNameAtoms
 * fields, so all instances and calls share them. If the check fails, the exp argument decides the
 * outcome: the empty stream, exp itself, or an exception.
 */
namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Serializable, so closureid travels with the object together with whatever state the
	/// ClosureAtom base keeps.
	/// </summary>
	[System.Serializable()]
	public class StreamFormClosureOne : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Head check for id 3. It succeeds only for an argument list with exactly one element. For
		/// example, (a) gives a frame binding XSymbol to a, while () or (a b) give
		/// KStream.theEmptyStream, which apply treats as no match. env and globals are not read
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from the empty PairFrame means the returned frame holds only the single new
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			// exp == nil catches the empty list, and a non-nil cdr means a second element exists.
			// The short-circuit || reads exp.cdr only when exp is not nil.
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				// The element is cast to Flowable, so an argument that is not a Flowable throws
				// InvalidCastException here instead of producing a no-match result.
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// The frame itself is returned as the Flowable. apply tells success from failure
				// only by comparing this value with theEmptyStream.
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 3. It runs in the environment that apply has already extended with the X
		/// frame, applies the ConstructorKeyword value to the cached (MsgBoxResultName) list, and
		/// returns that call's result unchanged as apply's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The lookup uses the environment passed in, which is the captured environment with
			// the X frame adjoined.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// Lazy cache: the first call builds the list and stores it in ReservedCompound54.
			// Later calls from any instance of either closure reuse that same Compound object.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound54;
			if ((p_obj!=null))
			{
			}
			else
			{
				// Builds the one-element list (MsgBoxResultName) by pairing the atom with
				// Compound.nil.
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.MsgBoxResultName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound54 = p_obj;
			}
			// The second argument is null, so the applied value receives no exp, only the list and
			// globals.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal34a = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal34a;
		}

		/// <summary>
		/// Head check for id 2. It is identical to BindHead3: one element binds XSymbol, and
		/// anything else yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 2. It works like ApplyTail3 but applies ConstructorKeyword to (ImeModeName),
		/// which is cached in ReservedCompound55.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// Same lazy caching as the other tails: the list is built only while
			// ReservedCompound55 is still null.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound55;
			if ((p_obj!=null))
			{
			}
			else
			{
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.ImeModeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound55 = p_obj;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal34a = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal34a;
		}

		/// <summary>
		/// Head check for id 1, with the same one-element rule as the other BindHead methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 1. It applies ConstructorKeyword to (FirstWeekOfYearName), which is cached
		/// in ReservedCompound56.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound56;
			if ((p_obj!=null))
			{
			}
			else
			{
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.FirstWeekOfYearName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound56 = p_obj;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal34a = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal34a;
		}

		/// <summary>
		/// Head check for id 0, with the same one-element rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 0. It applies ConstructorKeyword to (FileAttributeName), which is cached in
		/// ReservedCompound57.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound57;
			if ((p_obj!=null))
			{
			}
			else
			{
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.FileAttributeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound57 = p_obj;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal34a = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal34a;
		}
		
		/// <summary>
		/// Selects the BindHead/ApplyTail pair that apply runs. Only the values 0 to 3 have a case.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// Only env reaches the base, and only cid is stored. The globals argument is not kept,
		/// which is why getcopy can pass null.
		/// </summary>
		public StreamFormClosureOne(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Runs the head check for this id. On a match, it adjoins the returned frame's head to env
		/// and evaluates the matching tail. On no match, it falls back on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond=null;
			// An id outside 0 to 3 matches no case, so cond and result stay null. apply then skips
			// the fallback and returns null.
			switch(closureid)
			{
				case 3:{
					cond = BindHead3(args, env, globals);
					// A match is any value other than theEmptyStream. getHead on it is cast to
					// Frame before env.adjoin, so the tail sees XSymbol bound.
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
				case 2:{
					cond = BindHead2(args, env, globals);
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
				case 1:{
					cond = BindHead1(args, env, globals);
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
				case 0:{
					cond = BindHead0(args, env, globals);
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
			}
			// Reached only when the head check failed, meaning the argument list was empty or had
			// two or more elements.
			if((cond==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// If exp equals CallXOperatorSymbol, the result is the empty stream. Any other
				// SymbolAtom is returned as is. For example, args () with a symbol s gives s,
				// while a non-symbol exp throws OutOfTheLanguageException.
				if((exp==SymbolRegistry.CallXOperatorSymbol))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Rebinds the closure to another environment while keeping the same id, so the copy runs
		/// the same case against the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamFormClosureOne(this.closureid, env, null);
		}
	}


	/// <summary>
	/// Same dispatch, head check and fallback as StreamFormClosureOne. Only the cached lists
	/// differ: ids 3, 2, 1 and 0 use FirstDayOfWeekName, DateFormatName, CompareMethodName and
	/// CallTypeName, stored in ReservedCompound58 to 61.
	/// </summary>
	[System.Serializable()]
	public class StreamFormClosureTwo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Head check for id 3. It succeeds only for a list with exactly one element, which it
		/// binds to XSymbol. An empty or longer list returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			// The nil test must come first so that exp.cdr is read only on a non-empty list.
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 3. It applies the ConstructorKeyword value found in the extended environment
		/// to the cached (FirstDayOfWeekName) list, passing null as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			// Built on first use and then shared through ReservedCompound58 by every later call.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound58;
			if ((p_obj!=null))
			{
			}
			else
			{
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.FirstDayOfWeekName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound58 = p_obj;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal34a = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal34a;
		}

		/// <summary>
		/// Head check for id 2, with the same one-element rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 2. It applies ConstructorKeyword to (DateFormatName), which is cached in
		/// ReservedCompound59.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound59;
			if ((p_obj!=null))
			{
			}
			else
			{
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.DateFormatName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound59 = p_obj;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal3eb = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal3eb;
		}

		/// <summary>
		/// Head check for id 1, with the same one-element rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 1. It applies ConstructorKeyword to (CompareMethodName), which is cached in
		/// ReservedCompound60.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound60;
			if ((p_obj!=null))
			{
			}
			else
			{
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.CompareMethodName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound60 = p_obj;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal3eb = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal3eb;
		}

		/// <summary>
		/// Head check for id 0, with the same one-element rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			if ((( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || (( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))) 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return newFrame;
			}
		}

		/// <summary>
		/// Body for id 0. It applies ConstructorKeyword to (CallTypeName), which is cached in
		/// ReservedCompound61.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTail0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fque= env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p_obj =TypeNameAtoms.ReservedCompound61;
			if ((p_obj!=null))
			{
			}
			else
			{
				p_obj = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)TypeNameAtoms.CallTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				TypeNameAtoms.ReservedCompound61 = p_obj;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal3eb = fque.apply(p_obj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			return retVal3eb;
		}
		
		/// <summary>
		/// Chooses the case in apply. Values outside 0 to 3 make apply return null.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// Stores cid and hands env to the base. globals is accepted but not stored.
		/// </summary>
		public StreamFormClosureTwo(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Mirrors StreamFormClosureOne.apply: head check, then the tail in the adjoined
		/// environment, or the exp fallback when the check fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond=null;
			// An unmatched id leaves cond null, so the fallback below is skipped and null is
			// returned.
			switch(closureid)
			{
				case 3:{
					cond = BindHead3(args, env, globals);
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
				case 2:{
					cond = BindHead2(args, env, globals);
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
				case 1:{
					cond = BindHead1(args, env, globals);
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
				case 0:{
					cond = BindHead0(args, env, globals);
					if((cond!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = ApplyTail0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cond.getHead()), globals);
					break;
				}
			}
			// When no single argument matched, CallXOperatorSymbol maps to the empty stream, other
			// symbols return exp itself, and anything else throws OutOfTheLanguageException.
			if((cond==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if((exp==SymbolRegistry.CallXOperatorSymbol))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Returns a fresh closure with the same closureid bound to the given environment. globals
		/// is null because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamFormClosureTwo(this.closureid, env, null);
		}
	}

}
