/*
 * Rewrites forms in the Kablok runtime through one closure class with four numbered rules. apply
 * picks the rule by closureid; each rule matches the argument list into a Frame of bindings, or
 * returns the empty stream on failure, then evaluates a result by looking up functions in the
 * closure environment extended with that frame. Segment rules try every split point of a list:
 * each success is interleaved with a GenericPromise that resumes the scan one element further on.
 * call routes these promise and flatmap continuations back into the matcher methods by integer
 * label. The nested EnvironmentMatcher supplies the guarded sub-pattern that rule 2 tests each
 * element against.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
	[Serializable]
	public class PatternClosureAtom : ClosureAtom {
		/// <summary>
		/// Rule selector read by apply: 0, 1, 2 or 3.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the id and environment are kept.
		/// </summary>
		public PatternClosureAtom (int cid, Environment env, Globals globals) : base (env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Runs rule closureid on args. When the match yields a frame, only the first frame is
		/// used, except in rules 0 and 2 when exp is CallXOperatorAtom, where every match is
		/// flatmapped into a stream of results. On no match, exp selects the fallback:
		/// CallXOperatorAtom gives the empty stream, a SymbolAtom is returned unchanged, and
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable tmpRes = null;
			switch (this.closureid) {
			case 3:
				tmpRes = this.BindPairArgs (args, this.env, globals);
				// The empty stream is a shared sentinel, so failure is tested by reference.
				if (tmpRes != KStream.theEmptyStream) {
					res = this.Dispatch (this.env.adjoin ((tmpRes.getHead ())), globals);
				}
				break;
			case 2:
				tmpRes = this.MatchSingleTail (args, this.env, globals);
				if (tmpRes != KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperatorAtom) {
						res = this.BuildResultExpression (this.env.adjoin (tmpRes.getHead ()), globals);
					} else {
						// Label 6 in call rebuilds the result for each frame the segment search
						// produces, so all insertion points are returned.
						res = tmpRes.flatmap (new GenericInternalFunction (this, 6, globals));
					}
				}
				break;
			case 1:
				tmpRes = this.ParseThreeArgs (args, this.env, globals);
				if (tmpRes != KStream.theEmptyStream) {
					res = this.LookupResult (this.env.adjoin ((tmpRes.getHead ())), globals);
				}
				break;
			case 0:
				tmpRes = this.MatchSingleArg (args, this.env, globals);
				if (tmpRes != KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperatorAtom) {
						res = this.BuildEnvironmentResult (this.env.adjoin (tmpRes.getHead ()), globals);
					} else {
						res = tmpRes.flatmap (new GenericInternalFunction (this, 2, globals));
					}
				}
				break;
			}
			// Reached after any rule whose pattern failed, so the fallback is shared by all four
			// ids.
			if (tmpRes == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperatorAtom) {
					res = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					res = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
				}
			}
			return res;
		}

		/// <summary>
		/// The copy keeps the rule id but captures the given environment; null globals is harmless
		/// because the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new PatternClosureAtom (this.closureid, env, null);
		}

		/// <summary>
		/// Rule 3 pattern: exactly two arguments, bound in order to StructNameAtom and
		/// TypeNameAtom. The frame itself is returned as the Flowable, and callers take its head as
		/// the frame.
		/// </summary>
		public Flowable BindPairArgs (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (Symbols.StructNameAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
				cframe = cframe.addBinding (new Binding (Symbols.TypeNameAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
				return ((Flowable)cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable Dispatch (Environment env, Globals globals)
		{
			return this.ProcessHead (env, globals);
		}

		/// <summary>
		/// Compares StructNameAtom with TypeNameAtom. If the type name is a string containing the
		/// fixed character run, only the first split found is used, and the prefix before the run
		/// is turned into a string and compared instead. Otherwise the whole type name is compared
		/// directly. EqualQueryAtom does the comparison in both branches.
		/// </summary>
		public Flowable ProcessHead (Environment env, Globals globals)
		{
			Sexp args = env.lookupVariable (Symbols.TypeNameAtom).getHead ();
			Flowable tmpEnv = null;
			Frame cframe = PairFrame.nil;
			if ((((tmpEnv = this.MatchStringAtom (args, cframe, env, globals)) != KStream.theEmptyStream)) == true) {
				env = env.adjoin (((Frame)tmpEnv.getHead ()));
				// SNameAtom holds the prefix segment; its elements are appended into the argument
				// list of the StringAtom function, and that result is compared with
				// StructNameAtom.
				return env.lookupVariable (Symbols.EqualQueryAtom).apply (env.lookupVariable (Symbols.StringAtom).apply (env.lookupVariable (Symbols.SNameAtom).crossAppend (Compound.nil), null, globals).crossCons (env.lookupVariable (Symbols.StructNameAtom).crossCons (Compound.nil)), null, globals);
			} else {
				// No frame was matched, so an empty frame is adjoined and the raw TypeNameAtom
				// value is compared.
				tmpEnv = PairFrame.nil;
				env = env.adjoin (((Frame)tmpEnv.getHead ()));
				return env.lookupVariable (Symbols.EqualQueryAtom).apply (env.lookupVariable (Symbols.TypeNameAtom).crossCons (env.lookupVariable (Symbols.StructNameAtom).crossCons (Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Only StringAtom values are searched; they are converted to a list of character atoms
		/// first.
		/// </summary>
		public Flowable MatchStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) {
				return this.MatchCharList (((StringAtom)(Sexp)exp).toCharList (), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCharList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentSequence (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries every split of the list into a prefix (bound as SNameAtom) and a suffix that must
		/// start with the literal run. For example, with characters (x y) followed by the run and
		/// then (7), the scan fails at x and at y and succeeds at the run, giving SNameAtom = (x y)
		/// and NumAtom = (7).
		/// </summary>
		public Flowable MatchSegmentSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom segment;
			// The segment starts empty, from iseg up to exp. Because the binding holds this same
			// object, each setEnd below grows the prefix that the frame sees.
			cframe = cframe.addBinding (new Binding (Symbols.SNameAtom, (Flowable)((segment = new SegmentAtom (iseg, exp)))));
			while (exp != Compound.nil) {
				if ((((result = this.MatchLiteralKeywords (exp, cframe, env, globals)) != KStream.theEmptyStream)) == true) {
					Flowable localResult = result;
					// Label 7 resumes the scan one element past the current match from the
					// original frame aframe, so later splits are produced lazily after this one.
					GenericPromise interleaveArg = new GenericPromise (this, 7, exp, iseg, aframe, env, globals);
					return localResult.interleave (interleaveArg);
				}
				exp = (Compound)((Sexp)exp.cdr);
				segment.setEnd (exp);
			}
			// The final attempt at the list end always fails, because MatchLiteralKeywords rejects
			// an empty list.
			return this.MatchLiteralKeywords (exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only if exp begins with the eight character atoms checked in order below; any
		/// mismatch or a list that ends too early gives the empty stream.
		/// </summary>
		public Flowable MatchLiteralKeywords (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.UnderscoreCharAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.LetterRAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.LetterEAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.LetterNAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.LetterAAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.LetterMAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.LetterEAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			if ((((exp != Compound.nil) && (exp.car.equalp (((Sexp)NativeDeclarationAtoms.LetterDLowerAtom))))) != true) {
				return KStream.theEmptyStream;
			} else {
				exp = (Compound)((Sexp)exp.cdr);
			}
			// Whatever follows the literal run becomes NumAtom.
			return this.BindRemainder (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds NumAtom to the whole remainder from exp to the end of the list; iseg is unused
		/// here.
		/// </summary>
		public Flowable BindRemainder (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding (new Binding (Symbols.NumAtom, (Flowable)((Sexp)new SegmentAtom (exp, Compound.nil))));
		}

		/// <summary>
		/// Rule 2 pattern: at least three arguments, StructNameAtom, then EwiAtom, then exactly one
		/// final argument that must be a SegmentAtom; any other count fails.
		/// </summary>
		public Flowable MatchSingleTail (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding (new Binding (Symbols.StructNameAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding (new Binding (Symbols.EwiAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
			} else {
				return KStream.theEmptyStream;
			}
			if ((((exp != Compound.nil) && ((exp.cdr == Compound.nil))))) {
				return this.MatchSegmentAtom (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom argument is searched, using its element list.
		/// </summary>
		public Flowable MatchSegmentAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) {
				return this.MatchSegmentList (((Sexp)(SegmentAtom)(Sexp)exp).segmentValue (), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentLoop (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds each position in the segment whose element satisfies MatchExpression. S1 is bound
		/// to the elements before it, StatAtom to the element and S2 to the rest. Label 5 resumes
		/// the scan after each success.
		/// </summary>
		public Flowable MatchSegmentLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom segment;
			cframe = cframe.addBinding (new Binding (Symbols.S1Atom, (Flowable)((segment = new SegmentAtom (iseg, exp)))));
			while (exp != Compound.nil) {
				if ((((result = this.MatchRepeated (exp, cframe, env, globals)) != KStream.theEmptyStream)) == true) {
					Flowable localResult = result;
					GenericPromise interleaveArg = new GenericPromise (this, 5, exp, iseg, aframe, env, globals);
					return localResult.interleave (interleaveArg);
				}
				exp = (Compound)((Sexp)exp.cdr);
				segment.setEnd (exp);
			}
			return this.MatchRepeated (exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the current element, then label 4 binds the elements after it as S2 in each
		/// resulting frame.
		/// </summary>
		public Flowable MatchRepeated (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return this.MatchExpression (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 4, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPatternTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentTail (exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding (new Binding (Symbols.S2Atom, (Flowable)((Sexp)new SegmentAtom (exp, Compound.nil))));
		}

		/// <summary>
		/// Runs the scheduled matcher with a single EnvironmentMatcher over the element, passes the
		/// output through SchMatcherInternalFunction, and then label 3 binds the element itself as
		/// StatAtom in every surviving frame.
		/// </summary>
		public Flowable MatchExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			matchresult = new MatchSchArgs ().apply (new SchMatcherFuncList (new PatternClosureAtom.EnvironmentMatcher (env), (SchMatcherFuncList)null), exp, cframe, env, globals).flatmap (new SchMatcherInternalFunction (Symbols.SchAtom, new SchMatcherFuncList (new PatternClosureAtom.EnvironmentMatcher (env), (SchMatcherFuncList)null), exp, env));
			return ((matchresult.flatmap (new GenericInternalFunction (this, 3, exp, env, globals))));
		}

		/// <summary>
		/// Continuation target for label 3: records the matched element as StatAtom.
		/// </summary>
		public Flowable BindFrameSingle (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (Symbols.StatAtom, (Flowable)exp));
			return ((Flowable)cframe);
		}

		/// <summary>
		/// Rebuilds the segment with EwiAtom inserted before the matched element. For example,
		/// segment (p q r) matching at q gives S1 = (p), Stat = q, S2 = (r), and SegmentAtom is
		/// applied to (p Ewi q r).
		/// </summary>
		public Flowable BuildResultExpression (Environment env, Globals globals)
		{
			return env.lookupVariable (Symbols.SegmentAtom).apply (env.lookupVariable (Symbols.S1Atom).crossAppend (env.lookupVariable (Symbols.EwiAtom).crossCons (env.lookupVariable (Symbols.StatAtom).crossCons (env.lookupVariable (Symbols.S2Atom).crossAppend (Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Rule 1 pattern: exactly three arguments, bound to StructNameAtom, EwiAtom and StatsAtom.
		/// </summary>
		public Flowable ParseThreeArgs (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Binding (Symbols.StructNameAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
				cframe = cframe.addBinding (new Binding (Symbols.EwiAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
				cframe = cframe.addBinding (new Binding (Symbols.StatsAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
				return ((Flowable)cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 1 result is just the third argument as bound, with no further evaluation.
		/// </summary>
		public Flowable LookupResult (Environment env, Globals globals)
		{
			return env.lookupVariable (Symbols.StatsAtom);
		}

		/// <summary>
		/// Rule 0 pattern: exactly one argument, which must be a SegmentAtom.
		/// </summary>
		public Flowable MatchSingleArg (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((((exp != Compound.nil) && ((exp.cdr == Compound.nil))))) {
				return this.MatchSegmentArg (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentArg (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) {
				return this.MatchSegmentRun (((Sexp)(SegmentAtom)(Sexp)exp).segmentValue (), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentRun (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentIteration (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same split search as MatchSegmentLoop, with label 1 as the resume point. Because
		/// MatchSingleSegment accepts only a one-element suffix, the only possible success is at
		/// the last element. For example, segment (a b t) can give S1 = (a b) with t tested.
		/// </summary>
		public Flowable MatchSegmentIteration (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom segment;
			cframe = cframe.addBinding (new Binding (Symbols.S1Atom, (Flowable)((segment = new SegmentAtom (iseg, exp)))));
			while (exp != Compound.nil) {
				if ((((result = this.MatchSingleSegment (exp, cframe, env, globals)) != KStream.theEmptyStream)) == true) {
					Flowable localResult = result;
					GenericPromise interleaveArg = new GenericPromise (this, 1, exp, iseg, aframe, env, globals);
					return localResult.interleave (interleaveArg);
				}
				exp = (Compound)((Sexp)exp.cdr);
				segment.setEnd (exp);
			}
			return this.MatchSingleSegment (exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires exp to be the final element of the list.
		/// </summary>
		public Flowable MatchSingleSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp != Compound.nil) && ((exp.cdr == Compound.nil))))) {
				return this.MatchFirstArgument (exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 0 then binds the whole tested element as EwiAtom in each frame the functor check
		/// yields.
		/// </summary>
		public Flowable MatchFirstArgument (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpEnv = null;
			tmpEnv = this.CheckFunctorExpression (exp, cframe, env, globals);
			return tmpEnv.flatmap (new GenericInternalFunction (this, 0, exp, env, globals));
		}

		public Flowable BindVariable (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (Symbols.EwiAtom, (Flowable)exp));
			return ((Flowable)cframe);
		}

		/// <summary>
		/// The element must be a PercentUpgradeTodoAtom functor form; its argument list, without
		/// the head, goes on to MatchBinaryArgs.
		/// </summary>
		public Flowable CheckFunctorExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, ((Sexp)Symbols.PercentUpgradeTodoAtom)))) != null) {
				return this.MatchBinaryArgs (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments; the first must equal Code1050Atom and the second is
		/// bound as StructNameAtom.
		/// </summary>
		public Flowable MatchBinaryArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp.Length () == 2)) == true) {
				if ((((exp.car.equalp (((Sexp)NativeDeclarationAtoms.Code1050Atom))) != true))) {
					return KStream.theEmptyStream;
				}
				exp = (Compound)((Sexp)exp.cdr);
				cframe = cframe.addBinding (new Binding (Symbols.StructNameAtom, (Flowable)((Sexp)exp.car)));
				exp = (Compound)((Sexp)exp.cdr);
				return ((Flowable)cframe);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies ReorderStatsAtom to (StructName Ewi S1), then CheckOrderStatsAtom to that
		/// result. S1 is passed as one segment value, not spliced.
		/// </summary>
		public Flowable BuildEnvironmentResult (Environment env, Globals globals)
		{
			return env.lookupVariable (Symbols.CheckOrderStatsAtom).apply (env.lookupVariable (Symbols.ReorderStatsAtom).apply (env.lookupVariable (Symbols.StructNameAtom).crossCons (env.lookupVariable (Symbols.EwiAtom).crossCons (env.lookupVariable (Symbols.S1Atom).crossCons (Compound.nil))), null, globals).crossCons (Compound.nil), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for GenericPromise and GenericInternalFunction callbacks. The
		/// label picks the method, and state holds the arguments captured when the callback was
		/// created, in the order listed there. Labels 7, 5 and 1 resume a split scan at the next
		/// element. Labels 6 and 2 build a rule result from one match frame. Labels 4, 3 and 0
		/// extend the frame passed in arg.
		/// </summary>
		public override Flowable call (int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label) {
			case 7:
				res = this.MatchSegmentSequence (((Compound)state [0]).cdr, (Compound)state [1], (Frame)state [2], (Environment)state [3], (Globals)state [4]);
				break;
			case 6:
				// The adjoined environment goes through the static InternalFunction.addjoinresult
				// slot and is read on the next line.
				InternalFunction.addjoinresult = this.env.adjoin (((Frame)arg.getHead ()));
				res = this.BuildResultExpression (InternalFunction.addjoinresult, (Globals)state [0]);
				break;
			case 5:
				res = this.MatchSegmentLoop (((Compound)state [0]).cdr, (Compound)state [1], (Frame)state [2], (Environment)state [3], (Globals)state [4]);
				break;
			case 4:
				res = this.MatchPatternTail ((Compound)state [0], (Frame)(object)arg, (Environment)state [1], (Globals)state [2]);
				break;
			case 3:
				res = this.BindFrameSingle ((Sexp)state [0], (Frame)(object)arg, (Environment)state [1], (Globals)state [2]);
				break;
			case 2:
				InternalFunction.addjoinresult = this.env.adjoin (((Frame)arg.getHead ()));
				res = this.BuildEnvironmentResult (InternalFunction.addjoinresult, (Globals)state [0]);
				break;
			case 1:
				res = this.MatchSegmentIteration (((Compound)state [0]).cdr, (Compound)state [1], (Frame)state [2], (Environment)state [3], (Globals)state [4]);
				break;
			case 0:
				res = this.BindVariable ((Sexp)state [0], (Frame)(object)arg, (Environment)state [1], (Globals)state [2]);
				break;
			}
			return res;
		}

		/// <summary>
		/// Matcher used by rule 2 for each segment element: accepts a PercentUserTypeAtom form with
		/// one argument, binds it as FullTypeNameAtom, and keeps the frame only if the guard is not
		/// FALSE.
		/// </summary>
		[Serializable]
		public class EnvironmentMatcher : SchMatcherFunc {
			private Environment env = null;

			public EnvironmentMatcher (Environment e)
			{
				this.env = e;
			}

			/// <summary>
			/// Uses the env passed to match for all lookups.
			/// </summary>
			public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchWithFunctor (exp, cframe, env, globals);
			}

			public Flowable MatchWithFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression (exp, ((Sexp)Symbols.PercentUserTypeAtom)))) != null) {
					return this.MatchNonEmpty (((Compound)exp).cdr, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Exactly one argument is required after the functor head.
			/// </summary>
			public Flowable MatchNonEmpty (Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((((exp != Compound.nil) && ((exp.cdr == Compound.nil))))) {
					return this.ProcessMatchResult (this.BindMatchedExpression (exp.car, cframe, env, globals), env, globals);
				} else {
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Returns the frame when the guard gives a single value other than FALSE. A
			/// multi-valued guard keeps one copy of the frame per non-FALSE value, through label 0.
			/// </summary>
			public Flowable ProcessMatchResult (Flowable matchresult, Environment env, Globals globals)
			{
				if (((matchresult == KStream.theEmptyStream)) == true) {
					return KStream.theEmptyStream;
				}
				Flowable res = null;
				res = this.EvaluateMatchGuard (env.adjoin (((Frame)matchresult)), globals);
				if (((res == KStream.theEmptyStream)) == true) {
					return KStream.theEmptyStream;
				} else if ((((res.isSingletonStream ())) == true)) {
					if (((res == Globals.FALSE)) == true) {
						return ((Flowable)KStream.theEmptyStream);
					}
					return ((Flowable)matchresult);
				} else {
					return ((res.flatmap (new GenericInternalFunction (this, 0, ((Flowable)matchresult)))));
				}
			}

			/// <summary>
			/// Checks StructAndTypeEqualAtom on StructNameAtom and the right side of
			/// FullTypeNameAtom, using only its head. FALSE stops the check there; otherwise
			/// NotEwiAtEndAtom applied to S1 decides.
			/// </summary>
			public Flowable EvaluateMatchGuard (Environment env, Globals globals)
			{
				return env.lookupVariable (Symbols.StructAndTypeEqualAtom).apply (env.lookupVariable (Symbols.StructNameAtom).crossCons (env.lookupVariable (Symbols.GetRightSideAtom).apply (env.lookupVariable (Symbols.FullTypeNameAtom).crossCons (Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).getHead () == Globals.FALSE ? Globals.FALSE : env.lookupVariable (Symbols.NotEwiAtEndAtom).apply (env.lookupVariable (Symbols.S1Atom).crossCons (Compound.nil), null, globals);
			}

			public Flowable BindMatchedExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding (new Binding (Symbols.FullTypeNameAtom, (Flowable)exp));
				return ((Flowable)cframe);
			}

			/// <summary>
			/// Label 0 maps one guard value to the saved frame, or to the empty stream when it is
			/// FALSE.
			/// </summary>
			public override Flowable call (int label, Object[] state, Sexp arg)
			{
				Flowable res = null;
				switch (label) {
				case 0:
					if (((arg == Globals.FALSE)) == true) {
						return KStream.theEmptyStream;
					}
					res = (Flowable)state [0];
					break;
				}
				return res;
			}
		}
	}
}
