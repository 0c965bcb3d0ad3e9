/*
 * Implements four argument-matching rules in one closure, picked by closureid, each of which
 * matches the argument list against a fixed shape and, on success, evaluates a body in the
 * closure's environment extended with the bound variables. Each matcher returns a single Frame as
 * a one-solution stream, or theEmptyStream on failure. Later steps are chained either directly or
 * through GenericInternalFunction and GenericPromise objects; these hold a label and a state array
 * and re-enter call, which dispatches on the label to the next step. Frames bind symbols such as
 * Type1, Type2, Expr, T1, T2, E, TargetType, Expression and Number, and the body methods read them
 * back by name through env.lookupVariable, so a matcher and its body must use the same symbols.
 * For ids 0, 2 and 3, apply evaluates the body for the first solution only, unless exp is
 * Callxoperator, in which case it flatmaps the body over every solution.
 */
namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid. It uses the inherited env as the base
	/// environment that every solution frame is adjoined to before a body is evaluated.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Matcher for closureid 3, expecting (Type1 Type2 Expr). It binds the first argument as
		/// Type1 only if it has type VbUserType, then guards it with BuildJoinQuery through
		/// ContinueWithFrame. Each surviving frame is passed by label 9 to
		/// EvaluateConjunctionInFrame together with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// An empty argument list cannot match, so no frame is produced.
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	// The flatmap state carries exp.cdr, env and globals; call label 9 casts the incoming arg back
	// to a Frame and continues matching from the second argument.
	return (ContinueWithFrame(BindTypedTerm(exp.car, cframe, env, globals), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{
				exp.cdr, env, globals}));
}
 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second stage of the closureid 3 match. It binds the next argument as Type2 without a
		/// type check, keeps the frame only if Type1 and Type2 differ (ContinueWithMatch with
		/// EvaluateNotExists), and then hands the remainder to BindSingleTerm through label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunctionInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A list that ends after Type1 fails here, so closureid 3 needs at least two arguments
			// before the third is even examined.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return (ContinueWithMatch(BindInputTerm(exp.car, cframe, env, globals), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{
				exp.cdr, env, globals}));
}
 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final stage of the closureid 3 match. The remaining list must hold exactly one element,
		/// and that element must have type RLiteral; it is then bound as Expr. Example: a remainder
		/// of (x) with x an RLiteral yields cframe plus Expr=x, while () or (x y) yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// True only for a one-element list: nil fails the first test, and a list with a second
			// element fails the second.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
	if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.RLiteral, exp.car, env, globals)) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, exp.car));
	} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
	return cframe;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the inequality guard to a candidate frame. An empty candidate stays empty.
		/// Otherwise EvaluateNotExists runs with the frame's bindings visible, and its result
		/// decides whether the same frame is passed on unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
	
	// An empty candidate is returned at once, so the cast of matchresult to Frame below is reached
	// only for a real frame.
	if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	result = null;
	// adjoin puts the frame's bindings in front of env, so lookupVariable of Type1 and Type2
	// inside EvaluateNotExists sees the values just matched.
	result = EvaluateNotExists(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
	
	if (!(result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		
		result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	} else if (!(result.isSingletonStream())) {
		result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{
					matchresult}));
	} else if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
		result = matchresult;
	} else {
		result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	return result;
} 
		
		/// <summary>
		/// Applies the Equal function to the bound Type1 and Type2 and inverts the outcome. It
		/// returns FALSE when the head of Equal's result is anything other than FALSE, and TRUE
		/// otherwise, so the frame survives only when the two values are not equal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotExists(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
if (env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	result = falseValue;
} else result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
return result;
		}
		
		/// <summary>
		/// Binds the given term as Type2 in cframe without any test, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInputTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2, exp));
	
	return cframe;
}
		
		/// <summary>
		/// Same guard shape as ContinueWithMatch, but the test is BuildJoinQuery and a multi-valued
		/// test is mapped through label 6. It is used after BindTypedTerm to check the newly bound
		/// Type1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
	
	if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	result = null;
	// The frame holding Type1 is adjoined so that BuildJoinQuery can look it up by name.
	result = BuildJoinQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
	
	if (!(result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		
		result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	} else if (!(result.isSingletonStream())) {
		result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{
					matchresult}));
	} else if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
		result = matchresult;
	} else {
		result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	
	return result;
}
		
		/// <summary>
		/// Tests whether Type1 equals the value that AmpType returns when applied to the
		/// one-element list (ColumnWidthScaleConstantsName). The argument list is built on first
		/// use and kept in VbNameTable.CompoundSlot33, so later calls reuse that same Compound
		/// instead of allocating a new one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(env.lookupVariable(UpgradeSymbols.AmpType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VbNameTable.CompoundSlot33!=null?VbNameTable.CompoundSlot33:(VbNameTable.CompoundSlot33=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.ColumnWidthScaleConstantsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// First step of the closureid 3 match. It accepts the term only when AMHelper.isType
		/// reports type VbUserType, and on success returns cframe extended with Type1 bound to the
		/// term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType, exp, env, globals))) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else {
	
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type1, exp));
	
	return cframe;
}
		}

		/// <summary>
		/// Body for closureid 3. It defines Type as one of four VbNameTable names chosen from Expr
		/// by MatchClauseAlternatives, then applies the KeywordId function to the one-element list
		/// (Type) and returns its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
	// defineVariable's result is forced with forceAllSolutions, so Type is fully defined before
	// KeywordId is looked up and applied on the next line.
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
	((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(UpgradeSymbols.Type, MatchClauseAlternatives(env, globals))).forceAllSolutions();
	result = env.lookupVariable(UpgradeSymbols.KeywordId).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	
	return result;
} 
		
		/// <summary>
		/// Reads the head of Expr and tests it against three pairs of keyword values in a fixed
		/// order, returning the name tied to the first pair that matches. The streams from the Try
		/// methods are used only to check for emptiness. Example: if Expr equals
		/// VbNameTable.TwoText, the first test fails, the second matches through its promised
		/// branch, and ColumnWidthScaleAvgCharWidthName is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Expr).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The order of these tests decides the result when a value could satisfy more than one pattern;
// the first match wins.
if (!((strm = TryFilterPattern(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	
	return VbNameTable.ColumnWidthScaleMaxCharWidthName;
} else if (!((strm = TryJoinPattern(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	
	return VbNameTable.ColumnWidthScaleAvgCharWidthName;
} else if (!((strm = TryGroupPattern(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	
	return VbNameTable.ColumnWidthScalePixelsName;
} else {
	strm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
	return VbNameTable.ColumnWidthScaleTwipsName;
}
		}
		
		/// <summary>
		/// Matches exp against VbNameTable.IntegerOne, or through promise label 5 against
		/// VbNameTable.OneText. Both branches start from the same startFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryGroupPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
matches = MatchGroupKeyword(exp, cframe, env, globals);
// interleave merges the immediate result with the promised one. The promise's state array must
// match what call label 5 casts: exp, frame, env, globals.
return (matches).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{
			exp, startFrame, env, globals}));
		}
		
		/// <summary>
		/// Succeeds, returning cframe unchanged as the single solution, when exp is equalp to
		/// VbNameTable.OneText; otherwise it returns the empty stream. It is reached only through
		/// label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(VbNameTable.OneText))) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else return cframe;
		}
		
		/// <summary>
		/// Same check against VbNameTable.IntegerOne; it forms the immediate side of
		/// TryGroupPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(VbNameTable.IntegerOne))) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else return cframe;
		}
		
		/// <summary>
		/// Matches exp against VbNameTable.IntegerTwo, or through promise label 4 against
		/// VbNameTable.TwoText, both from startFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryJoinPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
matches = MatchWhereKeyword(exp, cframe, env, globals);
return (matches).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{
			exp, startFrame, env, globals}));
		}
		
		/// <summary>
		/// Succeeds with cframe when exp is equalp to VbNameTable.TwoText; it is reached through
		/// label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchJoinKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(VbNameTable.TwoText))) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe when exp is equalp to VbNameTable.IntegerTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhereKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(VbNameTable.IntegerTwo))) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else return cframe;
		}
		
		/// <summary>
		/// Matches exp against VbNameTable.IntegerThree, or through promise label 3 against
		/// VbNameTable.ThreeText. MatchClauseAlternatives tries this pattern first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFilterPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
matches = MatchFromKeyword(exp, cframe, env, globals);
return (matches).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{
			exp, startFrame, env, globals}));
		}
		
		/// <summary>
		/// Succeeds with cframe when exp is equalp to VbNameTable.ThreeText; it is reached through
		/// label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLimitKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(VbNameTable.ThreeText))) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe when exp is equalp to VbNameTable.IntegerThree.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp.equalp(VbNameTable.IntegerThree))) {
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
 else return cframe;
		}
		
		/// <summary>
		/// Matcher for closureid 2, expecting (T1 segment... (AmpParen E)). It binds the first
		/// argument as T1 and passes the rest to BuildSegmentBindings as both the scan position and
		/// the start of segment T2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFromClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.T1, exp.car));
	exp = exp.cdr;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// Passing exp twice makes the segment begin at the second argument. A list with only one argument
// gives an empty rest, which ends in theEmptyStream.
return BuildSegmentBindings(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds T2 to the segment from iseg up to exp, then advances exp one element at a time
		/// until ExtractSingleSegment accepts the remainder, moving the segment's end along with
		/// it. Example: for rest (b c (AmpParen x)), the first two positions fail, exp becomes
		/// ((AmpParen x)) with T2 spanning b c, and the result binds E=x. The promised retry from
		/// that position's cdr reaches nil and adds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm = null;
// A SegmentAtom marks the span from iseg to exp. It is bound before the loop and then changed in
// place by setEnd, so the frame handed back sees the end position reached when the match
// succeeded.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom col = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.T2, col));
while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	// ExtractSingleSegment accepts only a one-element list, so in this loop a match can happen
	// only once exp has reached the last argument.
	if (!((strm = ExtractSingleSegment(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		
		// State for label 1 holds the current position; call resumes from its cdr with a fresh
		// SegmentAtom starting at the same iseg and the original startFrame.
		return (strm).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{
					exp, iseg, startFrame, env, globals}));
	} else {
		exp = exp.cdr;
		// Moving the end to the new exp extends T2 by the element just skipped.
		col.setEnd(exp);
	}
}

// Reached when the list is used up; given nil, ExtractSingleSegment returns theEmptyStream, so
// this path ends the search.
return ExtractSingleSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts exp only when it is exactly one element long, and passes that element to the
		/// AmpParen check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	return EvaluateSegmentFunctor(exp.car, cframe, env, globals);
}
 else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns a non-null expression when exp has the AmpParen
		/// functor. That result is then treated as a Compound whose cdr is the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParen)) != null) {
	return BindSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The functor must have exactly one argument, which is bound as E. A functor with no
		/// arguments or with more than one gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.E, exp.car));
	
	return cframe;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 2. It builds the argument list T1, the spliced elements of T2, then
		/// E; applies ForceType to that list; and passes ForceType's result as the only argument to
		/// KeywordParen. Example: T1=a, T2=(b c), E=x gives ForceType applied to (a b c x).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.KeywordParen).apply(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.T1).crossCons(env.lookupVariable(UpgradeSymbols.T2).crossAppend(env.lookupVariable(UpgradeSymbols.E).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matcher for closureid 1. It succeeds only when there are exactly two arguments, binding
		/// the first as TargetType and the second as Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length()==2) {
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetType, exp.car));
	exp = exp.cdr;
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expression, exp.car));
	exp = exp.cdr;
	
	return cframe;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 1. It saves CurrentCastType in TmpCastType and sets CurrentCastType
		/// to TargetType. It then defines Result as ForceType applied to (TargetType, GetType of
		/// Expression, Expression), with GetType run through MUtils.the_sexecuting against
		/// SymbolTableStar, and returns Result. Each define and set is forced with
		/// forceAllSolutions, so these steps happen eagerly and in this order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(UpgradeSymbols.TmpCastType, env.lookupVariable(UpgradeSymbols.CurrentCastType))).forceAllSolutions();
env.setVariable(UpgradeSymbols.CurrentCastType, env.lookupVariable(UpgradeSymbols.TargetType)).forceAllSolutions();
((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
// Puts back the saved CurrentCastType after Result is computed, so TargetType is the current cast
// type only while that evaluation runs.
env.setVariable(UpgradeSymbols.CurrentCastType, env.lookupVariable(UpgradeSymbols.TmpCastType)).forceAllSolutions();
return env.lookupVariable(UpgradeSymbols.Result);
		}
		
		/// <summary>
		/// Matcher for closureid 0, expecting exactly three arguments. The first is bound as Type1
		/// and the second as Type2, with no checks; the third must be an AmpNeg form, which
		/// EvaluateWhereFunctor checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
	if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type1, exp.car));
		exp = exp.cdr;
	} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
	if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2, exp.car));
		exp = exp.cdr;
	} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
	// The third argument must be the last one; a fourth argument or a missing third makes the
	// match fail.
	if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
		return EvaluateWhereFunctor(exp.car, cframe, env, globals);
	}
	
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
		
		/// <summary>
		/// Checks for the AmpNeg functor and, when it is present, passes the functor's argument
		/// list to BindWhereClause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWhereFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpNeg)) != null) {
	return BindWhereClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// AmpNeg must have exactly one argument, and that argument must have type RNumber; it is
		/// then bound as Number.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWhereClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
	if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.RNumber, exp.car, env, globals)) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Number, exp.car));
	} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
	return cframe;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closureid 0. It applies ForceType to the list (Type1, Type2, Minus applied to
		/// (Number)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSelectQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(env.lookupVariable(UpgradeSymbols.Type2).crossCons(env.lookupVariable(UpgradeSymbols.Minus).apply(env.lookupVariable(UpgradeSymbols.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
/// <summary>
/// Continuation dispatcher for every GenericInternalFunction and GenericPromise created by this
/// class. The label selects the step, state carries the arguments captured when the object was
/// created, and arg is the value the stream supplies: a frame for flatmap steps and a test value
/// for labels 6 and 7. Each case's casts must match the order of the state array built for its
/// label.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch(label){
			// Labels 10, 2 and 0 are the all-solutions path of apply. Each adjoins the frame at
			// the head of arg to env, stores it in the static InternalFunction.addjoinresult, and
			// evaluates the matching body with the globals held in state[0].
			case 10:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = RunQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 9:
// arg is the frame that passed the BuildJoinQuery guard; state[0] is the argument list after
// Type1.
result = EvaluateConjunctionInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			case 8:
// arg is the frame that passed the inequality guard; state[0] is the list after Type2, which must
// hold exactly Expr.
result = BindSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
			// Labels 7 and 6 turn each value of a multi-valued guard into either the saved frame
			// or the empty stream; state[0] is the matchresult captured by ContinueWithMatch or
			// ContinueWithFrame.
			case 7:
if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
	result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			break;
			case 6:
if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
	result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			break;
			// Labels 5, 4 and 3 are the promised second options of the three keyword patterns;
			// state holds exp, startFrame, env and globals.
			case 5:
result = MatchOrderKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
			case 4:
result = MatchJoinKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
			case 3:
result = MatchLimitKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
			case 2:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = BuildSegmentQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 1:
// Resumes the segment scan one position past where the last match was found, keeping iseg as the
// segment start.
result = BuildSegmentBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			break;
			case 0:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
result = BuildSelectQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
}
return result;
}
/// <summary>
/// Chooses which of the four rules apply runs; set once from the constructor argument.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals parameter is not stored; only the environment goes to the base class, and cid is
/// kept in closureid.
/// </summary>
public QueryClosure3(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
closureid = cid;
}
/// <summary>
/// Runs the rule chosen by closureid against args. On a match for ids 0, 2 and 3, the body is
/// evaluated for the first solution only, or for every solution when exp is Callxoperator. Id 1
/// always uses the first solution. When nothing matches, the block after the switch decides the
/// result.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable strm = null;
switch(closureid){
			// Rule 3: a two-level guarded conjunction over Type1, Type2 and Expr, followed by
			// RunQuery.
			case 3:
strm = EvaluateConjunction(args, env, globals);
if (!(strm == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	// Any exp other than Callxoperator takes only strm.getHead(), so later solutions are not
	// evaluated.
	if (exp != UpgradeSymbols.Callxoperator) {
		result = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()), globals);
	} else {
		result = strm.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{
					globals}));
	}
}
			break;
			case 2:
strm = BindFirstFromClause(args, env, globals);
if (!(strm == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	if (exp != UpgradeSymbols.Callxoperator) {
		result = BuildSegmentQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()), globals);
	} else {
		result = strm.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{
					globals}));
	}
}
			break;
			case 1:
// Rule 1 has no Callxoperator branch; it can yield at most one frame, and that frame is used
// directly.
strm = BindTwoArguments(args, env, globals);
if (!(strm == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	result = DefineResultVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()), globals);
}
			break;
			// Rule 0: three arguments, with the last one an AmpNeg form holding an RNumber.
			case 0:
strm = BindTripleClauses(args, env, globals);
if (!(strm == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
	if (exp != UpgradeSymbols.Callxoperator) {
		result = BuildSelectQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)strm.getHead()), globals);
	} else {
		result = strm.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{
					globals}));
	}
}
			break;
}
// No match: with Callxoperator the result is an empty stream; a symbol exp is returned unchanged;
// any other exp raises OutOfTheLanguageException.
if (strm == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	if (exp == UpgradeSymbols.Callxoperator) {
		result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
		result = exp;
	} else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
return result; 
}
/// <summary>
/// Makes a closure with the same rule id bound to a different environment; null is passed for
/// globals because the constructor does not use it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
return new QueryClosure3(this.closureid,env, null);
}
	}
}
