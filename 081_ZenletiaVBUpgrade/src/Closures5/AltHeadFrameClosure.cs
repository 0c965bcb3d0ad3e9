/*
 * Bundles four argument-free closures in one class, and closureid chooses which one apply runs: 3
 * AltHead, 2 AltNext, 1 AltFirst, 0 AltLast. On an empty argument list, apply extends the
 * closure's environment and calls the matching Invoke method. That method applies the procedure
 * bound there to a fixed two-element list kept in a static AtomConstants slot. A non-empty list
 * falls through to a check on exp instead, and getcopy rebinds the same closureid to another
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures5
{
    #region Closures (Lambdas)

	[Serializable()]
	public class AltHeadFrameClosure : ClosureAtom
	{
	    /// <summary>
	    /// The procedure is looked up on each call rather than stored, so it resolves through the
	    /// environment that apply adjoined.
	    /// </summary>
	    public Flowable InvokeAltHeadFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        // The list (EmptyStringAtom, Integer275Atom) is built on the first call only; later
	        // calls from any instance reuse that same Compound object.
	        if (AtomConstants.CompoundSlot15691 == null)
	        {
	            AtomConstants.CompoundSlot15691 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer275Atom, Compound.nil));
	        }
	        // exp is passed as null, so the callee gets only the cached list.
	        return procedure.apply(AtomConstants.CompoundSlot15691, null, globals);
	    }

	    public Flowable InvokeAltNextFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot5684 == null)
	        {
	            AtomConstants.CompoundSlot5684 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer274Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot5684, null, globals);
	    }

	    public Flowable InvokeAltFirstFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot15679 == null)
	        {
	            AtomConstants.CompoundSlot15679 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer273Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot15679, null, globals);
	    }

	    public Flowable InvokeAltLastFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot5674 == null)
	        {
	            AtomConstants.CompoundSlot5674 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer272Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot5674, null, globals);
	    }

	    /// <summary>
	    /// A value outside 0 to 3 matches no case, so alt and result both stay null and apply
	    /// returns null.
	    /// </summary>
	    public int closureid=0;
	
	    /// <summary>
	    /// globals is not kept; only env reaches the base class.
	    /// </summary>
	    public AltHeadFrameClosure(int cid,Environment env, Globals globals) : base(env)
	    {
	     	closureid  = cid;
	        
	    }

	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        Flowable result = null;
	        Flowable alt = null;	
	        switch(this.closureid)
	        {
#region AltHeadFrameCase
case 3: 
// Only the empty list runs the call; any other list sets alt to the empty-stream marker tested
// after the switch.
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeAltHeadFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region AltNextFrameCase
case 2: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeAltNextFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region AltFirstFrameCase
case 1: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeAltFirstFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region AltLastFrameCase
case 0: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeAltLastFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion

	        }
			// Reached only through a non-empty argument list: an exp equal to NilSymbol yields the
			// empty stream, any other SymbolAtom is returned as is, and anything else throws.
			if (alt == KStream.theEmptyStream)
	        {
				if (exp == SymbolTable4.NilSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
				    result = exp;
				}
				else
				{
				    throw new OutOfTheLanguageException(exp);
				}
	        }
	        return result;
	    }
	    public override ClosureAtom getcopy(Environment env)
	    { 
       		// Passing null globals loses nothing, because the constructor ignores that argument.
       		return new AltHeadFrameClosure( this.closureid,env,null );
       	}
    }
	#endregion

}
