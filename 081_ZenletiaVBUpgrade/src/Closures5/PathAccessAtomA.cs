/*
 * Defines three closure classes whose closureid, for the values 0 to 3, picks one of four fixed
 * calls. When applied with no arguments, a closure adjoins one frame to its environment and looks
 * up the value bound to SymbolTable4.ProcedureVariable there. It then applies that value to a
 * two-element list of EmptyStringAtom and one integer atom. Each list is built once and kept in a
 * static AtomConstants slot. When applied with arguments, a closure answers from exp instead:
 * theEmptyStream for NilSymbol, exp itself for any SymbolAtom, and an OutOfTheLanguageException
 * otherwise. getcopy rebinds a closure to another environment and keeps its closureid.
 */
namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// Serializable closure in which closureid 0, 1, 2 or 3 sends a no-argument call to ApplyDepth0
	/// to ApplyDepth3, which pass Integer108Atom to Integer111Atom respectively. The two classes
	/// below have the same structure and differ only in those atoms and their cache slots.
	/// </summary>
	[System.Serializable]
	public class PathAccessAtomA : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Reached from apply only when closureid is 3 and args is Compound.nil; env here is the
		/// closure's environment with one frame adjoined. Applies the value bound to
		/// ProcedureVariable to the list (EmptyStringAtom Integer111Atom) and returns whatever that
		/// call yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The variable is looked up again on every call, unlike the argument list below, which
			// is built only once.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			// Lazy static cache. The first call builds the list and stores it in
			// CompoundSlot14789, and later calls from any instance reuse that same Compound
			// object, so every callee receives one shared instance. The cast to object makes this
			// a plain reference null test that bypasses any != overload on Compound.
			if (((object) AtomConstants.CompoundSlot14789) != null)
			{
				vobj0 = AtomConstants.CompoundSlot14789;
			}
			else
			{
				// Builds the proper list (EmptyStringAtom Integer111Atom) by consing each element,
				// head first, onto Compound.nil.
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer111Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14789 = vobj0;
			}
			// exp is passed as null, so only the argument list carries data into the procedure.
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// Same steps as ApplyDepth3, for closureid 2: the argument list is (EmptyStringAtom
		/// Integer110Atom), cached in CompoundSlot4782.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			// Same reference-only cache test as in ApplyDepth3, on this method's own slot.
			if (((object) AtomConstants.CompoundSlot4782) != null)
			{
				vobj0 = AtomConstants.CompoundSlot4782;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer110Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4782 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// Same steps as ApplyDepth3, for closureid 1: the argument list is (EmptyStringAtom
		/// Integer109Atom), cached in CompoundSlot14777.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot14777) != null)
			{
				vobj0 = AtomConstants.CompoundSlot14777;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer109Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14777 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// Same steps as ApplyDepth3, for closureid 0: the argument list is (EmptyStringAtom
		/// Integer108Atom), cached in CompoundSlot4772.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot4772) != null)
			{
				vobj0 = AtomConstants.CompoundSlot4772;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer108Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4772 = vobj0;
			}
			// The procedure's result is returned unchanged as the result of apply.
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// Selects which ApplyDepth method a no-argument call runs, and only 0 to 3 match a branch
		/// in apply. The field is public and mutable, so assigning it after construction changes
		/// what later calls do.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Hands env to the ClosureAtom base, and apply later reads it through the inherited env.
		/// Records cid as closureid.
		/// </summary>
		public PathAccessAtomA(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Branches on closureid, then on whether args is empty. Example: with closureid 2 and args
		/// equal to Compound.nil, it returns ApplyDepth2's result. With closureid 2, non-empty args
		/// and a SymbolAtom as exp, it returns exp unchanged; the same call with a Compound as exp
		/// throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// result stays null unless a branch sets it. iftemp0 records which path ran, so the
			// shared check after the four blocks can tell a rejected call from a handled one.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftemp0= null;
			bool iflag0;
			// At most one of the four blocks runs, because closureid does not change inside apply;
			// their order therefore does not matter.
			if((closureid == 3))
			{
				// The closure takes no arguments: only an args identical to Compound.nil reaches
				// ApplyDepth3.
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					// The frame is PairFrame.nil's head cast to Frame; it is adjoined to the
					// captured env before ApplyDepth3 runs there. If that head is not a Frame, the
					// cast throws InvalidCastException.
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					// Any argument makes the call fall through; theEmptyStream here is only the
					// marker tested after the blocks.
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 2))
			{
				// Same empty-args test, leading to ApplyDepth2.
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 1))
			{
				// Same empty-args test, leading to ApplyDepth1.
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// If closureid is outside 0 to 3, none of the four blocks runs, and both iftemp0 and
			// result are still null when the check below is reached.
			if((closureid == 0))
			{
				// Same empty-args test, leading to ApplyDepth0.
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// The exp fallback runs on the marker set when args was non-empty. After a no-argument
			// call, iftemp0 holds PairFrame.nil instead, and result already holds the procedure's
			// value.
			iflag0= iftemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (iflag0)
			{
				// NilSymbol as exp yields theEmptyStream rather than the symbol itself.
				iflag0= exp == SymbolTable4.NilSymbol;
				if (iflag0)
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is handed back as it is.
					iflag0= exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (iflag0)
					{
						result= exp;
					}
					else
					{
						// An exp that is not a symbol ends the call with this exception, which
						// carries exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a new closure with the same closureid, bound to the given env. The cached
		/// argument lists are static, so the copy shares them with the original.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PathAccessAtomA(closureid, env, null);
		}
	}

	/// <summary>
	/// Same structure as PathAccessAtomA. closureid 0 to 3 pass Integer104Atom to Integer107Atom,
	/// cached in CompoundSlot4750, 14755, 4760 and 14767.
	/// </summary>
	[System.Serializable]
	public class PathAccessAtomB : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// For closureid 3 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer107Atom).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			// Built on first use and then shared by every later call and every instance.
			if (((object) AtomConstants.CompoundSlot14767) != null)
			{
				vobj0 = AtomConstants.CompoundSlot14767;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer107Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14767 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// For closureid 2 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer106Atom), cached in CompoundSlot4760.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot4760) != null)
			{
				vobj0 = AtomConstants.CompoundSlot4760;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer106Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4760 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// For closureid 1 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer105Atom), cached in CompoundSlot14755.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot14755) != null)
			{
				vobj0 = AtomConstants.CompoundSlot14755;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer105Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14755 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// For closureid 0 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer104Atom), cached in CompoundSlot4750.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot4750) != null)
			{
				vobj0 = AtomConstants.CompoundSlot4750;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer104Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4750 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// Picks the ApplyDepth method; values other than 0 to 3 match no branch in apply.
		/// </summary>
		public int closureid = 0;
		public PathAccessAtomB(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same dispatch as PathAccessAtomA.apply: no arguments runs the selected ApplyDepth
		/// method; any arguments fall back to the checks on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftemp0= null;
			bool iflag0;
			if((closureid == 3))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					// The adjoined frame is PairFrame.nil's head cast to Frame, as in the first
					// class.
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 2))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 1))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 0))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// The exp checks apply only when args was non-empty and a branch set the marker.
			iflag0= iftemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (iflag0)
			{
				iflag0= exp == SymbolTable4.NilSymbol;
				if (iflag0)
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Symbols pass through unchanged; any other exp throws.
					iflag0= exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (iflag0)
					{
						result= exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Copies closureid onto a new closure bound to env; the static argument caches stay
		/// shared.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PathAccessAtomB(closureid, env, null);
		}
	}

	/// <summary>
	/// Same structure as PathAccessAtomA. closureid 0 to 3 pass Integer100Atom to Integer103Atom,
	/// cached in CompoundSlot4728, 14733, 4738 and 14745.
	/// </summary>
	[System.Serializable]
	public class PathAccessAtomC : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// For closureid 3 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer103Atom).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot14745) != null)
			{
				vobj0 = AtomConstants.CompoundSlot14745;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer103Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14745 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// For closureid 2 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer102Atom), cached in CompoundSlot4738.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot4738) != null)
			{
				vobj0 = AtomConstants.CompoundSlot4738;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer102Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4738 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// For closureid 1 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer101Atom), cached in CompoundSlot14733.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot14733) != null)
			{
				vobj0 = AtomConstants.CompoundSlot14733;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer101Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14733 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// For closureid 0 with no arguments: applies the ProcedureVariable value to
		/// (EmptyStringAtom Integer100Atom), cached in CompoundSlot4728.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDepth0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vobj0;
			if (((object) AtomConstants.CompoundSlot4728) != null)
			{
				vobj0 = AtomConstants.CompoundSlot4728;
			}
			else
			{
				vobj0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer100Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4728 = vobj0;
			}
			return result.apply(vobj0, null, globals);
		}
		/// <summary>
		/// Picks the ApplyDepth method; values other than 0 to 3 match no branch in apply.
		/// </summary>
		public int closureid = 0;
		public PathAccessAtomC(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Same dispatch as the other two classes; only the ApplyDepth methods it reaches differ.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftemp0= null;
			bool iflag0;
			if((closureid == 3))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 2))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 1))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			if((closureid == 0))
			{
				iflag0= args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (iflag0== false)
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result= ApplyDepth0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)iftemp0.getHead()), globals);
				}
				else
				{
					iftemp0= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Reached with the marker only when args was non-empty; exp then decides between
			// theEmptyStream, exp itself and an exception.
			iflag0= iftemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (iflag0)
			{
				iflag0= exp == SymbolTable4.NilSymbol;
				if (iflag0)
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					iflag0= exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (iflag0)
					{
						result= exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Copies closureid onto a new closure bound to env; the static argument caches stay
		/// shared.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PathAccessAtomC(closureid, env, null);
		}
	}
}
