/*
 * Implements a Kablok runtime closure atom whose behavior is chosen by an integer id from 0 to 3.
 * When apply receives the nil argument list, it extends the captured environment with the head of
 * PairFrame.nil and passes it to one of four helpers. Each helper looks up
 * SymbolTable4.ProcedureVariable in that environment and applies it to a two-element list:
 * AtomConstants.EmptyStringAtom followed by the integer atom matching the id. Those argument lists
 * are built on first use and cached in static AtomConstants fields, so every instance with the
 * same id shares one list. When arguments are present, apply returns exp itself, returns the empty
 * stream, or throws, depending on what exp is.
 */
using System;
using System.Windows.Forms;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.Closures5
{
	[Serializable()]
	public class ProcedureClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the branch taken in apply: values 0 through 3 each map to one helper. Any other
		/// value leaves both ret and binding null, so apply returns null. getcopy carries this
		/// value over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only the id is kept here; the environment goes to the base ClosureAtom, and apply later
		/// reads it through env.
		/// </summary>
		public ProcedureClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp is consulted only when args is not nil. In the nil case the helper's result is
		/// returned directly, because binding is then PairFrame.nil rather than the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = null;
			bool hasArgs;
			switch (closureid)
			{
				case 3: 
					
					// This is a reference comparison, so only the shared Compound.nil instance
					// counts as having no arguments.
					hasArgs = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!hasArgs)
					{
						binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of PairFrame.nil is cast through object to Frame and adjoined
						// to the captured env. The helper therefore looks up the procedure in this
						// extended environment, not in env itself.
						ret = this.ApplyWithSlotThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)binding.getHead()), globals);
					}
					else
					{
						// Marks the case with arguments; the check after the switch keys on this
						// exact instance.
						binding = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2: 
					
					hasArgs = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!hasArgs)
					{
						binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Same pattern as case 3, except that id 2 leads to ApplyWithSlotTwo and
						// so to the integer-2 atom.
						ret = this.ApplyWithSlotTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)binding.getHead()), globals);
					}
					else
					{
						binding = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1: 
					
					hasArgs = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!hasArgs)
					{
						binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret = this.ApplyWithSlotOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)binding.getHead()), globals);
					}
					else
					{
						binding = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0: 
					
					hasArgs = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!hasArgs)
					{
						binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						ret = this.ApplyWithSlotZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)binding.getHead()), globals);
					}
					else
					{
						binding = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			// This matches only when args was not nil. For example, with closureid 1, non-nil args
			// and exp a SymbolAtom, exp is returned unchanged. If exp is SymbolTable4.NilSymbol,
			// the empty stream is returned instead. Any other exp throws
			// OutOfTheLanguageException.
			if ((object) binding == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) SymbolTable4.NilSymbol)
				{
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSlotThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable father;
			// The lookup uses the environment that apply built by adjoining a frame, so the result
			// is whatever that chain binds to ProcedureVariable.
			father = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
			// The argument list is built on the first call and stored in a static field. Later
			// calls, including those from other instances, pass the same Compound object to
			// father.
			if (AtomConstants.CompoundSlot14195 != null)
			{
				c = AtomConstants.CompoundSlot14195;
			}
			else
			{
				c = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer3Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14195 = c;
			}
			// The looked-up procedure receives null as its exp.
			return father.apply(c, null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSlotTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable father;
			father = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
			if (AtomConstants.CompoundSlot4188 != null)
			{
				c = AtomConstants.CompoundSlot4188;
			}
			else
			{
				c = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer2Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4188 = c;
			}
			return father.apply(c, null, globals);
		}
		
		/// <summary>
		/// Works like ApplyWithSlotThree, but uses the integer-1 atom and its own cache field,
		/// CompoundSlot14183.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSlotOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable father;
			father = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
			if (AtomConstants.CompoundSlot14183 != null)
			{
				c = AtomConstants.CompoundSlot14183;
			}
			else
			{
				c = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer1Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14183 = c;
			}
			return father.apply(c, null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSlotZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable father;
			father = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
			if (AtomConstants.CompoundSlot4178 != null)
			{
				c = AtomConstants.CompoundSlot4178;
			}
			else
			{
				c = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer0Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4178 = c;
			}
			// As in the other helpers, father's result is passed back unchanged, and apply returns
			// it as ret.
			return father.apply(c, null, globals);
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the id and takes the new environment; globals is passed as null.
			return new ProcedureClosureAtom(this.closureid, env, null);
		}
	}
}
