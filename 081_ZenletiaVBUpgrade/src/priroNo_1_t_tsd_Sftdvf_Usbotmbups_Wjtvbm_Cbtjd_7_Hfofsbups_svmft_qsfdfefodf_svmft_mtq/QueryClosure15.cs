/*
 * Rewrites a list of expressions by finding one element that, after WfeHelper.wfeCheckExpression,
 * is a compound headed by one of ten assignment operator symbols, and rebuilding the list around
 * that element. apply picks one of four method families by closureid. Each family scans split
 * points from left to right and binds S1 to the prefix before the element, Func2 to the operator
 * head, S3 to the element's arguments and S2 to the suffix after it. Results are lazy streams of
 * frames built with flatmap and interleave; deferred steps are GenericPromise and
 * GenericInternalFunction objects whose integer labels route back into call. Each frame is
 * adjoined to the closure environment and passed to a Build method, and the families differ only
 * in the outer operator that Build applies.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Closure whose behaviour is selected by closureid. Its environment comes through the
	/// ClosureAtom base as the env used in call and apply, and closureid is the only field declared
	/// here, so getcopy can rebuild an equivalent closure from those two values.
	/// </summary>
	[System.Serializable]
	public  class QueryClosure15: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
		
		    /// <summary>
		    /// Entry point of the closureid 3 family. The scan starts at the head of args, with the
		    /// whole list as the fixed segment origin and an empty frame, so the first candidate
		    /// element has an empty prefix.
		    /// </summary>
		    public  Flowable  EvaluateConjunction (Compound exp,Environment env,Globals globals)
		    {
		        return EvaluateConjunctionFrames(exp,exp,PairFrame.nil,env,globals);
		    }
		
		
		    /// <summary>
		    /// Tries each position of exp as the matched element, from left to right. iseg is the
		    /// start of the scanned list and stays the same across retries, while exp is the
		    /// current candidate. The first position that yields a non-empty stream is returned at
		    /// once, interleaved with a label 54 promise that restarts this method one position
		    /// further on, so later matches are computed only when a consumer reaches them.
		    /// Positions that yield nothing are skipped inside the loop and build no promise.
		    /// </summary>
		    public  Flowable  EvaluateConjunctionFrames (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		         // The frame before S1 is added. The retry promise carries this frame, so the
		         // restarted scan binds its own fresh S1 and does not stack a second S1 on top of
		         // this one.
		         Frame stableenv =cframe;
		        Flowable  tailstream =null ;
		        // Segment spanning from iseg to exp, that is, the elements before the candidate;
		        // on the first call exp equals iseg and it spans nothing. The loop widens this one
		        // object in place with setEnd instead of creating a new segment per position.
		        SegmentAtom ss = new  SegmentAtom (iseg,exp);
		
		        // S1 is bound to the live segment object, so each setEnd below changes what this
		        // binding denotes without adding another binding to the frame.
		        cframe = cframe.addBinding ( new Binding (Symbols.S1,ss));
		        // Example: for (a b c) where only b matches, a yields the empty stream, so exp
		        // moves to (b c) and S1 grows to cover a; b then yields frames with S1 = (a),
		        // Func2 = b's head, S3 = b's arguments and S2 = (c).
		        while (exp!=Compound.nil)
		        {
		            // Emptiness is tested by reference against KStream.theEmptyStream. A failed
		            // position is skipped only if EvaluateConjunctionFirst returns that shared
		            // instance rather than some other empty stream.
		            if ((( tailstream =EvaluateConjunctionFirst(exp,cframe,env,globals))!=KStream.theEmptyStream))
		                return tailstream.interleave(new GenericPromise(this,54,new  object [] {exp,iseg,stableenv,env,globals}))
		                
		                ;
		            else 
		                {
		                    // Advance to the next candidate and stretch S1 to include the element
		                    // that was just rejected.
		                    exp= exp.cdr;
		                    ss.setEnd(exp);
		                }
		        }
		         // Reached only once exp is nil, and EvaluateConjunctionFirst returns
		         // KStream.theEmptyStream for nil, so a list with no matching element produces no
		         // frames.
		         return EvaluateConjunctionFirst(exp,cframe,env,globals);
		    }
		
		
		     /// <summary>
		     /// Matches the element at the head of exp. For each frame that match produces, label
		     /// 53 binds S2 to everything after the element; a nil exp yields the empty stream,
		     /// which ends the scan.
		     /// </summary>
		     public  Flowable  EvaluateConjunctionFirst (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateConjunctionSubexpression(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,53, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    /// <summary>
		    /// Reached through call label 53 with the frame produced by the element match.
		    /// </summary>
		    public  Flowable  BindConjunctionSegment (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindConjunctionSegmentFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    public  Flowable  BindConjunctionSegmentFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        // SegmentAtom(exp, nil) spans from exp to the end of the list. When the element
		        // was last, exp is nil and S2 is bound to an empty span, so every successful frame
		        // carries an S2 binding.
		        return cframe = cframe.addBinding ( new Binding (Symbols.S2,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		    /// <summary>
		    /// Normalises one element through WfeHelper.wfeCheckExpression. A null result means the
		    /// element cannot match and yields the empty stream. A non-null result is cast to
		    /// Compound, so the cast throws if the helper returns some other kind of Sexp.
		    /// </summary>
		    public  Flowable  EvaluateConjunctionSubexpression (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Sexp expExpander_ =null ;
		        if ((null != (expExpander_ = WfeHelper.wfeCheckExpression(exp))))
		            return EvaluateConjunctionRest((Compound)expExpander_,cframe,env,globals);
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    /// <summary>
		    /// Splits the normalised compound into its head and arguments. The head goes through
		    /// the operator checks, and each frame that passes gets S3 bound to the arguments
		    /// through label 52. A nil compound has no head and yields nothing.
		    /// </summary>
		    public  Flowable  EvaluateConjunctionRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateConjunctionOrdered(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,52, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    /// <summary>
		    /// Reached through call label 52. exp is the compound's tail after the operator head,
		    /// so S3 holds the operator's arguments up to the end of that compound.
		    /// </summary>
		    public  Flowable  BindConjunctionRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindConjunctionRestFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    public  Flowable  BindConjunctionRestFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        return cframe = cframe.addBinding ( new Binding (Symbols.S3,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		     /// <summary>
		     /// Runs the operator checks on the head and, through label 51, binds Func2 to the head
		     /// for each frame that passes. Func2 holds the head as written, including any
		     /// typed-expression wrapper, and BuildConjunctionResult later calls apply on that
		     /// value.
		     /// </summary>
		     public  Flowable  EvaluateConjunctionOrdered (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Flowable  nextStream =null ;
		
		        nextStream = InterleaveConjunctionWithPromise(exp,cframe,env,globals);
		         return nextStream.flatmap(new   GenericInternalFunction (this,51, new  object [] {exp,env,globals}));
		    }
		
		
		     /// <summary>
		     /// Reached through call label 51; the returned frame is the one later adjoined to the
		     /// environment, so it holds all four bindings: S1, S2, S3 and Func2.
		     /// </summary>
		     public  Flowable  AddConjunctionExpressionBinding (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        cframe = cframe.addBinding ( new Binding (Symbols.Func2,exp));
		        return cframe;
		    }
		
		
		    /// <summary>
		    /// Runs ten operator checks, starting with AssignOperator. The other nine follow
		    /// through a promise chain from label 50 down to label 42, where each step interleaves
		    /// one check with a promise for the next, so a check runs only when the stream is
		    /// consumed that far.
		    /// </summary>
		    public  Flowable  InterleaveConjunctionWithPromise (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         // All ten checks receive this same frame through the promise state, and a check
		         // that succeeds returns it unchanged.
		         Frame stableenv =cframe;
		         Flowable  checkstream =null ;
		
		        checkstream = MatchConjunctionKeyword10(exp,cframe,env,globals);
		         return checkstream.interleave(new   GenericPromise (this,50, new  object [] {exp,stableenv,env,globals}));
		    }
		
		
		    /// <summary>
		    /// On a match, returns cframe itself as a one-frame result; a match is exp equal to
		    /// BitOrAssignOperator, or a typed expression whose inner expression equals it. If exp
		    /// equals the symbol, the ternary gives false and the frame is returned; otherwise the
		    /// frame is returned only when the typed-expression test holds. Run by label 42 as the
		    /// last check.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword1 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitOrAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for BitXorAssignOperator; run by label 43.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword2 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitXorAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for BitAndAssignOperator; run by label 44.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword3 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitAndAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for ShiftRightAssignOperator; run by label 45.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword4 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftRightAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for ShiftLeftAssignOperator; run by label 46.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword5 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftLeftAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for SubtractAssignOperator; run by label 47.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword6 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.SubtractAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for AddAssignOperator; run by label 48.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword7 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AddAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for DivideAssignOperator; run by label 49.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword8 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.DivideAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for MultiplyAssignOperator; run by label 50, the second check in the
		    /// chain.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword9 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.MultiplyAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for AssignOperator. InterleaveConjunctionWithPromise calls it directly, so
		    /// it is the first of the ten checks to run.
		    /// </summary>
		    public  Flowable  MatchConjunctionKeyword10 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		     /// <summary>
		     /// Builds the replacement for the whole list from one frame. Every name is read
		     /// through env.lookupVariable, so env must be the closure environment adjoined with a
		     /// match frame. From the inside out: S3's value is crossAppended with nil and passed
		     /// to Func2's apply; that result is crossConsed onto nil and passed to ParenOperator's
		     /// apply; the parenthesised item is crossConsed onto S2's value crossAppended with
		     /// nil; S1's value is crossAppended with that; and ConcatOperator's apply receives the
		     /// whole. Each apply here gets null as its expression argument.
		     /// </summary>
		     public  Flowable  BuildConjunctionResult (Environment env,Globals globals)
		    {
		        return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
		    }
		
		
		    /// <summary>
		    /// Entry point of the closureid 2 family. Its scan, bindings and operator checks mirror
		    /// the closureid 3 family, and only the outer operator in BuildNegationResult differs.
		    /// </summary>
		    public  Flowable  EvaluateNegation (Compound exp,Environment env,Globals globals)
		    {
		        return EvaluateNegationFrames(exp,exp,PairFrame.nil,env,globals);
		    }
		
		
		    /// <summary>
		    /// Same left-to-right split-point scan as EvaluateConjunctionFrames. The first position
		    /// with matches is returned interleaved with a label 40 promise that restarts one
		    /// position later.
		    /// </summary>
		    public  Flowable  EvaluateNegationFrames (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		         // The frame without S1, carried by the retry so that the restarted scan binds its
		         // own fresh S1.
		         Frame stableenv =cframe;
		        Flowable  tailstream =null ;
		        // The prefix segment, widened in place by setEnd as positions are rejected.
		        SegmentAtom ss = new  SegmentAtom (iseg,exp);
		
		        cframe = cframe.addBinding ( new Binding (Symbols.S1,ss));
		        while (exp!=Compound.nil)
		        {
		            // Emptiness is tested by reference against KStream.theEmptyStream.
		            if ((( tailstream =EvaluateNegationFirst(exp,cframe,env,globals))!=KStream.theEmptyStream))
		                return tailstream.interleave(new GenericPromise(this,40,new  object [] {exp,iseg,stableenv,env,globals}))
		                
		                ;
		            else 
		                {
		                    // Advance the candidate and widen S1 over the rejected element.
		                    exp= exp.cdr;
		                    ss.setEnd(exp);
		                }
		        }
		         // exp is nil here, so this always yields the empty stream.
		         return EvaluateNegationFirst(exp,cframe,env,globals);
		    }
		
		
		     /// <summary>
		     /// Matches the head element; label 39 then binds S2 to the suffix after it.
		     /// </summary>
		     public  Flowable  EvaluateNegationFirst (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateNegationSubexpression(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,39, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    public  Flowable  BindNegationSegment (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindNegationSegmentFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    /// <summary>
		    /// Binds S2 to the elements after the matched one, through to the end of the list.
		    /// </summary>
		    public  Flowable  BindNegationSegmentFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        return cframe = cframe.addBinding ( new Binding (Symbols.S2,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		    /// <summary>
		    /// A null from WfeHelper.wfeCheckExpression rejects the element; a non-null result is
		    /// cast to Compound.
		    /// </summary>
		    public  Flowable  EvaluateNegationSubexpression (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Sexp expExpander_ =null ;
		        if ((null != (expExpander_ = WfeHelper.wfeCheckExpression(exp))))
		            return EvaluateNegationRest((Compound)expExpander_,cframe,env,globals);
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    /// <summary>
		    /// Checks the compound's head and binds S3 to its arguments through label 38.
		    /// </summary>
		    public  Flowable  EvaluateNegationRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateNegationOrdered(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,38, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    public  Flowable  BindNegationRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindNegationRestFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    /// <summary>
		    /// Binds S3 to the operator's arguments after the head.
		    /// </summary>
		    public  Flowable  BindNegationRestFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        return cframe = cframe.addBinding ( new Binding (Symbols.S3,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		     /// <summary>
		     /// Checks the head and binds it as Func2 through label 37 for each frame that passes.
		     /// </summary>
		     public  Flowable  EvaluateNegationOrdered (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Flowable  nextStream =null ;
		
		        nextStream = InterleaveNegationWithPromise(exp,cframe,env,globals);
		         return nextStream.flatmap(new   GenericInternalFunction (this,37, new  object [] {exp,env,globals}));
		    }
		
		
		     public  Flowable  AddNegationExpressionBinding (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        cframe = cframe.addBinding ( new Binding (Symbols.Func2,exp));
		        return cframe;
		    }
		
		
		    /// <summary>
		    /// Starts the ten-check chain with AssignOperator; labels 36 down to 28 run the rest.
		    /// </summary>
		    public  Flowable  InterleaveNegationWithPromise (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Frame stableenv =cframe;
		         Flowable  checkstream =null ;
		
		        checkstream = MatchNegationKeyword10(exp,cframe,env,globals);
		         return checkstream.interleave(new   GenericPromise (this,36, new  object [] {exp,stableenv,env,globals}));
		    }
		
		
		    /// <summary>
		    /// Same operator test as MatchConjunctionKeyword1, against BitOrAssignOperator; run by
		    /// label 28, the end of the chain.
		    /// </summary>
		    public  Flowable  MatchNegationKeyword1 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitOrAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword2 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitXorAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword3 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitAndAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword4 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftRightAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword5 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftLeftAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword6 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.SubtractAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword7 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AddAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword8 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.DivideAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchNegationKeyword9 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.MultiplyAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for AssignOperator; called directly by InterleaveNegationWithPromise, so
		    /// it runs first.
		    /// </summary>
		    public  Flowable  MatchNegationKeyword10 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		     /// <summary>
		     /// Same nesting as BuildConjunctionResult, except that the outermost call applies
		     /// ShiftRightOperator's value instead of ConcatOperator's.
		     /// </summary>
		     public  Flowable  BuildNegationResult (Environment env,Globals globals)
		    {
		        return env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
		    }
		
		
		    /// <summary>
		    /// Entry point of the closureid 1 family. It mirrors the other families, and only the
		    /// outer operator in BuildDisjunctionResult differs.
		    /// </summary>
		    public  Flowable  EvaluateDisjunction (Compound exp,Environment env,Globals globals)
		    {
		        return EvaluateDisjunctionFrames(exp,exp,PairFrame.nil,env,globals);
		    }
		
		
		    /// <summary>
		    /// Same split-point scan; the first position with matches is returned with a label 26
		    /// promise that retries one position later, starting from the frame that has no S1
		    /// binding.
		    /// </summary>
		    public  Flowable  EvaluateDisjunctionFrames (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		         Frame stableenv =cframe;
		        Flowable  tailstream =null ;
		        // Prefix segment, widened in place as positions are rejected.
		        SegmentAtom ss = new  SegmentAtom (iseg,exp);
		
		        cframe = cframe.addBinding ( new Binding (Symbols.S1,ss));
		        while (exp!=Compound.nil)
		        {
		            if ((( tailstream =EvaluateDisjunctionFirst(exp,cframe,env,globals))!=KStream.theEmptyStream))
		                return tailstream.interleave(new GenericPromise(this,26,new  object [] {exp,iseg,stableenv,env,globals}))
		                
		                ;
		            else 
		                {
		                    // Advance the candidate and widen S1.
		                    exp= exp.cdr;
		                    ss.setEnd(exp);
		                }
		        }
		         // exp is nil here, so this always yields the empty stream.
		         return EvaluateDisjunctionFirst(exp,cframe,env,globals);
		    }
		
		
		     /// <summary>
		     /// Matches the head element; label 25 then binds S2 to the suffix.
		     /// </summary>
		     public  Flowable  EvaluateDisjunctionFirst (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateDisjunctionSubexpression(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,25, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    public  Flowable  BindDisjunctionSegment (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindDisjunctionSegmentFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    /// <summary>
		    /// Binds S2 to the elements after the matched one.
		    /// </summary>
		    public  Flowable  BindDisjunctionSegmentFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        return cframe = cframe.addBinding ( new Binding (Symbols.S2,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		    /// <summary>
		    /// A null from WfeHelper.wfeCheckExpression rejects the element; a non-null result is
		    /// cast to Compound.
		    /// </summary>
		    public  Flowable  EvaluateDisjunctionSubexpression (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Sexp expExpander_ =null ;
		        if ((null != (expExpander_ = WfeHelper.wfeCheckExpression(exp))))
		            return EvaluateDisjunctionRest((Compound)expExpander_,cframe,env,globals);
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    /// <summary>
		    /// Checks the head; label 24 binds S3 to the arguments.
		    /// </summary>
		    public  Flowable  EvaluateDisjunctionRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateDisjunctionOrdered(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,24, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    public  Flowable  BindDisjunctionRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindDisjunctionRestFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    public  Flowable  BindDisjunctionRestFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        return cframe = cframe.addBinding ( new Binding (Symbols.S3,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		    /// <summary>
		    /// Checks the head and binds it as Func2 through label 23.
		    /// </summary>
		    public  Flowable  EvaluateDisjunctionOrdered (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Flowable  nextStream =null ;
		
		        nextStream = InterleaveDisjunctionWithPromise(exp,cframe,env,globals);
		         return nextStream.flatmap(new   GenericInternalFunction (this,23, new  object [] {exp,env,globals}));
		    }
		
		
		     public  Flowable  AddDisjunctionExpressionBinding (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        cframe = cframe.addBinding ( new Binding (Symbols.Func2,exp));
		        return cframe;
		    }
		
		
		    /// <summary>
		    /// Starts the ten-check chain with AssignOperator; labels 22 down to 14 run the rest.
		    /// </summary>
		    public  Flowable  InterleaveDisjunctionWithPromise (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Frame stableenv =cframe;
		         Flowable  checkstream =null ;
		
		        checkstream = MatchDisjunctionKeyword10(exp,cframe,env,globals);
		         return checkstream.interleave(new   GenericPromise (this,22, new  object [] {exp,stableenv,env,globals}));
		    }
		
		
		    /// <summary>
		    /// Same operator test against BitOrAssignOperator; run by label 14, the end of the
		    /// chain.
		    /// </summary>
		    public  Flowable  MatchDisjunctionKeyword1 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitOrAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword2 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitXorAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword3 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitAndAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword4 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftRightAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword5 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftLeftAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword6 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.SubtractAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword7 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AddAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword8 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.DivideAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchDisjunctionKeyword9 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.MultiplyAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for AssignOperator; the first check, called directly.
		    /// </summary>
		    public  Flowable  MatchDisjunctionKeyword10 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		     /// <summary>
		     /// Same nesting as BuildConjunctionResult, with ShiftLeftOperator's value applied
		     /// outermost.
		     /// </summary>
		     public  Flowable  BuildDisjunctionResult (Environment env,Globals globals)
		    {
		        return env.lookupVariable(Symbols.ShiftLeftOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
		    }
		
		
		    /// <summary>
		    /// Entry point of the closureid 0 family. It mirrors the other families except for the
		    /// outer operator in BuildAssertionResult and the naming of its two segment binders.
		    /// </summary>
		    public  Flowable  EvaluateAssertion (Compound exp,Environment env,Globals globals)
		    {
		        return EvaluateAssertionFrames(exp,exp,PairFrame.nil,env,globals);
		    }
		
		
		    /// <summary>
		    /// Same split-point scan; the first position with matches is returned with a label 12
		    /// promise that retries one position later.
		    /// </summary>
		    public  Flowable  EvaluateAssertionFrames (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		         Frame stableenv =cframe;
		        Flowable  tailstream =null ;
		        // Prefix segment, widened in place as positions are rejected.
		        SegmentAtom ss = new  SegmentAtom (iseg,exp);
		
		        cframe = cframe.addBinding ( new Binding (Symbols.S1,ss));
		        while (exp!=Compound.nil)
		        {
		            if ((( tailstream =EvaluateAssertionFirst(exp,cframe,env,globals))!=KStream.theEmptyStream))
		                return tailstream.interleave(new GenericPromise(this,12,new  object [] {exp,iseg,stableenv,env,globals}))
		                
		                ;
		            else 
		                {
		                    // Advance the candidate and widen S1.
		                    exp= exp.cdr;
		                    ss.setEnd(exp);
		                }
		        }
		         // exp is nil here, so this always yields the empty stream.
		         return EvaluateAssertionFirst(exp,cframe,env,globals);
		    }
		
		
		     /// <summary>
		     /// Matches the head element. Here label 11 reaches BindAssertionRest, which in this
		     /// family binds S2, the suffix after the element.
		     /// </summary>
		     public  Flowable  EvaluateAssertionFirst (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateAssertionSubexpression(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,11, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    public  Flowable  BindAssertionRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindAssertionRestFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    /// <summary>
		    /// Binds S2, not S3: in this family the Rest and Segment binder names are swapped
		    /// relative to the other three, but the bindings are the same.
		    /// </summary>
		    public  Flowable  BindAssertionRestFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        return cframe = cframe.addBinding ( new Binding (Symbols.S2,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		    /// <summary>
		    /// A null from WfeHelper.wfeCheckExpression rejects the element; a non-null result is
		    /// cast to Compound.
		    /// </summary>
		    public  Flowable  EvaluateAssertionSubexpression (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Sexp expExpander_ =null ;
		        if ((null != (expExpander_ = WfeHelper.wfeCheckExpression(exp))))
		            return EvaluateAssertionRest((Compound)expExpander_,cframe,env,globals);
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    /// <summary>
		    /// Checks the head; label 10 reaches BindAssertionSegment, which binds S3 to the
		    /// arguments.
		    /// </summary>
		    public  Flowable  EvaluateAssertionRest (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        if ((exp != Compound.nil))
		            return    EvaluateAssertionOrdered(exp.car,cframe,env,globals).flatmap(new   GenericInternalFunction (this,10, new  object [] {exp.cdr,env,globals}))
		            ;
		        else 
		            return KStream.theEmptyStream;
		    }
		
		
		    public  Flowable  BindAssertionSegment (Compound exp,Frame cframe,Environment env,Globals globals)
		    {
		        return BindAssertionSegmentFrame(exp,exp,cframe,env,globals);
		    }
		
		
		    /// <summary>
		    /// Binds S3, the operator's arguments after the head.
		    /// </summary>
		    public  Flowable  BindAssertionSegmentFrame (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		    {
		        return cframe = cframe.addBinding ( new Binding (Symbols.S3,new SegmentAtom (exp,Compound.nil)));
		    }
		
		
		    /// <summary>
		    /// Checks the head and binds it as Func2 through label 9.
		    /// </summary>
		    public  Flowable  EvaluateAssertionOrdered (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Flowable  nextStream =null ;
		
		        nextStream = InterleaveAssertionWithPromise(exp,cframe,env,globals);
		         return nextStream.flatmap(new   GenericInternalFunction (this,9, new  object [] {exp,env,globals}));
		    }
		
		
		     public  Flowable  AddAssertionExpressionBinding (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        cframe = cframe.addBinding ( new Binding (Symbols.Func2,exp));
		        return cframe;
		    }
		
		
		    /// <summary>
		    /// Starts the ten-check chain with AssignOperator; labels 8 down to 0 run the rest.
		    /// </summary>
		    public  Flowable  InterleaveAssertionWithPromise (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		         Frame stableenv =cframe;
		         Flowable  checkstream =null ;
		
		        checkstream = MatchAssertionKeyword10(exp,cframe,env,globals);
		         return checkstream.interleave(new   GenericPromise (this,8, new  object [] {exp,stableenv,env,globals}));
		    }
		
		
		    /// <summary>
		    /// Same operator test against BitOrAssignOperator; run by label 0, the end of the
		    /// chain.
		    /// </summary>
		    public  Flowable  MatchAssertionKeyword1 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitOrAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitOrAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword2 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitXorAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword3 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.BitAndAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitAndAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword4 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftRightAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword5 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.ShiftLeftAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword6 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.SubtractAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword7 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AddAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword8 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.DivideAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    public  Flowable  MatchAssertionKeyword9 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.MultiplyAssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplyAssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		    /// <summary>
		    /// Same test for AssignOperator; the first check, called directly.
		    /// </summary>
		    public  Flowable  MatchAssertionKeyword10 (Sexp exp,Frame cframe,Environment env,Globals globals)
		    {
		        if (
		        ( !(exp.equalp(Symbols.AssignOperator))? !( exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AssignOperator)) :false))
		            return KStream.theEmptyStream; 
		        else 
		            return cframe;
		    }
		
		
		     /// <summary>
		     /// Same nesting as BuildConjunctionResult, with TypeOfIsOperator's value applied
		     /// outermost.
		     /// </summary>
		     public  Flowable  BuildAssertionResult (Environment env,Globals globals)
		    {
		        return env.lookupVariable(Symbols.TypeOfIsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),null,globals);
		    }
		
		
		    /// <summary>
		    /// Continuation dispatcher for every promise and internal function created in this
		    /// class. Labels fall into blocks of fourteen: 42–55 for closureid 3, 28–41 for 2,
		    /// 14–27 for 1 and 0–13 for 0. Within a block, base+13 builds, +12 retries the scan,
		    /// +11 binds the suffix, +10 binds the arguments, +9 binds Func2, and +8 down to +0 are
		    /// operator checks. For example, 41 = 28 + 13 is the closureid 2 build. Promise cases
		    /// read only state; flatmap cases also read arg.
		    /// </summary>
		    public  override Flowable  call (int label,object[] state,Sexp arg)
		    {
		         Flowable  result =null ;
		        switch (label)
		        {
		            // Per-frame result for apply's CallXOperator mode: arg.getHead() is adjoined
		            // onto this closure's env, stored in InternalFunction.addjoinresult, and read
		            // back at once as the environment for the build. state[0] holds only globals.
		            case 55:
		            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		            result = BuildConjunctionResult(InternalFunction.addjoinresult,(Globals)state[0]);
		            break;
		
		            // Deferred retry from EvaluateConjunctionFrames. state[0] is the position that
		            // last produced matches, so its cdr is the next candidate; state[1] is the
		            // unchanged list start and state[2] is the frame without S1.
		            case 54:
		            result = EvaluateConjunctionFrames(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
		            break;
		
		            case 53:
		            // flatmap step from EvaluateConjunctionFirst: arg is a frame from the element
		            // match, and state[0] is the list after the matched element.
		            result = BindConjunctionSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 52:
		            // flatmap step from EvaluateConjunctionRest: state[0] is the operator's
		            // arguments.
		            result = BindConjunctionRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 51:
		            // flatmap step from EvaluateConjunctionOrdered: state[0] is the head that
		            // becomes Func2.
		            result = AddConjunctionExpressionBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 50:
		            // Operator-check chain: each label runs one check and interleaves it with a
		            // promise for the next lower label, passing on the same four state values.
		            result = MatchConjunctionKeyword9((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,49, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 49:
		            result = MatchConjunctionKeyword8((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,48, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 48:
		            result = MatchConjunctionKeyword7((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,47, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 47:
		            result = MatchConjunctionKeyword6((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,46, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 46:
		            result = MatchConjunctionKeyword5((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,45, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 45:
		            result = MatchConjunctionKeyword4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,44, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 44:
		            result = MatchConjunctionKeyword3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,43, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 43:
		            result = MatchConjunctionKeyword2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,42, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 42:
		            // Last link: the BitOrAssignOperator check, with no further promise.
		            result = MatchConjunctionKeyword1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
		            break;
		
		            case 41:
		            // closureid 2 counterpart of label 55.
		            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		            result = BuildNegationResult(InternalFunction.addjoinresult,(Globals)state[0]);
		            break;
		
		            case 40:
		            // Retry of the closureid 2 scan at the next position.
		            result = EvaluateNegationFrames(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
		            break;
		
		            case 39:
		            // Binds S2 for closureid 2.
		            result = BindNegationSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 38:
		            // Binds S3 for closureid 2.
		            result = BindNegationRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 37:
		            // Binds Func2 for closureid 2.
		            result = AddNegationExpressionBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 36:
		            // closureid 2 operator-check chain, labels 36 down to 28.
		            result = MatchNegationKeyword9((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,35, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 35:
		            result = MatchNegationKeyword8((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,34, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 34:
		            result = MatchNegationKeyword7((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,33, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 33:
		            result = MatchNegationKeyword6((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,32, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 32:
		            result = MatchNegationKeyword5((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,31, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 31:
		            result = MatchNegationKeyword4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,30, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 30:
		            result = MatchNegationKeyword3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,29, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 29:
		            result = MatchNegationKeyword2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,28, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 28:
		            // Last link of the closureid 2 chain.
		            result = MatchNegationKeyword1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
		            break;
		
		            case 27:
		            // closureid 1 counterpart of label 55.
		            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		            result = BuildDisjunctionResult(InternalFunction.addjoinresult,(Globals)state[0]);
		            break;
		
		            case 26:
		            // Retry of the closureid 1 scan at the next position.
		            result = EvaluateDisjunctionFrames(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
		            break;
		
		            case 25:
		            // Binds S2 for closureid 1.
		            result = BindDisjunctionSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 24:
		            result = BindDisjunctionRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 23:
		            // Binds Func2 for closureid 1.
		            result = AddDisjunctionExpressionBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 22:
		            // closureid 1 operator-check chain, labels 22 down to 14.
		            result = MatchDisjunctionKeyword9((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,21, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 21:
		            result = MatchDisjunctionKeyword8((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,20, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 20:
		            result = MatchDisjunctionKeyword7((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,19, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 19:
		            result = MatchDisjunctionKeyword6((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,18, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 18:
		            result = MatchDisjunctionKeyword5((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,17, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 17:
		            result = MatchDisjunctionKeyword4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,16, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 16:
		            result = MatchDisjunctionKeyword3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,15, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 15:
		            result = MatchDisjunctionKeyword2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,14, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 14:
		            // Last link of the closureid 1 chain.
		            result = MatchDisjunctionKeyword1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
		            break;
		
		            case 13:
		            // closureid 0 counterpart of label 55.
		            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		            result = BuildAssertionResult(InternalFunction.addjoinresult,(Globals)state[0]);
		            break;
		
		            case 12:
		            // Retry of the closureid 0 scan at the next position.
		            result = EvaluateAssertionFrames(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
		            break;
		
		            case 11:
		            // BindAssertionRest binds S2, the suffix, keeping the +11 role of the other
		            // blocks.
		            result = BindAssertionRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 10:
		            // BindAssertionSegment binds S3, the arguments, keeping the +10 role.
		            result = BindAssertionSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 9:
		            result = AddAssertionExpressionBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		            break;
		
		            case 8:
		            // closureid 0 operator-check chain, labels 8 down to 0.
		            result = MatchAssertionKeyword9((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,7, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 7:
		            result = MatchAssertionKeyword8((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,6, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 6:
		            result = MatchAssertionKeyword7((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,5, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 5:
		            result = MatchAssertionKeyword6((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,4, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 4:
		            result = MatchAssertionKeyword5((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,3, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 3:
		            result = MatchAssertionKeyword4((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,2, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 2:
		            result = MatchAssertionKeyword3((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,1, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 1:
		            result = MatchAssertionKeyword2((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])
		            .interleave(new GenericPromise(this,0, new  object [] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}))
		            ;
		            break;
		
		            case 0:
		            // Last link of the closureid 0 chain.
		            result = MatchAssertionKeyword1((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
		            break;
		        }
		
		
		         return result;
		    }
		
		 
		/// <summary>
		/// Chooses the family apply runs: 3, 2, 1 and 0 select the Conjunction, Negation,
		/// Disjunction and Assertion methods.
		/// </summary>
		public int closureid=0;
			/// <summary>
			/// env goes to the ClosureAtom base and becomes the environment onto which match frames
			/// are adjoined.
			/// </summary>
			public QueryClosure15( int _cid,Environment env,Globals globals):
			base(env)
				{
				closureid=_cid;
				}
		
		/// <summary>
		/// Runs the selected family over args, with exp acting as a mode flag. When exp is
		/// CallXOperator, the caller gets a lazy stream of rebuilt results, one per match frame,
		/// through label 55, 41, 27 or 13. Otherwise only the stream's head frame is adjoined and
		/// built, so later match frames are not used.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
			{
			Flowable result = null ;
			Flowable tmp = null ;
			switch (closureid)
			{
			case 3:
			tmp = EvaluateConjunction(args,env,globals);
			// Example: with closureid 3 and matches at two positions, a non-CallX exp returns only
			// the rebuild from the stream's head, which comes from the leftmost matching position
			// because its frames are the first operand of interleave.
			if (tmp!=KStream.theEmptyStream)
				{ if(exp!=Symbols.CallXOperator)
						result = BuildConjunctionResult(env.adjoin((Frame)tmp.getHead()),globals);
					else
						result=tmp.flatmap(new GenericInternalFunction(this,55,new object[]{globals}));
				}
				;
			break;
			case 2:
			tmp = EvaluateNegation(args,env,globals);
			if (tmp!=KStream.theEmptyStream)
				{ if(exp!=Symbols.CallXOperator)
						result = BuildNegationResult(env.adjoin((Frame)tmp.getHead()),globals);
					else
						result=tmp.flatmap(new GenericInternalFunction(this,41,new object[]{globals}));
				}
				;
			break;
			case 1:
			tmp = EvaluateDisjunction(args,env,globals);
			if (tmp!=KStream.theEmptyStream)
				{ if(exp!=Symbols.CallXOperator)
						result = BuildDisjunctionResult(env.adjoin((Frame)tmp.getHead()),globals);
					else
						result=tmp.flatmap(new GenericInternalFunction(this,27,new object[]{globals}));
				}
				;
			break;
			case 0:
			tmp = EvaluateAssertion(args,env,globals);
			if (tmp!=KStream.theEmptyStream)
				{ if(exp!=Symbols.CallXOperator)
						result = BuildAssertionResult(env.adjoin((Frame)tmp.getHead()),globals);
					else
						result=tmp.flatmap(new GenericInternalFunction(this,13,new object[]{globals}));
				}
				;
			break;
			}
			
			// No match at all. In CallXOperator mode, the empty stream is returned. Otherwise, a
			// symbol exp is returned unchanged as the result, and any other exp raises
			// OutOfTheLanguageException carrying exp.
			if (tmp==KStream.theEmptyStream)
			{
				if (exp==Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
					result = exp;
			}
			else
			throw new OutOfTheLanguageException(exp);
			}
			return result;
	
			}
	
		/// <summary>
		/// Copy bound to a different environment with the same closureid. globals is passed as
		/// null, and the constructor does not read that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure15(closureid,env,null);
		}
	};
}
