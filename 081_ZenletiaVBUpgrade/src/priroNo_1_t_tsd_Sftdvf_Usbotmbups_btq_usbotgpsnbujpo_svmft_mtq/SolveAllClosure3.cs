/*
 * Implements a closure atom that, according to a stored case id, accepts only a one-element
 * argument list, binds that element to XSymbol in a fresh frame and runs one of four case bodies
 * in the closure environment extended by that frame. Each case body applies the EwiLog value to a
 * list built from the UndeclaredConstantLog value, a case constant and m245994, forcing and
 * discarding all its solutions. It then applies the IdKeyword value to a one-element list cached
 * in a static MigrationConstants field. When the bind fails, apply decides the result from exp
 * alone.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	[Serializable]
	public class SolveAllClosure3 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is a one-element list. For args (a) it returns a frame binding
		/// XSymbol to a. For nil or (a b) it returns the empty stream, which apply treats as
		/// failure. env and globals are unused.
		/// </summary>
		public Flowable BindFrameCase3( Compound exp, Environment env, Globals globals)
		{
			Frame ret = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Read negated: exp is not nil and its cdr is nil.
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return ret;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// env must already be the closure environment adjoined with the frame from BindFrameCase3.
		/// </summary>
		public Flowable SolveCase3( Environment env, Globals globals)
		{
			// forceAllSolutions drives the logging application to completion before IdKeyword is
			// applied; its returned value is discarded.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246047.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			// The list holding z1246047 is built on the first call and stored in m246048. Later
			// calls, from this or any other instance, reuse that same Compound object.
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246048 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246048;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246047, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246048 = targ;
			}
			return ret.apply(targ, null, globals);
		}
		/// <summary>
		/// Identical to BindFrameCase3; the four BindFrame methods differ only in name.
		/// </summary>
		public Flowable BindFrameCase2(Compound exp, Environment env, Globals globals)
		{
			Frame ret = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return ret;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SolveCase2( Environment env, Globals globals)
		{
			// Differs from case 3 only in its constants: z1246039 is logged, and the cached list
			// lives in m246040.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246039.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246040 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246040;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246039, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246040 = targ;
			}
			return ret.apply(targ, null, globals);
		}
		public Flowable BindFrameCase1(Compound exp, Environment env, Globals globals)
		{
			Frame ret = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return ret;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SolveCase1( Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246033.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246034 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246034;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246033, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246034 = targ;
			}
			return ret.apply(targ, null, globals);
		}
		public Flowable BindFrameCase0(Compound exp, Environment env, Globals globals)
		{
			Frame ret = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return ret;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SolveCase0( Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246027.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246028 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246028;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246027, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246028 = targ;
			}
			return ret.apply(targ, null, globals);
		}
		/// <summary>
		/// Selects which BindFrame/Solve pair apply runs; it is set by the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored. The environment goes to the base ClosureAtom, where
		/// apply reads it back as this.env.
		/// </summary>
		public SolveAllClosure3(int cid, Environment env, Globals globals)  : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is matched by the selected case; exp matters only when that match fails.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp,  Globals globals) 
		{
			Flowable r = null;
			Flowable env= null;
			switch (closureid)
			{
				case 3:
					
					env = BindFrameCase3( args, this.env, globals);
					// A reference comparison with the shared empty-stream instance tells a failed
					// bind from a returned frame.
					if ((object) env != (object) KStream.theEmptyStream)
					{
						// The head of the bind result is cast back to Frame and adjoined to the
						// closure environment before the case body runs.
						r = SolveCase3(this.env.adjoin((Frame) (object)env.getHead()), globals);
					}
					break;
				case 2:
					
					env = BindFrameCase2( args, this.env, globals);
					if ((object) env != (object) KStream.theEmptyStream)
					{
						r = SolveCase2(this.env.adjoin((Frame) (object)env.getHead()), globals);
					}
					break;
				case 1:
					
					env = BindFrameCase1( args, this.env, globals);
					if ((object) env != (object) KStream.theEmptyStream)
					{
						r = SolveCase1(this.env.adjoin((Frame) (object)env.getHead()), globals);
					}
					break;
				case 0:
					
					env = BindFrameCase0( args, this.env, globals);
					if ((object) env != (object) KStream.theEmptyStream)
					{
						r = SolveCase0(this.env.adjoin((Frame) (object)env.getHead()), globals);
					}
				break;
			}
			// Fallback after a failed bind, for example args (a b): the result depends only on
			// exp.
			if ((object) env == (object) KStream.theEmptyStream)
			{
				// The CallXOperatorSymbol instance, compared by reference, yields the empty
				// stream.
				if ((object) exp == (object) SymbolCatalog.CallXOperatorSymbol)
				{
					 r = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result.
					r = exp;
				}
				else
				{
					// Any exp that is neither of those symbols ends evaluation with this
					// exception.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return r;
		}
		/// <summary>
		/// Builds a new closure with the same case id over the given environment; the null globals
		/// is ignored by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolveAllClosure3(closureid, env, null);
		}
	}
}
