/*
 * Implements four pattern-matching closures for a rewriting runtime, and the closureid chosen at
 * construction decides which one apply runs. Each closure first matches its argument list into a
 * binding frame. If the match succeeds, it evaluates a body in the closure's environment extended
 * with that frame. Matching steps return a frame or the empty stream, and they chain through
 * flatmap with GenericInternalFunction continuations that come back through call with a numeric
 * label naming the next step. Closureid 3 recognizes a call on a dot form with a one-element
 * parameter list and builds a new call from the bound parts, while closureid 1 applies an
 * evaluated functor to its depth-first-evaluated arguments.
 */
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.parser;


using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;



using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.evaluator.primitives;

using Zenletia.Kablok.Runtime.evaluator.environments;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq
{

[System.SerializableAttribute()]

	public class RowSelector:ClosureAtom
	{
/// <summary>
/// Entry matcher for closureid 3. It accepts exactly one argument and binds it to Expression in a
/// fresh frame, and zero or several arguments give the empty stream.
/// </summary>
public  Flowable BindSingleOperand ( Compound exp, Environment env, Globals globals )
	{
		 Frame nn = PairFrame.nil;
		if ( (exp!=Compound.nil && exp.cdr==Compound.nil) )
		{
			nn = nn.addBinding(new Binding(KnownSymbols.Expression, exp.car));
			 return nn;
		}
		 return KStream.theEmptyStream;
	}
public  Flowable Evaluate ( Environment env, Globals globals )
	{
		 return EvaluateBody(env,globals);
	}
/// <summary>
/// The bound expression must be a CallMarker form whose first operand is a DotMarker form with
/// exactly two operands and whose second is a ParamListMarker form with exactly one. X is bound to
/// the dot form's first operand and Index to the parameter. On a match the result is the funcall
/// built below; otherwise it is Compound.nil.
/// </summary>
public  Flowable EvaluateBody ( Environment env, Globals globals )
	{
		 Sexp arg = env.lookupVariable(KnownSymbols.Expression).getHead();

		 Flowable args = null;
		 Frame nn = PairFrame.nil;
		if ( (args = MatchRuleHead ( arg, nn, env, globals ))!=KStream.theEmptyStream )
		{
			// Only the first matching frame is used, and the later lookups of X and Index read
			// from it.
			env = env.adjoin((Frame)args.getHead());
			 Flowable funcall = env.lookupVariable(KnownSymbols.FuncallKeyword);

			 Flowable dotFn = env.lookupVariable(KnownSymbols.DotKeyword);

			 Flowable arrowResult = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons(Compound.nil),( Flowable ) null,globals);

			 Flowable idFn = env.lookupVariable(KnownSymbols.IdKeyword);

			 Compound removeAtArgs;

			// The one-element list holding RemoveAtMember is built on first use and kept in the
			// static ControlExtenderSymbols.RemoveAtCompound, so later calls reuse the same
			// Compound.
			if ( ControlExtenderSymbols.RemoveAtCompound!=null ) removeAtArgs = ControlExtenderSymbols.RemoveAtCompound;

 			else
 {
 removeAtArgs = new Compound(ControlExtenderSymbols.RemoveAtMember, Compound.nil); ControlExtenderSymbols.RemoveAtCompound = removeAtArgs; }
			 // Builds funcall(dot(arrowResult, id(removeAtArgs)),
			 // simplify(minus(forceType(integerMarker(), removeParenthesis(Index)),
			 // RemoveAtIndexOneValue))), where each name is the procedure looked up in env. Every
			 // apply takes a cons list built with crossCons and ended by Compound.nil.
			 return funcall.apply(dotFn.apply(arrowResult.crossCons(idFn.apply(removeAtArgs,( Flowable ) null,globals).crossCons(Compound.nil)),( Flowable ) null,globals).crossCons(env.lookupVariable(KnownSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KnownSymbols.MinusKeyword).apply(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.IntegerMarker).apply(Compound.nil,( Flowable ) null,globals).crossCons(env.lookupVariable(KnownSymbols.RemoveParenthesisSimple).apply(env.lookupVariable(KnownSymbols.Index).crossCons(Compound.nil),( Flowable ) null,globals).crossCons(Compound.nil)),( Flowable ) null,globals).crossCons(ControlExtenderSymbols.RemoveAtIndexOneValue.crossCons(Compound.nil)),( Flowable ) null,globals).crossCons(Compound.nil),( Flowable ) null,globals).crossCons(Compound.nil)),( Flowable ) null,globals);
		}
		args = PairFrame.nil;
		 return Compound.nil;
	}
/// <summary>
/// A functor other than CallMarker gives the empty stream; otherwise the operand list is passed on.
/// </summary>
public  Flowable MatchRuleHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.CallMarker))!=( Sexp ) null)
		{
			 return ExpandConjuncts((( Compound ) exp).cdr, cframe, env, globals);
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// Matches the first operand as a dot form. Through label 4 in call, it then runs ExpandRemaining
/// on the other operands for each frame that match produced. An empty operand list fails.
/// </summary>
public  Flowable ExpandConjuncts ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if ( exp!=Compound.nil )
		{
			 Flowable nn = MatchQueryFunctor(exp.car, cframe, env, globals);
			 RowSelector self = this;
			 int label = 4;
			 object[] state = new object[3];
			state[0] = (object) exp.cdr;
			state[1] = env;
			state[2] = globals;
			 return nn.flatmap(new GenericInternalFunction(self,label,state));
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// Matches the next operand as a parameter list, then goes on through label 3 with ExpandSequence
/// on what follows.
/// </summary>
public  Flowable ExpandRemaining ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if ( exp!=Compound.nil )
		{
			 Flowable nn2 = MatchRuleBody(exp.car, cframe, env, globals);
			 RowSelector self = this;
			 int label = 3;
			 object[] state = new object[3];
			state[0] = (object) exp.cdr;
			state[1] = env;
			state[2] = globals;
			 return nn2.flatmap(new GenericInternalFunction(self,label,state));
		}
		 return KStream.theEmptyStream;
	}
public  Flowable ExpandSequence ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		 return ConjoinFrames(exp, exp, cframe, env, globals);
	}
/// <summary>
/// Walks the remaining operands, and PassThroughFrame hands back its frame unchanged. When each
/// result is a singleton, the loop reaches the end and returns the starting frame. Otherwise the
/// rest of the walk resumes through label 2 for each frame, with the unconsumed list and iseg.
/// </summary>
public  Flowable ConjoinFrames ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
	{
		 Flowable nn = null;
		 Frame nn2 = cframe;

		while( exp!=Compound.nil )
		{
			if ((nn = PassThroughFrame(exp.car, nn2, env, globals))!=KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if ( nn.isSingletonStream() )
				{
					nn2 = ( Frame ) nn.getHead();
					continue;
				}
				 RowSelector self = this;
				 int label = 2;
				 object[] state = new object[4];
				state[0] = (object) exp;
				state[1] = (object) iseg;
				state[2] = env;
				state[3] = globals;
				 return nn.flatmap(new GenericInternalFunction(self,label,state));
			}
			 return ReturnFrameIfDone(exp, cframe, env, globals);
		}
		 return ReturnFrameIfDone(exp, cframe, env, globals);
	}
public  Flowable PassThroughFrame ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		 return cframe;
	}
/// <summary>
/// Succeeds only when the whole list has been consumed.
/// </summary>
public  Flowable ReturnFrameIfDone ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if ( exp==Compound.nil )
		{
			 return cframe;
		}
		 return KStream.theEmptyStream;
	}
public  Flowable MatchRuleBody ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.ParamListMarker))!=( Sexp ) null)
		{
			 return AddPatternBinding((( Compound ) exp).cdr, cframe, env, globals);
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// The parameter list must hold exactly one element, which is bound to Index; a two-element list,
/// for example, gives the empty stream.
/// </summary>
public  Flowable AddPatternBinding ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if ( (exp!=Compound.nil && exp.cdr==Compound.nil) )
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.Index, exp.car));
			 return cframe;
		}
		 return KStream.theEmptyStream;
	}
public  Flowable MatchQueryFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.DotMarker))!=( Sexp ) null)
		{
			 return BindPairOperands((( Compound ) exp).cdr, cframe, env, globals);
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// Requires exactly two operands. Only the first is bound to X, and the second is accepted unbound.
/// </summary>
public  Flowable BindPairOperands ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if ( (exp.Length()==2) )
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.X, exp.car));
			exp = exp.cdr;
			exp = exp.cdr;
			 return cframe;
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// Entry matcher for closureid 1, which takes exactly one argument: the expression to resolve.
/// </summary>
public  Flowable StartQuery ( Compound exp, Environment env, Globals globals )
	{
		 Frame nn = PairFrame.nil;
		if ( (exp!=Compound.nil && exp.cdr==Compound.nil) )
		{
			 return ProcessFirstClause(exp.car, nn, env, globals);
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// Splits the expression into functor and rest. Then, through label 0, it binds OriginalStructure
/// to the whole expression in each resulting frame.
/// </summary>
public  Flowable ProcessFirstClause ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		 Flowable nn = null;
		nn = CheckClause(exp, cframe, env, globals);
		 Flowable clauseFrames = nn;

		 RowSelector self = this;
		 int label = 0;
		 object[] state = new object[3];
		state[0] = (object) exp;
		state[1] = env;
		state[2] = globals;
		 return clauseFrames.flatmap(new GenericInternalFunction(self,label,state));
	}
public  Flowable AddSingleBinding ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		cframe = cframe.addBinding(new Binding(KnownSymbols.OriginalStructure, exp));
		 return cframe;
	}
/// <summary>
/// wfeCheckExpression must return non-null, and its result is then treated as a Compound.
/// </summary>
public  Flowable CheckClause ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeCheckExpression(exp))!=( Sexp ) null)
		{
			 return ExtendWithHead(( Compound ) exp, cframe, env, globals);
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// An empty Compound fails. Otherwise Functor is bound to the head, and the tail goes on to become
/// Rest.
/// </summary>
public  Flowable ExtendWithHead ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if ( exp!=Compound.nil )
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.Functor, exp.car));
			exp = exp.cdr;
		}
		else
 {
 return KStream.theEmptyStream; }
		 return AddSegmentBinding(exp, exp, cframe, env, globals);
	}
/// <summary>
/// Rest holds the tail as a SegmentAtom so it can be handled as a sequence; iseg is not read.
/// </summary>
public  Flowable AddSegmentBinding ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
	{
		 return cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
	}
/// <summary>
/// Maps a closureid 2 RowSelector over Rest, so each argument is evaluated depth-first into
/// NewRest. It then evaluates Functor against the optimized environment and applies the result to
/// NewRest, made into a list by crossAppend. Both values are forced to all solutions first. For
/// f(a, b), Result is Eval(f) applied to the depth-first values of a and b.
/// </summary>
public  Flowable ResolveQuery ( Environment env, Globals globals )
	{
		((Sexp)env.defineVariable(KnownSymbols.NewRest, env.lookupVariable(KnownSymbols.MapSegment).apply(new RowSelector(2,env,globals).crossCons(env.lookupVariable(KnownSymbols.Rest).crossCons(Compound.nil)),( Flowable ) null,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.Eval).apply(env.lookupVariable(KnownSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),( Flowable ) null,globals).apply(env.lookupVariable(KnownSymbols.NewRest).crossAppend(Compound.nil),( Flowable ) null,globals))).forceAllSolutions();
		 return env.lookupVariable(KnownSymbols.Result);
	}
/// <summary>
/// Entry matcher for closureid 2, which binds its single argument to X.
/// </summary>
public  Flowable BindFirstOperand ( Compound exp, Environment env, Globals globals )
	{
		 Frame nn = PairFrame.nil;
		if ( (exp!=Compound.nil && exp.cdr==Compound.nil) )
		{
			nn = nn.addBinding(new Binding(KnownSymbols.X, exp.car));
			 return nn;
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// Evaluates X depth-first; ResolveQuery's segment map runs this once per argument.
/// </summary>
public  Flowable ApplyLookup ( Environment env, Globals globals )
	{
		 return env.lookupVariable(KnownSymbols.EvalDepthFirst).apply(env.lookupVariable(KnownSymbols.X).crossCons(Compound.nil),( Flowable ) null,globals);
	}
/// <summary>
/// Entry matcher for closureid 0, which binds its single argument to X.
/// </summary>
public  Flowable BindHeadOperand ( Compound exp, Environment env, Globals globals )
	{
		 Frame nn = PairFrame.nil;
		if ( (exp!=Compound.nil && exp.cdr==Compound.nil) )
		{
			nn = nn.addBinding(new Binding(KnownSymbols.X, exp.car));
			 return nn;
		}
		 return KStream.theEmptyStream;
	}
/// <summary>
/// Evaluates X against the optimized environment and forces all solutions into Result.
/// </summary>
public  Flowable SimplifyQuery ( Environment env, Globals globals )
	{
		((Sexp)env.defineVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.Eval).apply(env.lookupVariable(KnownSymbols.X).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),( Flowable ) null,globals))).forceAllSolutions();
		 return env.lookupVariable(KnownSymbols.Result);
	}
/// <summary>
/// Continuation dispatcher. Each label here matches a label given to a GenericInternalFunction
/// above, state holds the captured arguments in the order they were stored, and arg is the frame
/// from the previous step. Label 1 adjoins the frame to this closure's own env, keeps the result in
/// the static InternalFunction.addjoinresult, and resolves the query there.
/// </summary>
public  override Flowable call ( int label, object[] state, Sexp arg )
	{	Flowable result = null;
		switch(label) {
		case 4: result = ExpandRemaining((Compound)state[0],( Frame ) arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 3: result = ExpandSequence((Compound)state[0],( Frame ) arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 2: result = ConjoinFrames((Compound)state[0],(Compound)state[1],( Frame ) arg, (Environment)state[2], (Globals)state[3]);
		break;
	case 1: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result = ResolveQuery(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
	case 0: result = AddSingleBinding((Sexp)state[0],( Frame ) arg, (Environment)state[1], (Globals)state[2]);
		break;
} return result;
	}

/// <summary>
/// Chooses the behavior of apply: 0 simplifies, 1 resolves a query, 2 does a depth-first lookup,
/// and 3 rewrites a call.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored; only env passes to the base closure.
/// </summary>
public RowSelector(int cid, Environment env, Globals globals):base(env) { 	closureid = cid;}
/// <summary>

/// Apply the closure

/// </summary>

/// <param name="args">The actual arguments.</param>

/// <param name="exp">The expression that should use the closure.</param>

/// <returns>The result of applying the closure on the actual arguments</returns>

public  override Flowable apply ( Compound args, Flowable exp, Globals globals )
	{
		 Flowable result = null;
		 Flowable bindings = null;
		switch(closureid) {
		case 2: bindings = BindFirstOperand(args, env, globals);
		if ( bindings!=KStream.theEmptyStream )
		{
			result = ApplyLookup(env.adjoin((Frame)bindings.getHead()), globals);
		}
		break;
	case 3: bindings = BindSingleOperand(args, env, globals);
		if ( bindings!=KStream.theEmptyStream )
		{
			result = Evaluate(env.adjoin((Frame)bindings.getHead()), globals);
		}
		break;
	case 1: bindings = StartQuery(args, env, globals);
		if ( bindings!=KStream.theEmptyStream )
		{
			// Under CallXOperator, every frame from StartQuery is resolved lazily through label 1,
			// not just the first.
			if ( exp!=KnownSymbols.CallXOperator )
			{
				result = ResolveQuery(env.adjoin((Frame)bindings.getHead()), globals);
			}
			else
			{
 RowSelector self = this;
 int label = 1;object[] state = new object[1];
state[0] = (object) globals;result = bindings.flatmap(new GenericInternalFunction(self,label,state));
			}
		}
		break;
	case 0: bindings = BindHeadOperand(args, env, globals);
		if ( bindings!=KStream.theEmptyStream )
		{
			result = SimplifyQuery(env.adjoin((Frame)bindings.getHead()), globals);
		}
		break;
}
		// On a failed match, CallXOperator yields the empty stream, a symbol caller expression is
		// returned as it is, and anything else raises OutOfTheLanguageException.
		if ( bindings==KStream.theEmptyStream )
		{
			if ( exp==KnownSymbols.CallXOperator )
			{
				result = KStream.theEmptyStream;
			}
			else if ( exp is SymbolAtom )
			{
				result = exp;
			}
			else
 {
 throw new OutOfTheLanguageException(exp); }
		}
		 return result;
	}
/// <summary>

/// Get a copy of the closure.

/// </summary>

/// <param name="env">The environment in which the closure will be copied.</param>

/// <returns>The copy of the closure.</returns>

public  override ClosureAtom getcopy ( Environment env )
	{
		 // The copy keeps closureid and takes the new environment. Passing null for globals has no
		 // effect, since the constructor does not store it.
		 return new RowSelector(closureid, env, null);
	}
	}
}
