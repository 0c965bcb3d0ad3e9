/*
 * Implements four rewrite closures, chosen by closureid, that match an argument list against a
 * pattern. When the match succeeds, the closure evaluates a replacement expression in its
 * environment, extended with the bindings the match found. Matching works over lazy streams of
 * frames: each Match method returns theEmptyStream on failure, or one or more frames on success.
 * Sequential pattern steps are chained with flatmap and GenericInternalFunction continuations, and
 * alternatives are merged with interleave and GenericPromise thunks. Both kinds of continuation
 * capture this closure, a label and some state, and they re-enter through call, which resumes the
 * step named by the label. The Check methods evaluate a query with a candidate frame and keep that
 * frame only where the result is not Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq {
	/// <summary>
	/// A ClosureAtom whose closureid field alone decides which of the four patterns apply tries;
	/// getcopy rebinds the same id to another environment.
	/// </summary>
	[Serializable]
	public class MatchClosure2:ClosureAtom {
		/// <summary>
		/// Succeeds only for a one-element list whose element is equalp to
		/// ConversionSymbols.AddSymbol. The result is the empty frame PairFrame.nil, so no bindings
		/// are added. An empty list or a longer list gives theEmptyStream.
		/// </summary>
		public Flowable MatchAddArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(ConversionSymbols.AddSymbol)))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Replacement for the Add pattern: it is just the value of AddOpSymbol found in env, and
		/// it uses no matched bindings.
		/// </summary>
		public Flowable EvalAddOp(Environment env, Globals globals) {
			return env.lookupVariable (TranslationSymbols.AddOpSymbol);
		}
		
		/// <summary>
		/// Starts the segment search with the empty frame, using the whole list both as the first
		/// position to try and as the start of the S1 prefix.
		/// </summary>
		public Flowable MatchDecimalArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchDecimalSegment (exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the list left to right for elements that match the DecimalType pattern. S1 is
		/// bound to everything before the matching element and S2 to everything after it. Only the
		/// first match is computed eagerly; each later one is deferred.
		/// </summary>
		public Flowable MatchDecimalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframe1 = cframe;
			Flowable cframes = null;
			// S1 is bound to this single segment object, and setEnd extends it in place below. The
			// binding already in cframe therefore sees each new end without being rebuilt.
			SegmentAtom cisegment = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (TranslationSymbols.S1Symbol, cisegment));
			while ((exp != Compound.nil)) {
				// Tries the element at the current position; failure yields theEmptyStream and the
				// scan moves one step on.
				cframes = MatchDecimalElement(exp, cframe, env, globals);
				if (cframes != KStream.theEmptyStream)
					return cframes.interleave (new GenericPromise (this, 15, exp, iseg, cframe1, env, globals));
				exp = exp.cdr;
				cisegment.setEnd(exp);
			}
			// Reached only when exp is nil, where MatchDecimalElement returns theEmptyStream, so a
			// list without any DecimalType element yields no frames.
			return MatchDecimalElement (exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element against DecimalType; each frame produced continues through
		/// label 14 with the tail, which becomes S2.
		/// </summary>
		public Flowable MatchDecimalElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return MatchDecimalType (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 14, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDecimalRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindDecimalRest (exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the whole remaining tail, from exp to the end of the list. This step cannot
		/// fail, so an empty tail simply gives an empty S2; iseg is not used.
		/// </summary>
		public Flowable BindDecimalRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding (new Binding (TranslationSymbols.S2Symbol, new SegmentAtom (exp, Compound.nil)));
		}
		
		/// <summary>
		/// Only a non-null result from wfeFunctorCheckExpression for DecimalTypeSymbol goes on; its
		/// cdr, the arguments after the functor, is then checked.
		/// </summary>
		public Flowable MatchDecimalType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DecimalTypeSymbol)) != null)
				return MatchDecimalTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an empty argument list: a bare (DecimalType) term matches, and any
		/// DecimalType term with arguments fails. The frame passes through unchanged.
		/// </summary>
		public Flowable MatchDecimalTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds a list of the S1 prefix, then the result of applying CurrencyType to no
		/// arguments, then the S2 tail. It applies ForceTypeCsharp to that list, which replaces the
		/// matched element in place. Continuing the example, (a (DecimalType) b) becomes a, the
		/// CurrencyType result, b.
		/// </summary>
		public Flowable EvalDecimalToCurrency(Environment env, Globals globals) {
			return env.lookupVariable(TranslationSymbols.ForceTypeCsharpSymbol).apply(env.lookupVariable(TranslationSymbols.S1Symbol).crossAppend(env.lookupVariable(TranslationSymbols.CurrencyTypeSymbol).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(TranslationSymbols.S2Symbol).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// The full pattern has exactly three elements: a bare (StringType) term, a numeric type
		/// term, and one expression. The first is checked here; label 12 checks the second, and
		/// label 11 checks the third. An empty list gives theEmptyStream.
		/// </summary>
		public Flowable MatchStringConversionArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return MatchStringType (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 12, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries the second element against the numeric type alternatives. No binding records which
		/// type matched, so every matching type leads to the same Expr check via label 11.
		/// </summary>
		public Flowable MatchNumericTypeArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return MatchNumericType (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 11, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one element left, which is bound as Expr and kept only if NumberQuery
		/// accepts it. Zero remaining elements, or two or more, fail.
		/// </summary>
		public Flowable MatchNumberExpr(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
				return CheckNumberQuery (BindNumberExpr (exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filters a candidate frame by its query result. An empty result drops the frame. A single
		/// value keeps it unless it is the Globals.FALSE object, compared by reference. A result of
		/// several values is flatmapped through label 10, yielding the frame once for each value
		/// that is not FALSE.
		/// </summary>
		public Flowable CheckNumberQuery(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable cwfferror = null;
			// The frame is adjoined to env so the query can read the Expr binding it holds.
			cwfferror = EvalNumberQuery(env.adjoin((Frame) matchresult), globals);
			if (cwfferror == KStream.theEmptyStream)
				cwfferror = KStream.theEmptyStream;
			else
				if (cwfferror.isSingletonStream ())
				if (cwfferror != Globals.FALSE)
					cwfferror = matchresult;
				else
					cwfferror = KStream.theEmptyStream;
			else
				cwfferror = ((Flowable) cwfferror).flatmap (new GenericInternalFunction (this, 10, matchresult));
			return cwfferror;
		}
		
		/// <summary>
		/// Applies the NumberQuery value from env to a one-element list holding the Expr binding.
		/// </summary>
		public Flowable EvalNumberQuery(Environment env, Globals globals) {
			return env.lookupVariable(TranslationSymbols.NumberQuerySymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds the Expr binding and returns the extended frame as the single match result; this
		/// step cannot fail.
		/// </summary>
		public Flowable BindNumberExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding (new Binding (TranslationSymbols.ExprSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Alternatives are tried lazily in a fixed order: Byte here, then Integer, Long, Single,
		/// Double and Currency through promise labels 9, 8, 7, 6 and 5 in call. interleave merges
		/// the frames of every type that matches. cframe1 keeps the incoming frame for the deferred
		/// alternatives.
		/// </summary>
		public Flowable MatchNumericType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframe1 = cframe;
			Flowable cwfferror = null;
			cwfferror = MatchByteType (exp, cframe, env, globals);
			return cwfferror.interleave (new GenericPromise (this, 9, exp, cframe1, env, globals));
		}
		
		/// <summary>
		/// Each Alt method only forwards to its type check; call uses them when a deferred
		/// alternative is forced.
		/// </summary>
		public Flowable MatchCurrencyTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchCurrencyType (exp, cframe, env, globals);
		}
		
		public Flowable MatchDoubleTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchDoubleType (exp, cframe, env, globals);
		}
		
		public Flowable MatchSingleTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSingleType (exp, cframe, env, globals);
		}
		
		public Flowable MatchLongTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchLongType (exp, cframe, env, globals);
		}
		
		public Flowable MatchIntegerTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchIntegerType (exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Every Type and TypeArgs pair below follows the DecimalType shape: the functor must match
		/// and its argument list must be empty.
		/// </summary>
		public Flowable MatchCurrencyType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol)) != null)
				return MatchCurrencyTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCurrencyTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDoubleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol)) != null)
				return MatchDoubleTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchDoubleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol)) != null)
				return MatchSingleTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchLongType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.LongTypeSymbol)) != null)
				return MatchLongTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchLongTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchIntegerType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IntegerTypeSymbol)) != null)
				return MatchIntegerTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchIntegerTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchByteType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ByteTypeSymbol)) != null)
				return MatchByteTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchByteTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchStringType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null)
				return MatchStringTypeArgs (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchStringTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Replacement for the string conversion pattern: NumberToString applied to the single Expr
		/// binding, with the matched numeric type taking no part.
		/// </summary>
		public Flowable EvalNumberToString(Environment env, Globals globals) {
			return env.lookupVariable(TranslationSymbols.NumberToStringSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the first argument as Type1 and keeps the frame only if its complete name equals
		/// ValmeRiaMousePointerConstants. Label 3 then checks the second argument, and label 2
		/// takes exactly one remaining element as Expr. An empty list, or any failing step, gives
		/// theEmptyStream.
		/// </summary>
		public Flowable MatchMousePointerArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return CheckSourceType (BindSourceType (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 3, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the second argument as Type2 and keeps the frame only if its complete name equals
		/// VbRunMousePointerConstants, continuing through label 2.
		/// </summary>
		public Flowable MatchTargetTypeArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return CheckTargetType (BindTargetType (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 2, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one element left, bound as Expr; unlike MatchNumberExpr, no query is run
		/// on it.
		/// </summary>
		public Flowable MatchMousePointerExpr(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding (new Binding (TranslationSymbols.ExprSymbol, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same filter as CheckNumberQuery, driven by EvalTargetTypeQuery, with label 1 handling
		/// multi-valued results.
		/// </summary>
		public Flowable CheckTargetType(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable cwfferror = null;
			cwfferror = EvalTargetTypeQuery(env.adjoin((Frame) matchresult), globals);
			if (cwfferror == KStream.theEmptyStream)
				cwfferror = KStream.theEmptyStream;
			else
				if (cwfferror.isSingletonStream ())
				if (cwfferror != Globals.FALSE)
					cwfferror = matchresult;
				else
					cwfferror = KStream.theEmptyStream;
			else
				cwfferror = ((Flowable) cwfferror).flatmap (new GenericInternalFunction (this, 1, matchresult));
			return cwfferror;
		}
		
		/// <summary>
		/// Gets the complete name of Type2 by applying the GetCompleteName operation that
		/// MUtils.the_sexecuting takes from the SymbolTable value. It then applies EqualQuery to
		/// that name and VbRunMousePointerConstants.
		/// </summary>
		public Flowable EvalTargetTypeQuery(Environment env, Globals globals) {
			return env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(MUtils.the_sexecuting(TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.Type2Symbol).crossCons(Compound.nil), null, globals).crossCons(ConversionSymbols.VbRunMousePointerConstants.crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindTargetType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding (new Binding (TranslationSymbols.Type2Symbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filter again, driven by EvalSourceTypeQuery, with label 0 handling multi-valued
		/// results.
		/// </summary>
		public Flowable CheckSourceType(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable cwfferror = null;
			cwfferror = EvalSourceTypeQuery(env.adjoin((Frame) matchresult), globals);
			if (cwfferror == KStream.theEmptyStream)
				cwfferror = KStream.theEmptyStream;
			else
				if (cwfferror.isSingletonStream ())
				if (cwfferror != Globals.FALSE)
					cwfferror = matchresult;
				else
					cwfferror = KStream.theEmptyStream;
			else
				cwfferror = ((Flowable) cwfferror).flatmap (new GenericInternalFunction (this, 0, matchresult));
			return cwfferror;
		}
		
		/// <summary>
		/// Like EvalTargetTypeQuery, but compares the complete name of Type1 with
		/// ValmeRiaMousePointerConstants.
		/// </summary>
		public Flowable EvalSourceTypeQuery(Environment env, Globals globals) {
			return env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(MUtils.the_sexecuting(TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals).crossCons(ConversionSymbols.ValmeRiaMousePointerConstants.crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindSourceType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding (new Binding (TranslationSymbols.Type1Symbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Replacement for the mouse pointer pattern: ForceTypeExpanded applied to a three-element
		/// list drawn from the Type1 and Expr bindings.
		/// </summary>
		public Flowable EvalForceTypeExpanded(Environment env, Globals globals) {
			return env.lookupVariable(TranslationSymbols.ForceTypeExpandedSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Selects the pattern in apply: 3 is MatchAddArgs, 2 is MatchDecimalArgs, 1 is
		/// MatchStringConversionArgs and 0 is MatchMousePointerArgs.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class; globals is not kept, since apply and call receive it as
		/// an argument.
		/// </summary>
		public MatchClosure2(int cid, Environment env, Globals globals):base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// args is the list to match, and exp selects the mode. When exp is the CallXOperator
		/// symbol, the replacement is evaluated for every matching frame. Otherwise only the first
		/// frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable cwfferror = null;
			Flowable cmatch = null;
			switch (closureid) {
				case 3:
					cmatch = MatchAddArgs (args, env, globals);
					if (cmatch != KStream.theEmptyStream)
						cwfferror = EvalAddOp (env.adjoin((Frame) cmatch.getHead()), globals);
					break;
				case 2:
					cmatch = MatchDecimalArgs (args, env, globals);
					if (cmatch != KStream.theEmptyStream)
						if (exp != TranslationSymbols.CallXOperatorSymbol)
						cwfferror = EvalDecimalToCurrency (env.adjoin((Frame) cmatch.getHead()), globals);
					else
						cwfferror = cmatch.flatmap (new GenericInternalFunction (this, 16, globals));
					break;
				case 1:
					cmatch = MatchStringConversionArgs (args, env, globals);
					if (cmatch != KStream.theEmptyStream)
						if (exp != TranslationSymbols.CallXOperatorSymbol)
						cwfferror = EvalNumberToString (env.adjoin((Frame) cmatch.getHead()), globals);
					else
						cwfferror = cmatch.flatmap (new GenericInternalFunction (this, 13, globals));
					break;
				case 0:
					cmatch = MatchMousePointerArgs (args, env, globals);
					if (cmatch != KStream.theEmptyStream)
						if (exp != TranslationSymbols.CallXOperatorSymbol)
						cwfferror = EvalForceTypeExpanded (env.adjoin((Frame) cmatch.getHead()), globals);
					else
						cwfferror = cmatch.flatmap (new GenericInternalFunction (this, 4, globals));
					break;
			}
			// On a failed match, CallXOperator mode returns theEmptyStream. Otherwise, a symbol
			// exp is returned unchanged, and any other exp raises OutOfTheLanguageException. An id
			// outside 0 to 3 leaves both locals null, so apply returns null.
			if (cmatch == KStream.theEmptyStream)
				if (exp != TranslationSymbols.CallXOperatorSymbol)
					if ((exp is SymbolAtom))
					cwfferror = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
				else
					cwfferror = KStream.theEmptyStream;
			return cwfferror;
		}
		/// <summary>
		/// Same pattern id in a different environment; globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new MatchClosure2 (this.closureid, env, null);
		}
		/// <summary>
		/// Entry point for every continuation created above: label picks the resumed step, and
		/// state holds the values captured at creation, in that order. arg is the stream element
		/// for a flatmap function, either a frame or a query value. The promise labels 15 and 9
		/// through 5 ignore it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable cwfferror = null;
			switch (label) {
				case 16:
					// The adjoined environment is stored in the shared static
					// InternalFunction.addjoinresult and then used at once; labels 13 and 4 do the
					// same.
					InternalFunction.addjoinresult = base.env.adjoin((Frame) arg.getHead());
					cwfferror = EvalDecimalToCurrency (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 15:
					// Resumes the segment search one element past the position that matched,
					// keeping the original S1 start and the frame without S1.
					cwfferror = MatchDecimalSegment (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 14:
					// arg is a frame produced by the DecimalType element match; S2 is added to it.
					cwfferror = MatchDecimalRest ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					InternalFunction.addjoinresult = base.env.adjoin((Frame) arg.getHead());
					cwfferror = EvalNumberToString (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 12:
					cwfferror = MatchNumericTypeArg ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					cwfferror = MatchNumberExpr ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					// Yields the captured frame once for this query value unless the value is the
					// Globals.FALSE object.
					if (arg != Globals.FALSE)
						cwfferror = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 9:
					// Each deferred alternative interleaves its frames with a promise for the
					// next. The chain ends at label 5, Currency, which defers nothing further.
					cwfferror = MatchIntegerTypeAlt ((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					cwfferror = cwfferror.interleave (new GenericPromise (this, 8, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
					break;
				case 8:
					cwfferror = MatchLongTypeAlt ((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					cwfferror = cwfferror.interleave (new GenericPromise (this, 7, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
					break;
				case 7:
					cwfferror = MatchSingleTypeAlt ((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					cwfferror = cwfferror.interleave (new GenericPromise (this, 6, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
					break;
				case 6:
					cwfferror = MatchDoubleTypeAlt ((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					cwfferror = cwfferror.interleave (new GenericPromise (this, 5, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
					break;
				case 5:
					cwfferror = MatchCurrencyTypeAlt ((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 4:
					InternalFunction.addjoinresult = base.env.adjoin((Frame) arg.getHead());
					cwfferror = EvalForceTypeExpanded (InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					cwfferror = MatchTargetTypeArg ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					cwfferror = MatchMousePointerExpr ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					if (arg != Globals.FALSE)
						cwfferror = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 0:
					if (arg != Globals.FALSE)
						cwfferror = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			return cwfferror;
		}
	}
}
