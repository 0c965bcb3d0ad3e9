/*
 * Implements four rewrite rules over s-expression trees, and closureid picks which one apply runs.
 * Rule 3 drops an assignment of Nothing that is directly followed by a new assignment to the same
 * variable inside a Seq. Rule 2 folds a ReleaseAndCleanAtom call into the assignment that follows
 * it, rule 1 returns its Code argument unchanged, and rule 0 rewrites a VbSubDecl found in a
 * segment. Matching is continuation style: each Match step returns KStream.theEmptyStream on
 * failure or a Frame of bindings, and later steps re-enter call through numbered labels carried by
 * GenericInternalFunction (run on each frame by flatmap) or GenericPromise (a lazy alternative
 * joined by interleave). A Build method then adjoins the winning frame to the closure's
 * environment and assembles the replacement from the bound symbols.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq {
    /// <summary>
    /// The label numbers passed to GenericInternalFunction and GenericPromise must match the cases
    /// in call. Their extra constructor arguments arrive there as the state array, in the same
    /// order.
    /// </summary>
    [System.Serializable]
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts rule 3 from an empty frame. The first argument must be a Seq containing the
        /// Nothing/new pair, and label 22 then checks the remaining arguments against every frame
        /// that match yields. An empty argument list fails at once.
        /// </summary>
        public Flowable MatchNothingThenNewArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame=PairFrame.nil;
		
		if(!(exp==Compound.nil))
		{
			return MatchNothingThenNewSeq(exp.car, frame, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 22, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Needs exactly two remaining arguments: the first is bound as ComType, and the second
        /// must equal the ComObj already bound. getBinding(ComObj) finds a value only because
        /// flatmap runs this after MatchNothingThenNewSeq has bound it. Example: with ComObj = x,
        /// (T x) succeeds with ComType = T, but (T y) fails.
        /// </summary>
        public Flowable MatchNothingThenNewTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            		
		if(!(exp.Length()==2))
		{
			return KStream.theEmptyStream;
		}
		cframe=cframe.addBinding(new Binding(RuleSymbols.ComType,
            (exp.car)));
		exp=exp.cdr;
		if(!cframe.getBinding(RuleSymbols.ComObj).firstValue().equalp(exp.car))
		{
			return KStream.theEmptyStream;
		}
		exp=exp.cdr;

		return cframe;
        }

        /// <summary>
        /// Accepts only a form whose functor is SeqKeyword and scans the statements that follow the
        /// functor.
        /// </summary>
        public Flowable MatchNothingThenNewSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchNothingThenNewSeqBody(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchNothingThenNewSeqBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchNothingThenNewPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Looks for the first position where the pair starts and binds S1 to the statements before
        /// it. The SegmentAtom is bound before the loop and moved forward with setEnd, so the
        /// binding always spans iseg up to the current position. Example: in (a (Assign x
        /// (Nothing)) (Assign x 5) b) the scan fails at a, advances, then matches with S1 = (a).
        /// </summary>
        public Flowable MatchNothingThenNewPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0=cframe;

		Flowable result=null;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding
		(
		
		new Binding(RuleSymbols.S1, segment
		
		));
		
		while(!(exp==Compound.nil))
		{
			// On a match, the result is interleaved with a promise (label 21) that restarts this
			// method one statement later from cframe0, the frame without S1. Later positions are
			// therefore offered lazily, and that restart creates a new SegmentAtom, so frames
			// already produced keep their own S1 end.
			if((result=MatchNothingAssignStatement(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				return result.interleave
				( 
				    new GenericPromise 
					( 
					    this, 21, exp, iseg, cframe0, env, globals 
					) 
				);
			}
			exp=exp.cdr;
			segment.setEnd(exp);
		}
		
		// Reached only after every position failed; exp is nil here, so this returns the empty
		// stream.
		return MatchNothingAssignStatement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head statement as an assignment of Nothing, which binds ComObj. Label 20
        /// then requires the very next statement to be the new assignment, so the two statements
        /// must be adjacent.
        /// </summary>
        public Flowable MatchNothingAssignStatement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			return MatchNothingAssign(exp.car, cframe, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 20, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Matches the head statement as an assignment to the bound ComObj, which binds NewValue.
        /// Label 19 then takes everything after it as S2.
        /// </summary>
        public Flowable MatchNewAssignStatement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			return MatchNewAssign(exp.car, cframe, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 19, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchNothingThenNewSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNothingThenNewSuffix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 always spans the whole rest of the list down to nil, so an empty rest gives an empty
        /// S2 rather than a failure.
        /// </summary>
        public Flowable BindNothingThenNewSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
		new Binding(RuleSymbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchNewAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchNewAssignArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Needs exactly two arguments. The target must equal the ComObj bound by the Nothing
        /// assignment, and the value is bound as NewValue. Example: (x (New T)) with ComObj = x
        /// binds NewValue = (New T).
        /// </summary>
        public Flowable MatchNewAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            		
		if(!(exp.Length()==2))
		{
			return KStream.theEmptyStream;
		}
		if(!cframe.getBinding(RuleSymbols.ComObj).firstValue().equalp(exp.car))
		{
			return KStream.theEmptyStream;
		}
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(RuleSymbols.NewValue,
            exp.car));
		exp=exp.cdr;

		return cframe;
        }

        public Flowable MatchNothingAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchNothingAssignArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Binds the assignment target as ComObj without checking it, since this is the first place
        /// ComObj is set in rule 3.
        /// </summary>
        public Flowable MatchNothingAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.ComObj,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		// The negated test passes only when exactly one element is left: the list is not nil and
		// has no cdr.
		if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
		{
			return MatchNothingValue(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchNothingValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NothingKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchNothingValueArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// The Nothing form must carry no arguments; any argument fails the match.
        /// </summary>
        public Flowable MatchNothingValueArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Rebuilds the Seq as S1, then one Assign of NewValue to ComObj, then S2, so the Nothing
        /// assignment is dropped. That Seq, with ComType and ComObj, goes to
        /// SimplifyFreeComObjVarAssignments. Segments are spliced with crossAppend and single items
        /// added with crossCons. Example: S1 = (a), ComObj = x, NewValue = 5, S2 = (b) and ComType
        /// = T give (Seq a (Assign x 5) b) T x as its arguments.
        /// </summary>
        public Flowable BuildNothingThenNewResult(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.SimplifyFreeComObjVarAssignments).
		apply(env.lookupVariable(RuleSymbols.SeqKeyword).
		apply(env.lookupVariable(RuleSymbols.S1).crossAppend(env.
		lookupVariable(RuleSymbols.AssignKeyword).
		apply(env.lookupVariable(RuleSymbols.ComObj).crossCons(env.
		lookupVariable(RuleSymbols.NewValue).crossCons(Compound.nil)),null,globals).
		crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Compound.nil))),null,globals).
		crossCons(env.lookupVariable(RuleSymbols.ComType).
		crossCons(env.lookupVariable(RuleSymbols.ComObj).crossCons(Compound.nil))),null,globals);
        }

        /// <summary>
        /// Entry for rule 2, with the same shape as rule 3. The Seq match binds ComObj, and label
        /// 17 checks the remaining arguments.
        /// </summary>
        public Flowable MatchReleaseThenNewArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame=PairFrame.nil;
		
		if(!(exp==Compound.nil))
		{
			return MatchReleaseThenNewSeq(exp.car, frame, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 17, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Same check as MatchNothingThenNewTail. Here ComObj comes from the release call's target.
        /// </summary>
        public Flowable MatchReleaseThenNewTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            		
		if(!(exp.Length()==2))
		{
			return KStream.theEmptyStream;
		}
		cframe=cframe.addBinding(new Binding(RuleSymbols.ComType,
            (exp.car)));
		exp=exp.cdr;
		if(!cframe.getBinding(RuleSymbols.ComObj).firstValue().equalp(exp.car))
		{
			return KStream.theEmptyStream;
		}
		exp=exp.cdr;

		return cframe;
        }

        public Flowable MatchReleaseThenNewSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchReleaseThenNewSeqBody(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchReleaseThenNewSeqBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchReleaseThenNewPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same lazy scan as MatchNothingThenNewPrefix, but the pair starts at the release call.
        /// Label 16 restarts the scan one statement later from cframe0.
        /// </summary>
        public Flowable MatchReleaseThenNewPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0=cframe;

		Flowable result=null;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding
		(
		
		new Binding(RuleSymbols.S1, segment
		
		));
		
		while(!(exp==Compound.nil))
		{
			if((result=MatchReleaseCallStatement(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				return result.interleave
				( 
				    new GenericPromise 
					( 
					    this, 16, exp, iseg, cframe0, env, globals 
					) 
				);
			}
			exp=exp.cdr;
			segment.setEnd(exp);
		}
		
		return MatchReleaseCallStatement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head statement as the release call, then label 15 requires the next
        /// statement to assign to the ComObj that call bound.
        /// </summary>
        public Flowable MatchReleaseCallStatement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			return MatchReleaseCall(exp.car, cframe, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 15, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// After the assignment matches, label 14 binds the rest of the list as S2.
        /// </summary>
        public Flowable MatchReleaseNewAssignStatement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			return MatchReleaseNewAssign(exp.car, cframe, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 14, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchReleaseThenNewSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindReleaseThenNewSuffix(exp, exp, cframe, env, globals);
        }

        public Flowable BindReleaseThenNewSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
		new Binding(RuleSymbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchReleaseNewAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchReleaseNewAssignArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Same rule as MatchNewAssignArgs: the target must equal the bound ComObj, and the value
        /// becomes NewValue.
        /// </summary>
        public Flowable MatchReleaseNewAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            		
		if(!(exp.Length()==2))
		{
			return KStream.theEmptyStream;
		}
		if(!cframe.getBinding(RuleSymbols.ComObj).firstValue().equalp(exp.car))
		{
			return KStream.theEmptyStream;
		}
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(RuleSymbols.NewValue,
            exp.car));
		exp=exp.cdr;

		return cframe;
        }

        public Flowable MatchReleaseCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchReleaseCallArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// The first Call argument must be the Dot form. For each frame it yields, label 13 passes
        /// the remaining arguments to MatchReleaseCallTarget. Example: (Call (Dot h (Id
        /// ReleaseAndCleanAtom)) x) binds MemoryHelper = h and ComObj = x.
        /// </summary>
        public Flowable MatchReleaseCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			return MatchReleaseDot(exp.car, cframe, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 13, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Binds ComObj only when exactly one argument remains; zero or several fail.
        /// </summary>
        public Flowable MatchReleaseCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            		
		if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.ComObj,
                exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchReleaseDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchReleaseDotArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Binds the Dot's first argument as MemoryHelper, then requires exactly one more, which
        /// must be an Id form.
        /// </summary>
        public Flowable MatchReleaseDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.MemoryHelper,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
		{
			return MatchReleaseId(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchReleaseId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchReleaseIdArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchReleaseIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The negated disjunction passes only for a one-element list whose element equals
            // CleanupAtoms.ReleaseAndCleanAtom. An empty list, a second element or another atom
            // fails.
            if(!(exp==Compound.nil || !(exp.cdr==Compound.nil) || !exp.car.equalp(CleanupAtoms.ReleaseAndCleanAtom)))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Builds S1, then one Assign to ComObj, then S2, and passes it to
        /// SimplifyFreeComObjVarAssignments with ComType and ComObj. The assigned value is a
        /// Funcall whose callee is Dot(MemoryHelper, GenericId(ReleaseAndCleanAtom,
        /// ArrowResult(ComType))) and whose arguments are ComObj and NewValue. So the separate
        /// release call disappears and its work moves into the assigned value.
        /// </summary>
        public Flowable BuildReleaseThenNewResult(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.SimplifyFreeComObjVarAssignments).
		apply(env.lookupVariable(RuleSymbols.SeqKeyword).
		apply(env.lookupVariable(RuleSymbols.S1).
		crossAppend(env.lookupVariable(RuleSymbols.AssignKeyword).
		apply(env.lookupVariable(RuleSymbols.ComObj).
		crossCons(env.lookupVariable(RuleSymbols.FuncallKeyword).
		apply(env.lookupVariable(RuleSymbols.DotKeyword).
		apply(env.lookupVariable(RuleSymbols.MemoryHelper).
		crossCons(env.lookupVariable(RuleSymbols.GenericIdKeyword).
		apply((CleanupAtoms.ReleaseAndCleanAtom).
		crossCons(env.lookupVariable(RuleSymbols.ArrowResult).
		apply(env.lookupVariable(RuleSymbols.ComType).crossCons(Compound.nil),null,globals).
		crossCons(Compound.nil)),null,globals).
		crossCons(Compound.nil)),null,globals).
		crossCons(env.lookupVariable(RuleSymbols.ComObj).
		crossCons(env.lookupVariable(RuleSymbols.NewValue).crossCons(Compound.nil))),null,globals).
		crossCons(Compound.nil)),null,globals).
		crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Compound.nil))),null,globals).
		crossCons(env.lookupVariable(RuleSymbols.ComType).
		crossCons(env.lookupVariable(RuleSymbols.ComObj).crossCons(Compound.nil))),null,globals);
        }

        /// <summary>
        /// Accepts exactly three arguments and binds them in order as Code, ComType and ComObj. Any
        /// other count yields the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable MatchFallbackArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame=PairFrame.nil;
		
		if(exp.Length()==3)
		{
			frame=frame.addBinding(new Binding(RuleSymbols.Code,
                exp.car));
			exp=exp.cdr;

			frame=frame.addBinding(new Binding(RuleSymbols.ComType,
                exp.car));
			exp=exp.cdr;

			frame=frame.addBinding(new Binding(RuleSymbols.ComObj,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		return frame;
        }

        /// <summary>
        /// Rule 1 hands back the bound Code untouched.
        /// </summary>
        public Flowable BuildFallbackResult(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.Code);
        }

        /// <summary>
        /// Binds ClassName and VarName from the first two arguments. Exactly one more argument must
        /// follow; anything else fails.
        /// </summary>
        public Flowable MatchTerminateArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame=PairFrame.nil;
		
		if(!(exp==Compound.nil))
		{
			frame=frame.addBinding(new Binding(RuleSymbols.ClassName,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if(!(exp==Compound.nil))
		{
			frame=frame.addBinding(new Binding(RuleSymbols.VarName,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if(!(exp==Compound.nil || !(exp.cdr==Compound.nil)))
		{
			return MatchTerminateSegment(exp.car, frame, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Only a SegmentAtom is accepted. Its segmentValue list is scanned, so rule 0 works on a
        /// run of statements rather than a single form.
        /// </summary>
        public Flowable MatchTerminateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp is SegmentAtom)
		{
			return MatchTerminateSegmentBody((
			    (SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchTerminateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTerminatePrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same lazy first-match scan as the other prefixes, binding DOne to the statements before
        /// the declaration. Label 11 restarts it one element later.
        /// </summary>
        public Flowable MatchTerminatePrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0=cframe;

		Flowable result=null;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding
		(
		
		new Binding(RuleSymbols.DOne, segment
		
		));
		
		while(!(exp==Compound.nil))
		{
			if((result=MatchTerminateDeclStatement(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				return result.interleave
				( 
				    new GenericPromise 
					( 
					    this, 11, exp, iseg, cframe0, env, globals 
					) 
				);
			}
			exp=exp.cdr;
			segment.setEnd(exp);
		}
		
		return MatchTerminateDeclStatement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head as a VbSubDecl, and label 10 binds all following elements as DTwo.
        /// </summary>
        public Flowable MatchTerminateDeclStatement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			return MatchTerminateDecl(exp.car, cframe, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 10, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchTerminateSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTerminateSuffix(exp, exp, cframe, env, globals);
        }

        public Flowable BindTerminateSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(
		new Binding(RuleSymbols.DTwo, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchTerminateDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchTerminateDeclArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// A VbSubDecl's arguments must be, in order: Modifiers, Type, a name, Args, any attribute
        /// lists, Implements, Code and any Handles clauses. The first two are bound here. The name
        /// is matched next, and label 9 continues with the rest for each name frame.
        /// </summary>
        public Flowable MatchTerminateDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.Modifiers,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if(!(exp==Compound.nil))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.Type,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if(!(exp==Compound.nil))
		{
			return MatchTerminateName(exp.car, cframe, env, globals).flatmap
			(
			    new GenericInternalFunction
				( 
				    this, 9, exp.cdr, env, globals 
				) 
			);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Binds Args, then starts the attribute run at the next element.
        /// </summary>
        public Flowable MatchTerminateDeclRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.Args,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		return MatchTerminateAttributes(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Takes the longest run of attribute lists from the front of exp and binds it as
        /// Attributes. There is no backtracking: the first element that is not an attribute list
        /// ends the run. Example: (L1 L2 impl code), where L1 and L2 are attribute lists, gives
        /// Attributes = (L1 L2), Implements = impl, Code = code.
        /// </summary>
        public Flowable MatchTerminateAttributes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result=null;
		Frame frame0=cframe;

		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding
		(
		
		new Binding(RuleSymbols.Attributes, segment
		
		));
		
		while(!(exp==Compound.nil))
		{
			// Items are checked against frame0, which gathers what each item binds, so a later
			// item is compared with the XSymbol an earlier one set. On the path through
			// MatchTerminateDeclBody, the frame handed on is cframe.
			if((result=MatchTerminateAttribute(exp.car, frame0, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame is simply carried into the next round. With several frames,
					// label 8 calls this method again from the next element for each frame, so
					// every alternative is followed.
					if(result.isSingletonStream())
					{
						frame0=(Frame)result.getHead();
					}
					else
					{
						return result.flatmap
						( 
						    new GenericInternalFunction 
							( 
							    this, 8, exp, iseg, env, globals 
							) 
						);
					}
				}
				else
				{
					return MatchTerminateDeclBody(exp, cframe, env, globals);
				}
			// setEnd runs after exp has moved past the matched item, so the segment ends just
			// after it.
			segment.setEnd(exp);
		}
		return MatchTerminateDeclBody(exp, cframe, env, globals);
        }

        public Flowable MatchTerminateAttribute(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAttributeList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Exactly Implements and Code must follow the attributes, bound in that order. Whatever
        /// comes after them is read as Handles clauses.
        /// </summary>
        public Flowable MatchTerminateDeclBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp==Compound.nil))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.Implements,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}

		if(!(exp==Compound.nil))
		{
			cframe=cframe.addBinding(new Binding(RuleSymbols.Code,
                exp.car));
			exp=exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return MatchTerminateHandles(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same longest-run scan as MatchTerminateAttributes, applied to Handles clauses and bound
        /// as Handles. Label 7 continues each frame when a clause yields several.
        /// </summary>
        public Flowable MatchTerminateHandles(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result=null;
		Frame frame0=cframe;

		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding
		(
		
		new Binding(RuleSymbols.Handles, segment
		
		));
		
		while(!(exp==Compound.nil))
		{
			if((result=MatchTerminateHandlesItem(exp.car, frame0, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(result.isSingletonStream())
					{
						frame0=(Frame)result.getHead();
					}
					else
					{
						return result.flatmap
						( 
						    new GenericInternalFunction 
							( 
							    this, 7, exp, iseg, env, globals 
							) 
						);
					}
				}
				else
				{
					// A non-Handles element leaves exp non-empty, so MatchTerminateDeclEnd fails
					// the whole declaration.
					return MatchTerminateDeclEnd(exp, cframe, env, globals);
				}
			segment.setEnd(exp);
		}
		return MatchTerminateDeclEnd(exp, cframe, env, globals);
        }

        public Flowable MatchTerminateHandlesItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchHandlesClause(exp, cframe, env, globals);
        }

        public Flowable MatchTerminateDeclEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchHandlesClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.HandlesKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchHandlesClauseArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// The first Handles clause binds HandlesNames to its argument list, and each later clause
        /// must repeat that exact list. Example: after (Handles a b), another (Handles a b)
        /// matches, but (Handles a) and (Handles a b c) fail.
        /// </summary>
        public Flowable MatchHandlesClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(cframe.getValue(RuleSymbols.HandlesNames)!=null)
		{
			return CompareHandlesNames(exp, cframe, env, globals);
		}
		else
		{
			return BindHandlesNames(exp, exp, cframe, env, globals);
		}
        }

        /// <summary>
        /// MatchHandlesBindingEnd accepts only nil, so the loop fails at every earlier position and
        /// walks to the end. HandlesNames therefore spans the whole list, and an empty list binds
        /// an empty segment.
        /// </summary>
        public Flowable BindHandlesNames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0=cframe;

		Flowable result=null;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding
		(
		
		new Binding(RuleSymbols.HandlesNames, segment
		
		));
		
		while(!(exp==Compound.nil))
		{
			if((result=MatchHandlesBindingEnd(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				return result.interleave
				( 
				    new GenericPromise 
					( 
					    this, 6, exp, iseg, cframe0, env, globals 
					) 
				);
			}
			exp=exp.cdr;
			segment.setEnd(exp);
		}
		
		return MatchHandlesBindingEnd(exp, cframe, env, globals);
        }

        public Flowable CompareHandlesNames(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            		
		Compound end=null;
		Compound ptr=null;
		Sexp b;
		SegmentAtom b0;
		
		// The stored segment is compared element by element from its start up to its end.
		b=cframe.getBinding(RuleSymbols.HandlesNames).firstValue();

		if(b is SegmentAtom)
		{
			b0=(SegmentAtom)b;
			end=b0.getEnd();
			ptr=b0.getStart();
		}else
		{
			// A value other than a segment under HandlesNames throws an evaluation error instead
			// of failing the match.
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
			
		while(ptr!=end)
		{
			if(!(exp!=Compound.nil)){return KStream.theEmptyStream;}
			else if(!exp.car.equalp(ptr.car)){return KStream.theEmptyStream;}
			ptr=ptr.cdr;
			exp=exp.cdr;
		}
		// An equal prefix is not enough; the clause must also have no extra arguments.
		return MatchHandlesNamesEnd(exp, cframe, env, globals);
        }

        public Flowable MatchHandlesNamesEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchHandlesBindingEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchAttributeList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp auxbook0;
		Compound auxbook1;

		if((auxbook0=WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AttributeListKeyword))!=null )
		{
			auxbook1=(Compound)auxbook0;

			return MatchAttributeListArgs(auxbook1.cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Same rule for attribute lists: the first one binds XSymbol to its arguments, and every
        /// later one must repeat that exact list.
        /// </summary>
        public Flowable MatchAttributeListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(cframe.getValue(RuleSymbols.XSymbol)!=null)
		{
			return CompareAttributeSymbols(exp, cframe, env, globals);
		}
		else
		{
			return BindAttributeSymbols(exp, exp, cframe, env, globals);
		}
        }

        /// <summary>
        /// As in BindHandlesNames, the only position that succeeds is the end of the list, so
        /// XSymbol covers all the arguments.
        /// </summary>
        public Flowable BindAttributeSymbols(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe0=cframe;

		Flowable result=null;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding
		(
		
		new Binding(RuleSymbols.XSymbol, segment
		
		));
		
		while(!(exp==Compound.nil))
		{
			if((result=MatchAttributeBindingEnd(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				return result.interleave
				( 
				    new GenericPromise 
					( 
					    this, 5, exp, iseg, cframe0, env, globals 
					) 
				);
			}
			exp=exp.cdr;
			segment.setEnd(exp);
		}
		
		return MatchAttributeBindingEnd(exp, cframe, env, globals);
        }

        public Flowable CompareAttributeSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            		
		Compound end=null;
		Compound ptr=null;
		Sexp b;
		SegmentAtom b0;
		
		b=cframe.getBinding(RuleSymbols.XSymbol).firstValue();

		if(b is SegmentAtom)
		{
			b0=(SegmentAtom)b;
			end=b0.getEnd();
			ptr=b0.getStart();
		}else
		{
			// A value other than a segment under XSymbol throws rather than returning the empty
			// stream.
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
			
		while(ptr!=end)
		{
			if(!(exp!=Compound.nil)){return KStream.theEmptyStream;}
			else if(!exp.car.equalp(ptr.car)){return KStream.theEmptyStream;}
			ptr=ptr.cdr;
			exp=exp.cdr;
		}
		return MatchAttributeSymbolsEnd(exp, cframe, env, globals);
        }

        public Flowable MatchAttributeSymbolsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        public Flowable MatchAttributeBindingEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp==Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
        }

        /// <summary>
        /// Collects every name alternative that matches. Label 4 then binds Name to the argument
        /// actually written, so the rebuilt declaration keeps its original name atom.
        /// </summary>
        public Flowable MatchTerminateName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result=null;
		
		result=MatchTerminateNameAlternatives(exp, cframe, env, globals);
		return result.flatmap
		( 
		    new GenericInternalFunction 
			( 
			    this, 4, exp, env, globals 
			) 
		);
        }

        public Flowable BindTerminateName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe=cframe.addBinding(
		new Binding(RuleSymbols.Name, exp));
		return cframe;
        }

        /// <summary>
        /// The alternatives are offered in this order: ClassTerminateAtom, then labels 3, 2, 1 and
        /// 0 for ClassTerminateRenamedAtom, FormTerminateAtom, FormTerminateRenamedAtom and
        /// FinalizeAtom. Each later test is built lazily as a promise.
        /// </summary>
        public Flowable MatchTerminateNameAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame0=cframe;

		Flowable result=null;
		result=MatchClassTerminateName(exp, cframe, env, globals);
		return result.interleave
		( 
		    new GenericPromise 
			( 
			    this, 3, exp, frame0, env, globals 
			) 
		);
        }

        /// <summary>
        /// Each of the five name tests passes the frame through unchanged when exp equals its atom,
        /// and fails otherwise.
        /// </summary>
        public Flowable MatchFinalizeName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp(CleanupAtoms.FinalizeAtom))
		{
			return KStream.theEmptyStream;
		}
			return cframe;
        }

        public Flowable MatchFormTerminateRenamedName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp(CleanupAtoms.FormTerminateRenamedAtom))
		{
			return KStream.theEmptyStream;
		}
			return cframe;
        }

        public Flowable MatchFormTerminateName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp(CleanupAtoms.FormTerminateAtom))
		{
			return KStream.theEmptyStream;
		}
			return cframe;
        }

        public Flowable MatchClassTerminateRenamedName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp(CleanupAtoms.ClassTerminateRenamedAtom))
		{
			return KStream.theEmptyStream;
		}
			return cframe;
        }

        public Flowable MatchClassTerminateName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(!exp.equalp(CleanupAtoms.ClassTerminateAtom))
		{
			return KStream.theEmptyStream;
		}
			return cframe;
        }

        /// <summary>
        /// Returns a Segment of DOne, the rebuilt VbSubDecl and DTwo. The declaration keeps its
        /// Modifiers, Type, Name, Args, Attributes, Implements and Handles, but its Code is wrapped
        /// in a Seq. When ComObjIsAlreadyReleased, applied to VarName and Code, yields
        /// Globals.FALSE, a GetFreeComObjectsCall on Id(VarName) with TRUE is appended after the
        /// Code. Otherwise an empty segment is appended. Example: an unreleased x gives (Seq code
        /// (GetFreeComObjectsCall (Id x) TRUE)).
        /// </summary>
        public Flowable BuildTerminateResult(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.Segment).
		apply(env.lookupVariable(RuleSymbols.DOne).
		crossAppend(env.lookupVariable(RuleSymbols.VbSubDeclKeyword).
		apply(env.lookupVariable(RuleSymbols.Modifiers).
		crossCons(env.lookupVariable(RuleSymbols.Type).
		crossCons(env.lookupVariable(RuleSymbols.Name).
		crossCons(env.lookupVariable(RuleSymbols.Args).
		crossCons(env.lookupVariable(RuleSymbols.Attributes).
		crossAppend(env.lookupVariable(RuleSymbols.Implements).
		crossCons(env.lookupVariable(RuleSymbols.SeqKeyword).
		apply(env.lookupVariable(RuleSymbols.Code).
		crossCons(((((Flowable)env.lookupVariable(RuleSymbols.ComObjIsAlreadyReleased).
		apply(env.lookupVariable(RuleSymbols.VarName).
		crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Compound.nil)),null,globals).
		getHead())==Globals.FALSE)?env.lookupVariable(RuleSymbols.Segment).
		apply(env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).
		apply(env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Compound.nil),null,globals).
		crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)),null,globals).
		crossCons(Compound.nil),null,globals):env.lookupVariable(RuleSymbols.Segment).
		apply(Compound.nil,null,globals)).
		crossAppend(Compound.nil)),null,globals).
		crossCons(env.lookupVariable(RuleSymbols.Handles).crossAppend(Compound.nil)))))))),null,globals).
		crossCons(env.lookupVariable(RuleSymbols.DTwo).crossAppend(Compound.nil))),null,globals);
        }
        
        /// <summary>
        /// Dispatches the continuations created above. For labels used with
        /// GenericInternalFunction, arg is the frame produced by the previous step. For promise
        /// labels, everything comes from state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch(label)
			{
			case 23:
				// Labels 23, 18 and 12 produce one rewrite per frame when apply is given
				// CallXOperator. Each adjoins the frame to the closure's own env before building.
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			return BuildNothingThenNewResult(InternalFunction.addjoinresult, (Globals)state[0]);
			case 22:
				// Case 22 checks rule 3's outer arguments, 21 restarts its prefix scan one element
				// later, 20 matches the new assignment and 19 binds the suffix.
				return MatchNothingThenNewTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);case 21:
				return MatchNothingThenNewPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);case 20:
				return MatchNewAssignStatement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);case 19:
				return MatchNothingThenNewSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 18:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			return BuildReleaseThenNewResult(InternalFunction.addjoinresult, (Globals)state[0]);
			case 17:
				// Cases 17 to 13 are rule 2's steps: outer arguments, prefix restart, new
				// assignment, suffix, and the call target.
				return MatchReleaseThenNewTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);case 16:
				return MatchReleaseThenNewPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);case 15:
				return MatchReleaseNewAssignStatement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);case 14:
				return MatchReleaseThenNewSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);case 13:
				return MatchReleaseCallTarget((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 12:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			return BuildTerminateResult(InternalFunction.addjoinresult, (Globals)state[0]);
			case 11:
				// Cases 11 to 4 are rule 0's steps. Cases 11, 6 and 5 resume their scans from the
				// cdr of the stored position, while 8 and 7 resume from a position that has
				// already been advanced.
				return MatchTerminatePrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);case 10:
				return MatchTerminateSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);case 9:
				return MatchTerminateDeclRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);case 8:
				return MatchTerminateAttributes((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);case 7:
				return MatchTerminateHandles((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);case 6:
				return BindHandlesNames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);case 5:
				return BindAttributeSymbols(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);case 4:
				return BindTerminateName((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			case 3:
				// Cases 3 to 0 chain the remaining name tests, each interleaved with a promise for
				// the next, which ends at FinalizeAtom.
				return MatchClassTerminateRenamedName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).
				interleave
				( 
				    new GenericPromise 
					( 
					    this, 2, 
					    (Sexp)state[0], 
					    (Frame)state[1], 
					    (Environment)state[2], (Globals)state[3]
					) 
				);
			case 2:
				return MatchFormTerminateName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).
				interleave
				( 
				    new GenericPromise 
					( 
					    this, 1, 
					    (Sexp)state[0], 
					    (Frame)state[1], 
					    (Environment)state[2], (Globals)state[3]
					) 
				);
			case 1:
				return MatchFormTerminateRenamedName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).
				interleave
				( 
				    new GenericPromise 
					( 
					    this, 0, 
					    (Sexp)state[0], 
					    (Frame)state[1], 
					    (Environment)state[2], (Globals)state[3]
					) 
				);
			case 0:
				return MatchFinalizeName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			}
			return null;
        }

        /// <summary>
        /// Chooses the rule apply runs: 3, 2, 1 or 0, as set in the constructor.
        /// </summary>
        public int closureid=0;

        /// <summary>
        /// The environment goes to the base ClosureAtom, which call and apply read as env.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid=cid;
        }
        
        /// <summary>
        /// Matches args with the rule chosen by closureid. When exp is RuleSymbols.CallXOperator,
        /// every matching frame is rewritten and returned as a stream. Otherwise only the first
        /// frame is rewritten. On no match, CallXOperator yields the empty stream, a SymbolAtom exp
        /// is returned as the default, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            		
		Flowable auxbook2=null;
		Flowable r=null;
		switch(closureid)
		{
		case 3:
			r=MatchNothingThenNewArgs(args, env, globals);
		if(r!=KStream.theEmptyStream)
		{
			if(exp!=RuleSymbols.CallXOperator)
			{
				// Only the head frame is used, so any further matches are ignored on this path.
				auxbook2=BuildNothingThenNewResult(env.adjoin((Frame)r.getHead()), globals);
			}
			else
			{
				// flatmap runs label 23 on each frame, so callers receive every possible rewrite.
				auxbook2=r.flatmap
				(
				    new GenericInternalFunction
					(
					    this, 23, globals
					)
				);
			}
		}break;
		case 2:
			r=MatchReleaseThenNewArgs(args, env, globals);
		if(r!=KStream.theEmptyStream)
		{
			if(exp!=RuleSymbols.CallXOperator)
			{
				auxbook2=BuildReleaseThenNewResult(env.adjoin((Frame)r.getHead()), globals);
			}
			else
			{
				auxbook2=r.flatmap
				(
				    new GenericInternalFunction
					(
					    this, 18, globals
					)
				);
			}
		}break;
		case 1:
			r=MatchFallbackArgs(args, env, globals);
		if(r!=KStream.theEmptyStream)
		{
			// Rule 1 has no CallXOperator branch and always builds from the head frame.
			auxbook2=BuildFallbackResult(env.adjoin((Frame)r.getHead()), globals);
		}break;
		case 0:
			r=MatchTerminateArgs(args, env, globals);
		if(r!=KStream.theEmptyStream)
		{
			if(exp!=RuleSymbols.CallXOperator)
			{
				auxbook2=BuildTerminateResult(env.adjoin((Frame)r.getHead()), globals);
			}
			else
			{
				auxbook2=r.flatmap
				(
				    new GenericInternalFunction
					(
					    this, 12, globals
					)
				);
			}
		}break;
		}
		// The test compares the returned stream with KStream.theEmptyStream by reference, so a
		// failure must return that shared object to be seen here.
		if(r==KStream.theEmptyStream)
		{
			if(exp==RuleSymbols.CallXOperator)
			{
				auxbook2=KStream.theEmptyStream;
			}
			else if(exp is SymbolAtom)
			{
				auxbook2=exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return auxbook2;
        }

        /// <summary>
        /// Keeps the rule selection and binds it to the given environment. The globals argument is
        /// not needed because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
return new PatternClosure(closureid, env, null);        }
    }
}
