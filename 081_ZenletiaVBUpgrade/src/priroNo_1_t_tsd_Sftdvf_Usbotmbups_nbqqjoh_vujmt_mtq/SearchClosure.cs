/*
 * Implements two objects for the Kablok evaluator. SearchClosure is a closure whose apply picks
 * one of four routines for a single argument, based on an integer id. PatternConstructor is a
 * property that accepts an expression when a recordset type-name test on it succeeds. Each closure
 * routine first binds the lone argument into a fresh frame. It then adjoins that frame to the
 * closure's environment and evaluates a call assembled from looked-up symbols such as Eval,
 * EvalDepthFirst or DotKeyword. Streams are threaded through flatmap with GenericInternalFunction,
 * whose label and state array route back into the same class's call method. Both classes build
 * constant argument lists once and cache them in TypeNameRegistry fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq {
	/// <summary>
	/// Which routine apply runs is fixed by closureid at construction, and getcopy keeps that id
	/// when the closure is rebound to another environment.
	/// </summary>
	[Serializable()]
	public class SearchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. Id 0 evaluates the argument under an optimized environment,
		/// 1 decomposes and evaluates a compound form, 2 evaluates depth-first, and 3 builds a
		/// member access.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored here; only the environment is handed to the base
		/// class.
		/// </summary>
		public SearchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args must hold exactly one element, because every helper called in the switch returns
		/// the empty stream otherwise. The block after the switch then decides the result from exp
		/// alone. Example: args (a b) has a non-nil cdr, so binding fails; if exp is a SymbolAtom
		/// other than CallXOperator, exp itself is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingvar0 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingvar1 = null;
			bool executingvar2;
			switch (closureid)
			{
				// Binds X to the argument and runs EvalDepthFirst on it. DefineOptimizedRules
				// creates closures with this id to map over a Rest segment.
				case 2:
					executingvar1 = BindHeadSymbol(args, env, globals);
					executingvar2 = executingvar1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!executingvar2) {
						executingvar0 = ApplyHeadLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(executingvar1.getHead())), globals);
					}
					break;
				// Binds FieldRef to the argument, then builds a dot access on its converted value.
				case 3:
					executingvar1 = BindHead(args, env, globals);
					executingvar2 = executingvar1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!executingvar2) {
						executingvar0 = ExpandAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(executingvar1.getHead())), globals);
					}
					break;
				// EvaluateHead yields a stream of frames, each carrying Functor, Rest and
				// OriginalStructure bindings.
				case 1:
					executingvar1 = EvaluateHead(args, env, globals);
					executingvar2 = executingvar1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!executingvar2) {
						// When exp is CallXOperator, every frame in the stream is evaluated
						// through call label 1. Otherwise only the head frame is used.
						executingvar2 = exp == SymbolNames.CallXOperator;
						if (!executingvar2) {
							executingvar0 = DefineOptimizedRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(executingvar1.getHead())), globals);
						} else {
							executingvar0 = executingvar1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				// Binds X and evaluates it under env.optimize(), leaving the value in Result.
				case 0:
					executingvar1 = BindHeadTerm(args, env, globals);
					executingvar2 = executingvar1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!executingvar2) {
						executingvar0 = DefineOptimizedRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(executingvar1.getHead())), globals);
					}
					break;
			}
			// executingvar1 equals the empty stream here only when the chosen helper rejected the
			// argument list.
			executingvar2 = !(executingvar1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!executingvar2) {
				// For CallXOperator, a rejected argument list gives no solutions instead of an
				// error.
				executingvar2 = !(exp == SymbolNames.CallXOperator);
				if (!executingvar2) {
					executingvar0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// A bare symbol evaluates to itself, and any other expression raises
					// OutOfTheLanguageException.
					executingvar2 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!executingvar2) {
						executingvar0 = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return executingvar0;
		}
		/// <summary>
		/// Continuation target for the GenericInternalFunction objects built in this class. Label 1
		/// comes from apply's CallXOperator branch with state {globals}. Label 0 comes from
		/// FlatMapEvaluation with state {exp, env, globals}. arg is the current stream element.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingvar0 = null;
			switch (label)
			{
				case 1:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult field and read straight back on the next
					// line, so this field is shared state across all users of InternalFunction.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					executingvar0 = DefineOptimizedRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				case 0:
					// arg is a frame produced by CheckExpression, to which the whole unsplit
					// expression is now added.
					executingvar0 = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
			}
			return executingvar0;
		}
		/// <summary>
		/// Passes null for globals, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.SearchClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Records the unsplit expression under OriginalStructure so it sits in the same frame as
		/// Functor and Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.OriginalStructure, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only a one-element list. Nil, or a list with a non-nil cdr, gives the empty
		/// stream, which apply treats as no match. On success it returns a new PairFrame whose only
		/// binding is FieldRef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame establishFrameCp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				establishFrameCp = establishFrameCp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FieldRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return establishFrameCp;
			}
		}
		/// <summary>
		/// Evaluates DotKeyword applied to two arguments: ToRes applied to the FieldRef value, and
		/// IdKeyword applied to the one-element list (ValueMemberName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The constant list is built on first use and stored in
			// TypeNameRegistry.CachedCompound11, so later calls reuse the same Compound.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueMemberArgs = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.CachedCompound11;
			if (valueMemberArgs == null) {
				valueMemberArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.ValueMemberName), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.CachedCompound11 = valueMemberArgs;
			}
			return env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.FieldRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply(valueMemberArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Performs the same one-element check as BindHead but binds the argument to X, which
		/// DefineOptimizedRule reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame establishFrameCp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				establishFrameCp = establishFrameCp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return establishFrameCp;
			}
		}
		/// <summary>
		/// Looks up EvalDepthFirst in the adjoined environment and applies it to the list (X).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.EvalDepthFirst).apply(env.lookupVariable(SymbolNames.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Performs the same check and X binding as BindHeadTerm; apply uses it for id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame establishFrameCp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				establishFrameCp = establishFrameCp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return establishFrameCp;
			}
		}
		/// <summary>
		/// Unlike the other binders, this one does not bind the argument directly. It decomposes
		/// the argument through FlatMapEvaluation, starting from an empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame establishFrameCp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				return FlatMapEvaluation(exp.car, establishFrameCp, env, globals);
			}
		}
		/// <summary>
		/// Example: for (f a b), Functor is bound to f and the remaining list (a b) is passed on. A
		/// nil compound gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Functor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom wrapping the whole remaining list, so (a b) becomes a single
		/// segment value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// wfeCheckExpression returns null for an expression it rejects, and that case gives the
		/// empty stream. A non-null result is cast to Compound before it is split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return BindCompoundHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The stream from CheckExpression is flat-mapped with label 0, so each frame it yields
		/// also gets OriginalStructure bound to exp. The state order {exp, env, globals} must match
		/// the casts in call's label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateflowexp;
			evaluateflowexp = null;
			evaluateflowexp = CheckExpression(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cftobeflowedcl = evaluateflowexp;
			SearchClosure executingvar0 = this;
			int executingvar1 = 0;
			object[] executingvar2 = new object[]{exp, env, globals};
			return cftobeflowedcl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(executingvar0, executingvar1, executingvar2));
		}
		/// <summary>
		/// Runs two steps, each forced with forceAllSolutions so the definition is made at once.
		/// First, NewRest is MapSegment applied to a fresh id-2 closure and the Rest segment, so
		/// each element is evaluated depth-first. Second, Result is Eval of Functor under
		/// env.optimize(), applied to NewRest spliced in with crossAppend rather than passed as one
		/// nested argument. The second step reads NewRest, so the order is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.NewRest, env.lookupVariable(SymbolNames.MapSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.SearchClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Functor).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolNames.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			// Result is read back from env instead of being taken from the defineVariable call.
			return env.lookupVariable(SymbolNames.Result);
		}
		/// <summary>
		/// Single-argument counterpart of DefineOptimizedRules: Result is Eval of X under
		/// env.optimize(), forced immediately.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.X).crossCons((env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}
	}
	/// <summary>
	/// Registers itself under RecordsetRef when constructed. smatch binds the expression to Ref and
	/// keeps that binding frame only when the type-name test gives a non-false value.
	/// </summary>
	[Serializable()]
	public class PatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Label 0 comes from FilterMatchResult with state {matchresult}. Each solution other than
		/// Globals.FALSE yields that frame once, so two non-false solutions yield it twice.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingvar0 = null;
			switch(label)
			{
				case 0:
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
						executingvar0 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
					} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			return executingvar0;
		}
		/// <summary>
		/// Places the expression under Ref, which BuildPatternCall reads through the adjoined
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ref, exp));
			return cframe;
		}
		/// <summary>
		/// Sets the property type and defines this object in e under RecordsetRef, so construction
		/// has a side effect on e.
		/// </summary>
		public PatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolNames.RecordsetRef;
			this.env.defineVariable(SymbolNames.RecordsetRef, this);
		}
		/// <summary>
		/// Starts from an empty PairFrame, so Ref is the only binding in the candidate frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame establishFrameCp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			matchresult = FilterMatchResult(BindPatternInput(exp, establishFrameCp, env, globals), env, globals);
			return matchresult;
		}
		/// <summary>
		/// An empty test stream, or a single Globals.FALSE, gives the empty stream. A single other
		/// value gives matchresult, and a longer stream is flat-mapped through call label 0.
		/// Example: a test yielding one non-false value returns the Ref frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchftr;
			bool executingvar11 = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!executingvar11) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				matchftr = null;
				// The test runs in env extended with the candidate frame, so Ref resolves to the
				// matched expression.
				matchftr = BuildPatternCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
				executingvar11 = !(matchftr == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (!executingvar11) {
					matchftr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					executingvar11 = !(matchftr.isSingletonStream());
					if (!executingvar11) {
						executingvar11 = matchftr == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						if (!executingvar11) {
							matchftr = matchresult;
						} else {
							matchftr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					} else {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingvar12 = matchftr;
						// Each element of a multi-valued test stream is filtered separately
						// against Globals.FALSE.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingvar13 = executingvar12.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
						matchftr = executingvar13;
					}
				}
				return matchftr;
			}
		}
		/// <summary>
		/// Builds SegmentIncludes applied to two arguments: GetCompleteName of GetType of Ref, and
		/// Segment of the type-name list. GetType and GetCompleteName are obtained through
		/// MUtils.the_sexecuting on the SymbolTableRef value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPatternCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pipefxvar9 = env.lookupVariable(SymbolNames.SegmentIncludes);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pipefxvar10 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetCompleteName, env.lookupVariable(SymbolNames.SymbolTableRef)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTableRef)).apply(env.lookupVariable(SymbolNames.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pipefxvar11 = env.lookupVariable(SymbolNames.Segment);
			// The eleven-element type-name list is built on first use and cached in
			// TypeNameRegistry.CachedCompound12.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound recordsetTypeNames = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.CachedCompound12;
			if (recordsetTypeNames == null) {
				recordsetTypeNames = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.AdodbDeprecatedRecordsetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.AdodbRecordsetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.AdorRecordsetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.RdoRecordsetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.DaoDynaSetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.DaoTableTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.DaoSnapshotTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.DaoRecordSetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.RdoResultsetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.OraDynasetTypeName), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.OraFieldTypeName), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq.TypeNameRegistry.CachedCompound12 = recordsetTypeNames;
			}
			// The complete name is the first argument to SegmentIncludes, and the result of
			// Segment applied to the cached list is the second.
			return pipefxvar9.apply(pipefxvar10.crossCons(pipefxvar11.apply(recordsetTypeNames, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
	}
}
