/*
 * Runs five matcher-driven procedures from one closure class, with closureid choosing in apply
 * which argument pattern to try and which body to run. Each pattern method returns either a Frame
 * of bindings (X, S, S0, S1, Functor) or the empty stream. apply adjoins the first frame to the
 * closure's environment and calls a body that looks up and applies procedures stored there; when
 * exp is CallXOperatorSymbol it maps the body over every frame instead. Deferred steps are
 * numbered labels carried in GenericInternalFunction or GenericPromise objects with a state array,
 * and call(label, state, arg) sends each back to its method. Id 1 type-checks one argument, splits
 * it into functor and rest, and defines GetMaximumTypeSymbol with ids 2 and 3 before applying it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {

/// <summary>
/// Serializable closure atom whose integer closureid, fixed at construction, picks which of five
/// pattern/body pairs apply runs; getcopy keeps that id when rebinding to a new environment.
/// </summary>
[System.Serializable]
	public  class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

#region Function : EvaluateTypeGuard()
		/// <summary>
		/// Id 4 pattern: succeeds only for exactly one argument that AMHelper.isType reports as
		/// ObjectExpressionSymbol, returning a frame with no bindings; zero, two or more arguments,
		/// or a failed type test, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypeGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True for an empty list or one with two or more elements: for (a) it is false, for ()
			// or (a b) it is true.
			bool notSingle = (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if(!notSingle)
			{ if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ReservedSymbols.ObjectExpressionSymbol,exp.car,env,globals)))
				{
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
                // PairFrame.nil binds nothing, so the body sees only the closure's own
                // environment.
                return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
#endregion
#region Function : ForceQueryAndEmit()
			/// <summary>
			/// Id 4 body: applies Name to the B9 value, hands that to Comment and forces it, then
			/// returns ObjectType applied to no arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceQueryAndEmit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameResult = env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.B9Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable commentResult = env.lookupVariable(ReservedSymbols.CommentSymbol).apply(nameResult.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			// The Comment result is discarded; forcing every solution makes that call complete
			// before ObjectType is applied.
			commentResult.forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.ObjectTypeSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
#endregion
#region Function : EvaluateQueryHead()
		/// <summary>
		/// Id 1 pattern: requires exactly one argument and passes it, with an empty frame, to
		/// ProcessMatchStream; any other arity gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool notSingle = (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if(!notSingle)
			{
                return this.ProcessMatchStream(exp.car,frame,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
#endregion
#region Function : ProcessMatchStream()
		/// <summary>
		/// Chains the id 1 match steps: bind X to exp, keep the frame only if the type test in
		/// CheckBoundPredicate passes, then for each surviving frame split exp into functor and
		/// rest through label 8 (EvaluateSexp).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 

			result = this.ContinueWithMatch(this.BindExpression(exp,cframe,env,globals),env,globals);

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
			QueryClosure2 self  = this;
			int label=8;
			// state holds exp, env and globals in that order; call case 8 reads them by these
			// indices, so both must change together.
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label ,state));

		}
#endregion
#region Function : EvaluateSexp()
		/// <summary>
		/// Reached from call label 8 with the frame that already holds X; it only forwards to
		/// CheckAndEvaluateExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.CheckAndEvaluateExpression(exp,cframe,env,globals);
		}
#endregion
#region Function : CheckAndEvaluateExpression()
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// wfeCheckExpression returns null to reject exp; otherwise its result replaces exp and
			// is cast to Compound.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return this.BindCompoundArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

#endregion

		#region Function : BindCompoundArgs()
		/// <summary>
		/// Binds FunctorSymbol to the first element of a non-empty compound and passes the
		/// remainder to BindSegment; an empty compound gives the empty stream. For (f a b), Functor
		/// is f and the rest is (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.FunctorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));	exp = exp.cdr;
			}
			else

			{	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}	
			return this.BindSegment(exp,exp,cframe,env,globals);

		}
#endregion
#region Function : BindSegment()
		/// <summary>
		/// Binds SSymbol to a SegmentAtom running from exp to the end of the list and returns the
		/// extended frame as the match; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.SSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));	
	}
#endregion

		#region Function : ContinueWithMatch()
		/// <summary>
		/// Filters one candidate frame by a test result: adjoins the frame to env so
		/// CheckBoundPredicate can look up X, then keeps matchresult only when the test is neither
		/// empty nor FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result=null;
			result=this.CheckBoundPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			if(!result.isSingletonStream())
			{
				// A multi-valued test is filtered lazily: call case 7 drops each FALSE and
				// substitutes the original frame for every other value, so the frame can be
				// emitted once per non-FALSE value.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
				QueryClosure2 self = this;
				int label= 7;
				object[] state = new object[1];
				state[0] = matchresult;
				result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
			}
			else
			{
				// A single value: FALSE rejects the frame, anything else accepts it unchanged.
				if((result==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					result = matchresult;
				}

			}
			return result;
		}

#endregion

		#region Function : CheckBoundPredicate()
		/// <summary>
		/// Type test on X: if TypedPredicate on X is not FALSE, checks whether TypeOf(X) equals
		/// JavaArithmeticExpressionSymbol and continues in ReduceCondition through label 6;
		/// otherwise returns FALSE. With ReduceCondition this acts as typed and
		/// (JavaArithmeticExpression or ArithmeticExpression).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBoundPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Only the head of the TypedPredicate stream is inspected, so its later solutions do
			// not affect the outcome.
			if((env.lookupVariable(ReservedSymbols.TypedPredicateSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
			{ 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalResult = env.lookupVariable(ReservedSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeOfSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.JavaArithmeticExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
				QueryClosure2 self  = this;
				int label=6;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return equalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
			}

			// FALSE is returned as a single value, which ContinueWithMatch turns into the empty
			// stream.
			return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		#endregion
#region Function : BindExpression()
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
#endregion
#region Function : ReduceCondition()
		/// <summary>
		/// Reduces one result of the first equality test: a symbolic result is an error, a
		/// non-FALSE constant is the outcome, and FALSE falls back to comparing TypeOf(X) with
		/// ArithmeticExpressionSymbol through label 5. A type equal to neither symbol ends as
		/// FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if(arg.symbolicP())
				{
					// A symbolic result cannot be compared with FALSE, so evaluation stops with
					// UnknownErrorException.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

				}
				if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalResult = env.lookupVariable(ReservedSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeOfSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReservedSymbols.ArithmeticExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
					QueryClosure2 self = this;
					object[] state = new object[2];
					state[0] = env;
					state[1] = globals;
					return equalResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 5, state));
				}
				else
				{
					return arg;
				}
			}
#endregion
#region Function : ReduceConditionConstant()
		/// <summary>
		/// Last step of the second equality test, reached by label 5: rejects symbolic results the
		/// same way and returns the constant, FALSE included, as the outcome.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			if((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
					return arg;
			}
		}
#endregion

		#region Function : DefineClosuresAndRun()
		/// <summary>
		/// Id 1 body, run with X, Functor and S bound: forces Comment on Name of B11, defines
		/// GetMaximumTypeSymbol in env first as a closure of id 2 and then of id 3, and applies it
		/// to S. How the two definitions of one symbol combine is decided by defineVariable; both
		/// closures capture this env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineClosuresAndRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.B11Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( ReservedSymbols.GetMaximumTypeSymbol,new QueryClosure2(2,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( ReservedSymbols.GetMaximumTypeSymbol,new QueryClosure2(3,env,globals))).forceAllSolutions();
			// The lookup follows both definitions; S is combined with crossAppend, unlike the
			// crossCons calls elsewhere that build a one-element argument list.
			return env.lookupVariable(ReservedSymbols.GetMaximumTypeSymbol).apply(env.lookupVariable(ReservedSymbols.SSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
#endregion
#region Function : BeginSegmentMatch()
		/// <summary>
		/// Id 3 pattern: starts the segment search with an empty frame and both exp and iseg at the
		/// first cell of the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.MatchSegmentLoop(exp,exp,frame,env,globals);
		}
#endregion
#region Function : MatchSegmentLoop()
		/// <summary>
		/// Searches the list for an element whose type passes LookupSegmentRule, producing frames
		/// where X is that element, S0 the elements before it and S1 those after it. Matches
		/// further along come lazily from a GenericPromise (label 3) interleaved with the current
		/// ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			// cf1 keeps the frame from before S0 is bound; the promise restarts from it, so the
			// later search binds a fresh S0 instead of a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cf1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
			// The segment runs from iseg up to exp, exclusive, so at the start it is empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.S0Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segmentAtom));
			// Example with (a b c) where only b passes: a fails, exp moves to (b c) and S0 becomes
			// (a); b matches, giving X=b, S0=(a), S1=(c), and the promise later resumes from (c).
			while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((res = this.MatchSegmentTail(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = res;
					QueryClosure2 self  = this;
					int label=3;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = cf1;
					state[3] = env;
					state[4] = globals;
					// Returning here means segmentAtom is not changed again, so S0 in frames
					// already emitted stays fixed.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, label,  state));
				}
				exp = exp.cdr;
				// setEnd changes the atom already bound as S0, extending the prefix by one element
				// without rebinding it.
				segmentAtom.setEnd(exp);
			}
			// exp is nil here, so MatchSegmentTail gives the empty stream: no element passed.
			return this.MatchSegmentTail(exp,cframe,env,globals);

		}
#endregion

		#region Function : MatchSegmentTail()
		/// <summary>
		/// Tries the element at the head of exp: binds X to it, filters the frame by
		/// ContinueSegmentMatch, then for each surviving frame binds S1 to the rest through label
		/// 2. An empty exp gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = this.ContinueSegmentMatch(this.BindSingleExpression(exp.car,cframe,env,globals),env,globals);
				QueryClosure2 self  = this;
				int label=2;
				object[] state = new object[3];
				// The order exp.cdr, env, globals matches the indices call case 2 reads.
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label,  state));

			}


			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
#endregion
#region Function : BeginSegmentBinding()
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return this.BindSegmentAtom(exp,exp,cframe,env,globals);
		}
#endregion
#region Function : BindSegmentAtom()
		/// <summary>
		/// Binds S1 to a SegmentAtom from exp to the list end and returns the frame; iseg is not
		/// read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.S1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))	;

		}
#endregion

		#region Function : ContinueSegmentMatch()
		/// <summary>
		/// Same filter as ContinueWithMatch, driven by LookupSegmentRule and label 1: empty or
		/// FALSE rejects the frame, another single value keeps it, and a multi-valued result keeps
		/// it once per non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSegmentMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result=null;
			result=this.LookupSegmentRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			if(!result.isSingletonStream())
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
				QueryClosure2 self  = this;
				int label=1;
				object[] state = new object[1];
				state[0] = matchresult;
				result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
			}
			else
			{
				if((result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					result = matchresult;
				}

			}
			return result;
		}
#endregion
#region Function : LookupSegmentRule()
		/// <summary>
		/// Applies GetType to X and passes that result to ObjectTypePredicate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSegmentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return env.lookupVariable(ReservedSymbols.ObjectTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
#endregion
#region Function : BindSingleExpression()
		/// <summary>
		/// Binds X to exp in the given frame; MatchSegmentTail calls it for each element it tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
#endregion
#region Function : LookupRuleAndApply()
		/// <summary>
		/// Id 3 body: GetType applied to the X chosen by the segment search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRuleAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
#endregion
#region Function : BeginSingleMatch()
		/// <summary>
		/// Id 2 pattern: needs at least one argument; binds X to the first and S0 to the rest
		/// through BindSegmentRest. For (a b c), X=a and S0=(b c); for () the result is the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSingleMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));	exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindSegmentRest(exp,exp,frame,env,globals);
		}
#endregion
#region Function : BindSegmentRest()
		/// <summary>
		/// Binds S0, not S1 as BindSegmentAtom does, to the segment from exp to the list end; iseg
		/// is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

			return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.S0Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
#endregion
#region Function : LookupRuleAndApplyRest()
		/// <summary>
		/// Id 2 body: the same computation as LookupRuleAndApply, GetType of X; S0 is bound but not
		/// read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRuleAndApplyRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(ReservedSymbols.GetTypeSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
#endregion
#region Function : BeginHeadMatch()
		/// <summary>
		/// Id 0 pattern: exactly one argument, bound as X in a fresh frame; any other arity gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginHeadMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool notSingle = (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!notSingle)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
#endregion
#region Function : DefineHeadRule()
		/// <summary>
		/// Id 0 body: forces Comment on Name of B00, then returns GetObjectType applied to X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineHeadRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.B00Symbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			return env.lookupVariable(ReservedSymbols.GetObjectTypeSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
#endregion

#region Function : call()
		/// <summary>
		/// Runs the continuations created in this class by label; arg is the element being mapped
		/// (a frame, or a test value for labels 1, 5, 6 and 7), and state is the array built where
		/// the label was set.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label){
     case 9:
			// Labels 9, 4 and 0 come from apply's CallXOperatorSymbol branch: arg's head frame is
			// adjoined to the closure's own env, stored in the static
			// InternalFunction.addjoinresult and read back at once to run the body.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = this.DefineClosuresAndRun(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
     case 8:
			result = this.EvaluateSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
     // Labels 7 and 1 keep the frame saved in state[0] unless the test value is FALSE, which gives
     // the empty stream.
     case 7:
			if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
			break;
     case 6:
			result = this.ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
     case 5:
			result = this.ReduceConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
     case 4:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = this.LookupRuleAndApply(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
     case 3:
			// Promise from MatchSegmentLoop: resumes one element past the match, from the saved
			// frame cf1 and the original list start iseg; arg is not read.
			result = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			break;
     case 2:
			// arg is the frame holding X and S0; state[0] is the list after X.
			result = this.BeginSegmentBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
     case 1:
			if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
			break;
     case 0:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = this.LookupRuleAndApplyRest(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			}
			return result;
		}
#endregion

		/// <summary>
		/// Selects the pattern and body apply runs; the ids handled are 0 to 4.
		/// </summary>
		public int closureid = 0;

		#region Constructors
		/// <summary>
		/// globals is accepted but not stored; env goes to the base ClosureAtom and is the env
		/// later read by apply and call.
		/// </summary>
		public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid=cid;
		}
#endregion


		#region Function : apply()
		/// <summary>
		/// Matches args by the closureid pattern, then runs the body. For ids 1, 2 and 3, exp equal
		/// to CallXOperatorSymbol maps the body over every match frame; otherwise only the head
		/// frame is used, as it is for ids 0 and 4 whatever exp is.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			switch(closureid){ 
     case 3:{
			matchResult = this.BeginSegmentMatch(args,env,globals);
			if(matchResult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ if(exp!=ReservedSymbols.CallXOperatorSymbol)
				{ result = this.LookupRuleAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);

				}
				else

				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matchResult;
					QueryClosure2 self  = this;
					int label=4;
					object[] state=new object[1];
					state[0] = globals;
					result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
				}
			}
			break;}
     case 2:{
			matchResult = this.BeginSingleMatch(args,env,globals);
			if(matchResult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ if(exp!=ReservedSymbols.CallXOperatorSymbol)
				{ result = this.LookupRuleAndApplyRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matchResult;
					QueryClosure2 self  = this;
					int label=0;
					object[] state=new object[1];
					state[0] = globals;
					result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
				}
			}
			break;}
     case 4:{
			matchResult = this.EvaluateTypeGuard(args, env, globals);
			if(matchResult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = this.ForceQueryAndEmit(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
			}
			break;}
     case 1:{
			matchResult = this.EvaluateQueryHead(args,env,globals);
			if(matchResult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ if(exp!=ReservedSymbols.CallXOperatorSymbol)
				{result = this.DefineClosuresAndRun(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matchResult;
					QueryClosure2 self  = this;
					int label=9;
					object[] state=new object[1];
					state[0] = globals;
					result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
				}
			}
			break;}
     case 0:{
			matchResult = this.BeginHeadMatch(args,env,globals);
			if(matchResult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = this.DefineHeadRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchResult.getHead()),globals);
			}
			break;} }  
			// No match: under CallXOperatorSymbol this means no solutions, a SymbolAtom exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if(matchResult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp==ReservedSymbols.CallXOperatorSymbol)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
#endregion
		
#region Function : getcopy()
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps closureid; null globals is passed because the constructor does not use it.
			return new QueryClosure2(closureid, env, null);
		}
#endregion
	}
}
