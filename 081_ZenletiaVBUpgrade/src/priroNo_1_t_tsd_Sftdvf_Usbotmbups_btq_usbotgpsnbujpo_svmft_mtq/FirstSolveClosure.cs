/*
 * Runs one of four single-argument rule bodies in the Kablok runtime, chosen by closureid when
 * apply is called. apply passes the argument list to the matching MatchCase, which accepts only a
 * one-element list and binds XSymbol to that element in a new frame. On success that frame is
 * adjoined to the captured environment, and the paired SolveCase calls the EwiLog procedure to
 * completion before returning what IdKeyword yields for a cached one-element list. When matching
 * fails, apply falls back on exp and yields the empty stream, exp itself or an exception.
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
	public class FirstSolveClosure:ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly one element. For (foo), exp is not nil and its cdr is
		/// nil, so this returns a frame binding XSymbol to foo. For () or (a b), it returns
		/// KStream.theEmptyStream, which apply tests by reference.
		/// </summary>
		public Flowable MatchCase3 (Compound exp, Environment env, Globals globals){
		// Each call starts from the empty frame, so the returned frame holds only the one binding
		// added below.
		Frame frame3904 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3904 = frame3904.addBinding( new Binding(SymbolCatalog.XSymbol, ( (Flowable) (exp.car))));
				return frame3904;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase3 (Environment env, Globals globals){
		// Nested crossCons onto Compound.nil builds the list (UndeclaredConstantLog value,
		// m245788, m245464), which is passed to the EwiLog procedure. forceAllSolutions runs that
		// stream to its end here, and its result is dropped.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.m245788 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		// The argument list is built on the first call and stored in MigrationConstants.m245790.
		// Later calls find the field non-null and reuse the same Compound.
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.m245790 != null) ? MigrationConstants.m245790 : (MigrationConstants.m245790 = new Compound( (Sexp) (MigrationConstants.z1245789), ((Compound) (Compound.nil))))), null, globals);
		}
		
		
		/// <summary>
		/// Uses the same one-element test as MatchCase3, so all four cases accept exactly the same
		/// argument shapes.
		/// </summary>
		public Flowable MatchCase2 (Compound exp, Environment env, Globals globals){
		Frame frame3905 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3905 = frame3905.addBinding( new Binding(SymbolCatalog.XSymbol, ( (Flowable) (exp.car))));
				return frame3905;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase2 (Environment env, Globals globals){
		// Differs from SolveCase3 only in the constants used: z1245779 here, and z1245781 for the
		// cached list below.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.z1245779 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.z1245781 != null) ? MigrationConstants.z1245781 : (MigrationConstants.z1245781 = new Compound( (Sexp) (MigrationConstants.m245780), ((Compound) (Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// A two-element list such as (a b) fails here because its cdr is not nil.
		/// </summary>
		public Flowable MatchCase1 (Compound exp, Environment env, Globals globals){
		Frame frame3906 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3906 = frame3906.addBinding( new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return frame3906;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase1 (Environment env, Globals globals){
		// The log call must finish before the IdKeyword call, because only the latter's stream is
		// returned.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.m245772 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.m245774 != null) ? MigrationConstants.m245774 : (MigrationConstants.m245774 = new Compound( (Sexp) (MigrationConstants.z1245773), ((Compound) (Compound.nil))))), null, globals);
		}
		
		
		public Flowable MatchCase0 (Compound exp, Environment env, Globals globals){
		Frame frame3907 = PairFrame.nil;
		if (!(((exp == Compound.nil) || ((exp.cdr) != Compound.nil))))
			{
				frame3907 = frame3907.addBinding( new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return frame3907;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SolveCase0 (Environment env, Globals globals){
		// The log list ends with m245464, as it does in every case.
		env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons( ( (Sexp) (MigrationConstants.z1245765 )).crossCons( ( (Sexp) (MigrationConstants.m245464 )).crossCons( (Flowable) (Compound.nil )))), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.IdKeyword).apply((( MigrationConstants.z1245767 != null) ? MigrationConstants.z1245767 : (MigrationConstants.z1245767 = new Compound( (Sexp) (MigrationConstants.m245766), ((Compound) (Compound.nil))))), null, globals);
		}
		
		
		/// <summary>
		/// Selects the Match/Solve pair that apply runs; only the values 0 to 3 have a case. It is
		/// set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// globals is accepted but not stored. Only env reaches the base class.
		/// </summary>
		public FirstSolveClosure ( int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the call's argument list; exp is read only when the selected case rejects args.
		/// For a closureid outside 0 to 3, no case runs and result4 stays null. Neither fallback
		/// branch is then taken, so the method returns null.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			// Holds the MatchCase outcome. The check after the switch uses it to decide whether
			// the fallback on exp runs.
			Flowable result4=null;
			switch (closureid)
			{
				case 3:
				{
					result4 = this.MatchCase3(args, env, globals);
					if (( result4 != KStream.theEmptyStream))
					{
				// The matched frame is layered over the closure's environment so that SolveCase3
				// can see XSymbol. The as cast gives null if the head is not a Frame.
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
			// This branch runs when the selected case rejected args, for example when args is (a
			// b).
			if (( result4 == KStream.theEmptyStream))
			{
				if (( exp == SymbolCatalog.CallXOperatorSymbol))
				{
					// A failed call is reported as an empty stream when exp is the catalog symbol,
					// matched by reference.
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						// Any other symbol passes through unchanged as the result.
						result = exp;
					}
					else
					{
						// Any exp that is neither that symbol nor a SymbolAtom ends evaluation
						// with this exception.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy ( Environment env)
		{
			// Rebinds the same case to another environment. null is passed for globals, which the
			// constructor does not read.
			return new FirstSolveClosure(closureid, env, null);
		}
	}
}
