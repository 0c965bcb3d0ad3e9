/*
 * Implements four pattern-matching rules in one closure class; closureid picks which rule apply
 * runs, and each rule has two stages. Stage one matches the argument list into a stream of binding
 * frames through chains of small matchers, linked by flatmap or interleave continuations that
 * carry numeric labels which call dispatches on. Stage two runs the rule body in the closure's env
 * joined with a matched frame: only the first frame normally, every frame when the caller passes
 * TranslationSymbols.CallXOperatorSymbol. Rules 3 and 2 return Globals.TRUE or Globals.FALSE for
 * literal inputs. Rule 1 builds a TryParse-based conditional expression, and rule 0 tests several
 * shapes of its input in a fixed order.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
	/// <summary>
	/// One class serves all four rules; the env inherited from ClosureAtom is the environment that
	/// matched frames are joined to before a body runs.
	/// </summary>
	[System.Serializable]
	public class ForceBooleanTypeClosure : ClosureAtom
	{
		/// <summary>
		/// Matcher for rule 3. The first argument must be a BooleanTypeSymbol functor with no
		/// arguments, and each frame this yields is sent with the remaining arguments to label 16
		/// (EvaluateFramedSequence). An empty argument list yields the empty stream, which makes
		/// apply take its fallback path.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from an empty frame, so every binding comes from this match alone.
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
				{
					Flowable f1 = MatchFunctorHead(exp.car, cframe, env, globals);
					return f1.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// Second step of rule 3: the next argument must be a StringTypeSymbol functor with no
		/// arguments, and label 15 then checks what is left.
		/// </summary>
		public Flowable EvaluateFramedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				{
					Flowable f1 = MatchFunctorCdr(exp.car, cframe, env, globals);
					return f1.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// Requires exactly one argument to remain; nil, or two or more elements, gives no frame.
		/// For example, arguments (BooleanType() StringType() v) arrive here as the list (v).
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
			else
				{
					return InterleaveMatches(exp.car, cframe, env, globals);
				}
		}
		/// <summary>
		/// Tries two alternatives. MatchLiteralTwo tests OneLiteral at once, and the promise at
		/// label 14 tests TrueLiteral later; the two result streams are interleaved. The saved
		/// frame lets the deferred branch start from the same bindings.
		/// </summary>
		public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframesave = cframe;
			Flowable fnil1 = null;
			fnil1 = MatchLiteralTwo(exp, cframe, env, globals);
			Flowable f1 = fnil1;
			return f1.interleave(new GenericPromise(this, 14, new object[] { exp, cframesave, env, globals }));
		}
		/// <summary>
		/// Succeeds only when the element is equalp to TrueLiteral and returns the frame unchanged,
		/// because a literal match binds nothing.
		/// </summary>
		public Flowable MatchLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConversionSymbols.TrueLiteral))
				{
					return KStream.theEmptyStream;
				}
			return cframe;
		}
		public Flowable MatchLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConversionSymbols.OneLiteral))
				{
					return KStream.theEmptyStream;
				}
			return cframe;
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the functor did not match; otherwise
		/// the cast to Compound is used to reach its argument list.
		/// </summary>
		public Flowable MatchFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null)
				{
					return MatchEndOfList(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Same functor test as MatchFunctorCdr, but for BooleanTypeSymbol; ExpectEndOfList then
		/// rejects a functor that has any argument, such as BooleanType(x).
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.BooleanTypeSymbol)) != null)
				{
					return ExpectEndOfList(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable ExpectEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Body of rule 3. The matched frame holds no bindings, so the result is always
		/// Globals.TRUE.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Matcher for rule 2. It has the same shape as rule 3 (BooleanType(), then StringType(),
		/// then exactly one element) but continues through labels 12 and 11.
		/// </summary>
		public Flowable EvaluateTailSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
				{
					Flowable f2 = MatchFunctorBody(exp.car, cframe, env, globals);
					return f2.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable EvaluateSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				{
					Flowable f3 = MatchFunctorTail(exp.car, cframe, env, globals);
					return f3.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable MatchSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
			else
				{
					return MatchInterleavedPair(exp.car, cframe, env, globals);
				}
		}
		/// <summary>
		/// ZeroLiteral is tested now and FalseLiteral through the promise at label 10; either
		/// literal yields the unchanged frame.
		/// </summary>
		public Flowable MatchInterleavedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframesave = cframe;
			Flowable fnil2 = null;
			fnil2 = MatchTokenSecond(exp, cframe, env, globals);
			Flowable f2 = fnil2;
			return f2.interleave(new GenericPromise(this, 10, new object[] { exp, cframesave, env, globals }));
		}
		public Flowable MatchTokenFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConversionSymbols.FalseLiteral))
				{
					return KStream.theEmptyStream;
				}
			return cframe;
		}
		public Flowable MatchTokenSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConversionSymbols.ZeroLiteral))
				{
					return KStream.theEmptyStream;
				}
			return cframe;
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null)
				{
					return ExpectEmptyTail(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable ExpectEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.BooleanTypeSymbol)) != null)
				{
					return ExpectEmptyBody(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable ExpectEmptyBody(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Body of rule 2; it always yields Globals.FALSE.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Matcher for rule 1: BooleanType(), then StringType() through label 8, and then exactly
		/// one more element, which label 7 binds to ExprSymbol for the body to read.
		/// </summary>
		public Flowable EvaluateFirstClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
				{
					Flowable f4 = MatchBindingFunctor(exp.car, cframe, env, globals);
					return f4.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable EvaluateClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
				{
					Flowable f5 = MatchQuotedFunctor(exp.car, cframe, env, globals);
					return f5.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// This is the only binding rule 1 makes; DefineStandardBindings reads it back through
		/// env.lookupVariable(ExprSymbol).
		/// </summary>
		public Flowable BindSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
			else
				{
					cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, exp.car));
					return cframe;
				}
		}
		public Flowable MatchQuotedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol)) != null)
				{
					return ExpectQuotedEnd(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable ExpectQuotedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable MatchBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.BooleanTypeSymbol)) != null)
				{
					return ExpectBindingEnd(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable ExpectBindingEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable DefineStandardBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslationSymbols.NoSecondaryEffectsExpSymbol, env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.GetExpressionWithoutSecondaryEffectsSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TranslationSymbols.NewVarNameSymbol, env.lookupVariable(TranslationSymbols.GetNewVarDeclSymbol).apply(ConversionSymbols.TempBoolName.crossCons(env.lookupVariable(TranslationSymbols.BooleanTypeSymbol).apply(Compound.nil, null, globals).crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(TranslationSymbols.OutTempBoolVarSymbol, env.lookupVariable(TranslationSymbols.IdTypeSymbol).apply(env.lookupVariable(TranslationSymbols.NewVarNameSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Applies SetIsOutParam to the temp variable with TRUE before the result tree is
			// built; the single-argument list is created once and then reused from
			// ConversionSymbols.CachedCompound18.
			MUtils.the_sexecuting(TranslationSymbols.SetIsOutParamSymbol, env.lookupVariable(TranslationSymbols.OutTempBoolVarSymbol)).apply(ConversionSymbols.CachedCompound18 != null ? ConversionSymbols.CachedCompound18 : ConversionSymbols.CachedCompound18 = new Compound(Globals.TRUE, Compound.nil), null, globals).forceAllSolutions();
			// Builds QuestionSymbol applied to three parts: a call of BooleanTryParseMethod on the
			// expression and ToRes of the temp, then RunWithFalse, then ConvertToBooleanMethod
			// applied to a DoubleParseMethod call on the expression. C# evaluates left to right,
			// so the first ToRes of the temp is produced while SetIsOutParam was last applied with
			// TRUE, and RunWithFalse's ToRes comes after it is applied with FALSE.
			return env.lookupVariable(TranslationSymbols.QuestionSymbol).apply(env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound17 != null ? ConversionSymbols.CachedCompound17 : ConversionSymbols.CachedCompound17 = new Compound(ConversionSymbols.BooleanTryParseMethod, Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.NoSecondaryEffectsExpSymbol).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.OutTempBoolVarSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(RunWithFalse(env, globals).crossCons(env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound15 != null ? ConversionSymbols.CachedCompound15 : ConversionSymbols.CachedCompound15 = new Compound(ConversionSymbols.ConvertToBooleanMethod, Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound14 != null ? ConversionSymbols.CachedCompound14 : ConversionSymbols.CachedCompound14 = new Compound(ConversionSymbols.DoubleParseMethod, Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.NoSecondaryEffectsExpSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Middle part of rule 1's QuestionSymbol tree. It applies SetIsOutParam with FALSE to the
		/// same temp, then returns ToRes of that temp.
		/// </summary>
		public Flowable RunWithFalse(Environment env, Globals globals)
		{
			MUtils.the_sexecuting(TranslationSymbols.SetIsOutParamSymbol, env.lookupVariable(TranslationSymbols.OutTempBoolVarSymbol)).apply(ConversionSymbols.CachedCompound16 != null ? ConversionSymbols.CachedCompound16 : ConversionSymbols.CachedCompound16 = new Compound(Globals.FALSE, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.OutTempBoolVarSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for rule 0: BooleanType() with no arguments, after which label 5 checks the
		/// remaining two elements.
		/// </summary>
		public Flowable EvaluateBindingList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
				{
					Flowable f6 = MatchTypedFunctor(exp.car, cframe, env, globals);
					return f6.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// The remaining list must have length exactly 2, and its first element must satisfy
		/// AMHelper.isType for VbNumericTypeSymbol; the second element is then bound to
		/// ExpressionSymbol. For example, (t e) with t numeric binds ExpressionSymbol to e, while
		/// (t) or (t e f) fail.
		/// </summary>
		public Flowable BindTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tempbool1 = !(exp.Length() == 2);
			if (!tempbool1)
				{
					tempbool1 = AMHelper.isType(TranslationSymbols.VbNumericTypeSymbol, exp.car, env, globals);
					if (!tempbool1)
						{
							return KStream.theEmptyStream;
						}
					else
						{
							exp = exp.cdr;
							cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, exp.car));
							exp = exp.cdr;
							return cframe;
						}
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable MatchTypedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.BooleanTypeSymbol)) != null)
				{
					return ExpectTypedEnd(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable ExpectTypedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Body of rule 0; it delegates straight to ResolveMatch.
		/// </summary>
		public Flowable EvaluateMatch(Environment env, Globals globals)
		{
			return ResolveMatch(env, globals);
		}
		/// <summary>
		/// Tests the bound expression against five cases in order, and the first case that yields a
		/// frame decides the result. The cases are: literal zero or Neg(0) gives FALSE; NumberQuery
		/// true gives TRUE; BooleanQuery true gives the value itself; Not(x) where x's symbol-table
		/// type equals VariantType gives x.IsTrue(); anything else gives the expression compared
		/// not-equal to zero.
		/// </summary>
		public Flowable ResolveMatch(Environment env, Globals globals)
		{
			Sexp itemrims1 = env.lookupVariable(TranslationSymbols.ExpressionSymbol).getHead();
			Flowable fnil3 = null;
			Frame cframe = PairFrame.nil;
			// A non-empty match stream here means the value is ZeroInteger or a NegTypeSymbol
			// functor around ZeroInteger, so the conversion is FALSE.
			bool tempbool2 = (fnil3 = InterleaveInitialMatch(itemrims1, cframe, env, globals)) == KStream.theEmptyStream;
			if (!tempbool2)
				{
					return Globals.FALSE;
				}
			// Binds X to the whole item and keeps the frame only if NumberQuery(X) is not FALSE.
			tempbool2 = (fnil3 = FilterFailedMatch(BindMatchResult(itemrims1, cframe, env, globals), env, globals)) == KStream.theEmptyStream;
			if (!tempbool2)
				{
					return Globals.TRUE;
				}
			tempbool2 = (fnil3 = FilterMatchResult(BindMatchValue(itemrims1, cframe, env, globals), env, globals)) == KStream.theEmptyStream;
			if (!tempbool2)
				{
					// The frame binds X to the item, so the item itself is returned.
					env = env.adjoin((Frame) fnil3.getHead());
					return env.lookupVariable(TranslationSymbols.XSymbol);
				}
			else
				{
					// Matches Not(x) with X bound to x; label 4 then keeps the frame only if x's
					// type, as looked up through SymbolTableSymbol, is EqualQuery-equal to
					// VariantType().
					Flowable f7 = MatchTemplate(itemrims1, cframe, env, globals);
					tempbool2 = (fnil3 = f7.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }))) == KStream.theEmptyStream;
					if (!tempbool2)
						{
							env = env.adjoin((Frame) fnil3.getHead());
							return ApplyMatchResult(env, globals);
						}
					else
						{
							fnil3 = PairFrame.nil;
							env = env.adjoin((Frame) fnil3.getHead());
							// Fallback: NotEqualOp of ToRes of the expression and ZeroInteger.
							return env.lookupVariable(TranslationSymbols.NotEqualOpSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossCons(Compound.nil), null, globals).crossCons(ConversionSymbols.ZeroInteger.crossCons(Compound.nil)), null, globals);
						}
				}
		}
		/// <summary>
		/// Adds an import of UpgradeHelpersClass and returns CallOp applied to DotOp of ToRes(X)
		/// and Id(IsTrueName) with no arguments. The import is forced first, so it is registered
		/// even though the returned stream is lazy.
		/// </summary>
		public Flowable ApplyMatchResult(Environment env, Globals globals)
		{
			env.lookupVariable(TranslationSymbols.AddImportSymbol).apply(ConversionSymbols.CachedCompound20 != null ? ConversionSymbols.CachedCompound20 : ConversionSymbols.CachedCompound20 = new Compound(ConversionSymbols.UpgradeHelpersClass, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.CallOpSymbol).apply(env.lookupVariable(TranslationSymbols.DotOpSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound19 != null ? ConversionSymbols.CachedCompound19 : ConversionSymbols.CachedCompound19 = new Compound(ConversionSymbols.IsTrueName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Runs under a frame where X is the Not operand. It compares the type that SymbolTable's
		/// GetType returns for X with the VariantType() expression using EqualQuery.
		/// </summary>
		public Flowable ApplyDefaultMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(MUtils.the_sexecuting(TranslationSymbols.GetTypeSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.VariantTypeSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchTemplate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTemplateBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires a NotTypeSymbol functor; its sole argument is bound to X.
		/// </summary>
		public Flowable MatchTemplateBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NotTypeSymbol)) != null)
				{
					return BindTemplateVariable(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		public Flowable BindTemplateVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
			else
				{
					cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol, exp.car));
					return cframe;
				}
		}
		/// <summary>
		/// Keeps matchresult only where BooleanQuery(X) holds. The predicate runs in env joined
		/// with the frame. An empty predicate result gives no frame, and a single result keeps the
		/// frame unless it is Globals.FALSE. With several results, label 2 keeps the frame once for
		/// each result that is not FALSE.
		/// </summary>
		public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
			Flowable env_uu_new1 = null;
			// The cast holds because BindMatchValue always returns a single frame, not a stream of
			// frames.
			env_uu_new1 = ApplyBinderTrue(env.adjoin((Frame) matchresult), globals);
			if (env_uu_new1 == KStream.theEmptyStream)
				{
					env_uu_new1 = KStream.theEmptyStream;
				}
			else if (env_uu_new1.isSingletonStream())
				{
					if (env_uu_new1 != Globals.FALSE)
						{
							env_uu_new1 = matchresult;
						}
					else
						{
							env_uu_new1 = KStream.theEmptyStream;
						}
				}
			else
				{
					env_uu_new1 = env_uu_new1.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
				}
			return env_uu_new1;
		}
		public Flowable ApplyBinderTrue(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.BooleanQuerySymbol).apply(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindMatchValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as FilterMatchResult, but with NumberQuery through ApplyBinderFalse, and
		/// label 1 for multi-result streams.
		/// </summary>
		public Flowable FilterFailedMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
			Flowable env_uu_new2 = null;
			env_uu_new2 = ApplyBinderFalse(env.adjoin((Frame) matchresult), globals);
			if (env_uu_new2 == KStream.theEmptyStream)
				{
					env_uu_new2 = KStream.theEmptyStream;
				}
			else if (env_uu_new2.isSingletonStream())
				{
					if (env_uu_new2 != Globals.FALSE)
						{
							env_uu_new2 = matchresult;
						}
					else
						{
							env_uu_new2 = KStream.theEmptyStream;
						}
				}
			else
				{
					env_uu_new2 = env_uu_new2.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
			return env_uu_new2;
		}
		public Flowable ApplyBinderFalse(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.NumberQuerySymbol).apply(env.lookupVariable(TranslationSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.XSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Interleaves a direct ZeroInteger match with the deferred NegTypeSymbol match at label 0,
		/// starting both from the saved frame.
		/// </summary>
		public Flowable InterleaveInitialMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframesave = cframe;
			Flowable fnil4 = null;
			fnil4 = MatchInitialLiteral(exp, cframe, env, globals);
			Flowable f3 = fnil4;
			return f3.interleave(new GenericPromise(this, 0, new object[] { exp, cframesave, env, globals }));
		}
		public Flowable MatchInitialExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInitialFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchInitialLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConversionSymbols.ZeroInteger))
				{
					return KStream.theEmptyStream;
				}
			return cframe;
		}
		public Flowable MatchInitialFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NegTypeSymbol)) != null)
				{
					return ExpectInitialEnd(((Compound) exp).cdr, cframe, env, globals);
				}
			else
				{
					return KStream.theEmptyStream;
				}
		}
		/// <summary>
		/// The Neg functor must have exactly one argument, and that argument must be equalp to
		/// ZeroInteger.
		/// </summary>
		public Flowable ExpectInitialEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ConversionSymbols.ZeroInteger))
				{
					return KStream.theEmptyStream;
				}
			else
				{
					return cframe;
				}
		}
		/// <summary>
		/// Continuation dispatcher. Labels 17, 13, 9 and 6 run a rule body on each frame under
		/// CallX. Labels 16, 15, 12, 11, 8, 7 and 5 carry a partial frame to the next list step,
		/// with state holding rest, env and globals. Labels 14, 10 and 0 are deferred interleave
		/// branches. Labels 4 to 1 are filter steps.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnCall = null;
			Flowable flf1, flfn1;
			bool tempbool1;
			switch (label)
				{
					case 17:
						// The body runs in the closure's own env, joined with the first frame in
						// arg; state[0] holds only globals. The joined environment goes through
						// InternalFunction.addjoinresult and is read back on the next line.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnCall = ReturnTrue(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 16:
						returnCall = EvaluateFramedSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 15:
						returnCall = MatchSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 14:
						returnCall = MatchLiteralOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
					case 13:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnCall = ReturnFalse(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 12:
						returnCall = EvaluateSequenceStep((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 11:
						returnCall = MatchSingleExpression((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 10:
						returnCall = MatchTokenFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
					case 9:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnCall = DefineStandardBindings(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 8:
						returnCall = EvaluateClauseRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 7:
						returnCall = BindSingleExpression((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 6:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnCall = EvaluateMatch(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 5:
						returnCall = BindTypedPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					// Keeps frame arg when the Variant comparison is true. A single result other
					// than FALSE returns the frame, FALSE drops it, and a multi-result stream is
					// filtered per item through label 3.
					case 4:
						flf1 = null;
						flf1 = ApplyDefaultMatch(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
						tempbool1 = flf1 == KStream.theEmptyStream;
						if (!tempbool1)
							{
								if (flf1.isSingletonStream())
									{
										tempbool1 = flf1 == Globals.FALSE;
										if (!tempbool1)
											{
												return arg;
											}
										else
											{
												returnCall = KStream.theEmptyStream;
											}
									}
								else
									{
										flfn1 = flf1;
										return flfn1.flatmap(new GenericInternalFunction(this, 3, new object[] { arg }));
									}
							}
						else
							{
								return KStream.theEmptyStream;
							}
						break;
					// Shared filter step: when the predicate result arg is not FALSE, it returns
					// the frame that was stored in state[0].
					case 3:
						tempbool1 = arg == Globals.FALSE;
						if (!tempbool1)
							{
								returnCall = (Flowable) state[0];
							}
						else
							{
								return KStream.theEmptyStream;
							}
						break;
					case 2:
						tempbool1 = arg == Globals.FALSE;
						if (!tempbool1)
							{
								returnCall = (Flowable) state[0];
							}
						else
							{
								return KStream.theEmptyStream;
							}
						break;
					case 1:
						tempbool1 = arg == Globals.FALSE;
						if (!tempbool1)
							{
								returnCall = (Flowable) state[0];
							}
						else
							{
								return KStream.theEmptyStream;
							}
						break;
					case 0:
						returnCall = MatchInitialExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
				}
			return returnCall;
		}
		/// <summary>
		/// Selects which rule apply runs (0 to 3). It is copied as-is by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base class; the globals argument is not stored.
		/// </summary>
		public ForceBooleanTypeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The exp parameter selects the mode. CallXOperatorSymbol means run the body for every
		/// matched frame through flatmap. Any other value means run the body once with the first
		/// frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable fnil5 = null;
			Flowable f8 = null;
			bool tempbool2;
			switch (closureid)
				{
					case 3:
						f8 = EvaluateSequence(args, env, globals);
						// An empty match skips the body entirely, and the fallback below decides
						// the result.
						tempbool2 = f8 == KStream.theEmptyStream;
						if (!tempbool2)
							{
								tempbool2 = exp == TranslationSymbols.CallXOperatorSymbol;
								if (!tempbool2)
									{
										fnil5 = ReturnTrue(env.adjoin((Frame) f8.getHead()), globals);
									}
								else
									{
										fnil5 = f8.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
									}
							}
						break;
					case 2:
						f8 = EvaluateTailSequence(args, env, globals);
						tempbool2 = f8 == KStream.theEmptyStream;
						if (!tempbool2)
							{
								tempbool2 = exp == TranslationSymbols.CallXOperatorSymbol;
								if (!tempbool2)
									{
										fnil5 = ReturnFalse(env.adjoin((Frame) f8.getHead()), globals);
									}
								else
									{
										fnil5 = f8.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
									}
							}
						break;
					case 1:
						f8 = EvaluateFirstClause(args, env, globals);
						tempbool2 = f8 == KStream.theEmptyStream;
						if (!tempbool2)
							{
								tempbool2 = exp == TranslationSymbols.CallXOperatorSymbol;
								if (!tempbool2)
									{
										fnil5 = DefineStandardBindings(env.adjoin((Frame) f8.getHead()), globals);
									}
								else
									{
										fnil5 = f8.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
									}
							}
						break;
					case 0:
						f8 = EvaluateBindingList(args, env, globals);
						tempbool2 = f8 == KStream.theEmptyStream;
						if (!tempbool2)
							{
								tempbool2 = exp == TranslationSymbols.CallXOperatorSymbol;
								if (!tempbool2)
									{
										fnil5 = EvaluateMatch(env.adjoin((Frame) f8.getHead()), globals);
									}
								else
									{
										fnil5 = f8.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
									}
							}
						break;
				}
			// When no frame matched: under CallX the result is the empty stream; a SymbolAtom exp
			// is returned as it stands; any other exp raises OutOfTheLanguageException.
			tempbool2 = !(f8 == KStream.theEmptyStream);
			if (!tempbool2)
				{
					tempbool2 = !(exp == TranslationSymbols.CallXOperatorSymbol);
					if (!tempbool2)
						{
							fnil5 = KStream.theEmptyStream;
						}
					else
						{
							tempbool2 = !(exp is SymbolAtom);
							if (!tempbool2)
								{
									fnil5 = exp;
								}
							else
								{
									throw new OutOfTheLanguageException(exp);
								}
						}
				}
			return fnil5;
		}
		/// <summary>
		/// Makes a copy with the same rule id, bound to the given environment; null globals is
		/// passed because the constructor does not keep that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ForceBooleanTypeClosure(this.closureid, env, (Globals) null);
		}
	}
}
