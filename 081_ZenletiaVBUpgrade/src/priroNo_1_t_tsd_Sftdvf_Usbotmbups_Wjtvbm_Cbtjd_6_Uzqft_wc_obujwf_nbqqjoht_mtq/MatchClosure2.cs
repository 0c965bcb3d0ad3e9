/*
 * Adjusts each actual parameter of a function against the parameter definitions recorded for it. A
 * four-argument call reads the argument names stored under a library-and-method key and fetches
 * the function's parameter definitions. It then either forces the argument types all at once or
 * maps each (definition, parameter) pair through a new id-2 instance. That per-pair body tries
 * three pattern clauses in order and falls back to the plain parameter. closureid picks the body
 * that apply runs, and call resumes the suspended matcher steps by numeric label, reading state
 * stored in promises and mapping functions.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	using System;
	/// <summary>
	/// A closure atom whose behaviour is chosen by closureid. Ids 0 to 3 each bind the argument
	/// list by arity and run one body. call is the shared continuation for the lazy matcher: it
	/// dispatches on the label given to each GenericPromise or GenericInternalFunction created in
	/// this class.
	/// </summary>
	[Serializable]
	public class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Method declarations
		
		/// <summary>
		/// Binding step for id 3. It accepts exactly two arguments, binding the first to
		/// LibraryNameAtom and the second to ResultAtom in a fresh frame. Any other length yields
		/// theEmptyStream, which apply reads as a failed binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The arity is checked before anything is bound, so a wrong count leaves no partial
			// frame.
			if ( exp.Length() == (2) ) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ResultAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //BindPairArgs

		/// <summary>
		/// Body for id 3. It returns the value BindPairArgs bound as the second argument, so the
		/// first argument only has to be present.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSecondBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.ResultAtom);
		} //GetSecondBinding

		/// <summary>
		/// Binding step for id 1. It takes exactly four arguments, bound in order to
		/// LibraryNameAtom, MethodNameAtom, FunctionAtom and ParamsAtom. With three or five
		/// arguments it returns theEmptyStream, and apply falls back on exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length() == (4) ) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.LibraryNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //BindFourArgs

		/// <summary>
		/// Body for id 1: three forced statements followed by a final expression, where later steps
		/// read variables that earlier ones defined. ArgsToGeneric becomes gethash of
		/// string-append(library name, DotAtom, method name) in the table held by
		/// ArgsToGenericStruct. ParamDefs becomes GetArgumentsInfo of the function, resolved
		/// through the symbol table. If null? on ArgsToGeneric is not FALSE, ArgsToGeneric is reset
		/// to the result of calling Segment with no arguments, so the later SegmentIncludes tests
		/// run against that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env).defineVariable(Symbols.ArgsToGenericAtom, (env).lookupVariable(Symbols.GethashAtom).apply(((env).lookupVariable(Symbols.StringAppendAtom).apply(((env).lookupVariable(Symbols.LibraryNameAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.DotAtom).crossCons((env).lookupVariable(Symbols.MethodNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((env).lookupVariable(Symbols.ArgsToGenericStructAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env).defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.ParamDefsAtom, (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetArgumentsInfoAtom, (env).lookupVariable(Symbols.SymbolTableAtom))).apply(((env).lookupVariable(Symbols.FunctionAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((env).lookupVariable(Symbols.NullQueryAtom).apply(((env).lookupVariable(Symbols.ArgsToGenericAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (env).setVariable(Symbols.ArgsToGenericAtom, (env).lookupVariable(Symbols.SegmentAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)))).forceAllSolutions();
			// The length comparison chooses the strategy. With, say, 3 definitions against 2
			// actual parameters, ForceArgTypes receives the function and the whole parameter list.
			// With 3 and 3, MapSegment receives a fresh id-2 closure over this environment plus
			// both lists, so each (definition, parameter) pair is handled by TryMatchClauses.
			return (env).lookupVariable(Symbols.EqualAtom).apply((env).lookupVariable(Symbols.SegmentLengthAtom).apply(((env).lookupVariable(Symbols.ParamDefsAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((env).lookupVariable(Symbols.SegmentLengthAtom).apply(((env).lookupVariable(Symbols.ParamsAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env).lookupVariable(Symbols.ForceArgTypesAtom).apply(((env).lookupVariable(Symbols.FunctionAtom)).crossCons((env).lookupVariable(Symbols.ParamsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : (env).lookupVariable(Symbols.MapSegmentAtom).apply(new MatchClosure2(2, env, globals).crossCons((env).lookupVariable(Symbols.ParamDefsAtom).crossCons((env).lookupVariable(Symbols.ParamsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		} //RunMatchClauses

		/// <summary>
		/// Binding step for id 2. The two values given for one position become ParamDefAtom, the
		/// definition, and ParamPlainAtom, the actual parameter; any other arity fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoSymbols(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length() == (2) ) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamDefAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamPlainAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //BindTwoSymbols

		/// <summary>
		/// Body for id 2. It delegates to TryMatchClauses with the environment that holds ParamDef
		/// and ParamPlain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.TryMatchClauses(env, globals);
		} //ExecuteMatch

		/// <summary>
		/// Tries the clauses in order against the ParamDef value and returns from the first one
		/// that yields a frame, using only that frame's first solution through getHead. The
		/// fallback adjoins an empty frame, so it reads only ParamPlain from the environment that
		/// BindTwoSymbols set up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the ParamDef stream is matched; any further values of that stream
			// play no part.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = (env).lookupVariable(Symbols.ParamDefAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First clause: ParamDef must be an &arg form whose second-to-last element is exactly
			// (&any) and whose last element is an argument name listed in ArgsToGeneric. Label 4
			// then keeps the frame only when IsAStruct holds for the parameter's type.
			if ( (matchresult = (this.MatchFirstItem(sexp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, env, globals)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// adjoin makes the pattern's bindings, Byval and ArgName, the innermost frame for
				// the expression that follows.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				// Result of the first clause: ArrowRes applied to MakeParamByref of ParamPlain,
				// the type GetType finds for ParamPlain in the symbol table, and FALSE.
				return (env).lookupVariable(Symbols.ArrowResAtom).apply((env).lookupVariable(Symbols.MakeParamByrefAtom).apply((env).lookupVariable(Symbols.ParamPlainAtom).crossCons((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, (env).lookupVariable(Symbols.SymbolTableAtom))).apply(((env).lookupVariable(Symbols.ParamPlainAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ( Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else {
				// Second clause: the definition must contain a VB type followed by an
				// argument-name string, with no (&byval) element before them. Label 9 additionally
				// requires the plain parameter not to be an &param-byval form.
				if ( (matchresult = (this.MatchNotClause(sexp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, env, globals)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
					return this.EvaluateBranch(env, globals);
				}
				else if ( (matchresult = this.MatchRestPattern(sexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
					return this.FinishMatchBinding(env, globals);
				}
				else {
					// No clause matched. The empty PairFrame adds no bindings, and ArrowRes is
					// applied to ParamPlain unchanged.
					matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
					return (env).lookupVariable(Symbols.ArrowResAtom).apply((env).lookupVariable(Symbols.ParamPlainAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
			}
		} //TryMatchClauses

		/// <summary>
		/// Result of the third clause. TargetType is GetType of ParamPlain when the matched Type is
		/// exactly (&amp;any), and the matched Type itself otherwise. ForceType then receives
		/// TargetType and ParamPlain. TargetType has to be defined first because the return
		/// expression reads it back by lookup.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatchBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env).defineVariable(Symbols.TargetTypeAtom, ((this.IsMatchSuccess(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env).lookupVariable(Symbols.TypeAtom) : (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, (env).lookupVariable(Symbols.SymbolTableAtom))).apply(((env).lookupVariable(Symbols.ParamPlainAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))))).forceAllSolutions();
			return (env).lookupVariable(Symbols.ForceTypeAtom).apply((env).lookupVariable(Symbols.TargetTypeAtom).crossCons((env).lookupVariable(Symbols.ParamPlainAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		} //FinishMatchBinding

		/// <summary>
		/// Returns TRUE when the Type bound by the third clause is exactly (&amp;any) with nothing
		/// after the functor, and FALSE otherwise. The match frame itself is thrown away.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMatchSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = (env).lookupVariable(Symbols.TypeAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only success or failure matters here; the frame is never adjoined.
			if ( ((matchresult = this.MatchPatternList(sexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else {
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		} //IsMatchSuccess

		/// <summary>
		/// Matches a compound whose functor is &amp;any and passes the elements after the functor
		/// to MatchPatternEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr,
			// the elements after the functor, is matched next.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpAnyAtom)))) != null ) {
				return this.MatchPatternEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchPatternList

		/// <summary>
		/// Succeeds with the unchanged frame only when nothing follows the functor. So (&amp;any)
		/// matches, but an &amp;any form carrying arguments does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchPatternEnd

		/// <summary>
		/// Entry for the third clause's pattern. It requires the &amp;arg functor and hands the
		/// form's arguments to the segment search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpArgAtom)))) != null ) {
				return this.MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchRestPattern

		/// <summary>
		/// Starts the segment search with the segment start and the current position both on the
		/// first argument, so S1 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentPattern(exp, exp, cframe, env, globals);
		} //MatchSequenceTail

		/// <summary>
		/// Finds the shortest prefix S1 that is followed by a VB type and an argument-name string;
		/// S2 takes everything after those two. On success, the frame is interleaved with a
		/// label-10 promise that restarts one element further on, which yields longer prefixes
		/// lazily. Example: with arguments [a, t, "n", r] where only t is a VB type, the search
		/// fails at a, so S1 becomes [a]; at t it binds Type=t, ArgName="n" and S2=[r].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// resultframe is the frame without S1, so the label-10 continuation can bind a fresh
			// S1 of its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame resultframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// S1 runs from iseg up to exp. It starts empty, and setEnd widens it each time the
			// loop moves on.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom varsegm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The same varsegm object is bound here and then widened in place. The loop returns as
			// soon as a match succeeds, so the frame handed out sees the end at that moment, and
			// later alternatives build a new SegmentAtom.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) varsegm));
			while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				if ( (result = this.MatchTwoHeadElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iseg, resultframe, env, globals));
				}
				else {
					// Moving one element ahead also moves the end of S1, which keeps S1 equal to
					// the skipped prefix.
					exp = exp.cdr;
					varsegm.setEnd(exp);
				}
			}
			//final segment
			return this.MatchTwoHeadElements(exp, cframe, env, globals);
		} //MatchSegmentPattern

		/// <summary>
		/// Matches at the current position. The first element must pass AMHelper.isType with
		/// VbTypeAtom and is bound as Type; the second must pass it with RStringAtom and is bound
		/// as ArgName. A list that ends at either step, or a failed test, yields theEmptyStream.
		/// Whatever remains goes to S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoHeadElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				// A failed type test rejects this position at once; the caller then tries the next
				// element.
				if ( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbTypeAtom, exp.car, env, globals) ) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				if ( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RStringAtom, exp.car, env, globals) ) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindRemainderSegment(exp, exp, cframe, env, globals);
		} //MatchTwoHeadElements

		/// <summary>
		/// Binds S2 to the remainder from exp to the end of the list, which may be empty. This step
		/// always returns a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} //BindRemainderSegment

		/// <summary>
		/// Result of the second clause. ParamType becomes GetType of ParamPlain. If the matched
		/// Type is exactly (&amp;any), TargetType is &amp;variant called with no arguments when
		/// IsFromUser holds for ParamType and IsAStruct does not, and ParamType otherwise. For any
		/// other Type, TargetType is that Type. The result is ArrowRes of
		/// MakeParamByref(ParamPlain, TargetType, FALSE). Example: Type (&amp;any) with a user type
		/// that is not a struct gives the &amp;variant value; if that type is a struct, ParamType
		/// is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env).defineVariable(Symbols.ParamTypeAtom, (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, (env).lookupVariable(Symbols.SymbolTableAtom))).apply(((env).lookupVariable(Symbols.ParamPlainAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env).defineVariable((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Symbols.TargetTypeAtom, (CheckMatchPresent(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((env).lookupVariable(Symbols.IsFromUserAtom).apply(((env).lookupVariable(Symbols.ParamTypeAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((env).lookupVariable(Symbols.IsAStructAtom).apply(((env).lookupVariable(Symbols.ParamTypeAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ( Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : ( Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : ( Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env).lookupVariable(Symbols.ParamTypeAtom) : (env).lookupVariable(Symbols.AmpVariantAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : (env).lookupVariable(Symbols.TypeAtom)))).forceAllSolutions();
			return (env).lookupVariable(Symbols.ArrowResAtom).apply((env).lookupVariable(Symbols.MakeParamByrefAtom).apply((env).lookupVariable(Symbols.ParamPlainAtom).crossCons((env).lookupVariable(Symbols.TargetTypeAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		} //EvaluateBranch

		/// <summary>
		/// Same test as IsMatchSuccess, used here by EvaluateBranch: TRUE exactly when Type is the
		/// bare (&amp;any) form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchPresent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = (env).lookupVariable(Symbols.TypeAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ((matchresult = this.MatchHead(sexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else {
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		} //CheckMatchPresent

		/// <summary>
		/// Matches a compound with the &amp;any functor for CheckMatchPresent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpAnyAtom)))) != null ) {
				return this.MatchHeadEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchHead

		/// <summary>
		/// Accepts only an empty argument list after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchHeadEnd

		/// <summary>
		/// Inverts CheckNotMatched. It gives TRUE when ParamPlain is not an &amp;param-byval form
		/// and FALSE when it is; label 9 uses it as a filter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this.CheckNotMatched(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ( Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : ( Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
		} //NegateMatchResult

		/// <summary>
		/// Entry for the second clause's pattern; it forwards to MatchNotOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchNotOperand(exp, cframe, env, globals);
		} //MatchNotClause

		/// <summary>
		/// Tests ParamPlain against an &amp;param-byval form with any arguments, returning TRUE on
		/// a match and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotMatched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp = (env).lookupVariable(Symbols.ParamPlainAtom).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ((matchresult = this.MatchNotPattern(sexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else {
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		} //CheckNotMatched

		/// <summary>
		/// Requires the &amp;param-byval functor; the arguments after it are accepted whatever they
		/// are.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpParamByvalAtom)))) != null ) {
				return this.MatchNotTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchNotPattern

		/// <summary>
		/// Starts S on the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindNotSegment(exp, exp, cframe, env, globals);
		} //MatchNotTail

		/// <summary>
		/// Binds S to all arguments of the &amp;param-byval form, so any argument count matches,
		/// including none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} //BindNotSegment

		/// <summary>
		/// Requires the &amp;arg functor and starts the second clause's prefix scan on the form's
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpArgAtom)))) != null ) {
				return this.MatchNotSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchNotOperand

		/// <summary>
		/// MatchSegmentLoop takes env before cframe, unlike the other segment matchers in this
		/// class.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentLoop(exp, exp, env, cframe, globals);
		} //MatchNotSegmentTail

		/// <summary>
		/// Scan for the second clause. Unlike MatchSegmentPattern, it binds no variable for the
		/// prefix; instead, every skipped element must pass MatchOptionalItem, which means it must
		/// not be exactly (&amp;byval). At each position MatchLeadingPair is tried first, and a
		/// success is interleaved with a label-6 promise that tries skipping that element and
		/// carrying on. Example: [x, t, "n"] skips x and matches at t; [(&amp;byval), t, "n"] can
		/// never reach t.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// iterframe carries the frame through the skips. It is typed as a stream, so it can
			// hold theEmptyStream or a multi-solution result.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable iterframe = cframe;
			while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				// A success at this position binds Type, ArgName and Rest on top of the frame
				// accumulated from the skips.
				if ( (result = this.MatchLeadingPair(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)iterframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					// Further alternatives come from label 6, which restarts from the cframe
					// passed in rather than from iterframe.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, iseg, cframe, env, globals));
				}
				else if ( (iterframe = this.MatchOptionalItem(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)iterframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					// The skipped element passed the (&byval) gate; move on to the next position.
					exp = exp.cdr;
					// A single frame is unwrapped and the loop continues directly. A
					// multi-solution stream is instead continued frame by frame through label 7.
					if ( iterframe.isSingletonStream() ) {
						iterframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)iterframe.getHead();
					}
					else {
						return iterframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp, iseg, globals));
					}
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			//final segment
			return this.MatchLeadingPair(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)iterframe, env, globals);
		} //MatchSegmentLoop

		/// <summary>
		/// Gate for skipping one element. It fails with theEmptyStream when the element is exactly
		/// (&amp;byval) and otherwise returns the frame unchanged, binding nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (this.MatchSequenceHead(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				return cframe;
			}
		} //MatchOptionalItem

		/// <summary>
		/// Performs the same two-element test as MatchTwoHeadElements, binding Type and ArgName,
		/// but sends the remainder to Rest instead of S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				if ( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbTypeAtom, exp.car, env, globals) ) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				if ( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RStringAtom, exp.car, env, globals) ) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindLeadingSegment(exp, exp, cframe, env, globals);
		} //MatchLeadingPair

		/// <summary>
		/// Binds Rest to the remainder after the argument-name string, which may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} //BindLeadingSegment

		/// <summary>
		/// Recognises the bare (&amp;byval) form: the &amp;byval functor with nothing after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpByvalAtom)))) != null ) {
				return this.MatchSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchSequenceHead

		/// <summary>
		/// Succeeds only when no elements follow the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchSequenceEnd

		/// <summary>
		/// Filter test for the first clause, used by label 4: IsAStruct applied to GetType of
		/// ParamPlain, looked up through the symbol table.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLookupMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env).lookupVariable(Symbols.IsAStructAtom).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, (env).lookupVariable(Symbols.SymbolTableAtom))).apply(((env).lookupVariable(Symbols.ParamPlainAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		} //EvaluateLookupMatch

		/// <summary>
		/// Entry for the first clause's pattern; it forwards to MatchFirstItemHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchFirstItemHead(exp, cframe, env, globals);
		} //MatchFirstItem

		/// <summary>
		/// Requires the &amp;arg functor and passes the form's arguments to the Byval segment
		/// search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItemHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpArgAtom)))) != null ) {
				return this.MatchFirstItemTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchFirstItemHead

		/// <summary>
		/// Starts Byval empty on the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchItemsSegment(exp, exp, cframe, env, globals);
		} //MatchFirstItemTail

		/// <summary>
		/// Finds a prefix Byval after which exactly a bare (&amp;any) and one argument name remain,
		/// where the name must be in ArgsToGeneric. Label 2 supplies the longer prefixes lazily.
		/// Since the remainder must have exactly two elements, only the prefix ending two elements
		/// before the end of the list can succeed. Example: [p, q, (&amp;any), "x"] gives Byval=[p,
		/// q] and ArgName="x".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// resultframe is the frame without Byval, so the label-2 continuation binds its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame resultframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom varsegm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Byval is widened in place by setEnd while earlier positions fail; the loop returns
			// at the first success, so frames already returned keep their end.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ByvalAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) varsegm));
			while ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				if ( (result = this.MatchRestItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, iseg, resultframe, env, globals));
				}
				else {
					exp = exp.cdr;
					varsegm.setEnd(exp);
				}
			}
			//final segment
			return this.MatchRestItems(exp, cframe, env, globals);
		} //MatchItemsSegment

		/// <summary>
		/// Tests the current position: the element must be the bare (&amp;any) form, and label 1
		/// then checks what follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				// flatmap runs label 1 once for each frame the (&any) test produces, passing the
				// elements after that element.
				return this.MatchItemHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchRestItems

		/// <summary>
		/// Requires exactly one remaining element, so it fails with none and with two or more. That
		/// element is bound as ArgName and then filtered by whether ArgsToGeneric contains it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Read with the negation, the condition means the list is not empty and has no second
			// element.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
				return this.ResolveMatchResult(this.BindMatchItem(exp.car, cframe, env, globals), env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchSingleItem

		/// <summary>
		/// Keeps the match frame when ConsumeMatchResult gives a non-FALSE value. An empty status
		/// drops the frame, a single status is compared with FALSE, and several statuses go through
		/// label 0, which yields the frame once for each non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable querystatus = null;
				// The frame is adjoined so that ConsumeMatchResult can read the ArgName just
				// bound.
				querystatus = this.ConsumeMatchResult((env).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if ( querystatus == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
					querystatus = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( querystatus.isSingletonStream() ) {
					// Only FALSE rejects the frame; any other single value keeps it.
					querystatus = ( querystatus != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				}
				else {
					querystatus = querystatus.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
				}
				return querystatus;
			}
		} //ResolveMatchResult

		/// <summary>
		/// Applies SegmentIncludes to the bound ArgName and to ArgsToGeneric, which RunMatchClauses
		/// defined in the environment the id-2 closure captured.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsumeMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env).lookupVariable(Symbols.SegmentIncludesAtom).apply((env).lookupVariable(Symbols.ArgNameAtom).crossCons((env).lookupVariable(Symbols.ArgsToGenericAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		} //ConsumeMatchResult

		/// <summary>
		/// Binds ArgName to the remaining element without checking its type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		} //BindMatchItem

		/// <summary>
		/// Recognises the bare (&amp;any) element for the first clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Symbols.AmpAnyAtom)))) != null ) {
				return this.MatchItemEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchItemHead

		/// <summary>
		/// Succeeds only when nothing follows the &amp;any functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchItemEnd

		/// <summary>
		/// Binding step for id 0. It takes exactly one argument, bound to GenericCountAtom; the
		/// test rejects both an empty list and a list with a second element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.GenericCountAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //MatchPatternHead

		/// <summary>
		/// Body for id 0. To TypeCodeTAtom it appends either EmptyStringAtom, when GenericCount is
		/// not greater than IntOneAtom, or the count converted by NumberToString. Example: a count
		/// of 3 passes Greater, so the text of 3 follows TypeCodeTAtom; a count equal to
		/// IntOneAtom's value takes the EmptyStringAtom branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubstitution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env).lookupVariable(Symbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.TypeCodeTAtom).crossCons(((env).lookupVariable(Symbols.GreaterAtom).apply(((env).lookupVariable(Symbols.GenericCountAtom)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) NativeDeclarationAtoms.IntOneAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ( NativeDeclarationAtoms.EmptyStringAtom) : ((env).lookupVariable(Symbols.NumberToStringAtom).apply(((env).lookupVariable(Symbols.GenericCountAtom)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		} //BuildSubstitution

		/// <summary>
		/// Continuation dispatcher for the lazy matcher. Each label matches one GenericPromise or
		/// GenericInternalFunction created above, and state holds the values given to that
		/// constructor after the label, in order. arg is the element being mapped, either a frame
		/// or a status value. Labels 0, 3 and 8 return theEmptyStream early on FALSE.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultexp = null;
			switch(label)
			{
			// Label 10: the next alternative of MatchSegmentPattern. It restarts one element past
			// the last success, so S1 grows by one.
			case 10:
				resultexp = this.MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
				break;
			// Filter for the second clause of TryMatchClauses. A candidate frame survives only if
			// the plain parameter is not an &param-byval form. A multi-valued status is handed to
			// label 8, which keeps the frame once for each non-FALSE value.
			case 9:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable querystatus = null;
					if ( (querystatus = this.NegateMatchResult(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						resultexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if ( querystatus.isSingletonStream() ) {
						if ( querystatus != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
							return arg;
						}
						else {
							resultexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else {
						return querystatus.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, arg));
					}
					break;
				}
				
			// Label 8: one status value from a multi-valued NegateMatchResult. A non-FALSE value
			// yields the stored candidate frame.
			case 8:
				if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
					resultexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			// Label 7: resumes MatchSegmentLoop for one frame of a multi-solution skip. env here
			// is the closure's own environment, not one stored in state.
			case 7:
				resultexp = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			// Label 6: the alternative after a MatchLeadingPair success. It tries to skip the
			// element at the stored position, failing on a bare (&byval), and for each resulting
			// frame continues the scan from the next element through label 5.
			case 6:
				{
					// The skip gate is applied to the stored starting frame, state[2], not to the
					// frame of the success being extended.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable querystatus = this.MatchOptionalItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).car, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					resultexp = querystatus.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[4])));
				}
				
				break;
			// Label 5: continues MatchSegmentLoop from the element after the skipped one, with arg
			// as the frame.
			case 5:
				resultexp = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			// Label 4: the first clause's filter. It keeps the candidate frame when
			// EvaluateLookupMatch is non-FALSE and hands a multi-valued status to label 3.
			case 4:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable querystatus = null;
					// The candidate frame is adjoined to the stored environment so
					// EvaluateLookupMatch can read ParamPlain and the symbol table.
					if ( (querystatus = this.EvaluateLookupMatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
						resultexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if ( querystatus.isSingletonStream() ) {
						if ( querystatus != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
							return arg;
						}
						else {
							resultexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else {
						return querystatus.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, arg));
					}
					break;
				}
				
			// Label 3: one status from label 4's multi-valued case; a non-FALSE status keeps the
			// stored frame.
			case 3:
				if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
					resultexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			// Label 2: the next alternative of MatchItemsSegment, with Byval one element longer.
			case 2:
				resultexp = this.MatchItemsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
				break;
			// Label 1: after the bare (&any) matched, arg is the frame built so far and state[0]
			// holds the elements after it.
			case 1:
				resultexp = this.MatchSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			// Label 0: one status from ResolveMatchResult's multi-valued case; a non-FALSE status
			// keeps the stored match frame.
			case 0:
				if ( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
					resultexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			return resultexp;
		} //call

		
		/// <summary>
		/// Selects the body apply runs: 0 builds the type-name string, 1 processes the parameter
		/// list, 2 runs the per-parameter clauses, 3 returns the second argument.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept; apply receives globals again on every call.
		/// </summary>
		public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		} //constructor
		
		/// <summary>
		/// Binds args by arity for the chosen id and, on success, runs the body in this closure's
		/// environment extended with the new frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnexp = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			switch(this.closureid)
			{
			case 2:
				if ( (matchresult = this.BindTwoSymbols(args,this.env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )   
					returnexp = this.ExecuteMatch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
				break;
			case 3:
				if ( (matchresult = this.BindPairArgs(args,this.env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )   
					returnexp = this.GetSecondBinding(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
				break;
			case 1:
				if ( (matchresult = this.BindFourArgs(args,this.env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )   
					returnexp = this.RunMatchClauses(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
				break;
			case 0:
				if ( (matchresult = this.MatchPatternHead(args,this.env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )   
					returnexp = this.BuildSubstitution(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()),globals);
				break;
			}
			// matchresult is theEmptyStream only when the arity binding failed, and in that case
			// the switch has not set returnexp.
			if ( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
				// This atom is tested before the SymbolAtom check, so it yields theEmptyStream
				// rather than being returned as itself.
				if ( exp == Symbols.CallXOperatorAtom ) {
					returnexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
					returnexp = exp;
				}
				else {
					// An exp that is neither this operator atom nor a symbol cannot serve as a
					// fallback, so evaluation stops with this exception.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return returnexp;
		} //apply

		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the same id and is bound to the given environment; globals are passed
			// as null, which the constructor does not use.
			return new MatchClosure2(this.closureid, (env), null);
		}
		#endregion
	}
}
