/*
 * Defines a closure atom that picks one of four case pairs by its id, binds the sole element of a
 * one-element argument list to XSymbol, and runs that case's body in the closure environment
 * adjoined with the new frame. Each body logs through the EwiLog value with a case constant and
 * m245994, which it shares with SolveAllClosure3, then applies the IdKeyword value to a lazily
 * built one-element list held in a static MigrationConstants field. A failed bind makes apply
 * return the empty stream, return exp itself, or throw, depending on what exp is.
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
	public class SolveClosure : ClosureAtom
	{
		/// <summary>
		/// For args (x) this returns a frame binding XSymbol to x. Nil or a list of two or more
		/// elements gives the empty stream instead. env and globals are not read.
		/// </summary>
		public Flowable BindFrameCase3( Compound exp, Environment env, Globals globals)
		{
			Frame ret = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-nil and exp.cdr is nil.
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return ret;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects env to be the closure environment already extended with the frame from
		/// BindFrameCase3.
		/// </summary>
		public Flowable SolveCase3( Environment env, Globals globals)
		{
			// The application is forced to all its solutions so that it runs fully before
			// IdKeyword is applied; its value is thrown away.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246073.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			// The first call creates the list holding z1246073 and stores it in m246074. Every
			// later call shares that one instance across all SolveClosure objects.
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246074 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246074;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246073, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246074 = targ;
			}
			return ret.apply(targ, null, globals);
		}
		/// <summary>
		/// Same single-element check and XSymbol binding as the other BindFrame methods.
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
			// Case 2 uses z1246065 for logging and caches its list in m246066; otherwise it
			// matches case 3.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246065.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246066 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246066;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246065, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246066 = targ;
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246059.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246060 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246060;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246059, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246060 = targ;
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(global::Zenletia.VBUpgrade.MigrationConstants.z1246053.crossCons(global::Zenletia.VBUpgrade.MigrationConstants.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable ret = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound targ;
			if ((object)global::Zenletia.VBUpgrade.MigrationConstants.m246054 != null)
				targ = global::Zenletia.VBUpgrade.MigrationConstants.m246054;
			else
			{
				targ = new Compound( global::Zenletia.VBUpgrade.MigrationConstants.z1246053, Compound.nil);
				global::Zenletia.VBUpgrade.MigrationConstants.m246054 = targ;
			}
			return ret.apply(targ, null, globals);
		}
		/// <summary>
		/// Chooses the BindFrame/Solve pair used by apply; getcopy passes it unchanged to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the environment is kept, through the base constructor; globals is dropped.
		/// </summary>
		public SolveClosure(int cid, Environment env, Globals globals)  : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The selected case tries to bind args. exp is examined only if that bind yields the empty
		/// stream.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp,  Globals globals) 
		{
			Flowable r = null;
			Flowable env= null;
			switch (closureid)
			{
				case 3:
					
					env = BindFrameCase3( args, this.env, globals);
					// Comparison is by identity with KStream.theEmptyStream, the failure value of
					// BindFrame.
					if ((object) env != (object) KStream.theEmptyStream)
					{
						// The frame is taken back from the bind result by getHead and a cast, then
						// adjoined to this.env.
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
			// This branch runs for a failed bind, for example empty args: exp alone now decides
			// the result.
			if ((object) env == (object) KStream.theEmptyStream)
			{
				// When exp is exactly the CallXOperatorSymbol instance, the result is the empty
				// stream.
				if ((object) exp == (object) SymbolCatalog.CallXOperatorSymbol)
				{
					 r = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Other symbols pass through as the result.
					r = exp;
				}
				else
				{
					// A non-symbol exp cannot be handled, so it is reported with
					// OutOfTheLanguageException.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return r;
		}
		/// <summary>
		/// Produces a closure with the same case id over env; the null globals has no effect, since
		/// the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolveClosure(closureid, env, null);
		}
	}
}
