/*
 * A closure whose apply chooses, by closureid, one of four pairs that first bind a single argument
 * and then continue. A Bind method turns a one-element argument list into a frame binding XSymbol,
 * or returns the empty stream. The matching Continue method, run in env adjoined with that frame,
 * applies the EwiLog value to a list made of the UndeclaredConstantLog value, a per-branch
 * constant and m245058, and then returns the IdKeyword value applied to a lazily cached
 * one-element Compound. A failed bind makes apply fall back on exp.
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
	/// All four Bind methods share one rule, and the Continue methods vary only in their
	/// MigrationConstants fields, so any change must be copied to each of them.
	/// </summary>
	[Serializable]
	public class DisjunctionClosure2 : ClosureAtom
	{

		/// <summary>
		/// Accepts exp only when it is non-nil and its cdr is Compound.nil. Example: (x) yields a
		/// frame binding XSymbol to x, while () and (x y) both yield KStream.theEmptyStream.
		/// </summary>
		public Flowable BindFirstArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			{
				Frame frame1 = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					// The cast of car to Flowable throws InvalidCastException for an element of
					// another type instead of reporting no match.
					frame1 = frame1.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
					return frame1;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable ContinueAfterFirstMatch(Environment env, Globals globals)
		{
			// crossCons chains the UndeclaredConstantLog value, m245084 and m245058 onto
			// Compound.nil; the EwiLog result is forced with forceAllSolutions and then dropped.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245084).crossCons(((Sexp)MigrationConstants.m245058).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar78;
			tempVar78 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall37;
			// The template for IdKeyword is created on the first call and kept in z1245085, so
			// every later call passes the same Compound.
			if (!((templateCall37 = MigrationConstants.z1245085) != null))
			{
				templateCall37 = MigrationConstants.z1245085 = new Compound((Sexp)MigrationConstants.m245084, Compound.nil);
			}
			return tempVar78.apply(templateCall37, null, globals);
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
			// Same as the first continuation but with m245076 logged and cached through z1245077;
			// m245058 stays the last logged value in every branch.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245076).crossCons(((Sexp)MigrationConstants.m245058).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar80;
			tempVar80 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall38;
			if (!((templateCall38 = MigrationConstants.z1245077) != null))
			{
				templateCall38 = MigrationConstants.z1245077 = new Compound((Sexp)MigrationConstants.m245076, Compound.nil);
			}
			return tempVar80.apply(templateCall38, null, globals);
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
			// Logs m245070 and caches its template in z1245071.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245070).crossCons(((Sexp)MigrationConstants.m245058).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar82;
			tempVar82 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall39;
			if (!((templateCall39 = MigrationConstants.z1245071) != null))
			{
				templateCall39 = MigrationConstants.z1245071 = new Compound((Sexp)MigrationConstants.m245070, Compound.nil);
			}
			return tempVar82.apply(templateCall39, null, globals);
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
			// Logs m245064 and caches its template in z1245065.
			env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245064).crossCons(((Sexp)MigrationConstants.m245058).crossCons((Flowable) Compound.nil)))), null, globals).forceAllSolutions();
			Flowable tempVar84;
			tempVar84 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound templateCall40;
			if (!((templateCall40 = MigrationConstants.z1245065) != null))
			{
				templateCall40 = MigrationConstants.z1245065 = new Compound((Sexp)MigrationConstants.m245064, Compound.nil);
			}
			return tempVar84.apply(templateCall40, null, globals);
		}
		/// <summary>
		/// 3, 2, 1 and 0 select the First, Second, Third and Fourth pairs in apply; other values
		/// leave apply returning null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is kept, through the ClosureAtom constructor; globals is ignored.
		/// </summary>
		public DisjunctionClosure2(int cid, Environment env, Globals globals):base(env)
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
					if (frame != KStream.theEmptyStream)
					{
						// The continuation sees env adjoined with getHead of the frame, cast to
						// Frame.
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
			// Reached with theEmptyStream only after a rejected argument list; a null frame from
			// an unknown id skips this block.
			if (frame == KStream.theEmptyStream)
			{
				// Reference equality with CallXOperatorSymbol gives the empty stream; any other
				// SymbolAtom is returned unchanged; anything else raises
				// OutOfTheLanguageException.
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
		/// Produces a closure with the same closureid over env, passing null for the unused
		/// globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DisjunctionClosure2(this.closureid, env, null);
		}
	}
}
