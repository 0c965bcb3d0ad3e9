/*
 * Recognizes a directive form for a VB upgrade and derives declaration values from its parts.
 * match splits a form into its head, bound as TypeAtom, and the items after it, bound as a Letters
 * segment. execbody reads those same symbols from its env. It registers helper closures once per
 * environment, then defines GetOriginalDecl, GetTargetType and GetOriginalDeclRange from them. The
 * Is*Name and Match*Marker predicates report success by returning the frame they were given and
 * failure by returning KStream.theEmptyStream, and every caller tests the result against that
 * empty stream with != before choosing a branch.
 */
namespace Zenletia.VBUpgrade.Closures23 {
	/// <summary>
	/// A TypeConstructor keyed on KeywordSymbols.DeftypeMarker. Building an instance also stores it
	/// in the creating environment under VbDirective, so construction itself changes that
	/// environment.
	/// </summary>
	[System.Serializable]
	public class DeftypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Builds a constructor over env and globals and stores it under functor. Because the
		/// constructor also registers the instance under VbDirective in the same env, env holds the
		/// instance under both symbols after this call. The method returns whatever defineVariable
		/// returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor,new DeftypeConstructor(env,globals));
		}

		/// <summary>
		/// Expects TypeAtom and Letters to be resolvable in env, as match binds them, and
		/// StringAppend to be defined in the environment already. The closures are registered only
		/// while env reports it is not initialized. The three variable definitions after the block
		/// run on every call and are recomputed from the current TypeAtom and Letters.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The definitions below need closures from this block. ComputeTargetType passes Lprint
			// to the_sexecuting, and GetOriginalDeclRange looks up GetDeclRange. Both therefore
			// rely on this block, or an earlier initialization of the same env, having defined
			// them.
			if (!env.IsInitialized()) {
				// Each closure is built with an integer index and the same env and globals as this
				// constructor. FrameClosure uses indices 0, 1, 2 and 4 in this block.
				env.defineMethod(KeywordSymbols.GetStr,new FrameClosure(0,env,globals));
				env.defineMethod(KeywordSymbols.Lprint,new FrameClosure(1,env,globals));
				env.defineMethod(KeywordSymbols.SkeletonEval,new FrameClosure(2,env,globals));
				env.defineMethod(KeywordSymbols.GetDeclRange,new FrameClosure(4,env,globals));
				// Five closures are registered under the single GetDeclRange symbol: the
				// FrameClosure above and SegmentClosure indices 0 to 3. GetOriginalDeclRange
				// reaches them through one lookup of that symbol.
				env.defineMethod(KeywordSymbols.GetDeclRange,new SegmentClosure(0,env,globals));
				env.defineMethod(KeywordSymbols.GetDeclRange,new SegmentClosure(1,env,globals));
				env.defineMethod(KeywordSymbols.GetDeclRange,new SegmentClosure(2,env,globals));
				env.defineMethod(KeywordSymbols.GetDeclRange,new SegmentClosure(3,env,globals));
				env.defineMethod(KeywordSymbols.ToResSymbol,new TextScanClosure(0,env,globals));
			}
			// GetOriginalDecl is StringAppend applied to a two-item list built with crossCons:
			// DefKeyword first, then the suffix from ComputeDefSuffix, ending in Compound.nil. For
			// a head that matches the Long marker, the list is DefKeyword followed by LngTypeName.
			// When no marker matches, EmptyString fills the second slot.
			env.defineVariable(KeywordSymbols.GetOriginalDecl,env.lookupVariable(KeywordSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbTokens.DefKeyword).crossCons(ComputeDefSuffix(env,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			// Stores the target type name that ComputeTargetType picks for the head of TypeAtom.
			env.defineVariable(KeywordSymbols.GetTargetType,ComputeTargetType(env,globals));
			// GetOriginalDeclRange is GetDeclRange applied to a one-item list. That item is the
			// Letters value: the segment of items that followed the head in the matched form.
			env.defineVariable(KeywordSymbols.GetOriginalDeclRange,env.lookupVariable(KeywordSymbols.GetDeclRange).apply(env.lookupVariable(KeywordSymbols.Letters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
		}

		/// <summary>
		/// Maps the head to a target type name. It tests the original targ against four names in a
		/// fixed order and returns at the first hit: IntegerTypeName gives ShortTypeName,
		/// LongTypeName gives IntegerTypeName, CurrencyTypeName gives DecimalTypeName and
		/// VariantTypeName gives ObjectTypeName. Each test uses the original targ, so a Long name
		/// yields the Integer name and is not then remapped to Short.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeTargetType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// the_sexecuting pairs Lprint with TypeAtom's value. Applying the result to
			// Compound.nil and taking getHead gives targ, so the comparisons below see what that
			// call produces rather than the raw head that ComputeDefSuffix uses.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp targ=Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.Lprint,env.lookupVariable(KeywordSymbols.TypeAtom)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// Each check starts from PairFrame.nil, and a hit's frame only selects the branch; it
			// is not used further for these four names.
			if ((result=IsIntegerName(targ,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.ShortTypeName;
			}
			if ((result=IsLongName(targ,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.IntegerTypeName;
			}
			if ((result=IsCurrencyName(targ,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.DecimalTypeName;
			}
			if ((result=IsVariantName(targ,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.ObjectTypeName;
			}
			// Catch-all for any other name. BindTypename binds targ to Typename in a new frame,
			// and that frame is adjoined to env. Looking up Typename in the adjoined environment
			// then yields the targ that was bound, so the name passes through as given. The
			// adjoined environment is assigned only to this method's env parameter, not to the
			// caller's variable.
			if ((result=BindTypename(targ,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(KeywordSymbols.Typename);
			}
			// Reached only when BindTypename's result compares equal to theEmptyStream. The
			// exception is built with MatchCaseKeyword.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbTokens.MatchCaseKeyword);
		}

		/// <summary>
		/// Unlike the Is*Name checks, this method tests nothing: it returns cframe extended with a
		/// binding from Typename to expr. That makes it the last, always-taken branch of
		/// ComputeTargetType's chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypename(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Typename,expr));
			return cframe;
		}

		/// <summary>
		/// Returns cframe unchanged when expr is equalp to VariantTypeName, and theEmptyStream
		/// otherwise. Comparison goes through equalp, not reference identity. ComputeTargetType
		/// maps a hit to ObjectTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsVariantName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(expr.equalp(VbTokens.VariantTypeName))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same shape as IsVariantName, testing against CurrencyTypeName. ComputeTargetType turns a
		/// hit into DecimalTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsCurrencyName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(expr.equalp(VbTokens.CurrencyTypeName))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against LongTypeName. It runs after IsIntegerName in ComputeTargetType, so it
		/// only decides the result when the name is not IntegerTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLongName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(expr.equalp(VbTokens.LongTypeName))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against IntegerTypeName. This is the first check ComputeTargetType tries, and
		/// a hit returns ShortTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsIntegerName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(expr.equalp(VbTokens.IntegerTypeName))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Turns the head of TypeAtom's value into a short type token. It tries twelve marker forms
		/// in order and returns the token paired with the first that matches, or EmptyString when
		/// none match. All tests share one empty bindings frame, and a match's returned frame is
		/// used only to pick the branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeDefSuffix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// iseq is the head of TypeAtom's value as stored; it is not first run through Lprint
			// as in ComputeTargetType.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iseq=env.lookupVariable(KeywordSymbols.TypeAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: a head accepted as the Boolean marker with no arguments returns
			// BoolTypeName here, and no later marker is tried. The same marker with any argument
			// fails its Args check and falls through to the String test.
			if ((result=MatchBooleanMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.BoolTypeName;
			}
			if ((result=MatchStringMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.StrTypeName;
			}
			if ((result=MatchByteMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.ByteTypeName;
			}
			if ((result=MatchIntegerMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.IntShortTypeName;
			}
			if ((result=MatchLongMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.LngTypeName;
			}
			if ((result=MatchCurrencyMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.CurShortTypeName;
			}
			if ((result=MatchSingleMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.SngTypeName;
			}
			if ((result=MatchDoubleMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.DblTypeName;
			}
			if ((result=MatchDecimalMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.DecShortTypeName;
			}
			if ((result=MatchDateMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.DateTypeName;
			}
			if ((result=MatchVariantMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.VarShortTypeName;
			}
			if ((result=MatchObjectMarker(iseq,bindings,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return VbTokens.ObjShortTypeName;
			}
			// Returned when none of the twelve marker tests accepted iseq; execbody then passes
			// this token to StringAppend as the suffix.
			return VbTokens.EmptyString;
		}

		/// <summary>
		/// Two-step match. wfeFunctorCheckExpression must return non-null for exp and ObjectMarker.
		/// The returned expression is then treated as a Compound, and its cdr, the marker's
		/// arguments, goes to MatchObjectMarkerArgs. Any other exp yields theEmptyStream. Each
		/// Match*Marker method below repeats this shape with its own marker symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ObjectMarker))!=null) {
				// The cast relies on a non-null result from wfeFunctorCheckExpression being a
				// Compound. exp is reassigned to that result before the cast.
				return MatchObjectMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only an empty argument list. exp must be Compound.nil itself, compared by
		/// reference, and then cframe is returned unchanged. Any argument after the marker makes
		/// the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Variant marker test. It is tried after the Date marker, and a hit makes ComputeDefSuffix
		/// return VarShortTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.VariantMarker))!=null) {
				return MatchVariantMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Variant marker only with no arguments, returning cframe; otherwise
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Date marker test. A hit makes ComputeDefSuffix return DateTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDateMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.DateMarker))!=null) {
				return MatchDateMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the Date marker's argument list to be exactly Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDateMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Decimal marker test. A hit makes ComputeDefSuffix return DecShortTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecimalMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.DecimalMarker))!=null) {
				return MatchDecimalMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Decimal marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecimalMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Double marker test. A hit makes ComputeDefSuffix return DblTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.DoubleMarker))!=null) {
				return MatchDoubleMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Double marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Single marker test. A hit makes ComputeDefSuffix return SngTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.SingleMarker))!=null) {
				return MatchSingleMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Single marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Currency marker test. A hit makes ComputeDefSuffix return CurShortTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrencyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.CurrencyMarker))!=null) {
				return MatchCurrencyMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Currency marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrencyMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Long marker test. A hit makes ComputeDefSuffix return LngTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.LongMarker))!=null) {
				return MatchLongMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Long marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Integer marker test. A hit makes ComputeDefSuffix return IntShortTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.IntegerMarker))!=null) {
				return MatchIntegerMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Integer marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Byte marker test. A hit makes ComputeDefSuffix return ByteTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByteMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ByteMarker))!=null) {
				return MatchByteMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Byte marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByteMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// String marker test. A hit makes ComputeDefSuffix return StrTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.StringMarker))!=null) {
				return MatchStringMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the String marker only with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Boolean marker test. It is the first test in ComputeDefSuffix, and a hit returns
		/// BoolTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.BooleanMarker))!=null) {
				return MatchBooleanMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts the Boolean marker only with no arguments; otherwise the chain moves on to the
		/// String marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits a form: exp.car is bound as TypeAtom, and everything after it is handed to
		/// BindLetters. An empty form returns theEmptyStream, so a nil exp never reaches
		/// BindLetters. For a form (h a b), TypeAtom is h and Letters covers (a b). For a one-item
		/// form (h), Letters covers Compound.nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Starting from PairFrame.nil means the returned frame carries only the TypeAtom and
			// Letters bindings added here.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				bindings=bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.TypeAtom,exp.car));
				exp=exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindLetters(exp,exp,bindings,env,globals);
		}

		/// <summary>
		/// Wraps exp in a SegmentAtom that ends at Compound.nil, binds it to Letters in cframe, and
		/// returns that frame without any test. execbody later passes this value to GetDeclRange.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Letters,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Passes DeftypeMarker to the base constructor and fills the inherited env, globals and
		/// type fields, with type set to VbDirective. The self-registration under VbDirective
		/// happens here, so it also occurs when an instance is built without going through Define.
		/// </summary>
		public DeftypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KeywordSymbols.DeftypeMarker) {
			env=e;
			globals=g;
			type=KeywordSymbols.VbDirective;
			e.defineVariable(KeywordSymbols.VbDirective,this);
		}

	}

}
