/*
 * A closure that, when applied to a parsed call expression, checks the call's shape and, if it
 * fits, adds generated statements through the StatementsControl and returns a result expression.
 * apply binds the arguments, and RunExecute runs a matcher chain that continues through call
 * labels 1 and 0 and binds XMarker, YMarker, TheParams and Flags. BindAndEvaluate then defines
 * three temporary names (command, adapter, dataset) and runs fixed steps in order, ending with
 * EvaluateRecordsetLoop, whose value is returned. Each branch turns a truth value from a pattern
 * test or IsEqualPredicate into an ifinternalfunction that calls back into ifmethod with a
 * numbered label. The steps share the adjoined environment, the three temporary names and the
 * one-element argument lists cached in static CompoundCache fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
//ADODB.Connection.Execute
[Serializable]
public class ADODB_Connection_Execute:ClosureAtom
{
	/// <summary>
	/// The closure keeps this environment; apply builds its bindings on this.env, not on the
	/// caller's environment.
	/// </summary>
	public ADODB_Connection_Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
	{

	}
	/// <summary>
	/// Entry point when the closure is applied. It binds the argument list, then hands off to
	/// RunExecute, whose Flowable is returned unchanged.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Environment env;
		// MUtils.mmpat binds the argument list under ParserSymbols.Expression on top of the
		// closure's environment. RunExecute reads it back from the returned environment with
		// lookupVariable.
		env = (Environment)MUtils.mmpat(ParserSymbols.Expression,args,this.env);
		return RunExecute(env,globals);
	}
	/// <summary>
	/// Takes the first value of Expression and matches it against the shape (CallOption (DotOption
	/// x y) (ParamListOption p...) f...). For example, that shape with params (p1 p2) and a
	/// trailing t binds XMarker=x, YMarker=y, TheParams=segment(p1 p2) and Flags=segment(t).
	/// </summary>
	public Flowable RunExecute(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.Expression).getHead();
		// Matching starts from PairFrame.nil, an empty frame, so every binding comes from this one
		// expression. A mismatch anywhere in the chain yields KStream.theEmptyStream.
		cframe = MatchArgumentHead(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
				// Only the first frame of the match is used. Every later step looks up TheParams
				// and Flags in this adjoined environment.
				env = env.adjoin((Frame) cframe.getHead());
			return BindAndEvaluate(env,globals);
		} else
			{
				// reset
				cframe = PairFrame.nil;
			// A call that does not fit the shape returns Compound.nil, and BindAndEvaluate never
			// runs, so no temporary names or statements are created.
			return Compound.nil;
		}

	}
	/// <summary>
	/// Runs strictly in this order: define three temporary names, then ProcessCursor, the flags
	/// test that may run ExecuteQuery, ProcessUpdates, ProcessAssignments, embedded call 2 and the
	/// def of the command variable. It then returns EvaluateRecordsetLoop's value. Each
	/// intermediate Flowable is forced with forceAllSolutions because only its effects are wanted,
	/// and forcing makes them happen before the next step.
	/// </summary>
	public Flowable BindAndEvaluate(Environment env,Globals globals)
	{
		Environment newEnv;

		newEnv = env;
		// GenerateNewName is looked up as a function and applied to a cached one-element list. Its
		// result becomes the value of TmpVariableCommandName, which ExecuteQuery, ifmethod and the
		// final def read back.
		SymbolAtom commandVar = ParserSymbols.TmpVariableCommandName;
		Flowable commandVal = env.lookupVariable(ParserSymbols.GenerateNewName);
		Compound commandCons;
		// The argument list is built only once and kept in a static CompoundCache field, so later
		// calls from any instance reuse the same Compound.
		if (CompoundCache.z11347 != null)
				commandCons = CompoundCache.z11347;
		else
			{
			commandCons = new Compound(CompoundCache.m1346, Compound.nil);
			CompoundCache.z11347 = commandCons;
		}
		((Sexp)newEnv.defineVariable(commandVar , commandVal.apply(commandCons, null, globals))).forceAllSolutions();

		// Same pattern for the adapter name. newEnv is reset to env, so all three definitions go
		// into the same environment object.
		newEnv = env;
		SymbolAtom adapterVar = ParserSymbols.TmpVariableAdapterName;
		Flowable adapterVal = env.lookupVariable(ParserSymbols.GenerateNewName);
		Compound adapterCons;
		if (CompoundCache.m1350 != null)
				adapterCons = CompoundCache.m1350;
		else
			{
			adapterCons = new Compound(CompoundCache.z11349, Compound.nil);
			CompoundCache.m1350 = adapterCons;
		}
		((Sexp)newEnv.defineVariable(adapterVar , adapterVal.apply(adapterCons, null, globals))).forceAllSolutions();

		// Same pattern for the dataset name, which labels 18, 22, 30, 46, 50 and 58 and
		// ExecuteQuery read.
		newEnv = env;
		SymbolAtom datasetVar = ParserSymbols.TmpVariableDatasetName;
		Flowable datasetVal = env.lookupVariable(ParserSymbols.GenerateNewName);
		Compound datasetCons;
		if (CompoundCache.z11353 != null)
				datasetCons = CompoundCache.z11353;
		else
			{
			datasetCons = new Compound(CompoundCache.m1352, Compound.nil);
			CompoundCache.z11353 = datasetCons;
		}
		((Sexp)newEnv.defineVariable(datasetVar , datasetVal.apply(datasetCons, null, globals))).forceAllSolutions();

		// ProcessCursor adds adapter-call statements only when there are at least two params. It
		// must run after the three names exist, because its branches read them.
		ProcessCursor(env, globals).forceAllSolutions();

		// Every Has* test returns TRUE only for Flags exactly (TRUE). The first flatmap maps that
		// truth value through labels 31/32, which yield TRUE or FALSE. The second chooses label
		// 33, which only yields TRUE, or label 34, which runs ExecuteQuery. Forcing the chain is
		// what makes ExecuteQuery's statements be added.
		HasMatchingPattern(env, globals).flatmap(new ifinternalfunction(32, 31, this, env, globals)).flatmap(new ifinternalfunction(34, 33, this, env, globals)).forceAllSolutions();

		// ProcessUpdates needs three or more params and may add embedded call 0.
		ProcessUpdates(env, globals).forceAllSolutions();

		// ProcessAssignments needs one or more params and may add embedded call 1.
		ProcessAssignments(env, globals).forceAllSolutions();

		// Passes AddPreStatsEmbedded an EnvironmentCallSexp with label 2, carrying the current env
		// and globals, so it sees the bindings and temporary names made above.
		MUtils.the_sexecuting(ParserSymbols.AddPreStatsEmbedded,env.lookupVariable(ParserSymbols.StatementsControl)).apply(
new EnvironmentCallSexp(2, env, globals).crossCons(Compound.nil), null,globals).forceAllSolutions();

		// The def of the command variable, def(commandName, constructor(commandType)), is added
		// after all statements from the steps above. It is built from a cached one-element type
		// list.
		Flowable addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
		Flowable def = env.lookupVariable(ParserSymbols.DefKeyword);
		Flowable commandName = env.lookupVariable(ParserSymbols.TmpVariableCommandName);
		Flowable constructor = env.lookupVariable(ParserSymbols.ConstructorKeyword);
		Compound commandType;
		if (CompoundCache.z11419 != null)
				commandType = CompoundCache.z11419;
		else
			{
			commandType = new Compound(CompoundCache.z1955, Compound.nil);
			CompoundCache.z11419 = commandType;
		}
		addPreStats.apply(def.apply(commandName.crossCons(constructor.apply(commandType, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		// Only this step's Flowable is handed back unforced; it forms the value that replaces the
		// call.
		return EvaluateRecordsetLoop(env,globals);
	}
	/// <summary>
	/// Computes the result value, not statements. With at least two params, it compares
	/// TheRecordsAffected to the DefaultValueOption value. Labels 51/52 turn that into TRUE or
	/// FALSE, and labels 53/54 then pick a flags-driven branch.
	/// </summary>
	public Flowable EvaluateRecordsetLoop(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.TheParams).getHead();
		// Needs TheParams to be a segment of two or more items. For example, (a b c) binds
		// TheCommand=a, TheRecordsAffected=b and Rest=(c).
		cframe = BindSegmentHead(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
			// DefaultValueOption is applied with no arguments. Its value and TheRecordsAffected
			// form the two-element list given to IsEqualPredicate.
			return env.lookupVariable(ParserSymbols.IsEqualPredicate).apply(env.lookupVariable(ParserSymbols.TheRecordsAffected).crossCons(
			env.lookupVariable(ParserSymbols.DefaultValueOption).apply(Compound.nil,null, globals
			).crossCons(Compound.nil)),null,
			globals).flatmap(new ifinternalfunction(52, 51, this, env, globals)).flatmap(
new ifinternalfunction(54, 53, this, env, globals));
		} else
			{
				// reset
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
			// With fewer than two params, only Flags decides. Label 57 yields a call of the
			// command's cached member, and label 58 yields the dataset identifier.
			return HasMatchingRows(env,globals).flatmap(
new ifinternalfunction(56, 55, this, env, globals)).flatmap(
new ifinternalfunction(58, 57, this, env, globals));
		}
	}
	/// <summary>
	/// All six Has* methods run this same test on Flags. It returns TRUE only when Flags is a
	/// SegmentAtom of exactly one element equalp Globals.TRUE. For example, (TRUE) gives TRUE,
	/// while (), (TRUE TRUE) and (FALSE) give FALSE.
	/// </summary>
	public Flowable HasMatchingRows(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.Flags).getHead();
		cframe = MatchSegmentFrame(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
			return Globals.TRUE;
		} else
			{
				// reset
				cframe = PairFrame.nil;
			return Globals.FALSE;
		}

	}
	/// <summary>
	/// Unwraps the SegmentAtom and checks its list. A value that is not a segment fails. On success
	/// the frame comes back as given, because nothing is bound.
	/// </summary>
	public Flowable MatchSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		Flowable result;
			if(expr is SegmentAtom)
			{
				result = MatchCompoundFrame(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			} else
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchCompoundFrame(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	// Read through the negations, it passes only when exp is non-empty, its cdr is nil and its
	// single car equalp Globals.TRUE.
	if(!((exp==Compound.nil)||(((Compound)exp).cdr!=Compound.nil)||!((Compound)exp).car.equalp(Globals.TRUE)))
		return cframe;
	else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same single-TRUE test on Flags. Label 54 uses it to choose between label 49 (assign the
	/// command call to the result) and label 50 (dataset identifier).
	/// </summary>
	public Flowable HasMatchingFields(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.Flags).getHead();
		cframe = MatchFieldSegment(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
			return Globals.TRUE;
		} else
			{
				// reset
				cframe = PairFrame.nil;
			return Globals.FALSE;
		}

	}
	public Flowable MatchFieldSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		Flowable result;
			if(expr is SegmentAtom)
			{
				result = MatchFieldCompound(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			} else
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchFieldCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	// Same condition as MatchCompoundFrame: exactly one element, equal to TRUE.
	if(!((exp==Compound.nil)||(((Compound)exp).cdr!=Compound.nil)||!((Compound)exp).car.equalp(Globals.TRUE)))
		return cframe;
	else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same single-TRUE test on Flags. Label 53 uses it to choose between label 45 (command member
	/// call) and label 46 (dataset identifier).
	/// </summary>
	public Flowable HasMatchingArgs(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.Flags).getHead();
		cframe = MatchArgSegment(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
			return Globals.TRUE;
		} else
			{
				// reset
				cframe = PairFrame.nil;
			return Globals.FALSE;
		}

	}
	public Flowable MatchArgSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		Flowable result;
			if(expr is SegmentAtom)
			{
				result = MatchArgCompound(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			} else
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchArgCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	// Same one-element TRUE condition as the other Has* helpers.
	if(!((exp==Compound.nil)||(((Compound)exp).cdr!=Compound.nil)||!((Compound)exp).car.equalp(Globals.TRUE)))
		return cframe;
	else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// TheParams must be a SegmentAtom. Any other value fails before any binding is made.
	/// </summary>
	public Flowable BindSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
			if(exp is SegmentAtom)
			{
				return BindFirstTwoItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else
				return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the first two elements in order and passes the remainder on. (a) or () fails with
	/// KStream.theEmptyStream.
	/// </summary>
	public Flowable BindFirstTwoItems(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheCommand, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheRecordsAffected, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		return BindRemainingItems(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds Rest to a new SegmentAtom over the leftover list, which may be nil, and returns the
	/// extended frame.
	/// </summary>
	public Flowable BindRemainingItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
						return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Needs at least one param. It compares TheCommand with the default value; labels 39/40 give
	/// TRUE or FALSE, and label 41 adds nothing while label 42 adds embedded call 1. With no params
	/// it returns an empty Seq form instead.
	/// </summary>
	public Flowable ProcessAssignments(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.TheParams).getHead();
		cframe = BindSegmentArgs(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.IsEqualPredicate).apply(env.lookupVariable(ParserSymbols.TheCommand).crossCons(
			env.lookupVariable(ParserSymbols.DefaultValueOption).apply(Compound.nil,null, globals
			).crossCons(Compound.nil)),null,
			globals).flatmap(new ifinternalfunction(40, 39, this, env, globals)).flatmap(
new ifinternalfunction(42, 41, this, env, globals));
		} else
			{
				// reset
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.SeqKeyword).apply(Compound.nil,null,
			globals);
		}
	}
	/// <summary>
	/// Non-segment TheParams fails, so the else branch of ProcessAssignments applies.
	/// </summary>
	public Flowable BindSegmentArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
			if(exp is SegmentAtom)
			{
				return BindSingleArg(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else
				return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds only the first element. (a b) gives TheCommand=a and Rest=(b); () fails.
	/// </summary>
	public Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheCommand, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		return BindRemainderArgs(exp, exp, cframe, env, globals);
	}
	public Flowable BindRemainderArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
						return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Needs at least three params and compares the third (TheOptions) with the default value.
	/// Labels 35/36 give TRUE or FALSE, and label 37 adds nothing while label 38 adds embedded call
	/// 0. Fewer params yield an empty Seq form.
	/// </summary>
	public Flowable ProcessUpdates(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.TheParams).getHead();
		cframe = BindSegmentTriple(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.IsEqualPredicate).apply(env.lookupVariable(ParserSymbols.TheOptions).crossCons(
			env.lookupVariable(ParserSymbols.DefaultValueOption).apply(Compound.nil,null, globals
			).crossCons(Compound.nil)),null,
			globals).flatmap(new ifinternalfunction(36, 35, this, env, globals)).flatmap(
new ifinternalfunction(38, 37, this, env, globals));
		} else
			{
				// reset
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.SeqKeyword).apply(Compound.nil,null,
			globals);
		}
	}
	/// <summary>
	/// Non-segment TheParams fails, so ProcessUpdates takes its Seq branch.
	/// </summary>
	public Flowable BindSegmentTriple(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
			if(exp is SegmentAtom)
			{
				return BindFirstThreeItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else
				return KStream.theEmptyStream;
	}
	/// <summary>
	/// (a b c d) binds TheCommand=a, TheRecordsAffected=b, TheOptions=c and Rest=(d). A list
	/// shorter than three fails at the first missing element.
	/// </summary>
	public Flowable BindFirstThreeItems(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheCommand, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheRecordsAffected, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheOptions, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		return BindTailItems(exp, exp, cframe, env, globals);
	}
	public Flowable BindTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
						return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Same single-TRUE test on Flags. BindAndEvaluate uses it to decide whether ExecuteQuery runs.
	/// </summary>
	public Flowable HasMatchingPattern(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.Flags).getHead();
		cframe = MatchPatternSegment(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
			return Globals.TRUE;
		} else
			{
				// reset
				cframe = PairFrame.nil;
			return Globals.FALSE;
		}

	}
	public Flowable MatchPatternSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		Flowable result;
			if(expr is SegmentAtom)
			{
				result = MatchPatternCompound(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			} else
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchPatternCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	// Passes only for a one-element list whose element equalp TRUE.
	if(!((exp==Compound.nil)||(((Compound)exp).cdr!=Compound.nil)||!((Compound)exp).car.equalp(Globals.TRUE)))
		return cframe;
	else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Adds five statements in this call order: dataset = new(dataset type, param()); def dataset;
	/// adapter.member = command; adapter = new(adapter type, param()); def adapter. The final
	/// emitted order depends on how AddPreStats places statements, so reordering these calls can
	/// change the output.
	/// </summary>
	public Flowable ExecuteQuery(Environment env,Globals globals)
	{
		// PrepareRecords is forced first, so its adapter-call statement (one-param case only) is
		// added before the five below.
		PrepareRecords(env, globals).forceAllSolutions();

		// AddPreStats is looked up again from StatementsControl for each statement, not kept from
		// a previous step.
		Flowable addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
		Flowable datasetId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableDatasetName).crossCons(Compound.nil), null, globals);
		Flowable datasetType = env.lookupVariable(ParserSymbols.ConstructorKeyword).apply(DatasetTypeArgs(), null, globals);
		Flowable newDataset = env.lookupVariable(ParserSymbols.NewKeyword).apply(datasetType.crossCons(
			env.lookupVariable(ParserSymbols.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		addPreStats.apply(env.lookupVariable(ParserSymbols.AssignKeyword).apply(datasetId.crossCons(newDataset.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();

		// Declares the dataset variable with the same cached type list used in the new expression
		// above.
		addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
		addPreStats.apply(env.lookupVariable(ParserSymbols.DefKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableDatasetName).crossCons(
			env.lookupVariable(ParserSymbols.ConstructorKeyword).apply(DatasetTypeArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();

		// Builds adapter.member from a cached one-element member list and assigns the command
		// identifier to it.
		addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
		Flowable adapterId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableAdapterName).crossCons(Compound.nil), null, globals);
		Flowable adapterMember = env.lookupVariable(ParserSymbols.IdKeyword).apply(AdapterMemberArgs(), null, globals);
		Flowable memberAccess = env.lookupVariable(ParserSymbols.DotKeyword).apply(adapterId.crossCons(adapterMember.crossCons(Compound.nil)), null, globals);
		Flowable commandId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableCommandName).crossCons(Compound.nil), null, globals);
		addPreStats.apply(env.lookupVariable(ParserSymbols.AssignKeyword).apply(memberAccess.crossCons(commandId.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();

		addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
		adapterId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableAdapterName).crossCons(Compound.nil), null, globals);
		Flowable adapterType = env.lookupVariable(ParserSymbols.ConstructorKeyword).apply(AdapterTypeArgs(), null, globals);
		Flowable newAdapter = env.lookupVariable(ParserSymbols.NewKeyword).apply(adapterType.crossCons(
			env.lookupVariable(ParserSymbols.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		addPreStats.apply(env.lookupVariable(ParserSymbols.AssignKeyword).apply(adapterId.crossCons(newAdapter.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();

		// The last statement's Flowable is returned unforced. The forceAllSolutions on the chain
		// in BindAndEvaluate runs it through label 34.
		addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
		return addPreStats.apply(env.lookupVariable(ParserSymbols.DefKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableAdapterName).crossCons(
			env.lookupVariable(ParserSymbols.ConstructorKeyword).apply(AdapterTypeArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Applies only when TheParams holds exactly one item. It compares that item with the default
	/// value; label 29 adds nothing, while label 30 adds a call of the adapter method on the
	/// dataset. Otherwise it returns an empty Seq form.
	/// </summary>
	public Flowable PrepareRecords(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.TheParams).getHead();
		cframe = MatchPreparedSegment(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.IsEqualPredicate).apply(env.lookupVariable(ParserSymbols.TheCommand).crossCons(
			env.lookupVariable(ParserSymbols.DefaultValueOption).apply(Compound.nil,null, globals
			).crossCons(Compound.nil)),null,
			globals).flatmap(new ifinternalfunction(28, 27, this, env, globals)).flatmap(
new ifinternalfunction(30, 29, this, env, globals));
		} else
			{
				// reset
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.SeqKeyword).apply(Compound.nil,null,
			globals);
		}
	}
	public Flowable MatchPreparedSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		Flowable result;
			if(expr is SegmentAtom)
			{
				result = MatchPreparedCompound(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			} else
				return KStream.theEmptyStream;
		return cframe;
	}
	/// <summary>
	/// Unlike the Has* tests, any single element passes and is bound to TheCommand. For example,
	/// (a) gives TheCommand=a, while () and (a b) fail.
	/// </summary>
	public Flowable MatchPreparedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!((exp==Compound.nil)||(exp.cdr!=Compound.nil)))
	{
		cframe = cframe.addBinding(new Binding(ParserSymbols.TheCommand, exp.car));
		return cframe;
	}
	else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Needs at least two params and compares TheRecordsAffected with the default value. Label 25
	/// tests Flags and may add adapter.method(dataset) (label 18). Label 26 tests Flags and may add
	/// result(recordsAffected) = adapter.method(dataset) (label 22). Fewer params give an empty Seq
	/// form.
	/// </summary>
	public Flowable ProcessCursor(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.TheParams).getHead();
		cframe = BindColumnSegment(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.IsEqualPredicate).apply(env.lookupVariable(ParserSymbols.TheRecordsAffected).crossCons(
			env.lookupVariable(ParserSymbols.DefaultValueOption).apply(Compound.nil,null, globals
			).crossCons(Compound.nil)),null,
			globals).flatmap(new ifinternalfunction(24, 23, this, env, globals)).flatmap(
new ifinternalfunction(26, 25, this, env, globals));
		} else
			{
				// reset
				cframe = PairFrame.nil;
				env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(ParserSymbols.SeqKeyword).apply(Compound.nil,null,
			globals);
		}
	}
	/// <summary>
	/// Same single-TRUE test on Flags. Label 26 uses it to choose between label 21 (nothing) and
	/// label 22 (assignment statement).
	/// </summary>
	public Flowable HasExecutedRows(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.Flags).getHead();
		cframe = MatchExecutedSegment(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
			return Globals.TRUE;
		} else
			{
				// reset
				cframe = PairFrame.nil;
			return Globals.FALSE;
		}

	}
	public Flowable MatchExecutedSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		Flowable result;
			if(expr is SegmentAtom)
			{
				result = MatchExecutedCompound(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			} else
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchExecutedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!((exp==Compound.nil)||(((Compound)exp).cdr!=Compound.nil)||!((Compound)exp).car.equalp(Globals.TRUE)))
		return cframe;
	else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same single-TRUE test on Flags. Label 25 uses it to choose between label 17 (nothing) and
	/// label 18 (adapter call statement).
	/// </summary>
	public Flowable HasMatchingColumns(Environment env,Globals globals)
	{
		Sexp expr;
		Flowable cframe;
		expr=env.lookupVariable(ParserSymbols.Flags).getHead();
		cframe = MatchColumnSegment(expr, PairFrame.nil, env, globals);
		if (cframe != KStream.theEmptyStream)
			{
			return Globals.TRUE;
		} else
			{
				// reset
				cframe = PairFrame.nil;
			return Globals.FALSE;
		}

	}
	public Flowable MatchColumnSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
		Flowable result;
			if(expr is SegmentAtom)
			{
				result = MatchColumnCompound(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			} else
				return KStream.theEmptyStream;
		return cframe;
	}
	public Flowable MatchColumnCompound(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(!((exp==Compound.nil)||(((Compound)exp).cdr!=Compound.nil)||!((Compound)exp).car.equalp(Globals.TRUE)))
		return cframe;
	else
		return KStream.theEmptyStream;
	}
	public Flowable BindColumnSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
			if(exp is SegmentAtom)
			{
				return BindColumnFirstItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else
				return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the same symbols as BindFirstTwoItems. (a b) gives TheCommand=a, TheRecordsAffected=b
	/// and Rest=().
	/// </summary>
	public Flowable BindColumnFirstItems(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheCommand, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		if(exp!=Compound.nil)
		{
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheRecordsAffected, exp.car));
			exp = exp.cdr;
		} else
			return KStream.theEmptyStream;
		return BindColumnTailItems(exp, exp, cframe, env, globals);
	}
	public Flowable BindColumnTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
						return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// wfeFunctorCheckExpression returns non-null only when exp is headed by CallOption. The cdr of
	/// its result is the call's argument list.
	/// </summary>
	public Flowable MatchArgumentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallOption))!=null)
		{
			return ExecuteArguments(((Compound) exp).cdr, cframe, env, globals);
		} else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first argument is matched now. The remaining list, env and globals are stored in a state
	/// array for GenericInternalFunction label 1, which call runs on each frame produced. An empty
	/// argument list fails.
	/// </summary>
	public Flowable ExecuteArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(exp!=Compound.nil)
		{
			Flowable result;
			result = EvaluateFirstArgument(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return result.flatmap(new GenericInternalFunction(this, 1, state));
	} else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Second stage, reached through call label 1 with the frame bound so far. The next element
	/// must be a ParamListOption node, and its continuation is label 0. A call with only the
	/// DotOption argument fails here.
	/// </summary>
	public Flowable ApplyArgumentsLabelOne(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	if(exp!=Compound.nil)
		{
			Flowable result;
			result = MatchFunctorHead(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return result.flatmap(new GenericInternalFunction(this, 0, state));
	} else
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Final stage, reached through call label 0. Everything after the param list, possibly
	/// nothing, is bound as the Flags segment.
	/// </summary>
	public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindArgumentTail(exp, exp, cframe, env, globals);
	}
	public Flowable BindArgumentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
						return cframe = cframe.addBinding(new Binding(ParserSymbols.Flags, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Requires a ParamListOption head. Its cdr becomes the param list.
	/// </summary>
	public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListOption))!=null)
		{
			return ExecuteFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
		} else
			return KStream.theEmptyStream;
	}
	public Flowable ExecuteFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindArgumentHeadBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// TheParams is bound to a segment over the whole param list, so an empty list still matches
	/// here, and the later Process* methods treat it as having no params.
	/// </summary>
	public Flowable BindArgumentHeadBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
						return cframe = cframe.addBinding(new Binding(ParserSymbols.TheParams, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// The first argument must be a DotOption node with exactly two operands.
	/// </summary>
	public Flowable EvaluateFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
	{ 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotOption))!=null)
		{
			return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
		} else
			return KStream.theEmptyStream;
	}
	/// <summary>
	/// Length()==2 is exact. (x y) binds XMarker=x and YMarker=y, while (x) or (x y z) fails.
	/// </summary>
	public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
			if(exp.Length()==2)
			{
			cframe = cframe.addBinding(new Binding(ParserSymbols.XMarker, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(ParserSymbols.YMarker, exp.car));
			exp = exp.cdr;
				return cframe;
			} else
				return KStream.theEmptyStream;
	}

	/// <summary>
	/// Lazily builds the one-element type list used by both new and def for the dataset in
	/// ExecuteQuery. It is stored in a static field, so later calls return the same object.
	/// </summary>
	private static Compound DatasetTypeArgs()
	{
		if (CompoundCache.z11383 == null)
			CompoundCache.z11383 = new Compound(CompoundCache.m474, Compound.nil);
		return CompoundCache.z11383;
	}

	/// <summary>
	/// Same lazy caching for the adapter type list, used in two ExecuteQuery statements.
	/// </summary>
	private static Compound AdapterTypeArgs()
	{
		if (CompoundCache.m1388 == null)
			CompoundCache.m1388 = new Compound(CompoundCache.m962, Compound.nil);
		return CompoundCache.m1388;
	}

	/// <summary>
	/// Cached member-name list for the adapter.member assignment in ExecuteQuery.
	/// </summary>
	private static Compound AdapterMemberArgs()
	{
		if (CompoundCache.z11387 == null)
			CompoundCache.z11387 = new Compound(CompoundCache.m1386, Compound.nil);
		return CompoundCache.z11387;
	}

	/// <summary>
	/// Cached member-name list for the command member called in labels 45, 49 and 57.
	/// </summary>
	private static Compound CommandMemberArgs()
	{
		if (CompoundCache.m1426 == null)
			CompoundCache.m1426 = new Compound(CompoundCache.z11425, Compound.nil);
		return CompoundCache.m1426;
	}

	/// <summary>
	/// Cached method-name list for the adapter call in labels 18, 22 and 30.
	/// </summary>
	private static Compound AdapterMethodArgs()
	{
		if (CompoundCache.z11363 == null)
			CompoundCache.z11363 = new Compound(CompoundCache.m966, Compound.nil);
		return CompoundCache.z11363;
	}

	/// <summary>
	/// Continuation dispatch for GenericInternalFunction. state holds the remaining list, env and
	/// globals in that order, and arg is the frame produced by the previous match stage.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		switch(label)
		{case 1:
		{
			return ApplyArgumentsLabelOne( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		}
		case 0:
		{
			return BindArgumentList( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		}
	}
		// Labels other than 0 and 1 yield null.
		return null;
	}

	/// <summary>
	/// Branch bodies for every ifinternalfunction created in this class, keyed by label. Each
	/// branch rebuilds its expression from the environment it was given, so it sees the bindings
	/// adjoined by the method that created it.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals)
	{
		switch(label)
		{
		// Yields funcall(dot(id(command name), id(cached member))). This expression is the result
		// value, not an added statement.
		case 45:
		case 57:
		{
			Flowable commandId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableCommandName).crossCons(Compound.nil), null, globals);
			Flowable memberId = env.lookupVariable(ParserSymbols.IdKeyword).apply(CommandMemberArgs(), null, globals);
			return env.lookupVariable(ParserSymbols.FuncallKeyword).apply(env.lookupVariable(ParserSymbols.DotKeyword).apply(
			commandId.crossCons(memberId.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		// Yields the dataset identifier as the result value.
		case 46:
		case 50:
		case 58:
		{
			return env.lookupVariable(ParserSymbols.IdKeyword).apply(
			env.lookupVariable(ParserSymbols.TmpVariableDatasetName).crossCons(Compound.nil),null,
			globals);
		}
		// Second-level choice inside EvaluateRecordsetLoop: HasMatchingArgs leads to label 45 or
		// 46.
		case 53:
		{
			return HasMatchingArgs( env, globals).flatmap(new ifinternalfunction(44, 43, this, env, globals)).flatmap(
new ifinternalfunction(46, 45, this, env, globals));
		}
		// Other second-level choice: HasMatchingFields leads to label 49 or 50.
		case 54:
		{
			return HasMatchingFields( env, globals).flatmap(new ifinternalfunction(48, 47, this, env, globals)).flatmap(
new ifinternalfunction(50, 49, this, env, globals));
		}
		// Yields the assignment result(TheRecordsAffected) = funcall(command.member) as the value.
		// Unlike label 22, it is not added through AddPreStats.
		case 49:
		{
			Flowable result = env.lookupVariable(ParserSymbols.ResultArrow).apply(env.lookupVariable(ParserSymbols.TheRecordsAffected).crossCons(Compound.nil), null, globals);
			Flowable commandId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableCommandName).crossCons(Compound.nil), null, globals);
			Flowable memberId = env.lookupVariable(ParserSymbols.IdKeyword).apply(CommandMemberArgs(), null, globals);
			Flowable memberAccess = env.lookupVariable(ParserSymbols.DotKeyword).apply(commandId.crossCons(memberId.crossCons(Compound.nil)), null, globals);
			Flowable funcall = env.lookupVariable(ParserSymbols.FuncallKeyword).apply(memberAccess.crossCons(Compound.nil), null, globals);
			return env.lookupVariable(ParserSymbols.AssignKeyword).apply(result.crossCons(funcall.crossCons(Compound.nil)), null, globals);
		}
		// Adds embedded call 1 with this env, which carries ProcessAssignments' TheCommand and
		// Rest bindings.
		case 42:
		{
			return MUtils.the_sexecuting(ParserSymbols.AddPreStatsEmbedded, env.lookupVariable(ParserSymbols.StatementsControl)).apply(
			new EnvironmentCallSexp(1, env, globals).crossCons(Compound.nil), null,
globals);
		}
		// Adds embedded call 0 with this env, which carries ProcessUpdates' three-item bindings.
		case 38:
		{
			return MUtils.the_sexecuting(ParserSymbols.AddPreStatsEmbedded, env.lookupVariable(ParserSymbols.StatementsControl)).apply(
			new EnvironmentCallSexp(0, env, globals).crossCons(Compound.nil), null,
globals);
		}
		// Runs ExecuteQuery, whose last statement is forced by BindAndEvaluate's chain.
		case 34:
		{
			return ExecuteQuery( env, globals);
		}
		// Labels 18 and 30 add the same statement, funcall(adapter.method, dataset).
		case 18:
		case 30:
		{
			Flowable addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
			Flowable adapterId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableAdapterName).crossCons(Compound.nil), null, globals);
			Flowable methodId = env.lookupVariable(ParserSymbols.IdKeyword).apply(AdapterMethodArgs(), null, globals);
			Flowable memberAccess = env.lookupVariable(ParserSymbols.DotKeyword).apply(adapterId.crossCons(methodId.crossCons(Compound.nil)), null, globals);
			Flowable datasetId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableDatasetName).crossCons(Compound.nil), null, globals);
			return addPreStats.apply(env.lookupVariable(ParserSymbols.FuncallKeyword).apply(memberAccess.crossCons(datasetId.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		// Nested choice within ProcessCursor: HasMatchingColumns leads to label 17 or 18.
		case 25:
		{
			return HasMatchingColumns( env, globals).flatmap(new ifinternalfunction(16, 15, this, env, globals)).flatmap(
new ifinternalfunction(18, 17, this, env, globals));
		}
		// Nested choice within ProcessCursor: HasExecutedRows leads to label 21 or 22.
		case 26:
		{
			return HasExecutedRows( env, globals).flatmap(new ifinternalfunction(20, 19, this, env, globals)).flatmap(
new ifinternalfunction(22, 21, this, env, globals));
		}
		// Adds result(TheRecordsAffected) = adapter.method(dataset) as a statement.
		case 22:
		{
			Flowable addPreStats = MUtils.the_sexecuting(ParserSymbols.AddPreStats, env.lookupVariable(ParserSymbols.StatementsControl));
			Flowable result = env.lookupVariable(ParserSymbols.ResultArrow).apply(env.lookupVariable(ParserSymbols.TheRecordsAffected).crossCons(Compound.nil), null, globals);
			Flowable adapterId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableAdapterName).crossCons(Compound.nil), null, globals);
			Flowable methodId = env.lookupVariable(ParserSymbols.IdKeyword).apply(AdapterMethodArgs(), null, globals);
			Flowable memberAccess = env.lookupVariable(ParserSymbols.DotKeyword).apply(adapterId.crossCons(methodId.crossCons(Compound.nil)), null, globals);
			Flowable datasetId = env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.TmpVariableDatasetName).crossCons(Compound.nil), null, globals);
			Flowable funcall = env.lookupVariable(ParserSymbols.FuncallKeyword).apply(memberAccess.crossCons(datasetId.crossCons(Compound.nil)), null, globals);
			return addPreStats.apply(env.lookupVariable(ParserSymbols.AssignKeyword).apply(result.crossCons(funcall.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		// These branches add nothing and yield TRUE, either as the outcome of a first-level
		// flatmap or as an empty second-level branch.
		case 15:
		case 17:
		case 19:
		case 21:
		case 23:
		case 27:
		case 29:
		case 31:
		case 33:
		case 35:
		case 37:
		case 39:
		case 41:
		case 43:
		case 47:
		case 51:
		case 55:
		{
			return Globals.TRUE;
		}
		// These first-level branches yield FALSE for the following flatmap.
		case 16:
		case 20:
		case 24:
		case 28:
		case 32:
		case 36:
		case 40:
		case 44:
		case 48:
		case 52:
		case 56:
		{
			return Globals.FALSE;
		}
	}
		// Labels not listed yield null.
		return null;
	}
}
}
