/*
 * Implements four pattern closures that test the shape of a symbolic expression and answer with
 * TRUE, FALSE or a bound segment, with closureid in apply choosing which one runs. Each closure
 * binds its first argument to VarNameSymbol in a fresh frame. Ids 3, 2 and 0 then hand the second
 * argument to one of three nested SchMatcherFunc classes. Those classes walk the expression
 * through chains of flatmap steps and return a stream of frames with new bindings, comparing
 * identifiers against that shared VarNameSymbol binding. Each class's call method dispatches
 * integer labels, so any label handed to GenericInternalFunction or GenericPromise must match a
 * case in the same class's call.
 */
using System;
using LispSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq.LispSymbols;
#region Upgrade Assistant auto-generated code
/// <summary>
/// A ClosureAtom whose one class body serves four closures; closureid, from 0 to 3, picks which
/// argument check and result body apply runs.
/// </summary>
[System.Serializable()] 
 public class PatternClosureAtom
		:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	#region Closures Code

	#region Closure 2
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Argument check for closure 3. It expects exactly two arguments: the first is bound to
	/// VarNameSymbol in a fresh frame and the second is matched by a SequenceMatcher. It returns
	/// the stream of matching frames, or theEmptyStream when the argument count is wrong. Example:
	/// args (x e) bind VarNameSymbol to x and match e, while (x) or (x e f) give theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFirstArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame1=frame;
				// An empty argument list has no name to bind, so the closure fails at once.
				bool noMatch=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!noMatch){
					// The name goes into the start frame so that the matchers can read it back
					// with getBinding(VarNameSymbol) when they compare identifiers.
					frame1=frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.VarNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
					exp=exp.cdr;
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// After the name, exactly one element must remain: nil means the pattern argument
				// is missing, and a non-nil cdr means there are extra arguments.
				noMatch=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!noMatch){
					// Runs the one-entry matcher list over the remaining argument, starting from
					// frame1. Each resulting frame then goes through a SchMatcherInternalFunction
					// built from the same matcher list, SchSymbol and argument.
					return  new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply( 
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
						new PatternClosureAtom.SequenceMatcher(env),
						((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null)),exp.car,frame1,env,globals).flatmap( 
						new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol,
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
						new PatternClosureAtom.SequenceMatcher(env),
						((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null)),exp.car,env));
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
		}
	}
	#endregion Upgrade Assistant auto-generated code
	#endregion
    #region Closure 1
    #region Upgrade Assistant auto-generated code
    /// <summary>
    /// Result body of closure 3 on success. The match frame is already adjoined to env, but the
    /// answer is TRUE regardless of its bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  YieldTrue (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	}

	#endregion Upgrade Assistant auto-generated code
	#endregion
	#region Closure 2
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Argument check for closure 2, with the same two-argument shape as MatchFirstArgs, but the
	/// second argument is matched by a SingleElementMatcher, so a match leaves ValueSymbol bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRestArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame1=frame;
				bool noMatch=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!noMatch){
					frame1=frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.VarNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
					exp=exp.cdr;
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				noMatch=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!noMatch){
					return  new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply( 
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
						new PatternClosureAtom.SingleElementMatcher(env),
						((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null)),exp.car,frame1,env,globals).flatmap( 
						new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol,
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
						new PatternClosureAtom.SingleElementMatcher(env),
						((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null)),exp.car,env));
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
		}
	}
	#endregion Upgrade Assistant auto-generated code
	#endregion
    #region Closure 1
    #region Upgrade Assistant auto-generated code
    /// <summary>
    /// Result body of closure 2 on success: TRUE, with the match frame adjoined to env but never
    /// read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  YieldTrueRest (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	}

	#endregion Upgrade Assistant auto-generated code
	#endregion
	#region Closure 2
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Argument check for closure 1, where no matcher runs. Exactly two arguments are required: the
	/// first is bound to VarNameSymbol and the second to CodeSymbol in one fresh frame. Example: (x
	/// body) yields a frame with both bindings, while one or three arguments give theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if(exp.Length()==2){
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.VarNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
			exp=exp.cdr;
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.CodeSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
			exp=exp.cdr;
			// The frame is returned as a Flowable, and apply passes frame.getHead() on to
			// env.adjoin.
			return frame;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

	}
	#endregion Upgrade Assistant auto-generated code
	#endregion
    #region Closure 1
    #region Upgrade Assistant auto-generated code
    /// <summary>
    /// Result body of closure 1 on success: FALSE, whatever exp is.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  YieldFalse (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}

	#endregion Upgrade Assistant auto-generated code
	#endregion
	#region Closure 2
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Argument check for closure 0, with the same two-argument shape as MatchFirstArgs, but using
	/// a SegmentMatcher so that a match leaves StatSymbol bound for LookupSegment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTailArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame1=frame;
				bool noMatch=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!noMatch){
					frame1=frame1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.VarNameSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
					exp=exp.cdr;
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				noMatch=exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if(!noMatch){
					return  new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply( 
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
						new PatternClosureAtom.SegmentMatcher(env),
						((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null)),exp.car,frame1,env,globals).flatmap( 
						new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol,
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
						new PatternClosureAtom.SegmentMatcher(env),
						((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null)),exp.car,env));
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
		}
	}
	#endregion Upgrade Assistant auto-generated code
	#endregion
    #region Closure 1
    #region Upgrade Assistant auto-generated code
    /// <summary>
    /// Result body of closure 0. It reads StatSymbol, which SegmentMatcher.BindSegmentTail binds to
    /// a SegmentAtom running from the third ForEach argument to the end of that list. This works
    /// only after the match frame has been adjoined to env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  LookupSegment (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return env.lookupVariable(LispSymbols.StatSymbol);
	}

	#endregion Upgrade Assistant auto-generated code
	#endregion

	#endregion

	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Per-frame continuation for the CallXOperatorSymbol path of apply. Label 2 serves closure 3,
	/// label 1 serves closure 2 and label 0 serves closure 0. Each label takes one matched frame as
	/// the head of arg, adjoins it to the closure environment and runs that closure's result body,
	/// with state[0] carrying globals. Any other label returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
		switch (label) {
			case 2:
				// The adjoined environment passes through the static field
				// InternalFunction.addjoinresult and is read back on the next line, so the two
				// statements must stay together.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )arg.getHead()));
				result=YieldTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 1:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )arg.getHead()));
				result=YieldTrueRest(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			case 0:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )arg.getHead()));
				result=LookupSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		}
		return result;
	}

	#endregion Upgrade Assistant auto-generated code

	/// <summary>
	/// Selects the closure body in apply; it is set once by the constructor and carried over by
	/// getcopy.
	/// </summary>
	public int closureid=0;

	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The environment goes to the ClosureAtom base, which supplies the env used by apply and call;
	/// the globals argument is not stored.
	/// </summary>
	public PatternClosureAtom(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
	:base(env)	{
		closureid=cid;
		
	}

	#endregion Upgrade Assistant auto-generated code
	
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Runs the closure chosen by closureid. When a match exists and exp is not
	/// CallXOperatorSymbol, only the first matching frame is used and a single value comes back.
	/// Under CallXOperatorSymbol every frame is mapped through call, which gives a stream of
	/// results. When nothing matches, the block after the switch decides the result.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
		switch (this.closureid) {
			// Closure 3: a SequenceMatcher match that answers TRUE.
			case 3:
				frame=MatchFirstArgs(args, env, globals);
				if((frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
					if((exp!=LispSymbols.CallXOperatorSymbol)){
						result=YieldTrue(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )frame.getHead())), globals);
					}else{
						// flatmap hands each frame to call with label 2, which must stay paired
						// there with YieldTrue.
						result=frame.flatmap( 
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							 this ,2,
						new Object[]{
								globals}));
					}
				}
			break;
			// Closure 2: a SingleElementMatcher match that answers TRUE, through label 1 on the
			// CallXOperatorSymbol path.
			case 2:
				frame=MatchRestArgs(args, env, globals);
				if((frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
					if((exp!=LispSymbols.CallXOperatorSymbol)){
						result=YieldTrueRest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )frame.getHead())), globals);
					}else{
						result=frame.flatmap( 
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							 this ,1,
						new Object[]{
								globals}));
					}
				}
			break;
			// Closure 1 has no CallXOperatorSymbol branch, so a two-argument call yields a single
			// FALSE even under that operator.
			case 1:
				frame=BindPair(args, env, globals);
				if((frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
					result=YieldFalse(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )frame.getHead())), globals);
				}
			break;
			// Closure 0 returns the StatSymbol segment of the first match, or one segment per
			// match through label 0.
			case 0:
				frame=MatchTailArgs(args, env, globals);
				if((frame!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
					if((exp!=LispSymbols.CallXOperatorSymbol)){
						result=LookupSegment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame )frame.getHead())), globals);
					}else{
						result=frame.flatmap( 
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
							 this ,0,
						new Object[]{
								globals}));
					}
				}
			break;
		}
		
		// Failure handling shared by every id. Under CallXOperatorSymbol a failed match becomes an
		// empty stream. Otherwise a SymbolAtom exp is returned unchanged and any other exp raises
		// OutOfTheLanguageException. Example: closure 2 with args (x) and a SymbolAtom exp returns
		// that symbol.
		if(frame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(exp==LispSymbols.CallXOperatorSymbol){
				result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}else if(exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom!=null){
				result=exp;
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return result;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Builds a new atom with the same closureid, bound to the given environment; passing null for
	/// globals has no effect, because the constructor does not keep it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env) {
		return new PatternClosureAtom(closureid,env,null);
	}

	#endregion Upgrade Assistant auto-generated code

	#region Matchers

    #region Matcher
    #region Upgrade Assistant auto-generated code
    /// <summary>
    /// Matches a CallSymbol form in which some element after the first is an (IdSymbol name) form
    /// whose name equalp the VarNameSymbol value and that passes the the_sexecuting checks. Each
    /// match binds ProgSymbol to the first element, Params1Symbol to the elements before the hit,
    /// ArgSymbol to the hit and Params2Symbol to the elements after it. Every qualifying position
    /// yields its own frame.
    /// </summary>
    [System.Serializable()]
    public class SequenceMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc  
    {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        #region Upgrade Assistant auto-generated code
        public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
        {
           env = e;
        }

        #endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// A non-null result from wfeFunctorCheckExpression with CallSymbol is treated as a Compound
	/// whose cdr is the argument list; a null result ends the match.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSequenceExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.CallSymbol))!=null){
			return MatchSequenceBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Needs at least one argument. The first is bound to ProgSymbol, and the search for the
	/// identifier starts at the second. Example: (Call p a b) binds ProgSymbol to p and scans (a
	/// b).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSequenceBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.ProgSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
			exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// exp is passed twice because the scan position and the start of the skipped segment begin
		// at the same cell.
		return MatchSegmentLoop(exp, exp, cframe, env, globals);
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Scans exp one cell at a time for an element that MatchPairRest accepts. iseg marks where the
	/// scan began, and Params1Symbol is bound to SegmentAtom(iseg, exp), the elements skipped so
	/// far. On a hit, the hit's stream is interleaved with a promise that resumes the scan lazily.
	/// Example: scanning (a b c) where only b matches gives Params1 = (a) and Params2 = (c).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentLoop (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		// local keeps the frame without Params1Symbol. The promise resumes from it, so the resumed
		// scan binds its own new segment instead of stacking a second binding.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame  local=cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  frame=null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  newseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
		// The same newseg object is bound here and later extended with setEnd. The binding
		// therefore grows as elements are skipped, without adding further bindings.
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.Params1Symbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )newseg)));
		
		while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			if((frame=MatchPairRest(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				// interleave merges the results at this position with the rest of the scan, which
				// comes from the promise (label 6 in call).
				return  frame.interleave( 
					new Zenletia.Kablok.Runtime.utils.GenericPromise(
					 this ,6,
				new Object[]{
						exp,iseg,local,env,globals}));
			}else{
				// Skipping a cell moves the segment end past it, so Params1Symbol covers every
				// element that was tried and rejected.
				exp=exp.cdr;
				newseg.setEnd(exp);
			}
		}
		// Reached only once exp is nil, so MatchPairRest returns theEmptyStream; an empty list to
		// scan matches nothing.
		return MatchPairRest(exp, cframe, env, globals);
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Tests the element at the scan position in three steps. MatchElement checks its shape, label
	/// 4 applies the the_sexecuting condition, and label 5 binds the elements after it to
	/// Params2Symbol. The result is empty when exp is nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchPairRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			return  MatchElement(exp.car, cframe, env, globals).flatmap( 
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				 this ,4,
			new Object[]{
					env,globals})).flatmap( 
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				 this ,5,
			new Object[]{
					exp.cdr,env,globals}));
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Here exp is the list after the matched element, so the Params2Symbol segment starts right
	/// after the hit.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentStart (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return BindSegment(exp, exp, cframe, env, globals);
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Params2Symbol gets a SegmentAtom from exp to nil, which covers every element from exp to the
	/// end of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.Params2Symbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Evaluates the_sexecuting with IsRefParamSymbol on the element bound to ArgSymbol, then sends
	/// each outcome to MatchNotFalse (label 2). env must already contain the frame that holds
	/// ArgSymbol, which label 4 adjoins.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchExecuting (Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.IsRefParamSymbol,env.lookupVariable(LispSymbols.ArgSymbol)).flatmap( 
			new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
			 this ,2,
		new Object[]{
				env,globals}));
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// MatchPairRest relies on this returning frames that carry ArgSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return MatchExpression(exp, cframe, env, globals);
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// A symbolic value cannot be decided, so it throws. A FALSE value falls back to a second
	/// the_sexecuting test, with IsOutParamSymbol on the same ArgSymbol value, resolved by
	/// ResolveCondition (label 1). Any other value is kept. An element therefore passes when either
	/// test gives a non-FALSE constant.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNotFalse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((arg.symbolicP())){
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
			return  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.IsOutParamSymbol,env.lookupVariable(LispSymbols.ArgSymbol)).flatmap( 
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				 this ,1,
			new Object[]{
					env,globals}));
		}else{
			return arg;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Last step of the fallback. It throws on a symbolic value and otherwise passes the value
	/// through, FALSE included, so that label 4 or label 3 can prune on it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ResolveCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((arg.symbolicP())){
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
			return  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}else{
			return arg;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Checks the element's shape with MatchFunctorHead, then binds ArgSymbol to the whole element
	/// through label 0, not just to the identifier inside it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  cond=null;
		cond=MatchFunctorHead(exp, cframe, env, globals);
		return  cond.flatmap( 
			new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
			 this ,0,
		new Object[]{
				exp,env,globals}));
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The extended frame is itself the result stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.ArgSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp)));
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The element must be an IdSymbol form; MatchTerminal checks its argument list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFunctorHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.IdSymbol))!=null){
			return MatchTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Accepts only a one-argument list whose argument equalp the value bound to VarNameSymbol, and
	/// returns cframe unchanged. Example: with VarNameSymbol bound to x, (x) passes while (y), (x
	/// y) and () fail. cframe must already hold VarNameSymbol, as the PatternClosureAtom argument
	/// checks arrange.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTerminal (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))){
			return cframe;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
		#region Upgrade Assistant auto-generated code
		/// <summary>
		/// Label dispatcher for SequenceMatcher's continuations. arg is the value flowing through
		/// the stream, a frame or a condition value, and state holds what the step captured when it
		/// was scheduled.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch (label) {
				case 6:
					// Label 6 is the promise from MatchSegmentLoop. It resumes one cell past the
					// hit, from the saved frame that has no Params1Symbol.
					result=MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr 
					, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1] 
					, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2] 
					, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3] 
					, (Zenletia.Kablok.Runtime.evaluator.Globals)state[4] 
					);
				break;
				case 5:
					// Label 5: arg is a frame that passed the condition, and state[0] is the list
					// after the matched element.
					result=MatchSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) 
					, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) 
					, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] 
					, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] 
					);
				break;
				case 4:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond=null;
					// Label 4 evaluates the condition in env extended with the candidate frame, so
					// that ArgSymbol can be looked up.
					cond=MatchExecuting(
					 ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame ) arg))
					, (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					if(cond==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else{
						// A single result is decided here without a further flatmap: FALSE prunes
						// the branch, and any other value keeps the frame.
						if(cond.isSingletonStream()){
							if(cond==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
								//prune this branch
								result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}else{
								return arg;
							}
						}else{
							// With several results, label 3 tests each one and keeps the frame
							// stored in state[0] for every non-FALSE result, so one frame can
							// appear more than once.
							result=cond.flatmap( 
								new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
								 this ,3,
							new Object[]{
									arg}));
						}
					}
				}
				break;
				case 3:
					// Label 3 keeps the stored frame only for a non-FALSE argument. A FALSE
					// argument ends this branch with the empty stream.
					if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
						result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				break;
				case 2:
					// Labels 2 and 1 receive condition values, not frames.
					result=MatchNotFalse(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
				break;
				case 1:
					result=ResolveCondition(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
				break;
				case 0:
					// Label 0: state[0] is the element expression kept by MatchExpression, and arg
					// is the frame returned by MatchFunctorHead.
					result=BindSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
				break;
			}
			return result;
		}

		#endregion Upgrade Assistant auto-generated code
		#region Upgrade Assistant auto-generated code
		/// <summary>
		/// Entry point reached through SchMatcherFuncList; cframe is the start frame with
		/// VarNameSymbol bound.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSequenceExpression(exp, cframe, env, globals);
		}

		#endregion Upgrade Assistant auto-generated code
    }

    #endregion Upgrade Assistant auto-generated code
    #endregion
    #region Matcher
    #region Upgrade Assistant auto-generated code
    /// <summary>
    /// Matches exactly (AssignSymbol (IdSymbol name) value) where name equalp the VarNameSymbol
    /// value, and binds ValueSymbol to value. It yields at most one frame and evaluates nothing.
    /// </summary>
    [System.Serializable()]
    public class SingleElementMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc  
    {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        #region Upgrade Assistant auto-generated code
        public SingleElementMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
        {
           env = e;
        }

        #endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// A non-null result with AssignSymbol is treated as a Compound whose cdr holds the identifier
	/// and the value.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchExpressionPattern (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignSymbol))!=null){
			return MatchArgList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The first argument must pass MatchElementPattern, and the rest of the list goes to
	/// BindSingle through label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchArgList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			return  MatchElementPattern(exp.car, cframe, env, globals).flatmap( 
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				 this ,0,
			new Object[]{
					exp.cdr,env,globals}));
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Exactly one element must follow the identifier. Example: (Assign (Id x) 5) binds ValueSymbol
	/// to 5, while (Assign (Id x)) or (Assign (Id x) 5 6) fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSingle (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.ValueSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The first Assign argument must be an IdSymbol form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchElementPattern (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.IdSymbol))!=null){
			return MatchLastElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The same test as SequenceMatcher.MatchTerminal: one argument that equalp the value of
	/// VarNameSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLastElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))){
			return cframe;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
		#region Upgrade Assistant auto-generated code
		/// <summary>
		/// Only label 0 exists here. state holds the list after the identifier, env and globals,
		/// and arg is the frame that passed MatchElementPattern.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch (label) {
				case 0:
					result=BindSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) 
					, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) 
					, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] 
					, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] 
					);
				break;
			}
			return result;
		}

		#endregion Upgrade Assistant auto-generated code
		#region Upgrade Assistant auto-generated code
		/// <summary>
		/// Entry point reached through SchMatcherFuncList.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchExpressionPattern(exp, cframe, env, globals);
		}

		#endregion Upgrade Assistant auto-generated code
    }

    #endregion Upgrade Assistant auto-generated code
    #endregion
    #region Matcher
    #region Upgrade Assistant auto-generated code
    /// <summary>
    /// Matches (ForEachSymbol (ForElemSymbol (IdSymbol name) t) g stat...) where name equalp the
    /// VarNameSymbol value. It binds TSymbol to t, GSymbol to g, and StatSymbol to a SegmentAtom
    /// over everything after g, which may be empty.
    /// </summary>
    [System.Serializable()]
    public class SegmentMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc  
    {
        private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        #region Upgrade Assistant auto-generated code
        public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
        {
           env = e;
        }

        #endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// A non-null result with ForEachSymbol is treated as a Compound whose cdr is the ForEach
	/// argument list.
	/// </summary>
	public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.ForEachSymbol))!=null){
			return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Checks that the first ForEach argument is a ForElem form, then binds the remaining arguments
	/// through label 1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			return  MatchSegmentElement(exp.car, cframe, env, globals).flatmap( 
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				 this ,1,
			new Object[]{
					exp.cdr,env,globals}));
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// At least one argument must follow the ForElem form. Example: (ForEach (ForElem (Id x) t) g
	/// s1 s2) binds GSymbol to g and StatSymbol to the segment (s1 s2); with only g the segment is
	/// empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.GSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
			exp=((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindSegmentTail(exp, exp, cframe, env, globals);
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The StatSymbol segment runs from exp to the end of the list, and it is the value
	/// LookupSegment returns for closure 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		return  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.StatSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The element must be a ForElemSymbol form; MatchSegmentRest checks its arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.ForElemSymbol))!=null){
			return MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The first ForElem argument must be the identifier, and the list after it goes to
	/// BindSegmentSingle through label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			return  MatchSegmentItem(exp.car, cframe, env, globals).flatmap( 
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
				 this ,0,
			new Object[]{
					exp.cdr,env,globals}));
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// Exactly one element must follow the identifier inside the ForElem form, and it is bound to
	/// TSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSegmentSingle (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (LispSymbols.TSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable )exp.car)));
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.IdSymbol))!=null){
			return MatchSegmentEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	#endregion Upgrade Assistant auto-generated code
	#region Upgrade Assistant auto-generated code
	/// <summary>
	/// The same identifier test as MatchTerminal: one argument that equalp the value of
	/// VarNameSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSegmentEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
		if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))){
			return cframe;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}

	#endregion Upgrade Assistant auto-generated code
		#region Upgrade Assistant auto-generated code
		/// <summary>
		/// Label 1 finishes the ForEach level and label 0 finishes the ForElem level. In both,
		/// state[0] is the list after the element just matched, and arg is the frame built so far.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch (label) {
				case 1:
					result=BindSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) 
					, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) 
					, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] 
					, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] 
					);
				break;
				case 0:
					result=BindSegmentSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) 
					, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) 
					, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1] 
					, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2] 
					);
				break;
			}
			return result;
		}

		#endregion Upgrade Assistant auto-generated code
		#region Upgrade Assistant auto-generated code
		/// <summary>
		/// Entry point reached through SchMatcherFuncList.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentExpression(exp, cframe, env, globals);
		}

		#endregion Upgrade Assistant auto-generated code
    }

    #endregion Upgrade Assistant auto-generated code
    #endregion
	#endregion
}

#endregion Upgrade Assistant auto-generated code
