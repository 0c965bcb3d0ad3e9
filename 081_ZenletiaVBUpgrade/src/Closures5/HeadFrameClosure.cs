/*
 * Dispatches, by closureid, among four closures that take no arguments: 3 Head, 2 Next, 1 First, 0
 * Last. A matching call with an empty argument list adjoins the head of PairFrame.nil to the
 * captured environment. It then applies the procedure found there to a cached list made of
 * EmptyStringAtom and one integer atom (Integer279Atom down to Integer276Atom). Any argument list
 * that is not empty is answered from exp alone, and getcopy clones the closure onto a new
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
	public class HeadFrameClosure : ClosureAtom
	{
	    /// <summary>
	    /// Each Invoke method differs only in its static slot and integer atom; the procedure comes
	    /// from a fresh lookup in the adjoined environment.
	    /// </summary>
	    public Flowable InvokeHeadFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        // Lazy fill of a static slot: the first call creates the Compound, and every later
	        // call, from this or another instance, passes the identical object.
	        if (AtomConstants.CompoundSlot15713 == null)
	        {
	            AtomConstants.CompoundSlot15713 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer279Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot15713, null, globals);
	    }

	    public Flowable InvokeNextFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot5706 == null)
	        {
	            AtomConstants.CompoundSlot5706 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer278Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot5706, null, globals);
	    }

	    public Flowable InvokeFirstFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot15701 == null)
	        {
	            AtomConstants.CompoundSlot15701 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer277Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot15701, null, globals);
	    }

	    public Flowable InvokeLastFrame(Environment env, Globals globals)
	    {
	        Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
	        if (AtomConstants.CompoundSlot5696 == null)
	        {
	            AtomConstants.CompoundSlot5696 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer276Atom, Compound.nil));
	        }
	        return procedure.apply(AtomConstants.CompoundSlot5696, null, globals);
	    }

	    /// <summary>
	    /// Set only by the constructor and copied by getcopy; ids other than 0 to 3 make apply
	    /// return null without calling anything.
	    /// </summary>
	    public int closureid=0;
	
	    public HeadFrameClosure(int cid,Environment env, Globals globals) : base(env)
	    {
	     	closureid  = cid;
	        
	    }

	    /// <summary>
	    /// Example: closureid 2 with args equal to Compound.nil runs InvokeNextFrame and returns
	    /// what the procedure returns, while exp is ignored.
	    /// </summary>
	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        Flowable result = null;
	        Flowable alt = null;	
	        switch(this.closureid)
	        {
#region HeadFrameCase
case 3: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				// alt.getHead() takes the head of PairFrame.nil, and adjoin extends env with it
				// before the lookup.
				result = InvokeHeadFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				// The empty stream here is only a marker: it sends control to the exp check below
				// rather than being returned directly.
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region NextFrameCase
case 2: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeNextFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region FirstFrameCase
case 1: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeFirstFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion
#region LastFrameCase
case 0: 
if (args == Compound.nil)
			{ 
				alt = PairFrame.nil;
				result = InvokeLastFrame(env.adjoin(alt.getHead()),  globals);
			} 
			else
			{ 
				alt = KStream.theEmptyStream;
			}
			break;
#endregion

	        }
			if (alt == KStream.theEmptyStream)
	        {
				// NilSymbol maps to the empty stream, any other symbol is echoed back, and a
				// non-symbol exp raises OutOfTheLanguageException.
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
	    /// <summary>
	    /// The copy keeps closureid but captures env; globals is never read by the constructor.
	    /// </summary>
	    public override ClosureAtom getcopy(Environment env)
	    { 
       		return new HeadFrameClosure( this.closureid,env,null );
       	}
    }
	#endregion

}
