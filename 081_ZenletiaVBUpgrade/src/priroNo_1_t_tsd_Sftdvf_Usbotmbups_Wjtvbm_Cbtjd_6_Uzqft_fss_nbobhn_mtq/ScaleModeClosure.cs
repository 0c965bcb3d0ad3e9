/*
 * Implements a closure whose closureid picks one of six behaviours in apply. Ids 4 and 2 take no
 * arguments and build the usage (id 5) and stub (id 3) closures. Id 0 binds a constant and builds
 * an id 1 closure. Ids 5, 3 and 1 report scale-mode usage, register a scale-mode stub, and report
 * a constant through LogmConstantNotUpgraded. Each worker first runs a matcher over its arguments,
 * which returns either KStream.theEmptyStream or a stream of Frames; apply adjoins the first frame
 * onto env and runs the action, or, when exp is SymbolCatalog.CallXOperator, flatmaps every frame
 * through call. Matcher steps resume through GenericInternalFunction and GenericPromise objects
 * that carry a label and a state array, and actions read matcher bindings back by SymbolCatalog
 * name, so bound and looked-up names must agree.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid at construction; getcopy keeps that id,
	/// so a copy rebound to another environment still runs the same branch of apply.
	/// </summary>
	[Serializable()]
	public class ScaleModeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply; only the values 0 to 5 are handled, and with any
		/// other value no case sets substitutionstreamstate or result, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Builds the id 5 worker, whose apply matches a single property-access or
		/// property-assignment argument and then runs ReportScaleModeUsage; reached from apply id
		/// 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateScaleModeUsageClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = new ScaleModeClosure(5, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts exactly one argument: the test !(exp == nil || exp.cdr != nil) is true only for
		/// a one-element list, so (a) passes a to MatchScaleModeUsage with the empty PairFrame.nil,
		/// while () and (a b) both yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScaleModeUsageArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = MatchScaleModeUsage(exp.car, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Collects every frame in which exp is a two-operand dot form or an assignment to one,
		/// then maps each frame through the label 4 continuation (BindExpression) so Exp is bound
		/// to the whole matched expression; ReportScaleModeUsage later reads Exp to rewrite it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScaleModeUsage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchPropertyReference(exp, cframe, env, globals);
			result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp, env, globals}));
			return result;
		}
		/// <summary>
		/// Continuation for label 4; returning the extended frame as the result works because a
		/// Frame is assignable to Flowable, giving a one-frame stream for flatmap to splice in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, exp));
			result = cframe;
			return result;
		}
		/// <summary>
		/// Offers two alternatives through interleave: the direct dot-form match, computed now, and
		/// a GenericPromise labelled 3 whose state carries the incoming frame, so the assignment
		/// alternative starts from the same bindings as the access alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable accessFrames = null;
			accessFrames = MatchPropertyAccess(exp, cframe, env, globals);
			result = accessFrames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, frame, env, globals}));
			return result;
		}
		/// <summary>
		/// Target of the label 3 promise; it only forwards, so the assignment match runs when call
		/// is invoked with label 3 rather than when MatchPropertyReference builds the stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyAssignmentDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = this.MatchPropertyAssignment(exp, cframe, env, globals);
			return result;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns a non-null Sexp when exp is headed by the assign
		/// macro; the cast to Compound and its cdr give the operand list for
		/// MatchAssignmentOperands, and any other shape yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Sexp matched = null;
			matched = (Sexp)global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignMacro);
			if ((matched != null))
			{
				result = MatchAssignmentOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matched).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Needs at least one operand: the first must be a two-operand dot form, binding
		/// ObjectKeyword and Prop, and each resulting frame goes with the remaining operands to
		/// label 2 (MatchAssignedValue), which demands exactly one more. So assign over (dot o p)
		/// and v matches, while assign over (dot o p) alone, or with v and w, yields the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetFrames = null;
				targetFrames = this.MatchAssignmentTarget(exp.car, cframe, env, globals);
				result = targetFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Only checks that exactly one value operand remains; it adds no binding for it, so the
		/// frame from the target match passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Same dot-macro test as MatchPropertyAccess, applied here to the left side of an
		/// assignment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Sexp matched = null;
			matched = (Sexp)global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
			if ((matched != null))
			{
				result = MatchAssignmentTargetOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matched).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Binds ObjectKeyword to the first operand and Prop to the second; a list whose Length is
		/// not 2 yields the empty stream. Each addBinding result is reassigned to cframe, so both
		/// bindings end up in the returned frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentTargetOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectKeyword, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Prop, exp.car));
				exp = exp.cdr;
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Matches a dot-macro form in value position and hands its operand list to
		/// MatchPropertyAccessOperands; anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Sexp matched = null;
			matched = (Sexp)global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
			if ((matched != null))
			{
				result = this.MatchPropertyAccessOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matched).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Binds the same two names as MatchAssignmentTargetOperands, so ReportScaleModeUsage and
		/// ResolveFormName find ObjectKeyword and Prop whichever alternative matched. Example:
		/// operands (o p) give ObjectKeyword=o and Prop=p; (o) or (o p q) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyAccessOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectKeyword, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Prop, exp.car));
				exp = exp.cdr;
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Runs in an env holding Exp, ObjectKeyword and Prop. FormName is defined before the log
		/// call because that call looks it up by name, and both steps are forced with
		/// forceAllSolutions so their effects take place before the result is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportScaleModeUsage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			((Sexp) env.defineVariable(SymbolCatalog.FormName, ResolveFormName(env, globals))).forceAllSolutions();
			// Applies LogEwi to the two-element list (LogmScaleModeNotSupported FormName), built
			// with crossCons onto Compound.nil.
			env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmScaleModeNotSupported).crossCons(env.lookupVariable(SymbolCatalog.FormName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals).forceAllSolutions();
			// Outside design mode (head of IsDesignMode equal to Globals.FALSE) the result applies
			// ResArrow to Exp and the value of WithoutMapArrow(); in design mode it is the result
			// of Nop().
			result = env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.WithoutMapArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals) : env.lookupVariable(SymbolCatalog.Nop).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			return result;
		}
		/// <summary>
		/// Derives a name from the bound ObjectKeyword by trying three shapes in a fixed order,
		/// each against a fresh empty frame, and stops at the first that yields a non-empty stream:
		/// a one-operand id form, a one-argument call whose callee is a one-operand id form, and a
		/// me form with no operands. Anything else returns ReservedAtoms.UnknownName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFormName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp objectKeyword = null;
			objectKeyword = (Sexp) env.lookupVariable(SymbolCatalog.ObjectKeyword).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = null;
			emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by comparing against the shared theEmptyStream instance, so each
			// matcher must return that exact object to signal no match; on success only the first
			// frame is adjoined, and NameKeyword then gives the id form's operand.
			if (((frames = MatchFormIdentifier(objectKeyword, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) frames.getHead());
				result = env.lookupVariable(SymbolCatalog.NameKeyword);
				return result;
			}
			else
				if (((frames = MatchFormCall(objectKeyword, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin((Frame) frames.getHead());
					// Rebuilds the call from the bound F and P as CallMacro applied to
					// (IdMacro(F), P), and applies to it what MUtils.the_sexecuting returns for
					// GetExpr and the FormatExpression value; that result is the name.
					result = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.CallMacro).apply(env.lookupVariable(SymbolCatalog.IdMacro).apply(env.lookupVariable(SymbolCatalog.F).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals);
					return result;
				}
				else
					if (((frames = MatchMeReference(objectKeyword, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// A me form with no operands maps to the fixed ReservedAtoms.MeName; its
						// frame adds no bindings, so nothing is adjoined.
						result = ReservedAtoms.MeName;
						return result;
					}
					else
					{
						result = ReservedAtoms.UnknownName;
						return result;
					}
		}
		/// <summary>
		/// Matches a me-macro form; MatchMeOperands accepts it only when the operand list is
		/// Compound.nil and binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMeReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Sexp matched = null;
			matched = (Sexp)global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MeMacro);
			if ((matched != null))
			{
				result = MatchMeOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matched).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Matches a call-macro form for ResolveFormName and passes its operand list on; other
		/// shapes yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Sexp matched = null;
			matched = (Sexp)global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMacro);
			if ((matched != null))
			{
				result = MatchFormCallOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matched).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Needs at least one operand: the callee must be a one-operand id form, binding F, and
		/// each resulting frame goes via label 1 to MatchFormCallParameter with the remaining
		/// operands. Example: operands (id-form n, p) give F=n and P=p; zero or two arguments after
		/// the callee fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCallOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable calleeFrames = null;
				calleeFrames = this.MatchFormCallee(exp.car, cframe, env, globals);
				result = calleeFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Binds P to the only remaining operand; none or more than one yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCallParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, exp.car));
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Same IdMacro test as MatchFormIdentifier, but its operand is bound as F for the callee
		/// of a call rather than as NameKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCallee(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Sexp matched = null;
			matched = (Sexp)global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMacro);
			if ((matched != null))
			{
				result = MatchFormCalleeOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matched).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// The id form must have exactly one operand, which becomes F; otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCalleeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.F, exp.car));
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Matches a bare id form, the first shape ResolveFormName tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Sexp matched = null;
			matched = (Sexp)global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMacro);
			if ((matched != null))
			{
				result = MatchFormIdentifierOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) matched).cdr, cframe, env, globals);
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Binds NameKeyword to the single operand of the id form, which ResolveFormName returns
		/// directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormIdentifierOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameKeyword, exp.car));
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Builds the id 3 worker; reached from apply id 2 when that closure receives no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateScaleModeStubClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = new ScaleModeClosure(3, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts exactly one argument and binds it as Exp with no check on its shape, unlike the
		/// usage path, which requires a dot or assignment form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScaleModeStubArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, exp.car));
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Applies StubAddMethod to two arguments: Exp, and the value obtained by calling
		/// LogScaleModeNotSupportedStubless with no arguments and applying what it returns to
		/// (Exp). Both lookups need the env apply built, since Exp is found by name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddScaleModeStub(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = env.lookupVariable(SymbolCatalog.StubAddMethod).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.LogScaleModeNotSupportedStubless).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals);
			return result;
		}
		/// <summary>
		/// Needs at least one argument: the first is bound as ConstName and the rest of the list,
		/// possibly empty, becomes ObjectName. Example: (c a b) gives ConstName=c and ObjectName
		/// over (a b); (c) gives ObjectName over Compound.nil; () yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ConstName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
			return BindObjectNameSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps exp in a SegmentAtom ending at Compound.nil, so ObjectName holds the remaining
		/// arguments as one segment, which IsEmptySegment and SegmentFirst later inspect.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObjectNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectName, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Builds the id 1 worker in an env that already holds ConstName and ObjectName, so
		/// ReportConstantNotUpgraded sees those bindings alongside the X bound by its own match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateConstantClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = new ScaleModeClosure(1, env, globals);
			return result;
		}
		/// <summary>
		/// Accepts exactly one argument and binds it as X; () and longer lists yield the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantReferenceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
				result = cframe;
				return result;
			}
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		/// <summary>
		/// Performs its steps in a fixed order, each forced with forceAllSolutions: set the object
		/// type from ObjectName, log the constant, set the object type again, and, in design mode
		/// only, comment out the current statement. It returns IdKeyword applied to (ConstName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportConstantNotUpgraded(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp isEmpty = null;
			// isEmpty is the head of IsEmptySegment applied to ObjectName; falseValue only holds
			// Globals.FALSE for the comparison below.
			isEmpty = env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ObjectName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasObject = null;
			// hasObject becomes FALSE when isEmpty is anything other than FALSE, and TRUE
			// otherwise. Example: ObjectName over (a b) gives isEmpty FALSE and hasObject TRUE, so
			// the next statement calls RsSetObjectType with what SegmentFirst returns for
			// ObjectName; an empty segment gives hasObject FALSE, and that statement evaluates to
			// Globals.TRUE without calling anything.
			if ((isEmpty != ((Sexp) (falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
			{
				hasObject = falseValue;
			}
			else
			{
				hasObject = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			(hasObject.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ObjectName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals)).forceAllSolutions();
			// Logs through LogEwi with the list (LogmConstantNotUpgraded ConstName); forcing it
			// here places the log between the two object-type updates.
			env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmConstantNotUpgraded).crossCons(env.lookupVariable(SymbolCatalog.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)), null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValueAgain = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stillHasObject = null;
			// Repeats the same emptiness test rather than reusing hasObject; stillHasObject is
			// TRUE only for a non-empty segment.
			if ((((Sexp) env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ObjectName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals).getHead()) != ((Sexp) (falseValueAgain = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
			{
				stillHasObject = falseValueAgain;
			}
			else
			{
				stillHasObject = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseGuard = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable setTypeResult = null;
			// For a non-empty segment RsSetObjectType runs a second time, now with a one-element
			// list holding ReservedAtoms.UnknownName; an empty segment skips both calls.
			if ((stillHasObject.getHead() != ((Sexp) (falseGuard = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable setObjectType = null;
				setObjectType = env.lookupVariable(SymbolCatalog.RsSetObjectType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments = null;
				// The one-element list is built on first use and stored in
				// ReservedAtoms.UnknownNameList, and later calls reuse it while it is not null.
				if (((arguments = ReservedAtoms.UnknownNameList) == null))
				{
					arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((ReservedAtoms.UnknownName)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					ReservedAtoms.UnknownNameList = arguments;
				}
				setTypeResult = setObjectType.apply(arguments, null, globals);
			}
			else
			{
				setTypeResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			setTypeResult.forceAllSolutions();
			// Outside design mode this is Globals.TRUE; in design mode it applies the
			// CommentCurrentStatement member of StatementsControl with no arguments, forced on the
			// next line.
			result = env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.CommentCurrentStatement, env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			result.forceAllSolutions();
			// The returned value is IdKeyword applied to (ConstName), so the result is built from
			// the constant's own name.
			result = env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.ConstName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable), null, globals);
			return result;
		}
		/// <summary>
		/// Resumes a deferred step: label is the number given to GenericInternalFunction or
		/// GenericPromise, state is the array saved with it, and arg is the current frame. Each
		/// label has its own state layout, so the indices read here must match the array built
		/// where that label is created.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 5:
					// Labels 5 and 0 adjoin the stream head of arg onto this closure's env and
					// keep the result in the static InternalFunction.addjoinresult, which every
					// such call overwrites; state[0] is the globals saved by apply.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ReportScaleModeUsage(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 4:
					// state is {exp, env, globals} from MatchScaleModeUsage; arg is one frame from
					// the property match.
					result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 3:
					// Promise from MatchPropertyReference; state is {exp, frame, env, globals}, so
					// the frame comes from state rather than from arg.
					result = MatchPropertyAssignmentDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 2:
					// state is {remaining operands, env, globals} from MatchAssignmentOperands;
					// arg is a frame in which the assignment target has already matched.
					result = MatchAssignedValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 1:
					// state is {remaining operands, env, globals} from MatchFormCallOperands; arg
					// is a frame in which F is already bound.
					result = MatchFormCallParameter((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					// Constant path under CallXOperator: each frame from MatchConstantArguments
					// yields its own id 1 closure.
					result = CreateConstantClosure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Only cid is stored; env goes to the ClosureAtom base, where apply and call read it.
		/// </summary>
		public ScaleModeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list to match. exp selects the mode: when it is
		/// SymbolCatalog.CallXOperator, matched frames are mapped through call so every frame
		/// yields a result; otherwise only the first frame is used and the action runs at once.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable substitutionstreamstate = null;
			switch (closureid)
			{
				case 5:
					substitutionstreamstate = MatchScaleModeUsageArguments(args, env, globals);
					if ((substitutionstreamstate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Direct use: only the first frame is adjoined, so further matches in the
						// stream are ignored.
						if ((exp != SymbolCatalog.CallXOperator))
						{
							result = ReportScaleModeUsage(env.adjoin((Frame) substitutionstreamstate.getHead()), globals);
						}
						else
						{
							// Under CallXOperator each frame goes to label 5, which adjoins it and
							// runs ReportScaleModeUsage with the globals saved here.
							result = substitutionstreamstate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
						}
					}
					
					break;
				
				case 3:
					substitutionstreamstate = MatchScaleModeStubArguments(args, env, globals);
					if ((substitutionstreamstate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = AddScaleModeStub(env.adjoin((Frame) substitutionstreamstate.getHead()), globals);
					}
					
					break;
				
				case 1:
					substitutionstreamstate = MatchConstantReferenceArguments(args, env, globals);
					if ((substitutionstreamstate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ReportConstantNotUpgraded(env.adjoin((Frame) substitutionstreamstate.getHead()), globals);
					}
					
					break;
				
				case 4:
					// Factory closures take no arguments: an empty args list is treated as a match
					// with PairFrame.nil, and any argument sets substitutionstreamstate to the
					// empty stream so the fallback below runs.
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						substitutionstreamstate = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = CreateScaleModeUsageClosure(env.adjoin((Frame) substitutionstreamstate.getHead()), globals);
					}
					else
					{
						substitutionstreamstate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				
				case 2:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						substitutionstreamstate = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = CreateScaleModeStubClosure(env.adjoin((Frame) substitutionstreamstate.getHead()), globals);
					}
					else
					{
						substitutionstreamstate = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				
				case 0:
					// Same two modes as id 5: direct use builds one id 1 closure from the first
					// frame, while CallXOperator maps every frame through label 0.
					substitutionstreamstate = MatchConstantArguments(args, env, globals);
					if ((substitutionstreamstate != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != SymbolCatalog.CallXOperator))
						{
							result = CreateConstantClosure(env.adjoin((Frame) substitutionstreamstate.getHead()), globals);
						}
						else
						{
							result = substitutionstreamstate.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals}));
						}
					}
					
					break;
				
			}
			// Fallback when matching failed: under CallXOperator the result is the empty stream,
			// so the caller gets no solutions; a SymbolAtom exp is returned unchanged; any other
			// exp throws OutOfTheLanguageException. Example: an id 2 closure applied to (a) with a
			// SymbolAtom exp returns that symbol.
			if ((substitutionstreamstate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == SymbolCatalog.CallXOperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
			}
			
			return result;
		}
		/// <summary>
		/// Returns a new closure with the same closureid bound to the given env, so the copy runs
		/// the same branch of apply there.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ScaleModeClosure(closureid, env, null);
		}
	}
}
