/*
 * Two closure classes, each running a small two-step protocol picked by an integer id. An even id
 * (0, 2 or 4) accepts exactly one argument and binds it to the value symbol in a new frame. It
 * then calls the environment's mapping function with a six-element list whose last element is a
 * new closure of the same class with the next odd id. That odd-id closure captures the environment
 * holding the binding, so when it is later called with no arguments it can read the value back and
 * cons it onto a fresh empty list. When the arguments have the wrong shape, the caller-supplied
 * exp decides the outcome: an empty stream, the symbol itself, or an exception.
 */
using Zenletia.VBUpgrade.Closures8;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures8
{
	/// <summary>
	/// Ids pair up as 0 with 1, 2 with 3, and 4 with 5. The steps of each pair differ only in the
	/// first atom passed to the mapping function: AspCodeAtom, AspDescriptionAtom or CategoryAtom,
	/// always with AspErrorAtom in the third position.
	/// </summary>
	[Serializable]
	public class ListFormClosure:ClosureAtom
	{
		/// <summary>
		/// The pattern match for id 4 succeeds only on a one-element list: for args (x) it returns
		/// a frame binding ValueSymbol to x. Both () and (x y) return theEmptyStream, which apply
		/// treats as a failed match.
		/// </summary>
		public Flowable BindOperand(Compound exp,Environment env,Globals globals)
		{
			Frame a;
			a=PairFrame.nil;
			// The nil test must come first, because reading cdr of the empty compound is only
			// reached when the list is non-empty.
			if(  !(System.Object.ReferenceEquals(exp,Compound.nil))&&System.Object.ReferenceEquals(exp.cdr,Compound.nil)  )
			{
				a=a.addBinding(new Binding(SymbolRegistry.ValueSymbol,((Flowable)exp.car)));
				return a;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the list (CategoryAtom value AspErrorAtom MinusOneAtom EmptyStringAtom closure)
		/// by right-nested crossCons ending in nil, then applies the mapping function with a null
		/// exp. The new closure (id 5) is handed the current env, which already contains the
		/// ValueSymbol binding made by the caller.
		/// </summary>
		public Flowable CallWithFiveArgs(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.MappingFunctionSymbol).apply((WebClassNames.CategoryAtom).crossCons( env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( (WebClassNames.AspErrorAtom).crossCons( (WebClassNames.MinusOneAtom).crossCons( (WebClassNames.EmptyStringAtom).crossCons( new ListFormClosure(5,env,globals).crossCons( (Flowable)Compound.nil))))))  ,null,globals);
		}
		/// <summary>
		/// Both the value and the cons and empty-list functions are looked up through env at call
		/// time. The empty-list function is applied to nil, and its result becomes the tail that
		/// the value is consed onto, giving (cons value (empty-list)).
		/// </summary>
		public Flowable ConsWithEmptyList(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ConsSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( env.lookupVariable(SymbolRegistry.EmptyListSymbol).apply(Compound.nil,null,globals).crossCons( (Flowable)Compound.nil)) ,null,globals);
		}
		/// <summary>
		/// Same one-argument rule as BindOperand, used by id 2.
		/// </summary>
		public Flowable BindOperandFrame(Compound exp,Environment env,Globals globals)
		{
			Frame a;
			a=PairFrame.nil;
			if(  !(System.Object.ReferenceEquals(exp,Compound.nil))&&System.Object.ReferenceEquals(exp.cdr,Compound.nil)  )
			{
				a=a.addBinding(new Binding(SymbolRegistry.ValueSymbol,((Flowable)exp.car)));
				return a;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same six-element call as CallWithFiveArgs, but with AspDescriptionAtom first and a
		/// continuation of id 3.
		/// </summary>
		public Flowable CallWithThreeArgs(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.MappingFunctionSymbol).apply((WebClassNames.AspDescriptionAtom).crossCons( env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( (WebClassNames.AspErrorAtom).crossCons( (WebClassNames.MinusOneAtom).crossCons( (WebClassNames.EmptyStringAtom).crossCons( new ListFormClosure(3,env,globals).crossCons( (Flowable)Compound.nil))))))  ,null,globals);
		}
		/// <summary>
		/// Same body as ConsWithEmptyList; reached through id 3.
		/// </summary>
		public Flowable WrapEmptyListCall(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ConsSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( env.lookupVariable(SymbolRegistry.EmptyListSymbol).apply(Compound.nil,null,globals).crossCons( (Flowable)Compound.nil)) ,null,globals);
		}
		/// <summary>
		/// Same one-argument rule as BindOperand, used by id 0.
		/// </summary>
		public Flowable BindOperandPair(Compound exp,Environment env,Globals globals)
		{
			Frame a;
			a=PairFrame.nil;
			if(  !(System.Object.ReferenceEquals(exp,Compound.nil))&&System.Object.ReferenceEquals(exp.cdr,Compound.nil)  )
			{
				a=a.addBinding(new Binding(SymbolRegistry.ValueSymbol,((Flowable)exp.car)));
				return a;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same six-element call, but with AspCodeAtom first and a continuation of id 1.
		/// </summary>
		public Flowable CallWithOneArg(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.MappingFunctionSymbol).apply((WebClassNames.AspCodeAtom).crossCons( env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( (WebClassNames.AspErrorAtom).crossCons( (WebClassNames.MinusOneAtom).crossCons( (WebClassNames.EmptyStringAtom).crossCons( new ListFormClosure(1,env,globals).crossCons( (Flowable)Compound.nil))))))  ,null,globals);
		}
		/// <summary>
		/// Same body as ConsWithEmptyList; reached through id 1.
		/// </summary>
		public Flowable WrapEmptyListCallB(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ConsSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( env.lookupVariable(SymbolRegistry.EmptyListSymbol).apply(Compound.nil,null,globals).crossCons( (Flowable)Compound.nil)) ,null,globals);
		}
		/// <summary>
		/// Selects the branch in apply and is carried over by getcopy. An id outside 0 to 5 matches
		/// no case, so apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only env reaches the base class, where apply and the helper calls
		/// read it.
		/// </summary>
		public ListFormClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Each branch sets params_F either to a frame (matched) or to theEmptyStream (not matched)
		/// before the shared failure check after the switch. On a match, result holds whatever the
		/// called helper returned.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			
			Flowable result=null;
			Flowable params_F=null;
			
			switch(closureid)
			{
				case 5:
				{
					
					
					// The odd-id steps take no operands, so only an empty argument list matches.
					// PairFrame.nil marks the match so the failure check is skipped, and its head
					// is adjoined to the captured env before the cons helper runs.
					if(  System.Object.ReferenceEquals(args,Compound.nil)  )
					{
						params_F=PairFrame.nil;
						result=ConsWithEmptyList(env.adjoin((Frame)params_F.getHead()),globals);
					}
					else
					{
						// Any argument at all counts as a failed match.
						params_F=KStream.theEmptyStream;
					}
				}
				break;
				case 3:
				{
					
					
					if(  System.Object.ReferenceEquals(args,Compound.nil)  )
					{
						params_F=PairFrame.nil;
						result=WrapEmptyListCall(env.adjoin((Frame)params_F.getHead()),globals);
					}
					else
					{
						params_F=KStream.theEmptyStream;
					}
				}
				break;
				case 1:
				{
					
					
					if(  System.Object.ReferenceEquals(args,Compound.nil)  )
					{
						params_F=PairFrame.nil;
						result=WrapEmptyListCallB(env.adjoin((Frame)params_F.getHead()),globals);
					}
					else
					{
						params_F=KStream.theEmptyStream;
					}
				}
				break;
				case 4:
				{
					
					
					params_F=BindOperand(args,env,globals);
					// A one-element args list gives a frame, whose head is adjoined to env so the
					// mapping call can see ValueSymbol.
					if(  !(System.Object.ReferenceEquals(params_F,KStream.theEmptyStream))  )
					{
						result=CallWithFiveArgs(env.adjoin((Frame)params_F.getHead()),globals);
					}
				}
				break;
				case 2:
				{
					
					
					params_F=BindOperandFrame(args,env,globals);
					if(  !(System.Object.ReferenceEquals(params_F,KStream.theEmptyStream))  )
					{
						result=CallWithThreeArgs(env.adjoin((Frame)params_F.getHead()),globals);
					}
				}
				break;
				case 0:
				{
					
					
					params_F=BindOperandPair(args,env,globals);
					if(  !(System.Object.ReferenceEquals(params_F,KStream.theEmptyStream))  )
					{
						result=CallWithOneArg(env.adjoin((Frame)params_F.getHead()),globals);
					}
				}
				break;
			}
			// The failure path runs only on a failed match. An exp equal to FailSymbol turns it
			// into an empty stream, and any other symbol is returned unchanged as the result. A
			// non-symbol exp, including the null that the mapping calls in this file pass, raises
			// OutOfTheLanguageException.
			if(  System.Object.ReferenceEquals(params_F,KStream.theEmptyStream)  )
			{
				if(  System.Object.ReferenceEquals(exp,SymbolRegistry.FailSymbol)  )
				{
					result=KStream.theEmptyStream;
				}
				else
				{
					if(  (exp) is SymbolAtom  )
					{
						result=exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the closure to a different environment while keeping its step. Passing null for
		/// globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListFormClosure(this.closureid,env,null);
		}
	}
	/// <summary>
	/// Mirrors ListFormClosure id for id, with RemoveAtom, ItemAtom or ClearAtom in the first
	/// position and WebItemPropertiesAtom in the third.
	/// </summary>
	[Serializable]
	public class ValueFormClosure:ClosureAtom
	{
		/// <summary>
		/// One-argument match for id 4: (x) binds ValueSymbol to x, and any other length yields
		/// theEmptyStream.
		/// </summary>
		public Flowable BindValueFrame(Compound exp,Environment env,Globals globals)
		{
			Frame a;
			a=PairFrame.nil;
			if(  !(System.Object.ReferenceEquals(exp,Compound.nil))&&System.Object.ReferenceEquals(exp.cdr,Compound.nil)  )
			{
				a=a.addBinding(new Binding(SymbolRegistry.ValueSymbol,((Flowable)exp.car)));
				return a;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Six-element mapping call with RemoveAtom first and a continuation of id 5. That
		/// continuation captures the env carrying the bound value.
		/// </summary>
		public Flowable CallWithSixArgs(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.MappingFunctionSymbol).apply((WebClassNames.RemoveAtom).crossCons( env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( (WebClassNames.WebItemPropertiesAtom).crossCons( (WebClassNames.MinusOneAtom).crossCons( (WebClassNames.EmptyStringAtom).crossCons( new ValueFormClosure(5,env,globals).crossCons( (Flowable)Compound.nil))))))  ,null,globals);
		}
		/// <summary>
		/// Conses the captured value onto the result of the empty-list function; reached through id
		/// 5.
		/// </summary>
		public Flowable ConsWithEmptyListB(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ConsSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( env.lookupVariable(SymbolRegistry.EmptyListSymbol).apply(Compound.nil,null,globals).crossCons( (Flowable)Compound.nil)) ,null,globals);
		}
		/// <summary>
		/// Same one-argument rule as BindValueFrame, used by id 2.
		/// </summary>
		public Flowable BindValueFrameAlt(Compound exp,Environment env,Globals globals)
		{
			Frame a;
			a=PairFrame.nil;
			if(  !(System.Object.ReferenceEquals(exp,Compound.nil))&&System.Object.ReferenceEquals(exp.cdr,Compound.nil)  )
			{
				a=a.addBinding(new Binding(SymbolRegistry.ValueSymbol,((Flowable)exp.car)));
				return a;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same call shape with ItemAtom first and a continuation of id 3.
		/// </summary>
		public Flowable CallWithThreeArgsB(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.MappingFunctionSymbol).apply((WebClassNames.ItemAtom).crossCons( env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( (WebClassNames.WebItemPropertiesAtom).crossCons( (WebClassNames.MinusOneAtom).crossCons( (WebClassNames.EmptyStringAtom).crossCons( new ValueFormClosure(3,env,globals).crossCons( (Flowable)Compound.nil))))))  ,null,globals);
		}
		public Flowable ConsWithEmptyListC(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ConsSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( env.lookupVariable(SymbolRegistry.EmptyListSymbol).apply(Compound.nil,null,globals).crossCons( (Flowable)Compound.nil)) ,null,globals);
		}
		/// <summary>
		/// Same one-argument rule as BindValueFrame, used by id 0.
		/// </summary>
		public Flowable BindValueFrameB(Compound exp,Environment env,Globals globals)
		{
			Frame a;
			a=PairFrame.nil;
			if(  !(System.Object.ReferenceEquals(exp,Compound.nil))&&System.Object.ReferenceEquals(exp.cdr,Compound.nil)  )
			{
				a=a.addBinding(new Binding(SymbolRegistry.ValueSymbol,((Flowable)exp.car)));
				return a;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same call shape with ClearAtom first and a continuation of id 1.
		/// </summary>
		public Flowable CallWithOneArgB(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.MappingFunctionSymbol).apply((WebClassNames.ClearAtom).crossCons( env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( (WebClassNames.WebItemPropertiesAtom).crossCons( (WebClassNames.MinusOneAtom).crossCons( (WebClassNames.EmptyStringAtom).crossCons( new ValueFormClosure(1,env,globals).crossCons( (Flowable)Compound.nil))))))  ,null,globals);
		}
		public Flowable ConsWithEmptyListD(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.ConsSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).crossCons( env.lookupVariable(SymbolRegistry.EmptyListSymbol).apply(Compound.nil,null,globals).crossCons( (Flowable)Compound.nil)) ,null,globals);
		}
		/// <summary>
		/// Pairs 0 with 1, 2 with 3, and 4 with 5, as in ListFormClosure. Any other value leaves
		/// apply returning null.
		/// </summary>
		public int closureid=0;
		public ValueFormClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Dispatch and failure handling match ListFormClosure.apply step for step; only the
		/// helpers called differ.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			
			Flowable result=null;
			Flowable params_F=null;
			
			switch(closureid)
			{
				case 5:
				{
					
					
					// A zero-operand step; an empty args list is the only match.
					if(  System.Object.ReferenceEquals(args,Compound.nil)  )
					{
						params_F=PairFrame.nil;
						result=ConsWithEmptyListB(env.adjoin((Frame)params_F.getHead()),globals);
					}
					else
					{
						params_F=KStream.theEmptyStream;
					}
				}
				break;
				case 3:
				{
					
					
					if(  System.Object.ReferenceEquals(args,Compound.nil)  )
					{
						params_F=PairFrame.nil;
						result=ConsWithEmptyListC(env.adjoin((Frame)params_F.getHead()),globals);
					}
					else
					{
						params_F=KStream.theEmptyStream;
					}
				}
				break;
				case 1:
				{
					
					
					if(  System.Object.ReferenceEquals(args,Compound.nil)  )
					{
						params_F=PairFrame.nil;
						result=ConsWithEmptyListD(env.adjoin((Frame)params_F.getHead()),globals);
					}
					else
					{
						params_F=KStream.theEmptyStream;
					}
				}
				break;
				case 4:
				{
					
					
					// A one-operand step; a non-empty-stream result means args held exactly one
					// element.
					params_F=BindValueFrame(args,env,globals);
					if(  !(System.Object.ReferenceEquals(params_F,KStream.theEmptyStream))  )
					{
						result=CallWithSixArgs(env.adjoin((Frame)params_F.getHead()),globals);
					}
				}
				break;
				case 2:
				{
					
					
					params_F=BindValueFrameAlt(args,env,globals);
					if(  !(System.Object.ReferenceEquals(params_F,KStream.theEmptyStream))  )
					{
						result=CallWithThreeArgsB(env.adjoin((Frame)params_F.getHead()),globals);
					}
				}
				break;
				case 0:
				{
					
					
					params_F=BindValueFrameB(args,env,globals);
					if(  !(System.Object.ReferenceEquals(params_F,KStream.theEmptyStream))  )
					{
						result=CallWithOneArgB(env.adjoin((Frame)params_F.getHead()),globals);
					}
				}
				break;
			}
			// On a failed match, FailSymbol gives an empty stream, another symbol is returned as
			// is, and anything else throws.
			if(  System.Object.ReferenceEquals(params_F,KStream.theEmptyStream)  )
			{
				if(  System.Object.ReferenceEquals(exp,SymbolRegistry.FailSymbol)  )
				{
					result=KStream.theEmptyStream;
				}
				else
				{
					if(  (exp) is SymbolAtom  )
					{
						result=exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps the step id and swaps in the new environment; the null globals is never read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ValueFormClosure(this.closureid,env,null);
		}
	}
}
