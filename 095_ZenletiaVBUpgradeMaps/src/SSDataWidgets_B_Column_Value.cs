/*
 * Builds a replacement expression by matching the argument against three shapes and then
 * assembling output forms from operator closures found in the environment. apply binds the
 * argument under ExpressionSymbol, and EvaluateConditional tries two shapes in turn. The first is
 * a bare DotAtom of two operands, or a Call whose head is such a DotAtom followed by an empty
 * ParamList. The second is a CompoundAssign whose first operand is such a DotAtom and which has
 * exactly one more operand. Each matcher threads a Frame of bindings and returns it, or
 * KStream.theEmptyStream on failure, with multi-step matches chained through flatmap continuations
 * that re-enter call by label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure whose apply entry point performs the match-and-build; all matcher state travels in
	/// the Frame, Environment and Globals arguments rather than in fields.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_Column_Value : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Column_Value(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		/// <summary>
		/// Matches args against a pattern that binds ExpressionSymbol, extending the closure's
		/// captured env, and hands the resulting environment to EvaluateConditional.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newenv = null;
			newenv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateConditional(newenv, globals);
		}

		/// <summary>
		/// Tries the dot/call shape first and only falls back to the CompoundAssign shape if that
		/// yields no frame, so an input matching both always takes the first branch.
		/// </summary>
		public Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of the bound value, which is the expression to be
			// matched.
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable evidence_ = null;
			// Each attempt starts from the empty frame, so bindings from a failed first attempt
			// never leak into the second.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by reference comparison with the shared empty-stream singleton,
			// which every matcher here returns on a mismatch.
			if ((object) (evidence_ = EvaluateInterleaved(exp, newFrame__, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first matching frame is used; adjoining it makes X, Y and the other
				// bindings visible to the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) evidence_.getHead());
				// Result is Dot applied to the two-element list (ColumnsAccessActiveRowCells
				// applied to (X), Id applied to (ValueKey)); crossCons prepends onto Compound.nil
				// to build each list. MappingEntry024 is built on first use and reused afterwards.
				// Example: with X bound to g, this yields Dot over [cells-of g, Id ValueKey].
				return env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ColumnsAccessActiveRowCellsSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry024 ?? (ConstantValues.MappingEntry024 = new Compound(ConstantValues.ValueKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				if ((object) (evidence_ = EvaluateBranches(exp, newFrame__, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) evidence_.getHead());
					// Wraps the same Dot form from the first branch as the target of Assign, with
					// ResArrow applied to (Value) as the second argument, so the CompoundAssign
					// operand ends up on the right-hand side.
					return env.lookupVariable(SymbolCatalog.AssignSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ColumnsAccessActiveRowCellsSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(ConstantValues.MappingEntry024 ?? (ConstantValues.MappingEntry024 = new Compound(ConstantValues.ValueKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					evidence_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// No shape matched, so the empty compound is the result rather than the empty
					// stream.
					return Compound.nil;
				}
			}
		}

		/// <summary>
		/// Matches a CompoundAssign functor and passes its operand list on to EvaluateSequence.
		/// </summary>
		public Flowable EvaluateBranches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CompoundAssignSymbol)) != (object) null)
			{
				// wfeFunctorCheckExpression returns the expression (non-null) on a functor match,
				// so the cast to Compound and the cdr yield the operands after the functor.
				return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first operand as a two-operand DotAtom, then requires the remaining operands
		/// to be exactly one element. An empty operand list fails immediately.
		/// </summary>
		public Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The continuation carries the remaining operands, env and globals; call label 3
				// receives each frame from ExpandOperand as arg and resumes in BindSingleArgument.
				return ExpandOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object [] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, env, globals}));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a list of exactly one element, binding it to Value. Example: (v) binds
		/// Value to v, while () or (v w) yields the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated condition accepts exactly the case of a non-empty list whose tail is
			// empty.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The frame returned by addBinding is kept, so the extended frame is what flows
				// back to the caller.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Operand matcher for the CompoundAssign shape: requires a DotAtom functor and delegates
		/// its operands to BindPairArguments.
		/// </summary>
		public Flowable ExpandOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != (object) null)
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first and second elements of a two-element list to X and Y. Example: (p q)
		/// gives X=p, Y=q. Any other length returns the empty stream and binds nothing.
		/// </summary>
		public Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// The cdr step moves from the first element to the second before Y is bound.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Combines the bare DotAtom match with the Call-form match. The Call alternative is
		/// packaged as a GenericPromise that re-enters call with label 2, carrying the original
		/// expression and starting frame.
		/// </summary>
		public Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The starting frame is captured separately so the deferred alternative matches from
			// the same frame as the first one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame dummy__1 = cframe;
			Flowable evidence_ = null;
			evidence_ = ExpandOperatorForm(exp, cframe, env, globals);
			// Frames from ExpandOperatorForm come first in the combined stream, with the Call-form
			// alternative supplying further candidates. EvaluateConditional only ever consumes the
			// head.
			return evidence_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object [] {exp, dummy__1, env, globals}));
		}

		/// <summary>
		/// Entry for the deferred Call-form alternative, reached through call label 2.
		/// </summary>
		public Flowable EvaluateSyntax(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches a Call functor and continues with its operands; any other functor yields the
		/// empty stream.
		/// </summary>
		public Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallSymbol)) != (object) null)
			{
				return EvaluateFormTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires at least one operand: the first must be a two-operand DotAtom, and the
		/// remaining operands are matched through call label 1 by EvaluateArguments.
		/// </summary>
		public Flowable EvaluateFormTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExpandFormHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, env, globals}));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires at least one more operand, which must be an empty ParamList; the operands after
		/// it are passed through call label 0 to EvaluateSegment.
		/// </summary>
		public Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExpandArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] {((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, env, globals}));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts segment binding with the whole remaining list as both the segment and its start;
		/// this step always succeeds, even for an empty list.
		/// </summary>
		public Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds F to a SegmentAtom wrapping exp, so any trailing operands after the ParamList are
		/// captured rather than rejected.
		/// </summary>
		public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Accepts only a ParamList functor whose operand list is empty, checked by
		/// ReturnFrameIfEmpty.
		/// </summary>
		public Flowable ExpandArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListSymbol)) != (object) null)
			{
				return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the frame through unchanged when exp is empty and fails otherwise. Example:
		/// ParamList() matches, ParamList(a) does not.
		/// </summary>
		public Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Head matcher for the Call shape: the callee must be a DotAtom with exactly two operands,
		/// bound to X and Y by BindTwoFormArguments.
		/// </summary>
		public Flowable ExpandFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != (object) null)
			{
				return BindTwoFormArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-element rule as BindPairArguments: X gets the first element, Y the second, and
		/// any other length fails.
		/// </summary>
		public Flowable BindTwoFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matcher for the bare dot shape, the first alternative tried in EvaluateInterleaved.
		/// </summary>
		public Flowable ExpandOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != (object) null)
			{
				return BindOperatorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-element rule as BindPairArguments, binding X then Y.
		/// </summary>
		public Flowable BindOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Dispatches deferred steps by the label given when each continuation or promise was
		/// created. state holds the saved arguments in creation order, and arg is the frame
		/// produced by the previous match step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result__ = null;
			switch (label)
			{
				// Continuation from EvaluateSequence: state[0] is the operands after the DotAtom.
				case 3:
					result__ = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Promise from EvaluateInterleaved: arg is not used, because the frame was saved
				// in state[1] when the promise was created.
				case 2:
					result__ = EvaluateSyntax((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Continuation from EvaluateFormTail: state[0] is the Call operands after the
				// DotAtom head.
				case 1:
					result__ = EvaluateArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Continuation from EvaluateArguments: state[0] is the operands after the
				// ParamList.
				case 0:
					result__ = EvaluateSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}

			// An unknown label leaves result__ null, so every label created in this class must
			// have a case above.
			return result__;
		}
	}
}
