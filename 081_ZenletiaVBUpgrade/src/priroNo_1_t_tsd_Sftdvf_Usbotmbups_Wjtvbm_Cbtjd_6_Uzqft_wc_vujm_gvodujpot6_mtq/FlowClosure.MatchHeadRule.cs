/*
 * Implements match clauses for rewrite rules: each public Match...Rule entry tests an expression's
 * functor and operands and returns the incoming frame, possibly extended with bindings, on
 * success, or KStream.theEmptyStream on failure. Each entry runs a fixed chain of helpers, each
 * handling one step and returning the empty stream as soon as a step fails. String operands are
 * matched as character lists, and segment atoms whose end moves as characters are consumed are
 * bound to S1 and S2. Where a step yields more than one frame, matching continues per frame
 * through GenericInternalFunction continuations numbered 10 to 14.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	public partial class FlowClosure : ClosureAtom
	{
		/// <summary>
		/// Matches an IdMarker form whose single string operand starts with three fixed characters,
		/// binding IdName to the rest of the string.
		/// </summary>
		public Flowable MatchHeadRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-default result from the functor check is treated as a compound whose cdr holds
			// the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != default(Sexp))
			{
				return MatchSingleOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the operand on only when there is exactly one: (marker x) continues, while
		/// (marker) and (marker x y) fail.
		/// </summary>
		public Flowable MatchSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return MatchStringOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Non-string operands fail here, so later steps can rely on a character list.
		/// </summary>
		public Flowable MatchStringOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchThreeKeywords(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Consumes exactly three leading characters in order; a string shorter than three, or any
		/// mismatch, gives the empty stream.
		/// </summary>
		public Flowable MatchThreeKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object.ReferenceEquals(exp, Compound.nil) || !exp.car.equalp(VisualBasicNameTable.m199958)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			if ((object.ReferenceEquals(exp, Compound.nil) || !exp.car.equalp(VisualBasicNameTable.z1199957)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			if ((object.ReferenceEquals(exp, Compound.nil) || !exp.car.equalp(VisualBasicNameTable.m199956)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			// After the third character, exp points at the remaining characters, possibly nil for
			// a three-character string.
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The iseg parameter is not read; the bound segment always runs from exp to nil, so IdName
		/// covers the whole remainder.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Succeeds with the frame unchanged when the IdMarker form has exactly one operand equal
		/// to m199952.
		/// </summary>
		public Flowable MatchAssertRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != default(Sexp))
			{
				return MatchOptionalKeyword(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Fails on zero operands, more than one operand, or a single operand that is not
			// m199952.
			if ((object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(VisualBasicNameTable.m199952)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Binds IdName to the single operand of an IdMarker form, then keeps the binding only if
		/// the negated test in TestRemainingPattern passes.
		/// </summary>
		public Flowable MatchListRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != default(Sexp))
			{
				return MatchListOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				// The binding is made first so that the test can look up IdName through the
				// adjoined environment.
				return ResolveMatchResult(BindSingleValue(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Turns a test result into a match result: a failed binding gives the empty stream, a
		/// single non-FALSE value returns the bound frame, a single FALSE rejects it, and a
		/// multi-value result is continued per value by internal function 14 with the frame.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable retValue;
			if (!(!object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				retValue = null;
				// The frame is adjoined to env so that variables bound by the match are visible to
				// the test.
				retValue = TestRemainingPattern(env.adjoin(((Frame)matchresult)), globals);
				if (!(!object.ReferenceEquals(retValue, KStream.theEmptyStream)))
				{
					retValue = KStream.theEmptyStream;
				}
				else
				{
					if (!(!retValue.isSingletonStream()))
					{
						if (!object.ReferenceEquals(retValue, Globals.FALSE))
						{
							retValue = matchresult;
						}
						else
						{
							retValue = KStream.theEmptyStream;
						}
					}
					else
					{
						retValue = retValue.flatmap(new GenericInternalFunction(this, 14, new Object[]{matchresult}));
					}
				}
				return retValue;
			}
		}
		/// <summary>
		/// Negates a StringContains call on the list (z1199765, value of IdName): TRUE when the
		/// call's head is FALSE, otherwise FALSE.
		/// </summary>
		public Flowable TestRemainingPattern(Environment env, Globals globals)
		{
			Flowable retValue;
			if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.StringContains).apply(VisualBasicNameTable.z1199765.crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE))
			{
				Flowable out0 = Globals.FALSE;
				retValue = out0;
			}
			else
				retValue = Globals.TRUE;
			return retValue;
		}
		public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The operand is bound as is with no copy; the cast requires the operand to be a
			// Flowable.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Matches an IdMarker form whose single string operand splits at the character m199926
		/// into S1, before it, and S2, after it.
		/// </summary>
		public Flowable MatchPairRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != default(Sexp))
			{
				return MatchPairOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return MatchPairString(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchPairSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment starts empty, with its start and end both at the first character.
		/// </summary>
		public Flowable MatchPairSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans characters up to the first m199926, binding S1 to the scanned prefix; there is no
		/// backtracking, so the split is always at the first m199926.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = default(Flowable);
			Frame retFrame = cframe;
			// One SegmentAtom is shared by the binding and the loop; setEnd grows it in place, so
			// the S1 binding already made sees each extension.
			SegmentAtom retSeg = new SegmentAtom(iseg, exp);
			// cframe holds S1 while retFrame does not; the tail step continues from cframe so the
			// binding is kept.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, retSeg));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals(matchresult = MatchSegmentItem(exp.car, retFrame, env, globals), KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						retFrame = ((Frame)matchresult.getHead());
					}
					else
					{
						// When an item yields several frames, matching resumes per frame through
						// internal function 13 with the remaining characters and segment start.
						return matchresult.flatmap(new GenericInternalFunction(this, 13, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// Reaching m199926 ends the scan; example: for a, b, m199926, c the loop stops
					// on the third character with S1 spanning a and b.
					return MatchTailSegment(exp, cframe, env, globals);
				}
				retSeg.setEnd(exp);
			}
			// A string with no m199926 ends here with exp nil, which MatchTailSegment rejects.
			return MatchTailSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any character except m199926, leaving the frame unchanged.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(CheckLiteralStart(exp, cframe, env, globals), KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Requires and consumes the m199926 that ended the first scan, then matches the rest as
		/// S2.
		/// </summary>
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil) || !exp.car.equalp(VisualBasicNameTable.m199926))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			return MatchAltSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as the first loop, binding S2; any second m199926 stops the scan early.
		/// </summary>
		public Flowable MatchAltSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = default(Flowable);
			Frame retFrame = cframe;
			SegmentAtom retSeg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, retSeg));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				if (!object.ReferenceEquals(matchresult = MatchTailItem(exp.car, retFrame, env, globals), KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						retFrame = ((Frame)matchresult.getHead());
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 12, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// Stopping on a second m199926 leaves exp non-nil, so MatchEmptyTail fails;
					// for a, m199926, b, m199926 the whole match gives the empty stream.
					return MatchEmptyTail(exp, cframe, env, globals);
				}
				retSeg.setEnd(exp);
			}
			return MatchEmptyTail(exp, cframe, env, globals);
		}
		public Flowable MatchTailItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(CheckLiteralEnd(exp, cframe, env, globals), KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when every character has been consumed.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the frame only for m199926, so MatchTailItem uses its failure as acceptance.
		/// </summary>
		public Flowable CheckLiteralEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VisualBasicNameTable.m199926))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test as CheckLiteralEnd, used by the first scan.
		/// </summary>
		public Flowable CheckLiteralStart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VisualBasicNameTable.m199926))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged when the IdMarker form has exactly one operand equal
		/// to m199920.
		/// </summary>
		public Flowable MatchOptionalRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != default(Sexp))
			{
				return MatchOptionalOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptionalOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(VisualBasicNameTable.m199920)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with the frame unchanged only for a ThisMarker form with no operands; any
		/// operand fails.
		/// </summary>
		public Flowable MatchOptionalListRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ThisMarker)) != default(Sexp))
			{
				return MatchEmptyOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAndThen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = default(Flowable);
			// BindExpression's frame goes through the ApplyToNil test, and each surviving result
			// is passed with exp, env and globals to internal function 11.
			matchresult = ResolveMatchTail(BindExpression(exp, cframe, env, globals), env, globals);
			return matchresult.flatmap(new GenericInternalFunction(this, 11, new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds NumericExpression to the expression itself, as BindSingleValue does for IdName.
		/// </summary>
		public Flowable BindNamedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NumericExpression, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Follows the same steps as ResolveMatchResult, but runs ApplyToNil as the test and
		/// continues multi-value results through internal function 10.
		/// </summary>
		public Flowable ResolveMatchTail(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable retValue;
			if (!(!object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				retValue = null;
				retValue = ApplyToNil(env.adjoin(((Frame)matchresult)), globals);
				if (!(!object.ReferenceEquals(retValue, KStream.theEmptyStream)))
				{
					retValue = KStream.theEmptyStream;
				}
				else
				{
					if (!(!retValue.isSingletonStream()))
					{
						if (!object.ReferenceEquals(retValue, Globals.FALSE))
						{
							retValue = matchresult;
						}
						else
						{
							retValue = KStream.theEmptyStream;
						}
					}
					else
					{
						retValue = retValue.flatmap(new GenericInternalFunction(this, 10, new Object[]{matchresult}));
					}
				}
				return retValue;
			}
		}
	}
}
