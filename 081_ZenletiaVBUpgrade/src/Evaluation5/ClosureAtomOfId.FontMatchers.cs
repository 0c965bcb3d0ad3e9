/*
 * Pattern matchers and rule actions over s-expression forms, evaluated against a Kablok
 * Environment. Each matcher takes an expression and a Frame of bindings. On failure it returns
 * KStream.theEmptyStream; on success it returns a Frame (itself a Flowable) or a stream of Frames.
 * MatchesControlNeedingDefaultFont, GetFontValue and IsKnownObjectType reduce those results to
 * TRUE/FALSE or to one bound value. Further solutions come from flatmap with
 * GenericInternalFunction and interleave with GenericPromise, each given this instance, a numeric
 * index and captured arguments. NotifyDeclaredVariable sets ObjectTypeCorrectionFlag to TRUE, and
 * BuildObjectReferenceChange reads that flag to choose how ObjectReference is built, so the order
 * these two run in changes the result.
 */
using System;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class ClosureAtomOfId : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Defines ObjectReference in env, then builds a change from Self, Properties, ObjectType
		/// and ObjectReference. The flag's head is compared by reference with the Globals.FALSE
		/// object, so only FALSE selects the dotted form: MeAmpersand is called with no arguments,
		/// then DotAmpersand is applied to that result and NameForProps. Any other head, such as
		/// the TRUE stored by NotifyDeclaredVariable, uses NameForProps as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildObjectReferenceChange(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.ObjectReference, (((object) env.lookupVariable(MigrationSymbols.ObjectTypeCorrectionFlag).getHead()) == ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? env.lookupVariable(MigrationSymbols.DotAmpersand).apply(env.lookupVariable(MigrationSymbols.MeAmpersand).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(MigrationSymbols.NameForProps).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals) : env.lookupVariable(MigrationSymbols.NameForProps))).forceAllSolutions();
			// The define above was forced with forceAllSolutions, so ObjectReference is bound
			// before it is looked up here. ChangeArrow gets the four-element list. Its result,
			// appended to nil, is SeqAmpersand's whole argument list. SeqAmpersand's result,
			// consed onto nil, is ResultArrow's single argument.
			return env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.SeqAmpersand).apply(env.lookupVariable(MigrationSymbols.ChangeArrow).apply(env.lookupVariable(MigrationSymbols.Self).crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(env.lookupVariable(MigrationSymbols.ObjectReference).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// Marks the object type as corrected and reports the declaration. A later
		/// BuildObjectReferenceChange that finds TRUE in the flag uses NameForProps directly
		/// instead of the dotted MeAmpersand form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NotifyDeclaredVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forced at once, so the flag holds TRUE before the notification below is built, not
			// only when some consumer pulls the stream.
			env.setVariable(MigrationSymbols.ObjectTypeCorrectionFlag, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			// the_sexecuting takes NotifyDeclaredVar and the SymbolTable value. The callable it
			// returns is applied to the two-element list (Name, ObjectType), and that stream is
			// returned unforced.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.NotifyDeclaredVar, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}
		
		/// <summary>
		/// Answers TRUE when the object type, passed through ResultArrow, is a constructor form
		/// with one argument that satisfies ControlNeedsDefaultFont, and FALSE otherwise. Only the
		/// emptiness of the match stream is tested, so a match with several solutions still yields
		/// a single TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesControlNeedingDefaultFont(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of ResultArrow's result stream is matched; any later
			// solutions are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p0 = env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// Matching starts from the empty frame, so the pattern sees only the bindings it adds
			// itself.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by reference comparison with the shared empty stream object.
			if(!(((object) (ret = MatchConstructorForm(p0, result, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Succeeds only when exp is a compound headed by ConstructorKeyword.
		/// wfeFunctorCheckExpression gives null otherwise, which becomes the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.ConstructorKeyword)))) != null)
			return MatchConstructorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument; an empty list or a list with a second element fails. For
		/// example, (ConstructorKeyword T) binds NameType to T and tests it, while
		/// (ConstructorKeyword T U) fails before any condition is evaluated.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			return FilterByDefaultFontCondition(BindNameType(exp.car, cframe, env, globals), env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Keeps matchresult only where the ControlNeedsDefaultFont test holds. The frame is
		/// adjoined to env so that the NameType bound by BindNameType is visible to the test. A
		/// test result with several solutions is flatmapped through internal function 12, with
		/// matchresult captured.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByDefaultFontCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexpr = null;
			if(((object) matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			rexpr = null;
			// matchresult is cast to Frame because a successful match here is the Frame returned
			// by BindNameType.
			rexpr = EvaluateDefaultFontCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matchresult), globals);
			if(((object) rexpr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			rexpr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			if(rexpr.isSingletonStream())
			{
				// A singleton result is compared by reference with the Globals.FALSE object. FALSE
				// drops the match; any other value keeps the original frame, not the test's value.
				if(!((object) rexpr == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				rexpr = matchresult;
				else
				rexpr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			rexpr = rexpr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{matchresult}));
			return rexpr;
		}

		/// <summary>
		/// Applies the function bound to ControlNeedsDefaultFont to a one-element list holding
		/// NameType, looked up in the env the caller passes. FilterByDefaultFontCondition passes
		/// env extended with the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefaultFontCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.ControlNeedsDefaultFont).apply(env.lookupVariable(MigrationSymbols.NameType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
		}

		/// <summary>
		/// Adds a NameType binding for exp and returns the new frame as a single solution; this
		/// step never fails. Callers see the extended frame only through the return value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NameType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Returns the FontValue segment of the first font property found in the head of
		/// Properties. It returns Compound.nil when Properties is not a segment or holds no
		/// matching property. For properties (P1 P2 P3) where only P3 is a VbPropKeyword form
		/// naming FontName, the first solution binds S1 to (P1 P2) and FontValue to P3's values
		/// after FontName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFontValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p0 = env.lookupVariable(MigrationSymbols.Properties).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object) (ret = MatchPropertiesSegment(p0, result, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				// Only the head frame is adjoined, so when several properties name the font, the
				// first one in list order wins.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) ret.getHead());
				return env.lookupVariable(MigrationSymbols.FontValue);
			}
			ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Properties must be a SegmentAtom, and its segmentValue list is what gets searched. Any
		/// other kind of expression fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			return MatchPropertiesSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The segment start and the current position both begin at the list head, so S1 starts out
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SearchFontProperty(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans exp for the first element that matches as a font property and binds S1 to the
		/// elements skipped before it. res is bound into cframe once and then widened in place with
		/// setEnd, so S1 in that frame always spans from iseg to the current position. Trace for
		/// (P1 P2 P3) with only P3 matching: P1 fails and S1 becomes (P1); P2 fails and S1 becomes
		/// (P1 P2); P3 matches and is returned with S1 = (P1 P2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchFontProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame without S1 is kept for the promise, so a resumed search binds S1 afresh
			// instead of reusing this res.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom res = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) res));
			while(!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// On a hit, the solutions at this position are interleaved with promise 11. That
				// promise is given the current position, the segment start and the frame without
				// S1.
				if(!(((object) (ret = MatchFontPropertyAt(exp, cframe, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, iseg, result, env, globals}));
				exp = exp.cdr;
				res.setEnd(exp);
			}
			// Here exp is Compound.nil, so this call returns the empty stream; an empty list, or
			// one where no element matched, fails.
			return MatchFontPropertyAt(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first element of exp as a font property. Each resulting frame goes to
		/// internal function 10 together with the elements after that one. Compound.nil fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFontPropertyAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return MatchFontProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses exp both as segment start and as the list whose tail is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainingPropertiesSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The SegmentAtom runs from exp to Compound.nil, so S2 covers all of exp and an empty exp
		/// gives an empty segment. The extended frame is returned as one solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingPropertiesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Succeeds only for a compound headed by VbPropKeyword, whose arguments go to
		/// MatchFontPropertyName; anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFontProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.VbPropKeyword)))) != null)
			return MatchFontPropertyName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must be equalp to SExpressionAtoms.FontName; an empty argument list
		/// or any other name fails. On success the name is dropped and the rest goes to
		/// BindFontValue. So (VbPropKeyword FontName V1 V2) binds FontValue to (V1 V2), and a form
		/// with no value binds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFontPropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.FontName)))
			exp = exp.cdr;
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindFontValue(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds FontValue to a segment from exp to the end of the list and returns the frame as a
		/// single solution; this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFontValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FontValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Matches a list holding exactly one SegmentAtom whose contents have five parts, and
		/// returns the frame of their bindings. A list of any other length, or a non-segment
		/// element, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			if(((object) exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				// The split starts from the empty result frame, so the returned frame holds only
				// the five declaration bindings.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = BindControlDeclarationParts(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).segmentValue(), result, env, globals);
				if(((object) tmp) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// A non-empty result from BindControlDeclarationParts is a Frame, and the cast
				// keeps it as the match result.
				result = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmp);
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return result;
		}

		/// <summary>
		/// Binds the five elements by position: Properties, Objects, Attributes, Declarations, then
		/// Op. Any length other than five fails without binding anything. So (A B C D E) binds
		/// Properties to A and Op to E, while (A B C D) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlDeclarationParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((System.Int32) exp.Length()) == 5)
			{
				// GetFontValue and BuildObjectReferenceChange look up this same Properties symbol,
				// and GetFontValue matches it only when it is a SegmentAtom.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Properties, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Objects, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Attributes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Declarations, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Answers TRUE when the head of ObjectType matches any object type alternative, and FALSE
		/// otherwise. Only the emptiness of the match stream is tested, and the bindings are
		/// discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsKnownObjectType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p0 = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(MigrationSymbols.ObjectType).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(((object) (ret = MatchObjectTypeAlternatives(p0, result, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Tries EvaluateFormSix first and interleaves its solutions with promise 9. That promise
		/// receives exp, the caller's frame held in result, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectTypeAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			ret = EvaluateFormSix(exp, cframe, env, globals);
			return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{exp, result, env, globals}));
		}
		
		/// <summary>
		/// This and the next two methods pass exp and cframe through unchanged to MatchTypeDotForm,
		/// EvaluateFormTwo and EvaluateFormThree, so each alternative has an entry point of the
		/// same shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTypeDotForm(exp, cframe, env, globals);
		}
			
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFormTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFormTwo(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFormThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFormThree(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only for a compound headed by TypeDotKeyword, whose arguments go to
		/// MatchTypeDotArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.TypeDotKeyword)))) != null)
			return MatchTypeDotArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one argument. The first is matched by EvaluateFormOne, and each resulting
		/// frame goes to internal function 6 with the remaining arguments. An empty argument list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			return EvaluateFormOne(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a one-element list whose element is an IdAmpersand form; empty or longer lists
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdAmpersand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			return MatchIdAmpersandForm(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks for the IdAmpersand head, then hands its arguments to MatchVideoSoftElasticName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdAmpersandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.IdAmpersand)))) != null)
			return MatchVideoSoftElasticName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when the arguments are exactly one element equalp to
		/// SExpressionAtoms.VideoSoftElasticName, and returns cframe with no new bindings. So
		/// (IdAmpersand VideoSoftElasticName) matches and adds nothing, while an extra argument or
		/// a different atom gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVideoSoftElasticName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.VideoSoftElasticName)))
			return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
