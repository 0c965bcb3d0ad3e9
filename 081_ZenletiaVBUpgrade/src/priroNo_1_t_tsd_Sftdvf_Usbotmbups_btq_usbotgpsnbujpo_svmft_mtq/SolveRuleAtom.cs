/*
 * Provides a closure atom with four single-argument behaviors selected by closureid, built like
 * SolveClauseAtom but with its own Lead, Tail, Mid and Last method pairs and constants. apply
 * first asks the chosen Bind method for a frame. A one-element argument list gives a frame binding
 * XSymbol to that element, which is adjoined to the captured env before the matching Apply method
 * runs. Each Apply method eagerly runs EwiLog on the value of UndeclaredConstantLog plus two
 * MigrationConstants values. It then returns what IdKeyword produces for a cached one-element
 * list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	[Serializable()]
	public class SolveRuleAtom:ClosureAtom
	{
		/// <summary>
		/// Picks the method pair: 3 is Lead, 2 is Tail, 1 is Mid and 0 is Last.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not kept; env is held by the ClosureAtom base.
		/// </summary>
		public SolveRuleAtom(int cid , Environment env , Globals globals ) : base(env )
		{
			closureid =cid ;
		}

		public override Flowable  apply(Compound  args , Flowable  exp , Globals  globals )
		{
			var  result = (Flowable)null ;
			var  bindings = (Flowable)null ;
			bool beforeLast = default(bool);

			// A Bind method returning the empty stream skips its Apply method, leaving the outcome
			// to the fallback below.
			switch(closureid )

			{

			case 3 :
				bindings = BindLeadFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					// Extends the captured env with the new frame, so ApplyLeadArgs sees XSymbol
					// bound to the argument without changing env itself.
					result = ApplyLeadArgs ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			case 2 :
				bindings = BindTailFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					result = ApplyTailArgs ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			case 1 :
				bindings = BindMidFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					result = ApplyMidArgs ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			case 0 :
				bindings = BindLastFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					result = ApplyLastArgs ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			}
			// Reached by every variant whose argument list was empty or had more than one element.
			beforeLast = bindings  ==  KStream.theEmptyStream;
			if (beforeLast)
			{
				beforeLast = exp  ==  SymbolCatalog.CallXOperatorSymbol;
				if (beforeLast)
				{
					// CallXOperatorSymbol makes the result an empty stream of solutions.
					result = KStream.theEmptyStream;

				}
			else 				{
					beforeLast = exp  is SymbolAtom;
					if (beforeLast)
					{
						// Any other SymbolAtom is handed back unchanged as the result.
						result = exp ;

					}
				else 					{
						// exp values that are not symbols are rejected with
						// OutOfTheLanguageException.
						throw new OutOfTheLanguageException( exp);

					}

				}

			}
		return 			result;

		}

		public Flowable  BindLeadFrame (Compound  exp , Environment  env , Globals  globals )
		{

			Frame  frame = PairFrame.nil ;
			// An empty list or a list with a non-nil cdr fails the check. For example, (x) passes,
			// while () and (x y) both yield the empty stream.
			bool noSingleArgument = exp  ==  Compound.nil || exp .cdr  !=  Compound.nil ;
			if (!noSingleArgument)
			{

				// The frame starts from PairFrame.nil, so XSymbol is its only binding.
				frame = frame .addBinding (new Binding( SymbolCatalog.XSymbol , (Flowable) exp .car ) );
				return  frame;
			}
			else 			{

				return  KStream.theEmptyStream;
			}

		}

		public Flowable  ApplyLeadArgs (Environment  env , Globals  globals )
		{

			// The log call's argument list is (value of UndeclaredConstantLog, z1244077,
			// z1244063). forceAllSolutions runs it to completion before IdKeyword is applied, and
			// its stream is dropped.
			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.z1244077 .crossCons( MigrationConstants.z1244063 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			// m244078 holds (z1244077) after the first call, so the Compound is allocated once and
			// reused.
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .m244078  !=  null? MigrationConstants .m244078  :( MigrationConstants .m244078  = new  Compound( MigrationConstants .z1244077 , Compound.nil ) ) ) , null , globals );

		}

		/// <summary>
		/// Same one-argument test and XSymbol binding as BindLeadFrame.
		/// </summary>
		public Flowable  BindTailFrame (Compound  exp , Environment  env , Globals  globals )
		{

			Frame  frame = PairFrame.nil ;
			bool noSingleArgument = exp  ==  Compound.nil || exp .cdr  !=  Compound.nil ;
			if (!noSingleArgument)
			{

				frame = frame .addBinding (new Binding( SymbolCatalog.XSymbol , (Flowable) exp .car ) );
				return  frame;
			}
			else 			{

				return  KStream.theEmptyStream;
			}

		}

		public Flowable  ApplyTailArgs (Environment  env , Globals  globals )
		{

			// Tail variant: z1244069 with z1244063 in the log call.
			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.z1244069 .crossCons( MigrationConstants.z1244063 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			// Caches (z1244069) in m244070 on first use.
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .m244070  !=  null? MigrationConstants .m244070  :( MigrationConstants .m244070  = new  Compound( MigrationConstants .z1244069 , Compound.nil ) ) ) , null , globals );

		}

		public Flowable  BindMidFrame (Compound  exp , Environment  env , Globals  globals )
		{

			Frame  frame = PairFrame.nil ;
			bool noSingleArgument = exp  ==  Compound.nil || exp .cdr  !=  Compound.nil ;
			if (!noSingleArgument)
			{

				frame = frame .addBinding (new Binding( SymbolCatalog.XSymbol , (Flowable) exp .car ) );
				return  frame;
			}
			else 			{

				return  KStream.theEmptyStream;
			}

		}

		public Flowable  ApplyMidArgs (Environment  env , Globals  globals )
		{

			// Mid variant: m244062 with z1244063 in the log call, and the list is cached in
			// m244064.
			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.m244062 .crossCons( MigrationConstants.z1244063 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .m244064  !=  null? MigrationConstants .m244064  :( MigrationConstants .m244064  = new  Compound( MigrationConstants .m244062 , Compound.nil ) ) ) , null , globals );

		}

		public Flowable  BindLastFrame (Compound  exp , Environment  env , Globals  globals )
		{

			Frame  frame = PairFrame.nil ;
			bool noSingleArgument = exp  ==  Compound.nil || exp .cdr  !=  Compound.nil ;
			if (!noSingleArgument)
			{

				frame = frame .addBinding (new Binding( SymbolCatalog.XSymbol , (Flowable) exp .car ) );
				return  frame;
			}
			else 			{

				return  KStream.theEmptyStream;
			}

		}

		public Flowable  ApplyLastArgs (Environment  env , Globals  globals )
		{

			// Last variant: m244056 with m243984 in the log call, unlike the other three, which
			// pair their constant with z1244063.
			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.m244056 .crossCons( MigrationConstants.m243984 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			// Caches (m244056) in z1244057 on first use.
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .z1244057  !=  null? MigrationConstants .z1244057  :( MigrationConstants .z1244057  = new  Compound( MigrationConstants .m244056 , Compound.nil ) ) ) , null , globals );

		}

		public override  ClosureAtom  getcopy (Environment  env ) 
		{
			// The copy has the same closureid, is bound to the given env, and passes null for the
			// unused globals.
			return new SolveRuleAtom(closureid , env , null );
		}

	}
}
