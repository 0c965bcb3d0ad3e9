/*
 * Rewrites terms by pattern matching: apply picks a rule by closureid, matches the argument list
 * against that rule's shape, adjoins the captured bindings to the closure's environment as a
 * frame, and builds a replacement term from functions looked up there. Matchers pass a Frame
 * along, add one binding per captured part, and return that frame. When the shape does not fit
 * they return the shared KStream.theEmptyStream. Rule 1 rebuilds a seven-part VbSubDecl, rule 2
 * extends a one-parameter call, rule 0 turns a one-VbArg segment into a Def, and rule 3 returns
 * its argument. Deferred steps re-enter through call with a label and saved state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {

	#region closures

	/// <summary>
	/// Each instance carries only its rule number and the environment handed to the base class, and
	/// getcopy rebuilds a closure from exactly these two.
	/// </summary>
	[System.Serializable]
	public class EventMigrationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Selects the rule in apply: values 0 to 3 pick a case, and any other value leaves aux
		/// null, so apply returns null without reaching its failure handling.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only env reaches the base class, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public EventMigrationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base ((env)) {
			// This class never writes closureid again after construction.
			this.closureid = cid;
		}
		
		/// <summary>
		/// Resumes work deferred by this class. Label 1 comes from the GenericPromise made in
		/// InterleaveMatches, whose state holds the expression, starting frame, environment and
		/// globals in that order. Label 0 comes from the GenericInternalFunction made in rule 1 of
		/// apply, whose state holds only globals. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				// Runs the Funcall alternative of InterleaveMatches, using the frame and
				// environment captured when the promise was made.
				case 1: result = this.MatchSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;
				// The head of arg is one rule 1 match frame. It is adjoined to the closure's env,
				// kept in the static InternalFunction.addjoinresult, and that same environment is
				// passed to ExpandTemplate.
				case 0: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()))
				; result = ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
			}
			return result;
		}

		/// <summary>
		/// Matches args against the rule chosen by closureid and, on a match, runs that rule's body
		/// in env extended by the match frame. Rules 0, 2 and 3 adjoin only aux.getHead(). exp is
		/// never matched; it only decides what a failed match returns (see the block after the
		/// switch).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
			switch (this.closureid){
				case 3:
// Rule 3 succeeds only when args has exactly one element, and hands that element back unchanged
// through the binding under SymbolRegistry.X.
aux = this.BindHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					// Failure is signalled by the shared KStream.theEmptyStream instance, and this
					// class always tests for it by reference.
					if(!( ((System.Object)aux == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) ){		
						// Rule 3 body runs in env extended by the frame that BindHead filled.
						resultado = this.LookupValue((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					}
				break;

				case 2:
// Rule 2 binds its single argument to Exp and rewrites it through ContinueWithFrame and
// ApplyPairs.
aux = this.BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					if(!( ((System.Object)aux == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) ){		
						resultado = this.ContinueWithFrame((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					}
				break;

				case 1:
// Rule 1 needs args to be one VbSubDecl form with exactly seven parts.
aux = this.MatchHeadArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					if(!( ((System.Object)aux == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) ){		
						// When exp is CallXOperator, the expansion does not run here. Instead it
						// is mapped over aux, so it happens per frame when the flatmap calls back.
						if(!( (System.Object)exp == (System.Object)SymbolRegistry.CallXOperator )){
							resultado = this.ExpandTemplate((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
						}else{
							// The GenericInternalFunction with label 0 and state {globals} routes
							// each frame back into call. There it is adjoined to env and expanded
							// by ExpandTemplate.
							resultado = aux.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new System.Object[]{globals}));
						}
					}
				break;

				case 0:
// Rule 0 needs exactly two arguments, which BindTwoArguments binds to EventParamName and Args.
aux = this.BindTwoArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, this.env, (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					if(!( ((System.Object)aux == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) ){		
						resultado = this.ExpandSimple((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead())), (Zenletia.Kablok.Runtime.evaluator.Globals)globals);
					}
				break;

			}
			// Failed match handling. If exp is CallXOperator, the caller gets no solutions. If exp
			// is a symbol, it is returned as is. Anything else raises an exception. Example:
			// closureid 3 with two arguments and a SymbolAtom exp makes BindHead fail, so the
			// result is that symbol.
			if( ((System.Object)aux == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ){
				if( (System.Object)exp == (System.Object)SymbolRegistry.CallXOperator ){
					// An empty stream means no result rather than an error for CallXOperator
					// callers.
					resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					if( (exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ){
						// exp itself, not args, is the value returned here.
						resultado = exp;
					}else{
						// The exception carries exp, the value that decided the failure path.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return resultado;
		}
		
		/// <summary>
		/// Builds a fresh closure with the same rule number bound to the given environment. globals
		/// is passed as null because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return (new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq.EventMigrationClosure(closureid, env, null));
		}


/// <summary>
/// Starts from the empty PairFrame.nil and succeeds only for a one-element list. For args (a b),
/// exp.cdr is not nil, so the result is theEmptyStream. The filled frame is returned as the
/// Flowable that apply treats as the match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if( (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) {
            // cframe is reassigned from addBinding's return value, which is the frame passed on as
            // the match.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Body of rule 3: looks up the value BindHead stored, so the single argument comes back
    // unchanged.
    return env.lookupVariable(SymbolRegistry.X);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Uses the same one-element check as BindHead, but binds the element to Exp, which ApplyPairs
// reads.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if( (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Only forwards to ApplyPairs with env and globals unchanged.
    return ApplyPairs(env, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Takes the first value bound to Exp and looks for a CallKeyword or Funcall form in it. On a
    // match it continues in ApplyPairsTail with FunctionRef and Params in scope. With no match it
    // falls through to the ChangeCalleventparams rewrite below.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seg1157 = env.lookupVariable(SymbolRegistry.Exp).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    
    // InterleaveMatches yields a stream that tries the CallKeyword pattern now and the Funcall
    // pattern lazily. theEmptyStream here means neither pattern fit.
    if( !((System.Object)(r=this.InterleaveMatches(seg1157, x, env, globals)) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
        // Only the head frame of the interleaved stream is adjoined; any further matches are
        // ignored.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()));
        return ApplyPairsTail(env, globals);
    }
    // No pattern matched. The head of PairFrame.nil is adjoined, and the lookups below read Exp as
    // BindSingleArgument bound it.
    r = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()));
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable changeCalleventparamsFn = env.lookupVariable(SymbolRegistry.ChangeCalleventparams);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable expValue = env.lookupVariable(SymbolRegistry.Exp);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeywordFn = env.lookupVariable(SymbolRegistry.NewKeyword);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFn = env.lookupVariable(SymbolRegistry.Constructor);
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
    // Builds the one-element list holding SymbolAtomTable.ListItemB on first use and keeps it in
    // the static CachedListB. Later calls, here, in ApplyPairsTail and in ExpandTemplate, reuse
    // that same list object.
    if( SymbolAtomTable.CachedListB!=null ) {
        constructorArgs = SymbolAtomTable.CachedListB;
    }else {
        constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemB, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        SymbolAtomTable.CachedListB = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)constructorArgs;
    }
    // The result is ChangeCalleventparams applied to two arguments. The first is the original Exp
    // value. The second is NewKeyword applied to Constructor of the cached list and ParamKeyword
    // applied to no arguments.
    return changeCalleventparamsFn.apply(expValue.crossCons(newKeywordFn.apply(constructorFn.apply(constructorArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairsTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Second stage of rule 2. Params holds a SegmentAtom wrapping the operands after the function.
    // When that segment has exactly one item, bound to ThePanel, the call is rebuilt with an extra
    // argument. Otherwise it falls back to the same ChangeCalleventparams rewrite as ApplyPairs.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seg522 = env.lookupVariable(SymbolRegistry.Params).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    
    // MatchSegment gets a fresh PairFrame.nil, so ThePanel lands in a new frame adjoined on top of
    // the one holding FunctionRef and Params.
    if( !((System.Object)(r=this.MatchSegment(seg522, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()));
        // FunctionRef comes from the frame adjoined in ApplyPairs, and ThePanel from the frame
        // just adjoined.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable callKeywordFn = env.lookupVariable(SymbolRegistry.CallKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionRefValue = env.lookupVariable(SymbolRegistry.FunctionRef);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable thePanelValue = env.lookupVariable(SymbolRegistry.ThePanel);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable panelNewKeywordFn = env.lookupVariable(SymbolRegistry.NewKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable panelConstructorFn = env.lookupVariable(SymbolRegistry.Constructor);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound panelConstructorArgs;
        if( SymbolAtomTable.CachedListB!=null ) {
            panelConstructorArgs = SymbolAtomTable.CachedListB;
        }else {
            panelConstructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemB, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            SymbolAtomTable.CachedListB = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)panelConstructorArgs;
        }
        // The result is CallKeyword applied to FunctionRef, ThePanel and the NewKeyword term built
        // as in ApplyPairs. The head is CallKeyword even when the match came from the Funcall
        // pattern. Example: a call of f with the one parameter p becomes CallKeyword of f, p and
        // the new term.
        return callKeywordFn.apply(functionRefValue.crossCons(thePanelValue.crossCons(panelNewKeywordFn.apply(panelConstructorFn.apply(panelConstructorArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    }
    // This fallback builds exactly the term that ApplyPairs builds on its own failure path.
    r = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()));
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable changeCalleventparamsFn = env.lookupVariable(SymbolRegistry.ChangeCalleventparams);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable expValue = env.lookupVariable(SymbolRegistry.Exp);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newKeywordFn = env.lookupVariable(SymbolRegistry.NewKeyword);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFn = env.lookupVariable(SymbolRegistry.Constructor);
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
    if( SymbolAtomTable.CachedListB!=null ) {
        constructorArgs = SymbolAtomTable.CachedListB;
    }else {
        constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemB, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        SymbolAtomTable.CachedListB = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)constructorArgs;
    }
    return changeCalleventparamsFn.apply(expValue.crossCons(newKeywordFn.apply(constructorFn.apply(constructorArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Succeeds only if expr is a SegmentAtom whose items BindSegmentItem accepts; any other atom
    // or compound yields theEmptyStream.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
    if( (expr) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
        r = this.BindSegmentItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals);
        if( (System.Object)r == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // The frame returned by BindSegmentItem replaces cframe and becomes the match result.
        cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r);
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Accepts a one-element list and binds ThePanel to its element. A segment with zero or several
    // items fails, so a call with two parameters takes the fallback in ApplyPairsTail.
    if( (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ThePanel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Combines two alternative matches of the same expression. MatchFirstPattern (CallKeyword)
    // runs at once, while the GenericPromise with label 1 defers MatchSexp (Funcall) until the
    // interleaved stream asks for it. Both start from the same frame.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame xcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
    r = this.MatchFirstPattern(exp, cframe, env, globals);
    return r.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new System.Object[]{exp, xcframe, env, globals}));
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Entry reached through call label 1; it forwards unchanged to MatchSexpBody.
    return MatchSexpBody(exp, cframe, env, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
    // wfeFunctorCheckExpression gives null when exp is not headed by Funcall. Otherwise its result
    // replaces exp and is read as a Compound whose cdr holds the operands.
    if( ((((exp)=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.Funcall))) != null) ) {
        return MatchRestOfCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Needs at least one operand. The first is bound to FunctionRef, and the rest, possibly empty,
    // goes to BindSegmentRemainder. Example: operands (f a b) bind FunctionRef to f and Params to
    // a segment of (a b).
    if( (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
    }else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return BindSegmentRemainder(exp, exp, cframe, env, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Wraps the remaining operands in a new SegmentAtom with a nil tail and binds it to Params.
    // This step always succeeds, even for an empty remainder; the segment's length is checked
    // later in ApplyPairsTail.
    return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) ;
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
    // Has the same shape as MatchSexpBody but checks for the CallKeyword functor. It is the
    // eagerly run half of InterleaveMatches.
    if( ((((exp)=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.CallKeyword))) != null) ) {
        return MatchRestPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Binds FunctionRef to the first operand exactly as MatchRestOfCompound does; an empty operand
    // list fails.
    if( (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
    }else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return BindRemainder(exp, exp, cframe, env, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Matches BindSegmentRemainder: the remaining operands become a SegmentAtom bound to Params.
    return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) ;
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Rule 1 entry. The argument list must hold exactly one element, which must be a VbSubDecl form,
// and matching starts from an empty frame.
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if( (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) {
        return this.MatchFunctorExpression(exp.car, cframe, env, globals);
    }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
    // A non-null result means exp is headed by VbSubDecl, and its cdr is the list of declaration
    // parts.
    if( ((((exp)=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.VbSubDecl))) != null) ) {
        return MatchSevenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Requires exactly seven parts and binds them in order to Modifiers, Type, MethodName, Args,
    // Imps, Body and HandlesName; six or eight parts fail. ExpandTemplate later rebuilds a
    // VbSubDecl from these names in the same order, replacing Body and HandlesName.
    if( exp.Length() == 7){
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            // Each step consumes one part by moving exp to its cdr.
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            // The frame, now holding all seven bindings, is the single match result.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The statements up to NewHandlesName run for their effect on env, in an order each later one
    // relies on. Body becomes Seq of the RubyEventStatusbarPanelDblClickParameterCorrection result
    // for (NilOperand, Args) followed by the old Body. ComponentName is GetComponentId of
    // MethodName. Iscontrolarray starts FALSE and turns TRUE only when IsControlarrayQ of
    // ComponentName yields a head other than FALSE. NewHandlesName is built from the panel
    // globals, ComponentName, HandlesName, ConstantItem and Iscontrolarray.
    env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventStatusbarPanelDblClickParameterCorrection).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.NilOperand).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.ComponentName, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.Iscontrolarray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
    (((System.Object)env.lookupVariable(SymbolRegistry.IsControlarrayQ).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(SymbolRegistry.Iscontrolarray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewHandlesName, env.lookupVariable(SymbolRegistry.BuildNewHandlesNameToolbarButtonStatusPanel).apply(env.lookupVariable(SymbolRegistry.GlobalStatusbarPanels).crossCons(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ConstantItem).crossCons(env.lookupVariable(SymbolRegistry.Iscontrolarray).crossCons(env.lookupVariable(SymbolRegistry.GlobalStatusbarPanelsControlArray).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals))).forceAllSolutions();
    // The result is assembled from two VbArg terms and a rebuilt VbSubDecl; the functions are
    // looked up first and applied in the final expression.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn = env.lookupVariable(SymbolRegistry.Seq);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable changeParamsFn = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(SymbolRegistry.Segment);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstVbArgFn = env.lookupVariable(SymbolRegistry.VbArg);
    // The first VbArg gets flag FALSE, Constructor applied to the cached ListItemA list, and
    // NilOperand.
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom firstFlag = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstConstructorFn = env.lookupVariable(SymbolRegistry.Constructor);
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstConstructorArgs;
    // CachedListA is filled once, like CachedListB, and later calls reuse the same list.
    if( SymbolAtomTable.CachedListA!=null ) {
        firstConstructorArgs = SymbolAtomTable.CachedListA;
    }else {
        firstConstructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemA, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        SymbolAtomTable.CachedListA = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)firstConstructorArgs;
    }
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstVbArg = firstVbArgFn.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)firstFlag).crossCons(firstConstructorFn.apply(firstConstructorArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.NilOperand).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    // The second VbArg differs from the first only in its constructor list (the ListItemB list)
    // and its third part, ListItemC.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondVbArgFn = env.lookupVariable(SymbolRegistry.VbArg);
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom secondFlag = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondConstructorFn = env.lookupVariable(SymbolRegistry.Constructor);
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondConstructorArgs;
    if( SymbolAtomTable.CachedListB!=null ) {
        secondConstructorArgs = SymbolAtomTable.CachedListB;
    }else {
        secondConstructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemB, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        SymbolAtomTable.CachedListB = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)secondConstructorArgs;
    }
    // The result is Seq of one item: ChangeRubyEventParamsToWfcEvents applied to Segment of the
    // two VbArg terms and to VbSubDecl of Modifiers, Type, MethodName, Args, Imps, Body and
    // NewHandlesName. Because Body was overwritten above, the declaration carries the corrected
    // body and the new handles name.
    return seqFn.apply(changeParamsFn.apply(segmentFn.apply(firstVbArg.crossCons(secondVbArgFn.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)secondFlag).crossCons(secondConstructorFn.apply(secondConstructorArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.ListItemC).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.NewHandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Rule 0 matcher. Exactly two arguments are bound to EventParamName and Args in that order;
    // any other count fails, and apply then runs its failure handling.
    if ((exp.Length() == 2)) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSimple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Only forwards to ExpandWithSegment.
    return ExpandWithSegment(env, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Reads the first value of Args and expects a SegmentAtom holding exactly one VbArg form with
    // three parts. On that match, the third part, bound to Panel, feeds a Def; otherwise Segment
    // is applied to no arguments.
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp seg476 = env.lookupVariable(SymbolRegistry.Args).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    
    // Matching starts from the empty frame x, and the resulting frame is adjoined before Panel is
    // looked up.
    if( !((System.Object)(r=this.MatchSegmentAtom(seg476, x, env, globals)) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(SymbolRegistry.Segment);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable defFn = env.lookupVariable(SymbolRegistry.Def);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable panelValue = env.lookupVariable(SymbolRegistry.Panel);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFn = env.lookupVariable(SymbolRegistry.Constructor);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
        // CachedSegmentListA wraps SegmentItemA. It serves here as the Constructor argument list
        // and below as the argument list of the last IdKeyword term.
        if( SymbolAtomTable.CachedSegmentListA!=null ) {
            constructorArgs = SymbolAtomTable.CachedSegmentListA;
        }else {
            constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.SegmentItemA, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            SymbolAtomTable.CachedSegmentListA = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)constructorArgs;
        }
        // Constructor is applied to the cached list to give the second Def argument.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructedValue = constructorFn.apply(constructorArgs, null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable callKeywordFn = env.lookupVariable(SymbolRegistry.CallKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeywordFn = env.lookupVariable(SymbolRegistry.IdKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idKeywordArgs;
        // CachedSegmentListB wraps SegmentItemB and is used only for the first IdKeyword term.
        if( SymbolAtomTable.CachedSegmentListB!=null ) {
            idKeywordArgs = SymbolAtomTable.CachedSegmentListB;
        }else {
            idKeywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.SegmentItemB, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            SymbolAtomTable.CachedSegmentListB = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)idKeywordArgs;
        }
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeywordValue = idKeywordFn.apply(idKeywordArgs, null, globals);
        // The middle IdKeyword term is the only IdKeyword built from a captured binding, the
        // EventParamName set by BindTwoArguments.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventParamIdValue = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondIdKeywordFn = env.lookupVariable(SymbolRegistry.IdKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondIdKeywordArgs;
        if( SymbolAtomTable.CachedSegmentListA!=null ) {
            secondIdKeywordArgs = SymbolAtomTable.CachedSegmentListA;
        }else {
            secondIdKeywordArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolAtomTable.SegmentItemA, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            SymbolAtomTable.CachedSegmentListA = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)secondIdKeywordArgs;
        }
        // The result is Segment of one Def whose arguments are Panel, the constructed value, and
        // CallKeyword applied to three IdKeyword terms. Example: args (e s), where s is a segment
        // of one VbArg with parts (a t p), gives a Def on p whose call's middle term names e.
        return segmentFn.apply(defFn.apply(panelValue.crossCons(constructedValue.crossCons(callKeywordFn.apply(idKeywordValue.crossCons(eventParamIdValue.crossCons(secondIdKeywordFn.apply(secondIdKeywordArgs, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    // No match: the Args value was not a segment holding a single three-part VbArg, so the result
    // is Segment applied to an empty argument list.
    r = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()));
    return env.lookupVariable(SymbolRegistry.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Fails for anything but a SegmentAtom; a segment is unpacked with segmentValue before its
    // items are checked.
    if( (exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
        return this.MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The segment must hold exactly one item; zero or two items fail.
    if( (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ) {
        return MatchFunctorHead(exp.car, cframe, env, globals);
    }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    
    // A non-null result means the item is headed by VbArg, and its cdr holds the parts.
    if( ((((exp)=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.VbArg))) != null) ) {
        return MatchThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Exactly three parts are bound in order to F1, Type1 and Panel; ExpandWithSegment reads Panel
    // from this frame.
    if ((exp.Length() == 3)) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Panel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
    }else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
	}
	
	#endregion
	
}
