/*
 * Runs one of four fixed rule cases selected by closureid, in the same shape as the first-rule
 * closure but with SecondRuleCase constants. apply hands the argument list to the chosen
 * BuildFrame method, which succeeds only for a single-element list and binds that element to
 * XSymbol. If it succeeds, the frame is adjoined to the closure environment and the matching
 * ResumeCase logs through EwiLog, then returns the IdKeyword application. If it fails, exp decides
 * the outcome: an empty stream, exp itself, or an OutOfTheLanguageException.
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
	/// An instance carries one case id and its base environment. Every case pair reads only its own
	/// SecondRuleCase symbol and cached list.
	/// </summary>
	[Serializable()]
	public class SecondRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Pattern for case 3, which needs a list of exactly one element. With args (A) the frame
		/// binds XSymbol to A. With (), (A B) or anything longer it returns the empty-stream
		/// sentinel that apply tests by reference.
		/// </summary>
		public Flowable BuildFrame3(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame c;
			
			 if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				c = PairFrame.nil;
				
				// The frame kept is the one addBinding returns, which is why c is reassigned.
				c = c.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				
				
				return c;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Executes case 3 in env, which already holds the adjoined XSymbol frame from BuildFrame3.
		/// </summary>
		public Flowable ResumeCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The log call passes a list of the UndeclaredConstantLog value, SecondRuleCase3Symbol
			// and SharedLogArgument to EwiLog. Its solutions are all forced and then dropped, and
			// this happens before the IdKeyword call.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SecondRuleCase3Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// SecondRuleCase3List is created on first use as the list (SecondRuleCase3Symbol) and
			// then reused from MigrationConstants. The result of applying IdKeyword to it is
			// returned.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.SecondRuleCase3List != null? MigrationConstants.SecondRuleCase3List : (MigrationConstants.SecondRuleCase3List = new Compound(MigrationConstants.SecondRuleCase3Symbol, Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Case 2 uses the same single-argument check as BuildFrame3.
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
		
		
		public Flowable ResumeCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SecondRuleCase2Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.SecondRuleCase2List != null? MigrationConstants.SecondRuleCase2List : (MigrationConstants.SecondRuleCase2List = new Compound(MigrationConstants.SecondRuleCase2Symbol, Compound.nil)), null, globals);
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
		
		
		/// <summary>
		/// Case 1 counterpart of ResumeCase3, using the SecondRuleCase1 symbol and list.
		/// </summary>
		public Flowable ResumeCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SecondRuleCase1Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.SecondRuleCase1List != null? MigrationConstants.SecondRuleCase1List : (MigrationConstants.SecondRuleCase1List = new Compound(MigrationConstants.SecondRuleCase1Symbol, Compound.nil)), null, globals);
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.SecondRuleCase0Symbol.crossCons(MigrationConstants.SharedLogArgument.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.SecondRuleCase0List != null? MigrationConstants.SecondRuleCase0List : (MigrationConstants.SecondRuleCase0List = new Compound(MigrationConstants.SecondRuleCase0Symbol, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Valid values are 0 to 3. For any other value no case runs, t remains null, and apply
		/// returns null without throwing.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// Only cid and env are retained; the globals argument is ignored.
		/// </summary>
		public SecondRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		
		
/// <summary>
/// args feeds the pattern of the selected case, while exp matters only when the pattern does not
/// match.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null, t = null;
			
			switch(this.closureid)
			
			{
				case 3:
					
					if ((t=BuildFrame3(args, this.env, globals)) != KStream.theEmptyStream)
					{
						// The head of t is cast to Frame and adjoined to this.env, and the
						// resulting environment is what ResumeCase3 receives.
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
			
			// Runs after a failed match. exp equal to CallXOperatorSymbol gives the empty stream,
			// and another SymbolAtom is passed back unchanged. Any other value, null included,
			// throws OutOfTheLanguageException.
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
			
			// Returns null only when closureid selected no case.
			return result;
		}
		
		/// <summary>
		/// Copies this closure onto a different environment, keeping closureid. The null globals is
		/// harmless because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SecondRuleClosure(closureid, env, null);
		}
	}
}
