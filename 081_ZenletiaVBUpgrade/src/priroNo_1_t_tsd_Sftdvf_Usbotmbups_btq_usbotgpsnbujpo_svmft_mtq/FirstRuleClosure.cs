/*
 * Runs one of four fixed rule cases, chosen by closureid. apply passes the argument list to the
 * matching BuildFrame method. That method accepts only a one-element list and binds its element to
 * XSymbol in a new frame. On a match, the frame is adjoined to the closure's environment, and the
 * matching ResumeCase method emits a log call and returns the result of applying the IdKeyword
 * procedure. On a mismatch, apply falls back on exp: it yields an empty stream, returns the symbol
 * itself, or throws OutOfTheLanguageException.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// Each instance holds one case id plus the environment given to the base constructor. The four
	/// BuildFrame/ResumeCase pairs differ only in which FirstRuleCase constants of
	/// MigrationConstants they use.
	/// </summary>
	[Serializable()]
	public class FirstRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Matches case 3's pattern of exactly one argument. For args (A) the result is a frame
		/// binding XSymbol to A. For (), (A B) or any longer list it returns
		/// KStream.theEmptyStream, which apply compares by reference to detect a failed match.
		/// </summary>
		public Flowable BuildFrame3(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame c;
			
			 if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				c = PairFrame.nil;
				
				// c is reassigned to what addBinding returns, and that returned frame is the value
				// handed back to apply.
				c = c.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				
				
				return c;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// env is the closure environment with the BuildFrame3 frame already adjoined by apply, so
		/// both lookups here resolve against it.
		/// </summary>
		public Flowable ResumeCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the EwiLog procedure to a list built with crossCons: the
			// UndeclaredConstantLog value, then FirstRuleCase3Symbol, then SharedLogArgument.
			// forceAllSolutions drives the call to completion, and its result is discarded. It
			// runs before the IdKeyword call below.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.FirstRuleCase3Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// The one-element list (FirstRuleCase3Symbol) is built on first use and stored in
			// MigrationConstants.FirstRuleCase3List, so later calls reuse that Compound. The
			// Flowable from applying IdKeyword is the closure's result.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.FirstRuleCase3List != null? MigrationConstants.FirstRuleCase3List : (MigrationConstants.FirstRuleCase3List = new Compound(MigrationConstants.FirstRuleCase3Symbol, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Same one-argument pattern as BuildFrame3, used by case 2.
		/// </summary>
		public Flowable BuildFrame2(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame c;
			
			 if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				c = PairFrame.nil;
				
				c = c.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				
				
				return c;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Case 2 counterpart of ResumeCase3, using the FirstRuleCase2 constants.
		/// </summary>
		public Flowable ResumeCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.FirstRuleCase2Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.FirstRuleCase2List != null? MigrationConstants.FirstRuleCase2List : (MigrationConstants.FirstRuleCase2List = new Compound(MigrationConstants.FirstRuleCase2Symbol, Compound.nil)), null, globals);
		}
		
		
		public Flowable BuildFrame1(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame c;
			
			 if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				c = PairFrame.nil;
				
				c = c.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				
				
				return c;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ResumeCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.FirstRuleCase1Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.FirstRuleCase1List != null? MigrationConstants.FirstRuleCase1List : (MigrationConstants.FirstRuleCase1List = new Compound(MigrationConstants.FirstRuleCase1Symbol, Compound.nil)), null, globals);
		}
		
		
		public Flowable BuildFrame0(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame c;
			
			 if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				c = PairFrame.nil;
				
				c = c.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				
				
				return c;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ResumeCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.FirstRuleCase0Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.FirstRuleCase0List != null? MigrationConstants.FirstRuleCase0List : (MigrationConstants.FirstRuleCase0List = new Compound(MigrationConstants.FirstRuleCase0Symbol, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects the case apply runs, and only 0 to 3 have a branch. With any other id the switch
		/// matches nothing, t stays null, and apply returns null.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// globals is accepted but not stored; only cid and env are kept.
		/// </summary>
		public FirstRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		
		
/// <summary>
/// args is matched against the selected case's pattern, and exp is consulted only when that match
/// fails.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null, t = null;
			
			switch(this.closureid)
			
			{
				case 3:
					
					if ((t=BuildFrame3(args, this.env, globals)) != KStream.theEmptyStream)
					{
						// The head of the frame value is cast to Frame and adjoined to this.env,
						// producing the environment ResumeCase3 runs in.
						return ResumeCase3(this.env.adjoin((Frame) t.getHead()), globals);
					}
					break;
				
				case 2:
					
					if ((t=BuildFrame2(args, this.env, globals)) != KStream.theEmptyStream)
					{
						return ResumeCase2(this.env.adjoin((Frame) t.getHead()), globals);
					}
					break;
				
				case 1:
					
					if ((t=BuildFrame1(args, this.env, globals)) != KStream.theEmptyStream)
					{
						return ResumeCase1(this.env.adjoin((Frame) t.getHead()), globals);
					}
					break;
				
				case 0:
					
					if ((t=BuildFrame0(args, this.env, globals)) != KStream.theEmptyStream)
					{
						return ResumeCase0(this.env.adjoin((Frame) t.getHead()), globals);
					}
					break;
			}
			
			// Reached only after a failed match. If exp is CallXOperatorSymbol the result is the
			// empty stream, and any other SymbolAtom is returned as is. Anything else, null
			// included, raises OutOfTheLanguageException.
			if (t == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				
			}
			
			// A null result here means closureid was outside 0 to 3.
			return result;
		}
		
		/// <summary>
		/// Rebuilds the closure over another environment with the same closureid, passing null for
		/// globals, which the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new FirstRuleClosure(closureid, env, null);
		}
	}
}
