/*
 * Pattern matchers for rule expressions; each one registers itself in its environment under a sort
 * symbol when constructed and is run through smatch, starting from an empty frame.
 * DelayedSequenceForm accepts three shapes, tried as a lazily interleaved chain of alternatives:
 * an IdKey form holding only MarkerSymbol; a DotKey form whose first argument is bound to
 * ActionConstants and whose second must be that IdKey form; and the bare TerminatorSymbol.
 * SegmentBinder accepts an UpgradeTodo form led by SegmentMarkerSymbol, binding the remaining
 * arguments to R as a segment, or a NopOp form with no arguments. Deferred branches are
 * GenericPromise objects holding the expression, start frame, environment and globals in a
 * four-slot array, which call dispatches by label. A match yields a frame, a failure
 * KStream.theEmptyStream.
 */
using System;

namespace Zenletia.VBUpgrade.Closures16
{
	/// <summary>
	/// Matcher for the SpreadActionSort sort; the three alternatives are chained as
	/// ParseMarkerForm, then label 1 (EvaluateBody), then label 0 (CheckTerminator).
	/// </summary>
	[Serializable]
	public class DelayedSequenceForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{

		/// <summary>
		/// Runs the IdKey-marker alternative now and defers the rest behind a label 1 promise, so
		/// later alternatives are only evaluated when the stream is pulled. startFrame keeps the
		/// incoming frame so the deferred branches start from it rather than from anything the
		/// first branch built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			stream = this.ParseMarkerForm(exp, cframe, env, globals);
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, startFrame, env, globals}));
		}
		/// <summary>
		/// Matches only when the whole expression is equal to TerminatorSymbol, returning the
		/// unchanged frame; for example, smatch on the bare terminator yields the empty
		/// PairFrame.nil as its one result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(CompoundCache.TerminatorSymbol))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Second alternative, reached from call label 1; it only forwards to EvaluateArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateArguments(exp, cframe, env, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns non-null when exp is a compound headed by DotKey; its
		/// cdr, the argument list after the head, goes on to BindFirstArgument, and any other shape
		/// fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)!=null)
			{
				return this.BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments: the first is bound to ActionConstants and the second
		/// must pass ValidateSecondForm. Trace: arguments (a (IdKey M)) with M equal to
		/// MarkerSymbol bind ActionConstants to a, leave the list ((IdKey M)), and pass (IdKey M)
		/// on; a single argument or three arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The binding is added before the length is checked, but every failing path below
				// returns the empty stream, so the extended frame is only reported on success.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ActionConstants, exp.car));
				exp = exp.cdr;
			}
			// Passes only when exactly one element remains after the first, that is, the remaining
			// list is non-nil and its cdr is nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.ValidateSecondForm(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The second DotKey argument must itself be an IdKey form; its argument list is checked by
		/// CheckMarkerForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)!=null)
			{
				return this.CheckMarkerForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element list whose element equals MarkerSymbol; an empty list, a
		/// longer list or a different element gives the empty stream. This is the same test as
		/// CheckSingleMarker with its branches written the other way round.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMarkerForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CompoundCache.MarkerSymbol)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// First alternative tried by EvaluateInterleaved: an IdKey form whose argument list goes
		/// to CheckSingleMarker; no bindings are added on this path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseMarkerForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)!=null)
			{
				return this.CheckSingleMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame only when the list has exactly one element equal to MarkerSymbol;
		/// (IdKey M) matches, while (IdKey) and (IdKey M M) do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CompoundCache.MarkerSymbol))))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for the GenericPromise objects created in this class; state holds
		/// exp, the start frame, env and globals in that order, matching the arrays built in
		/// EvaluateInterleaved and below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label)
			{
			case 1:
			    result = this.EvaluateBody((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				// Label 1 runs the DotKey alternative and chains one more promise, label 0, so the
				// terminator test is the last alternative reached, from the same start frame.
				return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
			case 0:
			    result = this.CheckTerminator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				// Labels other than 0 and 1 leave result at its default, null.
				break;
			}
			return result;
		}
		/// <summary>
		/// Construction has a side effect: the instance sets its type and defines itself in the
		/// given environment under SpreadActionSort, so the environment must be usable at this
		/// point.
		/// </summary>
		public DelayedSequenceForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: 
			base()
		{
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.SpreadActionSort;
			this.env.defineVariable(RuleSymbols.SpreadActionSort, this);
		}
		/// <summary>
		/// Entry point for matching: starts from the empty PairFrame.nil, so every binding in a
		/// result comes from this match alone.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = this.EvaluateInterleaved(exp, cframe, env, globals);
			return result;
		}
	}
	/// <summary>
	/// Matcher for the Ewi2064Logged sort with two alternatives: an UpgradeTodo segment form, then,
	/// deferred behind label 0, a NopOp form with no arguments.
	/// </summary>
	[Serializable]
	public class SegmentBinder : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{

		/// <summary>
		/// Tries the UpgradeTodo form now and defers the NopOp form behind a label 0 promise that
		/// carries the untouched start frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			stream = this.ParseSegmentArguments(exp, cframe, env, globals);
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, startFrame, env, globals}));
		}
		/// <summary>
		/// Deferred alternative, reached from call label 0; it only forwards to ParseSegmentForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ParseSegmentForm(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a compound headed by NopOp and hands its argument list to CheckEmptySegment;
		/// anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NopOp)!=null)
			{
				return this.CheckEmptySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NopOp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only when NopOp has no arguments, returning the frame unchanged; (NopOp x)
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a compound headed by UpgradeTodo and hands its argument list to
		/// SkipSegmentMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.UpgradeTodo)!=null)
			{
				return this.SkipSegmentMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.UpgradeTodo)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must equal SegmentMarkerSymbol, and an empty list fails; everything
		/// after it, including nothing, is kept for binding. Example: (UpgradeTodo S a b) with S
		/// equal to SegmentMarkerSymbol passes the list (a b) on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSegmentMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CompoundCache.SegmentMarkerSymbol)))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds R to a SegmentAtom over the remaining arguments and nil, and returns the extended
		/// frame as the single result. With no arguments after the marker, R is bound to a
		/// SegmentAtom over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.R, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Only label 0 is produced in this class; state is laid out as in EvaluateSegments, and
		/// any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label)
			{
			case 0:
			    result = this.EvaluateSegmentForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Like DelayedSequenceForm, construction sets the type and defines this instance in the
		/// environment, here under Ewi2064Logged.
		/// </summary>
		public SegmentBinder(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: 
			base()
		{
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.Ewi2064Logged;
			this.env.defineVariable(RuleSymbols.Ewi2064Logged, this);
		}
		/// <summary>
		/// Starts every match from the empty PairFrame.nil, so R is the only binding a successful
		/// UpgradeTodo match can add.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = this.EvaluateSegments(exp, cframe, env, globals);
			return result;
		}
	}
}
