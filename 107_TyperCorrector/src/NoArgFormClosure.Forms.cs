/*
 * Twenty pairs of methods on the partial, serializable NoArgFormClosure each test an expression
 * against one fixed keyword symbol from SymbolCatalog, and succeed only when nothing follows that
 * keyword. An EvaluateFormNN method passes the expression and its keyword to
 * WfeHelper.wfeFunctorCheckExpression. A null result ends in KStream.theEmptyStream; a non-null
 * one is cast to Compound and its cdr goes to the matching ReturnFrameIfNoArgsNN. That second
 * method returns the incoming Frame when the cdr is Compound.nil, and the empty stream otherwise,
 * so each pair yields either the caller's frame or no result. The shown methods read and write no
 * fields of the class.
 */
namespace TyperCorrector {
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	[System.Serializable()]
	public partial class NoArgFormClosure : ClosureAtom {
		/// <summary>
		/// Checks the expression against KeywordNull, and the helper's result decides between the
		/// remainder test and an immediate empty stream.
		/// </summary>
		public Flowable EvaluateForm01(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor1;
			// Any non-null value returned here must be a Compound, because the branch below casts
			// it without a type check and any other Sexp would throw InvalidCastException.
			wfeFunctor1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordNull);
			if (wfeFunctor1 != null) {
				// Only the cdr is forwarded, so the head element is not examined again; cframe,
				// env and globals are passed along as received.
				return ReturnFrameIfNoArgs01(((Compound)(wfeFunctor1)).cdr, cframe, env, globals);
			}
			else {
				// The shared empty stream stands for no result, and it is what every failing
				// branch in this class returns in place of null.
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Succeeds only for an empty remainder. Example: a remainder equal to Compound.nil returns
		/// cframe, while a remainder holding one element is a different Compound from Compound.nil
		/// and gives the empty stream.
		/// </summary>
		public Flowable ReturnFrameIfNoArgs01(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				// The frame itself becomes the result, with no bindings added, so a success leaves
				// the caller's frame exactly as it came in.
				return cframe;
			}
			else {
				// Trailing elements after the keyword make the form fail quietly with an empty
				// stream rather than raise an error.
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Differs from EvaluateForm01 only in testing KeywordVoid, so any change to the shared
		/// pattern has to be repeated in every pair.
		/// </summary>
		public Flowable EvaluateForm02(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor2;
			wfeFunctor2 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordVoid);
			if (wfeFunctor2 != null) {
				return ReturnFrameIfNoArgs02(((Compound)(wfeFunctor2)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Behaves exactly like ReturnFrameIfNoArgs01; none of the twenty copies depends on which
		/// keyword was matched.
		/// </summary>
		public Flowable ReturnFrameIfNoArgs02(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordUlong; a null helper result skips the remainder check entirely.
		/// </summary>
		public Flowable EvaluateForm03(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor3;
			wfeFunctor3 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordUlong);
			if (wfeFunctor3 != null) {
				return ReturnFrameIfNoArgs03(((Compound)(wfeFunctor3)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs03(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordByte; the cast on the helper result carries the same Compound precondition
		/// as in EvaluateForm01.
		/// </summary>
		public Flowable EvaluateForm04(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor4;
			wfeFunctor4 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordByte);
			if (wfeFunctor4 != null) {
				return ReturnFrameIfNoArgs04(((Compound)(wfeFunctor4)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs04(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordSingle; the forwarded cdr is already typed Compound, so the remainder check
		/// needs no further cast.
		/// </summary>
		public Flowable EvaluateForm05(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor5;
			wfeFunctor5 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordSingle);
			if (wfeFunctor5 != null) {
				return ReturnFrameIfNoArgs05(((Compound)(wfeFunctor5)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs05(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordDecimal; on success the caller gets back the very frame object it passed in
		/// as cframe.
		/// </summary>
		public Flowable EvaluateForm06(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor6;
			wfeFunctor6 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordDecimal);
			if (wfeFunctor6 != null) {
				return ReturnFrameIfNoArgs06(((Compound)(wfeFunctor6)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs06(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordUinteger and routes to ReturnFrameIfNoArgs07, keeping the numeric suffixes
		/// of each pair aligned.
		/// </summary>
		public Flowable EvaluateForm07(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor7;
			wfeFunctor7 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordUinteger);
			if (wfeFunctor7 != null) {
				return ReturnFrameIfNoArgs07(((Compound)(wfeFunctor7)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs07(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordUint32; a failed match here is not recorded, so the same expression can
		/// still be tried against the other keywords by separate calls.
		/// </summary>
		public Flowable EvaluateForm08(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor8;
			wfeFunctor8 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordUint32);
			if (wfeFunctor8 != null) {
				return ReturnFrameIfNoArgs08(((Compound)(wfeFunctor8)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs08(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordIsInteger, a separate symbol from the KeywordInteger that EvaluateForm10
		/// handles.
		/// </summary>
		public Flowable EvaluateForm09(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor9;
			wfeFunctor9 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordIsInteger);
			if (wfeFunctor9 != null) {
				return ReturnFrameIfNoArgs09(((Compound)(wfeFunctor9)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs09(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordInteger; the form succeeds only when the remainder after the head is
		/// Compound.nil.
		/// </summary>
		public Flowable EvaluateForm10(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor10;
			wfeFunctor10 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordInteger);
			if (wfeFunctor10 != null) {
				return ReturnFrameIfNoArgs10(((Compound)(wfeFunctor10)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs10(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordIsCurrency, which is distinct from the KeywordCurrency in EvaluateForm12.
		/// </summary>
		public Flowable EvaluateForm11(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor11;
			wfeFunctor11 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordIsCurrency);
			if (wfeFunctor11 != null) {
				return ReturnFrameIfNoArgs11(((Compound)(wfeFunctor11)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs11(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordCurrency; a non-empty remainder gives the empty stream even when the
		/// keyword itself matched.
		/// </summary>
		public Flowable EvaluateForm12(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor12;
			wfeFunctor12 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordCurrency);
			if (wfeFunctor12 != null) {
				return ReturnFrameIfNoArgs12(((Compound)(wfeFunctor12)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs12(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordIsDate, which is distinct from the KeywordDate in EvaluateForm14.
		/// </summary>
		public Flowable EvaluateForm13(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor13;
			wfeFunctor13 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordIsDate);
			if (wfeFunctor13 != null) {
				return ReturnFrameIfNoArgs13(((Compound)(wfeFunctor13)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs13(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordDate, with the same null-or-Compound contract on the helper result as every
		/// other pair.
		/// </summary>
		public Flowable EvaluateForm14(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor14;
			wfeFunctor14 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordDate);
			if (wfeFunctor14 != null) {
				return ReturnFrameIfNoArgs14(((Compound)(wfeFunctor14)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs14(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordDouble; success and failure are both Flowable values, so callers handle
		/// this pair like the others.
		/// </summary>
		public Flowable EvaluateForm15(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor15;
			wfeFunctor15 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordDouble);
			if (wfeFunctor15 != null) {
				return ReturnFrameIfNoArgs15(((Compound)(wfeFunctor15)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs15(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordIsLong, which is distinct from the KeywordLong in EvaluateForm17.
		/// </summary>
		public Flowable EvaluateForm16(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor16;
			wfeFunctor16 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordIsLong);
			if (wfeFunctor16 != null) {
				return ReturnFrameIfNoArgs16(((Compound)(wfeFunctor16)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs16(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordLong and hands the cdr to ReturnFrameIfNoArgs17.
		/// </summary>
		public Flowable EvaluateForm17(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor17;
			wfeFunctor17 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordLong);
			if (wfeFunctor17 != null) {
				return ReturnFrameIfNoArgs17(((Compound)(wfeFunctor17)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs17(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordObject; as in every pair, env and globals reach the remainder test without
		/// change.
		/// </summary>
		public Flowable EvaluateForm18(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor18;
			wfeFunctor18 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordObject);
			if (wfeFunctor18 != null) {
				return ReturnFrameIfNoArgs18(((Compound)(wfeFunctor18)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs18(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordNothing; like the KeywordNull and KeywordEmpty forms, it succeeds only with
		/// nothing after the head.
		/// </summary>
		public Flowable EvaluateForm19(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor19;
			wfeFunctor19 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordNothing);
			if (wfeFunctor19 != null) {
				return ReturnFrameIfNoArgs19(((Compound)(wfeFunctor19)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		public Flowable ReturnFrameIfNoArgs19(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Tests KeywordEmpty, the last keyword pair; a null helper result again ends in the shared
		/// empty stream.
		/// </summary>
		public Flowable EvaluateForm20(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Sexp wfeFunctor20;
			wfeFunctor20 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordEmpty);
			if (wfeFunctor20 != null) {
				return ReturnFrameIfNoArgs20(((Compound)(wfeFunctor20)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Last copy of the remainder test; supporting another keyword means adding one more
		/// EvaluateForm and ReturnFrameIfNoArgs pair shaped like these.
		/// </summary>
		public Flowable ReturnFrameIfNoArgs20(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}

		}
	}

}
