/*
 * Registers a declared variable for a module. The one-argument form takes a variable-info value,
 * reads its name, type, kind and default value from it, and passes these with default modifiers to
 * SkeletonEvalDim. The seven-argument form takes those same seven values in that order and records
 * them in several tables. The closure id picks the form: a binder turns the argument list into a
 * frame, and on success the goal method runs in the closure environment extended with that frame.
 * Each step's stream is forced before the next so table updates happen in order, and a failed
 * binding is settled by apply from the caller's expression.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq {
	[Serializable]
	public class GoalClosure : ClosureAtom {
		/// <summary>
		/// Binds exactly seven arguments, in order, to Modifiers, IsRenames, WithEvents, VarName,
		/// TypeKeyword, VarKind and DefaultValue, which is the order DefineClauseVariables uses for
		/// SkeletonEvalDim. The frame itself is the success value; any other length, such as six or
		/// eight items, yields the empty stream so apply falls through to its failure handling.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 7) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.IsRenames, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.WithEvents, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.VarKind, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.DefaultValue, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			} //end if
		} //end BindSevenArguments
		

		/// <summary>
		/// The key used throughout is StringAppend of CurrentModuleName, a cached constant and
		/// VarName. First, when IsRenames differs from the cached constant z195383, which is the
		/// value the one-argument form gives it, PpInfoPutMap receives the key,
		/// StandardFieldOptions of IsRenames, PpInfoStandardFieldOptions and IsRenames; when they
		/// are equal nothing is stored.
		/// </summary>
		public Flowable ExecuteMainGoal(Environment env, Globals globals)
		{
			((Sexp)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(CachedConstants.z195383.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.PpInfoPutMap).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(CachedConstants.z195445.crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoStandardFieldOptions).crossCons(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(Compound.nil)))), null, globals) : Compound.nil).forceAllSolutions();
			// A WithEvents other than FALSE adds the name to the module's with-events list, but
			// only when BasicSkeletonsLoaded is not FALSE; in every other case this step is just
			// TRUE.
			Flowable withEventsResult;
			if ((Sexp)env.lookupVariable(SymbolCatalog.WithEvents).getHead() != Globals.FALSE) withEventsResult = (Sexp)env.lookupVariable(SymbolCatalog.BasicSkeletonsLoaded).getHead() == Globals.FALSE ? Globals.TRUE : ResolveSegmentGoal(env, globals); else withEventsResult = Globals.TRUE;
			withEventsResult.forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsConstant, env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.VarKind).crossCons(CachedConstants.z195957.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.lookupVariable(SymbolCatalog.IsConstant).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(CachedConstants.z195445.crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GlobalConstsValues).crossCons(env.lookupVariable(SymbolCatalog.EPair).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DefaultValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// The two statements above define IsConstant by comparing VarKind with a cached
			// constant. When it holds, they store under the key, in GlobalConstsValues, a pair of
			// the dotted module and variable identifiers with DefaultValue. IsConstant must exist
			// before this call, which reads it again to store IsConstantValue or IsVariable in
			// PropertiesTable.
			env.lookupVariable(SymbolCatalog.PutPropCharac).apply(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(CachedConstants.z195445.crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil))), null, globals).crossCons(((Sexp)env.lookupVariable(SymbolCatalog.IsConstant).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.IsVariable) : env.lookupVariable(SymbolCatalog.IsConstantValue)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// The goal's result is AddGlobalVar, reached through SymbolTableMap, applied to
			// VarName, TypeKeyword, Modifiers and TRUE.
			return MUtils.the_sexecuting(SymbolCatalog.AddGlobalVar, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(Globals.TRUE.crossCons(Compound.nil)))), null, globals);
		} //end ExecuteMainGoal
		

		/// <summary>
		/// Appends VarName to the list stored for CurrentModuleName in WithEventsTable. If the
		/// stored value is a segment, its items are bound to List and VarName goes after them, so
		/// (a b) becomes (a b VarName); any other stored value is replaced by a one-item segment
		/// holding VarName.
		/// </summary>
		public Flowable ResolveSegmentGoal(Environment env, Globals globals)
		{
			Sexp hashValue = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.WithEventsTable).crossCons(Compound.nil)), null, globals).getHead();
			Flowable matchResult;
			Frame frame = PairFrame.nil;
			if ((matchResult = MatchSegmentAtom(hashValue, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) matchResult.getHead());
				return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.WithEventsTable).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.List).crossAppend(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			} else {
				// Nothing was matched, so only an empty frame is adjoined before storing the
				// one-item segment.
				matchResult = PairFrame.nil;
				env = env.adjoin((Frame) matchResult.getHead());
				return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.WithEventsTable).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			} //end if
		} //end ResolveSegmentGoal
		

		/// <summary>
		/// Succeeds only for a SegmentAtom, returning a frame built from its items; anything else
		/// gives the empty stream, which ResolveSegmentGoal treats as having no list yet.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) {
				return MatchSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			} //end if
		} //end MatchSegmentAtom
		

		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		} //end MatchSegment
		

		/// <summary>
		/// Binds List to a new SegmentAtom wrapping the items of exp with a nil tail and returns
		/// the extended frame, so matching a segment value always succeeds.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.List, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
		} //end AddSegmentBinding
		

		/// <summary>
		/// Accepts exactly one argument: an empty list, or a list with a second item, gives the
		/// empty stream, while (v) binds VarKeyword to v.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			} else {
				frame = frame.addBinding(new Binding(SymbolCatalog.VarKeyword, (Flowable)exp.car));
				return frame;
			} //end if
		} //end BindSingleArgument
		

		/// <summary>
		/// Supplies the seven values for the one-argument form. Modifiers becomes a segment holding
		/// PublicMarker's result, IsRenames the cached constant z195383 and WithEvents FALSE, while
		/// name, kind and default value come from VarKeyword through the CVarInfo accessors, and
		/// the type is also passed through CElemDescKType. Each define is forced at once so later
		/// lookups see it.
		/// </summary>
		public Flowable DefineClauseVariables(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.Modifiers, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PublicMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsRenames, (Flowable) CachedConstants.z195383)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.WithEvents, (Flowable) Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VarName, env.lookupVariable(SymbolCatalog.CVarInfoGetName).apply(env.lookupVariable(SymbolCatalog.VarKeyword).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TypeKeyword, env.lookupVariable(SymbolCatalog.CElemDescKType).apply(env.lookupVariable(SymbolCatalog.CVarInfoGetVarType).apply(env.lookupVariable(SymbolCatalog.VarKeyword).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VarKind, env.lookupVariable(SymbolCatalog.CVarInfoGetVarKind).apply(env.lookupVariable(SymbolCatalog.VarKeyword).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.DefaultValue, env.lookupVariable(SymbolCatalog.CVarInfoGetValue).apply(env.lookupVariable(SymbolCatalog.VarKeyword).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The seven values go in the same order BindSevenArguments binds them.
			return env.lookupVariable(SymbolCatalog.SkeletonEvalDim).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(env.lookupVariable(SymbolCatalog.WithEvents).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(SymbolCatalog.VarKind).crossCons(env.lookupVariable(SymbolCatalog.DefaultValue).crossCons(Compound.nil))))))), null, globals);
		} //end DefineClauseVariables
		

		/// <summary>
		/// Selects what apply runs: 0 for the one-argument form, 1 for the seven-argument form.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Globals is not kept; apply receives it on every call.
		/// </summary>
		public GoalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		} //end constructor

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable inptr = null;
			switch(closureid)
			{
				case 1:
				inptr = BindSevenArguments(args, env, globals);
				if (inptr != KStream.theEmptyStream) {
					result = ExecuteMainGoal(env.adjoin((Frame)inptr.getHead()), globals);
				}
				break;
				case 0:
				inptr = BindSingleArgument(args, env, globals);
				if (inptr != KStream.theEmptyStream) {
					result = DefineClauseVariables(env.adjoin((Frame)inptr.getHead()), globals);
				}
				break;
			} //end switch
			// After a failed binding the caller's expression decides the outcome: CallXOperator
			// gets the empty stream, another symbol is returned unchanged, and anything else
			// raises OutOfTheLanguageException.
			if (inptr == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				} //end if
			} //end if

			return result;
		} //end apply

		/// <summary>
		/// Builds a closure with the same id over another environment; null is passed for globals
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new GoalClosure(closureid, env, null);
		} //end getcopy
	} //end GoalClosure
} //end namespace
