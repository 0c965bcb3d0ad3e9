/*
 * Maps a closure id from 0 to 3 to one call of the procedure found under
 * SymbolTable4.ProcedureVariable. Each id uses its own two-element argument list, which is stored
 * lazily in AtomConstants. The call happens only when apply receives Compound.nil as its
 * arguments, and it runs in the environment that env.adjoin returns for the head of PairFrame.nil.
 * With arguments, no procedure is called and exp alone decides the result.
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
	public class StreamTailClosure : ClosureAtom
	{
		public Flowable ApplyOperationThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot16527??(AtomConstants.CompoundSlot16527=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer427Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot6520??(AtomConstants.CompoundSlot6520=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer426Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot16515??(AtomConstants.CompoundSlot16515=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer425Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			// For closureid 0 the list is (EmptyStringAtom Integer424Atom). It is created on the
			// first call and read back from the slot afterwards.
			Compound procargs=AtomConstants.CompoundSlot6510??(AtomConstants.CompoundSlot6510=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer424Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public int closureid=0;
		public StreamTailClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable @return=null;
			Flowable proceResult=null;
			switch(closureid)
			{
				case 3:
				if(args==Compound.nil)
				{
					proceResult=PairFrame.nil;
					// The variable lookup inside ApplyOperationThree sees the environment returned
					// by adjoin, not the captured env directly.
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
			// proceResult equals the empty stream only when arguments were passed to a known id,
			// so exp is read only in that case.
			if(proceResult==KStream.theEmptyStream)
			{
				if(exp==SymbolTable4.NilSymbol)
				{
					@return = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						// A symbol other than the nil symbol is returned as it is, not evaluated.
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
			// Only the id and the given environment are passed on, so the copy dispatches exactly
			// as this closure does.
			return new StreamTailClosure(closureid, env, null);
		}
	}
}
