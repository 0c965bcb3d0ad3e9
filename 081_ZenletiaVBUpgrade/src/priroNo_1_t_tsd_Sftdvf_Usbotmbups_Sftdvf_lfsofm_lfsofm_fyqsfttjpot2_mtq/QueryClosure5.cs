/*
 * Implements a closure whose closureid picks one of four argument patterns: apply matches the
 * argument list against that pattern and, on a match, runs the paired body in the closure's
 * environment extended with the matched frame. Each match step returns either a Frame, meaning a
 * match with its bindings so far, or KStream.theEmptyStream, meaning no match. Multi-part patterns
 * chain these steps through flatmap or interleave, using GenericInternalFunction and
 * GenericPromise objects that re-enter call with a numeric label and a captured state array. Each
 * body applies the values bound to CommentSymbol and NameSymbol to one of F0–F3 and forces every
 * solution of that call. It then returns a value looked up from the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	/// <summary>
	/// Closure atom whose pattern and body are fixed at construction by closureid, so this one
	/// class serves four pattern/body pairs.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure5 : ClosureAtom
	{

		/// <summary>
		/// Selects the pair used in apply. 0 expects a Call form led by PercentId of
		/// RdbFetchCursor, 1 a Call form led by PercentId of RdbFetchParam, 2 a form whose first
		/// item is ? or %?, and 3 a NullKeyword form with no arguments.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored, which is why getcopy can pass null for it.
		/// </summary>
		public QueryClosure5(int cid, Environment env,  Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Re-entry point for the continuations created below. label picks the step, state is the
		/// array captured when the continuation was built, and arg carries the current frame; body
		/// labels take the frame from arg.getHead().
		/// </summary>
		public override Flowable call(int label, object[]  state, Sexp arg)
		{

			Flowable result = null;

			switch (label)
			{
				// Label 0 continues closure 0 once the PercentId/RdbFetchCursor item matched.
				// state holds the remaining items, env and globals, and the rest must be a single
				// Param form.
				case 0:result = EvaluateSeventhClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;
				// Body labels adjoin the frame to this closure's own env, not a captured one. They
				// store the result in the shared static InternalFunction.addjoinresult before
				// running the body.
				case 1:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result = ExecuteThirdAssertion(InternalFunction.addjoinresult, (Globals)state[0]);break;
				// Label 2 continues closure 1 with the remaining items after the
				// PercentId/RdbFetchParam item matched.
				case 2:result = EvaluateFourthClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;
				case 3:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result = ExecuteSecondAssertion(InternalFunction.addjoinresult, (Globals)state[0]);break;
				// Label 4 is the lazy %? alternative requested by interleave. state holds the
				// original item and the frame it started from.
				case 4:result = MatchSymbolOrTyped((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
				// Label 5 continues closure 2: after ? or %? matched, exactly three more items
				// must follow.
				case 5:result = BindTripleFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;
				case 6:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result = ExecuteRuleQuery(InternalFunction.addjoinresult, (Globals)state[0]);break;
				case 7:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result = ExecuteAssertion(InternalFunction.addjoinresult, (Globals)state[0]);break;
			}


			return result;
		}

		/// <summary>
		/// exp chooses the result mode. CallXOperatorSymbol asks for a stream of results over all
		/// matching frames, while any other exp runs the body once on the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,  Globals globals)
		{
			Flowable ans = null, cframes=null;


			switch (this.closureid)
			{
				case 0:
					cframes = EvaluateSixthClause(args,env,globals);
					// A non-empty stream means the pattern matched at least once.
					if (object.ReferenceEquals(cframes , KStream.theEmptyStream ) == false)
					{
						if (object.ReferenceEquals(exp , ReservedSymbols.CallXOperatorSymbol ) == false)
						{
							// Only the head frame is used here, so later matches are never
							// evaluated.
							ans = ExecuteThirdAssertion(env.adjoin((Frame)cframes.getHead()), globals);
						}
						else
						{
							// Each frame comes back through call with label 1, which adjoins it
							// and runs ExecuteThirdAssertion.
							ans = cframes.flatmap(new GenericInternalFunction( this, 1, new object[]{globals}));
						}
					}
					break;
				case 1:
					cframes = EvaluateThirdClause(args,env,globals);
					if (object.ReferenceEquals(cframes , KStream.theEmptyStream ) == false)
					{
						if (object.ReferenceEquals(exp , ReservedSymbols.CallXOperatorSymbol ) == false)
						{
							ans = ExecuteSecondAssertion(env.adjoin((Frame)cframes.getHead()), globals);
						}
						else
						{
							ans = cframes.flatmap(new GenericInternalFunction( this, 3, new object[]{globals}));
						}
					}
					break;
				case 2:
					cframes = EvaluateSecondClause(args,env,globals);
					if (object.ReferenceEquals(cframes , KStream.theEmptyStream ) == false)
					{
						if (object.ReferenceEquals(exp , ReservedSymbols.CallXOperatorSymbol ) == false)
						{
							ans = ExecuteRuleQuery(env.adjoin((Frame)cframes.getHead()), globals);
						}
						else
						{
							ans = cframes.flatmap(new GenericInternalFunction( this, 6, new object[]{globals}));
						}
					}
					break;
				case 3:
					cframes = EvaluateFirstClause(args,env,globals);
					if (object.ReferenceEquals(cframes , KStream.theEmptyStream ) == false)
					{
						if (object.ReferenceEquals(exp , ReservedSymbols.CallXOperatorSymbol ) == false)
						{
							ans = ExecuteAssertion(env.adjoin((Frame)cframes.getHead()), globals);
						}
						else
						{
							ans = cframes.flatmap(new GenericInternalFunction( this, 7, new object[]{globals}));
						}
					}
					break;
			}

			// On no match, stream mode yields an empty stream and a symbol exp is returned as is.
			// Any other exp raises OutOfTheLanguageException.
			if (object.ReferenceEquals(cframes , KStream.theEmptyStream )){
				if((object)exp == (object)ReservedSymbols.CallXOperatorSymbol ){
					ans = KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
					ans = exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}

			return ans;
		}

		/// <summary>
		/// The copy keeps closureid and binds the given env; the null globals is harmless because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure5(this.closureid, env, null );
		}

		/// <summary>
		/// Pattern for closure 3. The guard rejects nil and any list whose cdr is not nil, so only
		/// a one-element argument list passes. Matching starts from the empty PairFrame.nil.
		/// </summary>
		public Flowable EvaluateFirstClause(Compound exp, Environment env,  Globals globals)
		{
			Frame startFrame = PairFrame.nil;

			if (!(object.ReferenceEquals(exp , Compound.nil ) || (object.ReferenceEquals(exp.cdr , Compound.nil ) == false)))
			{
				return EvaluateClauseHead(exp.car, startFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A non-null helper result is treated as a compound whose cdr holds the form's arguments.
		/// Null means the item is not a NullKeywordSymbol form.
		/// </summary>
		public Flowable EvaluateClauseHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.NullKeywordSymbol)) != null)
			{
				return MatchTailEnd(((Compound)exp).cdr, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The NullKeyword form must have no arguments, and the frame is returned unchanged, so
		/// closure 3 binds nothing.
		/// </summary>
		public Flowable MatchTailEnd(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (object.ReferenceEquals(exp , Compound.nil ))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closure 3. It applies the NameSymbol value to a one-element list of the F3
		/// value, then the CommentSymbol value to that result. forceAllSolutions makes the call run
		/// now; its result is discarded and the ObjectTypeSymbol value is returned.
		/// </summary>
		public Flowable ExecuteAssertion(Environment env,  Globals globals)
		{
			env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.F3Symbol).crossCons(Compound.nil ), null , globals).crossCons(Compound.nil ), null , globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.ObjectTypeSymbol);
		}

		/// <summary>
		/// Pattern for closure 2: one argument, checked by wfeCheckExpression, then split into a
		/// leading item and exactly three more items.
		/// </summary>
		public Flowable EvaluateSecondClause(Compound exp, Environment env,  Globals globals)
		{
			Frame startFrame = PairFrame.nil;

			if (!(object.ReferenceEquals(exp , Compound.nil ) || (object.ReferenceEquals(exp.cdr , Compound.nil ) == false)))
			{
				return EvaluateSecondHead(exp.car, startFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSecondHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ExpandClauses((Compound)exp, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first item goes through InterleaveClause, and for every frame it yields, label 5
		/// binds the remaining items. An empty compound is no match.
		/// </summary>
		public Flowable ExpandClauses(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(object.ReferenceEquals(exp , Compound.nil ) == false)
			{
				return InterleaveClause(exp.car, cframe, env , globals).flatmap(new GenericInternalFunction( this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Example: remaining items (a b c) bind ExprSymbol to a, ExprTrueSymbol to b and
		/// ExprFalseSymbol to c. Any other length gives the empty stream. cframe is reassigned
		/// after each addBinding so each binding builds on the previous frame.
		/// </summary>
		public Flowable BindTripleFrame(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(ReservedSymbols.ExprSymbol, (Flowable)exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ReservedSymbols.ExprTrueSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ReservedSymbols.ExprFalseSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;

			}else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries two alternatives for the same item. The QuestionSymbol match runs now, and the
		/// PercentQuestionSymbol match is deferred in a label-4 promise. interleave merges the two,
		/// and framex keeps the incoming frame for the promise.
		/// </summary>
		public Flowable InterleaveClause(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{
			Frame framex = cframe;
			Flowable results = null;

			results = MatchSymbolAlternate(exp, cframe, env, globals);

			return results.interleave(new GenericPromise( this, 4 , new object[]{exp, framex, env, globals}));


		}

		/// <summary>
		/// Accepts the symbol itself or a typed expression whose inner expression equals it. The
		/// frame passes through unchanged, adding no bindings.
		/// </summary>
		public Flowable MatchSymbolOrTyped(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if (!(exp.equalp((Sexp)ReservedSymbols.PercentQuestionSymbol ) || (exp.typedExpressionp() && ((Sexp)exp.getExpression()).equalp((Sexp)ReservedSymbols.PercentQuestionSymbol )))){
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Same test as MatchSymbolOrTyped, but for QuestionSymbol.
		/// </summary>
		public Flowable MatchSymbolAlternate(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if (!(exp.equalp((Sexp)ReservedSymbols.QuestionSymbol ) || (exp.typedExpressionp() && ((Sexp)exp.getExpression()).equalp((Sexp)ReservedSymbols.QuestionSymbol )))){
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Body for closure 2: the same forced Comment/Name call as the other bodies, here with F2.
		/// It returns the GetTypeSymbol value applied to the ExprTrueSymbol binding.
		/// </summary>
		public Flowable ExecuteRuleQuery(Environment env,  Globals globals)
		{
			env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.F2Symbol).crossCons(Compound.nil ), null , globals).crossCons(Compound.nil ), null , globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(env.lookupVariable(ReservedSymbols.ExprTrueSymbol).crossCons(Compound.nil ), null , globals);
		}

		/// <summary>
		/// Pattern for closure 1: one argument that is a Call form. Its first item must be a
		/// PercentId form holding RdbFetchParam, and the rest must be a single Param form with two
		/// arguments.
		/// </summary>
		public Flowable EvaluateThirdClause(Compound exp, Environment env,  Globals globals)
		{
			Frame startFrame = PairFrame.nil;

			if (!(object.ReferenceEquals(exp , Compound.nil ) || (object.ReferenceEquals(exp.cdr , Compound.nil ) == false)))
			{
				return EvaluateThirdHead(exp.car, startFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateThirdHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.CallSymbol)) != null)
			{
				return ExpandRest(((Compound)exp).cdr, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first item, then for each resulting frame label 2 checks the rest through
		/// EvaluateFourthClause using that frame.
		/// </summary>
		public Flowable ExpandRest(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(object.ReferenceEquals(exp , Compound.nil ) == false)
			{
				return EvaluateFifthHead(exp.car, cframe, env , globals).flatmap(new GenericInternalFunction( this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Unlike the top-level clause methods, this one extends the frame built so far instead of
		/// starting from PairFrame.nil. It also requires exactly one remaining item.
		/// </summary>
		public Flowable EvaluateFourthClause(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (!(object.ReferenceEquals(exp , Compound.nil ) || (object.ReferenceEquals(exp.cdr , Compound.nil ) == false)))
			{
				return EvaluateFourthHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFourthHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.ParamSymbol)) != null)
			{
				return BindPairFrame(((Compound)exp).cdr, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Example: Param arguments (f v) bind FieldSymbol to f and VarSymbol to v. Any length
		/// other than 2 gives no match.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(ReservedSymbols.FieldSymbol, (Flowable)exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ReservedSymbols.VarSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;

			}else{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFifthHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.PercentIdSymbol)) != null)
			{
				return MatchNilOrNonSymbol(((Compound)exp).cdr, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The PercentId form must hold exactly one item, and that item must equal RdbFetchParam.
		/// </summary>
		public Flowable MatchNilOrNonSymbol(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(!object.ReferenceEquals(exp , Compound.nil ) && object.ReferenceEquals(exp.cdr , Compound.nil ) && (exp.car.equalp((Sexp)AtomConstants.RdbFetchParam ))){
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closure 1: the forced Comment/Name call with F1, then GetTypeSymbol applied to
		/// the VarSymbol binding.
		/// </summary>
		public Flowable ExecuteSecondAssertion(Environment env,  Globals globals)
		{
			env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.F1Symbol).crossCons(Compound.nil ), null , globals).crossCons(Compound.nil ), null , globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(env.lookupVariable(ReservedSymbols.VarSymbol).crossCons(Compound.nil ), null , globals);
		}

		/// <summary>
		/// Pattern for closure 0. It has the same shape as closure 1, but the PercentId item must
		/// hold RdbFetchCursor and the Param form takes three arguments.
		/// </summary>
		public Flowable EvaluateSixthClause(Compound exp, Environment env,  Globals globals)
		{
			Frame startFrame = PairFrame.nil;

			if (!(object.ReferenceEquals(exp , Compound.nil ) || (object.ReferenceEquals(exp.cdr , Compound.nil ) == false)))
			{
				return EvaluateSixthHead(exp.car, startFrame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSixthHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.CallSymbol)) != null)
			{
				return ExpandSixthRest(((Compound)exp).cdr, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For each frame from the PercentId match, label 0 checks the remaining items through
		/// EvaluateSeventhClause.
		/// </summary>
		public Flowable ExpandSixthRest(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(object.ReferenceEquals(exp , Compound.nil ) == false)
			{
				return EvaluateEighthHead(exp.car, cframe, env , globals).flatmap(new GenericInternalFunction( this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one remaining item and extends the frame passed in.
		/// </summary>
		public Flowable EvaluateSeventhClause(Compound exp, Frame cframe, Environment env,  Globals globals)
		{
			if (!(object.ReferenceEquals(exp , Compound.nil ) || (object.ReferenceEquals(exp.cdr , Compound.nil ) == false)))
			{
				return EvaluateSeventhHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSeventhHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.ParamSymbol)) != null)
			{
				return BindTripleFrameAlternate(((Compound)exp).cdr, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Example: Param arguments (o f v) bind ObjSymbol to o, FieldSymbol to f and VarSymbol to
		/// v, in that order. Other lengths give no match.
		/// </summary>
		public Flowable BindTripleFrameAlternate(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(ReservedSymbols.ObjSymbol, (Flowable)exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ReservedSymbols.FieldSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ReservedSymbols.VarSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;

			}else{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateEighthHead(Sexp exp, Frame cframe, Environment env,  Globals globals)
		{

			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.PercentIdSymbol)) != null)
			{
				return MatchNilOrSymbolAlternate(((Compound)exp).cdr, cframe, env , globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The PercentId form must hold exactly one item, and that item must equal RdbFetchCursor.
		/// </summary>
		public Flowable MatchNilOrSymbolAlternate(Compound exp, Frame cframe, Environment env,  Globals globals)
		{

			if(!object.ReferenceEquals(exp , Compound.nil ) && object.ReferenceEquals(exp.cdr , Compound.nil ) && (exp.car.equalp((Sexp)AtomConstants.RdbFetchCursor ))){
				return cframe;
			}else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closure 0: the forced Comment/Name call with F0, then GetTypeSymbol applied to
		/// the VarSymbol binding.
		/// </summary>
		public Flowable ExecuteThirdAssertion(Environment env,  Globals globals)
		{
			env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.F0Symbol).crossCons(Compound.nil ), null , globals).crossCons(Compound.nil ), null , globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(env.lookupVariable(ReservedSymbols.VarSymbol).crossCons(Compound.nil ), null , globals);
		}


	}
}
