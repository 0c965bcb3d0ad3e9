/*
 * Matches four rule patterns over parsed expression trees and reports the matched structure. The
 * four patterns are: a call or funcall of a method that passes a type check against
 * SqlDataReaderNotSupportedMethodSymbol with the bound recordset or one of its field references
 * among its arguments; an assignment to such a field reference; a call that passes the recordset
 * itself as an argument; and a DotSymbol access of an IdSymbol member on the recordset. The id
 * given to the constructor picks the pattern that apply runs. Each pattern first splits its three
 * arguments, then walks the structure through chained match methods, each returning either
 * KStream.theEmptyStream or frames of bindings. Alternatives and later positions are deferred as
 * labelled promises and continuations that call() dispatches back into these methods, and a
 * surviving frame ends in a report step that stores the matched structure in
 * DataReadersPatternResultSymbol.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
	/// <summary>
	/// Apart from closureid the class keeps no state of its own. In apply and call the unqualified
	/// env is the environment inherited from ClosureAtom, while every other method works on the env
	/// parameter it is handed.
	/// </summary>
	[Serializable]
	public class DataReaderPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Splits the rule's argument list, which must hold exactly three items. The first is bound
		/// to RsRefSymbol, the second to ReadVarSymbol, and the third is the structure to test. For
		/// example, (r v s) goes on with s, while (r v) or (r v s t) give the empty stream. The
		/// frame starts from PairFrame.nil, so it holds only these bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedMethodCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Requiring exp.cdr to be nil rejects a fourth item, so exactly one structure is
			// tested.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindUnsupportedMethodCallStruct(exp.car, fr, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the structure under FailedStructSymbol before any matching is done, so the report
		/// step can read it back from the final frame. The frame is itself a one-element stream,
		/// and flatmap hands it to label 15, which resumes at MatchUnsupportedMethodCallExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnsupportedMethodCallStruct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FailedStructSymbol, exp));
			res1 = cframe;
			return res1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Target of label 15: the frame arrives as the continuation's argument, and the structure
		/// arrives from the saved state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueUnsupportedMethodCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchUnsupportedMethodCallExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// A null result from wfeCheckExpression ends this pattern with the empty stream. Any other
		/// result is cast to Compound and matched from its first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedMethodCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCallHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests the first element against call or funcall. For each frame that passes, label 14
		/// continues with the remaining elements, beginning at the method position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchCallOrFuncall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element after the call head must pass AMHelper.isType against
		/// SqlDataReaderNotSupportedMethodSymbol. The elements after it are the argument list,
		/// which is scanned with the segment start and the current position both set to its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedMethod(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.SqlDataReaderNotSupportedMethodSymbol, exp.car, env, globals))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchUnsupportedCallArgumentSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Looks for an argument position where MatchRecordsetOrFieldArgument succeeds and binds P1
		/// to the arguments before it. startframe is the frame before P1 is added. On a hit, the
		/// frames found are interleaved with a promise (label 13) that restarts the scan one
		/// element later from startframe. This offers every later position as well, and P1 is bound
		/// afresh instead of a second time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedCallArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			// The segment runs from iseg up to exp and starts out empty. The same object is bound
			// into cframe, so each setEnd below grows the P1 that the frame holds.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.P1Symbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((res1 = MatchRecordsetOrFieldArgument(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise state keeps the original iseg, so a restarted scan still
					// measures P1 from the first argument.
					return res1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { exp, iseg, startframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// Reached only after every position has failed. exp is nil here, so this call returns
			// the empty stream.
			return MatchRecordsetOrFieldArgument(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as the recordset or a field of it. For each resulting frame,
		/// label 12 binds the elements after it as P2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetOrFieldArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchRecordsetOrField(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterRecordsetOrField(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindUnsupportedCallRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// P2 covers everything from exp to the end of the list. For example, after a hit at r in
		/// (a r b c), exp is (b c), so P2 holds (b c) and P1 holds (a). The extended frame doubles
		/// as a one-frame stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnsupportedCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.P2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Interleaves two alternatives for one argument. In the first, the argument equals the
		/// bound RsRef value. In the second, reached lazily through label 11 and starting from the
		/// same startframe, the argument is accepted as a field reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetOrField(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			res1 = MatchRecordsetReference(exp, cframe, env, globals);
			return res1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, startframe, env, globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldReferenceAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The candidate is bound as Expr first, because IsFieldReference reads it from the
			// environment when deciding whether to keep the frame.
			return FilterFieldReference(BindFieldExpression(exp, cframe, env, globals), env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compares with equalp against the first value bound to RsRefSymbol. On success the
			// incoming frame is returned unchanged, with no new binding.
			if (cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}
		/// <summary>
		/// Keeps the candidate frame only if IsFieldReference accepts it. A single result keeps the
		/// frame unless it is Globals.FALSE. A multi-valued result is flatmapped through label 10,
		/// which yields the frame once for each non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFieldReference(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			// IsFieldReference looks up RsRef and Expr by name, so the candidate frame is adjoined
			// to env to make them visible. The cast holds because BindFieldExpression returns a
			// Frame.
			res1 = IsFieldReference(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
			if (res1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (res1.isSingletonStream())
			{
				if (res1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return matchresult;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return res1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { matchresult }));
			}
		}
		/// <summary>
		/// Applies the function bound to GetFieldNameFromFieldReferenceSymbol to an argument list
		/// built with crossCons from the RsRef and Expr values. The function bound to NullSymbol is
		/// then applied to that result. If the null test's head is anything other than FALSE, the
		/// method returns FALSE and the candidate is dropped; otherwise it returns TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFieldReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(RuleSymbols.NullSymbol).apply(env.lookupVariable(RuleSymbols.GetFieldNameFromFieldReferenceSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		/// <summary>
		/// Adds the Expr binding that IsFieldReference later reads through the adjoined
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// The head matches if it is CallSymbol or FuncallSymbol. The funcall test is deferred
		/// through label 9 and starts from the unchanged startframe, so the two tests see the same
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallOrFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			res1 = MatchCallFunctor(exp, cframe, env, globals);
			return res1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, startframe, env, globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFuncallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes when exp is equalp to FuncallSymbol, or when exp is a typed expression whose
			// inner expression is equalp to it. In both cases the frame passes through unchanged.
			if ((exp.equalp(RuleSymbols.FuncallSymbol) == false) && ((exp.typedExpressionp() == false) || (exp.getExpression().equalp(RuleSymbols.FuncallSymbol) == false)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test as MatchFuncallFunctor, but against CallSymbol.
			if ((exp.equalp(RuleSymbols.CallSymbol) == false) && ((exp.typedExpressionp() == false) || (exp.getExpression().equalp(RuleSymbols.CallSymbol) == false)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}
		/// <summary>
		/// Expects an environment that already holds the matched frame. The FailedStruct value is
		/// written to DataReadersPatternResultSymbol, the write is forced with forceAllSolutions,
		/// and the same value is returned as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportUnsupportedMethodCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(RuleSymbols.DataReadersPatternResultSymbol, env.lookupVariable(RuleSymbols.FailedStructSymbol)).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.FailedStructSymbol);
		}
		/// <summary>
		/// Performs the same three-item split as MatchUnsupportedMethodCallArgs, then continues
		/// with the assignment pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindFieldAssignmentStruct(exp.car, fr, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the structure under FailedStructSymbol and resumes through label 7 at
		/// MatchFieldAssignmentExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldAssignmentStruct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FailedStructSymbol, exp));
			res1 = cframe;
			return res1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFieldAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFieldAssignmentExpression(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldAssignmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression with AssignSymbol ends the match.
			// Otherwise cdr drops the first element, and the remaining operands are matched.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignSymbol)) != null)
			{
				return MatchAssignmentTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first operand must pass the same field-reference test used in the call pattern: it
		/// is bound as Expr and filtered by IsAssignmentTargetField. Label 6 then requires exactly
		/// one more operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return FilterAssignmentTarget(BindAssignmentTarget(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one remaining element and binds it to ValueSymbol. For operands (t v), t
		/// has already been tested, so this method gets (v) and binds v. Operands (t v w) would
		/// leave (v w), which fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ValueSymbol, exp.car));
			return cframe;
		}
		/// <summary>
		/// Follows the same filtering rule as FilterFieldReference, using IsAssignmentTargetField
		/// and label 5 for multi-valued results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterAssignmentTarget(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			res1 = IsAssignmentTargetField(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
			if (res1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (res1.isSingletonStream())
			{
				if (res1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return matchresult;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return res1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { matchresult }));
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsAssignmentTargetField(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Performs the same computation as IsFieldReference, over the Expr bound for the
			// assignment target.
			if (env.lookupVariable(RuleSymbols.NullSymbol).apply(env.lookupVariable(RuleSymbols.GetFieldNameFromFieldReferenceSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Has the same effect as ReportUnsupportedMethodCall, storing and returning the
		/// FailedStruct value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportFieldAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(RuleSymbols.DataReadersPatternResultSymbol, env.lookupVariable(RuleSymbols.FailedStructSymbol)).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.FailedStructSymbol);
		}
		/// <summary>
		/// Performs the same three-item split as MatchUnsupportedMethodCallArgs, then continues
		/// with the recordset-argument pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetArgumentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindRecordsetArgumentStruct(exp.car, fr, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the structure under FailedStructSymbol and resumes through label 3 at
		/// MatchRecordsetArgumentCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecordsetArgumentStruct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FailedStructSymbol, exp));
			res1 = cframe;
			return res1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueRecordsetArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRecordsetArgumentCall(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetArgumentCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the CallSymbol functor is accepted here; unlike MatchCallOrFuncall, funcall
			// forms and typed heads are not tried.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallSymbol)) != null)
			{
				return SkipCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first operand is the called target and is skipped without any check; an empty
		/// operand list fails. The arguments after it are scanned with the segment start and the
		/// current position both at their head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchRecordsetArgumentSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like MatchUnsupportedCallArgumentSegment, except that an argument matches only
		/// when it is the RsRef value itself. Example with RsRef r and arguments (a r b): a fails,
		/// so exp moves to (r b) and P1 grows to (a). Then r matches, P2 becomes (b), and the frame
		/// is interleaved with a promise (label 2) that resumes the scan at (b) from startframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.P1Symbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((res1 = MatchRecordsetArgument(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return res1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, startframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// exp is nil here, so MatchRecordsetArgument returns the empty stream.
			return MatchRecordsetArgument(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecordsetArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Tests the list element at exp directly, without looking inside nested expressions,
			// against the first RsRef value using equalp.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// Everything after the matched recordset becomes P2.
			exp = exp.cdr;
			return BindRecordsetArgumentRest(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecordsetArgumentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.P2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Has the same effect as ReportUnsupportedMethodCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportRecordsetArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(RuleSymbols.DataReadersPatternResultSymbol, env.lookupVariable(RuleSymbols.FailedStructSymbol)).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.FailedStructSymbol);
		}
		/// <summary>
		/// Performs the same three-item split as MatchUnsupportedMethodCallArgs, then continues
		/// with the member-access pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherMemberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ReadVarSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return BindOtherMemberStruct(exp.car, fr, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the structure under FailedStructSymbol and resumes through label 0 at
		/// MatchOtherMemberAccess.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOtherMemberStruct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FailedStructSymbol, exp));
			res1 = cframe;
			return res1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueOtherMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOtherMemberAccess(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherMemberAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches a form headed by DotSymbol whose operands are the recordset and an IdSymbol
			// form. For example, a DotSymbol form over r and an IdSymbol form holding m ends with
			// OtherMemberSymbol bound to m.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
			{
				return MatchDotOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The left operand must be equalp to the RsRef value, and exactly one operand must
			// follow it; operands (r) or (r x y) fail.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || cframe.getBinding(RuleSymbols.RsRefSymbol).firstValue().equalp(exp.car) == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			exp = exp.cdr;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchMemberId(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The member operand must itself pass wfeFunctorCheckExpression for IdSymbol. Its
			// elements after the first are passed on.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
			{
				return BindOtherMember(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOtherMember(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The IdSymbol form must hold exactly one element after its first, and that element is
			// bound to OtherMemberSymbol.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.OtherMemberSymbol, exp.car));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportOtherMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Has the same effect as ReportUnsupportedMethodCall.
			env.setVariable(RuleSymbols.DataReadersPatternResultSymbol, env.lookupVariable(RuleSymbols.FailedStructSymbol)).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.FailedStructSymbol);
		}
		/// <summary>
		/// Resumes a deferred step by its label. Labels 16, 8, 4 and 1 report one frame per stream
		/// element. Labels 15, 7, 3 and 0 continue a pattern after FailedStruct is bound. Labels 14
		/// and 6 take a frame from a head or target test, 13 and 2 restart a segment scan one
		/// element on, 12 follows an argument match, 11 and 9 run the second branch of an
		/// interleave, and 10 and 5 filter by truth value. Any other label leaves res1 null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			switch(label)
			{
				case 16: 
				{
					// The frame comes from arg.getHead() and is adjoined to the closure's
					// inherited env. The resulting environment passes through the static
					// InternalFunction.addjoinresult to the report, with state[0] holding globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					res1 = ReportUnsupportedMethodCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				}
				case 15: 
				{
					res1 = ContinueUnsupportedMethodCall(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				case 14: 
				{
					res1 = MatchUnsupportedMethod(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				case 13: 
				{
					// state[0] is the position that has just matched, and its cdr moves the scan
					// one element on. state[1] keeps the original segment start, so P1 still
					// begins at the first argument, and state[2] is the frame from before P1 was
					// bound.
					res1 = MatchUnsupportedCallArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
					break;
				}
				case 12: 
				{
					res1 = ContinueAfterRecordsetOrField(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				case 11: 
				{
					res1 = MatchFieldReferenceAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
				}
				case 10: 
				{
					// arg is one value of a multi-valued IsFieldReference result. state[0] is the
					// candidate frame, returned once for each non-FALSE value; a FALSE value
					// returns the empty stream at once instead of breaking out of the switch.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						res1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 9: 
				{
					// Runs the funcall branch of MatchCallOrFuncall on the saved element and
					// startframe.
					res1 = MatchFuncallFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
				}
				case 8: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					res1 = ReportFieldAssignment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				}
				case 7: 
				{
					res1 = ContinueFieldAssignment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				case 6: 
				{
					res1 = BindAssignedValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				case 5: 
				{
					// Same rule as label 10, applied to results of IsAssignmentTargetField.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						res1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 4: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					res1 = ReportRecordsetArgument(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				}
				case 3: 
				{
					res1 = ContinueRecordsetArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				case 2: 
				{
					// Same restart as label 13, for the recordset-argument scan.
					res1 = MatchRecordsetArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
					break;
				}
				case 1: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					res1 = ReportOtherMember(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				}
				case 0: 
				{
					res1 = ContinueOtherMember(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				}
				
			}
			return res1;
		}
		/// <summary>
		/// Selects the pattern that apply runs: 3 is the unsupported method call, 2 the field
		/// assignment, 1 the recordset argument, and 0 the other member access.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is kept in this class. env goes to the ClosureAtom base and becomes the env
		/// that apply and call adjoin frames to.
		/// </summary>
		public DataReaderPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the pattern chosen by closureid on args, with exp acting as the mode. When exp is
		/// RuleSymbols.CallXOperatorSymbol, every matching frame is reported lazily through
		/// flatmap; for any other exp, only the first frame, taken with getHead, is reported right
		/// away. If nothing matches, CallXOperator mode gets the empty stream, a SymbolAtom exp is
		/// returned unchanged, and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchenv = null;
			switch(closureid)
			{
				case 3: 
				{
					// matchenv is a stream of frames, and the empty stream means the split or the
					// structure match failed.
					matchenv = MatchUnsupportedMethodCallArgs(args, env, globals);
					if (matchenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							// Reports only the first solution; later frames in matchenv are never
							// visited in this mode.
							res1 = ReportUnsupportedMethodCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchenv.getHead())), globals);
						}
						else
						{
							// Label 16 reports each frame in turn, so every match writes
							// DataReadersPatternResultSymbol and contributes its FailedStruct
							// value to the result stream.
							res1 = matchenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { globals }));
						}
					}
					break;
				}
				case 2: 
				{
					matchenv = MatchFieldAssignmentArgs(args, env, globals);
					if (matchenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							res1 = ReportFieldAssignment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchenv.getHead())), globals);
						}
						else
						{
							res1 = matchenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
						}
					}
					break;
				}
				case 1: 
				{
					matchenv = MatchRecordsetArgumentArgs(args, env, globals);
					if (matchenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							res1 = ReportRecordsetArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchenv.getHead())), globals);
						}
						else
						{
							res1 = matchenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				}
				case 0: 
				{
					matchenv = MatchOtherMemberArgs(args, env, globals);
					if (matchenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							res1 = ReportOtherMember(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchenv.getHead())), globals);
						}
						else
						{
							res1 = matchenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				}
				
			}
			// This fallback runs after the switch for any pattern whose match came back as the
			// empty stream.
			if (matchenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperatorSymbol)
				{
					res1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol passed as exp is handed back as is when no pattern matched.
					res1 = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return res1;
		}
		/// <summary>
		/// Rebuilds the closure with the same closureid over a new environment, so the copy runs
		/// the same pattern against other bindings. globals is passed as null, and the constructor
		/// does not read it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DataReaderPatternClosure(closureid, env, null);
		}
	}
}
