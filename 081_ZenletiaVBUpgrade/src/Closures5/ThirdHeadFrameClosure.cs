/*
 * Holds four closures that need no arguments, picked by closureid: 3 ThirdHead, 2 ThirdNext, 1
 * ThirdFirst and 0 ThirdLast. An empty argument list makes apply extend the captured environment
 * and call one Invoke method. That method applies the environment's procedure variable to a
 * two-element list (EmptyStringAtom plus Integer271Atom through Integer268Atom), built once and
 * then shared through AtomConstants. A non-empty argument list skips the call and returns a value
 * derived from exp, or throws.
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
	public class ThirdHeadFrameClosure : ClosureAtom
	{
	    /// <summary>
	    /// Looking the procedure up per call means it is resolved through whatever frame apply
	    /// adjoined, not through a value fixed at construction.
	    /// </summary>
	    public Flowable InvokeThirdHeadFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        // The slot is static, so the list built here on first use is the one object every
	        // later call, from any instance, hands to the procedure.
	        if (AtomConstants.CompoundSlot15669 == null)
	        {
	            AtomConstants.CompoundSlot15669 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer271Atom, Compound.nil));
	        }
	        // Passing null for exp leaves the callee with only the cached list.
	        return procedure.apply(AtomConstants.CompoundSlot15669, null, globals);
	    }

	    public Flowable InvokeThirdNextFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot5662 == null)
	        {
	            AtomConstants.CompoundSlot5662 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer270Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot5662, null, globals);
	    }

	    public Flowable InvokeThirdFirstFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot15657 == null)
	        {
	            AtomConstants.CompoundSlot15657 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer269Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot15657, null, globals);
	    }

	    public Flowable InvokeThirdLastFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot5652 == null)
	        {
	            AtomConstants.CompoundSlot5652 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer268Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot5652, null, globals);
	    }

	    /// <summary>
	    /// Chooses the case in apply; any value other than 0 to 3 falls past the switch with alt
	    /// null, so nothing is called and null is returned.
	    /// </summary>
	    public int closureid=0;
	
	    public ThirdHeadFrameClosure(int cid,Environment env, Globals globals) : base(env)
	    {
	     	closureid  = cid;
	        
	    }

	    /// <summary>
	    /// Example: closureid 0 and an empty list call InvokeThirdLastFrame, while closureid 0 with
	    /// a non-empty list and a SymbolAtom exp returns that symbol.
	    /// </summary>
	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        Flowable result = null;
	        Flowable alt = null;	
	        switch(this.closureid)
	        {
#region ThirdHeadFrameCase
case 3: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeThirdHeadFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				// Marks the fallback path so the check after the switch inspects exp.
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region ThirdNextFrameCase
case 2: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeThirdNextFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region ThirdFirstFrameCase
case 1: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeThirdFirstFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region ThirdLastFrameCase
case 0: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeThirdLastFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion

	        }
			// After an empty argument list alt is PairFrame.nil, so this block is skipped and the
			// Invoke result stands.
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
				    // Raised for any exp that is neither NilSymbol nor a SymbolAtom.
				    throw new OutOfTheLanguageException(exp);
				}
	        }
	        return result;
	    }
	    public override ClosureAtom getcopy(Environment env)
	    { 
       		// The new closure keeps closureid and is bound to env; null globals is harmless since
       		// the constructor discards it.
       		return new ThirdHeadFrameClosure( this.closureid,env,null );
       	}
    }
	#endregion

}
