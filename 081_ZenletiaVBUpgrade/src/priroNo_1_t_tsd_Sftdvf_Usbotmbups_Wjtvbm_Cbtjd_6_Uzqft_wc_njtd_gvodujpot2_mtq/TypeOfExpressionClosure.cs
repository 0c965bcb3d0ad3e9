/*
 * Implements a closure that picks one of four pattern rules by closureid, matches the argument
 * list against that rule and evaluates the rule body in the closure environment extended with the
 * bindings from the match. Each Match method returns KStream.theEmptyStream for no match, or a
 * Frame built by threading cframe through addBinding calls down the pattern. When the caller
 * passes LispSymbols.Callxoperator, every match frame is processed lazily through
 * GenericInternalFunction or GenericPromise objects. These re-enter call with a numeric label and
 * a captured state array; otherwise only the first frame's body runs.
 */
using System;


using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	/// <summary>
	/// Instances are created per rule with a closureid from 0 to 3; apply dispatches on that id,
	/// and call dispatches on labels 0 to 4 captured by deferred callbacks.
	/// </summary>
	[System.Serializable]
	public class TypeOfExpressionClosure : ClosureAtom
	{

		/// <summary>
		/// Rule 3 match: succeeds for an argument list of exactly one element and binds nothing,
		/// returning the empty frame; lists of zero, two or more elements yield the empty stream.
		/// </summary>
		public Flowable MatchFallbackPattern(Compound exp, Environment env, Globals globals) {
			Frame yakthreadLabel_143796_labelframe = PairFrame.nil;
		 Flowable yakthreadLabel_143796_matchresult(){
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return yakthreadLabel_143796_labelframe;
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143796_matchresult();
		}
		/// <summary>
		/// Rule 3 body: ignores the environment and yields Globals.FALSE.
		/// </summary>
		public Flowable FallbackBody(Environment env, Globals globals) {
		 Flowable yakthreadLabel_143755_recursionresult(){
			return Globals.FALSE;
		}
			;
			return yakthreadLabel_143755_recursionresult();
		}
		/// <summary>
		/// Rule 2 match entry: requires exactly one argument and hands it to
		/// MatchCaseConversionCall with an empty starting frame.
		/// </summary>
		public Flowable MatchCaseConversionPattern(Compound exp, Environment env, Globals globals) {
			Frame yakthreadLabel_143757_labelframe = PairFrame.nil;
		 Flowable yakthreadLabel_143757_matchresult(){
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchCaseConversionCall(((dynamic)exp).car, yakthreadLabel_143757_labelframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143757_matchresult();
		}
		/// <summary>
		/// Accepts only an expression whose functor is CallAtom; wfeFunctorCheckExpression returns
		/// null otherwise, and the cdr of what it returns is the call's argument list.
		/// </summary>
		public Flowable MatchCaseConversionCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143799_recursionresult(){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null)
				return MatchCaseConversionCallArgs(((dynamic)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143799_recursionresult();
		}
		/// <summary>
		/// Expects the call arguments as (identifier paramlist): the first must satisfy
		/// AMHelper.isType for UcaseOrLcaseIdentifier and is tested but never bound.
		/// </summary>
		public Flowable MatchCaseConversionCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143761_recursionresult(){
		 Flowable yakthreadLabel_143760_recursionresult(){
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			if(!AMHelper.isType(LispSymbols.UcaseOrLcaseIdentifier, ((dynamic)exp).car, env, globals))
				return KStream.theEmptyStream;
			exp = ((dynamic)exp).cdr;
			return yakthreadLabel_143759_recursionresult();
		}
			;
			 // Runs after the identifier is consumed; exactly one element must remain, so a
			 // missing parameter list or extra trailing elements fail the match.
			 Flowable yakthreadLabel_143759_recursionresult(){
			if(exp == Compound.nil || ((dynamic)exp).cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchCaseConversionParamList(((dynamic)exp).car, cframe, env, globals);
		}
			;
			return yakthreadLabel_143760_recursionresult();
		}
			;
			return yakthreadLabel_143761_recursionresult();
		}
		/// <summary>
		/// Unwraps a ParamListAtom expression and passes its argument list on, keeping the frame
		/// accumulated so far.
		/// </summary>
		public Flowable MatchCaseConversionParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143763_recursionresult(){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null)
				return MatchCaseConversionParamListArgs(((dynamic)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143763_recursionresult();
		}
		/// <summary>
		/// The parameter list must hold exactly one element. It is bound to TypeName before
		/// filtering, because FilterStringArgument reads TypeName out of the frame it receives.
		/// </summary>
		public Flowable MatchCaseConversionParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			Frame yakthreadLabel_143768_labelframe = PairFrame.nil;
		 Flowable yakthreadLabel_143768_matchresult(){
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return FilterStringArgument(BindTypeName(((dynamic)exp).car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143768_matchresult();
		}
		/// <summary>
		/// Keeps a candidate frame only if StringP applied to its TypeName is not FALSE. A single
		/// result decides directly, and an empty result drops the frame. A multi-valued result is
		/// flatmapped through label 3 of call, which returns the original frame for each non-FALSE
		/// value and drops each FALSE one.
		/// </summary>
		public Flowable FilterStringArgument(Flowable matchresult, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143770_recursionresult(){
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				var yakthreadLabel_143768_matchresult = ((dynamic)null);
				// The match frame is adjoined onto env so the StringP call can see the TypeName
				// binding.
				var yakthreadLabel_143768_labelframe = env.adjoin((Frame)matchresult);
				var yakthreadLabel_143768_sideeffect = IsStringTypeName(yakthreadLabel_143768_labelframe, globals);
				if(yakthreadLabel_143768_sideeffect == KStream.theEmptyStream)
					yakthreadLabel_143768_matchresult = KStream.theEmptyStream;
				else
				if(yakthreadLabel_143768_sideeffect.isSingletonStream())
				{
					if(yakthreadLabel_143768_sideeffect != Globals.FALSE)
						yakthreadLabel_143768_matchresult = matchresult;
					else
						yakthreadLabel_143768_matchresult = KStream.theEmptyStream;
				}
				else
					yakthreadLabel_143768_matchresult = yakthreadLabel_143768_sideeffect.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
				return yakthreadLabel_143768_matchresult;
			}
		}
			;
			return yakthreadLabel_143770_recursionresult();
		}
		/// <summary>
		/// Applies the StringP value to a one-element argument list made from TypeName; env must
		/// already contain the TypeName binding.
		/// </summary>
		public Flowable IsStringTypeName(Environment env, Globals globals) {
			return env.lookupVariable(LispSymbols.StringP).apply(env.lookupVariable(LispSymbols.TypeName).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns cframe extended with TypeName bound to the unevaluated argument expression; the
		/// reassignment of cframe is local to this call.
		/// </summary>
		public Flowable BindTypeName(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143829_recursionresult(){
		 Flowable yakthreadLabel_143828_sideeffect(){
			cframe = cframe.addBinding(new Binding(LispSymbols.TypeName, exp));
			return cframe;
		}
			;
			return yakthreadLabel_143828_sideeffect();
		}
			;
			return yakthreadLabel_143829_recursionresult();
		}
		/// <summary>
		/// Rule 2 body: applies FindTypeForTypename to the TypeName bound during matching; env must
		/// be the match frame adjoined onto the closure environment.
		/// </summary>
		public Flowable CaseConversionBody(Environment env, Globals globals) {
		 Flowable yakthreadLabel_143771_recursionresult(){
			return env.lookupVariable(LispSymbols.FindTypeForTypename).apply(env.lookupVariable(LispSymbols.TypeName).crossCons(Compound.nil), null, globals);
		}
			;
			return yakthreadLabel_143771_recursionresult();
		}
		/// <summary>
		/// Rule 1 match entry: exactly one argument, which must be a CallAtom expression.
		/// </summary>
		public Flowable MatchStrcmpPattern(Compound exp, Environment env, Globals globals) {
			Frame yakthreadLabel_143774_labelframe = PairFrame.nil;
		 Flowable yakthreadLabel_143774_matchresult(){
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchStrcmpCall(((dynamic)exp).car, yakthreadLabel_143774_labelframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143774_matchresult();
		}
		public Flowable MatchStrcmpCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143777_recursionresult(){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null)
				return MatchStrcmpCallArgs(((dynamic)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143777_recursionresult();
		}
		/// <summary>
		/// Binds the call's first argument to Strcmp without checking its form. Exactly one element
		/// must then remain, passed on as the parameter list. An empty list, or extra elements
		/// after the parameter list, fail the match.
		/// </summary>
		public Flowable MatchStrcmpCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143780_recursionresult(){
		 Flowable yakthreadLabel_143779_recursionresult(){
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(LispSymbols.Strcmp, ((dynamic)exp).car));
			exp = ((dynamic)exp).cdr;
			return yakthreadLabel_143778_recursionresult();
		}
			;
			 Flowable yakthreadLabel_143778_recursionresult(){
			if(exp == Compound.nil || ((dynamic)exp).cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchStrcmpParamList(((dynamic)exp).car, cframe, env, globals);
		}
			;
			return yakthreadLabel_143779_recursionresult();
		}
			;
			return yakthreadLabel_143780_recursionresult();
		}
		public Flowable MatchStrcmpParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143782_recursionresult(){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null)
				return MatchStrcmpParamListArgs(((dynamic)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143782_recursionresult();
		}
		/// <summary>
		/// Binds the first two parameters to TypeNameCall and ClassName in that order, failing if
		/// fewer than two are present, and passes whatever follows, possibly nil, to BindCompType.
		/// For (a b c d): TypeNameCall is a, ClassName is b, CompType covers (c d).
		/// </summary>
		public Flowable MatchStrcmpParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143787_recursionresult(){
		 Flowable yakthreadLabel_143786_recursionresult(){
		 Flowable yakthreadLabel_143785_recursionresult(){
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(LispSymbols.TypeNameCall, ((dynamic)exp).car));
			exp = ((dynamic)exp).cdr;
			return yakthreadLabel_143784_recursionresult();
		}
			;
			 Flowable yakthreadLabel_143784_recursionresult(){
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(LispSymbols.ClassName, ((dynamic)exp).car));
			exp = ((dynamic)exp).cdr;
			return yakthreadLabel_143783_recursionresult();
		}
			;
			 Flowable yakthreadLabel_143783_recursionresult(){
			return BindCompType(exp, exp, cframe, env, globals);
		}
			;
			return yakthreadLabel_143785_recursionresult();
		}
			;
			return yakthreadLabel_143786_recursionresult();
		}
			;
			return yakthreadLabel_143787_recursionresult();
		}
		/// <summary>
		/// Binds CompType to a SegmentAtom running from exp to the end of the list, so it holds all
		/// remaining parameters, or none; this step cannot fail and returns the extended frame.
		/// </summary>
		public Flowable BindCompType(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143788_recursionresult(){
			return cframe = cframe.addBinding(new Binding(LispSymbols.CompType, new SegmentAtom(exp, Compound.nil)));
		}
			;
			return yakthreadLabel_143788_recursionresult();
		}
		/// <summary>
		/// Rule 1 body: of the bindings made during matching only ClassName is read, and it is
		/// passed to FindTypeForTypename.
		/// </summary>
		public Flowable StrcmpBody(Environment env, Globals globals) {
		 Flowable yakthreadLabel_143793_recursionresult(){
			return env.lookupVariable(LispSymbols.FindTypeForTypename).apply(env.lookupVariable(LispSymbols.ClassName).crossCons(Compound.nil), null, globals);
		}
			;
			return yakthreadLabel_143793_recursionresult();
		}
		/// <summary>
		/// Rule 0 match entry: exactly one argument, handed to MatchArrayName.
		/// </summary>
		public Flowable MatchArrayNamePattern(Compound exp, Environment env, Globals globals) {
			Frame yakthreadLabel_143802_labelframe = PairFrame.nil;
		 Flowable yakthreadLabel_143802_matchresult(){
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				return MatchArrayName(((dynamic)exp).car, yakthreadLabel_143802_labelframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143802_matchresult();
		}
		/// <summary>
		/// Non-string arguments fail; a StringAtom is turned into a list of characters for segment
		/// matching.
		/// </summary>
		public Flowable MatchArrayName(Sexp exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143826_recursionresult(){
			if(exp is StringAtom)
				return MatchArrayNameChars(((dynamic)exp).toCharList(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
			;
			return yakthreadLabel_143826_recursionresult();
		}
		public Flowable MatchArrayNameChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchArrayNameSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the character list into a prefix bound to Chars and a suffix checked by
		/// MatchArraySuffix. The SegmentAtom starts empty, and setEnd widens it by one character
		/// per iteration, so the bound segment always shows the current prefix. For "Ab()",
		/// suffixes "Ab()" and "b()" fail on length; then the prefix is "Ab", the suffix "()"
		/// matches and the result is interleaved with a label-0 promise.
		/// </summary>
		public Flowable MatchArrayNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Kept so the deferred continuation restarts from a frame without this call's Chars
			// binding.
			var yakthreadLabel_143818_origframe = cframe;
			var yakthreadLabel_143818_strflowable = ((dynamic)null);
			var yakthreadLabel_143818_segmatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Chars, yakthreadLabel_143818_segmatom));
			while(exp != Compound.nil)
			{
				if((yakthreadLabel_143818_strflowable = MatchArraySuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return yakthreadLabel_143818_strflowable.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, yakthreadLabel_143818_origframe, env, globals }));
				exp = ((dynamic)exp).cdr;
				yakthreadLabel_143818_segmatom.setEnd(exp);
			}
			// With exp now nil the suffix has length zero, so the length check in MatchArraySuffix
			// fails and this yields the empty stream.
			return MatchArraySuffix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly two characters remain, equal to OpenParenChar then
		/// CloseParenChar; it binds nothing and returns cframe unchanged.
		/// </summary>
		public Flowable MatchArraySuffix(Compound exp, Frame cframe, Environment env, Globals globals) {
		 Flowable yakthreadLabel_143832_recursionresult(){
		 Flowable yakthreadLabel_143831_recursionresult(){
		 Flowable yakthreadLabel_143830_recursionresult(){
			if(!(exp.Length() == 2))
				return KStream.theEmptyStream;
			if(!((dynamic)exp).car.equalp(ConversionConstants.OpenParenChar))
				return KStream.theEmptyStream;
			exp = ((dynamic)exp).cdr;
			return yakthreadLabel_143829_recursionresult();
		}
			;
			 Flowable yakthreadLabel_143829_recursionresult(){
			if(!((dynamic)exp).car.equalp(ConversionConstants.CloseParenChar))
				return KStream.theEmptyStream;
			exp = ((dynamic)exp).cdr;
			return yakthreadLabel_143828_recursionresult();
		}
			;
			 Flowable yakthreadLabel_143828_recursionresult(){
			return cframe;
		}
			;
			return yakthreadLabel_143830_recursionresult();
		}
			;
			return yakthreadLabel_143831_recursionresult();
		}
			;
			return yakthreadLabel_143832_recursionresult();
		}
		/// <summary>
		/// Rule 0 body, innermost call first: StringSym turns the Chars segment into a string,
		/// FindTypeForTypename looks that up, and ArrayAtom is applied to the result.
		/// </summary>
		public Flowable ArrayNameBody(Environment env, Globals globals) {
		 Flowable yakthreadLabel_143791_recursionresult(){
			return env.lookupVariable(LispSymbols.ArrayAtom).apply(env.lookupVariable(LispSymbols.FindTypeForTypename).apply(env.lookupVariable(LispSymbols.StringSym).apply(env.lookupVariable(LispSymbols.Chars).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
			;
			return yakthreadLabel_143791_recursionresult();
		}
		/// <summary>
		/// Selects which rule apply runs: 0 array name, 1 strcmp call, 2 case conversion, 3
		/// fallback.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored; the environment goes to the ClosureAtom base.
		/// </summary>
		public TypeOfExpressionClosure(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
		/// <summary>
		/// Re-entry point for deferred work. Labels 1, 2 and 4 take a match frame from the head of
		/// arg, adjoin it onto the closure environment and run the matching body with the Globals
		/// held in state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable recursionresult = null;
			switch(label)
			{
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					recursionresult = CaseConversionBody(InternalFunction.addjoinresult, ((dynamic)state[0]));
					break;
				// Label 3 receives one StringP result: non-FALSE returns the captured frame, FALSE
				// yields the empty stream.
				case 3:
					if(arg != Globals.FALSE)
						recursionresult = ((dynamic)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					recursionresult = StrcmpBody(InternalFunction.addjoinresult, ((dynamic)state[0]));
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					recursionresult = ArrayNameBody(InternalFunction.addjoinresult, ((dynamic)state[0]));
					break;
				// state holds the position just tried, the segment start, the original frame, env
				// and globals; resuming at the cdr continues the split search one character
				// further.
				case 0:
					recursionresult = MatchArrayNameSegment(((dynamic)(Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return recursionresult;
		}
		/// <summary>
		/// Runs the rule chosen by closureid. Unless exp is Callxoperator, only the head frame's
		/// body is evaluated; with Callxoperator, the body is flatmapped over all match frames via
		/// call. Rule 3 uses the head frame in both cases.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable applyresult = null;
			Flowable matchresult = null;
			switch(closureid)
			{
				case 3:
					matchresult = MatchFallbackPattern(args, env, globals);
					if(matchresult != KStream.theEmptyStream)
						applyresult = FallbackBody(env.adjoin((Frame)matchresult.getHead()), globals);
					break;
				case 2:
					matchresult = MatchCaseConversionPattern(args, env, globals);
					if(matchresult != KStream.theEmptyStream)
					{
						if(exp != LispSymbols.Callxoperator)
							applyresult = CaseConversionBody(env.adjoin((Frame)matchresult.getHead()), globals);
						else
							applyresult = matchresult.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
					}
					break;
				case 1:
					matchresult = MatchStrcmpPattern(args, env, globals);
					if(matchresult != KStream.theEmptyStream)
					{
						if(exp != LispSymbols.Callxoperator)
							applyresult = StrcmpBody(env.adjoin((Frame)matchresult.getHead()), globals);
						else
							applyresult = matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
				case 0:
					matchresult = MatchArrayNamePattern(args, env, globals);
					if(matchresult != KStream.theEmptyStream)
					{
						if(exp != LispSymbols.Callxoperator)
							applyresult = ArrayNameBody(env.adjoin((Frame)matchresult.getHead()), globals);
						else
							applyresult = matchresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
			}
			// On no match, a Callxoperator caller gets the empty stream, a symbol exp is returned
			// as is, and anything else raises OutOfTheLanguageException. A closureid outside 0 to
			// 3 leaves matchresult null, so this branch is skipped and null is returned.
			if(matchresult == KStream.theEmptyStream)
			{
				if(exp == LispSymbols.Callxoperator)
					applyresult = KStream.theEmptyStream;
				else
				if(exp is SymbolAtom)
					applyresult = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return applyresult;
		}
		/// <summary>
		/// Copies the rule into a closure bound to a different environment; null is passed for
		/// globals since the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new TypeOfExpressionClosure(closureid, env, null);
		}
}
}
