/*
 * Implements a callable closure whose integer id picks one of four rules, each taking a single
 * argument. apply hands the arguments to the MatchCase method for that id, which returns either a
 * frame binding the argument or the shared empty stream. On a match, the frame is adjoined to the
 * captured environment and the paired EvaluateCase method runs there. Each EvaluateCase first
 * calls the value found under EwiLog with a fixed list of constants, then applies the value found
 * under IdKeyword to a one-element list cached in a static MigrationConstants field. When the
 * arguments do not match, apply falls back on the expression it was given.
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
	/// The id is set at construction and passed on by getcopy, so a copy runs the same rule as its
	/// source at the time of copying.
	/// </summary>
	[Serializable()]
	public class RowSevenIndex:ClosureAtom
	{
		/// <summary>
		/// Only the values 0 to 3 have a case in apply's switch.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment handed to the base
		/// class are kept.
		/// </summary>
		public RowSevenIndex( int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Tries the rule for closureid against args and returns its result on success. Otherwise
		/// it returns the empty stream when exp is CallXOperatorSymbol, returns exp itself when it
		/// is any other symbol, and throws OutOfTheLanguageException for any other expression.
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
						// A MatchCase method returns either a frame or the shared empty stream, so
						// a reference comparison with that stream is how a failed match is
						// detected.
						a = verf == KStream.theEmptyStream;
						if (! a)
						{
							// The head of the match result is cast to Frame and adjoined to the
							// closure's environment, giving the rule a scope in which X names the
							// sole argument.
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
			// Checked again after the switch so that all four cases share one fallback path for a
			// failed match.
			a = verf == KStream.theEmptyStream;
			if (a)
			{
				// For example, a two-argument call (a b) fails the match, and if exp is
				// CallXOperatorSymbol the call yields the empty stream.
				a = exp == SymbolCatalog.CallXOperatorSymbol;
				if (a)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol is returned as the result without being evaluated.
					a = exp is SymbolAtom;
					if (a)
					{
						res = exp;
					}
					else
					{
						// The arguments did not match and the expression is not a symbol, so it is
						// reported as outside the language.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Rebinds the same rule to another environment; passing null globals is harmless because
		/// the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RowSevenIndex(this.closureid, env, (Globals) (null));
		}
		/// <summary>
		/// Accepts exactly one argument: (foo) gives a frame with X bound to foo, while () and (a
		/// b) both give the empty stream.
		/// </summary>
		public Flowable MatchCase3(Compound exp,  Environment env, Globals globals)
		{
			Frame newFrame_0 = PairFrame.nil;
			// A non-nil list whose cdr is nil has exactly one element.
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
		/// <summary>
		/// Runs in the environment built by apply: it logs first, then returns whatever the
		/// IdKeyword value yields for the cached argument list.
		/// </summary>
		public Flowable EvaluateCase3(Environment env, Globals globals)
		{
			// Chains the UndeclaredConstantLog value, m245848 and m245464 onto Compound.nil with
			// crossCons and applies the EwiLog value to the result. The outcome is forced with
			// forceAllSolutions and then dropped, so only its effects matter, and they happen
			// before the IdKeyword call.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.m245848).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_1 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            // Builds the one-element argument list on the first call and stores it in a static
            // field, so later runs of this case, in any instance, reuse the same Compound.
            if (MigrationConstants.m245850 != null)
                cmp = (MigrationConstants.m245850);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.z1245849, (Compound) Compound.nil));
                MigrationConstants.m245850 = cmp;
            }
			// Passes null as the calling expression; the result goes back through apply unchanged.
			Flowable retValClosure = resEval_1.apply(cmp, null, globals);
			return retValClosure;
		}
		/// <summary>
		/// Uses the same one-argument test as MatchCase3.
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
		/// <summary>
		/// Follows the same log-then-apply sequence as EvaluateCase3, with z1245839 in the log list
		/// and the list holding m245840 cached in z1245841.
		/// </summary>
		public Flowable EvaluateCase2(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245839).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_3 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            if (MigrationConstants.z1245841 != null)
                cmp = (MigrationConstants.z1245841);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.m245840, (Compound) Compound.nil));
                MigrationConstants.z1245841 = cmp;
            }
			Flowable retValClosure = resEval_3.apply(cmp, null, globals);
			return retValClosure;
		}
		/// <summary>
		/// Uses the same one-argument test; a frame here is what lets EvaluateCase1 run.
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
		/// <summary>
		/// Logs with m245832 and applies IdKeyword to the list holding z1245833, which is cached in
		/// m245834.
		/// </summary>
		public Flowable EvaluateCase1(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.m245832).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_5 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            if (MigrationConstants.m245834 != null)
                cmp = (MigrationConstants.m245834);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.z1245833, (Compound) Compound.nil));
                MigrationConstants.m245834 = cmp;
            }
			Flowable retValClosure = resEval_5.apply(cmp, null, globals);
			return retValClosure;
		}
		/// <summary>
		/// Uses the same one-argument test, this time for closureid 0.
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
		/// <summary>
		/// Logs with z1245825 and applies IdKeyword to the list holding m245826, which is cached in
		/// z1245827.
		/// </summary>
		public Flowable EvaluateCase0(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) MigrationConstants.z1245825).crossCons(((Sexp) MigrationConstants.m245464).crossCons((Flowable) (Compound.nil)))), null, globals).forceAllSolutions();
			Flowable resEval_7 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound cmp;
            if (MigrationConstants.z1245827 != null)
                cmp = (MigrationConstants.z1245827);
            else
            {
                cmp = (new Compound((Sexp)MigrationConstants.m245826, (Compound) Compound.nil));
                MigrationConstants.z1245827 = cmp;
            }
			Flowable retValClosure = resEval_7.apply(cmp, null, globals);
			return retValClosure;
		}
		
	}
	
}
