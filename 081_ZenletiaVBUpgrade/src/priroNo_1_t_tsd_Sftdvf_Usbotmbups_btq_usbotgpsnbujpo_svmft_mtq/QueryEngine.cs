/*
 * Two closure types each stand for four one-argument procedures in the Kablok evaluator, and the
 * integer id given at construction picks which one a call runs. A call first checks that the
 * argument list holds exactly one item and binds it to the X symbol in a fresh frame. It then runs
 * the chosen procedure body in the closure's environment extended with that frame. Each body
 * applies the environment's EwiLog procedure to a fixed message and tag, and returns the result of
 * applying the IdKeyword procedure to a one-element list holding a fixed id. When the arity check
 * fails, the result depends on the expression passed alongside the arguments.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// Closure whose four bodies log the AmbRule messages; apply maps closureid 3, 2, 1 and 0 to
	/// the First, Second, Third and Fourth pairs of methods.
	/// </summary>
	[System.Serializable]
	public class AmbRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns a Frame, used here as a Flowable, or KStream.theEmptyStream as the failure
		/// marker that apply tests by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Accepts only a one-element list: (a) gives exp.cdr == nil and binds X to a, while ()
			// or (a b) fall through to the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects env to already contain the X binding made by BindFirstFrame; the log and id
		/// procedures are looked up by symbol at call time, so whatever env binds them to is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedFirst(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the list (logger message tag) from the UndeclaredConstantLog value, then
			// applies EwiLog to it. forceAllSolutions runs through that call's result stream here,
			// so the log step happens before the id call and its results are thrown away.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbRuleFirstMessage.crossCons(MigrationConstants.AmbRuleTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// The one-element argument list is created on first use and stored in
			// MigrationConstants, so later calls reuse the same Compound. The stream from the
			// IdKeyword procedure is the closure's result.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbRuleFirstIdCall ?? (MigrationConstants.AmbRuleFirstIdCall = new Compound(MigrationConstants.AmbRuleFirstId, Compound.nil)) , null, globals);
		}
		/// <summary>
		/// Identical to BindFirstFrame; each procedure slot keeps its own copy of the one-argument
		/// check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as ProceedFirst, with the Second message and id and its own cached argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedSecond(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbRuleSecondMessage.crossCons(MigrationConstants.AmbRuleTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbRuleSecondIdCall ?? (MigrationConstants.AmbRuleSecondIdCall = new Compound(MigrationConstants.AmbRuleSecondId, Compound.nil)) , null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as ProceedFirst, with the Third message, id and cache.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedThird(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbRuleThirdMessage.crossCons(MigrationConstants.AmbRuleTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbRuleThirdIdCall ?? (MigrationConstants.AmbRuleThirdIdCall = new Compound(MigrationConstants.AmbRuleThirdId, Compound.nil)) , null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as ProceedFirst, with the Fourth message, id and cache.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedFourth(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbRuleFourthMessage.crossCons(MigrationConstants.AmbRuleTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbRuleFourthIdCall ?? (MigrationConstants.AmbRuleFourthIdCall = new Compound(MigrationConstants.AmbRuleFourthId, Compound.nil)) , null, globals);
		}
		/// <summary>
		/// Chooses the body in apply and is passed on by getcopy; it is public and can be changed
		/// after construction.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env is handed to the base closure.
		/// </summary>
		public AmbRuleClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid, binds the argument, and runs the body in env.adjoin of the new
		/// frame, so the X binding is visible only to that call.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// The ids run in reverse order of the method names, for example closureid 0 runs
			// BindFourthFrame and ProceedFourth.
			switch (closureid)
			{
				case 3:
					
					frame = BindFirstFrame(args, env, globals);
					// The Bind methods return the shared empty-stream instance on failure, so a
					// reference comparison is enough to detect it.
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// getHead of the returned Flowable is cast to Frame and adjoined to the
						// closure's captured environment, not to the caller's.
						r = ProceedFirst(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 2:
					
					frame = BindSecondFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						r = ProceedSecond(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 1:
					
					frame = BindThirdFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						r = ProceedThird(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 0:
					
					frame = BindFourthFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						r = ProceedFourth(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
			}
			// Runs only when the argument check failed: for example calling the closure with two
			// arguments reaches this point.
			if (frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// When the accompanying expression is the CallX operator symbol, a bad argument
				// count yields an empty stream, which means no solutions rather than an error.
				if (exp==SymbolCatalog.CallXOperatorSymbol) 
				{
					r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
				else 
				{
					// Any other symbol expression is returned as the result unchanged.
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						r = exp;
					}
					else
					{
						// Any non-symbol expression with a bad argument count raises
						// OutOfTheLanguageException carrying that expression.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return r;
		}
		/// <summary>
		/// Makes a closure with the same id over a different environment; passing null for globals
		/// has no effect because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new AmbRuleClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Same dispatch and binding as AmbRuleClosure, but its bodies log and return the AmbQuery ids
	/// under the AmbQuery tag.
	/// </summary>
	[System.Serializable]
	public class AmbQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedFirst(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Unlike AmbRuleClosure, the id constant itself is the message in the logged list,
			// placed between the logger value and AmbQueryTag.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbQueryFirstId.crossCons(MigrationConstants.AmbQueryTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// Caches the one-element list for the First id on first use and applies the IdKeyword
			// procedure to it.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbQueryFirstIdCall ?? (MigrationConstants.AmbQueryFirstIdCall = new Compound(MigrationConstants.AmbQueryFirstId, Compound.nil)) , null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedSecond(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbQuerySecondId.crossCons(MigrationConstants.AmbQueryTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// Same pattern for the Second id, with its own cached list.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbQuerySecondIdCall ?? (MigrationConstants.AmbQuerySecondIdCall = new Compound(MigrationConstants.AmbQuerySecondId, Compound.nil)) , null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedThird(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbQueryThirdId.crossCons(MigrationConstants.AmbQueryTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// Same pattern for the Third id, with its own cached list.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbQueryThirdIdCall ?? (MigrationConstants.AmbQueryThirdIdCall = new Compound(MigrationConstants.AmbQueryThirdId, Compound.nil)) , null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProceedFourth(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(MigrationConstants.AmbQueryFourthId.crossCons(MigrationConstants.AmbQueryTag.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// Same pattern for the Fourth id, with its own cached list.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.AmbQueryFourthIdCall ?? (MigrationConstants.AmbQueryFourthIdCall = new Compound(MigrationConstants.AmbQueryFourthId, Compound.nil)) , null, globals);
		}
		public int closureid = 0;
		public AmbQueryClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// Maps closureid 3, 2, 1 and 0 to the First through Fourth bodies, as in
			// AmbRuleClosure.
			switch (closureid)
			{
				case 3:
					
					frame = BindFirstFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						r = ProceedFirst(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 2:
					
					frame = BindSecondFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						r = ProceedSecond(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 1:
					
					frame = BindThirdFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						r = ProceedThird(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 0:
					
					frame = BindFourthFrame(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						r = ProceedFourth(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
			}
			// If the argument count was wrong, this gives an empty stream for the CallX operator,
			// returns a symbol expression unchanged, and throws OutOfTheLanguageException for
			// anything else.
			if (frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.CallXOperatorSymbol) 
				{
					r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
				else 
				{
					if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						r = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return r;
		}
		/// <summary>
		/// Keeps closureid and rebinds the copy to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new AmbQueryClosure(closureid, env, null);
		}
	}
}
