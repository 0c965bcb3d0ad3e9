/*
 * Two closure atoms each carry four one-argument procedures, and an integer id fixed at
 * construction picks which one runs. apply passes the argument list to a frame builder, then runs
 * the paired resume method in the captured environment extended with that frame. Each resume
 * method sends a fixed message and a context symbol to the procedure bound to EwiLog and forces
 * that call to finish. It then returns what IdKeyword yields for a one-element list holding the
 * same message. Those lists are built on first use and cached in MigrationConstants fields, which
 * every instance shares.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	/// <summary>
	/// Ids 3, 2, 1 and 0 select AllSolutionsMessage3, 2, 1 and 0 respectively, and all four paths
	/// log with LogContextSymbol.
	/// </summary>
	[System.Serializable]
	public class AllSolutionsClosure:ClosureAtom
	{
		/// <summary>
		/// Returns a one-binding frame when exp has exactly one element, and KStream.theEmptyStream
		/// otherwise; the three other builders in this class run the same test.
		/// </summary>
		public Flowable BuildArgFrame(Compound exp,Environment env,Globals globals)
		{
			// The condition means exp is non-empty and its cdr is nil. For (a), X is bound to a,
			// while () and (a b) both skip the block and reach the empty stream.
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							// apply compares this return value with KStream.theEmptyStream by
							// reference, so an arity mismatch must return that exact object to be
							// recognised.
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs with the X frame already adjoined, though the body reads only the log, message and
		/// IdKeyword bindings from env.
		/// </summary>
		public Flowable ResumeWithSecondArg(Environment env,Globals globals)
		{
			// The EwiLog argument list holds the value of UndeclaredConstantLog, then the message,
			// then the context symbol, chained by crossCons down to Compound.nil. The call's
			// result is discarded, and forceAllSolutions makes sure it is fully evaluated before
			// IdKeyword runs.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.AllSolutionsMessage3)
									.crossCons(((Sexp)MigrationConstants.LogContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			// The one-element list is created on the first call down this path and stored in a
			// shared static slot, so every later call and instance reuses the same Compound.
			if(MigrationConstants.AllSolutionsIdArgs3 == null){MigrationConstants.AllSolutionsIdArgs3 = new Compound((Sexp)MigrationConstants.AllSolutionsMessage3,(Compound)Compound.nil);}
			// IdKeyword's result becomes the closure's result; its exp argument is passed as null.
			return idKeyword.apply(MigrationConstants.AllSolutionsIdArgs3,(Flowable)null,(Globals)globals);
		}

		public Flowable BuildArgFrameTwo(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same steps as ResumeWithSecondArg, but with AllSolutionsMessage2 and its cached list
		/// AllSolutionsIdArgs2.
		/// </summary>
		public Flowable ResumeWithFirstArg(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.AllSolutionsMessage2)
									.crossCons(((Sexp)MigrationConstants.LogContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			if(MigrationConstants.AllSolutionsIdArgs2 == null){MigrationConstants.AllSolutionsIdArgs2 = new Compound((Sexp)MigrationConstants.AllSolutionsMessage2,(Compound)Compound.nil);}
			return idKeyword.apply(MigrationConstants.AllSolutionsIdArgs2,(Flowable)null,(Globals)globals);
		}

		public Flowable BuildArgFrameThree(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same steps, using AllSolutionsMessage1 and AllSolutionsIdArgs1; reached when closureid
		/// is 1.
		/// </summary>
		public Flowable ResumeWithArgPair(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.AllSolutionsMessage1)
									.crossCons(((Sexp)MigrationConstants.LogContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			if(MigrationConstants.AllSolutionsIdArgs1 == null){MigrationConstants.AllSolutionsIdArgs1 = new Compound((Sexp)MigrationConstants.AllSolutionsMessage1,(Compound)Compound.nil);}
			return idKeyword.apply(MigrationConstants.AllSolutionsIdArgs1,(Flowable)null,(Globals)globals);
		}

		public Flowable BuildArgFrameFour(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same steps, using AllSolutionsMessage0 and AllSolutionsIdArgs0; reached when closureid
		/// is 0.
		/// </summary>
		public Flowable ResumeWithHeadOnly(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.AllSolutionsMessage0)
									.crossCons(((Sexp)MigrationConstants.LogContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			if(MigrationConstants.AllSolutionsIdArgs0 == null){MigrationConstants.AllSolutionsIdArgs0 = new Compound((Sexp)MigrationConstants.AllSolutionsMessage0,(Compound)Compound.nil);}
			return idKeyword.apply(MigrationConstants.AllSolutionsIdArgs0,(Flowable)null,(Globals)globals);
		}

		/// <summary>
		/// Chooses the builder and resume pair inside apply, and getcopy carries it over unchanged.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only env reaches the base ClosureAtom, and apply later reads it
		/// back as env.
		/// </summary>
		public AllSolutionsClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			// Example: closureid 1 with args (a) binds X to a, adjoins the frame and returns
			// ResumeWithArgPair's value. On an arity mismatch the outcome depends on exp:
			// CallXOperatorSymbol gives the empty stream, any other SymbolAtom is returned itself,
			// and anything else throws OutOfTheLanguageException. A closureid outside 0 to 3
			// leaves vars null, so neither step runs and null is returned.
			Flowable result=null;Flowable vars=null;if(closureid == 3){vars = BuildArgFrame(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithSecondArg(env.adjoin((Frame)vars.getHead()),globals);}}else if(closureid == 2){vars = BuildArgFrameTwo(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithFirstArg(env.adjoin((Frame)vars.getHead()),globals);}}else if(closureid == 1){vars = BuildArgFrameThree(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithArgPair(env.adjoin((Frame)vars.getHead()),globals);}}else if(closureid == 0){vars = BuildArgFrameFour(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithHeadOnly(env.adjoin((Frame)vars.getHead()),globals);}}if(vars == KStream.theEmptyStream){if(exp == SymbolCatalog.CallXOperatorSymbol){result = KStream.theEmptyStream;}else if(exp is SymbolAtom){result = exp;}else{throw new OutOfTheLanguageException(exp);}}return result;
		}

		/// <summary>
		/// Rebinds the same id to another environment; null is passed for globals because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AllSolutionsClosure(closureid,env,null);
		}

	}

	/// <summary>
	/// Mirrors AllSolutionsClosure with the ConjunctionMessage and ConjunctionIdArgs fields. Ids 3
	/// and 2 log with LogContextSymbol, while ids 1 and 0 use ConjunctionContextSymbol.
	/// </summary>
	[System.Serializable]
	public class ConjunctionClosure3:ClosureAtom
	{
		/// <summary>
		/// Exactly one argument yields a frame binding X to it; any other count yields
		/// KStream.theEmptyStream, just as in the other builders.
		/// </summary>
		public Flowable BuildArgFrame(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Path for closureid 3: logs ConjunctionMessage3 and returns IdKeyword applied to the
		/// cached ConjunctionIdArgs3.
		/// </summary>
		public Flowable ResumeWithTailArg(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.ConjunctionMessage3)
									.crossCons(((Sexp)MigrationConstants.LogContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			if(MigrationConstants.ConjunctionIdArgs3 == null){MigrationConstants.ConjunctionIdArgs3 = new Compound((Sexp)MigrationConstants.ConjunctionMessage3,(Compound)Compound.nil);}
			return idKeyword.apply(MigrationConstants.ConjunctionIdArgs3,(Flowable)null,(Globals)globals);
		}

		public Flowable BuildArgFrameTwo(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Path for closureid 2, with ConjunctionMessage2 and LogContextSymbol.
		/// </summary>
		public Flowable ResumeWithHeadArg(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.ConjunctionMessage2)
									.crossCons(((Sexp)MigrationConstants.LogContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			if(MigrationConstants.ConjunctionIdArgs2 == null){MigrationConstants.ConjunctionIdArgs2 = new Compound((Sexp)MigrationConstants.ConjunctionMessage2,(Compound)Compound.nil);}
			return idKeyword.apply(MigrationConstants.ConjunctionIdArgs2,(Flowable)null,(Globals)globals);
		}

		public Flowable BuildArgFrameThree(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Path for closureid 1. Unlike ids 3 and 2, the context symbol here is
		/// ConjunctionContextSymbol.
		/// </summary>
		public Flowable ResumeWithTwoArgs(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.ConjunctionMessage1)
									.crossCons(((Sexp)MigrationConstants.ConjunctionContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			if(MigrationConstants.ConjunctionIdArgs1 == null){MigrationConstants.ConjunctionIdArgs1 = new Compound((Sexp)MigrationConstants.ConjunctionMessage1,(Compound)Compound.nil);}
			return idKeyword.apply(MigrationConstants.ConjunctionIdArgs1,(Flowable)null,(Globals)globals);
		}

		public Flowable BuildArgFrameFour(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
					{frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol,
						(Flowable)exp.car));
							return frame;}return KStream.theEmptyStream;
		}

		/// <summary>
		/// Path for closureid 0, also logging with ConjunctionContextSymbol.
		/// </summary>
		public Flowable ResumeWithPairArgs(Environment env,Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
						.crossCons(((Sexp)MigrationConstants.ConjunctionMessage0)
									.crossCons(((Sexp)MigrationConstants.ConjunctionContextSymbol)
										.crossCons((Flowable)Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
			// Lazily fills the shared ConjunctionIdArgs0 slot on first use, as the other resume
			// methods do for their own slots.
			if(MigrationConstants.ConjunctionIdArgs0 == null){MigrationConstants.ConjunctionIdArgs0 = new Compound((Sexp)MigrationConstants.ConjunctionMessage0,(Compound)Compound.nil);}
			return idKeyword.apply(MigrationConstants.ConjunctionIdArgs0,(Flowable)null,(Globals)globals);
		}

		/// <summary>
		/// Read only by apply's dispatch; valid values are 0 to 3.
		/// </summary>
		public int closureid=0;
		public ConjunctionClosure3(int cid,Environment env,Globals globals):base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			// Same dispatch and fallback as AllSolutionsClosure.apply. For example, closureid 2
			// with args () returns the empty stream when exp is CallXOperatorSymbol, returns exp
			// when it is another symbol, and throws otherwise.
			Flowable result=null;Flowable vars=null;if(closureid == 3){vars = BuildArgFrame(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithTailArg(env.adjoin((Frame)vars.getHead()),globals);}}else if(closureid == 2){vars = BuildArgFrameTwo(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithHeadArg(env.adjoin((Frame)vars.getHead()),globals);}}else if(closureid == 1){vars = BuildArgFrameThree(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithTwoArgs(env.adjoin((Frame)vars.getHead()),globals);}}else if(closureid == 0){vars = BuildArgFrameFour(args,env,globals);if(vars != KStream.theEmptyStream){result = ResumeWithPairArgs(env.adjoin((Frame)vars.getHead()),globals);}}if(vars == KStream.theEmptyStream){if(exp == SymbolCatalog.CallXOperatorSymbol){result = KStream.theEmptyStream;}else if(exp is SymbolAtom){result = exp;}else{throw new OutOfTheLanguageException(exp);}}return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and takes the new env; globals is not carried over.
			return new ConjunctionClosure3(closureid,env,null);
		}

	}
}
