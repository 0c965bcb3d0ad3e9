/*
 * Rewrites string-typed expressions into char-typed results as a pattern-matching closure. apply
 * picks one of four rules by closureid, matches the argument list against that rule's pattern to
 * build a binding frame, and then runs the rule's converter in the closure's environment extended
 * with that frame. Matching chains are built from small Match methods that each return either a
 * frame or KStream.theEmptyStream. They are joined through flatmap and interleave with
 * GenericInternalFunction and GenericPromise continuations, whose integer labels are dispatched
 * back into call. Converters look up helper functions by symbol in the environment and apply them;
 * when no rule matches, apply falls back on the shape of exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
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
	/// Closure whose behaviour is fixed at construction by closureid, with copies per environment
	/// made through getcopy. The label numbers passed to GenericInternalFunction and GenericPromise
	/// throughout this class must stay in step with the cases handled in call.
	/// </summary>
	[System.Serializable]
	public class StringToCharConversion : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// First step of rule 3: the argument list must hold, in order, a char-type form, a plain
		/// string-type form and one RString value. Matching starts from an empty PairFrame, and
		/// each later element is matched in a continuation (label 5, then label 4) so the frame
		/// built so far is threaded through. For example, a four-element list reaches
		/// MatchLiteralArg with two elements left and yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralToCharArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list cannot satisfy the three-element pattern, so it fails at
			// once.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// state carries the remaining list, env and globals; call label 5 receives the
				// frame produced for the first element as its arg.
				return (MatchCharTypeForLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, frame, env, globals)).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second step of rule 3: the element must be a StringTypeSymbol form with no arguments.
		/// The frame from the char-type step passes on unchanged to label 4, together with what is
		/// left of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralToCharRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchPlainStringType(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Last step of rule 3: exactly one element may remain, and AMHelper.isType must report it
		/// as RString. On success StrSymbol is bound to it, which is the binding
		/// ConvertLiteralToChar later reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			// Rejects both an exhausted list and a list with extra trailing elements.
			if (((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
			{
				return KStream.theEmptyStream;
			}
			if (!(AMHelper.isType(TranslationSymbols.RStringSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.StrSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return frame;
		}
		
		/// <summary>
		/// Accepts only a StringTypeSymbol form without arguments and adds no bindings. A null
		/// result from WfeHelper means the functor check failed. Otherwise the result is treated as
		/// a compound whose cdr holds the arguments, and any argument makes
		/// MatchPlainStringTypeArgs fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainStringType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.StringTypeSymbol))) != null)
			{
				return MatchPlainStringTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Success hands back the incoming frame itself, so this check adds nothing to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainStringTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same check as MatchPlainStringType, but against CharTypeSymbol: the char-type form must
		/// have no arguments, and it binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharTypeForLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.CharTypeSymbol))) != null)
			{
				return MatchCharTypeForLiteralArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharTypeForLiteralArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Converter for rule 3, and for string literals found by ConvertResolvedExprToChar. The
		/// function bound to LiteralStringToCharSymbol is applied to a one-element list holding the
		/// StrSymbol value, with null as its exp argument. env must already carry the StrSymbol
		/// binding from a successful match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertLiteralToChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (((env.lookupVariable(TranslationSymbols.LiteralStringToCharSymbol)).apply(((env.lookupVariable(TranslationSymbols.StrSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
		}
		
		/// <summary>
		/// First step of rule 2: the list must be a char-type form, then a string-type form whose
		/// arguments are captured as a segment, then exactly one expression of any type. Continues
		/// through labels 2 and 1 in the same way the literal rule uses labels 5 and 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExprToCharArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchCharTypeForExpr((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, frame, env, globals)).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the string-type form and passes the frame, now holding the SSymbol binding, to
		/// label 1 for the final expression element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExprToCharRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchStringTypeSegment(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Unlike MatchLiteralArg, this makes no type test: any single remaining element is bound
		/// to ExprSymbol, and ConvertResolvedExprToChar decides later what shape it has.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExprArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return frame;
		}
		
		/// <summary>
		/// Requires a StringTypeSymbol form but, unlike MatchPlainStringType, accepts any number of
		/// arguments after the functor and passes them on to be bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringTypeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.StringTypeSymbol))) != null)
			{
				return MatchStringTypeSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringTypeSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindStringTypeSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SSymbol to a SegmentAtom built from the whole argument list and nil. A string-type
		/// form with no arguments therefore still matches, with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringTypeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.SSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Char-type check for rule 2, identical in effect to MatchCharTypeForLiteral: the form
		/// must have no arguments and adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharTypeForExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.CharTypeSymbol))) != null)
			{
				return MatchCharTypeForExprArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharTypeForExprArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Converter for rule 2; all the work happens in ConvertResolvedExprToChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertExprToChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ConvertResolvedExprToChar(env, globals);
		}
		
		/// <summary>
		/// Resolves the ExprSymbol value through the ToRes function, then tries four shapes in a
		/// fixed order. Each shape starts from an empty frame and, on success, its first frame is
		/// adjoined to env. A string literal becomes a LiteralStringToChar call. A ToString call on
		/// a PropChrFuncall-typed receiver, or a bare PropChrFuncall-typed expression, is returned
		/// as that expression. Anything else goes to ValInArray together with ZeroInteger.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertResolvedExprToChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the stream returned by ToRes is used; any further results in that
			// stream are not examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = (((env.lookupVariable(TranslationSymbols.ToResSymbol)).apply(((env.lookupVariable(TranslationSymbols.ExprSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The order of the checks matters: MatchNewExpr has no failing branch, so it must stay
			// last or it would take every expression, string literals included.
			bool requiresNewEnv = (((match = MatchStringLiteral(expr, emptyFrame, env, globals))) != KStream.theEmptyStream);
			if (requiresNewEnv)
			{
				env = (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				return (((env.lookupVariable(TranslationSymbols.LiteralStringToCharSymbol)).apply(((env.lookupVariable(TranslationSymbols.StrSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
			}
			// Example: funcall(dotop(c, id(ToStringName))), with c of PropChrFuncall type, binds
			// ChrExprSymbol to c. The ToString call is dropped and c is returned.
			bool requiresNewEnv2 = (((match = MatchToStringFuncall(expr, emptyFrame, env, globals))) != KStream.theEmptyStream);
			if (requiresNewEnv2)
			{
				env = (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				return (env.lookupVariable(TranslationSymbols.ChrExprSymbol));
			}
			// A PropChrFuncall-typed expression without the ToString wrapper is returned as it
			// stands.
			bool requiresNewEnv3 = (((match = MatchPropChrFuncall(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != KStream.theEmptyStream);
			if (requiresNewEnv3)
			{
				env = (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				return (env.lookupVariable(TranslationSymbols.ChrExprSymbol));
			}
			bool requiresNewEnv4 = (((match = MatchNewExpr(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != KStream.theEmptyStream);
			if (requiresNewEnv4)
			{
				env = (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()));
				// Builds the two-element list (expression, ZeroInteger) and applies the function
				// bound to ValInArraySymbol to it.
				return (((env.lookupVariable(TranslationSymbols.ValInArraySymbol)).apply(((env.lookupVariable(TranslationSymbols.NewExprSymbol)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionSymbols.ZeroInteger).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)));
			}
			// Reached only if every check above, MatchNewExpr included, returned the empty stream.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ConversionSymbols.MatchCaseKeyword);
		}
		
		/// <summary>
		/// Catch-all matcher: it binds NewExprSymbol to the expression whatever its shape and has
		/// no branch that returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return frame;
		}
		
		/// <summary>
		/// Succeeds only when AMHelper.isType reports the PropChrFuncall type, and binds
		/// ChrExprSymbol to the whole expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropChrFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			if (AMHelper.isType(TranslationSymbols.PropChrFuncallSymbol, expr, env, globals))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ChrExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return frame;
		}
		
		/// <summary>
		/// Start of the pattern funcall(dotop(receiver, id(ToStringName))). The funcall form must
		/// have exactly one argument, which must be the dot operation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchToStringFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.FuncallSymbol))) != null)
			{
				return MatchToStringFuncallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchToStringFuncallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				return KStream.theEmptyStream;
			}
			return MatchDotOp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.DotOpSymbol))) != null)
			{
				return MatchDotOpArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The dot operation needs exactly two arguments. The first is a receiver of PropChrFuncall
		/// type, bound to ChrExprSymbol; the second is an Id form naming ToStringName. The binding
		/// is added before the member is checked, but on failure the extended frame is discarded in
		/// favour of the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(AMHelper.isType(TranslationSymbols.PropChrFuncallSymbol, exp.car, env, globals))))))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ChrExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			// After the receiver, exactly one element must remain; none, or more than one, fails.
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				return MatchToStringId((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car, frame, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchToStringId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.IdSymbol))) != null)
			{
				return MatchToStringIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The Id form must have a single argument equal by equalp to ToStringName, so
		/// id(ToStringName) matches while id(x) or id(ToStringName, y) fail. It adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchToStringIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionSymbols.ToStringName)))))))))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A string literal is either an RString-typed value or a CsStringSymbol form with one
		/// argument, and both bind StrSymbol. The RString check runs here. The CsStringSymbol check
		/// is wrapped in a GenericPromise with label 0, whose state carries exp, the starting
		/// frame, env and globals, and is interleaved with the first result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			match = MatchRStringLiteral(exp, cframe, env, globals);
			return match.interleave(new GenericPromise(this, 0, new object[] { exp, frame, env, globals }));
		}
		
		/// <summary>
		/// Target of call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCsStringLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCsString(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRStringLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			if (AMHelper.isType(TranslationSymbols.RStringSymbol, exp, env, globals))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.StrSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return frame;
		}
		
		/// <summary>
		/// Accepts a CsStringSymbol form with exactly one argument and binds StrSymbol to that
		/// argument. This is the same binding MatchRStringLiteral makes, so ConvertLiteralToChar
		/// handles both literal forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCsString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.CsStringSymbol))) != null)
			{
				return MatchCsStringArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCsStringArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.StrSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1: exactly one argument, equal by equalp to ConversionSymbols.EmptyString. Success
		/// yields an empty frame, since the converter reads no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyStringArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionSymbols.EmptyString)))))))))
			{
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the CharConstant function to a one-element list holding ZeroInteger. That list
		/// is built on first use and stored in ConversionSymbols.CachedCompound21, so later calls
		/// reuse the same compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertEmptyStringToChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(TranslationSymbols.CharConstantSymbol)).apply(((ConversionSymbols.CachedCompound21 != null) ? ConversionSymbols.CachedCompound21 : (ConversionSymbols.CachedCompound21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionSymbols.ZeroInteger), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Rule 0: exactly one argument, equal by equalp to ConversionSymbols.QuoteStringLiteral;
		/// success yields an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuoteStringArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionSymbols.QuoteStringLiteral)))))))
			{
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the CharConstant function to a one-element list holding EscapedQuoteString,
		/// cached lazily in ConversionSymbols.CachedCompound22 in the same way as rule 1's list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertQuoteStringToChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(TranslationSymbols.CharConstantSymbol)).apply(((ConversionSymbols.CachedCompound22 != null) ? ConversionSymbols.CachedCompound22 : (ConversionSymbols.CachedCompound22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionSymbols.EscapedQuoteString), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Dispatcher for the continuations created above. Labels 5, 4, 2 and 1 receive the frame
		/// built so far as arg, with state holding {remaining list, env, globals}. Labels 6 and 3
		/// receive a match result as arg and only globals in state. Label 0 gets {exp, frame, env,
		/// globals} and does not use arg. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label)
			{
				case 6:
					// The closure's own env is extended with the frame at arg's head. The result
					// goes through InternalFunction.addjoinresult, a static field, so it is
					// overwritten by every such call in any instance.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retval = ConvertLiteralToChar(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 5:
					retval = MatchLiteralToCharRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 4:
					retval = MatchLiteralArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					retval = ConvertExprToChar(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 2:
					retval = MatchExprToCharRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					retval = MatchExprArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					retval = MatchCsStringLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return retval;
		}
		
		/// <summary>
		/// Selects the rule apply runs: 3 is a string literal, 2 an arbitrary expression, 1 the
		/// empty string and 0 the quote string. It is set by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only cid and env are kept.
		/// </summary>
		public StringToCharConversion(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid. For rules 3 and 2, when exp is CallXOperatorSymbol,
		/// the result is a stream built by flatmap over every matching frame (labels 6 and 3).
		/// Otherwise only the first frame is used and the conversion runs at once. Rules 1 and 0
		/// always convert from the first frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			switch (closureid)
			{
				case 3:
					match = MatchLiteralToCharArgs(args, env, globals);
					if (((match) != KStream.theEmptyStream))
					{
						if ((exp != TranslationSymbols.CallXOperatorSymbol))
						{
							result = ConvertLiteralToChar(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()), globals);
						}
						else
						{
							// Each frame yielded by the matcher is converted separately through
							// call label 6, which adjoins it to env before calling
							// ConvertLiteralToChar.
							result = (match).flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
					break;
				case 2:
					match = MatchExprToCharArgs(args, env, globals);
					if (((match) != KStream.theEmptyStream))
					{
						if ((exp != TranslationSymbols.CallXOperatorSymbol))
						{
							result = ConvertExprToChar(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()), globals);
						}
						else
						{
							// Same per-frame conversion for rule 2, through call label 3 and
							// ConvertExprToChar.
							result = (match).flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				case 1:
					match = MatchEmptyStringArgs(args, env, globals);
					if (((match) != KStream.theEmptyStream))
					{
						result = ConvertEmptyStringToChar(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()), globals);
					}
					break;
				case 0:
					match = MatchQuoteStringArgs(args, env, globals);
					if (((match) != KStream.theEmptyStream))
					{
						result = ConvertQuoteStringToChar(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead()), globals);
					}
					break;
			}
			// Fallback when the rule did not match. The CallX operator gets an empty stream, a
			// symbol exp is returned unchanged, and any other exp raises OutOfTheLanguageException
			// carrying that exp.
			if (((match) == KStream.theEmptyStream))
			{
				if ((exp == TranslationSymbols.CallXOperatorSymbol))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Creates a fresh instance bound to the given environment with the same closureid. globals
		/// is passed as null, which the constructor does not keep in any case.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq.StringToCharConversion(closureid, env, null);
		}
	}
}
