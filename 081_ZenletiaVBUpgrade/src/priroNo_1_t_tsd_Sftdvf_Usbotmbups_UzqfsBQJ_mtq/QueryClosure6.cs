/*
 * Converts type expressions by pattern matching. apply uses closureid to pick one of four entry
 * behaviours. Each one matches the argument list into a Frame of bindings, adjoins that frame to
 * the captured environment and runs the matching body. Most bodies build calls to functions looked
 * up in the environment (ConvertType, ToTypeGlobal, Eval and others) rather than computing types
 * themselves. Matchers return a Frame or KStream.theEmptyStream; where a match can yield several
 * frames, the remaining work resumes through GenericInternalFunction or GenericPromise, which
 * re-enter call with the label they were built with. Closure 1 pushes OrigType onto
 * ConvertedTypesStack around EvaluateDefinitions, and RunQueryLoop creates an id-2 closure to
 * convert each argument of a function type.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq 
{
	/// <summary>
	/// Closure whose behaviour under apply is chosen by closureid; every instance shares the
	/// matcher and converter methods below, and getcopy keeps the id while rebinding the
	/// environment.
	/// </summary>
	[System.Serializable]
	public class QueryClosure6 : ClosureAtom
	{
		/// <summary>
		/// Continuation entry point. label is the number given to a GenericInternalFunction or
		/// GenericPromise built in this class, and state holds that constructor's extra values in
		/// the same order. arg is the element being mapped: a frame, a value whose head is a frame,
		/// or a test result. Labels not listed return null.
		/// </summary>
		public override Flowable call( int label, object[] state, Sexp arg )
		{
			Flowable tmpresult = null;
			switch ( label )
			{
				// Label 8 continues apply for closure 1 when every solution is wanted: each frame
				// from ExpandArgumentList is adjoined to the captured env and the rule set runs
				// once per frame. The static addjoinresult is written here and read back on the
				// next line, so no other call may come between them.
				case 8 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()) ;
				 tmpresult = this.ApplyRuleSet(InternalFunction.addjoinresult,(Globals)state[0])  ;
				 break;
				case 7 : tmpresult = this.MatchAndBindExpression((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2])  ;
				 break;
				// Label 6 is the per-value filter for JoinMatchResults: state[0] is the original
				// match and arg one value of the check stream; any value other than FALSE passes
				// the match through, while FALSE drops it.
				case 6 : if (!((arg == Globals.FALSE) ) ) {
tmpresult = (Flowable)state[0]; 
} 
else {
return KStream.theEmptyStream;
 }
 break;
				// Label 5 resumes MatchIndexesSegment one position past the element where a
				// shorter Indexes prefix already succeeded. It starts from the frame as it was
				// before Indexes was bound, so the longer splits are produced lazily.
				case 5 : tmpresult = this.MatchIndexesSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4])  ;
				 break;
				// Label 4 continues checking the remaining redim elements once for each frame
				// produced by an element that returned more than one.
				case 4 : tmpresult = this.MatchRedimElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3])  ;
				 break;
				// Label 3 does the same for the modifier prefix scanned by MatchSegmentBindings.
				case 3 : tmpresult = this.MatchSegmentBindings((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3])  ;
				 break;
				// Labels 2 and 1 chain the modifier alternatives started in MatchAndInterleave:
				// the OptionalType match is produced now, and the ByRefType match is deferred
				// behind a further promise.
				case 2 : tmpresult = this.MatchRuleDispatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave( new GenericPromise(this, 1, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]) )  ;
				 break;
				case 1 : tmpresult = this.MatchRuleEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3])  ;
				 break;
				// Label 0 is the counterpart of label 8 for closure 0 and ends in
				// ResolveQueryBody.
				case 0 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()) ;
				 tmpresult = this.ResolveQueryBody(InternalFunction.addjoinresult,(Globals)state[0])  ;
				 break;
				default : break;
			}
			return tmpresult;
		}
		
		
		/// <summary>
		/// Selects the apply branch; ids 0 to 3 are handled, and any other value leaves mr and the
		/// result null.
		/// </summary>
		public int closureid = 0;
		
		#region Constructors and Destructors
		
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public QueryClosure6( int cid, Environment env, Globals globals ) : base(env)
		{
			this.closureid = cid;
		}
		
		
		#endregion

		#region Methods
		
		/// <summary>
		/// Matches args for the branch chosen by closureid and, on success, evaluates the branch
		/// body in env extended with the resulting frame. exp is both a mode and a fallback. When
		/// it is CallXOperator, closures 0 and 1 run their body for every frame, and a failed match
		/// yields the empty stream. Otherwise only the first frame is used, and a failed match
		/// returns exp if it is a SymbolAtom or throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals )
		{
			Flowable tmpresult = null;
			Flowable mr = null;
			switch ( closureid )
			{
				// Closure 2 takes exactly one argument, bound as Arg, and converts that single
				// argument description.
				case 2 : mr = this.BindGoalFrame(args,env,globals)  ;
				 if ((mr != KStream.theEmptyStream) ) {
tmpresult = this.ResolveGoalList(env.adjoin((Frame)mr.getHead()),globals) ; 
} 
break;
				// Closure 3 also takes exactly one argument, bound as S, and converts the segment
				// it holds element by element.
				case 3 : mr = this.BindFirstArgument(args,env,globals)  ;
				 if ((mr != KStream.theEmptyStream) ) {
tmpresult = this.EvaluateCondition(env.adjoin((Frame)mr.getHead()),globals) ; 
} 
break;
				// Closure 1 fails here both for an empty list and when OrigType is already on
				// ConvertedTypesStack; either failure reaches the fallback below.
				case 1 : mr = this.ExpandArgumentList(args,env,globals)  ;
				 if (( mr != KStream.theEmptyStream)  )
				{
if ((exp != SymbolCatalog.CallXOperator) ) {
tmpresult = this.ApplyRuleSet(env.adjoin((Frame)mr.getHead()),globals) ; 
} 
else {
// flatmap over mr instead of taking only its head, so that every frame reaches label 8.
tmpresult = mr.flatmap( new GenericInternalFunction(this, 8, globals) ) ;
 }
 }
 break;
				// Closure 0 needs a non-empty list; its body does not read the values bound here.
				case 0 : mr = this.BindQueryGoal(args,env,globals)  ;
				 if (( mr != KStream.theEmptyStream)  )
				{
if ((exp != SymbolCatalog.CallXOperator) ) {
tmpresult = this.ResolveQueryBody(env.adjoin((Frame)mr.getHead()),globals) ; 
} 
else {
tmpresult = mr.flatmap( new GenericInternalFunction(this, 0, globals) ) ;
 }
 }
 break;
				default : break;
			}
			// Reached only after a failed match. For example, closure 0 applied to an empty list
			// returns exp when exp is a SymbolAtom and throws when exp is some other
			// non-CallXOperator value.
			if ((mr == KStream.theEmptyStream) ) {
if ((exp == SymbolCatalog.CallXOperator) ) {
tmpresult = KStream.theEmptyStream; 
} 
else {
if ((exp is SymbolAtom) ) {
tmpresult = exp; 
} 
else {
throw new OutOfTheLanguageException(exp);
}
}
}
			return tmpresult;
		}
		
		/// <summary>
		/// Accepts a list of exactly one element: (x) binds S to x, while () and (x y) give the
		/// empty stream.
		/// </summary>
		public Flowable BindFirstArgument( Compound exp, Environment env, Globals globals )
		{
			Frame mr = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ) {
{
mr = mr.addBinding( new Binding(SymbolCatalog.SymbolS, exp.car) );
} 
}
else {
return KStream.theEmptyStream;
 }
 return mr;
		}
		
		
		/// <summary>
		/// An empty S yields an empty Segment, and otherwise EvaluateBranches handles it. The flag
		/// is inverted: mres is FALSE exactly when IsEmptySegment reports S empty.
		/// </summary>
		public Flowable EvaluateCondition( Environment env, Globals globals )
		{
			Flowable mres;
			if ((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply( env.lookupVariable(SymbolCatalog.SymbolS).crossCons( Compound.nil ) ,globals ).getHead() != Globals.FALSE) ) {

 ;
mres = Globals.FALSE; 
} 
else {
 ;
 mres = Globals.TRUE;
 }
 return (mres.getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Segment).apply( Compound.nil ,globals ) : this.EvaluateBranches(env,globals);
		}
		
		/// <summary>
		/// Handles the case where the first element of S has the two-argument Epair shape. The
		/// result is ConsSegment of a rebuilt Epair, which keeps Mod and passes TypeSym through
		/// ConvertType, onto ConvertTypeSeg applied to the rest of S. If the first element has any
		/// other shape, the whole result is an empty Segment, so the remaining elements are dropped
		/// too.
		/// </summary>
		public Flowable EvaluateBranches( Environment env, Globals globals )
		{
			Sexp mir = env.lookupVariable(SymbolCatalog.SegmentFirst).apply( env.lookupVariable(SymbolCatalog.SymbolS).crossCons( Compound.nil ) ,globals ).getHead();
			Flowable mr = null;
			Frame ll = PairFrame.nil;
			if ((( mr = this.MatchHeadExpression(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 ;
 env = env.adjoin((Frame)mr.getHead());
 return env.lookupVariable(SymbolCatalog.ConsSegment).apply( env.lookupVariable(SymbolCatalog.Epair).apply( env.lookupVariable(SymbolCatalog.Mod).crossCons( env.lookupVariable(SymbolCatalog.ConvertType).apply( env.lookupVariable(SymbolCatalog.TypeSym).crossCons( Compound.nil ) ,globals ).crossCons( Compound.nil ) ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.ConvertTypeSeg).apply( env.lookupVariable(SymbolCatalog.SegmentRest).apply( env.lookupVariable(SymbolCatalog.SymbolS).crossCons( Compound.nil ) ,globals ).crossCons( Compound.nil ) ,globals ).crossCons( Compound.nil ) ) ,globals );
 }
else {
 mr = PairFrame.nil;
 env = env.adjoin((Frame)mr.getHead());
 return env.lookupVariable(SymbolCatalog.Segment).apply( Compound.nil ,globals );
 }
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null when the expression does not have the given
		/// functor; a non-null result is used as a Compound whose cdr holds the arguments. Every
		/// Match method below that names a functor follows this pattern.
		/// </summary>
		public Flowable MatchHeadExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair) ) != null)  )
			{
return this.BindFirstTwoArguments(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Requires exactly two arguments: (Epair m t) binds Mod to m and TypeSym to t, while one
		/// or three arguments fail.
		/// </summary>
		public Flowable BindFirstTwoArguments( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp.Length() == 2) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.Mod, exp.car) );
} 
exp = exp.cdr;
 {
cframe = cframe.addBinding( new Binding(SymbolCatalog.TypeSym, exp.car) );
} 
exp = exp.cdr;
 return cframe;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Binds OrigType to the first element and rejects it through JoinMatchResults when that
		/// type is already being converted. It then binds the rest as CompleteNameMember via label
		/// 7; for example, (T a b) gives OrigType = T and CompleteNameMember = (a b).
		/// </summary>
		public Flowable ExpandArgumentList( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) ) {

return this.JoinMatchResults(this.BindHeadFrame(exp.car,cframe,env,globals),env,globals).flatmap( new GenericInternalFunction(this, 7, exp.cdr, env, globals) ) ;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchAndBindExpression( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return this.BindSegmentFrame(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds CompleteNameMember to the remaining list as a segment running to its end; nothing
		/// is checked, so this step cannot fail.
		/// </summary>
		public Flowable BindSegmentFrame( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			return cframe = cframe.addBinding( new Binding(SymbolCatalog.CompleteNameMember, new SegmentAtom(exp,Compound.nil)) );
		}
		
		/// <summary>
		/// Keeps matchresult only if IsNotEmptyGoal, evaluated with the match's bindings, is not
		/// FALSE. A single check value is compared by identity with Globals.FALSE, while a stream
		/// of several values is filtered per value through label 6. An empty match or an empty
		/// check gives the empty stream.
		/// </summary>
		public Flowable JoinMatchResults( Flowable matchresult, Environment env, Globals globals )
		{
			Flowable outerres;
			bool bcond;
			bcond = !((matchresult == KStream.theEmptyStream));
			if ( !bcond)
    outerres = KStream.theEmptyStream;
			else
  {
 outerres = null;
 // matchresult is cast directly to Frame here, so callers pass a single frame rather than a stream
 // of several.
 outerres = this.IsNotEmptyGoal(env.adjoin((Frame)matchresult),globals);
 bcond = !((outerres == KStream.theEmptyStream));
			if ( !bcond)
    outerres = KStream.theEmptyStream;
			else
  {
 bcond = !(outerres.isSingletonStream());
			if ( !bcond)
    {
 bcond = (outerres == Globals.FALSE);
			if ( !bcond)
    outerres = matchresult;
			else
    outerres = KStream.theEmptyStream;
			}
			else
    outerres = outerres.flatmap( new GenericInternalFunction(this,6,matchresult)) ;
  }
  }
	return outerres;
}
		
		/// <summary>
		/// Returns FALSE when OrigType is already an element of ConvertedTypesStack and TRUE
		/// otherwise. Because ApplyRuleSet holds OrigType on the stack during its conversion, a
		/// nested request for the same type is turned away.
		/// </summary>
		public Flowable IsNotEmptyGoal( Environment env, Globals globals )
		{
			Flowable mres;
			if ((env.lookupVariable(SymbolCatalog.SegmentIncludes).apply( env.lookupVariable(SymbolCatalog.OrigType).crossCons( env.lookupVariable(SymbolCatalog.ConvertedTypesStack).crossCons( Compound.nil ) ) ,globals ).getHead() != Globals.FALSE) ) {

 ;
mres = Globals.FALSE; 
} 
else {
 ;
 mres = Globals.TRUE;
 }
 return mres;
		}
		
		public Flowable BindHeadFrame( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			cframe = cframe.addBinding( new Binding(SymbolCatalog.OrigType, exp) );
			return cframe;
		}
		
		/// <summary>
		/// Brackets EvaluateDefinitions with stack and scope bookkeeping. Each step is forced with
		/// forceAllSolutions so that its side effect happens before the next step runs. OrigType is
		/// taken off the stack only after Result is computed, so conversions nested inside
		/// EvaluateDefinitions still see it on the stack.
		/// </summary>
		public Flowable ApplyRuleSet( Environment env, Globals globals )
		{
			// Pushes OrigType onto the front of ConvertedTypesStack.
			env.setVariable(SymbolCatalog.ConvertedTypesStack,  env.lookupVariable(SymbolCatalog.ConsSegment).apply( env.lookupVariable(SymbolCatalog.OrigType).crossCons( env.lookupVariable(SymbolCatalog.ConvertedTypesStack).crossCons( Compound.nil ) ) ,globals ) ).forceAllSolutions();

 // Evaluates (SetTyperTemporaryScope) with no arguments in TyperEnv before converting; the
 // matching call afterwards passes one empty-list argument instead.
 env.lookupVariable(SymbolCatalog.Eval).apply( (Sexp)( new Compound((Sexp)SymbolCatalog.SetTyperTemporaryScope, Compound.nil) ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ).forceAllSolutions();
 ( env.defineVariable(SymbolCatalog.Result, this.EvaluateDefinitions(env,globals))).forceAllSolutions();
 env.lookupVariable(SymbolCatalog.Eval).apply( (Sexp)( new Compound((Sexp)SymbolCatalog.SetTyperTemporaryScope, new Compound((Sexp)Compound.nil, Compound.nil)) ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ).forceAllSolutions();
 // Takes OrigType back out of ConvertedTypesStack with SegmentMinus, using a one-element Segment
 // built from it.
 env.setVariable(SymbolCatalog.ConvertedTypesStack,  env.lookupVariable(SymbolCatalog.SegmentMinus).apply( env.lookupVariable(SymbolCatalog.ConvertedTypesStack).crossCons( env.lookupVariable(SymbolCatalog.Segment).apply( env.lookupVariable(SymbolCatalog.OrigType).crossCons( Compound.nil ) ,globals ).crossCons( Compound.nil ) ) ,globals ) ).forceAllSolutions();

 // Result is read from the environment that apply adjoined for this call.
 return env.lookupVariable(SymbolCatalog.Result);
		}
		
		/// <summary>
		/// Dispatches on the shape of OrigType, trying the matchers in order and using the first
		/// frame of the first one that succeeds. The order matters: a two-argument TypeType form
		/// whose first argument equals ControlArrayName also fits MatchNamedType, so
		/// MatchControlArrayType has to come first. A shape that fits none is converted by
		/// ToTypeGlobal in TyperTemporaryScope.
		/// </summary>
		public Flowable EvaluateDefinitions( Environment env, Globals globals )
		{
			Sexp mir = env.lookupVariable(SymbolCatalog.OrigType).getHead();
			Flowable mres = null;
			Frame ll = PairFrame.nil;
			// (FunType v a) binds TypeValue and Args and builds a function type.
			if ((( mres = this.MatchQueryFunctor(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return this.RunQueryLoop(env,globals);
 }
 else {
// (Epair m t) converts only t; m is bound as Module but is not passed on.
if ((( mres = this.MatchModuleType(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return env.lookupVariable(SymbolCatalog.ConvertType).apply( env.lookupVariable(SymbolCatalog.TypeSym).crossCons( Compound.nil ) ,globals );
 }
 else {
if ((( mres = this.MatchControlArrayType(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return this.ConvertControlArrayType(env,globals);
 }
 else {
if ((( mres = this.MatchNamedType(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return env.lookupVariable(SymbolCatalog.ConvertType).apply( env.lookupVariable(SymbolCatalog.TypeSym).crossCons( Compound.nil ) ,globals );
 }
 else {
// (TypeType s) with one argument; the conversion then reads the whole OrigType, not s.
if ((( mres = this.MatchTypeSymbol(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return this.ConvertTypeSymbol(env,globals);
 }
 else {
if ((( mres = this.MatchTypeDotType(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return this.ConvertTypeDotType(env,globals);
 }
 else {
// For the ArrayTypeMarker shape, the evaluated ArrayKeyword is applied to the converted TypeSym
// and to the evaluated dimensions from Indexes. Only the first frame is used, which holds the
// shortest Indexes prefix.
if ((( mres = this.MatchArrayTypeMarker(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return env.lookupVariable(SymbolCatalog.Eval).apply( ((Sexp)SymbolCatalog.ArrayKeyword).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ).apply( env.lookupVariable(SymbolCatalog.ConvertType).apply( env.lookupVariable(SymbolCatalog.TypeSym).crossCons( Compound.nil ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.GetArrayDims).apply( env.lookupVariable(SymbolCatalog.Indexes).crossCons( Compound.nil ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ).crossCons( Compound.nil ) ) ,globals );
 }
 else {
// (SameAsFuncReturn) with no arguments becomes a call to SameAsFuncReturn with none.
if ((( mres = this.MatchSameAsFuncReturn(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return env.lookupVariable(SymbolCatalog.SameAsFuncReturn).apply( Compound.nil ,globals );
 }
 else {
 mres = PairFrame.nil;
 env = env.adjoin((Frame)mres.getHead());
 return env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.ToTypeGlobal).apply( env.lookupVariable(SymbolCatalog.OrigType).crossCons( env.lookupVariable(SymbolCatalog.TyperTemporaryScope).crossCons( Compound.nil ) ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals );
 }
 }
 }
 }
 }
 }
 }
 }
		}
		
		public Flowable MatchSameAsFuncReturn( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SameAsFuncReturn) ) != null)  )
			{
return this.MatchSameAsFuncReturnTail(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Succeeds only for an empty argument list and adds no bindings.
		/// </summary>
		public Flowable MatchSameAsFuncReturnTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchArrayTypeMarker( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArrayTypeMarker) ) != null)  )
			{
return this.BindArrayTypeArgs(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// The first argument becomes TypeSym, and the rest (possibly empty) goes to
		/// MatchIndexesSegment with cursor and segment start both at that tail. (ArrayTypeMarker)
		/// with no arguments fails.
		/// </summary>
		public Flowable BindArrayTypeArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp != Compound.nil) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.TypeSym, exp.car) );
} 
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
 }
 return this.MatchIndexesSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Splits the list into an Indexes prefix and a suffix accepted by MatchRedimList, trying
		/// the shortest prefix first. isa starts empty, with its end equal to its start, and setEnd
		/// widens it as exp advances. For example, with (i j (RedimType k)) the checks at i and j
		/// fail and the one at (RedimType k) succeeds with Indexes = (i j). The label-5 promise
		/// later yields Indexes = (i j (RedimType k)) with an empty suffix.
		/// </summary>
		public Flowable MatchIndexesSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			// The frame before the Indexes binding; the promise restarts from it so the resumed
			// search binds Indexes afresh.
			Frame icframe = cframe;
			Flowable lst = null;
			SegmentAtom isa = new SegmentAtom((Compound)iseg,(Compound)exp);
			cframe = cframe.addBinding( new Binding(SymbolCatalog.Indexes, isa) );

 while ((exp != Compound.nil) )
			{
 if ((( lst = this.MatchRedimList(exp,cframe,env,globals) ) != KStream.theEmptyStream)  )
			{
return lst.interleave( new GenericPromise(this, 5, exp, iseg, icframe, env, globals) ) ;
 }
 exp = exp.cdr;
 isa.setEnd(exp);
 }
 // An empty suffix always matches, so reaching the end yields Indexes covering the whole list,
 // including for an empty list.
 return this.MatchRedimList(exp,cframe,env,globals);
		}
		
		public Flowable MatchRedimList( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchRedimElements(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Every element must be (RedimType x) with exactly one argument, and the first element
		/// that is not makes the whole match fail. A frame comes back only when the list is
		/// exhausted.
		/// </summary>
		public Flowable MatchRedimElements( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Flowable lst = null;
			Frame icframe = cframe;
			while ((exp != Compound.nil) )
			{
 if ((( lst = this.MatchRedimElement(exp.car,icframe,env,globals) ) != KStream.theEmptyStream)  )
			{
 exp = exp.cdr;

 if ((lst.isSingletonStream()) ) {
{
 icframe = (Frame)lst.getHead(); 
} 
}
else {
// When an element yields several frames, the remaining tail is checked once per frame through
// label 4.
return lst.flatmap( new GenericInternalFunction(this, 4, exp, iseg, env, globals) ) ;
 }
 }
 else {
return this.MatchRedimTail(exp,cframe,env,globals);
 }
 }
 return this.MatchRedimTail(exp,cframe,env,globals);
		}
		
		public Flowable MatchRedimElement( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchRedimFunctor(exp,cframe,env,globals);
		}
		
		public Flowable MatchRedimTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchRedimFunctor( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.RedimType) ) != null)  )
			{
return this.MatchRedimArgs(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// (RedimType x) matches, while (RedimType) and (RedimType x y) do not; no binding is made.
		/// </summary>
		public Flowable MatchRedimArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Converts the whole OrigType through ToTypeGlobal in TyperProjectScope and stores it as
		/// Ret. When the_sexecuting reports OrigType under TyperDeclaredWithNew, Ret is passed to
		/// BuildInstance and evaluated in TyperEnv; otherwise Ret is returned as is. The A and B
		/// bindings are not read.
		/// </summary>
		public Flowable ConvertTypeDotType( Environment env, Globals globals )
		{
			( env.defineVariable(SymbolCatalog.Ret, env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.ToTypeGlobal).apply( env.lookupVariable(SymbolCatalog.OrigType).crossCons( env.lookupVariable(SymbolCatalog.TyperProjectScope).crossCons( Compound.nil ) ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ))).forceAllSolutions();
 return (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TyperDeclaredWithNew,env.lookupVariable(SymbolCatalog.OrigType)).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Ret) : env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.BuildInstance).apply( env.lookupVariable(SymbolCatalog.Ret).crossCons( Compound.nil ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals );
		}
		
		public Flowable MatchTypeDotType( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.TypeDotType) ) != null)  )
			{
return this.BindTypeDotTypeArgs(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Exactly two arguments, bound as A and B; other lengths fail.
		/// </summary>
		public Flowable BindTypeDotTypeArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp.Length() == 2) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolA, exp.car) );
} 
exp = exp.cdr;
 {
cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolB, exp.car) );
} 
exp = exp.cdr;
 return cframe;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Same steps as ConvertTypeDotType, reached for the one-argument TypeType form.
		/// </summary>
		public Flowable ConvertTypeSymbol( Environment env, Globals globals )
		{
			( env.defineVariable(SymbolCatalog.Ret, env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.ToTypeGlobal).apply( env.lookupVariable(SymbolCatalog.OrigType).crossCons( env.lookupVariable(SymbolCatalog.TyperProjectScope).crossCons( Compound.nil ) ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ))).forceAllSolutions();
 return (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TyperDeclaredWithNew,env.lookupVariable(SymbolCatalog.OrigType)).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Ret) : env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.BuildInstance).apply( env.lookupVariable(SymbolCatalog.Ret).crossCons( Compound.nil ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals );
		}
		
		public Flowable MatchTypeSymbol( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.TypeType) ) != null)  )
			{
return this.BindTypeSymbolArgs(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// (TypeType s) with exactly one argument binds S.
		/// </summary>
		public Flowable BindTypeSymbolArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.SymbolS, exp.car) );
} 
 return cframe;
 }
else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchNamedType( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.TypeType) ) != null)  )
			{
return this.BindNamedTypeArgs(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// A two-argument TypeType form reaches this only after MatchControlArrayType rejected it;
		/// it binds Name and TypeSym.
		/// </summary>
		public Flowable BindNamedTypeArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp.Length() == 2) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.Name, exp.car) );
} 
exp = exp.cdr;
 {
cframe = cframe.addBinding( new Binding(SymbolCatalog.TypeSym, exp.car) );
} 
exp = exp.cdr;
 return cframe;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Converts ArrayType with ConvertType and evaluates CreateControlArrayType on the result
		/// in TyperEnv. Before that it defines X as the converted (TypeType (ControlArrayName))
		/// form, forced so that this conversion runs now.
		/// </summary>
		public Flowable ConvertControlArrayType( Environment env, Globals globals )
		{ Environment resprime = env;

 // TyperConstants.IntegerCompound is built on first use and kept in that static field for later
 // calls.
 resprime.defineVariable(SymbolCatalog.SymbolX, env.lookupVariable(SymbolCatalog.ConvertType).apply( env.lookupVariable(SymbolCatalog.TypeType).apply( (TyperConstants.IntegerCompound != null) ? TyperConstants.IntegerCompound : (TyperConstants.IntegerCompound = new Compound((Sexp)TyperConstants.ControlArrayName, Compound.nil)) ,globals ).crossCons( Compound.nil ) ,globals ) ).forceAllSolutions() ;
return env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.CreateControlArrayType).apply( env.lookupVariable(SymbolCatalog.ConvertType).apply( env.lookupVariable(SymbolCatalog.ArrayType).crossCons( Compound.nil ) ,globals ).crossCons( Compound.nil ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals );
		}
		
		public Flowable MatchControlArrayType( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.TypeType) ) != null)  )
			{
return this.BindControlArrayTypeArgs(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Matches (TypeType name a) only when name is equalp to ControlArrayName, binding
		/// ArrayType to a; a different first argument or any other length fails.
		/// </summary>
		public Flowable BindControlArrayTypeArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp.Length() == 2) ) {

 if ((!exp.car.equalp( (Sexp)TyperConstants.ControlArrayName )) ) {
{
return KStream.theEmptyStream;
} 
}
else {
{
 exp = exp.cdr; 
 cframe = cframe.addBinding( new Binding(SymbolCatalog.ArrayType, exp.car) );
} 
 exp = exp.cdr;
 return cframe;
 }
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchModuleType( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair) ) != null)  )
			{
return this.BindModuleTypeArgs(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// (Epair m t) binds Module and TypeSym; other lengths fail.
		/// </summary>
		public Flowable BindModuleTypeArgs( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp.Length() == 2) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.Module, exp.car) );
} 
exp = exp.cdr;
 {
cframe = cframe.addBinding( new Binding(SymbolCatalog.TypeSym, exp.car) );
} 
exp = exp.cdr;
 return cframe;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Builds a function type from the FunType bindings. Each element of Args is converted by
		/// an id-2 closure mapped through MapSegment. If CompleteNameMember is non-empty, its first
		/// element satisfies TyperIsProp, and the first argument is not a one-argument
		/// ArgParamArray, the SameAsFuncReturn type is appended to ArgumentTypes. TyperBuildFunc
		/// then receives ArgumentTypes, ExtendableArg and TypeValue.
		/// </summary>
		public Flowable RunQueryLoop( Environment env, Globals globals )
		{
			// Defined before the mapping runs, because the per-argument closures may assign it.
			env.defineVariable(SymbolCatalog.ExtendableArg, Globals.FALSE).forceAllSolutions();

 ( env.defineVariable(SymbolCatalog.ArgumentTypes, env.lookupVariable(SymbolCatalog.Segment).apply( Compound.nil ,globals ))).forceAllSolutions();

 // The closure captures this env, so the definitions above are visible to its bodies.
 env.setVariable(SymbolCatalog.ArgumentTypes, env.lookupVariable(SymbolCatalog.MapSegment).apply( new QueryClosure6(2, env, globals).crossCons( env.lookupVariable(SymbolCatalog.Args).crossCons( Compound.nil ) ) ,globals )).forceAllSolutions();

 Flowable mr1;
 Flowable mr2;
 // mr1 is TRUE when CompleteNameMember is not empty.
 if ((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply( env.lookupVariable(SymbolCatalog.CompleteNameMember).crossCons( Compound.nil ) ,globals ).getHead() != Globals.FALSE) ) {
 mr1 = Globals.FALSE;
 }
 else {
 mr1 = Globals.TRUE;
 }
 // && short-circuits, so SegmentFirst of CompleteNameMember is computed only when the segment is
 // non-empty, and CheckBoundResult runs only after the TyperIsProp test passed.
 if ((mr1.getHead() != Globals.FALSE) && (env.lookupVariable(SymbolCatalog.TyperIsProp).apply( env.lookupVariable(SymbolCatalog.SegmentFirst).apply( env.lookupVariable(SymbolCatalog.CompleteNameMember).crossCons( Compound.nil ) ,globals ).crossCons( Compound.nil ) ,globals ).getHead() != Globals.FALSE) && (this.CheckBoundResult(env,globals).getHead() == Globals.FALSE) ) {
 mr2 = Globals.TRUE;
 }
 else {
 mr2 = Globals.FALSE;
 }
 ((mr2.getHead() == Globals.FALSE) ? (Flowable)Globals.TRUE : (Flowable)env.setVariable(SymbolCatalog.ArgumentTypes, env.lookupVariable(SymbolCatalog.Segment).apply( env.lookupVariable(SymbolCatalog.ArgumentTypes).crossAppend( env.lookupVariable(SymbolCatalog.SameAsFuncReturn).apply( Compound.nil ,globals ).crossCons( Compound.nil ) ) ,globals ))).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.TyperBuildFunc).apply( env.lookupVariable(SymbolCatalog.ArgumentTypes).crossCons( env.lookupVariable(SymbolCatalog.ExtendableArg).crossCons( env.lookupVariable(SymbolCatalog.TypeValue).crossCons( Compound.nil ) ) ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals );
		}
		
		/// <summary>
		/// TRUE when the first element of Args has the form (ArgParamArray x) with exactly one
		/// argument, and FALSE otherwise.
		/// </summary>
		public Flowable CheckBoundResult( Environment env, Globals globals )
		{
			Sexp mir = env.lookupVariable(SymbolCatalog.SegmentFirst).apply( env.lookupVariable(SymbolCatalog.Args).crossCons( Compound.nil ) ,globals ).getHead();
			Flowable mr = null;
			Frame ll = PairFrame.nil;
			if ((( mr = this.MatchPairExpression(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 return Globals.TRUE;
 }
 else {
 mr = PairFrame.nil;
 return Globals.FALSE;
 }
		}
		
		public Flowable MatchPairExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArgParamArray) ) != null)  )
			{
return this.MatchSingleClause(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchSingleClause( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Exactly one element, bound as Arg; an empty or longer list fails.
		/// </summary>
		public Flowable BindGoalFrame( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.Arg, exp.car) );
} 
return cframe;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Evaluates (SetTyperTemporaryScope) in TyperEnv before resolving, so each argument is
		/// converted after that call.
		/// </summary>
		public Flowable ResolveGoalList( Environment env, Globals globals )
		{
			env.lookupVariable(SymbolCatalog.Eval).apply( (Sexp)( new Compound((Sexp)SymbolCatalog.SetTyperTemporaryScope, Compound.nil) ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ).forceAllSolutions();

 return this.ResolveGoalSequence(env,globals);
		}
		
		/// <summary>
		/// Converts the one argument description held in Arg. An ArgMarker form returns its TypeSym
		/// unchanged, unless TypeSym is (VariantType) and a default value is present. In that case
		/// the type of the first default value is computed by ToTypeGlobal in TyperTemporaryScope,
		/// wrapped by Bang and evaluated in TyperEnv. A one-argument ArgParamArray goes to
		/// AssertAndQuery, and anything else yields VariantGlobal.
		/// </summary>
		public Flowable ResolveGoalSequence( Environment env, Globals globals )
		{
			Sexp mir = env.lookupVariable(SymbolCatalog.Arg).getHead();
			Flowable mres = null;
			Flowable mr2 = null;
			Frame ll = PairFrame.nil;
			if ((( mres = this.MatchGoalFunctor(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 // Example: for (ArgMarker (ByValType) (VariantType) x 0), assuming (VariantType) matches no
 // modifier form, TypeSym is (VariantType) and HasDefaultValue is (0). The default then decides
 // the type; without the 0, the form returns (VariantType) itself.
 if ((this.EvaluateSubgoal(env,globals).getHead() != Globals.FALSE) ) {
if ((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply( env.lookupVariable(SymbolCatalog.HasDefaultValue).crossCons( Compound.nil ) ,globals ).getHead() != Globals.FALSE) ) {

 ;
mr2 = Globals.FALSE; 
} 
else {
 ;
 mr2 = Globals.TRUE;
 }
 }
 else {
 mr2 = Globals.FALSE;
 }

 return ((mr2.getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.TypeSym) : env.lookupVariable(SymbolCatalog.Eval).apply( ((Sexp)SymbolCatalog.Bang).apply( env.lookupVariable(SymbolCatalog.ToTypeGlobal).apply( env.lookupVariable(SymbolCatalog.SegmentFirst).apply( env.lookupVariable(SymbolCatalog.HasDefaultValue).crossCons( Compound.nil ) ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperTemporaryScope).crossCons( Compound.nil ) ) ,globals ).crossCons( Compound.nil ) ,(Flowable)null ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ));
 }
 else {
if ((( mres = this.MatchQueryForm(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 env = env.adjoin((Frame)mres.getHead());
 return this.AssertAndQuery(env,globals);
 }
 else {
 mres = PairFrame.nil;
 env = env.adjoin((Frame)mres.getHead());
 return env.lookupVariable(SymbolCatalog.VariantGlobal);
 }
 }
		}
		
		/// <summary>
		/// ExtendableArg is bound in none of the frames adjoined since RunQueryLoop defined it.
		/// This assignment therefore changes the value RunQueryLoop later passes to TyperBuildFunc.
		/// The argument's type becomes ArrayTypeMarker applied to the result of VariantType().
		/// </summary>
		public Flowable AssertAndQuery( Environment env, Globals globals )
		{
			env.setVariable(SymbolCatalog.ExtendableArg,  Globals.TRUE).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.ArrayTypeMarker).apply( env.lookupVariable(SymbolCatalog.VariantType).apply( Compound.nil ,globals ).crossCons( Compound.nil ) ,globals );
		}
		
		public Flowable MatchQueryForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArgParamArray) ) != null)  )
			{
return this.BindQueryVariable(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// (ArgParamArray n) binds ArgName to n; other lengths fail.
		/// </summary>
		public Flowable BindQueryVariable( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.ArgName, exp.car) );
} 
return cframe;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// TRUE only when TypeSym is exactly (VariantType) with no arguments.
		/// </summary>
		public Flowable EvaluateSubgoal( Environment env, Globals globals )
		{
			Sexp mir = env.lookupVariable(SymbolCatalog.TypeSym).getHead();
			Flowable mr = null;
			Frame ll = PairFrame.nil;
			if ((( mr = this.MatchSubgoalForm(mir,ll,env,globals) ) != KStream.theEmptyStream)  )
			{
 return Globals.TRUE;
 }
 else {
 mr = PairFrame.nil;
 return Globals.FALSE;
 }
		}
		
		public Flowable MatchSubgoalForm( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.VariantType) ) != null)  )
			{
return this.MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchEmptyTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchGoalFunctor( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArgMarker) ) != null)  )
			{
return this.MatchGoalArguments(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchGoalArguments( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchSegmentBindings(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Consumes leading elements that MatchGoalElement accepts, binds them as the segment
		/// IsByVal, and hands the rest to BindGoalPair. Unlike MatchIndexesSegment this is greedy:
		/// the first rejected element ends the prefix, and shorter prefixes are never tried.
		/// Example: for ((ByValType) (OptionalType) T n d), if T matches no modifier form, IsByVal
		/// holds the first two, TypeSym = T, ArgNameAlt = n and HasDefaultValue = (d).
		/// </summary>
		public Flowable MatchSegmentBindings( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			Flowable lst = null;
			Frame icframe = cframe;
			SegmentAtom isa = new SegmentAtom((Compound)iseg,(Compound)exp);
			cframe = cframe.addBinding( new Binding(SymbolCatalog.IsByVal, isa) );

 while ((exp != Compound.nil) )
			{
 if ((( lst = this.MatchGoalElement(exp.car,icframe,env,globals) ) != KStream.theEmptyStream)  )
			{
 exp = exp.cdr;

 if ((lst.isSingletonStream()) ) {
{
 icframe = (Frame)lst.getHead(); 
} 
}
else {
// Several frames for one element: the rest of the list is scanned once per frame through label 3.
return lst.flatmap( new GenericInternalFunction(this, 3, exp, iseg, env, globals) ) ;
 } 
}
else {
return this.BindGoalPair(exp,cframe,env,globals);
 } 
// The segment is widened only after the element was consumed, so a rejected element stays out of
// IsByVal.
isa.setEnd(exp);
 }
 return this.BindGoalPair(exp,cframe,env,globals);
		}
		
		public Flowable MatchGoalElement( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchAndInterleave(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Needs at least two elements: the first becomes TypeSym, the second ArgNameAlt, and all
		/// that follow (possibly none) form HasDefaultValue. Fewer than two give the empty stream,
		/// which is the result when every element was a modifier.
		/// </summary>
		public Flowable BindGoalPair( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp != Compound.nil) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.TypeSym, exp.car) );
} 
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
 }
 if ((exp != Compound.nil) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.ArgNameAlt, exp.car) );
} 
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
 }
 return this.BindGoalSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindGoalSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			return cframe = cframe.addBinding( new Binding(SymbolCatalog.HasDefaultValue, new SegmentAtom(exp,Compound.nil)) );
		}
		
		/// <summary>
		/// Tries the ByValType form now and defers OptionalType and then ByRefType behind promises
		/// (labels 2 and 1), each accepting only the bare functor with no arguments. Since the
		/// functors differ, at most one alternative can produce a frame for a given element.
		/// </summary>
		public Flowable MatchAndInterleave( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
 Frame icframe = cframe;
 Flowable lst = null;
 lst = this.MatchRuleHeadFunctor(exp,cframe,env,globals);
return lst.interleave( new GenericPromise(this, 2, exp, icframe, env, globals) ) ;
		}
		
		public Flowable MatchRuleEntry( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchRuleFunctor(exp,cframe,env,globals);
		}
		
		public Flowable MatchRuleDispatch( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			return this.MatchRuleDispatchChecked(exp,cframe,env,globals);
		}
		
		public Flowable MatchRuleFunctor( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ByRefType) ) != null)  )
			{
return this.MatchByRefTail(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchByRefTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchRuleDispatchChecked( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.OptionalType) ) != null)  )
			{
return this.MatchRuleEmptyTail(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchRuleEmptyTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Matches (ByValType) with no arguments and adds no bindings.
		/// </summary>
		public Flowable MatchRuleHeadFunctor( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ByValType) ) != null)  )
			{
return this.MatchRuleTail(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchRuleTail( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp == Compound.nil) ) {
{
return cframe;
} 
}
else {
return KStream.theEmptyStream;
 }
		}
		
		public Flowable MatchQueryFunctor( Sexp exp, Frame cframe, Environment env, Globals globals )
		{
			if ((( exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FunType) ) != null)  )
			{
return this.BindQueryPair(((Compound)exp).cdr,cframe,env,globals);
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// (FunType v a) with exactly two arguments binds TypeValue to v and Args to a.
		/// </summary>
		public Flowable BindQueryPair( Compound exp, Frame cframe, Environment env, Globals globals )
		{
			if ((exp.Length() == 2) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.TypeValue, exp.car) );
} 
exp = exp.cdr;
 {
cframe = cframe.addBinding( new Binding(SymbolCatalog.Args, exp.car) );
} 
exp = exp.cdr;
 return cframe;
 }
 else {
return KStream.theEmptyStream;
 }
		}
		
		/// <summary>
		/// Same split as ExpandArgumentList (OrigType = first, CompleteNameMember = rest), but with
		/// no ConvertedTypesStack check; an empty list fails.
		/// </summary>
		public Flowable BindQueryGoal( Compound exp, Environment env, Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) ) {
{
cframe = cframe.addBinding( new Binding(SymbolCatalog.OrigType, exp.car) );
} 
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
 }
 return this.BindQueryFrame(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindQueryFrame( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
		{
			return cframe = cframe.addBinding( new Binding(SymbolCatalog.CompleteNameMember, new SegmentAtom(exp,Compound.nil)) );
		}
		
		/// <summary>
		/// Evaluates the result of EmptyKeyword() in TyperEnv; the bindings made by BindQueryGoal
		/// are not read here.
		/// </summary>
		public Flowable ResolveQueryBody( Environment env, Globals globals )
		{
			return env.lookupVariable(SymbolCatalog.Eval).apply( env.lookupVariable(SymbolCatalog.EmptyKeyword).apply( Compound.nil ,globals ).crossCons( env.lookupVariable(SymbolCatalog.TyperEnv).crossCons( Compound.nil ) ) ,globals ) ;
		}
		
		/// <summary>
		/// A copy keeps closureid and takes the given environment; null is passed for globals
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return new QueryClosure6(closureid, env, null);
		}
		

		#endregion


	}


}
