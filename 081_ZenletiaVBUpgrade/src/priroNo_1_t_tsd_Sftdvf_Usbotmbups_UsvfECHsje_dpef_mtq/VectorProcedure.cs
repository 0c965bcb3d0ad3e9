/*
 * Implements a callable procedure atom whose integer id picks one of four clauses; each clause
 * first matches the argument list and then builds a result from the bindings it produced. For ids
 * 1 to 3, a match method binds the first two arguments in a fresh frame and hands the third to
 * MatchSchArgs with a nested matcher. That matcher accepts only an IdKeyword form wrapping one
 * fixed cached template. Id 0 simply binds three arguments. On success, apply either runs the
 * clause's Apply method on the environment extended with the first matching frame, or, for
 * CallXOperator, maps every frame through GenericInternalFunction back into call with a label one
 * below the id; the Apply methods for ids 1 to 3 end in a call to the ChangeEventParam2 procedure.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// A serializable closure whose behaviour is fixed by closureid; the environment it captures
	/// comes from the ClosureAtom base, and every clause extends that environment.
	/// </summary>
	[Serializable]
	public class VectorProcedure : ClosureAtom
	{
		/// <summary>
		/// Selects the clause in apply: 3 is the new-name clause, 2 the original-name-reference
		/// clause, 1 the original-name clause, and 0 the default three-argument form.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null for it.
		/// </summary>
		public VectorProcedure(int cid,Environment env, Globals globals) :base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Accepts a form whose functor is IdKeyword and whose sole argument equals
		/// NewNameTemplate. On success the incoming frame passes through unchanged; otherwise the
		/// empty stream signals no match. The two sibling matchers below follow the same shape with
		/// their own templates.
		/// </summary>
		[Serializable]
		public class NewNameMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public NewNameMatcher(Environment e)
			{
				this.env = e;
			}
			/// <summary>
			/// exp is the argument list after the functor and must hold exactly one element, so (t)
			/// with t equal to the template matches while () or (t u) do not.
			/// </summary>
			public Flowable MatchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) CachedCompounds.NewNameTemplate))
				{
				  return cframe;
				}
				else
				  return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return this.MatchFunctor(exp,cframe,env,globals);
			}
			public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				// WfeHelper returns null when exp is not an IdKeyword-headed form, so the cast
				// below runs only on a confirmed compound.
				Sexp obj1 = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolTable2.IdKeyword)) ;
				if(obj1!=null)
				{
					Compound obj2 = (Compound) obj1;
					return (MatchArguments((((Compound) obj2).cdr ),(cframe),(env),globals) );
				}
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Same as NewNameMatcher, but it tests against OriginalNameRefTemplate.
		/// </summary>
		[Serializable]
		public class OriginalNameRefMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public OriginalNameRefMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) CachedCompounds.OriginalNameRefTemplate))
				{
				  return cframe;
				}
				else
				  return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return this.MatchFunctor(exp,cframe,env,globals);
			}
			public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				Sexp obj1 = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolTable2.IdKeyword)) ;
				if(obj1!=null)
				{
					Compound obj2 = (Compound) obj1;
					return (MatchArguments((((Compound) obj2).cdr ),(cframe),(env),globals) );
				}
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Same as NewNameMatcher, but it tests against OriginalNameTemplate.
		/// </summary>
		[Serializable]
		public class OriginalNameMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public OriginalNameMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
			{
				if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) CachedCompounds.OriginalNameTemplate))
				{
				  return cframe;
				}
				else
				  return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return this.MatchFunctor(exp,cframe,env,globals);
			}
			public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				Sexp obj1 = (exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolTable2.IdKeyword)) ;
				if(obj1!=null)
				{
					Compound obj2 = (Compound) obj1;
					return (MatchArguments((((Compound) obj2).cdr ),(cframe),(env),globals) );
				}
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Expects exactly three arguments: the first is bound to ParamName and the second to
		/// EventArgsNameKey in a fresh frame, and the third goes to the nested matcher. For (p e x)
		/// this yields frames holding p and e. (p e) fails on the last test because exp is nil, and
		/// (p e x y) fails because exp.cdr is not nil.
		/// </summary>
		public Flowable MatchNewNameClause(Compound exp,Environment env,Globals globals)
		{
			Frame extendedEnv = PairFrame.nil;
			if(exp != Compound.nil)
			{
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.ParamName,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;	
			if(exp != Compound.nil)
			{
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.EventArgsNameKey,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;	
			// The flatmap runs SchMatcherInternalFunction, keyed on Sch, over each frame from
			// MatchSchArgs; the Apply method looks Sch up, so a successful frame needs to supply
			// it.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return ((Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new VectorProcedure.NewNameMatcher(env),null),exp.car,extendedEnv,env,globals)).flatmap(new SchMatcherInternalFunction(SymbolTable2.Sch,new SchMatcherFuncList(new VectorProcedure.NewNameMatcher(env),null),exp.car,env));	
			return KStream.theEmptyStream;
		}// end predicate
		/// <summary>
		/// Computes ChangeEventParam2(ParamName, EventArgsNameKey, Caret(Sch,
		/// Id(EventArgsNameKey))), building each argument list with crossCons onto nil. The caller
		/// must pass an environment already extended with a frame from MatchNewNameClause.
		/// </summary>
		public Flowable ApplyNewNameClause(Environment env,Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolTable2.ChangeEventParam2)).apply((env.lookupVariable(SymbolTable2.ParamName)).crossCons((env.lookupVariable(SymbolTable2.EventArgsNameKey)).crossCons((env.lookupVariable(SymbolTable2.CaretKeyword)).apply((env.lookupVariable(SymbolTable2.Sch)).crossCons((env.lookupVariable(SymbolTable2.IdKeyword)).apply((env.lookupVariable(SymbolTable2.EventArgsNameKey)).crossCons((Compound)Compound.nil),(Flowable) null,globals).crossCons((Compound)Compound.nil)),(Flowable) null,globals).crossCons((Compound)Compound.nil))),(Flowable) null,globals);
		}// end apply
		/// <summary>
		/// Same argument shape and rules as MatchNewNameClause, with OriginalNameRefMatcher as the
		/// nested test.
		/// </summary>
		public Flowable MatchOriginalNameRefClause(Compound exp,Environment env,Globals globals)
		{
			Frame extendedEnv = PairFrame.nil;
			if(exp != Compound.nil)
			{
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.ParamName,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;	
			if(exp != Compound.nil)
			{
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.EventArgsNameKey,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;	
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return ((Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new VectorProcedure.OriginalNameRefMatcher(env),null),exp.car,extendedEnv,env,globals)).flatmap(new SchMatcherInternalFunction(SymbolTable2.Sch,new SchMatcherFuncList(new VectorProcedure.OriginalNameRefMatcher(env),null),exp.car,env));	
			return KStream.theEmptyStream;
		}// end predicate
		/// <summary>
		/// Runs three calls in order. It defines ResultId as Id applied to ParamName, then calls
		/// the procedure under SetIsRefParam on that result with the single argument TRUE, forcing
		/// all solutions of both so their effects happen before the last step. The final call reads
		/// ResultId, so the define must stay ahead of it.
		/// </summary>
		public Flowable ApplyOriginalNameRefClause(Environment env,Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.ResultId,(Flowable) env.lookupVariable(SymbolTable2.IdKeyword).apply((env.lookupVariable(SymbolTable2.ParamName)).crossCons((Compound)Compound.nil),(Flowable) null,globals))).forceAllSolutions();
			((Flowable) MUtils.the_sexecuting(SymbolTable2.SetIsRefParam,(Flowable) env.lookupVariable(SymbolTable2.ResultId)).apply((((CachedCompounds.EventCompoundSlot51 == null)?CachedCompounds.EventCompoundSlot51= new Compound((Sexp) Globals.TRUE,(Compound) Compound.nil):CachedCompounds.EventCompoundSlot51)),(Flowable) null,globals)).forceAllSolutions();
			// Unlike the other clauses, the Caret argument reuses the already computed ResultId
			// instead of calling Id again.
			return ((Flowable) env.lookupVariable(SymbolTable2.ChangeEventParam2)).apply((env.lookupVariable(SymbolTable2.ParamName)).crossCons((env.lookupVariable(SymbolTable2.EventArgsNameKey)).crossCons((env.lookupVariable(SymbolTable2.CaretKeyword)).apply((env.lookupVariable(SymbolTable2.Sch)).crossCons((env.lookupVariable(SymbolTable2.ResultId)).crossCons((Compound)Compound.nil)),(Flowable) null,globals).crossCons((Compound)Compound.nil))),(Flowable) null,globals);
		}// end apply
		/// <summary>
		/// Same argument shape as MatchNewNameClause, tested with OriginalNameMatcher.
		/// </summary>
		public Flowable MatchOriginalNameClause(Compound exp,Environment env,Globals globals)
		{
			Frame extendedEnv = PairFrame.nil;
			if(exp != Compound.nil)
			{
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.ParamName,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;	
			if(exp != Compound.nil)
			{
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.EventArgsNameKey,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;	
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return ((Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new VectorProcedure.OriginalNameMatcher(env),null),exp.car,extendedEnv,env,globals)).flatmap(new SchMatcherInternalFunction(SymbolTable2.Sch,new SchMatcherFuncList(new VectorProcedure.OriginalNameMatcher(env),null),exp.car,env));	
			return KStream.theEmptyStream;
		}// end predicate
		/// <summary>
		/// Differs from ApplyNewNameClause only in applying Id to ParamName rather than to
		/// EventArgsNameKey.
		/// </summary>
		public Flowable ApplyOriginalNameClause(Environment env,Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolTable2.ChangeEventParam2)).apply((env.lookupVariable(SymbolTable2.ParamName)).crossCons((env.lookupVariable(SymbolTable2.EventArgsNameKey)).crossCons((env.lookupVariable(SymbolTable2.CaretKeyword)).apply((env.lookupVariable(SymbolTable2.Sch)).crossCons((env.lookupVariable(SymbolTable2.IdKeyword)).apply((env.lookupVariable(SymbolTable2.ParamName)).crossCons((Compound)Compound.nil),(Flowable) null,globals).crossCons((Compound)Compound.nil)),(Flowable) null,globals).crossCons((Compound)Compound.nil))),(Flowable) null,globals);
		}// end apply
		/// <summary>
		/// Matches any list of length three, binding ParamName, EventArgsNameKey and Body with no
		/// nested matcher. The frame is returned directly, and apply reads it through getHead just
		/// as it does the streams from the other match methods.
		/// </summary>
		public Flowable MatchDefaultClause(Compound exp,Environment env,Globals globals)
		{
			Frame extendedEnv = PairFrame.nil;
			if(exp.Length()==3)
			{
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.ParamName,(Flowable) exp.car));
				exp = exp.cdr;
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.EventArgsNameKey,(Flowable) exp.car));
				exp = exp.cdr;
				extendedEnv=extendedEnv.addBinding(new Binding(SymbolTable2.Body,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;	
			return extendedEnv;
		}// end predicate
		/// <summary>
		/// Returns the third argument as bound; apply takes this clause the same way even when
		/// called with CallXOperator.
		/// </summary>
		public Flowable ApplyDefaultClause(Environment env,Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolTable2.Body));
		}// end apply
		/// <summary>
		/// Rebinds the same clause to another environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new VectorProcedure(closureid,env,null);
		}
		/// <summary>
		/// args is the argument list, and exp tells how the procedure was reached: CallXOperator
		/// asks for every solution, anything else for a direct result.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable aargs = null;
			Flowable analysis = null;
			if(this.closureid == 3)
			{
				analysis=MatchNewNameClause(args,env,globals);
				if(analysis != KStream.theEmptyStream)
				{
					// A direct call keeps only the first matching frame; the CallXOperator path
					// maps all frames through call with label 2.
					if(exp != SymbolTable2.CallXOperator)
						aargs=ApplyNewNameClause(env.adjoin((Frame) analysis.getHead()),globals);
					else
						aargs=((Flowable)analysis).flatmap(new GenericInternalFunction(this,2,new object[] {(Globals) globals}));
				}
			}
			else
			if(this.closureid == 2)
			{
				analysis=MatchOriginalNameRefClause(args,env,globals);
				if(analysis != KStream.theEmptyStream)
				{
					if(exp != SymbolTable2.CallXOperator)
						aargs=ApplyOriginalNameRefClause(env.adjoin((Frame) analysis.getHead()),globals);
					else
						aargs=((Flowable)analysis).flatmap(new GenericInternalFunction(this,1,new object[] {(Globals) globals}));
				}
			}
			else
			if(this.closureid == 1)
			{
				analysis=MatchOriginalNameClause(args,env,globals);
				if(analysis != KStream.theEmptyStream)
				{
					if(exp != SymbolTable2.CallXOperator)
						aargs=ApplyOriginalNameClause(env.adjoin((Frame) analysis.getHead()),globals);
					else
						aargs=((Flowable)analysis).flatmap(new GenericInternalFunction(this,0,new object[] {(Globals) globals}));
				}
			}
			else
			if(this.closureid == 0)
			{
				analysis=MatchDefaultClause(args,env,globals);
				if(analysis != KStream.theEmptyStream)
				{
					aargs=ApplyDefaultClause(env.adjoin((Frame) analysis.getHead()),globals);
				}
			}
			// When the clause did not match, a CallXOperator request yields no solutions, a symbol
			// is returned as itself, and any other expression raises OutOfTheLanguageException.
			if(analysis == KStream.theEmptyStream)
			{
				if(exp == SymbolTable2.CallXOperator)
					aargs=KStream.theEmptyStream;
				else
				if(exp is SymbolAtom)
					return exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return aargs;
		}// end apply
		/// <summary>
		/// Callback from GenericInternalFunction. label is the clause id minus one, state[0]
		/// carries the Globals captured in apply, and arg is a match result whose head is the frame
		/// to adjoin.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		 {
			Flowable res = null;
			switch (label)
			{
				case 2:
					// The extended environment is kept in the static
					// InternalFunction.addjoinresult, which every caller shares, before it is
					// passed to the Apply method; labels other than 0 to 2 return null.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					res = this.ApplyNewNameClause(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					res = this.ApplyOriginalNameRefClause(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					res = this.ApplyOriginalNameClause(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
			  }
			 return res;
		}
	}
}
