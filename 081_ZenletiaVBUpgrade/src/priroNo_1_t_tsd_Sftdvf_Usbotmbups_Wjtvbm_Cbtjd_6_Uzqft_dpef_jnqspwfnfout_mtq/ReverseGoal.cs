/*
 * Rewrites four call forms into new call expressions, picking the rule by closureid and returning
 * the built expression as a Flowable. apply checks for exactly two arguments, binding them as Args
 * and Expr, then runs that rule's body in an environment extended with those bindings. Most bodies
 * pattern-match the Args segment through chains of Match/Bind/Process/Finish helpers, each
 * returning a Frame on success or KStream.theEmptyStream on failure. When one element match yields
 * several frames, the scan stops and hands the remaining elements to a GenericInternalFunction;
 * that continuation re-enters through call with a numeric label. Built call forms are cached in
 * VbNameMappings static fields on first use.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    /// <summary>
    /// One closure type serving four rewrite rules; closureid picks the rule and call's label picks
    /// the continuation.
    /// </summary>
    [System.Serializable]
    public class ReverseGoal
    : ClosureAtom {
        /// <summary>
        /// Selects the rule in apply: 0 sets the current directory, 1 changes drive, 2 joins
        /// command-line arguments, 3 reads the current directory. getcopy keeps it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; each method receives the globals it needs as a
        /// parameter.
        /// </summary>
        public ReverseGoal (int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Continuation entry used by flatmap. label matches the number given to the
        /// GenericInternalFunction that was created. state holds that constructor's extra values in
        /// order, and arg is one frame from the multi-frame result, so the scan resumes once per
        /// alternative frame.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp  arg)
        {
            Flowable result=null;
            switch (label) {
            	case 3:
    				// Label 3 is created in ProcessSegmentTail, with state [rest of segment, iseg,
    				// env, globals].
    				result = ProcessSegmentTail ((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    break;
		        case 2:
    				// Label 2 is created in ProcessTailSegment with only three values [elements
    				// after the string, env, globals], so its indices differ from the other
    				// labels.
    				result = StartReversedSequence ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
    		        break;
		        case 1:
    				// Label 1 is created in ProcessReversedSequence and label 0 in
    				// ProcessLeadingSequence; both use the same four-slot layout as label 3.
    				result = ProcessReversedSequence ((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    break;
		        case 0:
    				result = ProcessLeadingSequence ((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    break;
            	}
            
            return result;
        }
        
		/// <summary>
		/// args are the call's arguments and exp is the form being rewritten. Success needs exactly
		/// two arguments. The first frame of the match result extends env, so the body sees Args
		/// and Expr as variables. On an arity mismatch result stays null and the fallback below
		/// decides.
		/// </summary>
		public override Flowable apply(
		Compound  args, Flowable exp, Globals globals) {
			Flowable result=null;
    		Flowable matchResult=null;
    		switch (closureid) {
		    	case 3:
    				matchResult = BindPairArguments (args, env, globals);
    				// Rule 3 produces a current-directory read whose exact form depends on what
    				// Args holds.
    				if (matchResult != KStream.theEmptyStream) result = ResolveAll (env.adjoin((Frame) matchResult.getHead()), globals);
		    		break;
		        case 2:
    				matchResult = ParsePairArguments (args, env, globals);
    				// Rule 2 does not inspect Args; its output is the same whatever the first
    				// argument was.
    				if (matchResult != KStream.theEmptyStream) result = ExecuteQueryWithSolutions (env.adjoin((Frame) matchResult.getHead()), globals);
		    		break;
		        case 1:
    				matchResult = ParseBindingPair (args, env, globals);
    				if (matchResult != KStream.theEmptyStream) result = ExecuteAndFetch (env.adjoin((Frame) matchResult.getHead()), globals);
		    		break;
		        case 0:
    				matchResult = ParseMatchPair (args, env, globals);
    				if (matchResult != KStream.theEmptyStream) result = ExecuteSexecuting (env.adjoin((Frame) matchResult.getHead()), globals);
		    		break;
    	    	}
            // Fallback when the argument count is not 2. The CallxOperator symbol gets an empty
            // stream, any other symbol is returned unchanged, and any non-symbol form raises
            // OutOfTheLanguageException.
            if (matchResult == KStream.theEmptyStream) {
                if (exp==SymbolCatalog.CallxOperator) result=KStream.theEmptyStream;
                else if (exp is SymbolAtom) result = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// The copy shares the rule but is bound to the given environment; null globals has no
        /// effect because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ReverseGoal(closureid,env,null);
            }
        /// <summary>
        /// Builds a fresh frame with Args as the first argument and Expr as the second. For example
        /// (a b) binds Args=a and Expr=b, while a one- or three-element list fails.
        /// ParsePairArguments, ParseBindingPair and ParseMatchPair repeat this logic for the other
        /// rules.
        /// </summary>
        public Flowable BindPairArguments (Compound exp, Environment env, Globals globals) {
	        Frame result0=PairFrame.nil;
	        if ( (exp.Length()) == (2) ) {
		        result0=result0.addBinding(new Binding(SymbolCatalog.Args,(Flowable)exp.car));
		        exp=exp.cdr;
		        result0=result0.addBinding(new Binding(SymbolCatalog.Expr,(Flowable)exp.car));
		        exp=exp.cdr;
		        return result0;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable ResolveAll (Environment env, Globals globals) {
            return ResolveAlternatives(env, globals);
        }

        /// <summary>
        /// Tries four shapes of Args in a fixed order and builds the call for the first shape that
        /// matches. Order matters because shapes overlap: every non-empty segment could bind Drv in
        /// the third case, so the string and no-argument cases must be tested first.
        /// </summary>
        public Flowable ResolveAlternatives (Environment env, Globals globals) {
            Sexp var170 = (((Sexp) (env.lookupVariable(SymbolCatalog.Args).getHead())));
            Flowable prod0 = null;
            Frame frame0=PairFrame.nil;
            // First case: a segment whose every element is a bare functor form, including the
            // empty segment, where the loop runs zero times and the frame is returned. Output is a
            // funcall of the DirectoryGetCurrentText name with no arguments.
            if ((prod0 = MatchLeadingSegment (var170, frame0, env, globals)) != KStream.theEmptyStream) {
		        env=env.adjoin((Frame) prod0.getHead());
		        // Each cached call form is created on the first call only and reused afterwards;
		        // PendingCompound120 is shared by the third and fourth cases.
		        return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound123 ?? (VbNameMappings.PendingCompound123=new Compound(VbNameMappings.DirectoryGetCurrentText,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		        }
	        else if ((prod0 = MatchTailSegment (var170, frame0, env, globals)) != KStream.theEmptyStream) {
		        // Second case: the first element is a non-empty string atom and every later
		        // element is a bare functor form. This binds D to the string's first character.
		        env=env.adjoin((Frame) prod0.getHead());
		        // Builds funcall(PathGetFullPathText, concat(StringValue(D),
		        // PathVolumeSeparatorCharText)), which uses only D from the match.
		        return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound122 ?? (VbNameMappings.PendingCompound122=new Compound(VbNameMappings.PathGetFullPathText,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ColonConcat).apply(env.lookupVariable(SymbolCatalog.StringValue).apply(env.lookupVariable(SymbolCatalog.D).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound121 ?? (VbNameMappings.PendingCompound121=new Compound(VbNameMappings.PathVolumeSeparatorCharText,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		        }
	        else if ((prod0 = MatchSegmentAtom (var170, frame0, env, globals)) != KStream.theEmptyStream) {
		        // Third case: any first element bound as Drv, followed only by bare functor forms.
		        // Output is funcall(FileSystemCurDirText, ForceType(AmpString(), Drv)).
		        env=env.adjoin((Frame) prod0.getHead());
		        return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound120 ?? (VbNameMappings.PendingCompound120=new Compound(VbNameMappings.FileSystemCurDirText,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.Drv).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		        }
	        else {
		        // No shape matched, for example when Args is not a segment or has a non-functor
		        // later element. The result is the no-argument FileSystemCurDirText call.
		        prod0=PairFrame.nil;
		        env=env.adjoin((Frame) prod0.getHead());
		        return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound120 ?? (VbNameMappings.PendingCompound120=new Compound(VbNameMappings.FileSystemCurDirText,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
                }
        }

        /// <summary>
        /// Only segment atoms can match this case; any other Args value fails at once.
        /// </summary>
        public Flowable MatchSegmentAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if (exp is SegmentAtom) {
		        return BindHeadSegment((((SegmentAtom) exp).segmentValue()), cframe, env, globals);
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// An empty segment fails. Otherwise the head becomes Drv and the tail must pass
        /// ProcessSegmentTail.
        /// </summary>
        public Flowable BindHeadSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp!=Compound.nil) {
		        cframe=cframe.addBinding(new Binding(SymbolCatalog.Drv,(Flowable)exp.car));
		        exp=exp.cdr;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
	        return ProcessSegmentTail(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Walks the list, feeding each element's frame into the next match. A failed element makes
        /// the whole sequence fail. ProcessReversedSequence and ProcessLeadingSequence use the same
        /// loop with their own labels.
        /// </summary>
        public Flowable ProcessSegmentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable prod0 = null;
            Frame result=cframe;
		    while (exp!=Compound.nil) {
		        if ((prod0 = ProcessElement (exp.car, result, env, globals)) != KStream.theEmptyStream) {
			        exp=exp.cdr;
			        // A single frame is carried forward inline; only a multi-frame result needs
			        // the flatmap continuation.
			        if (prod0.isSingletonStream()) {
			            result=((Frame) prod0.getHead());
			            }
			        else {
			            // exp has already moved past the matched element, so the continuation
			            // resumes at the next one for every alternative frame.
			            return prod0.flatmap(new GenericInternalFunction(this,3,exp,iseg,env,globals));
			            }
			        }
		        else {
		            return FinishSegment(exp,cframe,env,globals);
		            }
		        }
		    // Returns the incoming cframe rather than result. The element matchers only hand back
		    // the frame they were given, so the two are the same frame here.
		    return FinishSegment(exp,cframe,env,globals);
            }

        public Flowable ProcessElement (Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorCall(exp, cframe, env, globals);
        }

        /// <summary>
        /// Success only when the whole list was consumed; a non-empty remainder means the loop
        /// stopped on a failed element.
        /// </summary>
        public Flowable FinishSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp==Compound.nil) {
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// An element matches when the helper's check against AmpDefaultValue returns a compound
        /// with nothing after its first part. No bindings are added.
        /// </summary>
        public Flowable MatchFunctorCall (Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue))!=null) {
		        return FinishFunctor((((Compound) exp).cdr),cframe,env,globals);
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Any extra part after the functor, such as an argument, makes the element fail.
        /// </summary>
        public Flowable FinishFunctor (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp==Compound.nil) {
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Entry for the string-first case in ResolveAlternatives.
        /// </summary>
        public Flowable MatchTailSegment (Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if (exp is SegmentAtom) {
		        return ProcessTailSegment((((SegmentAtom) exp).segmentValue()), cframe, env, globals);
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable ProcessTailSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp!=Compound.nil) {
		        // Matches the first element as a string, then the flatmap runs label 2 on each
		        // resulting frame to check the remaining elements.
		        return ProcessStringAtom(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Starts the bare-functor scan over the elements after the string, passing the same list
        /// as both exp and iseg.
        /// </summary>
        public Flowable StartReversedSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
            return ProcessReversedSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as ProcessSegmentTail; its multi-frame continuation uses label 1.
        /// </summary>
        public Flowable ProcessReversedSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable prod0 = null;
            Frame result=cframe;
		    while (exp!=Compound.nil) {
		        if ((prod0 = ProcessReversedElement (exp.car, result, env, globals)) != KStream.theEmptyStream) {
			        exp=exp.cdr;
			        if (prod0.isSingletonStream()) {
			            result=((Frame) prod0.getHead());
			            }
			        else {
			            return prod0.flatmap(new GenericInternalFunction(this,1,exp,iseg,env,globals));
			            }
			        }
		        else {
		            return FinishReversedSequence(exp,cframe,env,globals);
		            }
		        }
		    return FinishReversedSequence(exp,cframe,env,globals);
            }

        public Flowable ProcessReversedElement (Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchReversedFunctor(exp, cframe, env, globals);
        }

        public Flowable FinishReversedSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp==Compound.nil) {
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Same bare-functor test as MatchFunctorCall, used for elements after the leading string.
        /// </summary>
        public Flowable MatchReversedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue))!=null) {
		        return FinishReversedFunctor((((Compound) exp).cdr),cframe,env,globals);
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable FinishReversedFunctor (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp==Compound.nil) {
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Only string atoms pass; the string is split into a list of characters.
        /// </summary>
        public Flowable ProcessStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if (exp is StringAtom) {
		        return ProcessCharSequence((((StringAtom) exp).toCharList()), cframe, env, globals);
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// An empty string fails. Otherwise, for the string "ab", D is bound to 'a' and the
        /// remaining list ('b') goes on as Rest.
        /// </summary>
        public Flowable ProcessCharSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp!=Compound.nil) {
		        cframe=cframe.addBinding(new Binding(SymbolCatalog.D,(Flowable)exp.car));
		        exp=exp.cdr;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
	        return BindStringSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindStringSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
	        // Rest always succeeds, wrapping the remaining characters (possibly none) as a new
	        // segment atom.
	        return cframe=((Frame) cframe.addBinding(new Binding(SymbolCatalog.Rest,(Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Entry for the first case in ResolveAlternatives: a segment made only of bare functor
        /// forms.
        /// </summary>
        public Flowable MatchLeadingSegment (Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if (exp is SegmentAtom) {
		        return BindLeadingSegment((((SegmentAtom) exp).segmentValue()), cframe, env, globals);
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable BindLeadingSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
            return ProcessLeadingSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as ProcessSegmentTail; its multi-frame continuation uses label 0.
        /// </summary>
        public Flowable ProcessLeadingSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable prod0 = null;
            Frame result=cframe;
		    while (exp!=Compound.nil) {
		        if ((prod0 = ProcessLeadingElement (exp.car, result, env, globals)) != KStream.theEmptyStream) {
			        exp=exp.cdr;
			        if (prod0.isSingletonStream()) {
			            result=((Frame) prod0.getHead());
			            }
			        else {
			            return prod0.flatmap(new GenericInternalFunction(this,0,exp,iseg,env,globals));
			            }
			        }
		        else {
		            return FinishLeadingSequence(exp,cframe,env,globals);
		            }
		        }
		    return FinishLeadingSequence(exp,cframe,env,globals);
            }

        public Flowable ProcessLeadingElement (Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchLeadingFunctor(exp, cframe, env, globals);
        }

        public Flowable FinishLeadingSequence (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp==Compound.nil) {
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable MatchLeadingFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
	        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue))!=null) {
		        return FinishLeadingFunctor((((Compound) exp).cdr),cframe,env,globals);
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable FinishLeadingFunctor (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp==Compound.nil) {
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable ParsePairArguments (Compound exp, Environment env, Globals globals) {
	        Frame result0=PairFrame.nil;
	        if ( (exp.Length()) == (2) ) {
		        result0=result0.addBinding(new Binding(SymbolCatalog.Args,(Flowable)exp.car));
		        exp=exp.cdr;
		        result0=result0.addBinding(new Binding(SymbolCatalog.Expr,(Flowable)exp.car));
		        exp=exp.cdr;
		        return result0;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Registers the SystemLinqNamespaceText import before building the result expression.
        /// </summary>
        public Flowable ExecuteQueryWithSolutions (Environment env, Globals globals) {
            // forceAllSolutions runs the AddImport call now, so the import is recorded even though
            // its result is discarded.
            env.lookupVariable(SymbolCatalog.AddImport).apply(VbNameMappings.PendingCompound128 ?? (VbNameMappings.PendingCompound128=new Compound(VbNameMappings.SystemLinqNamespaceText,Compound.nil)),null,globals).forceAllSolutions();

            // Builds StringJoinText(SpaceText,
            // GetCommandLineArgsText().SkipName(OneInt).ToArrayName()), nesting each member access
            // as a ColonDot inside a ColonFuncall.
            return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound127 ?? (VbNameMappings.PendingCompound127=new Compound(VbNameMappings.StringJoinText,Compound.nil)),null,globals).crossCons(((Sexp) VbNameMappings.SpaceText).crossCons(env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound126 ?? (VbNameMappings.PendingCompound126=new Compound(VbNameMappings.GetCommandLineArgsText,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound125 ?? (VbNameMappings.PendingCompound125=new Compound(VbNameMappings.SkipName,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(((Sexp) VbNameMappings.OneInt).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound124 ?? (VbNameMappings.PendingCompound124=new Compound(VbNameMappings.ToArrayName,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals);
		        }

        public Flowable ParseBindingPair (Compound exp, Environment env, Globals globals) {
	        Frame result0=PairFrame.nil;
	        if ( (exp.Length()) == (2) ) {
		        result0=result0.addBinding(new Binding(SymbolCatalog.Args,(Flowable)exp.car));
		        exp=exp.cdr;
		        result0=result0.addBinding(new Binding(SymbolCatalog.Expr,(Flowable)exp.car));
		        exp=exp.cdr;
		        return result0;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Rule 1 counts one use of ChDriveName in StarCodeStats before checking Args, so the count
        /// rises even when the rewrite below yields Compound.nil.
        /// </summary>
        public Flowable ExecuteAndFetch (Environment env, Globals globals) {
            MUtils.the_sexecuting(SymbolCatalog.IncStatCounter, env.lookupVariable(SymbolCatalog.StarCodeStats)).apply(VbNameMappings.PendingCompound130 ?? (VbNameMappings.PendingCompound130=new Compound(VbNameMappings.ChDriveName,Compound.nil)),null,globals).forceAllSolutions();
            return ResolveSegmentResult(env, globals);
        }

        public Flowable ResolveSegmentResult (Environment env, Globals globals) {
            Sexp var176 = (((Sexp) (env.lookupVariable(SymbolCatalog.Args).getHead())));
            Flowable prod1 = null;
            Frame frame1=PairFrame.nil;
            if ((prod1 = ResolveFirstElement (var176, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
		        env=env.adjoin((Frame) prod1.getHead());
		        // Args matched a one-element segment bound to Drv; builds a ColonCall of
		        // FileSystemChDriveText on Drv forced to a string.
		        return env.lookupVariable(SymbolCatalog.ColonCall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound129 ?? (VbNameMappings.PendingCompound129=new Compound(VbNameMappings.FileSystemChDriveText,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.Drv).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
                }
	        else {
		        // Any other Args shape, such as an empty or two-element segment, or a non-segment,
		        // rewrites to Compound.nil.
		        prod1=PairFrame.nil;
		        return Compound.nil;
                }
        }

        /// <summary>
        /// Unlike the ResolveAlternatives matchers, this one returns the frame from
        /// BindSingleElement directly, with no stream unwrapping.
        /// </summary>
        public Flowable ResolveFirstElement (Sexp expr, Frame cframe, Environment env, Globals globals) {
	        if (expr is SegmentAtom) {
		        Flowable prod2 = BindSingleElement((((SegmentAtom) expr).segmentValue()), cframe, env, globals);
		        if (prod2 == KStream.theEmptyStream) {
		            return KStream.theEmptyStream;
                    }
		        cframe=((Frame) prod2);
                }
	        else {
		        return KStream.theEmptyStream;
	        }
	        return cframe;
        }

        /// <summary>
        /// Accepts exactly one element; for example, a segment (x) binds Drv=x, while () or (x y)
        /// fails.
        /// </summary>
        public Flowable BindSingleElement (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
		        cframe=cframe.addBinding(new Binding(SymbolCatalog.Drv,(Flowable)exp.car));
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        public Flowable ParseMatchPair (Compound exp, Environment env, Globals globals) {
	        Frame result0=PairFrame.nil;
	        if ( (exp.Length()) == (2) ) {
		        result0=result0.addBinding(new Binding(SymbolCatalog.Args,(Flowable)exp.car));
		        exp=exp.cdr;
		        result0=result0.addBinding(new Binding(SymbolCatalog.Expr,(Flowable)exp.car));
		        exp=exp.cdr;
		        return result0;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }

        /// <summary>
        /// Rule 0 counts one use of ChDirName before Args is inspected, mirroring ExecuteAndFetch.
        /// </summary>
        public Flowable ExecuteSexecuting (Environment env, Globals globals) {
            MUtils.the_sexecuting(SymbolCatalog.IncStatCounter, env.lookupVariable(SymbolCatalog.StarCodeStats)).apply(VbNameMappings.PendingCompound132 ?? (VbNameMappings.PendingCompound132=new Compound(VbNameMappings.ChDirName,Compound.nil)),null,globals).forceAllSolutions();
            return ResolveBoundResult(env, globals);
        }

        public Flowable ResolveBoundResult (Environment env, Globals globals) {
            Sexp var181 = (((Sexp) (env.lookupVariable(SymbolCatalog.Args).getHead())));
            Flowable prod3 = null;
            Frame frame3=PairFrame.nil;
            if ((prod3 = ResolveElementBinding (var181, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
		        env=env.adjoin((Frame) prod3.getHead());
		        // A one-element segment bound to Path rewrites to a ColonCall of
		        // DirectorySetCurrentText on Path forced to a string.
		        return env.lookupVariable(SymbolCatalog.ColonCall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound131 ?? (VbNameMappings.PendingCompound131=new Compound(VbNameMappings.DirectorySetCurrentText,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.Path).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
                }
	        else {
		        // Any other Args shape rewrites to Compound.nil.
		        prod3=PairFrame.nil;
		        return Compound.nil;
                }
        }

        /// <summary>
        /// Same shape check as ResolveFirstElement, but the single element is bound as Path instead
        /// of Drv.
        /// </summary>
        public Flowable ResolveElementBinding (Sexp expr, Frame cframe, Environment env, Globals globals) {
	        if (expr is SegmentAtom) {
		        Flowable prod4 = BindSingleElementAlt((((SegmentAtom) expr).segmentValue()), cframe, env, globals);
		        if (prod4 == KStream.theEmptyStream) {
		            return KStream.theEmptyStream;
                    }
		        cframe=((Frame) prod4);
                }
	        else {
		        return KStream.theEmptyStream;
	        }
	        return cframe;
        }

        /// <summary>
        /// Requires exactly one element; binding it as Path is what ResolveBoundResult reads.
        /// </summary>
        public Flowable BindSingleElementAlt (Compound exp, Frame cframe, Environment env, Globals globals) {
	        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
		        cframe=cframe.addBinding(new Binding(SymbolCatalog.Path,(Flowable)exp.car));
		        return cframe;
		        }
	        else {
		        return KStream.theEmptyStream;
	        }
        }
    }
}
