/*
 * Defines single-argument pattern constructors for an evaluator, along with the closures they
 * install as methods. Most constructors' match accepts a compound of exactly one element and binds
 * its car to a reserved symbol, otherwise returning the empty stream. The rest-segment constructor
 * instead binds the whole compound as a segment and never fails. On an uninitialized environment,
 * execbody installs a closure under ResToSymbol (and, for the pair dispatch, one more under
 * ExpressionTypeSymbol), and the closure's id selects a helper. Most helpers look up the symbol
 * that a match binds, combine it with the empty compound through crossCons or crossAppend, and
 * apply the function bound to a matching arrow symbol; a closure called with arguments falls back
 * to returning the empty stream, returning the call expression, or throwing.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// Pattern constructor named by OutParamSymbol whose match binds XSymbol; its execbody installs
	/// a ValueClosure with id 0 under ResToSymbol.
	/// </summary>
	[Serializable]
	public class SymbolBindingConstructor :TypeConstructor{
		/// <summary>
		/// Builds a constructor over env and binds it under functor; because the constructor also
		/// binds itself under ExpressionSymbol, the same instance is reachable by both names.
		/// </summary>
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new SymbolBindingConstructor(env,globals));
		}

		 public override void execbody(Environment env,Globals globals)
		{
			// The guard installs the method only for an environment not yet initialized, so
			// calling execbody again on an initialized one defines nothing.
			if (!env.IsInitialized() )
			{
				env.defineMethod(ReservedSymbols.ResToSymbol,new ValueClosure(0,env,globals)) ;
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			// Accepts exactly one element, since the negated test fails for the empty compound and
			// for any compound with a non-nil cdr. For (a), X is bound to a; () and (a b) both
			// yield the empty stream, meaning no match.
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				// exp.car is cast with as, so a car that is not a Flowable is bound as null rather
				// than throwing.
				cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp.car as Flowable));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public SymbolBindingConstructor(Environment e,Globals g):
		base(ReservedSymbols.OutParamSymbol)
		{
			env=e;
			globals=g;
			// Registration under ExpressionSymbol happens in the constructor itself, so merely
			// creating an instance writes to the given environment.
			type = ReservedSymbols.ExpressionSymbol;
e.defineVariable(ReservedSymbols.ExpressionSymbol,this);
}

	}

	/// <summary>
	/// Closure installed by ArgumentBindingConstructor; closureid picks the body in apply, and only
	/// id 0 has one.
	/// </summary>
	[Serializable]
	public class ArgumentBindingClosure :ClosureAtom{
		/// <summary>
		/// Fetches the value that match bound to AttributeKeySymbol, combines it by crossCons with
		/// the empty compound, and applies the function bound to AttributeArrowSymbol to the
		/// result, passing a null expression.
		/// </summary>
		public Flowable ApplyToEmpty(Environment env,Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.AttributeArrowSymbol).apply(env.lookupVariable(ReservedSymbols.AttributeKeySymbol).crossCons(Compound.nil),null,globals);
		}

		public int closureid=0;
		public ArgumentBindingClosure(int cid,Environment env,Globals globals):
		base(env)
		{
			closureid= cid;
		}
		/// <summary>
		/// With no arguments, case 0 runs the helper in an environment adjoined to the captured
		/// one. Any argument list sets env0 to the empty stream, which sends control to the
		/// fallback below instead.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable val=null;
			Flowable env0=null;
			switch(closureid)
			{
				case 0:
					if (args == Compound.nil)
					{
						env0= PairFrame.nil;
						// env0 is PairFrame.nil, so the frame adjoined is whatever getHead yields
						// for the empty pair frame.
						val=ApplyToEmpty((env.adjoin((Frame)(env0 as PairFrame).getHead())) as Environment,globals);
					}
					else 
						env0=KStream.theEmptyStream;
					break;
			}

			// Fallback when the arguments did not fit: the CallXOperatorSymbol expression maps to
			// the empty stream, any other symbol is returned unchanged, and a non-symbol
			// expression throws OutOfTheLanguageException.
			if (env0==KStream.theEmptyStream)
			{
				if (exp==ReservedSymbols.CallXOperatorSymbol)
				{
					val=KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					val=exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return val;
		}

		/// <summary>
		/// Rebinds the same closure id to another environment; globals is passed as null, which the
		/// constructor does not store anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ArgumentBindingClosure(this.closureid,env,null);
		}
	}

	/// <summary>
	/// Constructor named by AttributeSymbol; match binds the single element to AttributeKeySymbol,
	/// the symbol ArgumentBindingClosure reads.
	/// </summary>
	[Serializable]
	public class ArgumentBindingConstructor :TypeConstructor{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new ArgumentBindingConstructor(env,globals));
		}

		 public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized() )
			{
				env.defineMethod(ReservedSymbols.ResToSymbol,new ArgumentBindingClosure(0,env,globals)) ;
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(ReservedSymbols.AttributeKeySymbol,exp.car as Flowable));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public ArgumentBindingConstructor(Environment e,Globals g):
		base(ReservedSymbols.AttributeSymbol)
		{
			env=e;
			globals=g;
			type = ReservedSymbols.ExpressionSymbol;
e.defineVariable(ReservedSymbols.ExpressionSymbol,this);
}

	}

	/// <summary>
	/// Closure for RestSegmentConstructor; apply follows the same empty-argument and fallback
	/// protocol as ArgumentBindingClosure.
	/// </summary>
	[Serializable]
	public class RestSegmentClosure :ClosureAtom{
		/// <summary>
		/// Joins the segment bound to AttributesSymbol with the empty compound by crossAppend
		/// rather than crossCons, and passes the result to the function under
		/// AttributeListArrowSymbol.
		/// </summary>
		public Flowable ApplyAppendedRest(Environment env,Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.AttributeListArrowSymbol).apply(env.lookupVariable(ReservedSymbols.AttributesSymbol).crossAppend(Compound.nil),null,globals);
		}

		public int closureid=0;
		public RestSegmentClosure(int cid,Environment env,Globals globals):
		base(env)
		{
			closureid= cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable val=null;
			Flowable env0=null;
			switch(closureid)
			{
				case 0:
					if (args == Compound.nil)
					{
						env0= PairFrame.nil;
						val=ApplyAppendedRest((env.adjoin((Frame)(env0 as PairFrame).getHead())) as Environment,globals);
					}
					else 
						env0=KStream.theEmptyStream;
					break;
			}

			if (env0==KStream.theEmptyStream)
			{
				if (exp==ReservedSymbols.CallXOperatorSymbol)
				{
					val=KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					val=exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return val;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new RestSegmentClosure(this.closureid,env,null);
		}
	}

	[Serializable]
	public class RestSegmentConstructor :TypeConstructor{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new RestSegmentConstructor(env,globals));
		}

		 public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized() )
			{
				env.defineMethod(ReservedSymbols.ResToSymbol,new RestSegmentClosure(0,env,globals)) ;
			}
		}

		/// <summary>
		/// Unlike the other matches, this one never returns the empty stream: any compound,
		/// including the empty one, succeeds.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Wraps the whole compound, not its car, in a SegmentAtom with a nil tail and binds it
			// to AttributesSymbol; the assignment to cframe only feeds the return value.
			return cframe=cframe.addBinding(new Binding(ReservedSymbols.AttributesSymbol,new SegmentAtom(exp,Compound.nil) as Flowable));
		}

		public RestSegmentConstructor(Environment e,Globals g):
		base(ReservedSymbols.AttributeListSymbol)
		{
			env=e;
			globals=g;
			type = ReservedSymbols.ExpressionSymbol;
e.defineVariable(ReservedSymbols.ExpressionSymbol,this);
}

	}

	/// <summary>
	/// Closure installed by HeadBindingConstructor; its helper reads XSymbol, which that
	/// constructor's match binds.
	/// </summary>
	[Serializable]
	public class HeadBindingClosure :ClosureAtom{
		public Flowable ApplyConsedHead(Environment env,Globals globals)
		{
			// Combines the X value by crossCons with the empty compound and applies the function
			// under ParenArrowSymbol to it.
			return env.lookupVariable(ReservedSymbols.ParenArrowSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil),null,globals);
		}

		public int closureid=0;
		public HeadBindingClosure(int cid,Environment env,Globals globals):
		base(env)
		{
			closureid= cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable val=null;
			Flowable env0=null;
			switch(closureid)
			{
				case 0:
					if (args == Compound.nil)
					{
						env0= PairFrame.nil;
						val=ApplyConsedHead((env.adjoin((Frame)(env0 as PairFrame).getHead())) as Environment,globals);
					}
					else 
						env0=KStream.theEmptyStream;
					break;
			}

			if (env0==KStream.theEmptyStream)
			{
				if (exp==ReservedSymbols.CallXOperatorSymbol)
				{
					val=KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					val=exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return val;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new HeadBindingClosure(this.closureid,env,null);
		}
	}

	/// <summary>
	/// Same single-element match as SymbolBindingConstructor, binding XSymbol, but named by
	/// ParenSymbol and paired with HeadBindingClosure.
	/// </summary>
	[Serializable]
	public class HeadBindingConstructor :TypeConstructor{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new HeadBindingConstructor(env,globals));
		}

		 public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized() )
			{
				env.defineMethod(ReservedSymbols.ResToSymbol,new HeadBindingClosure(0,env,globals)) ;
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp.car as Flowable));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public HeadBindingConstructor(Environment e,Globals g):
		base(ReservedSymbols.ParenSymbol)
		{
			env=e;
			globals=g;
			type = ReservedSymbols.ExpressionSymbol;
e.defineVariable(ReservedSymbols.ExpressionSymbol,this);
}

	}

	/// <summary>
	/// Carries two bodies: PairDispatchConstructor installs id 1 under ResToSymbol and id 0 under
	/// ExpressionTypeSymbol.
	/// </summary>
	[Serializable]
	public class PairDispatchClosure :ClosureAtom{
		public Flowable ApplyConsedBinding(Environment env,Globals globals)
		{
			// Reads the element that match bound to RescueExpSymbol and hands its crossCons with
			// the empty compound to the function under ListToDateArrowSymbol.
			return env.lookupVariable(ReservedSymbols.ListToDateArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil),null,globals);
		}

		public Flowable ApplyNullaryLookup(Environment env,Globals globals)
		{
			// Calls the function bound to DateSymbol with no arguments; it reads no match binding.
			return env.lookupVariable(ReservedSymbols.DateSymbol).apply(Compound.nil,null,globals);
		}

		public int closureid=0;
		public PairDispatchClosure(int cid,Environment env,Globals globals):
		base(env)
		{
			closureid= cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable val=null;
			Flowable env0=null;
			switch(closureid)
			{
				// Both cases require an empty argument list and differ only in which helper runs.
				case 1:
					if (args == Compound.nil)
					{
						env0= PairFrame.nil;
						val=ApplyConsedBinding((env.adjoin((Frame)(env0 as PairFrame).getHead())) as Environment,globals);
					}
					else 
						env0=KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						env0= PairFrame.nil;
						val=ApplyNullaryLookup((env.adjoin((Frame)(env0 as PairFrame).getHead())) as Environment,globals);
					}
					else 
						env0=KStream.theEmptyStream;
					break;
			}

			if (env0==KStream.theEmptyStream)
			{
				if (exp==ReservedSymbols.CallXOperatorSymbol)
				{
					val=KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					val=exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return val;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new PairDispatchClosure(this.closureid,env,null);
		}
	}

	/// <summary>
	/// Named by ListToDateSymbol and typed DateExpressionSymbol instead of ExpressionSymbol, and it
	/// registers itself under that symbol.
	/// </summary>
	[Serializable]
	public class PairDispatchConstructor :TypeConstructor{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
		{
			return env.defineVariable(functor,new PairDispatchConstructor(env,globals));
		}

		 public override void execbody(Environment env,Globals globals)
		{
			if (!env.IsInitialized() )
			{
				env.defineMethod(ReservedSymbols.ExpressionTypeSymbol,new PairDispatchClosure(0,env,globals)) ;
				// One constructor installs two methods under different symbols, told apart by
				// closure id.
				env.defineMethod(ReservedSymbols.ResToSymbol,new PairDispatchClosure(1,env,globals)) ;
			}
		}

		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				// Binds the single element to RescueExpSymbol, which PairDispatchClosure id 1
				// reads.
				cframe=cframe.addBinding(new Binding(ReservedSymbols.RescueExpSymbol,exp.car as Flowable));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public PairDispatchConstructor(Environment e,Globals g):
		base(ReservedSymbols.ListToDateSymbol)
		{
			env=e;
			globals=g;
			type = ReservedSymbols.DateExpressionSymbol;
e.defineVariable(ReservedSymbols.DateExpressionSymbol,this);
}

	}

	/// <summary>
	/// Mirrors PairDispatchClosure with the interval functions: id 1 applies the crossCons of the
	/// RescueExpSymbol value to ListToIntervalArrowSymbol, and id 0 calls IntervalSymbol with no
	/// arguments.
	/// </summary>
	[Serializable]
	public class AltDispatchClosure :ClosureAtom{
		public Flowable ApplyConsedArgument(Environment env,Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.ListToIntervalArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil),null,globals);
		}

		public Flowable ApplyNullaryArgument(Environment env,Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.IntervalSymbol).apply(Compound.nil,null,globals);
		}

		public int closureid=0;
		public AltDispatchClosure(int cid,Environment env,Globals globals):
		base(env)
		{
			closureid= cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable val=null;
			Flowable env0=null;
			switch(closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						env0= PairFrame.nil;
						val=ApplyConsedArgument((env.adjoin((Frame)(env0 as PairFrame).getHead())) as Environment,globals);
					}
					else 
						env0=KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						env0= PairFrame.nil;
						val=ApplyNullaryArgument((env.adjoin((Frame)(env0 as PairFrame).getHead())) as Environment,globals);
					}
					else 
						env0=KStream.theEmptyStream;
					break;
			}

			if (env0==KStream.theEmptyStream)
			{
				if (exp==ReservedSymbols.CallXOperatorSymbol)
				{
					val=KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					val=exp;
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return val;
		}

		/// <summary>
		/// Copies keep the id, so a copy dispatches to the same helper in the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AltDispatchClosure(this.closureid,env,null);
		}
	}
}
