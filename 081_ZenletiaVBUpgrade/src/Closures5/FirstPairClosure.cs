/*
 * Three closure classes each run one of four fixed procedure calls, chosen by a closure id, when
 * applied with no arguments. With an empty argument list, apply extends the closure's environment
 * with a frame. It then hands that environment to the ApplyWithInteger method for its id. That
 * method looks up SymbolTable4.ProcedureVariable and applies it to a two-element list of
 * EmptyStringAtom and one integer atom, built once and cached in a static AtomConstants slot. Any
 * other argument list is handled by returning the empty stream, returning the symbol expression,
 * or throwing.
 */
using System ;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia . Kablok . Runtime . parser . sexpressions . atoms ;
using Zenletia . Kablok . Runtime . parser . sexpressions . compounds ;
using Zenletia . Kablok . Runtime . evaluator . streams ;
using Zenletia . Kablok . Runtime . evaluator ;
using Zenletia . Kablok . Runtime . evaluator . environments ;
using Zenletia . Kablok . Runtime . exceptions ;
namespace Zenletia . VBUpgrade . Closures5	{

	//-------------------------------------
	//Generated Closures
	//-------------------------------------

	[Serializable]
	public class FirstPairClosure : ClosureAtom
	{
		/// <summary>
		/// Applies whatever the environment binds to SymbolTable4.ProcedureVariable to the list
		/// (EmptyStringAtom, Integer75Atom), passing null as the expression argument, and returns
		/// that procedure's result unchanged.
		/// </summary>
		public Flowable ApplyWithInteger75 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			// The list is built on the first call only and stored in the static CompoundSlot14591,
			// so every later call, from any FirstPairClosure instance, passes the procedure that
			// same list object.
			Compound arguments = AtomConstants . CompoundSlot14591 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer75Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot14591 = arguments ;
			}
			// The lookup above uses the environment apply passed in, which already carries the
			// frame adjoined there.
			return procedure . apply ( arguments , null , globals ) ;
		}
		/// <summary>
		/// Same steps as ApplyWithInteger75, with Integer74Atom cached in CompoundSlot4584.
		/// </summary>
		public Flowable ApplyWithInteger74 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot4584 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer74Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot4584 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		public Flowable ApplyWithInteger73 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot14579 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer73Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot14579 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		/// <summary>
		/// Same steps again with Integer72Atom in CompoundSlot4574, the method that closureid 0
		/// selects.
		/// </summary>
		public Flowable ApplyWithInteger72 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot4574 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer72Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot4574 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}

		
	
		
		/// <summary>
		/// Selects which ApplyWithInteger method apply runs: 3 runs 75, 2 runs 74, 1 runs 73, 0
		/// runs 72; it is a public field, so a change after construction changes later calls.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public FirstPairClosure ( int cid , Environment env , Globals globals ) : base ( env ) 
		{
			closureid = cid;
		}
		/// <summary>
		/// Returns the procedure result when args is the empty list; otherwise the result depends
		/// only on exp.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Flowable result = null;
			Flowable closureresult = null ;
			switch ( closureid )
			{
				case 3 :
				// This is a reference comparison with Compound.nil, so only a call with no
				// arguments takes the procedure path; any non-empty list goes to the exp handling
				// below.
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					// The head of PairFrame.nil is cast through object to Frame and adjoined to
					// the inherited env, and ApplyWithInteger75 looks the procedure up in the
					// environment adjoin returns.
					result = ApplyWithInteger75 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					// theEmptyStream serves here as the marker that the procedure path was not
					// taken.
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 2 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger74 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 1 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger73 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 0 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger72 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

			}
			// On the procedure path closureresult holds PairFrame.nil, so result is returned. For
			// a closureid outside 0 to 3 both stay null, and null is returned unless
			// theEmptyStream is itself null.
			if ( !( closureresult == KStream . theEmptyStream ) ) return result ;
			// The NilSymbol test runs before the SymbolAtom test, so NilSymbol yields the empty
			// stream even if it would also pass that type test.
			if ( exp == SymbolTable4 . NilSymbol )
			{
				result = KStream . theEmptyStream ;
			}
			else if ( exp is SymbolAtom  )
			{
				result = exp ;
			}
			else
			{
				// A null exp fails the is test and reaches this throw unless it equals NilSymbol.
				throw new OutOfTheLanguageException ( exp ) ;
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but binds the given environment, and it shares the static
		/// cached argument lists with the original.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FirstPairClosure(closureid,env,null);
		}
		
	}

	[Serializable]
	public class SecondPairClosure : ClosureAtom
	{
		/// <summary>
		/// Mirrors FirstPairClosure's helpers: applies the ProcedureVariable binding to
		/// (EmptyStringAtom, Integer71Atom) with a null expression.
		/// </summary>
		public Flowable ApplyWithInteger71 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			// CompoundSlot14569 is filled on first use and reused afterwards by every
			// SecondPairClosure.
			Compound arguments = AtomConstants . CompoundSlot14569 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer71Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot14569 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		public Flowable ApplyWithInteger70 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot4562 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer70Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot4562 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		public Flowable ApplyWithInteger69 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot14557 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer69Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot14557 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		public Flowable ApplyWithInteger68 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot4552 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer68Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot4552 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}

		
	
		
		/// <summary>
		/// Mapping here: 3 runs 71, 2 runs 70, 1 runs 69, 0 runs 68.
		/// </summary>
		public int closureid = 0;
		public SecondPairClosure ( int cid , Environment env , Globals globals ) : base ( env ) 
		{
			closureid = cid;
		}
		/// <summary>
		/// Same dispatch as FirstPairClosure.apply: an empty args runs the selected helper, and
		/// anything else falls back to exp.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Flowable result = null;
			Flowable closureresult = null ;
			switch ( closureid )
			{
				case 3 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					// The frame from PairFrame.nil's head is adjoined before the helper runs, so
					// the ProcedureVariable lookup happens in the extended environment.
					result = ApplyWithInteger71 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 2 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger70 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 1 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger69 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 0 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger68 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

			}
			// For example, closureid 1 with args equal to Compound.nil leaves closureresult as
			// PairFrame.nil, so the value from ApplyWithInteger69 is returned here.
			if ( !( closureresult == KStream . theEmptyStream ) ) return result ;
			if ( exp == SymbolTable4 . NilSymbol )
			{
				result = KStream . theEmptyStream ;
			}
			else if ( exp is SymbolAtom  )
			{
				result = exp ;
			}
			else
			{
				throw new OutOfTheLanguageException ( exp ) ;
			}
			return result;
		}
		/// <summary>
		/// Only closureid carries over to the copy; the environment comes from the caller.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SecondPairClosure(closureid,env,null);
		}
		
	}

	[Serializable]
	public class ThirdPairClosure : ClosureAtom
	{
		/// <summary>
		/// Applies the ProcedureVariable binding to (EmptyStringAtom, Integer67Atom) and returns
		/// that call's result.
		/// </summary>
		public Flowable ApplyWithInteger67 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			// CompoundSlot14547 is shared through AtomConstants, so the first ThirdPairClosure
			// call fixes the list that all later calls reuse.
			Compound arguments = AtomConstants . CompoundSlot14547 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer67Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot14547 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		public Flowable ApplyWithInteger66 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot4540 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer66Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot4540 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		public Flowable ApplyWithInteger65 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot14535 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer65Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot14535 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}
		public Flowable ApplyWithInteger64 (Environment env , Globals globals)
		{
			Flowable procedure = env . lookupVariable ( SymbolTable4 . ProcedureVariable ) ;
			Compound arguments = AtomConstants . CompoundSlot4530 ;
			if ( arguments == null )
			{
				arguments = new Compound ( AtomConstants . EmptyStringAtom , new Compound ( AtomConstants . Integer64Atom , Compound . nil ) ) ;
				AtomConstants . CompoundSlot4530 = arguments ;
			}
			return procedure . apply ( arguments , null , globals ) ;
		}

		
	
		
		/// <summary>
		/// Mapping here: 3 runs 67, 2 runs 66, 1 runs 65, 0 runs 64.
		/// </summary>
		public int closureid = 0;
		public ThirdPairClosure ( int cid , Environment env , Globals globals ) : base ( env ) 
		{
			closureid = cid;
		}
		/// <summary>
		/// Same structure as the other two apply methods, differing only in which integer atoms the
		/// helpers pass.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			Flowable result = null;
			Flowable closureresult = null ;
			switch ( closureid )
			{
				case 3 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					// adjoin receives the head of PairFrame.nil cast to Frame, and the helper
					// resolves the procedure against the environment it returns.
					result = ApplyWithInteger67 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 2 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger66 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 1 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger65 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

				case 0 :
				if ( args == Compound . nil ) 
				{
					closureresult = PairFrame . nil ;
					result = ApplyWithInteger64 ( env . adjoin ( ( Frame ) ( object ) closureresult.getHead() ) , globals ) ;
				}
				else
				{
					closureresult = KStream . theEmptyStream ;
				}
				break;

			}
			// Non-empty args leave theEmptyStream in closureresult and continue below; an empty
			// args returns the helper's result here.
			if ( !( closureresult == KStream . theEmptyStream ) ) return result ;
			if ( exp == SymbolTable4 . NilSymbol )
			{
				result = KStream . theEmptyStream ;
			}
			else if ( exp is SymbolAtom  )
			{
				result = exp ;
			}
			else
			{
				// Reached when exp is neither NilSymbol nor a SymbolAtom, for example a compound
				// expression.
				throw new OutOfTheLanguageException ( exp ) ;
			}
			return result;
		}
		/// <summary>
		/// Builds a fresh ThirdPairClosure over env with the same closureid, passing null for the
		/// unused globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ThirdPairClosure(closureid,env,null);
		}
		
	}


	
}
