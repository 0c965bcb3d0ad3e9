/*
 * Four closures of a pattern-matching interpreter, chosen by closureid, that work out a type or
 * enum type for an expression. Each case of apply first matches the argument list against a fixed
 * shape. A match gives a Frame of bindings and a mismatch gives KStream.theEmptyStream. On a match
 * the case body runs in env extended with that frame. Bodies call procedures looked up by name in
 * the environment, and use forceAllSolutions so that a defined or assigned variable is settled
 * before a later step reads it. Backtracking searches pass numbered continuations to flatmap,
 * interleave and GenericPromise, and call routes each label back to the method it stands for,
 * together with that continuation's captured state array.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures20
{

/// <summary>
/// A closure atom whose behaviour is fixed by closureid (0 to 3) and whose bodies read and write
/// variables in the inherited env.
/// </summary>
[System.Serializable]
public class ConstraintClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Selects the case run by apply; getcopy carries it over, so a copy behaves the same in a new
	/// environment.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored; apply and call receive globals on each invocation
	/// instead.
	/// </summary>
	public ConstraintClosure(int cid, Environment env, Globals globals) : base(env) {
		this.closureid = cid;
	}
	/// <summary>
	/// Returns the case body's result when the arguments match its shape; otherwise the fallback
	/// after the switch decides the result from exp.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable  result = null;
		Flowable  tmp1 = null;
		
        bool b4;
	switch (closureid) {
		case 3 : {
			// Matches only when there are exactly two arguments; ClassDefinition and ElemName are
			// then visible to ResolveArgument.
			tmp1 = MakeTwoArgumentFrame(args, env, globals);
			b4 = ( tmp1 == KStream.theEmptyStream );
			if ( !b4 ) {
			result = ResolveArgument(env.adjoin((Frame) tmp1.getHead()), globals);
		}
		break;}
		case 2 : {
			// Matches only a single argument, which is bound to Exp.
			tmp1 = BindSingleArgument(args, env, globals);
			b4 = ( tmp1 == KStream.theEmptyStream );
			if ( !b4 ) {
			result = DefineInitialVariables(env.adjoin((Frame) tmp1.getHead()), globals);
		}
		break;}
		case 1 : {
			// Matches one argument of the form (AmpDot x y) and binds X, Y and Exp.
			tmp1 = ExtractFirstArgument(args, env, globals);
			b4 = ( tmp1 == KStream.theEmptyStream );
			if ( !b4 ) {
			// Under Callxoperator every matching frame is evaluated lazily through label 4;
			// otherwise only the first frame is used.
			b4 = ( exp == UpgradeSymbols.Callxoperator );
			if ( !b4 ) {
			result = EvaluateFinalQuery(env.adjoin((Frame) tmp1.getHead()), globals);
		}
			 else {
			result = tmp1.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
		}
		}
		break;}
		case 0 : {
			// Accepts exactly one argument and binds nothing, so ReturnEmptyList runs for any
			// single argument.
			tmp1 = ValidateEmptyArguments(args, env, globals);
			b4 = ( tmp1 == KStream.theEmptyStream );
			if ( !b4 ) {
			result = ReturnEmptyList(env.adjoin((Frame) tmp1.getHead()), globals);
		}
		break;}
	}
		// No match: under Callxoperator this yields an empty stream so a caller can treat it as no
		// solution; a symbol exp is returned as is; any other exp is rejected.
		b4 = ( tmp1 == KStream.theEmptyStream );
		if ( b4 ) {
		b4 = ( exp == UpgradeSymbols.Callxoperator );
		if ( b4 ) {
		result = KStream.theEmptyStream;
	}
		 else {
		b4 = ( exp is SymbolAtom );
		if ( b4 ) {
		result = exp;
	}
		 else {
		throw new OutOfTheLanguageException(exp);
	}
	}
	}
		return result;
	}
    /// <summary>
    /// The copy is bound to the given environment, and globals is passed as null because the
    /// constructor ignores it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
    return new ConstraintClosure(closureid, env, null);
 }
	/// <summary>
	/// Continuation dispatcher; the layout of state is fixed by the object array built where each
	/// label is created, e.g. label 1 expects {remaining list, whole segment, original frame, env,
	/// globals}.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable  result = null;
		switch (label) {
		case 6 :
			result = ReduceTrueCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
		case 5 :
			result = ReduceFalseCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
		case 4 :
			// The adjoined environment is stored in the shared static
			// InternalFunction.addjoinresult before it is passed on.
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			result = EvaluateFinalQuery(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 3 :
			result = BindClauseExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 2 :
			result = CheckSingleSymbol((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 1 :
			// Resumes the segment scan one element past the position that already produced a
			// match.
			result = ScanSegmentList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 0 :
			result = ScanAllElements((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		return result;
	}
	/// <summary>
	/// For exactly two arguments binds the first to ClassDefinition and the second to ElemName; any
	/// other count yields the empty stream.
	/// </summary>
	public Flowable MakeTwoArgumentFrame(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if ( exp.Length() == 2 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.ClassDefinition, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.ElemName, exp.car));
		return cframe;
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	public Flowable ResolveArgument(Environment env, Globals globals) {
		return ApplyProcedureToArguments(env, globals);
	}
	/// <summary>
	/// Calls GetHash with (ElemName ClassDefinition) and sorts its first result into three forms,
	/// tried in order: nil gives nil; (Epair type argtypes) gives AmpFunType applied to type and
	/// argtypes; anything else is bound to Type and returned unchanged.
	/// </summary>
	public Flowable ApplyProcedureToArguments(Environment env, Globals globals) {
		Sexp expr1 = env.lookupVariable(UpgradeSymbols.GetHash).apply(env.lookupVariable(UpgradeSymbols.ElemName).crossCons(env.lookupVariable(UpgradeSymbols.ClassDefinition).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead();
		Flowable  rsp1 = null;
		Frame cframe1 = PairFrame.nil;
		bool a = ( ( rsp1 = RequireEmptyTail(expr1, PairFrame.nil, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		return Compound.nil;
	}
		a = ( ( rsp1 = MatchFirstFunctor(expr1, cframe1, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		env = env.adjoin((Frame) rsp1.getHead());
		return env.lookupVariable(UpgradeSymbols.AmpFunType).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.ArgTypes).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
	}
		a = ( ( rsp1 = AddResultBinding(expr1, PairFrame.nil, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		env = env.adjoin((Frame) rsp1.getHead());
		return env.lookupVariable(UpgradeSymbols.Type);
	}
		 else {
		throw new OutOfTheLanguageException((Flowable) VbNameTable.MatchCaseFlag);
	}
	}
	/// <summary>
	/// Always succeeds by binding the whole expression to Type, so it is tried last as a catch-all.
	/// </summary>
	public Flowable AddResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, expr));
		return cframe;
	}
	/// <summary>
	/// Succeeds only for an Epair compound; its two operands are then bound to Type and ArgTypes.
	/// </summary>
	public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair);
		if ( exp != null ) {
		return BindTwoFromTail((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	public Flowable BindTwoFromTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 2 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgTypes, exp.car));
		return cframe;
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// Succeeds only when expr is Compound.nil, returning the frame without adding any binding.
	/// </summary>
	public Flowable RequireEmptyTail(Sexp expr, Frame cframe, Environment env, Globals globals) {
		bool b0 = expr == Compound.nil;
		if ( !b0 ) {
		return KStream.theEmptyStream;
	}
		return cframe;
	}
	public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// The test is true for an empty list or one with more than one element, so only a
		// one-element list is bound.
		bool b0 = ( exp == Compound.nil ) || ( exp.cdr != Compound.nil );
		if ( !b0 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, exp.car));
		return cframe;
	}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Obj and Prop are created as nil and TypeCompleteName is created here; the later steps only
	/// assign them through setVariable. ExpType is the type GetOnlyType gives for Exp; when IsAEnum
	/// reports that type as an enum it is returned directly, otherwise the enum type is searched
	/// from the expression's parts.
	/// </summary>
	public Flowable DefineInitialVariables(Environment env, Globals globals) {
		((Sexp) env.defineVariable(UpgradeSymbols.TypeCompleteName, (Flowable) Compound.nil)).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.Obj, (Flowable) Compound.nil)).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.Prop, (Flowable) Compound.nil)).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.ExpType, env.lookupVariable(UpgradeSymbols.GetOnlyType).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
		bool b0 = env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.ExpType).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE;
		if ( b0 ) {
		return EvaluateLoopCondition(env, globals);
	}
		 else {
		return env.lookupVariable(UpgradeSymbols.ExpType);
	}
	}
	/// <summary>
	/// EvaluateQuery fills Obj and Prop. When Obj is not null, TypeCompleteName becomes the
	/// complete name of Obj's type. The result is nil if that name is null or equal to
	/// VbNameTable.IntegerMinusOne. Otherwise the name is converted to dotted form, joined with
	/// Prop by AmpDot, and passed to GetEnumType.
	/// </summary>
	public Flowable EvaluateLoopCondition(Environment env, Globals globals) {
		EvaluateQuery(env, globals).forceAllSolutions();
		bool b0 = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Obj).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE;
		if ( !b0 ) {
		env.setVariable(UpgradeSymbols.TypeCompleteName, SolveWithBindings(env, globals)).forceAllSolutions();
	}
		Flowable  tmp1 = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.TypeCompleteName).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		// Label 6 makes an "or": a non-false IsNull result is kept, otherwise the Equal test
		// decides through label 5.
		b0 = tmp1.flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals })).getHead() != Globals.FALSE;
		if ( b0 ) {
		return Compound.nil;
	}
		return env.lookupVariable(UpgradeSymbols.GetEnumType).apply(env.lookupVariable(UpgradeSymbols.AmpDot).apply(MUtils.the_sexecuting(UpgradeSymbols.CompleteNameToDot, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.TypeCompleteName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Prop).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
	}
	/// <summary>
	/// First operand of the or in EvaluateLoopCondition. A symbolic value cannot be tested, so it
	/// throws. A non-false value ends the test. FALSE evaluates Equal and passes its results to
	/// label 5.
	/// </summary>
	public Flowable ReduceTrueCondition(Sexp arg, Environment env, Globals globals) {
		bool a = ( arg.symbolicP() );
		if ( a ) {
		throw new UnknownErrorException("Condition not reducible to constant");
	}
		a = ( arg != Globals.FALSE );
		if ( !a ) {
		Flowable  result = env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.TypeCompleteName).crossCons((( Sexp ) VbNameTable.IntegerMinusOne).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		return result.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
	}
		 else {
		return arg;
	}
	}
	/// <summary>
	/// Second operand of the same or: a symbolic value throws, FALSE stays FALSE and any other
	/// value is returned as the truth value.
	/// </summary>
	public Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals) {
		bool a = ( arg.symbolicP() );
		if ( a ) {
		throw new UnknownErrorException("Condition not reducible to constant");
	}
		a = ( arg != Globals.FALSE );
		if ( !a ) {
		return Globals.FALSE;
	}
		 else {
		return arg;
	}
	}
	/// <summary>
	/// Asks SymbolTableStar for the type of Obj. For the form (AmpType name) the name is wrapped
	/// with AmpType again. For (AmpTypeDot parts...) the parts are spliced back into AmpTypeDot by
	/// crossAppend and reduced with ReduceTypeDots. In both cases GetCompleteName gives the result.
	/// Any other form gives nil.
	/// </summary>
	public Flowable SolveWithBindings(Environment env, Globals globals) {
		Sexp expr1 = MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Obj).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead();
		Flowable  rsp1 = null;
		Frame cframe1 = PairFrame.nil;
		bool a = ( ( rsp1 = MatchFunctorForSingle(expr1, cframe1, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		env = env.adjoin((Frame) rsp1.getHead());
		return MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.AmpType).apply(env.lookupVariable(UpgradeSymbols.TypeName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
	}
		a = ( ( rsp1 = MatchFunctorForSegment(expr1, cframe1, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		env = env.adjoin((Frame) rsp1.getHead());
		return MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(env.lookupVariable(UpgradeSymbols.AmpTypeDot).apply(env.lookupVariable(UpgradeSymbols.Type).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
	}
		 else {
		return Compound.nil;
	}
	}
	/// <summary>
	/// Succeeds only for an AmpTypeDot compound; all of its operands become one segment bound to
	/// Type.
	/// </summary>
	public Flowable MatchFunctorForSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpTypeDot);
		if ( exp != null ) {
		return BindSegmentTail((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentFrame(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// The segment runs from the first operand to the end of the list, e.g. (AmpTypeDot a b c)
		// binds Type to the segment a b c.
		return cframe.addBinding(new Binding(UpgradeSymbols.Type, new SegmentAtom(exp, (Compound) Compound.nil)));
	}
	/// <summary>
	/// Succeeds only for an AmpType compound with exactly one operand, which is bound to TypeName.
	/// </summary>
	public Flowable MatchFunctorForSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType);
		if ( exp != null ) {
		return BindSingleTail((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		bool b0 = ( exp == Compound.nil ) || ( exp.cdr != Compound.nil );
		if ( !b0 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeName, exp.car));
		return cframe;
	}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Splits Exp into Obj and Prop. For (AmpDot x y), Obj is x and Prop is y. For (AmpId x), Obj
	/// is the dotted complete name of the left side of the complete expression, and Prop is the
	/// whole Exp. Any other form leaves Obj nil.
	/// </summary>
	public Flowable EvaluateQuery(Environment env, Globals globals) {
		Sexp expr1 = env.lookupVariable(UpgradeSymbols.Exp).getHead();
		Flowable  rsp1 = null;
		Frame cframe1 = PairFrame.nil;
		bool a = ( ( rsp1 = MatchFirstStage(expr1, cframe1, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		env = env.adjoin((Frame) rsp1.getHead());
		return ProcessSecondStage(env, globals);
	}
		a = ( ( rsp1 = MatchSecondFunctor(expr1, cframe1, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		env = env.adjoin((Frame) rsp1.getHead());
		return AssignResultVariable(env, globals);
	}
		 else {
		rsp1 = PairFrame.nil;
		env = env.adjoin((Frame) rsp1.getHead());
		// Obj is reset to nil, so a form that is not recognized leaves Prop at its previous value
		// and makes the later IsNull test on Obj true.
		return env.setVariable(UpgradeSymbols.Obj, (Flowable) Compound.nil);
	}
	}
	public Flowable AssignResultVariable(Environment env, Globals globals) {
		// Obj is forced first so it is assigned before Prop; the Prop assignment is returned
		// unforced and EvaluateLoopCondition forces it.
		env.setVariable(UpgradeSymbols.Obj, MUtils.the_sexecuting(UpgradeSymbols.CompleteNameToDot, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.GetLeftSide).apply(env.lookupVariable(UpgradeSymbols.GetCompleteExp).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
		return env.setVariable(UpgradeSymbols.Prop, env.lookupVariable(UpgradeSymbols.Exp));
	}
	public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Succeeds only for an AmpId compound with exactly one operand, which is bound to X.
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId);
		if ( exp != null ) {
		return BindSecondTail((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	public Flowable BindSecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		bool b0 = ( exp == Compound.nil ) || ( exp.cdr != Compound.nil );
		if ( !b0 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
		return cframe;
	}
		return KStream.theEmptyStream;
	}
	public Flowable ProcessSecondStage(Environment env, Globals globals) {
		// X and Y come from the AmpDot match made by MatchFirstStage.
		env.setVariable(UpgradeSymbols.Obj, env.lookupVariable(UpgradeSymbols.X)).forceAllSolutions();
		return env.setVariable(UpgradeSymbols.Prop, env.lookupVariable(UpgradeSymbols.Y));
	}
	public Flowable MatchFirstStage(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDot);
		if ( exp != null ) {
		return BindFirstStage((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// Exactly two operands are required; (AmpDot a b) binds X to a and Y to b.
	/// </summary>
	public Flowable BindFirstStage(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 2 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Y, exp.car));
		return cframe;
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		bool b0 = ( exp == Compound.nil ) || ( exp.cdr != Compound.nil );
		if ( !b0 ) {
		// The clause matcher binds X and Y, and label 3 then adds Exp bound to the whole clause
		// for each frame it yields.
		return ProcessClauseFlatmap(exp.car, cframe, env, globals);
	}
		return KStream.theEmptyStream;
	}
	public Flowable ProcessClauseFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable  result1 = MatchClauseFunctor(exp, cframe, env, globals);
		return result1.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
	}
	/// <summary>
	/// Binds the unmatched clause, so the body can pass the full AmpDot expression on to other
	/// procedures.
	/// </summary>
	public Flowable BindClauseExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, exp));
		return cframe;
	}
	public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDot);
		if ( exp != null ) {
		return BindClauseTail((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// Same two-operand rule as BindFirstStage; a clause with one or three operands gives no frame.
	/// </summary>
	public Flowable BindClauseTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 2 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Y, exp.car));
		return cframe;
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// EnumType holds the type found for the property in EnumProps. When it is not null it is
	/// returned; otherwise the enum type of the ancestor expression given by GetAncestorExp is
	/// returned.
	/// </summary>
	public Flowable EvaluateFinalQuery(Environment env, Globals globals) {
		((Sexp) env.defineVariable(UpgradeSymbols.EnumType, ComputeQueryResult(env, globals))).forceAllSolutions();
		bool b0 = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.EnumType).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE;
		if ( b0 ) {
		return env.lookupVariable(UpgradeSymbols.EnumType);
	}
		 else {
		return env.lookupVariable(UpgradeSymbols.GetEnumType).apply(env.lookupVariable(UpgradeSymbols.GetAncestorExp).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
	}
	}
	public Flowable ComputeQueryResult(Environment env, Globals globals) {
		// Calls Epair with EnumProps and the formatted Exp. Only the first solution is used: its
		// form is searched for a pair whose name matches.
		Sexp expr1 = env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.EnumProps).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead();
		Flowable  rsp1 = null;
		Frame cframe1 = PairFrame.nil;
		bool a = ( ( rsp1 = MatchQueryFunctor(expr1, cframe1, env, globals) ) != KStream.theEmptyStream );
		if ( a ) {
		env = env.adjoin((Frame) rsp1.getHead());
		return env.lookupVariable(UpgradeSymbols.Type);
	}
		 else {
		// nil when no pair in the list carries the requested name.
		return Compound.nil;
	}
	}
	public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair);
		if ( exp != null ) {
		return ProcessQueryList((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// Expects the first operand to be a segment of (Epair name type) entries; each match is
	/// checked by label 2 against the operands after it.
	/// </summary>
	public Flowable ProcessQueryList(Compound exp, Frame cframe, Environment env, Globals globals) {
		bool b0 = exp == Compound.nil;
		if ( !b0 ) {
		Flowable  result1 = MatchSegmentArgument(exp.car, cframe, env, globals);
		return result1.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
	}
		return KStream.theEmptyStream;
	}
	public Flowable CheckSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Only one remaining operand is allowed, and it must be equalp to the name bound to
		// PropCompleteName by the element scan.
		bool b0 = ( exp == Compound.nil ) || ( exp.cdr != Compound.nil ) || !cframe.getBinding(UpgradeSymbols.PropCompleteName).firstValue().equalp(exp.car);
		if ( !b0 ) {
		return cframe;
	}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Only a SegmentAtom operand is searched; any other operand gives the empty stream.
	/// </summary>
	public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ( exp is SegmentAtom ) {
		return ExtractSegmentValue((( SegmentAtom ) exp).segmentValue(), cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	public Flowable ExtractSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ScanSegmentList(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries each list position in turn, binding S1 to the prefix before it; sa is shared with the
	/// frame, so setEnd grows that prefix as the loop advances. On the first match the results are
	/// interleaved with a lazy promise that resumes from the next position with the original frame
	/// c1, so later matches are also found. E.g. scanning (A B C) where only B matches: A fails, S1
	/// becomes (A), B binds PropCompleteName and Type, S2 is (C), and the promise resumes at (C).
	/// </summary>
	public Flowable ScanSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame c1 = cframe;
		Flowable  tmp1 = null;
		SegmentAtom sa = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, sa));
		while ( exp != Compound.nil ) {
		bool b0 = ( tmp1 = ProcessFirstElement(exp, cframe, env, globals) ) != KStream.theEmptyStream;
		if ( b0 ) {
		return tmp1.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, c1, env, globals }));
	}
		exp = exp.cdr;
		sa.setEnd(exp);
	}
		// Here exp is nil, so this returns the empty stream after no position matched.
		return ProcessFirstElement(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the element at the current position as an Epair and, through label 0, binds the
	/// elements after it as S2.
	/// </summary>
	public Flowable ProcessFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
		bool b0 = exp == Compound.nil;
		if ( !b0 ) {
		Flowable  result1 = MatchElementFunctor(exp.car, cframe, env, globals);
		return result1.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
	}
		return KStream.theEmptyStream;
	}
	public Flowable ScanAllElements(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentResult(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentResult(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// The segment runs from exp to the end of the list.
		return cframe.addBinding(new Binding(UpgradeSymbols.S2, new SegmentAtom(exp, (Compound) Compound.nil)));
	}
	public Flowable MatchElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair);
		if ( exp != null ) {
		return BindElementPair((( Compound ) exp).cdr, cframe, env, globals);
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// An entry must be (Epair name type) with exactly two operands; name goes to PropCompleteName
	/// and type to Type.
	/// </summary>
	public Flowable BindElementPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		if ( exp.Length() == 2 ) {
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.PropCompleteName, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp.car));
		return cframe;
	}
		 else {
		return KStream.theEmptyStream;
	}
	}
	/// <summary>
	/// Accepts only a one-element list and adds no bindings, returning the empty frame.
	/// </summary>
	public Flowable ValidateEmptyArguments(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		bool b0 = ( exp == Compound.nil ) || ( exp.cdr != Compound.nil );
		if ( !b0 ) {
		return cframe;
	}
		return KStream.theEmptyStream;
	}
	public Flowable ReturnEmptyList(Environment env, Globals globals) {
		return Compound.nil;
	}
}
}
