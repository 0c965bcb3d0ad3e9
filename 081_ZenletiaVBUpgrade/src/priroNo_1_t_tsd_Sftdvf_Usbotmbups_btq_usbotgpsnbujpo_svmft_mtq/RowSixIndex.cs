/*
 * Defines a closure that selects one of four single-argument rules by its integer id. apply
 * matches the arguments with the selected MatchCase method; a successful match yields a frame
 * binding X, which is adjoined to the captured environment before the paired EvaluateCase runs.
 * Each EvaluateCase sends a constant list to the EwiLog value, forces and discards that result,
 * then applies the IdKeyword value to a one-element list that is built once and kept in a static
 * MigrationConstants field. A failed match returns the empty stream, returns the given symbol, or
 * throws, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// Instances differ only in closureid and the environment they capture.
	/// </summary>
	[Serializable()]
	public class RowSixIndex:ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply; the cases are 0, 1, 2 and 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base class; the globals parameter is ignored.
		/// </summary>
		public RowSixIndex( int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid to a match-then-evaluate pair, then handles a failed match with
		/// the fallback rules below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable verf = null;
			bool a;
			switch (closureid)
			{
					case 3:
						verf = this.MatchCase3(args, env, globals);
						// The empty stream serves as the no-match signal, so it is compared by
						// reference.
						a = verf == KStream.theEmptyStream;
						if (! a)
						{
							// Adjoining the matched frame makes X visible to the rule without
							// changing the captured environment object itself.
							res = this.EvaluateCase3(
							env.adjoin((Frame) (object) verf.getHead()), ((Globals) (globals)));
						}
						break;
					case 2:
						verf = this.MatchCase2(args, env, globals);
						a = verf == KStream.theEmptyStream;
						if (! a)
						{
							res = this.EvaluateCase2(
							env.adjoin((Frame) (object) verf.getHead()), ((Globals) (globals)));
						}
						break;
					case 1:
						verf = this.MatchCase1(args, env, globals);
						a = verf == KStream.theEmptyStream;
						if (! a)
						{
							res = this.EvaluateCase1(
							env.adjoin((Frame) (object) verf.getHead()), ((Globals) (globals)));
						}
						break;
					case 0:
						verf = this.MatchCase0(args, env, globals);
						a = verf == KStream.theEmptyStream;
						if (! a)
						{
							res = this.EvaluateCase0(
							env.adjoin((Frame) (object) verf.getHead()), ((Globals) (globals)));
						}
						break;
			}
			// A failed match in any case reaches this shared fallback.
			a = verf == KStream.theEmptyStream;
			if (a)
			{
				// CallXOperatorSymbol as the expression turns a failed match into the empty stream
				// instead of an error.
				a = exp == SymbolCatalog.CallXOperatorSymbol;
				if (a)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					// Other symbols are passed back as they are; for example, a call with no
					// arguments and a symbol exp returns that symbol.
					a = exp is SymbolAtom;
					if (a)
					{
						res = exp;
					}
					else
					{
						// Anything else is an OutOfTheLanguageException carrying the expression.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Creates a new closure with the same id over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RowSixIndex(this.closureid, env, (Globals) (null));
		}
		/// <summary>
		/// Returns a frame binding X to the argument only when args has exactly one element; an
		/// empty or longer list gives the empty stream.
		/// </summary>
		public Flowable MatchCase3(Compound exp,  Environment env, Globals globals)
		{
			Frame newFrame_0 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				newFrame_0 = newFrame_0.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) (exp.car)));
				return newFrame_0;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase3(Environment env, Globals globals)
		{
			// Applies EwiLog to the UndeclaredConstantLog value, m245818 and m245464 chained onto
			// Compound.nil; forceAllSolutions runs that call fully before the result is computed.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.m245818).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_1 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            // The first call fills m245820 with a list holding z1245819; later calls reuse it.
            if (MigrationConstants.m245820 != null)
                cmp = (MigrationConstants.m245820);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.z1245819, (Compound) Compound.nil));
                MigrationConstants.m245820 = cmp;
            }
			// Null is passed as the expression argument.
			Flowable retValClosure = resEval_1.apply(cmp, null, globals);
			return retValClosure;
		}
		/// <summary>
		/// Uses the same single-element test as MatchCase3.
		/// </summary>
		public Flowable MatchCase2(Compound exp,  Environment env, Globals globals)
		{
			Frame newFrame_2 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				newFrame_2 = newFrame_2.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) (exp.car)));
				return newFrame_2;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase2(Environment env, Globals globals)
		{
			// Logs with z1245809 and applies IdKeyword to the list holding m245810, which is
			// cached in z1245811.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245809).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_3 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            if (MigrationConstants.z1245811 != null)
                cmp = (MigrationConstants.z1245811);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.m245810, (Compound) Compound.nil));
                MigrationConstants.z1245811 = cmp;
            }
			Flowable retValClosure = resEval_3.apply(cmp, null, globals);
			return retValClosure;
		}
		/// <summary>
		/// Uses the same single-element test for closureid 1.
		/// </summary>
		public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame_4 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				newFrame_4 = newFrame_4.addBinding(( new Binding(SymbolCatalog.XSymbol, (Flowable) (exp.car))));
				return newFrame_4;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase1(Environment env, Globals globals)
		{
			// Logs with m245802 and applies IdKeyword to the list holding z1245803, which is
			// cached in m245804.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.m245802).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_5 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            if (MigrationConstants.m245804 != null)
                cmp = (MigrationConstants.m245804);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.z1245803, (Compound) Compound.nil));
                MigrationConstants.m245804 = cmp;
            }
			Flowable retValClosure = resEval_5.apply(cmp, null, globals);
			return retValClosure;
		}
		/// <summary>
		/// Uses the same single-element test for closureid 0.
		/// </summary>
		public Flowable MatchCase0(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame_6 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				newFrame_6 = newFrame_6.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) (exp.car)));
				return newFrame_6;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase0(Environment env, Globals globals)
		{
			// Logs with z1245795 and applies IdKeyword to the list holding m245796, which is
			// cached in z1245797.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245795).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_7 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            if (MigrationConstants.z1245797 != null)
                cmp = (MigrationConstants.z1245797);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.m245796, (Compound) Compound.nil));
                MigrationConstants.z1245797 = cmp;
            }
			Flowable retValClosure = resEval_7.apply(cmp, null, globals);
			return retValClosure;
		}
	}
	
}
