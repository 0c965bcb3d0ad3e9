/*
 * Matches one shape of assignment expression and builds the replacement terms for it. The Analyze
 * and Match methods are pattern tests. Each takes an expression and a frame, and returns the
 * frame, possibly with new bindings, on a match or KStream.theEmptyStream on failure. They chain
 * to the next test by a functor check, a walk down a list, or a flatmap through a numbered
 * internal function. Run, EvaluateBody2 and EvaluateQuery2 build output terms from variables
 * already bound in env, and they define Resx or StyleType first because later lookups read them.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
	public partial class PatternClosureAtom : ClosureAtom {
		/// <summary>
		/// Binds Resx to the result of ArrowRes on X and forces all of its solutions before
		/// anything reads Resx. If IsOleFontToStdoleFont on X yields a head other than
		/// Globals.FALSE, the result is an AssignOperator term. Its target is the Size member of
		/// Resx, and its value is Size forced to SingleType. Otherwise the work goes to
		/// EvaluateBody2.
		/// </summary>
		public Flowable Run(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.Resx, env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			if ((env.lookupVariable(SymbolCatalog.IsOleFontToStdoleFont).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals)).getHead()!=Globals.FALSE) {
				Compound sizeCompound;
				// The size compound is created on the first call only, then reused from
				// VbRuntimeNames.PendingCompound57 by every later call.
				if ((VbRuntimeNames.PendingCompound57) != null) {
					sizeCompound = VbRuntimeNames.PendingCompound57;
				} else {
					sizeCompound = (VbRuntimeNames.PendingCompound57 = new Compound(VbRuntimeNames.Size, ((Compound)(Compound.nil))));
				}
				return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(sizeCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.SingleType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Size).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return EvaluateBody2(env, globals);
		}
		
		/// <summary>
		/// Reached from Run when the IsOleFontToStdoleFont test gives FALSE, so Resx is already
		/// defined. Two side steps run first, each forced to all solutions so its effects happen
		/// before the result is built: UseRule applied to BlockLower, FontInstanceFromAssignment
		/// and Resx, then GetClassRef applied to the cached FontHelper compound.
		/// </summary>
		public Flowable EvaluateBody2(Environment env, Globals globals) {
			MUtils.the_sexecuting(SymbolCatalog.UseRule, env.lookupVariable(SymbolCatalog.SelectiveRulesManager)).apply(((Sexp)VbRuntimeNames.BlockLower).crossCons(((Sexp)VbRuntimeNames.FontInstanceFromAssignment).crossCons(env.lookupVariable(SymbolCatalog.Resx).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable getClassRef = MUtils.the_sexecuting(SymbolCatalog.GetClassRef, env.lookupVariable(SymbolCatalog.Helpers));
			Compound compound3;
			if ((VbRuntimeNames.PendingCompound65) != null) {
				compound3 = VbRuntimeNames.PendingCompound65;
			} else {
				compound3 = (VbRuntimeNames.PendingCompound65 = new Compound(VbRuntimeNames.FontHelper, ((Compound)(Compound.nil))));
			}
			getClassRef.apply(compound3, null, globals).forceAllSolutions();
			Compound changeCompound;
			if ((VbRuntimeNames.PendingCompound64) != null) {
				changeCompound = VbRuntimeNames.PendingCompound64;
			} else {
				changeCompound = (VbRuntimeNames.PendingCompound64 = new Compound(VbRuntimeNames.Change, ((Compound)(Compound.nil))));
			}
			// Builds an assignment of Resx to a call of Resx's Change member with one named
			// argument, SizeLower. That argument's value is Size passed through ForceTypeDynamic
			// to SingleType, whereas Run uses ForceType.
			return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.Resx).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(changeCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NamedParameter).apply(((Sexp)VbRuntimeNames.SizeLower).crossCons(env.lookupVariable(SymbolCatalog.ForceTypeDynamic).apply(env.lookupVariable(SymbolCatalog.SingleType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Size).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry of the first pattern: the expression must carry the AmpersandEqualsMarker functor,
		/// and its argument list goes to AnalyzeList. Any other expression fails with the empty
		/// stream.
		/// </summary>
		public Flowable AnalyzeForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpersandEqualsMarker)))) != null)
			{
				return AnalyzeList(((Compound)(exp)).cdr, cframe, env, globals);
			} else {

				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument through AnalyzeArguments, then flatmaps each frame it yields
		/// through internal function 25. That function is handed the remaining arguments, env and
		/// globals. An empty argument list fails.
		/// </summary>
		public Flowable AnalyzeList(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			if (exp != Compound.nil) {


				return AnalyzeArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] {exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The condition holds only for a list with exactly one element, and that element is bound
		/// to Size in the frame. An empty list or one with two or more elements fails.
		/// </summary>
		public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Size, (Flowable) exp.car));

				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		public Flowable AnalyzeArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The first argument must carry the DotType functor, and its operands go to
			// AnalyzeBindingPair.
			if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.DotType)))) != null)
			{
				return AnalyzeBindingPair(((Compound)(exp)).cdr, cframe, env, globals);
			} else {

				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects exactly two operands. The first is bound to X before the rest is counted, so
		/// that binding is in the frame passed on. The second must then be the last element.
		/// </summary>
		public Flowable AnalyzeBindingPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			bool comparacion_wfe538910 = (exp == Compound.nil);

			if (!comparacion_wfe538910) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
			} else {

				return KStream.theEmptyStream;
			}


// comparacion_wfe538911 is true when the match fails. For a rest of [a] it is false and a goes on
// to AnalyzeTerminal. An empty rest or [a, b] makes it true and gives the empty stream.
bool comparacion_wfe538911;
			if (exp == Compound.nil)
				comparacion_wfe538911 = true;
			else if (exp.cdr == Compound.nil)
				comparacion_wfe538911 = false;
			else
			{
				comparacion_wfe538911 = true;
			}

			if (!comparacion_wfe538911) {

				return AnalyzeTerminal(exp.car, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}
		
		public Flowable AnalyzeTerminal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The second operand must carry the IdType functor, and its arguments go to
			// MatchSymbolPattern.
			if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.IdType)))) != null)
			{
				return MatchSymbolPattern(((Compound)(exp)).cdr, cframe, env, globals);
			} else {

				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSymbolPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			

// The flag is true in every failing case. The frame comes back unchanged only when the list holds
// exactly one element equal by equalp to SizeLower.
bool comparacion_wfe538912;
			if (exp == Compound.nil)
				comparacion_wfe538912 = true;
			else if (exp.cdr != Compound.nil)
				comparacion_wfe538912 = true;
			else
			{
				comparacion_wfe538912 = !(exp.car.equalp((Sexp) VbRuntimeNames.SizeLower));
			}

			if (!comparacion_wfe538912) {

				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds StyleType from ClassifyGoal and forces it before the call, because the argument
		/// list reads StyleType. The result applies FontTruedbgridPropChange to X, ColumnIndex,
		/// ArrowRes of Z, SizeLower and StyleType, in that order.
		/// </summary>
		public Flowable EvaluateQuery2(Environment env, Globals globals) {
			
			((Sexp)env.defineVariable(SymbolCatalog.StyleType, ClassifyGoal(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.FontTruedbgridPropChange).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.ColumnIndex).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Compound.nil), null, globals).crossCons(((Sexp)VbRuntimeNames.SizeLower).crossCons(env.lookupVariable(SymbolCatalog.StyleType).crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Maps the head of FontString to a style value by testing Font, HeadFont and FooterFont in
		/// that order, each with PairFrame.nil as the frame. The first test whose result is not the
		/// empty stream picks Style, HeadingStyle or FooterStyle. Any other value throws
		/// OutOfTheLanguageException with MatchCaseFlag.
		/// </summary>
		public Flowable ClassifyGoal(Environment env, Globals globals) {
			
			
			Sexp expr = ((env.lookupVariable(SymbolCatalog.FontString)).getHead());

			Flowable continuation = null;

			
			if ((continuation = (MatchDefineKeyword(expr, PairFrame.nil /* Last Pair */, env, globals))) != KStream.theEmptyStream) {
			    return VbRuntimeNames.Style;
			} else if ((continuation = (MatchAltKeyword(expr, PairFrame.nil /* Last Pair */, env, globals))) != KStream.theEmptyStream) {
			    return VbRuntimeNames.HeadingStyle;
			} else if ((continuation = (MatchEndKeyword(expr, PairFrame.nil /* Last Pair */, env, globals))) != KStream.theEmptyStream) {
			    return VbRuntimeNames.FooterStyle;
			}
			throw new OutOfTheLanguageException((VbRuntimeNames.MatchCaseFlag));
		}
		
		/// <summary>
		/// Each of the three keyword tests returns the given frame when expr equals its constant by
		/// equalp, and the empty stream otherwise. None of them uses env or globals.
		/// </summary>
		public Flowable MatchEndKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp((VbRuntimeNames.FooterFont))) {

            	return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchAltKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp((VbRuntimeNames.HeadFont))) {

            	return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchDefineKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!expr.equalp((VbRuntimeNames.Font))) {

            	return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry of the second pattern. Like AnalyzeForm it requires the AmpersandEqualsMarker
		/// functor, but it hands the arguments to AnalyzeSequenceTail.
		/// </summary>
		public Flowable AnalyzeSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.AmpersandEqualsMarker)))) != null)
			{
				return AnalyzeSequenceTail(((Compound)(exp)).cdr, cframe, env, globals);
			} else {

				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AnalyzeSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			// Matches the first argument through AnalyzeDeferred, then flatmaps the resulting
			// frames through internal function 24 with the remaining arguments, env and globals.
			// An empty list fails.
			if (exp != Compound.nil) {


				return AnalyzeDeferred(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] {exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			// Same exactly-one-element test as AddSingleBinding, but the element is bound to Z
			// instead of Size.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable) exp.car));

				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		public Flowable AnalyzeDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {


		    Flowable continuation = null;

			// Runs MatchDeferredHead on exp, then flatmaps each resulting frame through internal
			// function 23. That function receives the whole exp rather than a rest list.
			continuation = MatchDeferredHead(exp, cframe, env, globals);
			return continuation.flatmap(new GenericInternalFunction(this, 23, new object[] {exp,env,globals}));
		}
		
		/// <summary>
		/// Negation test: it fails when AnalyzeOperands matches and returns the frame unchanged
		/// when it does not. As a result, bindings made inside AnalyzeOperands never reach the
		/// caller. The check compares by reference with KStream.theEmptyStream.
		/// </summary>
		public Flowable CheckAbsence(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((AnalyzeOperands(exp, cframe, env, globals) != KStream.theEmptyStream))
			{

            	return KStream.theEmptyStream;
			}

			return cframe;
		}
		
		public Flowable AnalyzeOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Requires the DotType functor and passes its operands to AnalyzeOperandTail.
			if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.DotType)))) != null)
			{
				return AnalyzeOperandTail(((Compound)(exp)).cdr, cframe, env, globals);
			} else {

				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AnalyzeOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			// Matches the first operand with AnalyzeTail, then flatmaps through internal function
			// 22 with the remaining operands. No operands means failure.
			if (exp != Compound.nil) {


				return AnalyzeTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] {exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable AnalyzeLeadOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			// Requires exactly one element, which must then pass AnalyzeOperator with the IdType
			// functor.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {

				return AnalyzeOperator(exp.car, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}
		
		public Flowable AnalyzeOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.IdType)))) != null)
			{
				return MatchOperatorSymbol(((Compound)(exp)).cdr, cframe, env, globals);
			} else {

				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOperatorSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			// Same exactly-one-element test as MatchSymbolPattern, but it compares with Size
			// rather than SizeLower.
			bool comparacion_wfe538913;
			if (exp == Compound.nil)
				comparacion_wfe538913 = true;
			else if (exp.cdr != Compound.nil)
				comparacion_wfe538913 = true;
			else
			{
				comparacion_wfe538913 = !(exp.car.equalp((Sexp) VbRuntimeNames.Size));
			}

			if (!comparacion_wfe538913) {

				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		public Flowable AnalyzeTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Requires the DotType functor like AnalyzeOperands, but sends the operands to
			// AnalyzeTailBody.
			if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (SymbolCatalog.DotType)))) != null)
			{
				return AnalyzeTailBody(((Compound)(exp)).cdr, cframe, env, globals);
			} else {

				return KStream.theEmptyStream;
			}
		}
	}
}
