/*
 * Implements a rule-style closure for the Kablok runtime whose closureid picks one of five
 * behaviours in apply. Each behaviour parses its argument list into a binding frame and returns
 * the empty stream when the shape does not match; otherwise it evaluates a body in the closure
 * environment extended by that frame. Id 0 binds six values and picks a scale conversion for an
 * expression. While doing so it defines OriginalExpScale and three ConvPredicate closures with ids
 * 1 to 3, which Converts then calls to test a source/target scale pair. Continuations handed to
 * flatmap re-enter through call, keyed by a label, with env and globals carried in a state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;
    
    
    /// <summary>
    /// Beyond the base class, closureid is the only field; getcopy rebuilds an instance from it and
    /// a new environment.
    /// </summary>
    [System.Serializable()]
	public class RuleClosure2 : ClosureAtom {
		
		/// <summary>
		/// Accepts exactly six elements and requires the second to be equalp to the zero integer
		/// atom; that element is checked but not bound. The first and last four are bound as
		/// ExpOrig, OriginalScaleMode, TargetScaleMode, AlternateTargetScaleMode and Axis. Any
		/// other length or a different second element yields the empty stream, which apply treats
		/// as no match.
		/// </summary>
		public Flowable ParseRuleFrame(Compound exp, Environment env, Globals globals){
			
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 6))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ExpOrig, (Flowable)exp.car));
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)VbUpgradeAtoms.ZeroIntegerAtom))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.OriginalScaleMode, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.TargetScaleMode, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.AlternateTargetScaleMode, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Axis, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result of closure 4 once its arguments match: the zero integer atom itself, whatever the
		/// bound frame holds.
		/// </summary>
		public Flowable GetSentinelSymbol(Environment env, Globals globals){
			return VbUpgradeAtoms.ZeroIntegerAtom;
		}

		/// <summary>
		/// Same six-element shape as ParseRuleFrame but binds every position, with the second as
		/// ExpRes; the length test up front guarantees that each car taken below exists. Example: a
		/// five-element list returns the empty stream before any binding is made.
		/// </summary>
		public Flowable ParseFrameSpec(Compound exp, Environment env, Globals globals){
			
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 6))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ExpOrig, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.ExpRes, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.OriginalScaleMode, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.TargetScaleMode, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.AlternateTargetScaleMode, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Axis, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 0. OriginalExpScale becomes AlternateTargetScaleMode unless
		/// NullPredicate holds for it, in which case it becomes OriginalScaleMode. ConvPredicate is
		/// then defined three times, with closures 1 to 3 built on this environment. These
		/// definitions must come first because Converts and those closures read OriginalExpScale
		/// and TargetScaleMode from here. The method then either strips the conversion or tries the
		/// pairs below in order, falling back to ExpRes.
		/// </summary>
		public Flowable ExecuteDefinition(Environment env, Globals globals){
			
			((Sexp)env.defineVariable(SymbolNames.OriginalExpScale, IsFalse(env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.AlternateTargetScaleMode).crossCons(Compound.nil), null, globals)) ? env.lookupVariable(SymbolNames.AlternateTargetScaleMode) : env.lookupVariable(SymbolNames.OriginalScaleMode))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.ConvPredicate, new RuleClosure2(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.ConvPredicate, new RuleClosure2(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.ConvPredicate, new RuleClosure2(3, env, globals))).forceAllSolutions();
			
			// removeConversion ends as TRUE only when OriginalScaleMode equals
			// AlternateTargetScaleMode, the axis derived from ExpRes is AxisUnknown or equals
			// Axis, and OriginalScaleMode is neither CoordUser nor CoordUnknown; every other path
			// leaves it FALSE.
			Flowable removeConversion;
			if (!IsFalse(env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.OriginalScaleMode).crossCons(env.lookupVariable(SymbolNames.AlternateTargetScaleMode).crossCons(Compound.nil)), null, globals)))
			{
				// Label 6 continues with EvaluateOnFalse. When the derived axis is not
				// AxisUnknown, it falls back to comparing Axis with that same axis, so the test
				// acts as an either-or.
				Flowable axisCheck = env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.GetDistancePropAxis).apply(env.lookupVariable(SymbolNames.ExpRes).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.AxisUnknown).crossCons(Compound.nil)), null, globals);
				if (!IsFalse(axisCheck.flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }))))
				{
					// Label 4 runs EvaluateOnTrue, which on FALSE also tries CoordUnknown. The
					// flatmap result is therefore non-false when the scale is user or unknown, and
					// removeConversion is TRUE exactly when it is false. Example:
					// OriginalScaleMode equal to CoordTwip gives FALSE, then FALSE again, so
					// removeConversion becomes TRUE.
					Flowable userCheck = env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.OriginalScaleMode).crossCons(env.lookupVariable(SymbolNames.CoordUser).crossCons(Compound.nil)), null, globals);
					removeConversion = IsFalse(userCheck.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }))) ? Globals.TRUE : Globals.FALSE;
				}
				else
				{
					removeConversion = Globals.FALSE;
				}
			}
			else
			{
				removeConversion = Globals.FALSE;
			}
			
			// A removable conversion returns RemoveGetConv applied to ExpRes and skips every
			// conversion check below.
			if (!IsFalse(removeConversion))
			{
				return env.lookupVariable(SymbolNames.RemoveGetConv).apply(env.lookupVariable(SymbolNames.ExpRes).crossCons(Compound.nil), null, globals);
			}
			// Each Converts test asks ConvPredicate, as defined above, whether OriginalExpScale
			// and TargetScaleMode fit the given source and target. The first match returns, so the
			// order of these checks decides which conversion applies when several could match.
			if (Converts(env.lookupVariable(SymbolNames.CoordUser), env.lookupVariable(SymbolNames.CoordPixel), env, globals))
			{
				return ApplyConversion((Sexp)VbUpgradeAtoms.ToPixelsUserAtom, Compound.nil, env, globals);
			}
			if (Converts(env.lookupVariable(SymbolNames.CoordPixel), env.lookupVariable(SymbolNames.CoordUser), env, globals))
			{
				return ApplyConversion((Sexp)VbUpgradeAtoms.FromPixelsUserAtom, Compound.nil, env, globals);
			}
			// For an unknown scale going to pixels, the choice depends on
			// AlternateTargetScaleMode. Outside the unit scale modes it uses TwipsToPixels with no
			// extra argument; inside them it uses ToPixels with that mode appended.
			if (Converts(env.lookupVariable(SymbolNames.CoordUnknown), env.lookupVariable(SymbolNames.CoordPixel), env, globals))
			{
				if (IsFalse(env.lookupVariable(SymbolNames.SegmentIncludesPredicate).apply(env.lookupVariable(SymbolNames.AlternateTargetScaleMode).crossCons(UnitScaleModes(env, globals).crossCons(Compound.nil)), null, globals)))
				{
					return ApplyConversion((Sexp)VbUpgradeAtoms.TwipsToPixelsAtom, Compound.nil, env, globals);
				}
				return ApplyConversion((Sexp)VbUpgradeAtoms.ToPixelsAtom, env.lookupVariable(SymbolNames.AlternateTargetScaleMode).crossCons(Compound.nil), env, globals);
			}
			if (Converts(env.lookupVariable(SymbolNames.CoordPixel), env.lookupVariable(SymbolNames.CoordTwip), env, globals))
			{
				return ApplyConversion((Sexp)VbUpgradeAtoms.PixelsToTwipsAtom, Compound.nil, env, globals);
			}
			if (Converts(env.lookupVariable(SymbolNames.CoordTwip), env.lookupVariable(SymbolNames.CoordPixel), env, globals))
			{
				return ApplyConversion((Sexp)VbUpgradeAtoms.TwipsToPixelsAtom, Compound.nil, env, globals);
			}
			// Here one side is the segment from UnitScaleModes, which closures 2 and 3 treat as a
			// set to test membership in. Converting to pixels passes AlternateTargetScaleMode,
			// while the reverse check below passes TargetScaleMode.
			if (Converts(UnitScaleModes(env, globals), env.lookupVariable(SymbolNames.CoordPixel), env, globals))
			{
				return ApplyConversion((Sexp)VbUpgradeAtoms.ToPixelsAtom, env.lookupVariable(SymbolNames.AlternateTargetScaleMode).crossCons(Compound.nil), env, globals);
			}
			if (Converts(env.lookupVariable(SymbolNames.CoordPixel), UnitScaleModes(env, globals), env, globals))
			{
				return ApplyConversion((Sexp)VbUpgradeAtoms.FromPixelsAtom, env.lookupVariable(SymbolNames.TargetScaleMode).crossCons(Compound.nil), env, globals);
			}
			if (Converts(env.lookupVariable(SymbolNames.CoordPixel), env.lookupVariable(SymbolNames.CoordUnknown), env, globals))
			{
				return ApplyConversion((Sexp)VbUpgradeAtoms.PixelsToTwipsAtom, Compound.nil, env, globals);
			}
			// No conversion pair matched, so the result expression is returned as bound.
			return env.lookupVariable(SymbolNames.ExpRes);
		}

		/// <summary>
		/// Truthiness follows the head of the flowable. Only a head that is the very Globals.FALSE
		/// object counts as false; any other value counts as true.
		/// </summary>
		private static bool IsFalse(Flowable value){
			return ReferenceEquals(value.getHead(), Globals.FALSE);
		}

		/// <summary>
		/// Calls ConvPredicate with the two-element list (source target) and reports whether the
		/// answer is not false.
		/// </summary>
		private static bool Converts(Flowable source, Flowable target, Environment env, Globals globals){
			return !IsFalse(env.lookupVariable(SymbolNames.ConvPredicate).apply(source.crossCons(target.crossCons(Compound.nil)), null, globals));
		}

		/// <summary>
		/// Applies Segment to six coordinate modes (user, point, character, inch, millimeter,
		/// centimeter). The result serves both as a membership set and as a Converts argument.
		/// </summary>
		private static Flowable UnitScaleModes(Environment env, Globals globals){
			return env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.CoordUser).crossCons(env.lookupVariable(SymbolNames.CoordPoint).crossCons(env.lookupVariable(SymbolNames.CoordCharacter).crossCons(env.lookupVariable(SymbolNames.CoordInch).crossCons(env.lookupVariable(SymbolNames.CoordMillimeter).crossCons(env.lookupVariable(SymbolNames.CoordCentimeter).crossCons(Compound.nil)))))), null, globals);
		}

		/// <summary>
		/// Calls ApplyConvFun with (conversion ExpOrig ExpRes Axis) followed by tail. Tail is
		/// either nil or a one-element list holding a scale mode, so the call receives four or five
		/// arguments.
		/// </summary>
		private static Flowable ApplyConversion(Sexp conversion, Flowable tail, Environment env, Globals globals){
			return env.lookupVariable(SymbolNames.ApplyConvFun).apply(conversion.crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons(env.lookupVariable(SymbolNames.ExpRes).crossCons(env.lookupVariable(SymbolNames.Axis).crossCons(tail)))), null, globals);
		}

		/// <summary>
		/// Continuation for label 6. A symbolic argument cannot be resolved and raises an error. A
		/// FALSE argument triggers a second test comparing Axis with the axis derived from ExpRes,
		/// whose results go through label 5; any other value passes through unchanged.
		/// </summary>
		public Flowable EvaluateOnFalse(Sexp arg, Environment env, Globals globals){
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (ReferenceEquals(arg, Globals.FALSE))
			{
				Flowable axisMatches = env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.Axis).crossCons(env.lookupVariable(SymbolNames.GetDistancePropAxis).apply(env.lookupVariable(SymbolNames.ExpRes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				return axisMatches.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Label 5 ends that chain: it raises an error on a symbolic value, returns Globals.FALSE
		/// for FALSE and returns anything else unchanged.
		/// </summary>
		public Flowable ReduceOnFalse(Sexp arg, Environment env, Globals globals){
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Label 4: on FALSE it retries by comparing OriginalScaleMode with CoordUnknown and passes
		/// those results to label 3. Non-false values pass through, so the caller sees true when
		/// either comparison holds.
		/// </summary>
		public Flowable EvaluateOnTrue(Sexp arg, Environment env, Globals globals){
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (ReferenceEquals(arg, Globals.FALSE))
			{
				Flowable unknownScale = env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.OriginalScaleMode).crossCons(env.lookupVariable(SymbolNames.CoordUnknown).crossCons(Compound.nil)), null, globals);
				return unknownScale.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Label 3 mirrors ReduceOnFalse: a symbolic value raises an error, and any other value is
		/// returned as it is.
		/// </summary>
		public Flowable ReduceOnTrue(Sexp arg, Environment env, Globals globals){
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Argument parser of closure 3. It binds the first element as Original, then requires
		/// exactly one more element, which must be a segment atom. Example: (x seg) binds both,
		/// while (x) or (x seg y) yields the empty stream.
		/// </summary>
		public Flowable ParseSingleFrame(Compound exp, Environment env, Globals globals){
			
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Original, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ProcessSegment(exp.car, cframe, env, globals);
			}
		}

		/// <summary>
		/// Only a SegmentAtom passes; any other element means no match.
		/// </summary>
		public Flowable ProcessSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			
			if ((exp is SegmentAtom))
			{
				return ProcessSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals){
			
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds SVar to a fresh segment atom built from the whole segment value with an empty
		/// tail; the frame holding that binding is what gets returned.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			
			return cframe = cframe.addBinding(new Binding(SymbolNames.SVar, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Body of closure 3. It returns false unless OriginalExpScale equals Original; otherwise
		/// the answer is whether TargetScaleMode lies in the segment rebuilt from SVar.
		/// </summary>
		public Flowable ApplyConsequent(Environment env, Globals globals){
			
			if (IsFalse(env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.OriginalExpScale).crossCons(env.lookupVariable(SymbolNames.Original).crossCons(Compound.nil)), null, globals)))
			{
				return Globals.FALSE;
			}
			else
			{
				return env.lookupVariable(SymbolNames.SegmentIncludesPredicate).apply(env.lookupVariable(SymbolNames.TargetScaleMode).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.SVar).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Argument parser of closure 2, the reverse of closure 3. The first element must be a
		/// segment atom, bound to SVar. Each frame this yields goes, through label 0, to
		/// BindSingleElement together with the remaining elements.
		/// </summary>
		public Flowable ProcessClauses(Compound exp, Environment env, Globals globals){
			
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				Flowable iseg = ProcessSegmentItem(exp.car, cframe, env, globals);
				return iseg.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one element remains, binding it as Target in the frame
		/// received from ProcessSegmentItem.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals){
			
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Target, (Flowable)exp.car));
				return cframe;
			}
		}

		public Flowable ProcessSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals){
			
			if ((exp is SegmentAtom))
			{
				return ProcessSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals){
			
			return AddSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			
			return cframe = cframe.addBinding(new Binding(SymbolNames.SVar, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Body of closure 2. It returns false unless OriginalExpScale is in the segment bound to
		/// SVar; otherwise the answer is whether TargetScaleMode equals Target.
		/// </summary>
		public Flowable ApplyQueryStep(Environment env, Globals globals){
			
			if (IsFalse(env.lookupVariable(SymbolNames.SegmentIncludesPredicate).apply(env.lookupVariable(SymbolNames.OriginalExpScale).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.SVar).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)))
			{
				return Globals.FALSE;
			}
			else
			{
				return env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.TargetScaleMode).crossCons(env.lookupVariable(SymbolNames.Target).crossCons(Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Argument parser of closure 1: exactly two elements, bound as Original and Target.
		/// </summary>
		public Flowable ParsePairFrame(Compound exp, Environment env, Globals globals){
			
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Original, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Target, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 1: true only when OriginalExpScale equals Original and TargetScaleMode
		/// equals Target, each compared by EqualPredicate.
		/// </summary>
		public Flowable ApplyPairStep(Environment env, Globals globals){
			
			if (IsFalse(env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.OriginalExpScale).crossCons(env.lookupVariable(SymbolNames.Original).crossCons(Compound.nil)), null, globals)))
			{
				return Globals.FALSE;
			}
			else
			{
				return env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.TargetScaleMode).crossCons(env.lookupVariable(SymbolNames.Target).crossCons(Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Re-entry point for GenericInternalFunction continuations, where the label picks both the
		/// method and the layout of state. Labels 3 to 6 carry env and globals. Labels 1 and 2
		/// carry only globals and use this closure's own env. Label 0 carries the remaining
		/// arguments, env and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable _result = null;
			switch (label){
				case 6:
					_result = EvaluateOnFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 5:
					_result = ReduceOnFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4:
					_result = EvaluateOnTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3:
					_result = ReduceOnTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2:
					// The frame at the head of arg is adjoined to the closure environment. The
					// result is also kept in the static InternalFunction.addjoinresult, which all
					// instances share.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					_result = ApplyConsequent(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					_result = ApplyQueryStep(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					// Here arg is the frame produced by ProcessSegmentItem, cast directly rather
					// than taken through getHead.
					_result = BindSingleElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return _result;
		}
		
		/// <summary>
		/// Selects the behaviour in apply: 0 is the entry rule, 1 to 3 are the ConvPredicate
		/// clauses, and 4 is the zero-atom rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public RuleClosure2(int cid,  Environment env, Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Parses args according to closureid and, on a match, evaluates the body in env extended
		/// by the parsed frame. For ids 2 and 3, a CallXOperator exp makes it map the body over
		/// every frame. Otherwise, and always for ids 0, 1 and 4, only the head frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable _result = null;
			Flowable result = null;
			switch (closureid){
				case 3:
					result = ParseSingleFrame(args, env, globals);
					if ((result != KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolNames.CallXOperator))
						{
							_result = ApplyConsequent(env.adjoin((Frame)(object)result.getHead()), globals);
						}
						else
						{
							_result = result.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				case 2:
					result = ProcessClauses(args, env, globals);
					if ((result != KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolNames.CallXOperator))
						{
							_result = ApplyQueryStep(env.adjoin((Frame)(object)result.getHead()), globals);
						}
						else
						{
							_result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				case 1:
					result = ParsePairFrame(args, env, globals);
					if ((result != KStream.theEmptyStream))
					{
						_result = ApplyPairStep(env.adjoin((Frame)(object)result.getHead()), globals);
					}
					break;
				case 4:
					result = ParseRuleFrame(args, env, globals);
					if ((result != KStream.theEmptyStream))
					{
						_result = GetSentinelSymbol(env.adjoin((Frame)(object)result.getHead()), globals);
					}
					break;
				case 0:
					result = ParseFrameSpec(args, env, globals);
					if ((result != KStream.theEmptyStream))
					{
						_result = ExecuteDefinition(env.adjoin((Frame)(object)result.getHead()), globals);
					}
					break;
			}
			// With no match, a CallXOperator call yields the empty stream, a symbol exp is
			// returned as it stands, and anything else raises OutOfTheLanguageException.
			if ((result == KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, SymbolNames.CallXOperator))
				{
					_result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _result;
		}
		
		/// <summary>
		/// Keeps the same closureid but binds a new environment; passing null for globals has no
		/// effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new RuleClosure2(closureid, env, null);
		}
	}
}
