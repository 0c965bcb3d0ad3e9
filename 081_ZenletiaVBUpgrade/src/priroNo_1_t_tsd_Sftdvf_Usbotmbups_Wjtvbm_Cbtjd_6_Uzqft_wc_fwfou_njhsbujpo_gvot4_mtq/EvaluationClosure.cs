/*
 * Rewrites parsed sub declarations using four pattern rules, chosen by closureid. Every rule
 * matches one KwVbSubDecl form laid out as: modifiers, a bare (KwVoid), a string name containing
 * an underscore, then exactly four more operands. Matching is a chain of small methods, each
 * checking one piece and returning either the empty stream or the frame extended with bindings.
 * Flatmap continuations pass the remaining input along through the numbered labels handled by
 * call. Interleave promises lazily try other underscore positions in the name. apply runs the
 * chosen matcher and then builds output from the first frame, or from every frame when exp is
 * Callxoperator.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
	using System;
	
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Instances differ only in closureid. The environment comes from the ClosureAtom base and is
	/// read as env in apply and call, where matched frames are adjoined to it before a builder
	/// runs.
	/// </summary>
	[Serializable]
	public  class EvaluationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule 3. args must be a list of exactly one element: (decl) is matched,
		/// while () or (decl x) give the empty stream without inspecting decl.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				// Matching starts from the empty frame, so each frame produced holds only bindings
				// made during this match.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = 
					Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The single element is the whole declaration; the frame built for it will
					// later be adjoined to env by apply.
					return EvaluateThenContinue(exp.car, gexporttsd0, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the declaration's inner shape first and then, for each frame that survives, runs
		/// label 27 to record the whole element as Exp. Exp is therefore the last binding added,
		/// after Modifiers, CompName, EventName, MethodName and the four trailing parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = this.CheckFunctorThenRest(exp, cframe, env, globals);
			// The label number must equal the case in call that resumes here. State holds the
			// element, env and globals in that order, and each produced frame arrives as arg.
			return gexptr0.flatmap(new GenericInternalFunction(this, 27, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Continuation for label 27. It binds Exp to the unmodified declaration so the builder can
		/// pass it on whole, and returns the extended frame itself as the result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Exp, exp));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp passes the KwVbSubDecl functor check.
		/// On success, the cdr of the returned compound (the operand list) is matched next. Atoms
		/// and other functors give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbSubDecl)) != null)
			{
				return BindFirstThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Walks the operands by position. The first is bound to Modifiers, the second must be a
		/// bare KwVoid form, and everything after it goes on through label 26. With fewer than two
		/// operands, the nil check that fails first returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				// Modifiers accepts any value, including nil or an atom; only its position is
				// checked.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				// The return-type slot is tested against the frame that already holds Modifiers,
				// so every frame further down still carries that binding.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = CheckFunctorCdr(exp.car, cframe, env, globals);
				// exp.cdr is everything after the return-type slot, for example (name args imps
				// code handles) for a well-formed seven-operand declaration.
				return gf.flatmap(new GenericInternalFunction(this, 26, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 26 continuation. Only the first remaining operand, the name slot, is tested here
		/// by the underscore split. The tail after it goes whole to label 25, which checks its
		/// length, so this is not a loop over every element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = EvaluateStringThenContinue(exp.car, cframe, env, globals);
				return gf.flatmap(new GenericInternalFunction(this, 25, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 25. The remaining operands must number exactly four and are bound in order to
		/// Args, Imps, Code and HandlesName. For (a i c h), Args=a and HandlesName=h. Three or five
		/// operands give the empty stream. The last exp = exp.cdr leaves exp at nil, and it is not
		/// read again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the name into CompName and EventName, then label 24 binds MethodName. Every
		/// alternative split therefore gets the same MethodName, taken from exp and not from its
		/// characters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = ConvertStringToChars(exp, cframe, env, globals);
			return gexptr0.flatmap(new GenericInternalFunction(this, 24, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 24. exp is the name slot as the original string atom, so MethodName keeps the full
		/// name, underscore included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolPlain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MethodName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Only a StringAtom name can match; a symbol or compound in the name slot makes the whole
		/// rule fail. toCharList turns the string into a compound of characters that the segment
		/// matchers walk one cell at a time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertStringToChars(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				// The character list is the only input the splitter sees from here on; the atom
				// itself is kept separately in the label 24 state.
				return ExpandStringSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the list both as the scan position and as segment start iseg, so CompName always
		/// begins at the first character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Enumerates CompName prefixes. gsgt spans from iseg to the current cell, so it starts
		/// empty and grows by one character each time exp advances. At each cell, SkipMarker tries
		/// to treat that cell as the separator. The first success is returned, interleaved with a
		/// label 23 promise that resumes the scan one cell later, so later underscores are tried
		/// only if more solutions are pulled.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before CompName was bound. The resume promise starts from it,
			// so a fresh segment and binding are made for the next candidate instead of reusing
			// gsgt.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom gsgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding holds the gsgt object itself. Later setEnd calls therefore change what
			// this frame's CompName covers, up to the point where the method returns.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CompName, gsgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// SkipMarker receives the frame that already has CompName, so a successful match
				// carries CompName and EventName together.
				result = SkipMarker(exp, cframe, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Example with the characters of Form1_Activate: the first hit is at the
					// underscore after Form1, giving CompName Form1. The promise stores that
					// underscore cell, and label 23 resumes from the A after it.
					return result.interleave(new GenericPromise(this, 23, new Object[]{exp, iseg, gexporttsd0, env, globals}));
				}
				exp = exp.cdr;
				// Moves CompName's end to match exp before the next cell is tried, so the prefix
				// always stops just before the separator.
				gsgt.setEnd(exp);
			}
			// After the loop exp is nil, and SkipMarker returns the empty stream for nil. A name
			// without any underscore therefore never matches.
			return SkipMarker(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the current cell is the underscore character. That underscore is
		/// dropped, so it belongs to neither CompName nor EventName, and the rest of the list is
		/// matched as EventName. Any other character, or the end of the list, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ControlEventAtoms.UnderscoreChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The suffix after the underscore is both the scan position and the start of the
			// EventName segment.
			return BindSegmentsOfList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches EventName as the whole remaining suffix, which must contain no underscore. Each
		/// other character extends isgt, an underscore ends the match empty, and reaching nil
		/// returns the frame. Together with ExpandSegments, only the last underscore gives a frame:
		/// My_Form_Load yields CompName My_Form and EventName Load. Form1_ gives an empty
		/// EventName, and _Load gives an empty CompName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// gexporttsd0 is the frame from before EventName was bound. Each character guard
			// receives it, and a multi-frame guard result restarts this method from those frames
			// through label 22.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventName, isgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The guard passes non-underscore characters and returns its input frame
				// unchanged, so in the usual case gexporttsd0 is simply carried forward.
				result = RequireMarker(exp.car, gexporttsd0, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place. A stream of several frames
					// goes to label 22, which reruns this method for each frame on the cells after
					// the accepted character, with the same iseg.
					if (result.isSingletonStream())
					{
						gexporttsd0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// Returning here ends the loop; label 22 creates a new EventName segment
						// for each frame instead of extending isgt.
						return result.flatmap(new GenericInternalFunction(this, 22, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp still points at the underscore that stopped the scan, so TerminateAtNil
					// returns the empty stream and this split is rejected.
					return TerminateAtNil(exp, cframe, env, globals);
				}
				// Extends EventName over the character just accepted, so its end always equals the
				// next cell to inspect.
				isgt.setEnd(exp);
			}
			// Reached only with exp at nil, so this returns the frame whose EventName covers the
			// full suffix.
			return TerminateAtNil(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts MatchMarker into a per-character guard: an underscore gives the empty stream,
		/// and any other character gives the frame back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (MatchMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only at the end of the character list, which rejects a suffix scan that stopped
		/// early at an underscore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminateAtNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tests the character by equalp against UnderscoreChar, the same atom SkipMarker uses as
		/// the separator, so both scans agree on what counts as one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(ControlEventAtoms.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The return-type slot must pass the KwVoid functor check, and FinishAtNil then requires
		/// it to have no operands. (KwVoid) matches; (KwVoid x) or a plain atom does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVoid)) != null)
			{
				return FinishAtNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an empty operand list and returns the frame unchanged; this slot adds no
		/// binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAtNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builder for rule 3, run on env with a matched frame adjoined. It defines
		/// TypeCompleteName as VBFormTypeName, then returns a KwSeq of two calls. The first is
		/// SpecialLogEwiEvents on LogmErrorBehaviorDifferent, TypeCompleteName, StringText of
		/// CompName, DeactivateEventName and TwoValue. The second is
		/// RubyeventcorrectionJustchangetodefaultwfcarguments on Exp. Each crossCons prepends one
		/// argument to the list built on its right.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutionBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TypeCompleteName, ControlEventAtoms.VBFormTypeName)).forceAllSolutions();
			// crossAppend with nil turns the bound CompName segment into a plain list before
			// StringText receives it. The innermost call gets five arguments and KwSeq gets two,
			// in the order written. Every apply passes null as its expression argument.
			return env.lookupVariable(MigrationSymbols.KwSeq).apply(env.lookupVariable(MigrationSymbols.SpecialLogEwiEvents).apply(env.lookupVariable(MigrationSymbols.LogmErrorBehaviorDifferent).crossCons(env.lookupVariable(MigrationSymbols.TypeCompleteName).crossCons(env.lookupVariable(MigrationSymbols.StringText).apply(env.lookupVariable(MigrationSymbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(ControlEventAtoms.DeactivateEventName.crossCons(ControlEventAtoms.TwoValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RubyeventcorrectionJustchangetodefaultwfcarguments).apply(env.lookupVariable(MigrationSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 2. args needs at least one element: the head is matched as a
		/// declaration, and label 20 then requires exactly one more argument. (decl flag) matches;
		/// (decl) and (decl a b) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEachPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame so that only this match's bindings reach the builder.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = 
					Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				// The head goes through the rule 2 copy of the declaration chain, labels 14 to 19.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = EvaluateHead(exp.car, gexporttsd0, env, globals);
				// exp.cdr, the arguments after the declaration, goes to label 20 with each
				// declaration frame, so MdiformQuery is bound last.
				return gf.flatmap(new GenericInternalFunction(this, 20, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 20. exp is the argument tail after the declaration; its single element may be any
		/// value and is bound as MdiformQuery. DefineCompiledProcedure treats any head other than
		/// Globals.FALSE as the long-condition case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MdiformQuery, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as EvaluateThenContinue, but feeding labels 18 and 19. Exp is bound after the
		/// name and the four trailing parts and before MdiformQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = CheckFunctorRest(exp, cframe, env, globals);
			return gexptr0.flatmap(new GenericInternalFunction(this, 19, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 19. Binds Exp to the whole declaration element so the rule 2 frame carries it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionPlain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Exp, exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the KwVbSubDecl functor and passes the operand list to
		/// BindFirstArgumentThenRest. Any other shape fails this rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbSubDecl)) != null)
			{
				return BindFirstArgumentThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 2 copy of BindFirstThenRest. It binds Modifiers, requires a bare (KwVoid) second
		/// operand, and sends the rest through label 18. Fewer than two operands give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				// Modifiers is bound without looking at its value, and the builder copies it into
				// the rebuilt declaration unchanged.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				// Checked against the frame holding Modifiers, so frames produced further on keep
				// that binding.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = CheckFunctorCdrAlternate(exp.car, cframe, env, globals);
				// The tail after the return-type slot travels as label 18 state and is paired with
				// each frame from the KwVoid check.
				return gf.flatmap(new GenericInternalFunction(this, 18, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 18. Only the first element, the name slot, is tested here. The tail goes whole to
		/// BindFourClauses through label 17.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = EvaluateStringHead(exp.car, cframe, env, globals);
				return gf.flatmap(new GenericInternalFunction(this, 17, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 17. Exactly four operands are bound in order to Args, Imps, Code and HandlesName.
		/// Rule 2's builder reads Imps, Code and HandlesName but builds its own parameter list, so
		/// the Args binding does not reach its output.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the name string and then, through label 16, binds MethodName to the original
		/// atom. Each underscore split shares that MethodName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = ConvertStringHead(exp, cframe, env, globals);
			return gexptr0.flatmap(new GenericInternalFunction(this, 16, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 16. MethodName holds the matched name, and DefineCompiledProcedure reuses it, so
		/// the rebuilt declaration keeps the original method name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MethodName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Non-string names fail the rule. Strings become a character list for the underscore scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertStringHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ExpandCharSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the prefix scan with iseg equal to the list head, so CompName begins at the first
		/// character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandCharSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same prefix scan as ExpandSegments, with resume label 15. The promise state keeps the
		/// cell at the underscore, and label 15 restarts from the cell after it with the frame
		/// saved before CompName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom gsgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding refers to gsgt itself, so setEnd below widens CompName in this frame
			// while the loop runs.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CompName, gsgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty result means the suffix after this underscore held no further
				// underscore.
				result = SkipMarkerThenExpand(exp, cframe, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Interleave returns this split first and produces later splits only when they
					// are demanded.
					return result.interleave(new GenericPromise(this, 15, new Object[]{exp, iseg, gexporttsd0, env, globals}));
				}
				exp = exp.cdr;
				// Keeps CompName ending just before the cell tested next.
				gsgt.setEnd(exp);
			}
			// exp is nil here, so this always returns the empty stream; a name without an
			// underscore fails.
			return SkipMarkerThenExpand(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes one leading underscore and matches the rest as EventName. Any other character,
		/// or nil, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarkerThenExpand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ControlEventAtoms.UnderscoreChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentsAlternate(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// EventName matcher for rule 2. It accepts the suffix only if it has no underscore,
		/// growing isgt by one character per step. A multi-frame guard result is handed to label
		/// 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventName, isgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The guard gets the frame from before EventName and returns it unchanged for any
				// non-underscore character.
				result = RequireMarkerAlternate(exp.car, gexporttsd0, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						gexporttsd0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// Label 14 restarts the suffix scan for each frame with the same iseg,
						// building a new EventName segment.
						return result.flatmap(new GenericInternalFunction(this, 14, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp still points at the underscore found, which is not nil, so this returns
					// the empty stream.
					return TerminateAtNilAlternate(exp, cframe, env, globals);
				}
				// Widens EventName over the character just accepted.
				isgt.setEnd(exp);
			}
			// Reached with exp at nil, so the frame with the full EventName is returned.
			return TerminateAtNilAlternate(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverse of MatchMarkerAlternate: passes every character except the underscore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireMarkerAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (MatchMarkerAlternate(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame only when the whole suffix was consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminateAtNilAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An equalp match against UnderscoreChar returns the frame; anything else gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(ControlEventAtoms.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The return-type slot must be (KwVoid) with no operands. Any other form, or an atom,
		/// fails rule 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorCdrAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVoid)) != null)
			{
				return FinishAtNilAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an empty operand list; the frame passes through without new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAtNilAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builder for rule 2. It defines ScResult and Condition in env, then returns a new
		/// KwVbSubDecl. The new declaration keeps the matched Modifiers, MethodName, Imps and
		/// HandlesName, and uses a fresh (KwVoid) return type and a fixed two-parameter list. Its
		/// body runs an assignment and then the matched Code, only when Condition holds. Each
		/// define is forced with forceAllSolutions before the name is looked up again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCompiledProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Local alias for the list terminator that ends every crossCons chain below.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nil = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			
			// Runs ScFieldRef through MUtils.the_sexecuting over the Helpers binding, giving a
			// function that is then applied to a two-item list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeFormReader = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ScFieldRef, env.lookupVariable(MigrationSymbols.Helpers));
			// The argument list (ActivateHelperName ActiveFormFieldName) is built on first use and
			// stored in a ControlEventAtoms static, so later calls reuse the same compound. The
			// other ?? assignments below follow the same pattern.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound activeFormCall = ControlEventAtoms.ActiveFormCompound ?? (ControlEventAtoms.ActiveFormCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.ActivateHelperName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.ActiveFormFieldName, nil)));
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.ScResult, activeFormReader.apply(activeFormCall, null, globals))).forceAllSolutions();
			
			// condition takes one of two shapes, chosen by the MdiformQuery binding taken from the
			// rule's second argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// The head is compared with Globals.FALSE by reference; any other value, TRUE or not,
			// selects the long form.
			if (env.lookupVariable(MigrationSymbols.MdiformQuery).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// First conjunct, ScResult is not Nothing: KwNot wrapped around KwVbIs applied to
				// ScResult and a KwNothing() form.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultIsSomething = env.lookupVariable(MigrationSymbols.KwNot).apply(env.lookupVariable(MigrationSymbols.KwVbIs).apply(env.lookupVariable(MigrationSymbols.ScResult).crossCons(env.lookupVariable(MigrationSymbols.KwNothing).apply(nil, null, globals).crossCons(nil)), null, globals).crossCons(nil), null, globals);
				// Second conjunct, ScResult is not the sender. It goes through CompareWithSender
				// so the comparison operator follows GenerateCsharp.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultIsNotSender = env.lookupVariable(MigrationSymbols.KwNot).apply(CompareWithSender(env.lookupVariable(MigrationSymbols.ScResult), env, globals).crossCons(nil), null, globals);
				
				// The IsNothingMethodName list is cached in a ControlEventAtoms static and wrapped
				// with KwId below to form a callable name.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound isNothingName = ControlEventAtoms.IsNothingCompound ?? (ControlEventAtoms.IsNothingCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.IsNothingMethodName, nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isNothingId = env.lookupVariable(MigrationSymbols.KwId).apply(isNothingName, null, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound convertName = ControlEventAtoms.ConvertToStringCompound ?? (ControlEventAtoms.ConvertToStringCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.ConvertToStringMethodName, nil));
				// Calls ConvertToStringMethodName with ScResult as its only argument.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable convertedResult = env.lookupVariable(MigrationSymbols.KwCall).apply(env.lookupVariable(MigrationSymbols.KwId).apply(convertName, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ScResult).crossCons(nil)), null, globals);
				// First alternative: IsNothingMethodName called on the converted ScResult.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultIsNothing = env.lookupVariable(MigrationSymbols.KwCall).apply(isNothingId.crossCons(convertedResult.crossCons(nil)), null, globals);
				
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound isMdiChildName = ControlEventAtoms.IsMdiChildCompound ?? (ControlEventAtoms.IsMdiChildCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.IsMdiChildName, nil));
				// Second alternative: ScResult's IsMdiChildName member reached with KwDot, then
				// negated.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable notMdiChild = env.lookupVariable(MigrationSymbols.KwNot).apply(env.lookupVariable(MigrationSymbols.KwDot).apply(env.lookupVariable(MigrationSymbols.ScResult).crossCons(env.lookupVariable(MigrationSymbols.KwId).apply(isMdiChildName, null, globals).crossCons(nil)), null, globals).crossCons(nil), null, globals);
				
				// Member access on ScResult by the ParentParentPath list, compared against the
				// sender on the next line.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable parentParent = env.lookupVariable(MigrationSymbols.KwDot).apply(env.lookupVariable(MigrationSymbols.ScResult).crossCons(env.lookupVariable(MigrationSymbols.KwId).apply(ParentParentList(), null, globals).crossCons(nil)), null, globals);
				// Third alternative: that member is not the sender.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable parentIsNotSender = env.lookupVariable(MigrationSymbols.KwNot).apply(CompareWithSender(parentParent, env, globals).crossCons(nil), null, globals);
				
				// The three alternatives are joined with KwOr and wrapped in KwParen so they form
				// one operand of KwAndAlso.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = env.lookupVariable(MigrationSymbols.KwParen).apply(env.lookupVariable(MigrationSymbols.KwOr).apply(resultIsNothing.crossCons(notMdiChild.crossCons(parentIsNotSender.crossCons(nil))), null, globals).crossCons(nil), null, globals);
				// Result: ScResult is not Nothing AndAlso ScResult is not the sender AndAlso
				// (alternative 1 Or alternative 2 Or alternative 3).
				condition = env.lookupVariable(MigrationSymbols.KwAndAlso).apply(resultIsSomething.crossCons(resultIsNotSender.crossCons(alternatives.crossCons(nil))), null, globals);
			}
			else
			{
				// Short form, used when MdiformQuery is FALSE: only the not-the-sender test.
				condition = env.lookupVariable(MigrationSymbols.KwNot).apply(CompareWithSender(env.lookupVariable(MigrationSymbols.ScResult), env, globals).crossCons(nil), null, globals);
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.Condition, condition)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TypeCompleteName, ControlEventAtoms.VBFormTypeName)).forceAllSolutions();
			
			// Return type is a fresh KwVoid() form; the matchers already required the original
			// slot to be (KwVoid).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnType = env.lookupVariable(MigrationSymbols.KwVoid).apply(nil, null, globals);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound senderType = ControlEventAtoms.ItemCheckCompound ?? (ControlEventAtoms.ItemCheckCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.ObjectTypeName, nil));
			// Sender parameter: KwVbArg with Globals.FALSE first, a KwConstructor of
			// ObjectTypeName, and the name EventSenderName. The event-args parameter below has the
			// same layout with EventArgsTypeName and EventArgsName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderParameter = env.lookupVariable(MigrationSymbols.KwVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(senderType, null, globals).crossCons(ControlEventAtoms.EventSenderName.crossCons(nil))), null, globals);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eventArgsType = ControlEventAtoms.EventArgsCompound ?? (ControlEventAtoms.EventArgsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.EventArgsTypeName, nil));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventArgsParameter = env.lookupVariable(MigrationSymbols.KwVbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(eventArgsType, null, globals).crossCons(ControlEventAtoms.EventArgsName.crossCons(nil))), null, globals);
			// Segment groups the two parameters into the parameter slot, taking the place of the
			// matched Args.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(MigrationSymbols.Segment).apply(senderParameter.crossCons(eventArgsParameter.crossCons(nil)), null, globals);
			
			// The sender identifier is built from the same cached list that CompareWithSender
			// uses.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderId = env.lookupVariable(MigrationSymbols.KwId).apply(SenderList(), null, globals);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound formType = ControlEventAtoms.FormCompound ?? (ControlEventAtoms.FormCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.FormTypeName, nil));
			// Casts the sender identifier to a KwConstructor of FormTypeName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable castToForm = env.lookupVariable(MigrationSymbols.KwCast).apply(senderId.crossCons(env.lookupVariable(MigrationSymbols.KwConstructor).apply(formType, null, globals).crossCons(nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignResult = env.lookupVariable(MigrationSymbols.KwAssign).apply(env.lookupVariable(MigrationSymbols.ScResult).crossCons(castToForm.crossCons(nil)), null, globals);
			// Inside the if, ScResult is first assigned the cast sender, and then the matched Code
			// runs, in that order.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardedCode = env.lookupVariable(MigrationSymbols.KwSeq).apply(assignResult.crossCons(env.lookupVariable(MigrationSymbols.Code).crossCons(nil)), null, globals);
			// The body is a KwSeq holding one KwIf on the Condition binding defined above.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = env.lookupVariable(MigrationSymbols.KwSeq).apply(env.lookupVariable(MigrationSymbols.KwIf).apply(env.lookupVariable(MigrationSymbols.Condition).crossCons(guardedCode.crossCons(nil)), null, globals).crossCons(nil), null, globals);
			
			// Output operands in order: Modifiers, KwVoid(), MethodName, parameters, Imps, body,
			// HandlesName. This is the same seven-operand layout the matchers accept.
			return env.lookupVariable(MigrationSymbols.KwVbSubDecl).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(returnType.crossCons(env.lookupVariable(MigrationSymbols.MethodName).crossCons(parameters.crossCons(env.lookupVariable(MigrationSymbols.Imps).crossCons(body.crossCons(env.lookupVariable(MigrationSymbols.HandlesName).crossCons(nil))))))), null, globals);
		}
		
		/// <summary>
		/// Builds and caches the one-element list (EventSenderName), which KwId turns into the
		/// sender identifier. The cache field is ControlEventAtoms.RadioButtonCompound.
		/// </summary>
		private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SenderList()
		{
			return ControlEventAtoms.RadioButtonCompound ?? (ControlEventAtoms.RadioButtonCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.EventSenderName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		}
		
		/// <summary>
		/// Builds and caches (ParentParentPath) for the member access in the third alternative of
		/// the long condition.
		/// </summary>
		private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParentParentList()
		{
			return ControlEventAtoms.ParentParentCompound ?? (ControlEventAtoms.ParentParentCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlEventAtoms.ParentParentPath, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		}
		
		/// <summary>
		/// Compares left with the sender identifier. If GenerateCsharp is bound to anything other
		/// than Globals.FALSE, it uses KwEquals; otherwise it uses KwVbIs. Every sender comparison
		/// in DefineCompiledProcedure goes through here, so they all use the same operator.
		/// </summary>
		private Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareWithSender(Zenletia.Kablok.Runtime.evaluator.streams.Flowable left, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable comparison = env.lookupVariable(MigrationSymbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
				? env.lookupVariable(MigrationSymbols.KwEquals)
				: env.lookupVariable(MigrationSymbols.KwVbIs);
			// Argument list is (left, Id(EventSenderName)), with left first.
			return comparison.apply(left.crossCons(env.lookupVariable(MigrationSymbols.KwId).apply(SenderList(), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 1. args must hold exactly one element, which is matched from an
		/// empty frame through the third copy of the chain, labels 7 to 12.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleDatum(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = 
					Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				// The element goes to the rule 1 chain; BuildFalseProcedure reads only its Exp
				// binding.
				return EvaluateFirstThenRest(exp.car, gexporttsd0, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the declaration, then label 12 binds Exp for each frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = CheckFunctorRestAlternate(exp, cframe, env, globals);
			return gexptr0.flatmap(new GenericInternalFunction(this, 12, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 12. Exp is the whole declaration and the only binding BuildFalseProcedure reads.
		/// The other bindings in this chain only decide whether the rule matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Exp, exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the KwVbSubDecl functor and hands the operands to BindArgsAlternate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorRestAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbSubDecl)) != null)
			{
				return BindArgsAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Modifiers, requires a bare (KwVoid) second operand, and passes the rest to label
		/// 11. Fewer than two operands fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				// Checked against the frame that already holds Modifiers.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = CheckFunctorAlternate(exp.car, cframe, env, globals);
				return gf.flatmap(new GenericInternalFunction(this, 11, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 11. The name slot goes through the underscore split, and the tail goes to label 10
		/// to check its length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEachElementAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = EvaluateStringAlternate(exp.car, cframe, env, globals);
				return gf.flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 10. Exactly four trailing operands are required. In rule 1 their bindings are not
		/// read by the builder, so this step only enforces the count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourPartsAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the name, then label 9 binds MethodName for every split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = ConvertStringAlternate(exp, cframe, env, globals);
			return gexptr0.flatmap(new GenericInternalFunction(this, 9, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 9. Binds MethodName to the original string atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MethodName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Only a StringAtom name matches; its characters drive the underscore scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertStringAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ExpandStringAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Segment start equals the list head, so CompName begins at the first character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSegmentsAlternate(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix scan for rule 1 with resume label 8. The first split whose suffix has no
		/// underscore is returned, and later underscores are tried only if more frames are
		/// demanded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom gsgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Binding the gsgt object lets setEnd widen CompName as the loop advances.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CompName, gsgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				result = SkipMarkerAlternate(exp, cframe, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise stores the underscore cell; label 8 resumes from the next cell
					// with the frame saved before CompName.
					return result.interleave(new GenericPromise(this, 8, new Object[]{exp, iseg, gexporttsd0, env, globals}));
				}
				exp = exp.cdr;
				gsgt.setEnd(exp);
			}
			// exp is nil here, so this is the empty stream.
			return SkipMarkerAlternate(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the current cell to be the underscore, drops it, and matches the rest as
		/// EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarkerAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ControlEventAtoms.UnderscoreChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentsList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// EventName matcher for rule 1. It rejects any suffix containing an underscore and widens
		/// isgt per accepted character. A multi-frame guard result goes to label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventName, isgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				result = RequireMarkerSecond(exp.car, gexporttsd0, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						gexporttsd0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// Label 7 restarts the suffix scan from the next cell for each frame.
						return result.flatmap(new GenericInternalFunction(this, 7, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// Stopped at an underscore rather than nil, so this gives the empty stream.
					return TerminateAtNilSecond(exp, cframe, env, globals);
				}
				isgt.setEnd(exp);
			}
			// The full suffix was consumed, so the frame with EventName is returned.
			return TerminateAtNilSecond(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Passes non-underscore characters by returning the frame, and rejects the underscore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireMarkerSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (MatchMarkerSecond(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame only at the end of the character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminateAtNilSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Compares the character with UnderscoreChar using equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(ControlEventAtoms.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The return-type slot must be (KwVoid) with no operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVoid)) != null)
			{
				return FinishAtNilSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only an empty operand list passes; the frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAtNilSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builder for rule 1. Applies RubyeventformMdiformactivateCorrection to (Exp,
		/// Globals.FALSE), the same declaration-then-flag shape that EvaluateEachPair accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFalseProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.RubyeventformMdiformactivateCorrection).apply(env.lookupVariable(MigrationSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry matcher for rule 0. Exactly one argument, matched from an empty frame through the
		/// fourth copy of the chain, labels 0 to 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = 
					Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				// Only the Exp binding from this chain is read later, by BuildTrueProcedure.
				return EvaluateAndFlatmap(exp.car, gexporttsd0, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the declaration, then label 5 binds Exp for each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = EvaluateFunctorThen(exp, cframe, env, globals);
			return gexptr0.flatmap(new GenericInternalFunction(this, 5, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 5. Binds Exp to the whole declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Exp, exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the KwVbSubDecl functor and hands the operand list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorThen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVbSubDecl)) != null)
			{
				return BindArgumentsThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Modifiers, requires a bare (KwVoid) second operand, and sends the rest to label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			gequ1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!gequ1)
			{
				// Checked against the frame holding Modifiers.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = CheckFunctorOperand(exp.car, cframe, env, globals);
				return gf.flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 4. Only the name slot is tested here; the tail goes whole to label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEachArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable gf = EvaluateOperandThen(exp.car, cframe, env, globals);
				return gf.flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 3. Exactly four trailing operands are required and bound. Rule 0's builder reads
		/// only Exp, so these bindings just enforce the seven-operand layout.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourClausesAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the name, then label 2 binds MethodName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandThen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable gexptr0 = null;
			gexptr0 = ConvertStringOperand(exp, cframe, env, globals);
			return gexptr0.flatmap(new GenericInternalFunction(this, 2, new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Label 2. MethodName is the original string atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDatumAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MethodName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Non-string names fail rule 0; strings become a character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertStringOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ExpandCharOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the prefix scan with iseg equal to the list head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSegmentsOperand(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix scan for rule 0 with resume label 1. It stops at the first underscore whose
		/// suffix is underscore-free, and leaves the rest to a promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom gsgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// CompName refers to gsgt, so setEnd widens it in this frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CompName, gsgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				result = SkipMarkerOperand(exp, cframe, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 1 resumes one cell past the stored underscore with the frame from
					// before CompName.
					return result.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, gexporttsd0, env, globals}));
				}
				exp = exp.cdr;
				gsgt.setEnd(exp);
			}
			// exp is nil here, so the result is always empty.
			return SkipMarkerOperand(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs an underscore at the current cell; it is skipped and the rest matched as
		/// EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarkerOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ControlEventAtoms.UnderscoreChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentsOperand(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// EventName matcher for rule 0. It accepts the rest of the characters only if none is an
		/// underscore. A multi-frame guard result goes to label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame gexporttsd0 = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isgt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventName, isgt));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				result = RequireMarkerOperand(exp.car, gexporttsd0, env, globals);
				if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						gexporttsd0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// Label 0 reruns the scan for each frame from the cell after the accepted
						// character.
						return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is at an underscore, not nil, so this split is rejected.
					return TerminateOperand(exp, cframe, env, globals);
				}
				isgt.setEnd(exp);
			}
			// Whole suffix consumed, so the frame is returned.
			return TerminateOperand(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Inverts MatchMarkerOperand: the underscore gives empty, and any other character returns
		/// the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireMarkerOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (MatchMarkerOperand(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Frame only at the end of the character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TerminateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// equalp test against UnderscoreChar, shared by every scan in this class.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(ControlEventAtoms.UnderscoreChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Return-type slot must be (KwVoid) with no operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.KwVoid)) != null)
			{
				return FinishOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an empty operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builder for rule 0. Applies RubyeventformMdiformactivateCorrection to (Exp,
		/// Globals.TRUE), differing from rule 1 only in the flag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTrueProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.RubyeventformMdiformactivateCorrection).apply(env.lookupVariable(MigrationSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher: every GenericInternalFunction or GenericPromise created with
		/// this closure arrives here with its label and state array. Case numbers must stay in step
		/// with the numbers used where those objects are created. For flatmap labels, arg is the
		/// frame from the previous step. For promise labels 23, 15, 8 and 1, arg is not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				
				case 28:
					// Labels 28, 21, 13 and 6 finish a rule for one frame on the Callxoperator
					// path. The head of arg is adjoined to the closure's env and stored in the
					// shared static InternalFunction.addjoinresult, and that environment is passed
					// to the builder. State holds only globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead());
					result = DefineSolutionBinding(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 27:
					// Labels 27, 19, 12 and 5 bind Exp; state[0] is the declaration element.
					result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 26:
					// state[0] is the operand tail after the return-type slot, and arg carries the
					// frame holding Modifiers.
					result = EvaluateEachElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 25:
					// state[0] is the tail after the name slot, which must hold four items.
					result = BindFourParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 24:
					// state[0] is the name as a string atom, and arg has CompName and EventName
					// bound.
					result = BindSymbolPlain((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 23:
					// Resumes the prefix scan one cell past the underscore in state[0], starting
					// from the frame saved before CompName.
					result = ExpandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 22:
					// Reruns the EventName scan for one frame of a multi-frame guard result.
					// state[0] is the cell after the accepted character, and state[1] is the
					// segment start.
					result = BindSegmentsOfList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 21:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead());
					// Adjoins the frame, then builds the rebuilt rule 2 declaration.
					result = DefineCompiledProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 20:
					// state[0] is the argument tail after the declaration; exactly one item must
					// remain.
					result = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 19:
					result = BindExpressionPlain((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 18:
					// Rule 2 counterpart of label 26: state[0] is the tail after (KwVoid).
					result = EvaluateList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 17:
					result = BindFourClauses((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 16:
					result = BindDatum((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 15:
					// Rule 2 counterpart of label 23: resumes the prefix scan one cell later.
					result = ExpandCharSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 14:
					// Rule 2 counterpart of label 22: restarts the EventName scan from arg's
					// frame.
					result = BindSegmentsAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 13:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead());
					// Adjoins the frame and forwards the rule 1 call with the FALSE flag.
					result = BuildFalseProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 12:
					result = BindExpressionAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 11:
					// Rule 1 counterpart of label 26.
					result = EvaluateEachElementAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 10:
					result = BindFourPartsAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 9:
					result = BindSymbolAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 8:
					// Rule 1 prefix-scan resumption one cell past the stored underscore.
					result = ExpandSegmentsAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 7:
					result = BindSegmentsList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 6:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead());
					// Adjoins the frame and forwards the rule 0 call with the TRUE flag.
					result = BuildTrueProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 5:
					result = BindCurrentExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 4:
					result = EvaluateEachArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 3:
					result = BindFourClausesAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 2:
					result = BindDatumAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 1:
					// Rule 0 prefix-scan resumption one cell past the stored underscore.
					result = ExpandSegmentsOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 0:
					// Rule 0 EventName rescan for one frame; state[2] and state[3] are env and
					// globals.
					result = BindSegmentsOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Selects the rule apply runs (3, 2, 1 or 0). It is set by the constructor and copied by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored. env goes to the ClosureAtom base and is the
		/// environment that matched frames are adjoined to.
		/// </summary>
		public EvaluationClosure(int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher chosen by closureid on args. If exp is not Callxoperator, only the
		/// first frame is used and the builder's result is returned directly. If exp is
		/// Callxoperator, the builder is mapped over every frame. With no match, Callxoperator gets
		/// the empty stream, a SymbolAtom exp is returned unchanged, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Holds the matcher's frame stream; it is compared by reference with
			// KStream.theEmptyStream to detect a failed match.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inforparsingresult = null;
			
			switch (this.closureid)
			{
				
				case 3:
					inforparsingresult = this.EvaluateSingleForm(args, this.env, globals);
					if (inforparsingresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// getHead takes one frame, so other underscore splits of the name are
						// never built on this path.
						if (exp != MigrationSymbols.Callxoperator)
						{
							return this.DefineSolutionBinding(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inforparsingresult.getHead()), globals);
						}
						// Label 28 runs DefineSolutionBinding once per frame; the state array
						// carries only globals because env comes from the closure.
						return inforparsingresult.flatmap(new GenericInternalFunction(this, 28, new Object[]{globals}));
					}
					// An empty match falls through to the no-match handling shared by all rules.
					break;
				

				case 2:
					inforparsingresult = this.EvaluateEachPair(args, this.env, globals);
					if (inforparsingresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != MigrationSymbols.Callxoperator)
						{
							return this.DefineCompiledProcedure(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inforparsingresult.getHead()), globals);
						}
						// Label 21 builds one rewritten declaration per frame.
						return inforparsingresult.flatmap(new GenericInternalFunction(this, 21, new Object[]{globals}));
					}
					break;
				

				case 1:
					inforparsingresult = this.EvaluateSingleDatum(args, this.env, globals);
					if (inforparsingresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != MigrationSymbols.Callxoperator)
						{
							return this.BuildFalseProcedure(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inforparsingresult.getHead()), globals);
						}
						// Label 13 runs BuildFalseProcedure once per frame.
						return inforparsingresult.flatmap(new GenericInternalFunction(this, 13, new Object[]{globals}));
					}
					break;
				

				case 0:
					inforparsingresult = this.EvaluateFirstOperand(args, this.env, globals);
					if (inforparsingresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != MigrationSymbols.Callxoperator)
						{
							return this.BuildTrueProcedure(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inforparsingresult.getHead()), globals);
						}
						// Label 6 runs BuildTrueProcedure once per frame.
						return inforparsingresult.flatmap(new GenericInternalFunction(this, 6, new Object[]{globals}));
					}
					break;
				
			}
			// Reached when the selected matcher produced no frame.
			if (inforparsingresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.Callxoperator)
				{
					// When the caller asked for all solutions, no match simply yields no
					// solutions.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol passed as exp becomes the result unchanged.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any other exp without a match ends evaluation with an exception carrying
						// exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}

			}
			return result;
		}
		
		/// <summary>
		/// Binds the same rule to a different environment. null is passed for globals, which the
		/// constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EvaluationClosure(this.closureid, env, null);
		}
		
	}
}
