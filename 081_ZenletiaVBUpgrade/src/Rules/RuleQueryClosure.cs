/*
 * Recognises four fixed shapes of expression and, on a match, builds a replacement by calling
 * functions looked up in the environment. apply picks a shape by closureid. Each case parses an
 * argument list of exactly three items: the first two are bound to RsRefSymbol and ReadVarSymbol
 * in a fresh frame, and the third is matched against nested functor patterns. The case then runs a
 * body with that frame adjoined to the environment. Matching yields a stream of frames, and
 * multi-step matches resume through call, which gets a label and the state saved by each
 * GenericInternalFunction or GenericPromise made here. With no match, apply returns an empty
 * stream, returns the symbol it was given, or throws.
 */
namespace Zenletia.VBUpgrade.Rules
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using String=System.String;
	using RuleSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq.RuleSymbols;

	/// <summary>
	/// Closure whose closureid chooses one of the four rewrites handled in apply; each body adjoins
	/// match frames to the env this closure was built with.
	/// </summary>
	[System.Serializable]
	public class RuleQueryClosure:ClosureAtom
	{

      /// <summary>
      /// Used by apply for closureid 3. It expects args (r v p): r is bound to RsRefSymbol and v to
      /// ReadVarSymbol, and p must be the last item. A list of two or four items therefore yields
      /// the empty stream, while p itself is checked by MatchBindingPattern.
      /// </summary>
      public Flowable EvaluateBindingQuery(Compound exp, Environment env, Globals globals)
      {
		// Bindings are added to the empty frame, so the frame passed on holds exactly these two.
		Frame cframe = PairFrame.nil;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		// Exactly one item must remain: exp non-nil with a nil cdr.
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		return MatchBindingPattern(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Succeeds only when exp is a compound headed by UpgradeTodoSymbol; its argument list (cdr)
      /// is passed on.
      /// </summary>
      public Flowable MatchBindingPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.UpgradeTodoSymbol)) != null)
		return CheckBindingEnd(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Accepts an argument list of exactly one item equal to MigrationConstants.m169960 and
      /// returns the frame unchanged as a one-frame result; any other list, including an empty one,
      /// gives no match.
      /// </summary>
      public Flowable CheckBindingEnd(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(MigrationConstants.m169960)))
		return cframe;
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Body for closureid 3: calls the function bound to SeqSymbol with no arguments, in an
      /// environment where the match frame is adjoined.
      /// </summary>
      public Flowable ApplyEmptyVariable(Environment env,Globals globals)
      {
		return env.lookupVariable(RuleSymbols.SeqSymbol).apply(Compound.nil,null,globals);
      }
      



      /// <summary>
      /// Used by apply for closureid 2. It uses the same three-item parsing as
      /// EvaluateBindingQuery, and the pattern must have the shape (CallSymbol (DotSymbol r
      /// (IdSymbol m169948))), where r equals the first argument.
      /// </summary>
      public Flowable EvaluateAssertionQuery(Compound exp, Environment env, Globals globals)
      {
		Frame cframe = PairFrame.nil;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		return MatchAssertionPattern(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Requires a CallSymbol compound; its argument list goes to CheckAssertionEnd.
      /// </summary>
      public Flowable MatchAssertionPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.CallSymbol)) != null)
		return CheckAssertionEnd(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// The CallSymbol compound must take exactly one argument, which must itself be a DotSymbol
      /// compound.
      /// </summary>
      public Flowable CheckAssertionEnd(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		return MatchNegationPattern(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      public Flowable MatchNegationPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol)) != null)
		return EvaluateNegationQuery(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      public Flowable EvaluateNegationQuery(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		// Compares the first argument of the DotSymbol compound with the value bound to
		// RsRefSymbol from args, so the pattern only matches the reference it was called with; the
		// second and last argument is then checked as an IdSymbol compound.
		if((exp == Compound.nil || !cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)))
		return KStream.theEmptyStream;
		else
		exp = exp.cdr;
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		return MatchDisjunctionPattern(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// The last argument must be an IdSymbol compound.
      /// </summary>
      public Flowable MatchDisjunctionPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)) != null)
		return CheckDisjunctionEnd(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Ends the closureid 2 pattern: the IdSymbol compound must hold only
      /// MigrationConstants.m169948.
      /// </summary>
      public Flowable CheckDisjunctionEnd(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(MigrationConstants.m169948)))
		return cframe;
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Body for closureid 2. Working inside out, it applies IdSymbol to a one-item list, then
      /// DotSymbol to (RsRef, that result), then CallSymbol to that, and finally AssignSymbol to
      /// (ReadVar, the call result). Each name is a variable looked up in env, so the functions
      /// bound there decide what is built.
      /// </summary>
      public Flowable ApplyJoinVariables(Environment env, Globals globals)
      {
		Flowable k17 = env.lookupVariable(RuleSymbols.AssignSymbol);
		Flowable k16 = env.lookupVariable(RuleSymbols.ReadVarSymbol);
		Flowable k15 = env.lookupVariable(RuleSymbols.CallSymbol);
		Flowable k14 = env.lookupVariable(RuleSymbols.DotSymbol);
		Flowable k13 = env.lookupVariable(RuleSymbols.RsRefSymbol);
		Flowable k12 = env.lookupVariable(RuleSymbols.IdSymbol);
		// The one-item argument list is created on first use and kept in a static field of
		// MigrationConstants for later calls.
		if(MigrationConstants.m169274 == null) MigrationConstants.m169274 = new Compound(MigrationConstants.z1169273,Compound.nil);
		// crossCons prepends to a list, so a.crossCons(b.crossCons(Compound.nil)) forms the
		// two-item list (a b).
		return k17.apply(k16.crossCons(k15.apply(k14.apply(k13.crossCons(k12.apply(MigrationConstants.m169274,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
      }
      



      /// <summary>
      /// Used by apply for closureid 1. After the usual three-item parsing, the third item is not
      /// matched structurally but bound to ExprSymbol. Frames then continue through labels 12 and
      /// 11 and are finally filtered through label 14 in call.
      /// </summary>
      public Flowable EvaluateJoinQuery(Compound exp,Environment env,Globals globals)
      {
		Frame cframe = PairFrame.nil;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		// Label 14 keeps only frames for which NegateResult does not give FALSE.
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		return ConvertToFrame(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new object[]{env,globals}));
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Filter test for closureid 1: calls the NullSymbol function on the FieldNameSymbol value
      /// and inverts its truth. It gives FALSE when that call's first result is anything other than
      /// FALSE, and TRUE otherwise.
      /// </summary>
      public Flowable NegateResult(Environment env,Globals globals)
      {
		Flowable k12;
		if(env.lookupVariable(RuleSymbols.NullSymbol).apply(env.lookupVariable(RuleSymbols.FieldNameSymbol).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
		{
			Flowable k13 = Globals.FALSE;
			k12 = k13;
		}
		else k12 = Globals.TRUE;
		return k12;
      }
      



      /// <summary>
      /// Passes straight through to ExtendFrameAndFlatmap.
      /// </summary>
      public Flowable ConvertToFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		return ExtendFrameAndFlatmap(exp,cframe,env,globals);
      }
      



      /// <summary>
      /// Adds ExprSymbol bound to exp and continues each resulting frame through label 12.
      /// </summary>
      public Flowable ExtendFrameAndFlatmap(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		Flowable k11 = null;
		cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol,exp));
		k11 = cframe;
		return k11.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[]{exp,env,globals}));
      }
      



      /// <summary>
      /// Continuation for label 12; exp is not used beyond this point.
      /// </summary>
      public Flowable ContinueWithFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		return ResolveFrameQuery(cframe,env,globals);
      }
      



      /// <summary>
      /// Adjoins the frame so RsRefSymbol and ExprSymbol resolve to the bound values, then calls
      /// the GetFieldNameFromFieldReferenceSymbol function with (RsRef Expr).
      /// </summary>
      public Flowable ResolveFrameQuery(Frame cframe,Environment env,Globals globals)
      {
		env = env.adjoin(cframe);
		Flowable k11 = env.lookupVariable(RuleSymbols.GetFieldNameFromFieldReferenceSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil)),null,globals);
		// Each value that call produces becomes its own frame via label 11, so several values give
		// several frames and no value gives no frame.
		return k11.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{cframe,env,globals}));
      }
      



      /// <summary>
      /// Extends the frame with FieldNameSymbol bound to one value from the lookup.
      /// </summary>
      public Flowable AddFrameBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		cframe = cframe.addBinding(new Binding(RuleSymbols.FieldNameSymbol,exp));
		return cframe;
      }
      



      /// <summary>
      /// Body for closureid 1: calls the ValInArraySymbol function with (RsRef FieldName).
      /// </summary>
      public Flowable ApplyAssertionVariable(Environment env,Globals globals)
      {
		return env.lookupVariable(RuleSymbols.ValInArraySymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.FieldNameSymbol).crossCons(Compound.nil)),null,globals);
      }
      



      /// <summary>
      /// Used by apply for closureid 0. After the two bound arguments, the pattern must be a
      /// compound of an operator followed by one operand. Any number of items equal to
      /// MigrationConstants.z1169131 may come before and after the operand.
      /// </summary>
      public Flowable EvaluateRuleQuery(Compound exp,Environment env,Globals globals)
      {
		Frame cframe = PairFrame.nil;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.RsRefSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.ReadVarSymbol,exp.car));
			exp = exp.cdr;
		}
		else return KStream.theEmptyStream;
		if((exp != Compound.nil && exp.cdr == Compound.nil))
		return CheckSingleRuleSymbol(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// WfeHelper.wfeCheckExpression must return non-null for exp to be treated as a compound;
      /// otherwise there is no match.
      /// </summary>
      public Flowable CheckSingleRuleSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
		return ProcessRuleBody(((Compound)exp),cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// The head must be one of the three operator symbols; ProcessQueryStart records it, and the
      /// rest of the list is scanned through label 9.
      /// </summary>
      public Flowable ProcessRuleBody(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(exp != Compound.nil)
		return ProcessQueryStart(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Starts the leading skip with iseg set to the whole remaining list.
      /// </summary>
      public Flowable ProcessSequence(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		return ProcessSequenceSegment(exp,exp,cframe,env,globals);
      }
      



      /// <summary>
      /// Skips leading items equal to z1169131. While each step yields a single frame the loop
      /// advances in place; if a step yields several frames, the rest resumes per frame through
      /// label 8. At the first other item, or at the end, the remaining list goes to
      /// ProcessRemainingSequence, and an empty remainder gives no match there.
      /// </summary>
      public Flowable ProcessSequenceSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
      {
		Flowable k8 = null;
		Frame k9 = cframe;
		while(exp != Compound.nil)
		{
			if((k8 = MatchSymbolOrFrame(exp.car,k9,env,globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if(k8.isSingletonStream())
				k9 = ((Frame)k8.getHead());
				else
				return k8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp,iseg,env,globals}));
			}
			else
			return ProcessRemainingSequence(exp,cframe,env,globals);
		}
		return ProcessRemainingSequence(exp,cframe,env,globals);
      }
      



      /// <summary>
      /// A skip item is one equal to MigrationConstants.z1169131; the frame passes through
      /// unchanged.
      /// </summary>
      public Flowable MatchSymbolOrFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if(!exp.equalp(MigrationConstants.z1169131))
		return KStream.theEmptyStream;
		else
		return cframe;
      }
      



      /// <summary>
      /// Matches the operand and passes the items after it, via label 7, to the trailing skip.
      /// </summary>
      public Flowable ProcessRemainingSequence(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(exp != Compound.nil)
		return ProcessOrBody(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;
      }
      



      public Flowable ProcessSegmentFromFrame(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		return ProcessSegmentTail(exp,exp,cframe,env,globals);
      }
      



      /// <summary>
      /// Same skipping as ProcessSequenceSegment, but after the operand, and the match succeeds
      /// only if the list is used up. Take s as an item equal to z1169131: a trailing list (s s) is
      /// skipped and the frame returned, while (s y), with y any other item, gives no match.
      /// </summary>
      public Flowable ProcessSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
      {
		Flowable k8 = null;
		Frame k9 = cframe;
		while(exp != Compound.nil)
		{
			if((k8 = MatchOrFrame(exp.car,k9,env,globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if(k8.isSingletonStream())
				k9 = ((Frame)k8.getHead());
				else
				return k8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
			}
			else
			return ReturnFrameWhenEmpty(exp,cframe,env,globals);
		}
		return ReturnFrameWhenEmpty(exp,cframe,env,globals);
      }
      



      /// <summary>
      /// Same test as MatchSymbolOrFrame, used for the trailing skip.
      /// </summary>
      public Flowable MatchOrFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if(!exp.equalp(MigrationConstants.z1169131))
		return KStream.theEmptyStream;
		else
		return cframe;
      }
      



      /// <summary>
      /// Succeeds only when no items are left.
      /// </summary>
      public Flowable ReturnFrameWhenEmpty(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(exp == Compound.nil)
		return cframe;
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// The operand's outer layer: a DotSymbol compound whose first argument is matched by
      /// ProcessAndBody and whose only other argument must be (IdSymbol m169140).
      /// </summary>
      public Flowable ProcessOrBody(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol)) != null)
		return ProcessOrArguments(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Frames from the first argument each continue through label 5 with the rest of the argument
      /// list.
      /// </summary>
      public Flowable ProcessOrArguments(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(exp != Compound.nil)
		return ProcessAndBody(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Requires exactly one argument after the first.
      /// </summary>
      public Flowable CheckOrArguments(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		return MatchOrBranch(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      public Flowable MatchOrBranch(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)) != null)
		return CheckOrBranchEnd(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// The IdSymbol compound of the outer layer must hold only MigrationConstants.m169140.
      /// </summary>
      public Flowable CheckOrBranchEnd(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(MigrationConstants.m169140)))
		return cframe;
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Second layer: another DotSymbol compound, whose first argument must be a ValInArraySymbol
      /// compound and whose only other argument must be (IdSymbol z1169135).
      /// </summary>
      public Flowable ProcessAndBody(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol)) != null)
		return ProcessAndArguments(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      public Flowable ProcessAndArguments(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(exp != Compound.nil)
		return MatchAndHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Reached through label 4 with the arguments after the ValInArraySymbol compound; exactly
      /// one must remain.
      /// </summary>
      public Flowable ProcessLispValueBody(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		return MatchLispValueBranch(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      public Flowable MatchLispValueBranch(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)) != null)
		return CheckLispValueEnd(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// The IdSymbol compound must hold only MigrationConstants.z1169135.
      /// </summary>
      public Flowable CheckLispValueEnd(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(MigrationConstants.z1169135)))
		return cframe;
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Third layer: a ValInArraySymbol compound whose first argument is a DotSymbol compound and
      /// whose only other argument, checked via label 3, equals z1169131.
      /// </summary>
      public Flowable MatchAndHead(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ValInArraySymbol)) != null)
		return ProcessAndTail(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      public Flowable ProcessAndTail(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(exp != Compound.nil)
		return MatchRemainingBody(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Requires the list to be exactly one item equal to MigrationConstants.z1169131.
      /// </summary>
      public Flowable CheckEndKeyword(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(MigrationConstants.z1169131)))
		return cframe;
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Innermost layer: a DotSymbol compound of the bound reference and (IdSymbol z1169125).
      /// </summary>
      public Flowable MatchRemainingBody(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotSymbol)) != null)
		return ProcessBoundBinding(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// As in EvaluateNegationQuery, the first argument must equal the RsRefSymbol binding, tying
      /// the operand to the reference passed in args.
      /// </summary>
      public Flowable ProcessBoundBinding(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp == Compound.nil || !cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car)))
		return KStream.theEmptyStream;
		else
		exp = exp.cdr;
		if(!(exp == Compound.nil || exp.cdr != Compound.nil))
		return MatchBoundPattern(exp.car,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      public Flowable MatchBoundPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdSymbol)) != null)
		return CheckBoundEnd(((Compound)exp).cdr,cframe,env,globals);
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Requires the IdSymbol compound to hold only MigrationConstants.z1169125.
      /// </summary>
      public Flowable CheckBoundEnd(Compound exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(MigrationConstants.z1169125)))
		return cframe;
		else return KStream.theEmptyStream;
      }
      



      /// <summary>
      /// Each operator alternative that matches yields the frame, and label 2 records exp in it.
      /// </summary>
      public Flowable ProcessQueryStart(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		Flowable k7 = null;
		k7 = ProcessAlternatives(exp,cframe,env,globals);
		return k7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp,env,globals}));
      }
      



      /// <summary>
      /// Binds CompOpSymbol to the matched operator expression so ApplyFilterQuery can compare it.
      /// </summary>
      public Flowable AddRuleFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		cframe = cframe.addBinding(new Binding(RuleSymbols.CompOpSymbol,exp));
		return cframe;
      }
      



      /// <summary>
      /// Tries the three operators as lazily chained alternatives, merged with interleave:
      /// GreaterThanOperator now, then NotEqual and Equality through promise labels 1 and 0. k5
      /// keeps the frame for the promise.
      /// </summary>
      public Flowable ProcessAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		Frame k5 = cframe;
		Flowable k6 = null;
		k6 = MatchAssertSymbol(exp,cframe,env,globals);
		return k6.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{exp,k5,env,globals}));
      }
      



      /// <summary>
      /// Matches EqualityOperatorSymbol either bare or as the expression inside a typed expression,
      /// returning the frame unchanged.
      /// </summary>
      public Flowable MatchQuoteSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp.equalp(RuleSymbols.EqualityOperatorSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.EqualityOperatorSymbol))))
		return KStream.theEmptyStream;
		else
		return cframe;
      }
      



      /// <summary>
      /// Same test as MatchQuoteSymbol for NotEqualOperatorSymbol.
      /// </summary>
      public Flowable MatchRuleSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp.equalp(RuleSymbols.NotEqualOperatorSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.NotEqualOperatorSymbol))))
		return KStream.theEmptyStream;
		else
		return cframe;
      }
      



      /// <summary>
      /// Same test as MatchQuoteSymbol for GreaterThanOperatorSymbol.
      /// </summary>
      public Flowable MatchAssertSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
      {
		if(!(exp.equalp(RuleSymbols.GreaterThanOperatorSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.GreaterThanOperatorSymbol))))
		return KStream.theEmptyStream;
		else
		return cframe;
      }
      



      /// <summary>
      /// Body for closureid 0: builds DotSymbol applied to (RsRef, IdSymbol applied to a one-item
      /// list of z1169885). When the EqualSymbol function says CompOp equals
      /// EqualityOperatorSymbol, the result is also passed through the NotSymbol function; the
      /// other two operators leave it unwrapped.
      /// </summary>
      public Flowable ApplyFilterQuery(Environment env,Globals globals)
      {
		Flowable k2;
		if(env.lookupVariable(RuleSymbols.EqualSymbol).apply(env.lookupVariable(RuleSymbols.CompOpSymbol).crossCons(((Sexp)RuleSymbols.EqualityOperatorSymbol).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
		{
			Flowable k3 = env.lookupVariable(RuleSymbols.NotSymbol);
			Flowable k4 = env.lookupVariable(RuleSymbols.DotSymbol);
			Flowable k5 = env.lookupVariable(RuleSymbols.RsRefSymbol);
			Flowable k6 = env.lookupVariable(RuleSymbols.IdSymbol);
			// Lazily built shared list; each branch creates it if no earlier call has.
			if(MigrationConstants.m169886 == null) MigrationConstants.m169886 = new Compound(MigrationConstants.z1169885,Compound.nil);
			k2 = k3.apply(k4.apply(k5.crossCons(k6.apply(MigrationConstants.m169886,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}
		else
		{
			Flowable k7 = env.lookupVariable(RuleSymbols.DotSymbol);
			Flowable k8 = env.lookupVariable(RuleSymbols.RsRefSymbol);
			Flowable k9 = env.lookupVariable(RuleSymbols.IdSymbol);
			if(MigrationConstants.m169886 == null) MigrationConstants.m169886 = new Compound(MigrationConstants.z1169885,Compound.nil);
			k2 = k7.apply(k8.crossCons(k9.apply(MigrationConstants.m169886,null,globals).crossCons(Compound.nil)),null,globals);
		}
		return k2;
      }
      
      /// <summary>
      /// Resumes deferred work. label says which step to continue, state holds the values captured
      /// when the continuation was created, and arg is the element a flatmap feeds in, normally a
      /// frame. Each label's state layout matches the object[] built at the creating site.
      /// </summary>
      public override Flowable call(int label,object[] state,Sexp arg)
      {
			Flowable retvalue_building=null;
			switch(label)
			{
				case 0: return (Flowable)MatchQuoteSymbol((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				// Label 1 tries NotEqualOperator and chains the Equality test as a further
				// promise, completing the three-way alternative started in ProcessAlternatives.
				case 1: return ((Flowable)MatchRuleSymbol((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				case 2: return (Flowable)AddRuleFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 3: return (Flowable)CheckEndKeyword((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 4: return (Flowable)ProcessLispValueBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 5: return (Flowable)CheckOrArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 6: return (Flowable)ProcessSegmentTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				case 7: return (Flowable)ProcessSegmentFromFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 8: return (Flowable)ProcessSequenceSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				case 9: return (Flowable)ProcessSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 10:
					// Labels 10, 15, 16 and 17 run a body once per match frame when apply is in
					// CallX mode; the adjoined environment is stored in
					// InternalFunction.addjoinresult before the body reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return (Flowable)ApplyFilterQuery(InternalFunction.addjoinresult,(Globals)state[0]);
				case 11: return (Flowable)AddFrameBinding((Sexp)arg,(Frame)state[0],(Environment)state[1],(Globals)state[2]);
				case 12: return (Flowable)ContinueWithFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				case 13:
					// Label 13 filters values of a multi-valued NegateResult: FALSE drops the
					// frame saved in state[0], and any other value keeps it.
					var k10 = arg;
					if(k10 == Globals.FALSE)
					return KStream.theEmptyStream;
					else return (Flowable)state[0];
				case 14: 
					// Label 14: a single FALSE drops the frame, a single other value keeps arg,
					// and a stream of values is filtered per value through label 13.
					Flowable k11 = NegateResult(((Environment)state[0]).adjoin((Frame)arg),((Globals)state[1]));
					if(k11 == KStream.theEmptyStream)
					return KStream.theEmptyStream;
					if(k11.isSingletonStream())
					{
						if(k11 == Globals.FALSE)
						return KStream.theEmptyStream;
						return arg;
					}
					else return (Flowable)k11.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{arg}));
				case 15:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return (Flowable)ApplyAssertionVariable(InternalFunction.addjoinresult,(Globals)state[0]);
				case 16:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return (Flowable)ApplyJoinVariables(InternalFunction.addjoinresult,(Globals)state[0]);
				case 17:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return (Flowable)ApplyEmptyVariable(InternalFunction.addjoinresult,(Globals)state[0]);
			}
			return retvalue_building;
      }
            
      /// <summary>
      /// Selects the rewrite in apply: 0 through 3 run the Rule, Join, Assertion and Binding
      /// queries respectively.
      /// </summary>
      public int closureid=0;
      /// <summary>
      /// globals is accepted but not stored; only env goes to the base class.
      /// </summary>
      public RuleQueryClosure(int cid,Environment env,Globals globals):base(env)
      { closureid=cid;}
      /// <summary>
      /// args is the argument list and exp selects the mode. With CallXOperatorSymbol, every match
      /// frame runs the body via flatmap and the results are combined; with any other value, only
      /// the first frame (getHead) is used.
      /// </summary>
      public override Flowable apply(Compound args,Flowable exp,Globals globals)
      {
			Flowable retvalue_building=null;
			Flowable k10=null;
				switch(closureid)
				{
					case 0:
							k10 = EvaluateRuleQuery(args,env,globals);
							if(k10 != KStream.theEmptyStream)
							{
								if(exp == RuleSymbols.CallXOperatorSymbol)
								retvalue_building = (Flowable)k10.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]{globals}));
								else retvalue_building = ApplyFilterQuery(((Environment)env.adjoin((Frame)k10.getHead())),(Globals)globals);
							}
							break;
					case 1:
							k10 = EvaluateJoinQuery(args,env,globals);
							if(k10 != KStream.theEmptyStream)
							{
								if(exp == RuleSymbols.CallXOperatorSymbol)
								retvalue_building = (Flowable)k10.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new object[]{globals}));
								else retvalue_building = ApplyAssertionVariable(((Environment)env.adjoin((Frame)k10.getHead())),(Globals)globals);
							}
							break;
					case 2:
							k10 = EvaluateAssertionQuery(args,env,globals);
							if(k10 != KStream.theEmptyStream)
							{
								if(exp == RuleSymbols.CallXOperatorSymbol)
								retvalue_building = (Flowable)k10.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,new object[]{globals}));
								else retvalue_building = ApplyJoinVariables(((Environment)env.adjoin((Frame)k10.getHead())),(Globals)globals);
							}
							break;
					case 3:
							k10 = EvaluateBindingQuery(args,env,globals);
							if(k10 != KStream.theEmptyStream)
							{
								if(exp == RuleSymbols.CallXOperatorSymbol)
								retvalue_building = (Flowable)k10.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,new object[]{globals}));
								else retvalue_building = ApplyEmptyVariable(((Environment)env.adjoin((Frame)k10.getHead())),(Globals)globals);
							}
							break;
			}
					// No match: in CallX mode the result is the empty stream; otherwise a
					// SymbolAtom exp is returned as the result and any other exp raises
					// OutOfTheLanguageException.
					if(k10 == KStream.theEmptyStream)
					{
						if(exp==RuleSymbols.CallXOperatorSymbol)
						retvalue_building=KStream.theEmptyStream;
						else
							if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							retvalue_building = exp;
							else
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					return retvalue_building;
      }
      /// <summary>
      /// Binds the same rewrite to another environment; globals is passed as null, which the
      /// constructor does not use.
      /// </summary>
      public override ClosureAtom getcopy(Environment env)
      { return new RuleQueryClosure(closureid,env,null);}
	}
}
