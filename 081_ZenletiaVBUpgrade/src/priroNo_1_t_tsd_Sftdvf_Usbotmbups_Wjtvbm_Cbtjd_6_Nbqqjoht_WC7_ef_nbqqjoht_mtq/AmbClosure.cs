/*
 * Rewrites one expression argument into a new expression tree, using one of four rule sets chosen
 * by closureid. apply checks that the argument list holds exactly one element, binds it to
 * Expression in a fresh frame and passes the extended environment to one of the Evaluate methods.
 * Each of those first matches a two-operand DotRef form, then an AssignRef form whose target is
 * such a DotRef form, binding the operands to XSymbol, YSymbol and, for assignments, ZSymbol. The
 * replacement is built from the closures bound to DotMarker, IdMarker, AssignMarker, ArrowRes and
 * NopMarker, plus one cached key list per rule set. The AssignRef forms go through flatmap into
 * call, whose label picks the method that binds the assigned value.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// A single closure class holds four rule sets. The closureid given to the constructor picks
	/// which one apply runs, and the label stored in each GenericInternalFunction picks which
	/// binding step call runs. Rule set 3 uses RunSaveAuthenticationKey, 2 uses DisplayNameKey, 1
	/// uses ConnectionStringKey and 0 uses SourceOfDataKey. When editing one rule set, keep its
	/// Extract, Evaluate, Parse and Bind methods and its call label consistent with each other.
	/// </summary>
	[Serializable()]
	public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds the frame for rule set 3 from the raw argument list. It succeeds only when the
		/// list has exactly one element. For example, (e) yields a frame binding Expression to e,
		/// while () or (e f) yields theEmptyStream. apply treats that result as "this closure does
		/// not apply" and goes to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both tests are needed: the first rejects an empty list, and the second rejects lists
			// with two or more elements.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The element is stored unevaluated. EvaluateBody later reads it back through
				// lookupVariable(Expression).getHead().
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Entry point for rule set 3, called by apply after the Expression frame has been
		/// adjoined. It only delegates, so the environment must already contain Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateBody(env, globals);
		}
		/// <summary>
		/// Tries the read form (DotRef X Y) first, then the assignment form (AssignRef (DotRef X Y)
		/// Z). For a read, it returns a Dot built from the DeCurrentConnectionName id and the
		/// RunSaveAuthenticationKey id; X and Y are bound but not used in that result. For an
		/// assignment, it returns NopMarker's result in design mode, and otherwise an Assign whose
		/// target is that same Dot and whose value is ArrowRes applied to Z. If neither form
		/// matches, it returns Compound.nil, not the empty stream, so apply's fallback is not
		/// triggered.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression comes from the Expression binding that apply put into the frame built
			// by ExtractOperand.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp caarexp = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			// Every match starts from an empty frame, so the bindings from one attempt never leak
			// into the next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframel = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// On a match, the head of the result is the frame holding X and Y, and it is adjoined
			// so that later lookups see those bindings. The key list (RunSaveAuthenticationKey) is
			// created on first use and stored in ReservedCompound15, so later calls pass the same
			// Compound to IdMarker. The Dot's arguments are IdMarker applied to the
			// DeCurrentConnectionName value, crossCons'd with IdMarker applied to that key list.
			if ((cframe = ParseCondition(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound15 == null ? DataEnvironmentAtoms.ReservedCompound15 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RunSaveAuthenticationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound15), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
			else if ((cframe = ParseAlternatives(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbols.NopMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound15 == null ? DataEnvironmentAtoms.ReservedCompound15 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.RunSaveAuthenticationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound15), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)); }
			else { cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }
		}
		/// <summary>
		/// Matches the assignment form for rule set 3. The expression must pass the functor check
		/// for AssignRef; its operand list, after the functor, goes on to ParseAlternativeList. Any
		/// other expression yields theEmptyStream, which EvaluateBody reads as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The non-null result is cast to Compound and its cdr is taken. This relies on the
			// check returning a compound whose car is the functor.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) { return ParseAlternativeList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Takes the AssignRef operands, such as ((DotRef a b) v). The first operand must match the
		/// DotRef pattern in ParseConsequent. The remaining operands are then bound by
		/// BindAlternative through label 3 of call. An empty operand list yields theEmptyStream
		/// straight away.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternativeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The remaining operands, env and globals are captured in the state array in the order
			// call expects: state[0], state[1], state[2]. flatmap supplies the frame from
			// ParseConsequent as call's arg, so the Z binding is added on top of X and Y.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return ParseConsequent(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals })); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Reached only through call with label 3. It adds ZSymbol for the assigned value to the
		/// frame already holding X and Y. For ((DotRef a b) v), exp here is (v), so Z is bound to
		/// v. A missing value, or extra ones as in (v w), yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one element is required: the list must be non-empty and its tail must be
			// nil.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the assignment target (DotRef X Y) for rule set 3. It has the same shape as
		/// ParseCondition, but it is reached from ParseAlternativeList with the first AssignRef
		/// operand rather than the whole expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseConsequent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The functor is stripped and only its operand list is passed on to be bound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindConsequent(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds the two DotRef operands of an assignment target to XSymbol and YSymbol, on top of
		/// the frame it is given. For (a b), X is a and Y is b. Any other length, such as (a) or (a
		/// b c), yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConsequent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test guards both car reads below, so the second element is known to
			// exist.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// The list moves to its second element so that the next car reads the Y operand.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the read form (DotRef X Y) on the whole expression for rule set 3. This is the
		/// first pattern EvaluateBody tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cast to Compound follows a successful functor check, so only matched expressions
			// reach BindCondition.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindCondition(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds the two DotRef operands to XSymbol and YSymbol. For a read, EvaluateBody builds
		/// its result without using either binding, but the length check still decides whether the
		/// read form matches. For example, (DotRef a) falls through to the assignment form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A list that is not exactly two long makes the read form fail without adding any
			// bindings.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Builds the Expression frame for rule set 2 and has the same contract as ExtractOperand:
		/// one argument gives a frame, any other count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Empty lists and lists with more than one element are both rejected here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Entry point for rule set 2, called by apply with Expression already adjoined to the
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSecondBody(env, globals);
		}
		/// <summary>
		/// The read form (DotRef X Y) becomes a Dot of the DeCurrentConnectionName id and the
		/// DisplayNameKey id. The assignment form becomes an Assign of that Dot with ArrowRes
		/// applied to Z. Unlike the other rule sets, neither branch checks IsDesignMode, so both
		/// results are the same in every mode. Anything else returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same Expression binding that ExtractSecondOperand created is read back here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp caarexp = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframel = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The key list (DisplayNameKey) is cached in ReservedCompound16 after its first use. X
			// and Y from ParseFourth are adjoined, but this result does not use them.
			if ((cframe = ParseFourth(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound16 == null ? DataEnvironmentAtoms.ReservedCompound16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.DisplayNameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound16), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
			else if ((cframe = ParseSecondOperands(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound16 == null ? DataEnvironmentAtoms.ReservedCompound16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.DisplayNameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound16), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
			else { cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }
		}
		/// <summary>
		/// Matches the assignment form for rule set 2. An AssignRef expression passes its operand
		/// list to ParseSecondList; any other expression yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) { return ParseSecondList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// The first AssignRef operand must be a two-operand DotRef form, matched by
		/// ParseThirdOperands. The rest goes through flatmap to label 2 of call, which binds Z. An
		/// empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// State order is operands, env, globals, matching the casts in call's case 2.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return ParseThirdOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Reached through call with label 2. It binds ZSymbol to the single remaining AssignRef
		/// operand, on the frame already holding X and Y. Zero or several remaining operands yield
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the DotRef target of a rule set 2 assignment and passes its operands to
		/// BindThirdOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindThirdOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds X and Y from a two-element operand list. For example, (a b) binds X=a and Y=b, and
		/// any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the rule set 2 read form on the whole expression. EvaluateSecondBody tries it
		/// before the assignment form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds X and Y for the rule set 2 read form. Only the length check affects the result,
		/// since EvaluateSecondBody's read result does not use X or Y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Builds the Expression frame for rule set 1. A one-element argument list gives a frame,
		/// and any other count gives theEmptyStream for apply's fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This is the same exactly-one-element rule used by the other Extract methods.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Entry point for rule set 1, called by apply with Expression already adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateThirdBody(env, globals);
		}
		/// <summary>
		/// This is the only rule set whose results use X outside design mode. The Dot target is
		/// then ArrowRes applied to X instead of the DeCurrentConnectionName id. With IsDesignMode
		/// not FALSE, a read (DotRef c p) gives Dot(Id DeCurrentConnectionName, Id
		/// ConnectionStringKey); otherwise it gives Dot(ArrowRes c, Id ConnectionStringKey). An
		/// assignment wraps the matching Dot in Assign, with ArrowRes applied to Z as the value. If
		/// neither form matches, it returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression to rewrite is the single argument that ExtractThirdOperand bound.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp caarexp = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframel = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any head other than the FALSE object counts as design mode. The key list
			// (ConnectionStringKey) is cached in ReservedCompound22, and both branches share it.
			if ((cframe = ParseSixth(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound22 == null ? DataEnvironmentAtoms.ReservedCompound22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.ConnectionStringKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound22), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound22 == null ? DataEnvironmentAtoms.ReservedCompound22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.ConnectionStringKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound22), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)); }
			else if ((cframe = ParseThirdCondition(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound22 == null ? DataEnvironmentAtoms.ReservedCompound22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.ConnectionStringKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound22), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound22 == null ? DataEnvironmentAtoms.ReservedCompound22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.ConnectionStringKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound22), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)); }
			else { cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }
		}
		/// <summary>
		/// Matches the assignment form for rule set 1. It passes the AssignRef operands to
		/// ParseThirdList, and other expressions yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) { return ParseThirdList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// The first operand must match ParseFifth's two-operand DotRef form. The remaining
		/// operands go through flatmap to label 1 of call, which binds Z. An empty list gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The state array must stay in the order operands, env, globals, because call's case 1
			// casts by position.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return ParseFifth(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Reached through call with label 1. It binds ZSymbol to the only remaining operand. For
		/// example, (v) binds Z=v, while () or (v w) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the DotRef assignment target for rule set 1. BindFifth's X binding matters here,
		/// because the non-design result evaluates X through ArrowRes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindFifth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds X and Y from exactly two operands, and rejects every other length with
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the rule set 1 read form on the whole expression, before the assignment form is
		/// tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSixth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindSixth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds X and Y for the rule set 1 read form. Outside design mode, X becomes the Dot's
		/// target through ArrowRes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Builds the Expression frame for rule set 0, with the same one-argument rule as the other
		/// Extract methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFourthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list and a list of two or more both fail here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Entry point for rule set 0, called by apply with Expression already adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFourthBody(env, globals);
		}
		/// <summary>
		/// The read form (DotRef X Y) becomes Dot(Id DeCurrentConnectionName, Id SourceOfDataKey)
		/// in every mode. The assignment form gives NopMarker's result when IsDesignMode is
		/// anything but FALSE. Otherwise it gives an Assign of that Dot with ArrowRes applied to Z.
		/// Anything else returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The expression comes from the Expression binding created by ExtractFourthOperand.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp caarexp = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframel = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The key list (SourceOfDataKey) is cached in ReservedCompound17 after first use, and
			// the assignment branch reuses it.
			if ((cframe = ParseFourthCondition(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound17 == null ? DataEnvironmentAtoms.ReservedCompound17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.SourceOfDataKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound17), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
			else if ((cframe = ParseFourthBranch(caarexp, cframel, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()); return (env.lookupVariable(LispSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbols.NopMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.DeCurrentConnectionName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (DataEnvironmentAtoms.ReservedCompound17 == null ? DataEnvironmentAtoms.ReservedCompound17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.SourceOfDataKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : DataEnvironmentAtoms.ReservedCompound17), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)); }
			else { cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; }
		}
		/// <summary>
		/// Matches the assignment form for rule set 0. It passes the AssignRef operands to
		/// ParseFourthBranchList, and other expressions yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) { return ParseFourthBranchList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// The first operand must be a two-operand DotRef form, matched by ParseFourthTail. The
		/// rest goes through flatmap to label 0 of call. An empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthBranchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// State order is operands, env, globals, as call's case 0 expects.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return ParseFourthTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Reached through call with label 0. It binds ZSymbol to the single assigned value, and
		/// any other operand count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthBranchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the DotRef assignment target for rule set 0 and passes its operands to
		/// BindFourthTailPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindFourthTailPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds X and Y from exactly two operands, for example (a b) to X=a and Y=b. Any other
		/// length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthTailPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Matches the rule set 0 read form on the whole expression; EvaluateFourthBody tries it
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) { return BindFourthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Binds X and Y for the rule set 0 read form. The read result does not use them, so only
		/// the length check affects the outcome.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
		}
		/// <summary>
		/// Continuation target for the flatmap calls in the Parse*List methods. label picks the
		/// binding method for the assigned value, state holds the captured operands, env and
		/// globals, and arg is the frame built so far. Labels 3, 2, 1 and 0 belong to rule sets 3,
		/// 2, 1 and 0, so a new rule set needs both a new label here and a matching
		/// GenericInternalFunction.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			// Labels not listed below leave retval null.
			switch (label)
			{
				// Rule set 3: binds Z from the captured remainder of the AssignRef operands.
				case 3:
					retval = BindAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Rule set 2.
				case 2:
					retval = BindSecondOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Rule set 1.
				case 1:
					retval = BindFifthOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Rule set 0.
				case 0:
					retval = BindFourthBranchOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return retval;
		}
		/// <summary>
		/// Picks the rule set that apply runs, and is copied by getcopy. Values 0 through 3 each
		/// have a case in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base class, and cid sets
		/// closureid.
		/// </summary>
		public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid = cid; }
		/// <summary>
		/// Applies the closure to an argument list. The Extract method for closureid must produce a
		/// frame from exactly one argument; that frame is adjoined to the inherited env, and the
		/// matching Evaluate method builds the rewritten expression. A successful Evaluate returns
		/// its value directly, including Compound.nil when no pattern matched. exp is used only
		/// when the argument list has the wrong shape.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			// Each case pairs an Extract method with its Evaluate method. Only the Extract result
			// decides whether the fallback below runs.
			switch (closureid)
			{
				case 3:
					cframe = ExtractOperand(args, env, globals);
					// The head of the Extract result is the frame binding Expression, so the
					// Evaluate method can read the argument back through lookupVariable.
					if (! (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { retval = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals); }
					break;
				case 2:
					cframe = ExtractSecondOperand(args, env, globals);
					if (! (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { retval = EvaluateSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals); }
					break;
				case 1:
					cframe = ExtractThirdOperand(args, env, globals);
					if (! (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { retval = EvaluateThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals); }
					break;
				case 0:
					cframe = ExtractFourthOperand(args, env, globals);
					if (! (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) { retval = EvaluateFourth(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals); }
					break;
			}
			// This is reached only when the argument count was not exactly one, since pattern
			// failures inside Evaluate return Compound.nil instead.
			if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// If exp is CallXOperator, the result is the empty stream. A SymbolAtom is
				// returned unchanged. Anything else raises OutOfTheLanguageException carrying exp.
				if (exp == LispSymbols.CallXOperator) { retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) { retval = exp; }
				else { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
			}
			// On a successful Extract, this is the Evaluate result; otherwise it is whatever the
			// fallback above chose.
			return retval;
		}
		/// <summary>
		/// Makes a copy bound to a different environment. It keeps closureid, so the copy runs the
		/// same rule set.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// null is passed for globals, which the constructor ignores.
			AmbClosure clo = new AmbClosure(closureid, env, null);
			return clo;
		}
	}
}
