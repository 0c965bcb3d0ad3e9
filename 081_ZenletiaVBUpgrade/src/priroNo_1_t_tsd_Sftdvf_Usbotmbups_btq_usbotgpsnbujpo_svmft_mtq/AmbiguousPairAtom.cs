/*
 * Maps closureid 3, 2, 1 and 0 onto the method pairs A, B, C and D. The Bind step accepts exactly
 * one operand and binds it to XSymbol in a fresh frame. The Apply step, run in the environment
 * extended by that frame, logs through EwiLog and then returns the result of IdKeyword applied to
 * a list cached in a static MigrationConstants field. Those static fields are shared by all
 * instances, and z1244445 is also logged by AmbiguousListAtom. A failed bind makes apply return
 * the empty stream or the exp symbol, or throw OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	[Serializable()]
	public class AmbiguousPairAtom : ClosureAtom
	{
		
		/// <summary>
		/// Chooses the method pair. It is fixed at construction, and getcopy reuses it.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Returns a frame for a one-element list such as (a), binding XSymbol to a. For
		/// Compound.nil or a longer list it returns KStream.theEmptyStream, the signal apply tests
		/// for.
		/// </summary>
		public Flowable BindOperandsA(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				f = f.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return f;
			}
			else
			{
				return (Flowable) (KStream.theEmptyStream);
			}
		}
		
		public Flowable ApplyOperandsA(Environment env, Globals globals)
		{
			// The EwiLog call gets the UndeclaredConstantLog value, m244480 and m244472.
			// forceAllSolutions exhausts its stream, and the result is thrown away before the
			// IdKeyword step.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.m244480).crossCons((MigrationConstants.m244472).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			// The list (m244480) is built on the first call that finds z1244481 null, then stored
			// there and reused by every later call from any instance.
			Compound argList = ((Compound) (MigrationConstants.z1244481));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.m244480, Compound.nil);
				MigrationConstants.z1244481 = argList;
			}
			// The IdKeyword result, computed with a null exp, is what apply returns.
			return idFunction.apply(argList, null, globals);
		}
		
		public Flowable BindOperandsB(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				f = f.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return f;
			}
			else
			{
				return (Flowable) (KStream.theEmptyStream);
			}
		}
		
		public Flowable ApplyOperandsB(Environment env, Globals globals)
		{
			// Logs z1244471 with m244472, the value ApplyOperandsA also logs.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.z1244471).crossCons((MigrationConstants.m244472).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			// Caches (z1244471) in z1244473.
			Compound argList = ((Compound) (MigrationConstants.z1244473));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.z1244471, Compound.nil);
				MigrationConstants.z1244473 = argList;
			}
			return idFunction.apply(argList, null, globals);
		}
		
		public Flowable BindOperandsC(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				f = f.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return f;
			}
			else
			{
				return (Flowable) (KStream.theEmptyStream);
			}
		}
		
		public Flowable ApplyOperandsC(Environment env, Globals globals)
		{
			// Logs z1244465 with z1244445 and caches (z1244465) in m244466.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.z1244465).crossCons((MigrationConstants.z1244445).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound argList = ((Compound) (MigrationConstants.m244466));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.z1244465, Compound.nil);
				MigrationConstants.m244466 = argList;
			}
			return idFunction.apply(argList, null, globals);
		}
		
		public Flowable BindOperandsD(Compound exp, Environment env, Globals globals)
		{
			Frame f = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				f = f.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))));
				return f;
			}
			else
			{
				return (Flowable) (KStream.theEmptyStream);
			}
		}
		
		public Flowable ApplyOperandsD(Environment env, Globals globals)
		{
			// Logs z1244459 with z1244445, as ApplyOperandsC does, and caches (z1244459) in
			// m244460.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.z1244459).crossCons((MigrationConstants.z1244445).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound argList = ((Compound) (MigrationConstants.m244460));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.z1244459, Compound.nil);
				MigrationConstants.m244460 = argList;
			}
			return idFunction.apply(argList, null, globals);
		}
		
		/// <summary>
		/// Only env and cid are kept; globals goes unused.
		/// </summary>
		public AmbiguousPairAtom(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is checked by the selected Bind method, and exp matters only when that check fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable visit = null;
			Flowable fl = null;
			switch (closureid)
			{
				case 3:
					fl = BindOperandsA(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						// fl.getHead() is cast to Frame and adjoined to env. ApplyOperandsA runs
						// in that extended environment.
						visit = ApplyOperandsA(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
				case 2:
					fl = BindOperandsB(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						visit = ApplyOperandsB(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
				case 1:
					fl = BindOperandsC(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						visit = ApplyOperandsC(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
				case 0:
					fl = BindOperandsD(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						visit = ApplyOperandsD(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
			}
			// Also reached when closureid is outside 0 to 3, but then fl is still null rather than
			// the empty stream.
			if ((fl == KStream.theEmptyStream))
			{
				// For example, with args nil: exp equal to CallXOperatorSymbol gives the empty
				// stream, and a symbol exp is returned unchanged. A null exp fails both tests and
				// is thrown inside OutOfTheLanguageException.
				if ((exp == SymbolCatalog.CallXOperatorSymbol))
				{
					visit = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						visit = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return visit;
		}
		
		/// <summary>
		/// Rebinds the same closureid to the given env. Passing null for globals is harmless
		/// because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return ((ClosureAtom) (new AmbiguousPairAtom(this.closureid, env, null)));
		}
	}
}
