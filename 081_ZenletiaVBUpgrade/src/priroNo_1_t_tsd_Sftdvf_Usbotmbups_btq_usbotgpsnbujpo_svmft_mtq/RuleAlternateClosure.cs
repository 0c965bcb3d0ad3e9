/*
 * Two closure types each hold four numbered rules, chosen by closureid, that turn a one-element
 * argument list into a logged constant passed through IdKeyword. apply sends the arguments to a
 * bind method, which binds XSymbol to the single argument in a fresh frame or returns the empty
 * stream. On success, the matching rule method runs in the environment extended by that frame.
 * Each rule first forces every solution of an EwiLog call that carries the UndeclaredConstantLog
 * value, a constant and a note, then returns IdKeyword applied to a cached one-element list
 * holding that constant. When binding fails, the exp argument decides between the empty stream,
 * exp itself or an exception.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// Rule closure built on the Alternate constants. Its first three rules log FirstConstantNote
	/// and the fourth logs SecondConstantNote; closureid is its only own field.
	/// </summary>
	[Serializable]
	public class RuleAlternateClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly one element. For (a) it returns a frame built on
		/// PairFrame.nil that binds XSymbol to a. For () or (a b) it returns
		/// KStream.theEmptyStream, which apply treats as a failed match. env and globals are not
		/// read.
		/// </summary>
		public Flowable BindHeadOfFirstFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			// The negated test passes only when exp is not nil and has no second cell; the object
			// casts make both checks compare against the shared nil instance itself.
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Called with the environment in which XSymbol is bound. The log call is forced with
		/// forceAllSolutions, so every solution is computed before the return value is built; the
		/// forced result itself is discarded.
		/// </summary>
		public Flowable ApplyFirstRule(Environment env, Globals globals)
		{
			// The log argument is a three-element list built by nesting crossCons onto
			// Compound.nil: the value bound to UndeclaredConstantLog, then AlternateFirstConstant,
			// then FirstConstantNote.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.AlternateFirstConstant).crossCons(((Sexp)MigrationConstants.FirstConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// The one-element list holding AlternateFirstConstant is created on first use and kept
			// in MigrationConstants.AlternateFirstConstantList, so later calls reuse that same
			// instance.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.AlternateFirstConstantList != null) ? MigrationConstants.AlternateFirstConstantList : (MigrationConstants.AlternateFirstConstantList = new Compound((Sexp)MigrationConstants.AlternateFirstConstant,(Compound)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same one-element check and XSymbol binding as BindHeadOfFirstFrame; apply calls it when
		/// closureid is 2.
		/// </summary>
		public Flowable BindHeadOfSecondFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same pattern as ApplyFirstRule, but it logs and returns AlternateSecondConstant and
		/// caches its list in AlternateSecondConstantList.
		/// </summary>
		public Flowable ApplySecondRule(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.AlternateSecondConstant).crossCons(((Sexp)MigrationConstants.FirstConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.AlternateSecondConstantList != null) ? MigrationConstants.AlternateSecondConstantList : (MigrationConstants.AlternateSecondConstantList = new Compound((Sexp)MigrationConstants.AlternateSecondConstant,(Compound)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same binding check; apply calls it for closureid 1.
		/// </summary>
		public Flowable BindHeadOfThirdFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs AlternateThirdConstant with FirstConstantNote, then returns IdKeyword applied to
		/// the cached AlternateThirdConstantList.
		/// </summary>
		public Flowable ApplyThirdRule(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.AlternateThirdConstant).crossCons(((Sexp)MigrationConstants.FirstConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.AlternateThirdConstantList != null) ? MigrationConstants.AlternateThirdConstantList : (MigrationConstants.AlternateThirdConstantList = new Compound((Sexp)MigrationConstants.AlternateThirdConstant,(Compound)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same binding check; apply calls it for closureid 0.
		/// </summary>
		public Flowable BindHeadOfFourthFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Unlike the other three Alternate rules, this rule pairs its constant with
		/// SecondConstantNote in the log call.
		/// </summary>
		public Flowable ApplyFourthRule(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.AlternateFourthConstant).crossCons(((Sexp)MigrationConstants.SecondConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.AlternateFourthConstantList != null) ? MigrationConstants.AlternateFourthConstantList : (MigrationConstants.AlternateFourthConstantList = new Compound((Sexp)MigrationConstants.AlternateFourthConstant,(Compound)Compound.nil)), null, globals);
		}

        /// <summary>
        /// Selects the rule: 3 for First, 2 for Second, 1 for Third and 0 for Fourth. Any other
        /// value matches no case and leaves envArgs and outvar null.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env is passed to the base constructor.
		/// </summary>
		public RuleAlternateClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
            closureid = cid;
		}
		/// <summary>
		/// args are the call's arguments, and exp is the fallback used when they do not match. For
		/// example, closureid 2 with args (a) binds XSymbol to a and returns ApplySecondRule's
		/// result. With args (a b), the bind fails and exp decides the result.
		/// </summary>
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable outvar = null;
			Flowable envArgs = null;
			switch(closureid)
			{
				case 3:
                    // The numbering runs in reverse: id 3 picks the First pair and id 0 picks the
                    // Fourth.
                    envArgs = BindHeadOfFirstFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        // The head of the bind result is cast to Frame and adjoined to the
                        // captured env, so the rule runs with XSymbol bound to the single
                        // argument.
                        outvar = ApplyFirstRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
                case 2:
                    envArgs = BindHeadOfSecondFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        outvar = ApplySecondRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
                case 1:
                    envArgs = BindHeadOfThirdFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        outvar = ApplyThirdRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
                case 0:
                    envArgs = BindHeadOfFourthFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        outvar = ApplyFourthRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
			}
			// envArgs is the empty stream only after a failed bind. A closureid outside 0 to 3
			// leaves envArgs null, skips this block and returns null.
			if(envArgs == KStream.theEmptyStream)
			{
				// If exp equals CallXOperatorSymbol, the result is the empty stream. Any other
				// symbol atom is returned unchanged, and a non-symbol raises
				// OutOfTheLanguageException carrying exp.
				if(exp == SymbolCatalog.CallXOperatorSymbol)
				{
					outvar = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					outvar = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}

			// Holds the rule's result, the fallback value, or null as described above.
			return outvar;
		}
		/// <summary>
		/// Rebuilds the closure with the same closureid over the given environment. Passing null
		/// globals has no effect because the constructor does not keep it.
		/// </summary>
		public override  ClosureAtom getcopy(Environment env)
		{
			return new RuleAlternateClosure(closureid,env,null);
		}
	}

	/// <summary>
	/// Same structure and dispatch as RuleAlternateClosure, but its rules use the Base constants
	/// and every rule logs SecondConstantNote.
	/// </summary>
	[Serializable]
	public class RuleBaseClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument, as in the Alternate version: (x) binds XSymbol to x, while
		/// () and longer lists give the empty stream.
		/// </summary>
		public Flowable BindHeadOfFirstFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyFirstRule(Environment env, Globals globals)
		{
			// Logs the UndeclaredConstantLog value, BaseFirstConstant and SecondConstantNote,
			// forcing all solutions and discarding them before the return.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.BaseFirstConstant).crossCons(((Sexp)MigrationConstants.SecondConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// BaseFirstConstantList is filled on the first call and reused afterwards.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.BaseFirstConstantList != null) ? MigrationConstants.BaseFirstConstantList : (MigrationConstants.BaseFirstConstantList = new Compound((Sexp)MigrationConstants.BaseFirstConstant,(Compound)Compound.nil)), null, globals);
		}
		/// <summary>
		/// apply calls this for closureid 2; the check is the same as in BindHeadOfFirstFrame.
		/// </summary>
		public Flowable BindHeadOfSecondFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplySecondRule(Environment env, Globals globals)
		{
			// Same log-then-return pattern for BaseSecondConstant, still with SecondConstantNote.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.BaseSecondConstant).crossCons(((Sexp)MigrationConstants.SecondConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.BaseSecondConstantList != null) ? MigrationConstants.BaseSecondConstantList : (MigrationConstants.BaseSecondConstantList = new Compound((Sexp)MigrationConstants.BaseSecondConstant,(Compound)Compound.nil)), null, globals);
		}
		/// <summary>
		/// apply calls this for closureid 1.
		/// </summary>
		public Flowable BindHeadOfThirdFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyThirdRule(Environment env, Globals globals)
		{
			// Logs BaseThirdConstant and returns IdKeyword applied to the cached
			// BaseThirdConstantList.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.BaseThirdConstant).crossCons(((Sexp)MigrationConstants.SecondConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.BaseThirdConstantList != null) ? MigrationConstants.BaseThirdConstantList : (MigrationConstants.BaseThirdConstantList = new Compound((Sexp)MigrationConstants.BaseThirdConstant,(Compound)Compound.nil)), null, globals);
		}
		/// <summary>
		/// apply calls this for closureid 0.
		/// </summary>
		public Flowable BindHeadOfFourthFrame(Compound exp, Environment env, Globals globals)
		{
			Frame as_q = PairFrame.nil;
			if(!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
			{

				as_q = as_q.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return as_q;

				}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyFourthRule(Environment env, Globals globals)
		{
			// Logs BaseFourthConstant with SecondConstantNote; its list is cached in
			// BaseFourthConstantList.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.BaseFourthConstant).crossCons(((Sexp)MigrationConstants.SecondConstantNote).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.BaseFourthConstantList != null) ? MigrationConstants.BaseFourthConstantList : (MigrationConstants.BaseFourthConstantList = new Compound((Sexp)MigrationConstants.BaseFourthConstant,(Compound)Compound.nil)), null, globals);
		}

        /// <summary>
        /// Chooses the rule exactly as in RuleAlternateClosure: 3, 2, 1 and 0 map to First through
        /// Fourth.
        /// </summary>
        public int closureid = 0;
		public RuleBaseClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
            closureid = cid;
		}
		/// <summary>
		/// Same dispatch and fallback as RuleAlternateClosure.apply; only the rule methods it
		/// reaches differ.
		/// </summary>
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable outvar = null;
			Flowable envArgs = null;
			switch(closureid)
			{
				case 3:
                    envArgs = BindHeadOfFirstFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        outvar = ApplyFirstRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
                case 2:
                    envArgs = BindHeadOfSecondFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        outvar = ApplySecondRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
                case 1:
                    envArgs = BindHeadOfThirdFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        outvar = ApplyThirdRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
                case 0:
                    envArgs = BindHeadOfFourthFrame(args, env, globals);
                    if (!(envArgs == KStream.theEmptyStream))
                    {
                        outvar = ApplyFourthRule(env.adjoin((Frame)envArgs.getHead()),globals);
                    }
                    break;
			}
			// A failed bind falls back on exp: the empty stream for CallXOperatorSymbol, exp for
			// other symbols, and an exception otherwise.
			if(envArgs == KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallXOperatorSymbol)
				{
					outvar = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					outvar = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}

			return outvar;
		}
		/// <summary>
		/// Copies only closureid; the new instance captures the given env.
		/// </summary>
		public override  ClosureAtom getcopy(Environment env)
		{
			return new RuleBaseClosure(closureid,env,null);
		}
	}
}
