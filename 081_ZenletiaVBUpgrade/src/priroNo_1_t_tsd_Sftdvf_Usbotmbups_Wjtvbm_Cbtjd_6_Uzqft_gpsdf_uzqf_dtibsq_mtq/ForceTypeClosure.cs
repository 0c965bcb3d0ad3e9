/*
 * Implements four pattern-matching coercion closures, selected by closureid: currency to date,
 * number to date, boolean to date, and a cast from a user type to a numeric type that is guarded
 * by an enum check. apply matches its argument list as (target-type source-type expression)
 * through chained Match methods. Each Match method yields an extended frame or the empty stream,
 * and the later stages run as numbered continuations through call, using flatmap over frames and
 * interleave over lazily promised alternatives. A successful frame is adjoined to the closure
 * environment and handed to a Convert or Cast method. That method builds its result by applying
 * functions looked up in the environment, reusing argument lists cached in static
 * ConversionSymbols fields.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
	
	/// <summary>
	/// Each instance carries one closureid plus the environment held by ClosureAtom. The numeric
	/// labels handed to GenericInternalFunction and GenericPromise must match the cases in call, so
	/// renumbering one side without the other breaks the matching chain.
	/// </summary>
	[System.Serializable]
	public class ForceTypeClosure : ClosureAtom
	{
		/// <summary>
		/// Entry for closureid 3. The first argument must be a bare DateType form, then label 16
		/// continues with the remaining arguments. For (Date Currency e) the chain ends in one
		/// frame binding Expr to e, while an empty argument list yields no solution.
		/// </summary>
		public Flowable MatchCurrencyToDateArgs(Compound exp, Environment env, Globals globals)
		{
			// Every entry starts from an empty frame, and bindings accumulate only as later stages
			// succeed.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable targetmatch = MatchDateTypeForCurrency(exp.car, cframe, env, globals);
				// The rest of the arguments, the environment and globals are packed in that order,
				// and call label 16 unpacks them in the same order.
				return targetmatch.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 16 stage: the second argument must be a bare CurrencyType form, and each resulting
		/// frame is passed to label 15 with the arguments after it.
		/// </summary>
		public Flowable MatchCurrencyToDateSource(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable sourcematch = MatchCurrencyType(exp.car, cframe, env, globals);
				return sourcematch.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Final stage for currency: it succeeds only when exactly one argument remains, binding it
		/// as Expr. Zero leftover arguments, or two or more, give the empty stream.
		/// </summary>
		public Flowable BindCurrencyToDateExpr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCurrencyType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check is treated as a mismatch. On success, the form's
			// arguments after the functor are checked next.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol);
			if (exp != null)
			{
				return MatchCurrencyTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The type form must carry no arguments; the unchanged frame then stands as the match
		/// result.
		/// </summary>
		public Flowable MatchCurrencyTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDateTypeForCurrency(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DateTypeSymbol);
			if (exp != null)
			{
				return MatchDateTypeForCurrencyArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDateTypeForCurrencyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds FromOADate(ToInt64(translated Expr)) by applying the environment's Funcall and Id
		/// functions. Id wraps each method name, and Funcall applies it to a one-element list made
		/// with crossCons onto nil. The inner call is built first because its result is the
		/// argument of the outer call.
		/// </summary>
		public Flowable ConvertCurrencyToDate(Environment env, Globals globals)
		{
			Flowable funcall = env.lookupVariable(TranslationSymbols.FuncallSymbol);
			Flowable id = env.lookupVariable(TranslationSymbols.IdSymbol);
			// The one-element list holding the method name is built on first use and stored in a
			// static field, so later calls reuse that Compound; ConvertNumberToDate reads the same
			// field.
			Compound fromoadateargs = ConversionSymbols.CachedCompound07;
			if (fromoadateargs == null)
			{
				fromoadateargs = new Compound(ConversionSymbols.DateTimeFromOaDateMethod, Compound.nil);
				ConversionSymbols.CachedCompound07 = fromoadateargs;
			}
			Flowable fromoadate = id.apply(fromoadateargs, (Flowable)null, globals);
			Flowable innerfuncall = env.lookupVariable(TranslationSymbols.FuncallSymbol);
			Flowable innerid = env.lookupVariable(TranslationSymbols.IdSymbol);
			Compound toint64args = ConversionSymbols.CachedCompound08;
			if (toint64args == null)
			{
				toint64args = new Compound(ConversionSymbols.ConvertToInt64Method, Compound.nil);
				ConversionSymbols.CachedCompound08 = toint64args;
			}
			Flowable toint64 = innerid.apply(toint64args, (Flowable)null, globals);
			// Expr is the value bound by BindCurrencyToDateExpr. ToRes is applied to it, and the
			// result becomes the innermost argument.
			Flowable expr = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable converted = innerfuncall.apply(toint64.crossCons(expr.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			// The outer Funcall receives a two-element list: the wrapped FromOADate method and the
			// already converted value.
			return funcall.apply(fromoadate.crossCons(converted.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Entry for closureid 2, with the same three-stage shape as the currency entry. The
		/// difference is that the source stage (label 13) accepts several numeric type forms, and
		/// the bind stage is label 12.
		/// </summary>
		public Flowable MatchNumberToDateArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable targetmatch = MatchDateTypeForNumber(exp.car, cframe, env, globals);
				return targetmatch.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 13 stage: each frame from the numeric source match is forwarded to label 12 along
		/// with the arguments after the source.
		/// </summary>
		public Flowable MatchNumberToDateSource(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable sourcematch = MatchNumberType(exp.car, cframe, env, globals);
				return sourcematch.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument is left, binding it as Expr; any other count
		/// gives no frame.
		/// </summary>
		public Flowable BindNumberToDateExpr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries Byte at once and defers the rest through label 11, which chains on to labels 10, 9
		/// and 8. This gives the order Byte, Integer, Long, Single, Double. Each alternative starts
		/// from the same incoming frame, so no binding from one leaks into another.
		/// </summary>
		public Flowable MatchNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame keyframe = cframe;
			Flowable lookresult = 
				null;
			lookresult = MatchByteNumberType(exp, cframe, env, globals);
			Flowable result = lookresult;
			return result.interleave(new GenericPromise(this, 11, new object[] { exp, keyframe, env, globals }));
		}

		/// <summary>
		/// These thin wrappers let call labels 8 to 11 start each numeric alternative from a
		/// deferred promise.
		/// </summary>
		public Flowable TryDoubleNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDoubleNumberType(exp, cframe, env, globals);
		}

		public Flowable TrySingleNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSingleNumberType(exp, cframe, env, globals);
		}

		public Flowable TryLongNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLongNumberType(exp, cframe, env, globals);
		}

		public Flowable TryIntegerNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchIntegerNumberType(exp, cframe, env, globals);
		}

		public Flowable MatchDoubleNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol);
			if (exp != null)
			{
				return MatchDoubleNumberTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDoubleNumberTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol);
			if (exp != null)
			{
				return MatchSingleNumberTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleNumberTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLongNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.LongTypeSymbol);
			if (exp != null)
			{
				return MatchLongNumberTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLongNumberTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchIntegerNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IntegerTypeSymbol);
			if (exp != null)
			{
				return MatchIntegerNumberTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchIntegerNumberTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchByteNumberType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ByteTypeSymbol);
			if (exp != null)
			{
				return MatchByteNumberTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchByteNumberTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDateTypeForNumber(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DateTypeSymbol);
			if (exp != null)
			{
				return MatchDateTypeForNumberArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDateTypeForNumberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same as ConvertCurrencyToDate without the ToInt64 step: FromOADate is applied directly
		/// to the translated Expr.
		/// </summary>
		public Flowable ConvertNumberToDate(Environment env, Globals globals)
		{
			Flowable funcall = env.lookupVariable(TranslationSymbols.FuncallSymbol);
			Flowable id = env.lookupVariable(TranslationSymbols.IdSymbol);
			Compound fromoadateargs = ConversionSymbols.CachedCompound07;
			if (fromoadateargs == null)
			{
				fromoadateargs = new Compound(ConversionSymbols.DateTimeFromOaDateMethod, Compound.nil);
				ConversionSymbols.CachedCompound07 = fromoadateargs;
			}
			Flowable fromoadate = id.apply(fromoadateargs, (Flowable)null, globals);
			// ToRes of the bound Expr is the single argument handed to the FromOADate call.
			Flowable expr = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			return funcall.apply(fromoadate.crossCons(expr.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Entry for closureid 1: a Date target first, then a Boolean source via label 6, then the
		/// single expression bound via label 5.
		/// </summary>
		public Flowable MatchBooleanToDateArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable targetmatch = MatchDateTypeForBoolean(exp.car, cframe, env, globals);
				return targetmatch.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchBooleanToDateSource(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable sourcematch = MatchBooleanType(exp.car, cframe, env, globals);
				return sourcematch.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only with exactly one remaining argument, which is bound as Expr.
		/// </summary>
		public Flowable BindBooleanToDateExpr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchBooleanType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.BooleanTypeSymbol);
			if (exp != null)
			{
				return MatchBooleanTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchBooleanTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDateTypeForBoolean(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DateTypeSymbol);
			if (exp != null)
			{
				return MatchDateTypeForBooleanArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchDateTypeForBooleanArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds a DateTime construction: New is applied to the constructor found for
		/// DateTimeTypeName and to a Param wrapping ToInt64(translated Expr). The converted value
		/// passes through Param before New receives it as the second list element.
		/// </summary>
		public Flowable ConvertBooleanToDate(Environment env, Globals globals)
		{
			Flowable newop = env.lookupVariable(TranslationSymbols.NewSymbol);
			Flowable constructor = env.lookupVariable(TranslationSymbols.ConstructorSymbol);
			// Built lazily and cached in a static field, like the other argument lists;
			// CachedCompound08 below is the same field ConvertCurrencyToDate uses.
			Compound datetimeargs = ConversionSymbols.CachedCompound09;
			if (datetimeargs == null)
			{
				datetimeargs = new Compound(ConversionSymbols.DateTimeTypeName, Compound.nil);
				ConversionSymbols.CachedCompound09 = datetimeargs;
			}
			Flowable datetimector = constructor.apply(datetimeargs, (Flowable)null, globals);
			Flowable param = env.lookupVariable(TranslationSymbols.ParamSymbol);
			Flowable funcall = env.lookupVariable(TranslationSymbols.FuncallSymbol);
			Flowable id = env.lookupVariable(TranslationSymbols.IdSymbol);
			Compound toint64args = ConversionSymbols.CachedCompound08;
			if (toint64args == null)
			{
				toint64args = new Compound(ConversionSymbols.ConvertToInt64Method, Compound.nil);
				ConversionSymbols.CachedCompound08 = toint64args;
			}
			Flowable toint64 = id.apply(toint64args, (Flowable)null, globals);
			Flowable expr = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Flowable converted = funcall.apply(toint64.crossCons(expr.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable ctorparam = param.apply(converted.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			return newop.apply(datetimector.crossCons(ctorparam.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Entry for closureid 0, which checks its first stage inline. The first argument must pass
		/// AMHelper.isType for VbNumericType and is bound as Type. The second must pass the
		/// VbUserType check and CheckEnumSource, and label 3 then binds the last argument as Expr.
		/// For a numeric type t, user type u and expression x, the frame binds Type to t,
		/// SourceType to u and Expr to x.
		/// </summary>
		public Flowable MatchEnumCastArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(TranslationSymbols.VbNumericTypeSymbol, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(TranslationSymbols.TypeSymbol, (Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				// Advance past the matched target type so the next check sees the source argument.
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// The user-type frame is filtered by the enum check before any Expr binding is
				// attempted.
				Flowable sourcematch = CheckEnumSource(MatchUserType(exp.car, cframe, env, globals), env, globals);
				return sourcematch.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindEnumCastExpr(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Filters a MatchUserType result by evaluating IsAEnum on SourceType in the environment
		/// extended with that frame. A single non-FALSE answer keeps the frame and FALSE drops it.
		/// A stream of several answers is filtered lazily, one answer at a time, through label 2.
		/// </summary>
		public Flowable CheckEnumSource(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = null;
				// The cast to Frame relies on a non-empty input being the frame that MatchUserType
				// returns on success.
				result = IsSourceEnum(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
				}
				return result;
			}
		}

		/// <summary>
		/// Applies the environment's IsAEnum function to the bound SourceType, so the environment
		/// passed in must already hold that binding.
		/// </summary>
		public Flowable IsSourceEnum(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.IsAEnumSymbol).apply(env.lookupVariable(TranslationSymbols.SourceTypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds SourceType only when the expression passes the VbUserType check; otherwise no
		/// frame is produced.
		/// </summary>
		public Flowable MatchUserType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(TranslationSymbols.VbUserTypeSymbol, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.SourceTypeSymbol, (Flowable)exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Runs with the match frame adjoined. It defines TargetType as ToRes of Type, keeps that
		/// target when it matches a Byte, Short or Integer form and otherwise replaces it with
		/// Integer. It then returns Cast applied to the translated Expr and TargetType. The
		/// forceAllSolutions calls make each side effect happen before later lookups read
		/// TargetType.
		/// </summary>
		public Flowable CastEnumToNumeric(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TranslationSymbols.TargetTypeSymbol, env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.TypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			Flowable widen;
			// A small target gives widen FALSE, which skips the widening below; any other target
			// goes through WidenTargetToInteger. For a Short target, TargetType stays Short.
			if (IsSmallIntegerTarget(env, globals).getHead() != Globals.FALSE)
			{
				widen = Globals.FALSE;
			}
			else
			{
				widen = Globals.TRUE;
			}
			(widen.getHead() == Globals.FALSE ? Globals.TRUE : WidenTargetToInteger(env, globals)).forceAllSolutions();
			Flowable expr = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			return env.lookupVariable(TranslationSymbols.CastSymbol).apply(expr.crossCons(env.lookupVariable(TranslationSymbols.TargetTypeSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Reads the first value of TargetType and reports TRUE when the small-integer match
		/// returns anything other than the empty stream.
		/// </summary>
		public Flowable IsSmallIntegerTarget(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(TranslationSymbols.TargetTypeSymbol).getHead();
			Frame cframe = PairFrame.nil;
			Flowable matchresult = MatchSmallIntegerType(target, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Tries Byte at once, then Short via label 1 and Integer via label 0, each starting from
		/// the same frame.
		/// </summary>
		public Flowable MatchSmallIntegerType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame keyframe = cframe;
			Flowable lookresult = 
				null;
			lookresult = MatchByteType(exp, cframe, env, globals);
			Flowable result = lookresult;
			return result.interleave(new GenericPromise(this, 1, new object[] { exp, keyframe, env, globals }));
		}

		public Flowable TryIntegerType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchIntegerType(exp, cframe, env, globals);
		}

		public Flowable TryShortType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchShortType(exp, cframe, env, globals);
		}

		public Flowable MatchIntegerType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IntegerSymbol);
			if (exp != null)
			{
				return MatchIntegerTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchIntegerTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchShortType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ShortSymbol);
			if (exp != null)
			{
				return MatchShortTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchShortTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchByteType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ByteSymbol);
			if (exp != null)
			{
				return MatchByteTypeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchByteTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rebinds TargetType in place with setVariable, so the later lookup in CastEnumToNumeric
		/// sees Integer. It then applies what MUtils.the_sexecuting builds from SetIncVarSize and
		/// the new target to the current IncVarSize value.
		/// </summary>
		public Flowable WidenTargetToInteger(Environment env, Globals globals)
		{
			env.setVariable(TranslationSymbols.TargetTypeSymbol, env.lookupVariable(TranslationSymbols.IntegerSymbol).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			return MUtils.the_sexecuting(TranslationSymbols.SetIncVarSizeSymbol, env.lookupVariable(TranslationSymbols.TargetTypeSymbol)).apply(env.lookupVariable(TranslationSymbols.IncVarSizeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for every label used by flatmap and interleave in this class.
		/// Labels 17, 14, 7 and 4 convert one solution each; 16, 13 and 6 run source stages; 15,
		/// 12, 5 and 3 bind Expr; 11 down to 8 and 1 down to 0 walk the type alternatives; 2
		/// filters enum answers. The layout of state differs per label and must match what the
		/// creator packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 17:
					// Adjoins this solution's frame onto the closure environment. The result
					// passes through the static InternalFunction.addjoinresult field, which the
					// next such label overwrites.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ConvertCurrencyToDate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 16:
					// state holds the remaining arguments, the environment and globals, and arg is
					// the frame produced by the previous stage.
					result = MatchCurrencyToDateSource((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					result = BindCurrencyToDateExpr((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ConvertNumberToDate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 13:
					result = MatchNumberToDateSource((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					result = BindNumberToDateExpr((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 11:
					// Each numeric label tries one type and interleaves it with a promise for the
					// next, passing on the same four state values.
					Flowable integermatch = TryIntegerNumberType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					result = integermatch.interleave(new GenericPromise(this, 10, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 10:
					Flowable longmatch = TryLongNumberType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					result = longmatch.interleave(new GenericPromise(this, 9, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 9:
					Flowable singlematch = TrySingleNumberType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					result = singlematch.interleave(new GenericPromise(this, 8, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 8:
					// Double is the last numeric alternative, so no further promise is chained.
					result = TryDoubleNumberType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ConvertBooleanToDate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = MatchBooleanToDateSource((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = BindBooleanToDateExpr((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = CastEnumToNumeric(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = BindEnumCastExpr((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// arg is one IsAEnum answer: any non-FALSE answer yields the saved match
					// frame, and FALSE yields nothing.
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					Flowable shortmatch = TryShortType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					result = shortmatch.interleave(new GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 0:
					// Integer is the last small-integer alternative, so the chain ends here.
					result = TryIntegerType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the conversion apply performs: 3 currency to date, 2 number to date, 1 boolean
		/// to date, 0 enum cast.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only cid and the environment passed to the base
		/// constructor are kept.
		/// </summary>
		public ForceTypeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the selected conversion. Without CallXOperator only the first frame is
		/// converted, while with it every frame is converted lazily through a label. With no match,
		/// CallXOperator gives the empty stream, a symbol exp is returned unchanged, and any other
		/// exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			switch (closureid)
			{
				case 3:
					matchresult = MatchCurrencyToDateArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != TranslationSymbols.CallXOperatorSymbol)
						{
							// getHead takes the first solution only, so any further matching
							// frames are ignored in this mode.
							result = ConvertCurrencyToDate(env.adjoin((Frame)(object)matchresult.getHead()), globals);
						}
						else
						{
							// Label 17 needs only globals, because the frame arrives as arg and
							// the environment comes from the closure.
							result = matchresult.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
						}
					}
					break;
				case 2:
					matchresult = MatchNumberToDateArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != TranslationSymbols.CallXOperatorSymbol)
						{
							result = ConvertNumberToDate(env.adjoin((Frame)(object)matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 14, new object[] { globals }));
						}
					}
					break;
				case 1:
					matchresult = MatchBooleanToDateArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != TranslationSymbols.CallXOperatorSymbol)
						{
							result = ConvertBooleanToDate(env.adjoin((Frame)(object)matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
						}
					}
					break;
				case 0:
					matchresult = MatchEnumCastArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != TranslationSymbols.CallXOperatorSymbol)
						{
							result = CastEnumToNumeric(env.adjoin((Frame)(object)matchresult.getHead()), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
			}
			// The same no-match fallback applies whichever conversion was attempted.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == TranslationSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same conversion to another environment; null is passed for globals because
		/// the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ForceTypeClosure(closureid, env, null);
		}
	}
}
