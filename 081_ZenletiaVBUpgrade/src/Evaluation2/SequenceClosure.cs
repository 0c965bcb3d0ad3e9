/*
 * Implements a closure that uses closureid to pick one of four shapes its single argument
 * expression must match, then computes a result from the bindings the match produces. apply runs
 * the chosen matcher, which returns a stream of frames, or the shared empty stream when nothing
 * matches. The body then runs on the environment extended by a frame: once, for the first frame,
 * or, when the call expression is CallXOperator, for every frame through flatmap. Deferred matcher
 * alternatives and per-frame body steps are handed to GenericPromise and GenericInternalFunction,
 * which call back into call with a numeric label and a state array. The labels and array layouts
 * built here must therefore agree with the switch in call. Id 0's body reads and may update the
 * environment variable TypesAccessedInCurrentMethod, so it has effects beyond its return value.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class SequenceClosure  : ClosureAtom
    {
		/// <summary>
		/// Selects the behavior in apply and is carried over by getcopy: 3 uses the AmpUnresolved
		/// and AmpUnresolvedType patterns, 2 uses AmpArray, 1 uses AmpFunType, and 0 uses AmpType,
		/// AmpTypeDot and AmpId.
		/// </summary>
		public int closureid = 0;
		
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
			   closureid = cid;
        }

		/// <summary>
		/// Returns the body's result when the argument matches. On no match, a CallXOperator call
		/// yields the empty stream, a symbol expression is returned unchanged and any other
		/// expression raises OutOfTheLanguageException. For example, with closureid 2 and args
		/// ((AmpArray T a)), the matcher yields a frame binding TypeSymbol to T, and a plain call
		/// returns GetCompleteName applied to (T).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable result = null;
			Flowable r = null;
			switch(closureid){
				case 3:{
					r = ProcessSingleArgument(args,env,globals);
					// Matchers signal failure by returning the shared empty stream instance, so a
					// reference comparison detects it.
					if(r!= KStream.theEmptyStream)
					{
						// Outside CallXOperator only the first frame of the stream is used, and
						// later alternatives are not forced here.
						if(exp != SymbolCatalog.CallXOperator)
						{
							result = ReturnDefaultResult(env.adjoin((Frame)r.getHead()), globals);							
						}else{
							// Label 7 in call adjoins each frame and runs ReturnDefaultResult, so
							// every solution contributes to the flattened stream.
							result = r.flatmap(new GenericInternalFunction(this,7, new object[] {globals} ));
						}
					}
				}break;
				case 2:{
					r = ProcessSingleArgumentPair(args,env,globals);
					if(r!= KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.CallXOperator)
						{
							result = ApplyEmptyCross(env.adjoin((Frame)r.getHead()), globals);							
						}else{
							result = r.flatmap(new GenericInternalFunction(this,5, new object[] {globals} ));
						}
					}
				}break;
				case 1:{
					r = ProcessSingleArgumentSecond(args,env,globals);
					if(r!= KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.CallXOperator)
						{
							result = ApplyEmptyCrossSecond(env.adjoin((Frame)r.getHead()), globals);							
						}else{
							result = r.flatmap(new GenericInternalFunction(this,4, new object[] {globals} ));
						}
					}
				}break;
				case 0:{
					r = ProcessSingleArgumentThird(args,env,globals);
					if(r!= KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.CallXOperator)
						{
							result = EvaluateConditional(env.adjoin((Frame)r.getHead()), globals);							
						}else{
							result = r.flatmap(new GenericInternalFunction(this,3, new object[] {globals} ));
						}
					}
				}break;
			}
			// Placed after the switch so that all four cases share one failure path; result is
			// still null at this point.
			if(r == KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallXOperator)
				{
					return KStream.theEmptyStream;
				} else {
					if(exp is SymbolAtom)
					{
						return exp;
					}else{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

        /// <summary>
        /// Rebinds the closure to another environment while keeping its closureid.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
			return new SequenceClosure(closureid, env, null);
        }

		/// <summary>
		/// Callback target for the promises and internal functions built in this class. Labels 7,
		/// 5, 4 and 3 are per-frame body steps from apply's flatmap, with state holding only
		/// globals and arg a stream whose head is the frame. Labels 6, 1 and 0 are deferred matcher
		/// alternatives with state {exp, frame, env, globals}. Label 2 is ProcessAndFlatmap's step,
		/// with state {exp, env, globals} and arg the frame itself.
		/// </summary>
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			switch(label)
			{
				case 7:
				{

					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult before the body runs on it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return ReturnDefaultResult(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				case 6:
				{
					return ProcessExpressionChecked((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				}
				case 5:
				{

					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return ApplyEmptyCross(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				case 4:
				{

					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return ApplyEmptyCrossSecond(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				case 3:
				{

					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return EvaluateConditional(InternalFunction.addjoinresult,(Globals)state[0]);
				}
				case 2:
				{
					return AddFrameBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				}
				case 1:
				{
					 int s = 0;
					// Runs the AmpTypeDot alternative now and defers the AmpId alternative as
					// label 0 (held in s), so the type-reference patterns are tried in interleaved
					// order.
					return ProcessExpressionDelegate((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this, s, new object[] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
					
				}
				case 0:
				{
					return ProcessExpressionForward((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				}
			}
			return null;
		}

        /// <summary>
        /// Accepts exactly one argument; nil or a list of two or more yields the empty stream, as
        /// in the other ProcessSingleArgument variants. Matching starts from PairFrame.nil, so a
        /// resulting frame carries only the bindings its pattern adds.
        /// </summary>
        public Flowable ProcessSingleArgument(Compound exp, Environment env, Globals globals)
        {
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ProcessExpression(exp.car, frame, env, globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			Frame cf = cframe;
			Flowable Tx = null;
			Tx = ProcessFunctorExpression(exp,cframe,env,globals);
			// Interleaves the AmpUnresolved match with the deferred AmpUnresolvedType match (label
			// 6), so either form yields a frame with no bindings.
			return Tx.interleave(new GenericPromise(this, 6, new object[] {exp,cf,env,globals}));
		}

        public Flowable ProcessExpressionChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			return CheckAndProcessExpression(exp,cframe,env,globals);
        }

        /// <summary>
        /// exp is reassigned to what wfeFunctorCheckExpression returns; a non-null result is used
        /// as a compound whose cdr is the argument list.
        /// </summary>
        public Flowable CheckAndProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpUnresolvedType))!= null)
			{
				return ProcessTail(((Compound)exp).cdr, cframe,env,globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// Succeeds only when nothing follows the functor, returning the unchanged frame as the
        /// match result.
        /// </summary>
        public Flowable ProcessTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp == Compound.nil)
			{
				return cframe;
			}else {
 return KStream.theEmptyStream;
			}
        }

        public Flowable ProcessFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpUnresolved))!= null)
			{
				return ProcessTailFrame(((Compound)exp).cdr, cframe,env,globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        public Flowable ProcessTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp == Compound.nil)
			{
				return cframe;
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// Ignores env and globals: any match of the unresolved patterns yields UnresolvedAtom.
        /// </summary>
        public Flowable ReturnDefaultResult(Environment env, Globals globals)
        {
			return WellKnownAtoms.UnresolvedAtom;
        }

        public Flowable ProcessSingleArgumentPair(Compound exp, Environment env, Globals globals)
        {
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckPairExpression(exp.car, frame, env, globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        public Flowable CheckPairExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray))!= null)
			{
				return AddFirstBinding(((Compound)exp).cdr, cframe,env,globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// Requires at least one argument after AmpArray, binding the first to TypeSymbol and the
        /// rest, possibly nil, to Rest. For example, (AmpArray T a b) gives TypeSymbol=T and
        /// Rest=segment(a b), while (AmpArray) fails.
        /// </summary>
        public Flowable AddFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				cframe  = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
				exp = exp.cdr;
			}else {
 return KStream.theEmptyStream;
			}
			return AddSegmentBinding(exp, exp, cframe,env,globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
 // SegmentAtom(exp, nil) spans the list from exp to its end.
 cframe  = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp,Compound.nil)));
 return cframe;
        }

        /// <summary>
        /// Looks up the GetCompleteName procedure in env and applies it to a one-element list;
        /// crossCons onto nil builds that list from the TypeSymbol value.
        /// </summary>
        public Flowable ApplyEmptyCross(Environment env, Globals globals)
        {
			return env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable ProcessSingleArgumentSecond(Compound exp, Environment env, Globals globals)
        {
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckSecondExpression(exp.car, frame, env, globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        public Flowable CheckSecondExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType))!= null)
			{
				return AddSecondBinding(((Compound)exp).cdr, cframe,env,globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// Has the same shape as AddFirstBinding but follows the AmpFunType functor;
        /// ApplyEmptyCrossSecond then makes the same GetCompleteName call.
        /// </summary>
        public Flowable AddSecondBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				cframe  = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
				exp = exp.cdr;
			}else {
 return KStream.theEmptyStream;
			}
			return AddSecondSegmentBinding(exp, exp, cframe,env,globals);
        }

        public Flowable AddSecondSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
 cframe  = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp,Compound.nil)));
 return cframe;
        }

        public Flowable ApplyEmptyCrossSecond(Environment env, Globals globals)
        {
			return env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable ProcessSingleArgumentThird(Compound exp, Environment env, Globals globals)
        {
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ProcessAndFlatmap(exp.car, frame, env, globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// Gathers every frame from the interleaved type-reference patterns and, through label 2,
        /// adds X bound to the whole argument to each frame. This lets the body reach the original
        /// expression whichever pattern matched.
        /// </summary>
        public Flowable ProcessAndFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			Flowable Tx = null;
			Tx = InterleaveExpression(exp,cframe,env,globals);
			return Tx.flatmap(new GenericInternalFunction(this, 2, new object[] {exp,env,globals}));
		}

        public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			cframe  = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
			return cframe;
        }

        public Flowable InterleaveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			Frame cf = cframe;
			Flowable Tx = null;
			Tx = CheckPredicateExpression(exp,cframe,env,globals);
			// Tries the AmpType pattern first and defers label 1, which in turn covers AmpTypeDot
			// and AmpId.
			return Tx.interleave(new GenericPromise(this, 1, new object[] {exp,cf,env,globals}));
		}
        public Flowable ProcessExpressionForward(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			return CheckAndProcessFunctor(exp,cframe,env,globals);
        }
        public Flowable ProcessExpressionDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			return CheckFunctorSegment(exp,cframe,env,globals);
        }
        public Flowable CheckAndProcessFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId))!= null)
			{
				return AddSingleBinding(((Compound)exp).cdr, cframe,env,globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// AmpId needs exactly one argument, which is bound to Name; for example, (AmpId n m) and
        /// (AmpId) both fail.
        /// </summary>
        public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe  = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));		
				return cframe;
			}else {
 return KStream.theEmptyStream;
			}
        }

        public Flowable CheckFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTypeDot))!= null)
			{
				return ProcessSegmentTail(((Compound)exp).cdr, cframe,env,globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// AmpTypeDot accepts any number of arguments, including none, and binds all of them to R
        /// as one segment.
        /// </summary>
        public Flowable ProcessSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			return AddSegmentOfRest(exp,exp, cframe,env,globals);
        }

        public Flowable AddSegmentOfRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
 cframe  = cframe.addBinding(new Binding(SymbolCatalog.R, new SegmentAtom(exp,Compound.nil)));
 return cframe;
        }

        public Flowable CheckPredicateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType))!= null)
			{
				return AddPredicateBinding(((Compound)exp).cdr, cframe,env,globals);
			}else {
 return KStream.theEmptyStream;
			}
        }

        /// <summary>
        /// AmpType needs at least one argument: the first goes to Name and the rest to R. For
        /// example, (AmpType n a) gives Name=n and R=segment(a).
        /// </summary>
        public Flowable AddPredicateBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if(exp != Compound.nil)
			{
				cframe  = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
				exp = exp.cdr;
			}else {
 return KStream.theEmptyStream;
			}
			return AddPredicateSegment(exp, exp, cframe,env,globals);
        }
        public Flowable AddPredicateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
 cframe  = cframe.addBinding(new Binding(SymbolCatalog.R, new SegmentAtom(exp,Compound.nil)));
 return cframe;
        }

        /// <summary>
        /// First, when NullP does not return FALSE for the_sexecuting of Info on X, GetInfo is
        /// applied to X. forceAllSolutions runs that call eagerly and discards its value.
        /// </summary>
        public Flowable EvaluateConditional(Environment env, Globals globals)
        {
			((env.lookupVariable(SymbolCatalog.NullP).apply(MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)? Compound.nil : env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable mustRecord;
			// mustRecord is TRUE only when MustRecordMethodTypeAccesses is not FALSE and
			// SegmentIncludesP finds the complete name of X absent from
			// TypesAccessedInCurrentMethod. As a result, this step never records a name already
			// present.
			if(env.lookupVariable(SymbolCatalog.MustRecordMethodTypeAccesses).getHead() != Globals.FALSE)
			{
				if(env.lookupVariable(SymbolCatalog.SegmentIncludesP).apply(MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.X)).crossCons(env.lookupVariable(SymbolCatalog.TypesAccessedInCurrentMethod).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					mustRecord = Globals.FALSE;
				}else {
					mustRecord = Globals.TRUE;
				}
			}else {
				mustRecord = Globals.FALSE;
			}
			((mustRecord.getHead() == Globals.FALSE)? Globals.TRUE : env.setVariable(SymbolCatalog.TypesAccessedInCurrentMethod, env.lookupVariable(SymbolCatalog.ConsSegment).apply(MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.X)).crossCons(env.lookupVariable(SymbolCatalog.TypesAccessedInCurrentMethod).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// The result is always the complete name of X, whatever the two preceding steps did.
			return MUtils.the_sexecuting(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.X));
        }

    }
}
