/*
 * When called with no arguments, applies the procedure bound to SymbolTable4.ProcedureVariable to
 * one of four cached argument lists; the closure id picks the list. apply adjoins the head of
 * PairFrame.nil to the captured environment and passes the result to the matching ApplyOperation
 * method, which does the lookup and the call. If arguments are given, apply instead returns a
 * value based on exp alone: the empty stream for the nil symbol, the symbol itself for other
 * symbols, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using newprj = Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Closures5
{
	[System.Serializable]
	public class ForcedStreamClosure : ClosureAtom
	{
		/// <summary>
		/// Used only when closureid is 3. The procedure receives (EmptyStringAtom Integer435Atom)
		/// and a null expression, and its result is returned unchanged.
		/// </summary>
		public Flowable ApplyOperationThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot16571??(AtomConstants.CompoundSlot16571=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer435Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot6564??(AtomConstants.CompoundSlot6564=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer434Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot16559??(AtomConstants.CompoundSlot16559=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer433Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot6554??(AtomConstants.CompoundSlot6554=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer432Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public int closureid=0;
		public ForcedStreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Trace for closureid 0 with args equal to Compound.nil: ApplyOperationZero runs, and the
		/// procedure is applied to (EmptyStringAtom Integer432Atom). proceResult then holds
		/// PairFrame.nil, so the check on exp is skipped and the procedure's result is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable @return=null;
			Flowable proceResult=null;
			switch(closureid)
			{
				case 3:
				if(args==Compound.nil)
				{
					// Setting proceResult to something other than the empty stream is what keeps
					// the exp fallback from overwriting the result computed on the next line.
					proceResult=PairFrame.nil;
					@return = ApplyOperationThree(env.adjoin((Frame)(object)proceResult.getHead()),globals);
				}
				else
				{
					proceResult=KStream.theEmptyStream;
				}
				break;
				case 2:
				if(args==Compound.nil)
				{
					proceResult=PairFrame.nil;
					@return = ApplyOperationTwo(env.adjoin((Frame)(object)proceResult.getHead()),globals);
				}
				else
				{
					proceResult=KStream.theEmptyStream;
				}
				break;
				case 1:
				if(args==Compound.nil)
				{
					proceResult=PairFrame.nil;
					@return = ApplyOperationOne(env.adjoin((Frame)(object)proceResult.getHead()),globals);
				}
				else
				{
					proceResult=KStream.theEmptyStream;
				}
				break;
				case 0:
				if(args==Compound.nil)
				{
					proceResult=PairFrame.nil;
					@return = ApplyOperationZero(env.adjoin((Frame)(object)proceResult.getHead()),globals);
				}
				else
				{
					proceResult=KStream.theEmptyStream;
				}
				break;
			}
			// Only calls that carried arguments get here. If the id is outside 0 to 3, proceResult
			// is null and this block is skipped as well.
			if(proceResult==KStream.theEmptyStream)
			{
				if(exp==SymbolTable4.NilSymbol)
				{
					// The nil symbol as exp is turned into the shared empty stream rather than
					// returned as a symbol.
					@return = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						@return = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return @return;
		}
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The original closure's id is carried over, and the new environment becomes the one
			// the copy adjoins to and looks the procedure up in.
			return new ForcedStreamClosure(closureid, env, null);
		}
	}
}
