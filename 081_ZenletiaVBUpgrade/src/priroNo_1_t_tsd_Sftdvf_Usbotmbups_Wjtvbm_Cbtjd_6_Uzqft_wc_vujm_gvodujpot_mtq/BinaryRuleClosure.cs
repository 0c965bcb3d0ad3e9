/*
 * Runs one of four two-argument rules, picked by closureid, that copy attribute values from a
 * source bound as Ref onto a target bound as NewRef. apply calls the matching binder, which
 * requires exactly two arguments and, in three of the rules, a type test on each. It then adjoins
 * the returned frame to the captured env and runs the matching body. When binding fails, the exp
 * argument decides the result. Rule 1 also runs a pattern test on an Epair result, driven by
 * flatmap and a callback through call with label 0.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using gls = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Zenletia.Kablok.Runtime.utils;
	
	[Serializable]
	public class BinaryRuleClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the rule run by apply (3, 2, 1 or 0); getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the environment reaches the base class, where apply reads it
		/// back as env.
		/// </summary>
		public BinaryRuleClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds the first argument to Ref and the second to NewRef with no type test, so (a b)
		/// gives Ref=a, NewRef=b. Any list whose length isn't 2 yields KStream.theEmptyStream,
		/// which apply treats as a failed bind.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Ref,exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewRef,exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyWithBoundArguments(Environment env,Globals globals)
		{
			// Applies whatever procedure is bound to CloneRef in the adjoined environment to the
			// list (Ref NewRef) and returns its result unforced.
			return env.lookupVariable(Symbols.CloneRef).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.NewRef).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Each argument must pass AMHelper.isType for RIdReference; the first failure returns the
		/// empty stream, so a partial frame never escapes.
		/// </summary>
		public Flowable BindTypedArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp.Length() == 2))
			{
				if((AMHelper.isType(Symbols.RIdReference,(Sexp) exp.car,env,globals)))
				{
					cframe = cframe.addBinding(new Binding(Symbols.Ref,exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				if((AMHelper.isType(Symbols.RIdReference,(Sexp) exp.car,env,globals)))
				{
					cframe = cframe.addBinding(new Binding(Symbols.NewRef,exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies IsRefParam and IsOutParam from Ref onto NewRef through their setters.
		/// forceAllSolutions runs each setter here, since the results are discarded, and NewRef
		/// itself is returned.
		/// </summary>
		public Flowable ForceBothOperands(Environment env,Globals globals)
		{
			MUtils.the_sexecuting(Symbols.SetIsRefParam,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.IsRefParam,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			MUtils.the_sexecuting(Symbols.SetIsOutParam,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.IsOutParam,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(Symbols.NewRef);
		}
		/// <summary>
		/// Same as BindTypedArguments, but the type tested is VbIdReference.
		/// </summary>
		public Flowable BindStoredArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp.Length() == 2))
			{
				if((AMHelper.isType(Symbols.VbIdReference,(Sexp) exp.car,env,globals)))
				{
					cframe = cframe.addBinding(new Binding(Symbols.Ref,exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				if((AMHelper.isType(Symbols.VbIdReference,(Sexp) exp.car,env,globals)))
				{
					cframe = cframe.addBinding(new Binding(Symbols.NewRef,exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Copies InsideCall, IsRefParam, IsOutParam and the IsTypeCheck value (through SetIsType)
		/// from Ref to NewRef, each forced before the next.
		/// </summary>
		public Flowable EvaluateConditionalChain(Environment env,Globals globals)
		{
			MUtils.the_sexecuting(Symbols.SetInsideCall,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.InsideCall,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			MUtils.the_sexecuting(Symbols.SetIsRefParam,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.IsRefParam,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			MUtils.the_sexecuting(Symbols.SetIsOutParam,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.IsOutParam,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			MUtils.the_sexecuting(Symbols.SetIsType,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.IsTypeCheck,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			(((TestMembership(env,globals).getHead()==Globals.FALSE)?Globals.TRUE:ApplyNegatedCheck(env,globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.NewRef);
		}
		/// <summary>
		/// Applies the procedure bound to Epair to (Ref NewRef) and takes its first result. It then
		/// asks ExpandFunctorList whether that result matches Epair with exactly two IdSymbol
		/// terms, each holding one item. Returns TRUE unless the match yields
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable TestMembership(Environment env,Globals globals)
		{
			Sexp car = env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.NewRef).crossCons(Compound.nil)),null,globals).getHead();
			Flowable st = null;
			Frame cframe0 = PairFrame.nil;
			if((st = ExpandFunctorList(car,cframe0,env,globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				st = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		public Flowable ExpandFunctorList(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null from WfeHelper.wfeFunctorCheckExpression means the functor isn't Epair;
			// otherwise the items after the head go to FlatMapRemainder.
			if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.Epair)) == null))
			{
				return FlatMapRemainder(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first item as an IdSymbol term, then flatmaps each resulting frame through a
		/// GenericInternalFunction that calls back into call with label 0, carrying the rest of the
		/// list, env and globals. An empty list gives the empty stream.
		/// </summary>
		public Flowable FlatMapRemainder(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp == Compound.nil))
			{
				return ExpandFunctorFrame(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpectSingleExpression(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// True only for a list of exactly one element: (y) passes, while () and (y z) fail.
			if(!((((exp == Compound.nil)?true:!(exp.cdr == Compound.nil)))))
			{
				return ExpandSingleFunctor(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSingleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Applies the same IdSymbol test as ExpandFunctorFrame, here to the second Epair item.
			if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdSymbol)) == null))
			{
				return ReturnSingleFrame(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnSingleFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Passes the incoming frame through unchanged when exactly one item remains, so the
			// match adds no bindings.
			if(!((((exp == Compound.nil)?true:!(exp.cdr == Compound.nil)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFunctorFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdSymbol)) == null))
			{
				return ReturnFrame(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!((((exp == Compound.nil)?true:!(exp.cdr == Compound.nil)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyNegatedCheck(Environment env,Globals globals)
		{
			MUtils.the_sexecuting(Symbols.SetRaiseEvent,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.RaiseEvent,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			// RaiseEvent is copied and forced first; the IsInDot setter's result is returned for
			// EvaluateConditionalChain to force.
			return MUtils.the_sexecuting(Symbols.SetIsInDot,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.IsInDot,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Binds only if both arguments pass the VbUserType test.
		/// </summary>
		public Flowable BindSymbolArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp.Length() == 2))
			{
				if((AMHelper.isType(Symbols.VbUserType,(Sexp) exp.car,env,globals)))
				{
					cframe = cframe.addBinding(new Binding(Symbols.Ref,exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				if((AMHelper.isType(Symbols.VbUserType,(Sexp) exp.car,env,globals)))
				{
					cframe = cframe.addBinding(new Binding(Symbols.NewRef,exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateGuardedSequence(Environment env,Globals globals)
		{
			MUtils.the_sexecuting(Symbols.SetInfo,env.lookupVariable(Symbols.NewRef)).apply(MUtils.the_sexecuting(Symbols.Info,env.lookupVariable(Symbols.Ref)).crossCons(Compound.nil),null,globals).forceAllSolutions();
			(((env.lookupVariable(Symbols.Asp).apply(Compound.nil,null,globals).getHead()==Globals.FALSE)?Globals.FALSE:MUtils.the_sexecuting(Symbols.ProcessedAsp,env.lookupVariable(Symbols.Ref))).getHead()==Globals.FALSE?Globals.TRUE:MUtils.the_sexecuting(Symbols.SetProcessedAsp,env.lookupVariable(Symbols.NewRef)).apply(Compound.nil,null,globals)).forceAllSolutions();
			// The value given to NewRef comes from the environment's TyperDeclaredWithNew binding,
			// not from Ref.
			return MUtils.the_sexecuting(Symbols.SetTyperDeclaredWithNew,env.lookupVariable(Symbols.NewRef)).apply(env.lookupVariable(Symbols.TyperDeclaredWithNew).crossCons(Compound.nil),null,globals);
		}
		
		/// <summary>
		/// Callback for GenericInternalFunction: label 0 unpacks list, environment and globals from
		/// state, with the current frame as arg. Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			Flowable __returned__ = null;
			switch (label) 
			{

				case 0:
					__returned__ = ExpectSingleExpression((Compound) state[0],(Frame)arg,(Environment) state[1],(Globals) state[2]);
					break;
			}
			return __returned__;
		}
		
		/// <summary>
		/// For example, closureid 2 with two RIdReference arguments binds them, adjoins the frame's
		/// head to env, runs ForceBothOperands and returns NewRef.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returned = null;
			Flowable frmString = null;
			switch(closureid)
			{
				case 3:
					frmString = BindTwoArguments(args,env,globals);
					if(!(frmString == KStream.theEmptyStream))
					{
						returned = ApplyWithBoundArguments(env.adjoin((Frame) frmString.getHead()),globals);
					}

					break;
				case 2:
					frmString = BindTypedArguments(args,env,globals);
					if(!(frmString == KStream.theEmptyStream))
					{
						returned = ForceBothOperands(env.adjoin((Frame) frmString.getHead()),globals);
					}

					break;
				case 1:
					frmString = BindStoredArguments(args,env,globals);
					if(!(frmString == KStream.theEmptyStream))
					{
						returned = EvaluateConditionalChain(env.adjoin((Frame) frmString.getHead()),globals);
					}

					break;
				case 0:
					frmString = BindSymbolArguments(args,env,globals);
					if(!(frmString == KStream.theEmptyStream))
					{
						returned = EvaluateGuardedSequence(env.adjoin((Frame) frmString.getHead()),globals);
					}

					break;
			}
			// On a failed bind, CallXOperator gives the empty stream, another symbol is handed
			// back unchanged, and any other exp raises OutOfTheLanguageException.
			if(frmString == KStream.theEmptyStream)
			{
				if(exp == Symbols.CallXOperator)
				{
					returned = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					returned = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}

			}
			return returned;
		}
		/// <summary>
		/// Keeps closureid but binds the given environment; the null globals is ignored by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new BinaryRuleClosure(closureid,env,null);
		}
	}
}
