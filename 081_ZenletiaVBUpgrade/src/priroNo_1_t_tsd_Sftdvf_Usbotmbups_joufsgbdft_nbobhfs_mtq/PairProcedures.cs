/*
 * Runs four Kablok-language procedures over class and interface names, packed into one closure
 * type whose closureid picks the body in apply (ids 0 to 3). Each procedure accepts only a
 * one-element argument list, binds that element (ClassName or ClassType) in a fresh frame, and
 * evaluates its body in the closure environment adjoined with that frame. Id 3 qualifies a name
 * that lacks the marker character and records it in the ClassesWithInterface table. Id 1 consults
 * that same table when its interface test answers FALSE, id 2 memoizes renamings in the
 * InterfaceNames table, and id 0 checks a string name against its interface type. Lazy
 * continuations come back through call, keyed by integer labels 0 to 8 that the methods below
 * create.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	/// <summary>
	/// A ClosureAtom whose behavior is fixed by closureid. Every GenericPromise and
	/// GenericInternalFunction it creates targets this same instance, so the label numbers handled
	/// in call must stay in step with the numbers used at those creation sites.
	/// </summary>
	[System.Serializable]
	public class PairProcedures:ClosureAtom
	{
		/// <summary>
		/// Pattern for procedure id 3: succeeds only when exp is a list of exactly one element. A
		/// non-nil list whose cdr is nil yields a new frame binding ClassName to that element. Nil,
		/// or a list of two or more, yields the empty stream, which apply treats as no match.
		/// Example: a one-string list binds ClassName to that string, while a two-string list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result42 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Proceeds only if exp is not nil and exp.cdr is nil, that is, a single-element list.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// The frame starts from PairFrame.nil, so it holds just this one binding; apply
				// adjoins it onto the closure environment.
				result42 = result42.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result42;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of procedure id 3, run where ClassName is bound. It copies ClassName into a new
		/// variable CompClassName, and when that name lacks the marker character,
		/// EvaluateConjunction rewrites CompClassName in place. The result is TRUE when the final
		/// CompClassName is not a string. Otherwise it is whatever PutHash returns after storing
		/// TRUE under CompClassName in the ClassesWithInterface table.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.CompClassName, env.lookupVariable(MigrationSymbols.ClassName))).forceAllSolutions();
			// Inverted test: a marker character found by HasSolution gives FALSE, so the name is
			// left as is; none found gives TRUE, and the statement after this if then forces
			// EvaluateConjunction. A marker anywhere in the name, even in the first or last
			// position, is enough to skip the rewrite.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable if299result300;
			if (HasSolution(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp27 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if299result300 = temp27;
			}
			else
				if299result300 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((if299result300.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:EvaluateConjunction(env,globals)).forceAllSolutions();
			// The IsString guard matters because EvaluateConjunction may replace CompClassName
			// with whatever the TypeMarker and GetCompleteName steps return. Only a string result
			// is written to ClassesWithInterface, keyed by that string, with TRUE as the value
			// that ReduceCondition later probes through IsNull.
			return ((env.lookupVariable(MigrationSymbols.IsString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.CompClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:(env.lookupVariable(MigrationSymbols.PutHash).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.CompClassName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassesWithInterface)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Tests whether the head of CompClassName is a string containing the marker character. It
		/// only asks whether MatchAtom's stream is empty; the frames carrying the LMarker and
		/// RMarker segments are discarded, and any non-string value counts as no match. It returns
		/// TRUE or FALSE rather than a stream of frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of the variable's stream, so only one solution is
			// tested.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t276327 = env.lookupVariable(MigrationSymbols.CompClassName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value77 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result78 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((value77 = MatchAtom(t276327,result78,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				value77 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Entry of the marker search. A StringAtom is turned into its character list and searched;
		/// any Sexp that is not a StringAtom yields the empty stream at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the segment scan with both the cursor and the prefix start at the head of the
		/// character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Scans the character list for a position holding the marker character. LMarker is bound
		/// to a SegmentAtom running from iseg up to the cursor, and setEnd stretches that atom as
		/// the cursor advances. On a hit, the method returns that solution interleaved with a
		/// promise (label 8) that resumes one element past the hit. Example: if the second and
		/// fourth of four characters are markers, the first solution has a one-character prefix and
		/// a two-character rest; the resumed scan finds the fourth, with a three-character prefix
		/// and an empty rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe2 keeps the frame as it was before LMarker is added. The promise passes it on,
			// so the resumed scan binds its own fresh LMarker instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr_result = null;
			// The prefix starts empty because start iseg and end exp coincide on the first call.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom x = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.LMarker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)x));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// SkipLeadingMarker returns the empty stream unless the current element is the
				// marker character, so only a hit leaves the loop early.
				if (!((expr_result = SkipLeadingMarker(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// state[0] is the hit position. Call case 8 resumes from its cdr with the
					// original iseg, so the prefix of later solutions still starts at the string's
					// first character.
					return expr_result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,new System.Object[]{exp,iseg,cframe2,env,globals}));
				}
				// Advance the cursor and stretch the LMarker prefix to cover the element just
				// rejected.
				exp = exp.cdr;
				x.setEnd(exp);
			}
			// Reached only with exp at nil, where SkipLeadingMarker yields the empty stream. A
			// string with no marker character, or an empty string, therefore produces no solution.
			return SkipLeadingMarker(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches exactly one marker character at the head of exp, compared with equalp against
		/// ClassSymbols.MarkerCharacter, then hands the remainder to BindRemainder. Nil or any
		/// other head character fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.MarkerCharacter))))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRemainder(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Completes a solution. RMarker is bound to the segment from exp to the end of the list,
		/// and the extended frame itself is returned as a one-frame result. A marker in the last
		/// position gives an empty RMarker segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.RMarker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Rewrite step for procedure id 3, entered only when CompClassName lacks the marker
		/// character. CompClassName first becomes GetCompleteName, executed against the symbol
		/// table, applied to the TypeMarker of the old value. If that result is a string still
		/// without the marker character, CompClassName is replaced by the project name,
		/// NameSeparator and ClassName joined with StringAppend; otherwise the looked-up value
		/// stays. The last part appended is ClassName, the procedure's argument, not the looked-up
		/// name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the assignment happen now, before the IsString test below
			// reads CompClassName.
			env.setVariable(MigrationSymbols.CompClassName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.SymbolTableGlobal))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.TypeMarker)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.CompClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditionResult;
			// There are three outcomes. A non-string gives FALSE and the value is kept. A string
			// containing the marker also gives FALSE. A string without the marker gives TRUE, and
			// the name is qualified.
			if ((env.lookupVariable(MigrationSymbols.IsString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.CompClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				if (HasMatch(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					conditionResult = falseValue;
				}
				else
					conditionResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
				conditionResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// When conditionResult is TRUE, the value returned is whatever setVariable returns;
			// otherwise it is TRUE. Example: with ClassName Foo and project name P, CompClassName
			// becomes P, then the separator, then Foo, joined into one string.
			return (conditionResult.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(MigrationSymbols.CompClassName, env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ProjectNameGlobal)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.NameSeparator).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)));
		}
		/// <summary>
		/// Same marker test as HasSolution, run on the rewritten CompClassName through the
		/// MatchTerm chain, which binds S1Marker and S2Marker instead of LMarker and RMarker. Only
		/// the emptiness of the result is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t286287 = env.lookupVariable(MigrationSymbols.CompClassName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value79 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result80 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((value79 = MatchTerm(t286287,result80,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				value79 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Non-strings fail at once; strings are scanned as character lists by MatchTermList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchTermList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTermSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan as MatchSegments, with S1Marker as the prefix binding and promise label 7;
		/// cframe2 and the mutable prefix atom behave as described there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr_result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom x = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1Marker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)x));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((expr_result = SkipTermMarker(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Call case 7 resumes the scan from the cdr of the hit stored in state[0].
					return expr_result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new System.Object[]{exp,iseg,cframe2,env,globals}));
				}
				exp = exp.cdr;
				x.setEnd(exp);
			}
			// exp is nil here, so this call yields the empty stream.
			return SkipTermMarker(exp,cframe,env,globals);
		}
		/// <summary>
		/// Consumes one leading marker character and passes the rest to BindTermRemainder; any
		/// other head character, or nil, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipTermMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.MarkerCharacter))))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindTermRemainder(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S2Marker to the characters after the marker, up to the end of the list; this frame
		/// is the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2Marker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Pattern for procedure id 2, with the same shape as BindSingleArgument: a one-element
		/// list binds ClassName, and anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result96 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				result96 = result96.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result96;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of procedure id 2: a memoized renaming keyed by ClassName in the InterfaceNames
		/// table. If GetHash returns something not equal to nil (IsEqual yields FALSE), that stored
		/// name is returned, with GetHash evaluated a second time to produce it. Otherwise
		/// EvaluateDefinition computes, stores and returns the new name, so a later call with the
		/// same ClassName hits the table. A stored value that is itself nil counts as a miss.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.GetHash)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.InterfaceNames)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(MigrationSymbols.GetHash).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.InterfaceNames)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals):(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateDefinition(env,globals));
		}
		/// <summary>
		/// Defines NewName as ExtensibilityInterfaceRenaming applied to ClassName, stores it under
		/// ClassName in InterfaceNames, then returns NewName. Both forceAllSolutions calls make the
		/// define and the store happen before the lookup that builds the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NewName, env.lookupVariable(MigrationSymbols.ExtensibilityInterfaceRenaming).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.PutHash).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.InterfaceNames)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.NewName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MigrationSymbols.NewName));
		}
		/// <summary>
		/// Pattern for procedure id 1. A one-element list whose element AMHelper.isType accepts as
		/// VbUserType binds ClassType. A wrong length or a wrong type gives the empty stream, and
		/// apply then falls through to its no-match handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result97 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// left98 is true for a list of the wrong length; the || below then skips isType, so
			// exp.car is never read on nil.
			bool left98 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			if (!(((left98)||(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, exp.car, env, globals)))))
			{
				result97 = result97.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ClassType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result97;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of procedure id 1, returning the variable Result, which starts as FALSE.
		/// ClassCompName is set to GetCompleteName, executed against the symbol table, of
		/// ClassType. Only when that is a string does EvaluateSubgoal run and overwrite Result; a
		/// non-string name leaves Result FALSE. The three statements are forced in order because
		/// each reads the variable defined by the one before.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ClassCompName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.SymbolTableGlobal))).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			(((env.lookupVariable(MigrationSymbols.IsString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassCompName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:EvaluateSubgoal(env,globals)).forceAllSolutions();
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MigrationSymbols.Result));
		}
		/// <summary>
		/// Builds FullClassName from ClassCompName, qualifying it with the project name and
		/// NameSeparator when it has no marker character, the same rule EvaluateConjunction
		/// applies. Result then becomes IsAClassWithGlobalInterface of ClassType and FullClassName,
		/// with each value mapped through ReduceCondition (label 6). A FALSE answer can therefore
		/// still turn TRUE when FullClassName is in ClassesWithInterface, the table procedure id 3
		/// fills.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.FullClassName, env.lookupVariable(MigrationSymbols.ClassCompName))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable if261result262;
			// If HasBinding finds the marker, there is no rewrite. If it finds none, FullClassName
			// is reassigned by the statement after this if.
			if (HasBinding(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp57 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if261result262 = temp57;
			}
			else
				if261result262 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			(if261result262.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(MigrationSymbols.FullClassName, env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ProjectNameGlobal)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.NameSeparator).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassCompName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			PairProcedures index65 = this;
			int label66 = 6;
			System.Object[] state67 = new System.Object[]{env,globals};
			// flatmap applies call with label 6 to each value; setVariable stores the mapped
			// stream as Result, which EvaluateQuery then returns.
			return env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.IsAClassWithGlobalInterface).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassType)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.FullClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(index65,label66,state67)));
		}
		/// <summary>
		/// Continuation for label 6, run over each result of IsAClassWithGlobalInterface. A
		/// symbolic value cannot be decided and throws, and a non-FALSE value passes through
		/// unchanged. FALSE is replaced by a table lookup: if GetHash of FullClassName in
		/// ClassesWithInterface is null the answer stays FALSE, otherwise it becomes TRUE. That
		/// value then passes through ReduceConstantCondition (label 5).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable if280result281;
				// IsNull true means there is no entry, which gives FALSE. Example: a name stored
				// by procedure id 3 maps to TRUE, so IsNull is FALSE and this branch yields TRUE.
				if (((env.lookupVariable(MigrationSymbols.IsNull).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.GetHash)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.FullClassName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassesWithInterface)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp58 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if280result281 = temp58;
				}
				else
					if280result281 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				PairProcedures index68 = this;
				int label69 = 5;
				System.Object[] state70 = new System.Object[]{env,globals};
				return if280result281.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(index68,label69,state70));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for label 5. It throws on a symbolic value; otherwise non-FALSE values are
		/// returned as they are and FALSE comes back as Globals.FALSE, so constants pass through
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return arg;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Marker test on FullClassName through the MatchSubterm chain. It returns TRUE when the
		/// head is a string containing the marker character, and FALSE otherwise, including for
		/// non-strings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t269270 = env.lookupVariable(MigrationSymbols.FullClassName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value83 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result84 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((value83 = MatchSubterm(t269270,result84,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				value83 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubterm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchSubtermList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSubtermSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same scan as MatchSegments, with S1Marker for the prefix and promise label 4; call case
		/// 4 resumes it one element past a hit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtermSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr_result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom x = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1Marker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)x));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((expr_result = SkipSubtermMarker(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return expr_result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new System.Object[]{exp,iseg,cframe2,env,globals}));
				}
				exp = exp.cdr;
				x.setEnd(exp);
			}
			return SkipSubtermMarker(exp,cframe,env,globals);
		}
		/// <summary>
		/// Consumes one leading marker character and passes the rest to BindSubtermRemainder; nil
		/// or any other head character fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSubtermMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ClassSymbols.MarkerCharacter))))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSubtermRemainder(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds S2Marker to the characters after the marker, up to the end of the list, and
		/// returns that frame as the solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubtermRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2Marker, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Pattern for procedure id 0. A one-element list binds ClassName through BindHead, and
		/// ApplyMatchResult keeps that frame only if CheckBody accepts it. Lists of any other
		/// length give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result99 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return ApplyMatchResult(BindHead(exp.car,result99,env,globals),env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard filter that runs CheckBody in env adjoined with the match frame. A single FALSE
		/// rejects the match, giving the empty stream, and a single other value returns the frame
		/// itself. A multi-valued result is flatmapped through label 2, which yields the frame once
		/// per non-FALSE value and nothing per FALSE. An empty match or an empty guard result
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result100 = null;
				// The cast relies on matchresult being a Frame, which is what BindHead returns.
				result100 = CheckBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
				if (!(result100 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (result100.isSingletonStream())
					{
						if (!(result100 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							result100 = matchresult;
						}
						else
						{
							result100 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						PairProcedures index101 = this;
						int label102 = 2;
						System.Object[] state103 = new System.Object[]{matchresult};
						result100 = result100.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(index101,label102,state103));
					}
					return result100;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard for procedure id 0: IsString applied to ClassName, so only string arguments are
		/// accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(MigrationSymbols.IsString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Binds ClassName to the whole argument in cframe and returns the extended frame as the
		/// match result; it has no failing branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Body of procedure id 0. ClassCompType starts as GetFullInterfaceType of ClassName. If
		/// that is null, or if ClassName equals CurrentModuleNameGlobal, ClassCompType is replaced
		/// by CompleteNameToType of ClassName. The or is built by flatmapping IsNull through label
		/// 1 (ReduceAlternative), which consults IsEqual through label 0 only when IsNull gave
		/// FALSE. The result is IsAClassWithInterface of the final ClassCompType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChoice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ClassCompType, env.lookupVariable(MigrationSymbols.GetFullInterfaceType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((((env.lookupVariable(MigrationSymbols.IsNull).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassCompType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new System.Object[]{env,globals}))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(MigrationSymbols.ClassCompType, env.lookupVariable(MigrationSymbols.CompleteNameToType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Both earlier statements are forced, so ClassCompType holds its final value before
			// this read.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(MigrationSymbols.IsAClassWithInterface).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassCompType)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Label 1 continuation, run over each IsNull result. A symbolic value throws, and a
		/// non-FALSE value (the type is null) is itself the answer. FALSE defers to whether
		/// CurrentModuleNameGlobal equals ClassName, with that result passed through
		/// ReduceAlternativeConstant (label 0).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return (env.lookupVariable(MigrationSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ClassName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new System.Object[]{env,globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 0 continuation: it throws on a symbolic value and otherwise returns the value,
		/// with FALSE staying FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAlternativeConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return arg;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Resumes the deferred work created in this class. GenericPromise and
		/// GenericInternalFunction objects hold this instance, a label and a state array, and the
		/// label picks the branch here. The state layout must match its creation site: labels 4, 7
		/// and 8 hold exp, iseg, frame, env and globals; labels 0, 1, 5 and 6 hold env and globals;
		/// label 3 holds globals; label 2 holds the match frame. arg is the stream value being
		/// mapped. A label without a case returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label,System.Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Resumes the LMarker scan one element past the hit stored in state[0].
				case 8:
					result = (MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				case 7:
					result = (MatchTermSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				case 6:
					result = (ReduceCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
					break;
				case 5:
					result = (ReduceConstantCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
					break;
				case 4:
					result = (MatchSubtermSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				// Used when procedure id 0 is called with CallXOperator. Each frame from
				// ProcessClause is adjoined to the inherited env of this closure and stored in the
				// static InternalFunction.addjoinresult field before EvaluateChoice runs on it.
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = (EvaluateChoice(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				// Label 2 from ApplyMatchResult: each non-FALSE guard value yields the saved match
				// frame, while FALSE returns the empty stream directly.
				case 2:
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					result = (ReduceAlternative(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
					break;
				case 0:
					result = (ReduceAlternativeConstant(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the procedure body in apply (0 to 3); getcopy carries it over to copies.
		/// </summary>
		public System.Int32 closureid = 0;
		/// <summary>
		/// Stores only cid; env goes to the ClosureAtom base, which supplies the env used by apply
		/// and call.
		/// </summary>
		public PairProcedures(System.Int32 cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Invokes the procedure chosen by closureid, with args as its argument list. Each case
		/// runs its pattern method; a non-empty frame is adjoined to the closure env and the body
		/// runs there. After the switch, a failed pattern is handled according to exp:
		/// CallXOperator gives the empty stream, a SymbolAtom is returned as is, and anything else
		/// throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			bool left = false;
			switch (closureid)
			{
				case 3:
					temp = (BindSingleArgument(args,env,globals));
					left = (!(temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if (left)
					{
						// temp.getHead() takes the single frame produced by BindSingleArgument;
						// the adjoined environment is where ClassName resolves for the body.
						result = (EvaluateNegation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals));
					}
					break;
				case 2:
					temp = (BindFirstTerm(args,env,globals));
					left = (!(temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if (left)
					{
						result = (EvaluateDisjunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals));
					}
					break;
				case 1:
					temp = (BindSingleGoal(args,env,globals));
					left = (!(temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if (left)
					{
						result = (EvaluateQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals));
					}
					break;
				case 0:
					temp = (ProcessClause(args,env,globals));
					left = (!(temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
					if (left)
					{
						// With exp other than CallXOperator, only the first frame is evaluated;
						// with CallXOperator, each frame ApplyMatchResult produced is evaluated
						// through call label 3.
						left = (!(exp == MigrationSymbols.CallXOperator));
						if (left)
						{
							result = (EvaluateChoice(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals));
						}
						else
						{
							result = (temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new System.Object[]{globals})));
						}
					}
					break;
			}
			// An empty temp means the pattern rejected args. A closureid outside 0 to 3 leaves
			// temp null, which is not the empty stream, so result stays null.
			left = (!(temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if (!left)
			{
				left = (!(exp == MigrationSymbols.CallXOperator));
				if (!left)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Example: if id 3 receives two arguments and exp is a SymbolAtom, exp is
					// returned unevaluated; if exp is a compound, OutOfTheLanguageException is
					// thrown.
					left = (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
					if (!left)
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
		/// Rebinds the same procedure to another environment by building a new instance with the
		/// same closureid and the given env; globals is passed as null, and the constructor does
		/// not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairProcedures(closureid,env,null);
		}
	}
}
