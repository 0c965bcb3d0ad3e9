/*
 * Runs one of four single-argument rule bodies, chosen by closureid, with the same flow as
 * FirstSolveClosure but with its own constants. apply passes args to the selected MatchCase, which
 * binds XSymbol to the sole element of a one-element list or returns the empty stream. On a match,
 * the bound frame is adjoined to the captured environment, and SolveCase forces the EwiLog call
 * before returning the IdKeyword result for a lazily cached one-element list. A rejected match
 * makes apply inspect exp instead.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	[Serializable]
	public class SecondSolveClosure:ClosureAtom
	{
		/// <summary>
		/// For args (foo), this yields a frame with XSymbol bound to foo. For () or a longer list,
		/// it yields KStream.theEmptyStream.
		/// </summary>
		public Flowable MatchCase3 (Compound exp, Environment env, Globals globals){
		// The frame is rebuilt from the empty frame on every call, so nothing carries over between
		// calls.
		Frame frame3900 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3900 = frame3900.addBinding( new Binding(SymbolCatalog.XSymbol, ( (Flowable) (exp.car))));
				return frame3900;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase3 (Environment env, Globals globals){
		// The list passed to EwiLog is (UndeclaredConstantLog value, m245758, m245464).
		// forceAllSolutions runs it fully now, and the value is not kept.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.m245758 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		// The one-element list around z1245759 is created once and stored in m245760, so every
		// later case-3 call passes the same object to IdKeyword.
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.m245760 != null) ? MigrationConstants.m245760 : (MigrationConstants.m245760 = new Compound( (Sexp) (MigrationConstants.z1245759), ((Compound) (Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Identical acceptance rule to MatchCase3; the cases differ only in their Solve constants.
		/// </summary>
		public Flowable MatchCase2 (Compound exp, Environment env, Globals globals){
		Frame frame3901 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3901 = frame3901.addBinding( new Binding(SymbolCatalog.XSymbol, ( (Flowable) (exp.car))));
				return frame3901;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase2 (Environment env, Globals globals){
		// This case logs z1245749, and its cached list lives in z1245751.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.z1245749 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.z1245751 != null) ? MigrationConstants.z1245751 : (MigrationConstants.z1245751 = new Compound( (Sexp) (MigrationConstants.m245750), ((Compound) (Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// An empty args list fails at the exp == Compound.nil test before cdr is read.
		/// </summary>
		public Flowable MatchCase1 (Compound exp, Environment env, Globals globals){
		Frame frame3902 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3902 = frame3902.addBinding( new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return frame3902;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase1 (Environment env, Globals globals){
		// The EwiLog call must complete first, because only the IdKeyword stream is returned to
		// apply.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.m245742 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.m245744 != null) ? MigrationConstants.m245744 : (MigrationConstants.m245744 = new Compound( (Sexp) (MigrationConstants.z1245743), ((Compound) (Compound.nil))))), null, globals);
		}
		
		public Flowable MatchCase0 (Compound exp, Environment env, Globals globals){
		Frame frame3903 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3903 = frame3903.addBinding( new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return frame3903;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase0 (Environment env, Globals globals){
		// Case 0 uses z1245735 in the log list and caches its IdKeyword argument in z1245737.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.z1245735 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.z1245737 != null) ? MigrationConstants.z1245737 : (MigrationConstants.z1245737 = new Compound( (Sexp) (MigrationConstants.m245736), ((Compound) (Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Chooses which case apply runs. Values other than 0 to 3 reach no case.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// Only env goes to the base class; globals is ignored.
		/// </summary>
		public SecondSolveClosure ( int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp matters only when the selected case rejects args. With an unknown closureid, result4
		/// stays null and apply returns null.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			// Keeps the match outcome so that the test after the switch can decide whether to fall
			// back on exp.
			Flowable result4=null;
			switch (closureid)
			{
				case 3:
				{
					result4 = this.MatchCase3(args, env, globals);
					if (( result4 != KStream.theEmptyStream))
					{
				// The XSymbol binding is placed over the captured environment, so SolveCase3
				// resolves XSymbol and the outer names through one environment.
				result = SolveCase3(env.adjoin(( result4.getHead()) as Frame), globals);
					}
					break;
				}
				
				case 2:
				{
					result4 = this.MatchCase2(args, env, globals);
					if (( result4 != KStream.theEmptyStream))
					{
				result = SolveCase2(env.adjoin(( result4.getHead()) as Frame), globals);
					}
					break;
				}
				
				case 1:
				{
					result4 = this.MatchCase1(args, env, globals);
					if (( result4 != KStream.theEmptyStream))
					{
				result = SolveCase1(env.adjoin(( result4.getHead()) as Frame), globals);
					}
					break;
				}
				
				case 0:
				{
					result4 = this.MatchCase0(args, env, globals);
					if (( result4 != KStream.theEmptyStream))
					{
				result = SolveCase0(env.adjoin(( result4.getHead()) as Frame), globals);
					}
					break;
				}
			}
			// This branch runs when the selected case rejected args, for example when args is ().
			if (( result4 == KStream.theEmptyStream))
			{
				if (( exp == SymbolCatalog.CallXOperatorSymbol))
				{
					// For the catalog symbol, a failed match is turned into an empty stream.
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						// Any other SymbolAtom is returned unchanged.
						result = exp;
					}
					else
					{
						// Any exp that is not a symbol cannot be handled, so evaluation stops with
						// this exception.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy ( Environment env)
		{
			// The copy keeps closureid and takes the new env; globals is passed as null because
			// the constructor does not use it.
			return new SecondSolveClosure(closureid, env, null);
		}
	}
}
