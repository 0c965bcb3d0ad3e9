/*
 * Implements four built-in methods as one closure class and picks the behavior by the integer id
 * it was built with. apply checks the argument list for that id, extends the closure's stored
 * environment with a frame, and passes it to one helper. The helpers read or write the variables
 * Value, NewType and TypeSymbol there. When the arguments do not fit, apply returns or raises
 * based on the caller's expression instead.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.VBUpgrade.Closures22;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures22
{
	[Serializable()]
	public class BuiltinClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the behavior in apply: 0 returns a constant, 1 sets TypeSymbol, and 2 and 3
		/// apply another operator to Value.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// globals is not stored; only the id and the environment (through the base class) are
		/// kept.
		/// </summary>
		public BuiltinClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}

		
		public Flowable ApplyOperator(Environment env,Globals globals)
		{
			// Applies whatever ArrowRes holds to a one-element list of the current Value, passing
			// null as the fallback expression.
			return env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Value).crossCons(Compound.nil),null,globals);
		}
		public Flowable ExecuteOperator(Environment env,Globals globals)
		{
			return MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol,env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Value).crossCons(Compound.nil),null,globals);
		}
		public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
		{
			Frame fm=PairFrame.nil;
			// Accepts exactly one argument: (x) gives a frame binding NewType to x, while nil or
			// (x y) give the empty stream, which apply treats as a mismatch.
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				
				fm=fm.addBinding(new Binding(VbSymbolCatalog.NewType, ((Compound)exp).car));
				return fm;
			}
			else
				return KStream.theEmptyStream;
			}
		public Flowable AssignArgument(Environment env,Globals globals)
		{
			// Reads NewType, so this only works inside the frame BindSingleArgument produced.
			return env.setVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.NewType));
		}
		public Flowable ReturnConstant(Environment env,Globals globals)
		{
			return CompoundCache.StrResult;
		}

				#region ClosureAtom Members

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result=null;
			Flowable mtmp=null;

			switch(closureid)
			{

				case 3:
					if(args==Compound.nil)
					{
						mtmp=PairFrame.nil;
						// Adjoining the empty frame runs the helper in a fresh scope over the
						// closure's own environment.
						result=ApplyOperator(env.adjoin((Frame)mtmp.getHead()),globals);
					}
					else
						mtmp=KStream.theEmptyStream;
					break;

                case 2:
					if(args==Compound.nil)
					{
						mtmp=PairFrame.nil;
						result=ExecuteOperator(env.adjoin((Frame)mtmp.getHead()),globals);
					}
					else
						mtmp=KStream.theEmptyStream;
					break;

                case 1:
					mtmp=BindSingleArgument(args,env,globals);
					if(mtmp!=KStream.theEmptyStream)
					{
						result=AssignArgument(env.adjoin((Frame)mtmp.getHead()),globals);
					}
					break;

                case 0:
					if(args==Compound.nil)
					{
						mtmp=PairFrame.nil;
						result=ReturnConstant(env.adjoin((Frame)mtmp.getHead()),globals);
					}
					else
						mtmp=KStream.theEmptyStream;
					break;

			}

			// On a mismatch, CallXOperator gives the empty stream, a symbol expression is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if(mtmp==KStream.theEmptyStream)
			{
				if(exp==VbSymbolCatalog.CallXOperator) 
				{
					result=KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result=exp;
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
			// The copy keeps the id but is bound to the given environment.
			return new BuiltinClosure(this.closureid,env,null);
		}

				#endregion
	}
}
