/*
 * Builds result expressions by matching one argument against fixed S-expression shapes and, on a
 * match, applying functions looked up in the environment. LogicClosure keeps a closureid, and
 * apply uses it to pick one of four entry paths (ids 3, 2, 1 and 0). Each path binds the single
 * argument to ExpressionSymbol in a fresh frame, adjoins that frame to the captured environment
 * and tries its shapes in a fixed order. Matchers pass a Frame down a chain of nested checks,
 * adding bindings such as XSymbol, YSymbol, ZSymbol or IdNameSymbol, and return
 * KStream.theEmptyStream as soon as a check fails. A check that needs the rest of a list continues
 * through flatmap with a numeric label, and call() maps that label back to a method. Several paths
 * build small argument lists on first use, store them in VbControlAtoms.CompoundSlot fields and
 * reuse them afterwards.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
{
	/// <summary>
	/// A closure atom whose behaviour depends only on closureid: the constructor and getcopy carry
	/// that id, and apply dispatches on it. In the comments below, a form such as (AmpersandDot a
	/// b) means a compound whose functor passes wfeFunctorCheckExpression against
	/// SymbolAtoms.AmpersandDotSymbol, with a and b as its argument list. Each matcher returns
	/// either a Frame, which callers treat as a one-frame result, or KStream.theEmptyStream, which
	/// callers test by reference to mean no match.
	/// </summary>
	[Serializable()]
	public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry binder for closureid 3. It accepts exactly one argument and starts a fresh frame
		/// from PairFrame.nil that binds ExpressionSymbol to that argument. Any other argument
		/// count yields KStream.theEmptyStream, and apply then skips StartQuery and falls back on
		/// its exp handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test is true only for a one-element list. For (a) the list is not nil and its
			// cdr is nil, so the binding is made. For () or (a b) the test fails and the empty
			// stream is returned.
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				// Returning the empty stream here is what sends apply to its fallback path instead
				// of calling StartQuery.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Start of the closureid 3 path. env already holds ExpressionSymbol from MakeBindingFrame,
		/// and RunQuery does the work.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return RunQuery(env, globals);
		}
		/// <summary>
		/// Tries two shapes on the bound expression, in order. (AmpersandDot x y) is handed,
		/// together with the whole matched form, to the function bound to
		/// LogWasNotUpgradedFuncSymbol. (AmpersandEquals (AmpersandDot x y) z) goes on to
		/// ProveRuleBody. Anything else returns Compound.nil. The two shapes have different outer
		/// functors, so at most one can match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// getHead takes the first value bound to ExpressionSymbol, which is the single
			// argument stored by MakeBindingFrame.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ody = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleMatch;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// DispatchAfterRule returns frames that bind XSymbol, YSymbol and TheDotSymbol.
			// Throughout this class, a failed match is detected by comparing the result with
			// theEmptyStream by reference.
			if  ((ruleMatch = DispatchAfterRule(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Only the first frame of the match result is adjoined, so any later solutions are
				// ignored. The adjoined frame makes TheDotSymbol visible to the lookup below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ruleMatch.getHead());
				// VbControlAtoms.CompoundSlot57 caches the one-element list (DragModeName). The
				// first call builds and stores it, and later calls, including those from
				// ProveRuleBody, reuse the same list object.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs = VbControlAtoms.CompoundSlot57;
				if  (logArgs == null)
				{
					logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.DragModeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbControlAtoms.CompoundSlot57 = logArgs;
				}
				// Two chained applications. First, the function bound to
				// LogWasNotUpgradedFuncSymbol is applied to (DragModeName). Then whatever it
				// returns is applied to a one-element list holding the value of TheDotSymbol,
				// which is the full matched form.
				return env.lookupVariable(SymbolAtoms.LogWasNotUpgradedFuncSymbol).apply(logArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolAtoms.TheDotSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assertionMatch;
			// Reached only when the rule shape failed. The assertion match binds XSymbol, YSymbol,
			// ZSymbol and TheAssignmentSymbol, and ProveRuleBody reads ZSymbol and
			// TheAssignmentSymbol from the adjoined frame.
			if  ((assertionMatch = DispatchAfterAssertion(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) assertionMatch.getHead());
				return ProveRuleBody(env, globals);
			}
			// Compound.nil is this path's no-match result, distinct from the
			// KStream.theEmptyStream that the matchers use.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Runs three forced steps and then logs. First, LiteralValueSymbol is defined from
		/// ZSymbol: when the IsEnumElementPredicate function returns FALSE for z, the inner test
		/// (the head of TRUE compared with FALSE) selects z itself; otherwise
		/// GetValueFromEnumMember applied to z supplies the value. Second, CompNameSymbol is
		/// defined from DispatchGoal. Third, ProveAlternatives runs only when IsDesignMode equals
		/// TRUE and LiteralValue equals DragOneCode; if either equality yields FALSE, the step
		/// evaluates to TRUE and does nothing. The third step reads the names defined by the first
		/// two, so this order is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.LiteralValueSymbol, (env.lookupVariable(SymbolAtoms.IsEnumElementPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolAtoms.ZSymbol) : env.lookupVariable(SymbolAtoms.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolAtoms.CompNameSymbol, DispatchGoal(env, globals))).forceAllSolutions();
			((env.lookupVariable(SymbolAtoms.EqualPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.IsDesignModeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolAtoms.EqualPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.LiteralValueSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.DragOneCode).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ProveAlternatives(env, globals)).forceAllSolutions();
			// After those steps, the cached (DragModeName) list from CompoundSlot57 is reused. The
			// log function's result is applied to a list holding the TheAssignmentSymbol value,
			// which is the full assertion form. This log call happens whether or not
			// ProveAlternatives ran.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs = VbControlAtoms.CompoundSlot57;
			if  (logArgs == null)
			{
				logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.DragModeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbControlAtoms.CompoundSlot57 = logArgs;
			}
			return env.lookupVariable(SymbolAtoms.LogWasNotUpgradedFuncSymbol).apply(logArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolAtoms.TheAssignmentSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Records the component name and emits follow-up work. It is reached only from
		/// ProveRuleBody, after CompNameSymbol and LiteralValueSymbol are defined. Each forced step
		/// runs for its effect before the next one starts. The method returns the value produced by
		/// the UseRule function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Updates the list held in DragModeAutomaticObjectsSymbol. crossAppend combines the
			// old list with the one-element list (CompName), the Segment function is applied to
			// that combined list, and setVariable stores the result back under the same name. The
			// result is forced at once so the update is done before the reference call below.
			env.setVariable(SymbolAtoms.DragModeAutomaticObjectsSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.DragModeAutomaticObjectsSymbol).crossAppend(env.lookupVariable(SymbolAtoms.CompNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// MUtils.the_sexecuting is given AddReferenceAndUsingSymbol and the HelpersSymbol
			// value. Its result is applied as a function a few steps below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addReference = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.AddReferenceAndUsingSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol));
			// CompoundSlot60 caches (DragAndDropExtensionsName). ExecuteDeferredQuery uses the
			// same slot, so whichever path runs first builds the list.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound referenceArgs = VbControlAtoms.CompoundSlot60;
			if  (referenceArgs == null)
			{
				referenceArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.DragAndDropExtensionsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbControlAtoms.CompoundSlot60 = referenceArgs;
			}
			// Forced so the reference call completes before the UseRule call is built.
			addReference.apply(referenceArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Applies the UseRule entry of the SelectiveRulesManagerSymbol value to a five-element
			// list: ClassLiteral, AddMissingEventLiteral, MouseDownName, the CompName value, and
			// the Handles keyword applied to the StringAppend of CompName and MouseDownSuffix. For
			// a CompName of Picture1, the last element is Handles applied to one string that
			// starts with Picture1 and continues with the MouseDownSuffix text.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.UseRuleSymbol, env.lookupVariable(SymbolAtoms.SelectiveRulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.ClassLiteral).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.AddMissingEventLiteral).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.MouseDownName).crossCons(env.lookupVariable(SymbolAtoms.CompNameSymbol).crossCons(env.lookupVariable(SymbolAtoms.HandlesKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(env.lookupVariable(SymbolAtoms.CompNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.MouseDownSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Extracts a component name from the expression produced by applying ArrowResSymbol's
		/// function to (x). Five shapes are tried, and each returns the IdNameSymbol value it
		/// binds: (IdKeyword n), (DotKeyword a (IdKeyword n)), (WithJokerKeyword (IdKeyword n)),
		/// (WithJokerKeyword (DotKeyword a (IdKeyword n))) and (ValInArrayKeyword (IdKeyword n) i).
		/// For (DotKeyword a (IdKeyword n)) the result is n. Any other shape throws
		/// OutOfTheLanguageException, so ProveRuleBody stops before it defines CompNameSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// XSymbol comes from the assertion frame adjoined by RunQuery, so this method must run
			// in that environment.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ody = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fifthMatch;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The tries stop at the first non-empty match. Only a successful frame is adjoined, so
			// bindings from a failed try never reach env.
			if  ((fifthMatch = MatchFifthForm(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fifthMatch.getHead());
				return env.lookupVariable(SymbolAtoms.IdNameSymbol);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondMatch;
			if  ((secondMatch = MatchSecondForm(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) secondMatch.getHead());
				return env.lookupVariable(SymbolAtoms.IdNameSymbol);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdMatch;
			if  ((thirdMatch = MatchThirdForm(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) thirdMatch.getHead());
				return env.lookupVariable(SymbolAtoms.IdNameSymbol);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourthMatch;
			if  ((fourthMatch = MatchFourthClause(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fourthMatch.getHead());
				return env.lookupVariable(SymbolAtoms.IdNameSymbol);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lastMatch;
			if  ((lastMatch = MatchLastClause(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) lastMatch.getHead());
				return env.lookupVariable(SymbolAtoms.IdNameSymbol);
			}
			// Reached when none of the five shapes fits. MatchCaseLiteral is carried as the
			// exception's payload.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbControlAtoms.MatchCaseLiteral);
		}
		/// <summary>
		/// Matches a ValInArrayKeyword form with at least one argument and passes its argument list
		/// to ExpandClauseList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.ValInArrayKeywordSymbol))) != null)
			{
				return ExpandClauseList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the head argument with MatchClauseHead, then flatmaps with label 11 and state
		/// {rest, env, globals}. call turns that label into BindSingleFrame over the rest, using
		/// each frame from the head match as its incoming frame. So (ValInArrayKeyword (IdKeyword
		/// n) i) binds IdName to n and Index to i, while a missing or extra index yields no frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				var genericTmpFcn11 = this;
				int genericTmpLabel11 = 11;
				object[] genericTmpState11 = {exp.cdr, env, globals};
				// Label 11 selects BindSingleFrame in call, and state[0] is exp.cdr, the arguments
				// after the head.
				return MatchClauseHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn11), genericTmpLabel11, genericTmpState11)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining argument and binds it to IndexSymbol on the frame that
		/// call passes in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IndexSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first array argument must be (IdKeyword n); BindSecondFrame binds the n.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.IdKeywordSymbol))) != null)
			{
				return BindSecondFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single argument of IdKeyword to IdNameSymbol. (IdKeyword) or (IdKeyword n m)
		/// gives no frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fourth DispatchGoal shape, (WithJokerKeyword (DotKeyword a (IdKeyword n))). It shares
		/// the WithJokerKeyword functor with MatchThirdForm and differs only in the inner form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.WithJokerKeywordSymbol))) != null)
			{
				return ExpandFourthList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// WithJokerKeyword must carry exactly one argument, and MatchThirdClause requires that
		/// argument to be a DotKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return MatchThirdClause(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the DotKeyword layer inside the WithJokerKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.DotKeywordSymbol))) != null)
			{
				return BindTwoFrames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits a DotKeyword argument list. The first element is bound to X1Symbol, and exactly
		/// one more element must follow, which MatchSecondClause requires to be (IdKeyword n). For
		/// (a (IdKeyword n)) the frame gets X1 = a and IdName = n. For (a) or (a b c) the empty
		/// stream comes back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			bool genericTmpCondition11 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition11 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			genericTmpCondition11 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition11 )
			{
				return MatchSecondClause(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Innermost IdKeyword layer of the fourth shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.IdKeywordSymbol))) != null)
			{
				return ExpandSecondList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds n from (IdKeyword n) to IdNameSymbol, but only when exactly one argument is
		/// present.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Third DispatchGoal shape, (WithJokerKeyword (IdKeyword n)). A WithJokerKeyword form
		/// holding anything other than IdKeyword falls through to MatchFourthClause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.WithJokerKeywordSymbol))) != null)
			{
				return ExpandThirdList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument under WithJokerKeyword and hands it to MatchFirstClause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return MatchFirstClause(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Inner (IdKeyword n) of the third shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.IdKeywordSymbol))) != null)
			{
				return BindThirdFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds n to IdNameSymbol when IdKeyword has exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second DispatchGoal shape, (DotKeyword a (IdKeyword n)), tried right after the bare
		/// IdKeyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.DotKeywordSymbol))) != null)
			{
				return BindFourthFrames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same split as BindTwoFrames. The first element goes to X1Symbol, then exactly one more
		/// element must follow, and MatchFourthForm must find it to be (IdKeyword n).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			bool genericTmpCondition12 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition12 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			genericTmpCondition12 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition12 )
			{
				return MatchFourthForm(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// IdKeyword layer nested inside DotKeyword for the second shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.IdKeywordSymbol))) != null)
			{
				return BindFifthFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single IdKeyword argument to IdNameSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First DispatchGoal shape, a bare (IdKeyword n).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.IdKeywordSymbol))) != null)
			{
				return BindSixthFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds n to IdNameSymbol. Every DispatchGoal shape ends in a binder that binds this same
		/// name, which is why DispatchGoal can read IdNameSymbol in all five branches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches (AmpersandEquals (AmpersandDot x y) z) through MatchAssertion, then flatmaps
		/// with label 10 so that each resulting frame also binds TheAssignmentSymbol to the whole
		/// expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAfterAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fst = null;
			fst = MatchAssertion(exp, cframe, env, globals);
			var genericTmpFcn10 = this;
			int genericTmpLabel10 = 10;
			// The state keeps the whole expression rather than its argument list, because
			// BindTailFrame binds the complete form.
			object[] genericTmpState10 = {exp, env, globals};
			return fst.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn10), genericTmpLabel10, genericTmpState10)));
		}
		/// <summary>
		/// Binds the full matched form to TheAssignmentSymbol. There is no shape check here; it
		/// runs only on frames that already matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TheAssignmentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Outer AmpersandEquals layer of the assertion shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandEqualsSymbol))) != null)
			{
				return ExpandAssertionList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchTwoArgForm, then flatmaps with label 9, which runs
		/// BindHeadFrame on the remaining arguments. An empty argument list gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAssertionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				var genericTmpFcn9 = this;
				int genericTmpLabel9 = 9;
				object[] genericTmpState9 = {exp.cdr, env, globals};
				return MatchTwoArgForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn9), genericTmpLabel9, genericTmpState9)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The arguments after the AmpersandDot form must be exactly one element, which is bound to
		/// ZSymbol. For (AmpersandEquals (AmpersandDot a b) c) the frame ends with X = a, Y = b and
		/// Z = c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the assertion must be an AmpersandDot form, whose arguments
		/// BindPairFrames then checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindPairFrames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly two arguments and binds them in order to XSymbol and YSymbol. Length()
		/// is checked once, and the two car reads then walk the list. Lengths 0, 1 or 3 give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the bare rule shape (AmpersandDot x y), then flatmaps with label 8 so that each
		/// frame also binds TheDotSymbol to the whole expression. RunQuery later passes that form
		/// to the log function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAfterRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fst = null;
			fst = MatchRuleForm(exp, cframe, env, globals);
			var genericTmpFcn8 = this;
			int genericTmpLabel8 = 8;
			object[] genericTmpState8 = {exp, env, globals};
			return fst.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn8), genericTmpLabel8, genericTmpState8)));
		}
		/// <summary>
		/// Binds the complete matched form to TheDotSymbol without further checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TheDotSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Outer AmpersandDot check for the rule shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindRulePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-argument binding as BindPairFrames: x goes to XSymbol, y to YSymbol, and any
		/// other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRulePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 2, with the same effect as MakeBindingFrame. A one-element
		/// args list becomes a fresh frame that binds ExpressionSymbol; any other list makes apply
		/// use its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Start of the closureid 2 path; EvaluateNegation does the work.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return EvaluateNegation(env, globals);
		}
		/// <summary>
		/// Matches the pending shape (AmpersandCall (AmpersandDot x y) (AmpersandParamList [a])
		/// rest...), where [a] marks an optional single element. On success it continues in
		/// ProcessDisjunctArgs with the resulting bindings. Any other expression yields
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ody = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pendingMatch;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// DispatchPendingGoal binds XSymbol, YSymbol, ActionPredicateSymbol, ActionSymbol when
			// an action is present, FSymbol and TheCallSymbol. Only the first frame is adjoined.
			if  ((pendingMatch = DispatchPendingGoal(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pendingMatch.getHead());
				return ProcessDisjunctArgs(env, globals);
			}
			// No pending shape matched, so nothing is emitted.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Normalises the optional action, then derives LiteralValueSymbol from it. The first
		/// forced statement calls TestNotFailure only when ActionPredicate is not FALSE. That
		/// short-circuit matters because ActionSymbol is bound only when the parameter list had an
		/// element. When the action is an (AmpersandParen e) form, ActionSymbol is replaced by the
		/// result of MUtils.the_sexecuting on XSymbol and the old action. In every other case the
		/// statement yields TRUE and leaves ActionSymbol as it was. This must happen before the
		/// LiteralValue computation, which reads ActionSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDisjunctArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolAtoms.ActionPredicateSymbol).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : TestNotFailure(env, globals)).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolAtoms.ActionSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.XSymbol, env.lookupVariable(SymbolAtoms.ActionSymbol)))).forceAllSolutions();
			// targetEnv and literalSymbol hold the environment and the name used by the define at
			// the end of the method. env is not reassigned in between, so both refer to the same
			// environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom literalSymbol = SymbolAtoms.LiteralValueSymbol;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// condition is the inverse of ActionPredicate: with no action (ActionPredicate FALSE)
			// it is TRUE, and with an action present it is FALSE.
			if  (env.lookupVariable(SymbolAtoms.ActionPredicateSymbol).getHead() !=  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			var genericTmpFcn7 = this;
			int genericTmpLabel7 = 7;
			object[] genericTmpState7 = {env, globals};
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable literalValue;
			// The condition passes through ReduceCondition via label 7. With no action, condition
			// TRUE is returned unchanged unless symbolicP reports true for it, and LiteralValue
			// becomes DragOneCode. With an action, condition FALSE makes ReduceCondition compare
			// the action with the AmpersandDefaultValue result. When they are equal, DragOneCode
			// is chosen as well; otherwise the else branch below computes the value.
			if  (condition.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn7), genericTmpLabel7, genericTmpState7))).getHead() !=  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				literalValue = VbControlAtoms.DragOneCode;
			}
			else
			{
				// Same enum handling as for ZSymbol in ProveRuleBody, here applied to
				// ActionSymbol. An action that is not an enum element is used as it is; an enum
				// member is replaced by the result of GetValueFromEnumMember.
				literalValue = env.lookupVariable(SymbolAtoms.IsEnumElementPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.ActionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolAtoms.ActionSymbol) : env.lookupVariable(SymbolAtoms.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(SymbolAtoms.ActionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) targetEnv.defineVariable(literalSymbol, literalValue)).forceAllSolutions();
			// LiteralValueSymbol was defined by the statement just above, and RunElseBranch reads
			// it straight away.
			return RunElseBranch(env, globals);
		}
		/// <summary>
		/// Chooses the output from LiteralValue. A value equalp to DragOneCode leads to
		/// ExecuteDeferredQuery. Any other value leads to a call of the LogWasNotUpgraded function
		/// with DragName and the form bound to TheCallSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunElseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ody = env.lookupVariable(SymbolAtoms.LiteralValueSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer;
			// When the value matches, CheckAnswerFrame returns the empty PairFrame.nil, so
			// adjoining it adds no bindings and serves only to choose the branch.
			if  ((answer = CheckAnswerFrame(ody, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) answer.getHead());
				return ExecuteDeferredQuery(env, globals);
			}
			answer = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) answer.getHead());
			// Applies LogWasNotUpgradedSymbol's function to a two-element list: DragName, followed
			// by the full pending form bound to TheCallSymbol.
			return env.lookupVariable(SymbolAtoms.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.DragName).crossCons(env.lookupVariable(SymbolAtoms.TheCallSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Builds the replacement call after registering a reference. First it applies the
		/// AddReferenceAndUsing helper to the shared CompoundSlot60 list
		/// (DragAndDropExtensionsName) and forces the result. Then it returns FuncallKeyword
		/// applied to (DotKeyword applied to (target, IdKeyword applied to (DoBeginDragName))),
		/// where target is ArrowResSymbol's function applied to (x). Each keyword value is looked
		/// up in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDeferredQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable addReference = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.AddReferenceAndUsingSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound referenceArgs = VbControlAtoms.CompoundSlot60;
			if  (referenceArgs == null)
			{
				referenceArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.DragAndDropExtensionsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbControlAtoms.CompoundSlot60 = referenceArgs;
			}
			addReference.apply(referenceArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallKeyword = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
			// CompoundSlot59 caches (DoBeginDragName), built once and then stored like the other
			// slots.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound beginDragArgs = VbControlAtoms.CompoundSlot59;
			if  (beginDragArgs == null)
			{
				beginDragArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.DoBeginDragName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbControlAtoms.CompoundSlot59 = beginDragArgs;
			}
			// The nesting is built inside out. The IdKeyword node is wrapped in a one-element list
			// and consed onto target to form (target idNode). That list is passed to DotKeyword,
			// and the Dot result is wrapped in a one-element list for FuncallKeyword.
			return funcallKeyword.apply(dotKeyword.apply(target.crossCons(idKeyword.apply(beginDragArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Returns the incoming frame only when expr is equalp to DragOneCode; otherwise it returns
		/// the empty stream. Unlike the reference comparisons used on streams, this test uses
		/// equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAnswerFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbControlAtoms.DragOneCode)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Label 7 continuation for ProcessDisjunctArgs. It throws UnknownErrorException when arg
		/// reports symbolicP. An arg that is not FALSE is returned as it is. FALSE triggers a test
		/// of whether the action equals the AmpersandDefaultValue result, and that result goes
		/// through label 6 into ReduceConditionConstant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			bool genericTmpCondition16 = !arg.symbolicP();
			if  ( ! genericTmpCondition16 )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// This is a reference comparison with Globals.FALSE, not equalp.
			genericTmpCondition16 = !(arg ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
			if  ( ! genericTmpCondition16 )
			{
				var genericTmpFcn6 = this;
				int genericTmpLabel6 = 6;
				object[] genericTmpState6 = {env, globals};
				// AmpersandDefaultValueSymbol's function is applied to an empty list, and the
				// Equal predicate then receives (action, defaultValue).
				return env.lookupVariable(SymbolAtoms.EqualPredicateSymbol).apply(env.lookupVariable(SymbolAtoms.ActionSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandDefaultValueSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn6), genericTmpLabel6, genericTmpState6)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 6 continuation. It applies the same symbolicP check and exception as
		/// ReduceCondition, then returns FALSE for FALSE and any other value unchanged, which ends
		/// the chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			bool genericTmpCondition17 = !arg.symbolicP();
			if  ( ! genericTmpCondition17 )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			genericTmpCondition17 = !(arg ==  (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
			if  ( ! genericTmpCondition17 )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Returns TRUE when the action is an (AmpersandParen e) form with exactly one argument,
		/// and FALSE otherwise. The matched frame itself is discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNotFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ody = env.lookupVariable(SymbolAtoms.ActionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable negatedMatch;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if  ((negatedMatch = MatchNegatedGoal(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Checks for the AmpersandParen functor on the action.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandParenSymbol))) != null)
			{
				return ProvideEmptyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument and returns the frame unchanged, binding nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProvideEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the pending shape through MatchPendingForm, then flatmaps with label 5 so that
		/// each frame also binds TheCallSymbol to the whole expression. RunElseBranch later passes
		/// that form to the log function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchPendingGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fst = null;
			fst = MatchPendingForm(exp, cframe, env, globals);
			var genericTmpFcn5 = this;
			int genericTmpLabel5 = 5;
			object[] genericTmpState5 = {exp, env, globals};
			return fst.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn5), genericTmpLabel5, genericTmpState5)));
		}
		/// <summary>
		/// Binds the entire pending form to TheCallSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPendingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TheCallSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Outer AmpersandCall layer of the pending shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPendingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandCallSymbol))) != null)
			{
				return ExpandPendingList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be (AmpersandDot x y), matched by MatchFlagForm. Label 4 then
		/// runs ExpandConjunctList on the remaining arguments. An AmpersandCall with no arguments
		/// gives no frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPendingList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				var genericTmpFcn4 = this;
				int genericTmpLabel4 = 4;
				object[] genericTmpState4 = {exp.cdr, env, globals};
				return MatchFlagForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn4), genericTmpLabel4, genericTmpState4)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The next argument must be an AmpersandParamList form. Label 3 then binds every argument
		/// after it as one segment through BuildSegmentFrame. An AmpersandCall that has only the
		/// AmpersandDot argument gives no frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunctList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				var genericTmpFcn3 = this;
				int genericTmpLabel3 = 3;
				object[] genericTmpState3 = {exp.cdr, env, globals};
				return MatchGuardForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn3), genericTmpLabel3, genericTmpState3)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds all remaining arguments, possibly none, to FSymbol as one segment through
		/// AppendSegmentBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return AppendSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining list in a SegmentAtom, with Compound.nil as its second part, and
		/// binds it to FSymbol. For trailing arguments (p q), FSymbol holds a segment over (p q).
		/// With no trailing arguments it holds a segment over Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Checks for the AmpersandParamList functor and passes its argument list to DelegateGuard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandParamListSymbol))) != null)
			{
				return DelegateGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards the argument list unchanged to ResolveConjunction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return ResolveConjunction(exp, cframe, env, globals);
		}
		/// <summary>
		/// Treats the parameter list as holding at most one element. An empty list binds
		/// ActionPredicate to FALSE. A non-empty list binds ActionSymbol to its first element and
		/// tries ActionPredicate TRUE, which succeeds only when nothing follows that element. So ()
		/// gives ActionPredicate FALSE, (a) gives Action = a with ActionPredicate TRUE, and (a b)
		/// gives no frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fst;
			bool genericTmpCondition35 = !(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ==  (exp));
			// Wrapping FALSE in the one-element list (FALSE) lets BuildAlternativeBranch bind it
			// like any single value.
			if  ( ! genericTmpCondition35 )
			{
				return BuildAlternativeBranch(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
			}
			fst = BindConjunctFrame(exp.car, cframe, env, globals);
			genericTmpCondition35 = fst ==  (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if  ( ! genericTmpCondition35 )
			{
				// The results of both alternatives are interleaved, the TRUE one first. The TRUE
				// branch succeeds only if exp.cdr is nil. The FALSE branch wraps the non-empty
				// exp, giving a list of two or more elements, so BuildAlternativeBranch returns
				// the empty stream for it.
				return BuildAlternativeBranch(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) fst, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) BuildAlternativeBranch(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals));
			}
			else
			{
				return BuildAlternativeBranch(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds the candidate action to ActionSymbol. The returned frame is used only for the TRUE
		/// alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConjunctFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ActionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Binds the single element of exp to ActionPredicateSymbol. exp must have exactly one
		/// element, so (TRUE) and (FALSE) pass while (TRUE b) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternativeBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ActionPredicateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the pending shape must be an AmpersandDot form with exactly two
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFlagForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindFlagFrames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds x and y of the AmpersandDot form; any other argument count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlagFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 1. A one-element args list becomes ExpressionSymbol in a
		/// fresh frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Start of the closureid 1 path; EvaluateLookup does the work.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return EvaluateLookup(env, globals);
		}
		/// <summary>
		/// Tries three shapes in order, all built on (AmpersandCall (AmpersandDot x (AmpersandId
		/// DefaultName))). On its own, that form becomes an assignment of the getter call to the
		/// ArrowRes target. Inside (AmpersandEquals ... TRUE) it becomes a setter call with the
		/// target. Inside (AmpersandEquals ... FALSE) it becomes a setter call with the Null
		/// keyword's result. Any other expression returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ody = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The bare AmpersandCall form binds only XSymbol, and the adjoined frame supplies x to
			// the ArrowRes call below.
			if  ((match = MatchAlternativeForm(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignKeyword = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallKeyword = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
				// CompoundSlot62 caches (GetAcceptButtonName) so it can be reused across calls.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound getterArgs = VbControlAtoms.CompoundSlot62;
				if  (getterArgs == null)
				{
					getterArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.GetAcceptButtonName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbControlAtoms.CompoundSlot62 = getterArgs;
				}
				// The result is AssignKeyword applied to (target, FuncallKeyword applied to
				// (IdKeyword applied to (GetAcceptButtonName))), where target is ArrowResSymbol's
				// function applied to (x).
				return assignKeyword.apply(target.crossCons(funcallKeyword.apply(idKeyword.apply(getterArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// The AmpersandEquals shapes are reached only after the bare AmpersandCall shape
			// fails. Their outer functor differs from it, and their trailing constants differ from
			// each other, so at most one of the three shapes can match.
			match = MatchMarkerForm(ody, emptyFrame, env, globals);
			if  ( match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// This shape binds only XSymbol. The trailing TRUE is checked but not bound.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callKeyword = env.lookupVariable(SymbolAtoms.CallKeywordSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
				// CompoundSlot61 caches (SetAcceptButtonName) and is shared with the FALSE branch
				// below.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound setterArgs = VbControlAtoms.CompoundSlot61;
				if  (setterArgs == null)
				{
					setterArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.SetAcceptButtonName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbControlAtoms.CompoundSlot61 = setterArgs;
				}
				// Returns CallKeyword applied to (IdKeyword applied to (SetAcceptButtonName),
				// target): the setter name comes first, then the ArrowRes target of x.
				return callKeyword.apply(idKeyword.apply(setterArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Differs from the marker shape only in its trailing constant, FALSE instead of TRUE,
			// which AcceptEmptyTail checks.
			match = MatchLookupForm(ody, emptyFrame, env, globals);
			if  ( match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callKeyword = env.lookupVariable(SymbolAtoms.CallKeywordSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound setterArgs = VbControlAtoms.CompoundSlot61;
				if  (setterArgs == null)
				{
					setterArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.SetAcceptButtonName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbControlAtoms.CompoundSlot61 = setterArgs;
				}
				// Same setter call as the TRUE branch, but the argument is NullKeywordSymbol's
				// function applied to an empty list instead of the target.
				return callKeyword.apply(idKeyword.apply(setterArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.NullKeywordSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// No shape matched, so callers receive Compound.nil.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Outer AmpersandEquals layer of the FALSE variant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandEqualsSymbol))) != null)
			{
				return ExpandLookupList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchSelectForm, then flatmaps with label 2, which runs
		/// AcceptEmptyTail on the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLookupList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				var genericTmpFcn2 = this;
				int genericTmpLabel2 = 2;
				object[] genericTmpState2 = {exp.cdr, env, globals};
				return MatchSelectForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn2), genericTmpLabel2, genericTmpState2)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a rest of exactly one element that is equalp to Globals.FALSE. (FALSE)
		/// passes, while (), (FALSE FALSE) and (TRUE) fail. Nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be an AmpersandCall form with exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandCallSymbol))) != null)
			{
				return ExpandSelectList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument under AmpersandCall and hands it to MatchSelectFirst.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSelectList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return MatchSelectFirst(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// That argument must be an AmpersandDot form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindSelectFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first AmpersandDot argument to XSymbol. Exactly one more must follow, and it
		/// must match MatchSelectSecond. For (a (AmpersandId DefaultName)), X becomes a.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSelectFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			bool genericTmpCondition36 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition36 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			genericTmpCondition36 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition36 )
			{
				return MatchSelectSecond(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second AmpersandDot argument must be an AmpersandId form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelectSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandIdSymbol))) != null)
			{
				return AcceptFalseTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// AmpersandId must have exactly one argument, and it must be equalp to DefaultName.
		/// Nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptFalseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbControlAtoms.DefaultName))) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Outer AmpersandEquals layer of the TRUE variant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandEqualsSymbol))) != null)
			{
				return ExpandMarkerList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchTrueForm, then flatmaps with label 1, which checks
		/// the remaining arguments with AcceptTrueTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMarkerList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				var genericTmpFcn1 = this;
				int genericTmpLabel1 = 1;
				object[] genericTmpState1 = {exp.cdr, env, globals};
				return MatchTrueForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn1), genericTmpLabel1, genericTmpState1)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a rest of exactly one element that is equalp to Globals.TRUE. Nothing is
		/// bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptTrueTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the TRUE variant must be an AmpersandCall form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandCallSymbol))) != null)
			{
				return ExpandTrueList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument under AmpersandCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTrueList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return MatchTrueSecond(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// That argument must be an AmpersandDot form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindTrueFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first AmpersandDot argument to XSymbol and requires exactly one more, which
		/// MatchTrueThird checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			bool genericTmpCondition37 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition37 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			genericTmpCondition37 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition37 )
			{
				return MatchTrueThird(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second AmpersandDot argument must be an AmpersandId form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandIdSymbol))) != null)
			{
				return AcceptFalseMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same DefaultName test as AcceptFalseTail; nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptFalseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbControlAtoms.DefaultName))) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Bare AmpersandCall shape, tried first by EvaluateLookup.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandCallSymbol))) != null)
			{
				return ExpandAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument under AmpersandCall and hands it to MatchAlternativeHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				return MatchAlternativeHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// That argument must be an AmpersandDot form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindAlternativeFrames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds x, then requires exactly one trailing element, which MatchAlternativeTail checks.
		/// (a) and (a b c) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			bool genericTmpCondition38 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition38 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			genericTmpCondition38 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if  ( ! genericTmpCondition38 )
			{
				return MatchAlternativeTail(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The trailing element must be an AmpersandId form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandIdSymbol))) != null)
			{
				return AcceptAlternativeMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// AmpersandId must hold exactly DefaultName, checked with equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptAlternativeMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbControlAtoms.DefaultName))) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry binder for closureid 0, with the same one-argument rule as the other binders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractCompoundFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Start of the closureid 0 path; RunFinalQuery does the work.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFinalPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return RunFinalQuery(env, globals);
		}
		/// <summary>
		/// Tries two shapes. (AmpersandDot x y) becomes a ScMethodCall helper call with
		/// ControlHelperName, GetCurrentYName and the ArrowRes target of x. (AmpersandEquals
		/// (AmpersandDot x y) z) becomes a helper call with ControlHelperName, SetCurrentYName, the
		/// target, and z converted through ForceType and the TwipsToPixelsYLiteral function.
		/// Anything else gives Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFinalQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ody = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable goalMatch;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchFinalGoal needs exactly two AmpersandDot arguments, and only the first result
			// frame is adjoined.
			if  ((goalMatch = MatchFinalGoal(ody, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) goalMatch.getHead());
				// The helper function comes from MUtils.the_sexecuting with ScMethodCallSymbol and
				// the Helpers value. Its argument list is (ControlHelperName, GetCurrentYName,
				// target).
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.ControlHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.GetCurrentYName).crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Reached only when the bare AmpersandDot shape fails. The AmpersandEquals shape binds
			// ZSymbol as well.
			goalMatch = MatchFinalForm(ody, emptyFrame, env, globals);
			if  ( goalMatch != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) goalMatch.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodCall = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol));
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom helperName = VbControlAtoms.ControlHelperName;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom setterName = VbControlAtoms.SetCurrentYName;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallKeyword = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
				// CompoundSlot69 caches (TwipsToPixelsYLiteral).
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound conversionArgs = VbControlAtoms.CompoundSlot69;
				if  (conversionArgs == null)
				{
					conversionArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.TwipsToPixelsYLiteral, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbControlAtoms.CompoundSlot69 = conversionArgs;
				}
				// The argument list is (ControlHelperName, SetCurrentYName, target, converted).
				// Here converted is FuncallKeyword applied to (IdKeyword applied to
				// (TwipsToPixelsYLiteral), ForceType applied to (AmpersandSingle result, z)). So z
				// first passes through ForceType with the AmpersandSingle value and is then
				// wrapped in the funcall.
				return methodCall.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) helperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) setterName).crossCons(target.crossCons(funcallKeyword.apply(idKeyword.apply(conversionArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// No shape matched.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Outer AmpersandEquals layer of the setter shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandEqualsSymbol))) != null)
			{
				return ExpandFinalList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchFinalHead, then label 0 binds the single remaining
		/// argument to ZSymbol through BindFinalFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFinalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				var genericTmpFcn0 = this;
				int genericTmpLabel0 = 0;
				object[] genericTmpState0 = {exp.cdr, env, globals};
				return MatchFinalHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((LogicClosure) (genericTmpFcn0), genericTmpLabel0, genericTmpState0)));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The rest must be exactly one element, which is bound to ZSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be an AmpersandDot form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindFinalPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly two AmpersandDot arguments to XSymbol and YSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Bare AmpersandDot shape of the getter branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolAtoms.AmpersandDotSymbol))) != null)
			{
				return BindFinalPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two-argument binding. Any other count makes RunFinalQuery try the setter shape instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if  (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a flatmap continuation. label picks the method that the matching
		/// GenericInternalFunction was built for, and state carries the values stored at that site.
		/// For labels other than 6 and 7, state is {list or expression, env, globals} and arg is
		/// the incoming frame. For 6 and 7, state is {env, globals} and arg is the value being
		/// reduced. Each label must match both the number set at its flatmap site and its case
		/// here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label)
			{
				// Label 11, from ExpandClauseList: binds the array index.
				case 11: { retval = BindSingleFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 10, from DispatchAfterAssertion: binds TheAssignmentSymbol.
				case 10: { retval = BindTailFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 9, from ExpandAssertionList: binds ZSymbol.
				case 9: { retval = BindHeadFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 8, from DispatchAfterRule: binds TheDotSymbol.
				case 8: { retval = BindRuleFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 7, from ProcessDisjunctArgs: here arg is the condition value, not a frame.
				case 7: { retval = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break; }
				// Label 6, from ReduceCondition: arg is the Equal predicate's result.
				case 6: { retval = ReduceConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break; }
				// Label 5, from DispatchPendingGoal: binds TheCallSymbol.
				case 5: { retval = BindPendingFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 4, from ExpandPendingList: continues into the parameter list.
				case 4: { retval = ExpandConjunctList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 3, from ExpandConjunctList: binds the trailing segment to FSymbol.
				case 3: { retval = BuildSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 2, from ExpandLookupList: checks the trailing FALSE.
				case 2: { retval = AcceptEmptyTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 1, from ExpandMarkerList: checks the trailing TRUE.
				case 1: { retval = AcceptTrueTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
				// Label 0, from ExpandFinalList: binds ZSymbol.
				case 0: { retval = BindFinalFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break; }
			}
			return retval;
		}
		/// <summary>
		/// Selects which of the four entry paths apply runs. The constructor sets it and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base ClosureAtom, and cid is kept in closureid.
		/// </summary>
		public LogicClosure(Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the entry path chosen by closureid: 3 goes through StartQuery, 2 through
		/// StartNegation, 1 through StartLookup and 0 through RunFinalPhase. Each path first binds
		/// the single argument to ExpressionSymbol. If that binding fails, the fallback at the end
		/// decides the result from exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fst = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable works = null;
			
			switch (this.closureid)
			{
				case 3: 
				{
					works = MakeBindingFrame(args, this.env, globals);
					if  (! (works == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						// env here is the closure's captured environment, extended with the
						// binder's frame. apply receives no environment from its caller, so the
						// inner methods see only this one.
						fst = StartQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) works.getHead()), globals);
					}
					break;
				}

				case 2: 
				{
					works = BindGoalFrame(args, this.env, globals);
					if  (! (works == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						fst = StartNegation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) works.getHead()), globals);
					}
					break;
				}

				case 1: 
				{
					works = ExtractQueryFrame(args, this.env, globals);
					if  (! (works == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						fst = StartLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) works.getHead()), globals);
					}
					break;
				}

				case 0: 
				{
					works = ExtractCompoundFrame(args, this.env, globals);
					if  (! (works == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						fst = RunFinalPhase(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) works.getHead()), globals);
					}
					break;
				}
			}
			
			// Runs only when the binder rejected args, for example when two arguments were passed.
			if  ((works == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// An exp equal by reference to CallXOperatorSymbol turns the mismatch into an
				// empty stream.
				if  (exp == SymbolAtoms.CallXOperatorSymbol)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol exp is returned as the result itself.
					if  (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						return exp;
					}
					else
					{
						// A non-symbol exp, including null, raises OutOfTheLanguageException.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return fst;
		}
		/// <summary>
		/// The copy keeps the same closureid and takes the given environment. globals is passed as
		/// null, and the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new LogicClosure(this.closureid, env, null);
		}
	}
}
