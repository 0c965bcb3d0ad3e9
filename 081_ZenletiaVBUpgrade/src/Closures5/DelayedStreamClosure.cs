/*
 * Runs one of four fixed procedure calls, picked by the closure id, when the closure is applied to
 * an empty argument list. Each ApplyOperation method looks up SymbolTable4.ProcedureVariable in
 * the environment that apply gets from env.adjoin. It then calls that procedure with a two-element
 * list that is built once and kept in an AtomConstants slot. A non-empty argument list skips the
 * call. In that case apply returns the empty stream for the nil symbol, hands back any other
 * symbol, and throws for anything else.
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
	public class DelayedStreamClosure : ClosureAtom
	{
		public Flowable ApplyOperationThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The ?? assignment fills the static slot on the first call, so later calls reuse that
			// same Compound (EmptyStringAtom Integer431Atom) instead of building a new list.
			Compound procargs=AtomConstants.CompoundSlot16549??(AtomConstants.CompoundSlot16549=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer431Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot6542??(AtomConstants.CompoundSlot6542=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer430Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot16537??(AtomConstants.CompoundSlot16537=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer429Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		public Flowable ApplyOperationZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable proc=env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound procargs=AtomConstants.CompoundSlot6532??(AtomConstants.CompoundSlot6532=new Compound(AtomConstants.EmptyStringAtom,new Compound(AtomConstants.Integer428Atom,Compound.nil)));
			return proc.apply(procargs,null,globals);
		}
		/// <summary>
		/// Ids 0 to 3 map to ApplyOperationZero through ApplyOperationThree. Any other id matches
		/// no case and leaves both locals in apply null, so apply returns null.
		/// </summary>
		public int closureid=0;
		public DelayedStreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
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
					// The cast through object moves the type check to run time. If the head of
					// PairFrame.nil is not a Frame, an InvalidCastException is thrown before the
					// procedure is looked up.
					@return = ApplyOperationThree(env.adjoin((Frame)(object)proceResult.getHead()),globals);
				}
				else
				{
					// Marking the result as the empty stream sends a call with arguments to the
					// check on exp below instead of running the operation.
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
						@return = exp;
					}
					else
					{
						// An exp that is neither the nil symbol nor a SymbolAtom, such as a
						// compound, ends the call with this exception.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return @return;
		}
		/// <summary>
		/// The copy keeps the same id, so it runs the same operation, but it looks variables up in
		/// the environment passed here.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DelayedStreamClosure(closureid, env, null);
		}
	}
}
