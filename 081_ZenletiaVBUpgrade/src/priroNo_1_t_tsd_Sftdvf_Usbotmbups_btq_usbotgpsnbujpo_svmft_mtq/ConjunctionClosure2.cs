/*
 * A closure whose one apply entry point uses closureid to pick one of four bind-then-continue
 * pairs. Each Bind method accepts an argument list of exactly one element and returns a frame
 * binding XSymbol to it. The paired Continue method then runs in env extended with that frame. It
 * first applies the EwiLog value to a list built from the UndeclaredConstantLog value and two
 * MigrationConstants fields, then returns the IdKeyword value applied to a cached one-element
 * Compound. When binding fails, apply answers from exp instead, and getcopy rebuilds the closure
 * with the same id over another environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// The four Bind methods are identical, and the Continue methods differ only in which
	/// MigrationConstants fields they pass and cache, so a change to the binding rule has to be
	/// repeated in all four.
	/// </summary>
	[Serializable]
	public class ConjunctionClosure2 : ClosureAtom
	{

		/// <summary>
		/// Matches only a list of exactly one element: exp must not be Compound.nil and its cdr
		/// must be Compound.nil. For (a) the result is PairFrame.nil extended with XSymbol bound to
		/// a; for () or (a b) it is KStream.theEmptyStream, which apply reads as no match.
		/// </summary>
		public Flowable BindFirstArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			{
				Frame frame1 = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					// The car is cast to Flowable, so an element that is not a Flowable throws
					// InvalidCastException here rather than failing the match.
					frame1 = frame1.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
					return frame1;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Runs in the environment apply built by adjoining the bound frame, so the three variable
		/// lookups below go through that extended environment.
		/// </summary>
		public Flowable ContinueAfterFirstMatch(Environment env, Globals globals)
		{
			// The EwiLog value is applied to the list chained by crossCons from the
			// UndeclaredConstantLog value, m245112, m245098 and Compound.nil; forceAllSolutions
			// drives that call to completion, and its value is not kept.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245112).crossCons(((Sexp)MigrationConstants.m245098).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar54;
			tempVar54 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall33;
			// z1245113 caches a one-element Compound holding m245112: the first call finds it null
			// and stores a new one, and later calls reuse that same object.
			if (!((templateCall33 = MigrationConstants.z1245113) != null))
			{
				templateCall33 = MigrationConstants.z1245113 = new Compound((Sexp)MigrationConstants.m245112, Compound.nil);
			}
			return tempVar54.apply(templateCall33, null, globals);
		}
		public Flowable BindSecondArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			{
				Frame frame1 = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					frame1 = frame1.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
					return frame1;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable ContinueAfterSecondMatch(Environment env, Globals globals)
		{
			// Same steps as the first continuation, with m245104 in place of m245112 and z1245105
			// as the cache.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245104).crossCons(((Sexp)MigrationConstants.m245098).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar56;
			tempVar56 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall34;
			if (!((templateCall34 = MigrationConstants.z1245105) != null))
			{
				templateCall34 = MigrationConstants.z1245105 = new Compound((Sexp)MigrationConstants.m245104, Compound.nil);
			}
			return tempVar56.apply(templateCall34, null, globals);
		}
		public Flowable BindThirdArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			{
				Frame frame1 = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					frame1 = frame1.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
					return frame1;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable ContinueAfterThirdMatch(Environment env, Globals globals)
		{
			// Here z1245097 leads the logged list and also fills the template cached in z1245099.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.z1245097).crossCons(((Sexp)MigrationConstants.m245098).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar58;
			tempVar58 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall35;
			if (!((templateCall35 = MigrationConstants.z1245099) != null))
			{
				templateCall35 = MigrationConstants.z1245099 = new Compound((Sexp)MigrationConstants.z1245097, Compound.nil);
			}
			return tempVar58.apply(templateCall35, null, globals);
		}
		public Flowable BindFourthArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			{
				Frame frame1 = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					frame1 = frame1.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
					return frame1;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable ContinueAfterFourthMatch(Environment env, Globals globals)
		{
			// Unlike the other three, both logged values differ here, m245090 and z1245091, and
			// the template is cached in m245092.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245090).crossCons(((Sexp)MigrationConstants.z1245091).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar60;
			tempVar60 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall36;
			if (!((templateCall36 = MigrationConstants.m245092) != null))
			{
				templateCall36 = MigrationConstants.m245092 = new Compound((Sexp)MigrationConstants.m245090, Compound.nil);
			}
			return tempVar60.apply(templateCall36, null, globals);
		}
		/// <summary>
		/// Selects the branch in apply: 3 runs the First pair, 2 the Second, 1 the Third, 0 the
		/// Fourth, and any other value runs none.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; env goes to ClosureAtom, whose env member apply
		/// extends.
		/// </summary>
		public ConjunctionClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				case 3: 
				{
					frame = this.BindFirstArgumentFrame(args, env, globals);
					// getHead of the returned frame is cast to Frame and adjoined to env before
					// the continuation runs.
					if (frame != KStream.theEmptyStream)
					{
						result = this.ContinueAfterFirstMatch(env.adjoin((Frame)frame.getHead()), globals);
					}
					;
					break;
				}
				case 2: 
				{
					frame = this.BindSecondArgumentFrame(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						result = this.ContinueAfterSecondMatch(env.adjoin((Frame)frame.getHead()), globals);
					}
					;
					break;
				}
				case 1: 
				{
					frame = this.BindThirdArgumentFrame(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						result = this.ContinueAfterThirdMatch(env.adjoin((Frame)frame.getHead()), globals);
					}
					;
					break;
				}
				case 0: 
				{
					frame = this.BindFourthArgumentFrame(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						result = this.ContinueAfterFourthMatch(env.adjoin((Frame)frame.getHead()), globals);
					}
					;
					break;
				}
			}
			// frame equals theEmptyStream only when the chosen Bind rejected args; for an id
			// outside 0–3 frame stays null, this block is skipped, and null is returned.
			if (frame == KStream.theEmptyStream)
			{
				// Compared by reference: a failed match gives the empty stream for
				// CallXOperatorSymbol, any other symbol is returned as is, and a non-symbol
				// throws. Example: args () with exp a symbol s returns s.
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid and takes the given env; null for globals is harmless because
		/// the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConjunctionClosure2(this.closureid, env, null);
		}
	}
}
