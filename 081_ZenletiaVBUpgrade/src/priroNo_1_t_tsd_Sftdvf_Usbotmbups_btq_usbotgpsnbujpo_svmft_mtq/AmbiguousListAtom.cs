/*
 * Runs one of four bind/apply method pairs, chosen by closureid (3 to E, 2 to F, 1 to G, 0 to H),
 * when the closure is applied. Each Bind method turns a one-element operand list into a frame that
 * binds XSymbol. Each Apply method first hands EwiLog a crossCons chain of the
 * UndeclaredConstantLog value and two MigrationConstants fields. It then calls IdKeyword on a
 * single-element list cached in a static MigrationConstants field. If binding fails, apply falls
 * back on its exp argument: the empty stream for CallXOperatorSymbol, exp itself for any other
 * SymbolAtom, and an OutOfTheLanguageException otherwise.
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
	public class AmbiguousListAtom : ClosureAtom
	{
		
		/// <summary>
		/// Picks the Bind/Apply pair that apply runs. The constructor sets it and getcopy carries
		/// it into copies. A value outside 0 to 3 matches no case, so neither method runs.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Succeeds only when exp holds exactly one element. For (a) it returns a new frame with
		/// XSymbol bound to a. Compound.nil or (a b) yields KStream.theEmptyStream, which apply
		/// reads as a failed match.
		/// </summary>
		public Flowable BindOperandsE(Compound exp, Environment env, Globals globals)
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
		
		public Flowable ApplyOperandsE(Environment env, Globals globals)
		{
			// forceAllSolutions drives the EwiLog result through all its solutions and discards
			// it, so the call is made only for its effects and is finished before IdKeyword is
			// looked up.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.z1244453).crossCons((MigrationConstants.z1244445).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			// The argument list sits in the static field m244454, so all instances share it. The
			// first call builds (z1244453) and stores it, and later calls reuse that same object.
			Compound argList = ((Compound) (MigrationConstants.m244454));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.z1244453, Compound.nil);
				MigrationConstants.m244454 = argList;
			}
			// exp is passed as null, and this result becomes the return value of apply.
			return idFunction.apply(argList, null, globals);
		}
		
		/// <summary>
		/// Same one-element check as BindOperandsE; apply uses it for closureid 2.
		/// </summary>
		public Flowable BindOperandsF(Compound exp, Environment env, Globals globals)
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
		
		public Flowable ApplyOperandsF(Environment env, Globals globals)
		{
			// The second logged value, z1244445, is the same one ApplyOperandsE logs.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.m244444).crossCons((MigrationConstants.z1244445).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			// Caches (m244444) in m244446 on first use.
			Compound argList = ((Compound) (MigrationConstants.m244446));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.m244444, Compound.nil);
				MigrationConstants.m244446 = argList;
			}
			return idFunction.apply(argList, null, globals);
		}
		
		public Flowable BindOperandsG(Compound exp, Environment env, Globals globals)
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
		
		public Flowable ApplyOperandsG(Environment env, Globals globals)
		{
			// Logs m244438 with m244432 and caches (m244438) in z1244439.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.m244438).crossCons((MigrationConstants.m244432).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound argList = ((Compound) (MigrationConstants.z1244439));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.m244438, Compound.nil);
				MigrationConstants.z1244439 = argList;
			}
			return idFunction.apply(argList, null, globals);
		}
		
		public Flowable BindOperandsH(Compound exp, Environment env, Globals globals)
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
		
		public Flowable ApplyOperandsH(Environment env, Globals globals)
		{
			// Shares m244432 with ApplyOperandsG and caches (z1244431) in z1244433.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)).crossCons((MigrationConstants.z1244431).crossCons((MigrationConstants.m244432).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable idFunction = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound argList = ((Compound) (MigrationConstants.z1244433));
			if ((argList == null))
			{
				argList = new Compound(MigrationConstants.z1244431, Compound.nil);
				MigrationConstants.z1244433 = argList;
			}
			return idFunction.apply(argList, null, globals);
		}
		
		/// <summary>
		/// globals is not used; only env reaches the base constructor.
		/// </summary>
		public AmbiguousListAtom(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable visit = null;
			Flowable fl = null;
			switch (closureid)
			{
				case 3:
					fl = BindOperandsE(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						// The Apply method receives the environment returned by adjoining the
						// frame from fl.getHead() to the closure's env.
						visit = ApplyOperandsE(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
				case 2:
					fl = BindOperandsF(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						visit = ApplyOperandsF(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
				case 1:
					fl = BindOperandsG(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						visit = ApplyOperandsG(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
				case 0:
					fl = BindOperandsH(args, env, globals);
					if ((fl != KStream.theEmptyStream))
					{
						visit = ApplyOperandsH(env.adjoin(((Frame) (fl.getHead()))), globals);
					}
					break;
			}
			// Reached with the empty stream only when the chosen Bind method rejected args. A
			// successful bind skips this block and returns the Apply result.
			if ((fl == KStream.theEmptyStream))
			{
				// For example, args (a b) with exp equal to CallXOperatorSymbol returns the empty
				// stream. Any other SymbolAtom exp is returned as is, and a null or non-symbol exp
				// throws.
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
		/// The copy keeps closureid but captures the new env. The null globals argument is ignored
		/// by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return ((ClosureAtom) (new AmbiguousListAtom(this.closureid, env, null)));
		}
	}
}
