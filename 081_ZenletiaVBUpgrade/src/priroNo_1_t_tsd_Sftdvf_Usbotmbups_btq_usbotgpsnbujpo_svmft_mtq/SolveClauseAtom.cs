/*
 * Implements a closure atom whose apply behavior is one of four variants chosen by closureid, and
 * each variant accepts exactly one argument. For a single argument, a Bind method builds a frame
 * binding XSymbol to it, and apply adjoins that frame to the captured env. The matching Apply
 * method then calls EwiLog with the value of UndeclaredConstantLog and two MigrationConstants
 * values. It returns the result of applying IdKeyword to a list holding the first of those
 * constants. For any other argument count the Bind method returns the empty stream, and apply
 * falls back on exp instead. getcopy rebinds the same variant to another environment.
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
	public class SolveClauseAtom:ClosureAtom
	{
		/// <summary>
		/// Selects the variant run by apply: 3, 2, 1 and 0 use the First, Second, Third and Fourth
		/// Bind/Apply pairs. getcopy carries it over unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only cid and env are kept, and env is kept through
		/// the ClosureAtom base.
		/// </summary>
		public SolveClauseAtom(int cid , Environment env , Globals globals ) : base(env )
		{
			closureid =cid ;
		}

		public override Flowable  apply(Compound  args , Flowable  exp , Globals  globals )
		{
			var  result = (Flowable)null ;
			var  bindings = (Flowable)null ;
			bool beforeLast = default(bool);

			// The cases differ only in which Bind/Apply pair they use. The Apply method runs only
			// when the Bind method returned a frame rather than the empty stream.
			switch(closureid )

			{

			case 3 :
				bindings = BindFirstFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					// The head of bindings is cast to Frame and adjoined to the captured env, so
					// XSymbol resolves to the single argument while ApplyCachedArgs runs.
					result = ApplyCachedArgs ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			case 2 :
				bindings = BindSecondFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					result = ApplySecondArg ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			case 1 :
				bindings = BindThirdFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					result = ApplyThirdArg ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			case 0 :
				bindings = BindFourthFrame ( args , env , globals );
				beforeLast = bindings  !=  KStream.theEmptyStream;
				if (beforeLast)
				{
					result = ApplyFourthArg ( env.adjoin ( (Frame)bindings .getHead () ) , globals );
				}
				break;
			}
			// Checked after the switch, so every variant shares one fallback for argument lists
			// that are not exactly one element long.
			beforeLast = bindings  ==  KStream.theEmptyStream;
			if (beforeLast)
			{
				// With CallXOperatorSymbol as exp, the call yields no solutions rather than an
				// error.
				beforeLast = exp  ==  SymbolCatalog.CallXOperatorSymbol;
				if (beforeLast)
				{
					result = KStream.theEmptyStream;

				}
			else 				{
					beforeLast = exp  is SymbolAtom;
					if (beforeLast)
					{
						result = exp ;

					}
				else 					{
						// Any exp that is neither CallXOperatorSymbol nor another SymbolAtom
						// aborts the call.
						throw new OutOfTheLanguageException( exp);

					}

				}

			}
		return 			result;

		}

		public Flowable  BindFirstFrame (Compound  exp , Environment  env , Globals  globals )
		{

			Frame  frame = PairFrame.nil ;
			// True for an empty list or for one with two or more elements. For example, (a) has a
			// nil cdr and gets bound, while (a b) has a non-nil cdr and gets the empty stream.
			bool noSingleArgument = exp  ==  Compound.nil || exp .cdr  !=  Compound.nil ;
			if (!noSingleArgument)
			{

				// Binds XSymbol to the first element, cast to Flowable, in a fresh frame started
				// from PairFrame.nil.
				frame = frame .addBinding (new Binding( SymbolCatalog.XSymbol , (Flowable) exp .car ) );
				return  frame;
			}
			else 			{

				return  KStream.theEmptyStream;
			}

		}

		public Flowable  ApplyCachedArgs (Environment  env , Globals  globals )
		{

			// Builds the list (value of UndeclaredConstantLog, m244104, z1244105) with crossCons
			// and applies EwiLog to it with a null exp. Every solution of the returned stream is
			// forced, and the stream itself is discarded.
			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.m244104 .crossCons( MigrationConstants.z1244105 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			// The one-element list holding m244104 is built on the first call and stored in
			// m244106, so later calls reuse that Compound. IdKeyword's result is what apply
			// returns.
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .m244106  !=  null? MigrationConstants .m244106  :( MigrationConstants .m244106  = new  Compound( MigrationConstants .m244104 , Compound.nil ) ) ) , null , globals );

		}

		/// <summary>
		/// Same single-argument check and XSymbol binding as BindFirstFrame.
		/// </summary>
		public Flowable  BindSecondFrame (Compound  exp , Environment  env , Globals  globals )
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

		/// <summary>
		/// Same shape as ApplyCachedArgs, with m244096 and m244084 in the log call and the list
		/// cached in z1244097.
		/// </summary>
		public Flowable  ApplySecondArg (Environment  env , Globals  globals )
		{

			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.m244096 .crossCons( MigrationConstants.m244084 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .z1244097  !=  null? MigrationConstants .z1244097  :( MigrationConstants .z1244097  = new  Compound( MigrationConstants .m244096 , Compound.nil ) ) ) , null , globals );

		}

		public Flowable  BindThirdFrame (Compound  exp , Environment  env , Globals  globals )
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

		/// <summary>
		/// Uses m244090 with m244084 for the log call and caches its list in z1244091.
		/// </summary>
		public Flowable  ApplyThirdArg (Environment  env , Globals  globals )
		{

			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.m244090 .crossCons( MigrationConstants.m244084 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .z1244091  !=  null? MigrationConstants .z1244091  :( MigrationConstants .z1244091  = new  Compound( MigrationConstants .m244090 , Compound.nil ) ) ) , null , globals );

		}

		public Flowable  BindFourthFrame (Compound  exp , Environment  env , Globals  globals )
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

		/// <summary>
		/// Uses z1244083 with m244084 for the log call and caches its list in z1244085.
		/// </summary>
		public Flowable  ApplyFourthArg (Environment  env , Globals  globals )
		{

			env .lookupVariable( SymbolCatalog.EwiLog) .apply (env .lookupVariable( SymbolCatalog.UndeclaredConstantLog) .crossCons( MigrationConstants.z1244083 .crossCons( MigrationConstants.m244084 .crossCons( Compound.nil ) ) ) , null , globals ) .forceAllSolutions ();
			return  env .lookupVariable( SymbolCatalog.IdKeyword) .apply (( MigrationConstants .z1244085  !=  null? MigrationConstants .z1244085  :( MigrationConstants .z1244085  = new  Compound( MigrationConstants .z1244083 , Compound.nil ) ) ) , null , globals );

		}

		public override  ClosureAtom  getcopy (Environment  env ) 
		{
			// Passes null for globals, which the constructor ignores. The copy keeps closureid and
			// captures the given env.
			return new SolveClauseAtom(closureid , env , null );
		}

	}
}
