/*
 * Rewrites one identifier reference inside a dotted expression for the upgrade rules. ExecuteRule
 * runs a fixed sequence of rule calls, each looked up in env and forced with forceAllSolutions. It
 * renames the identifier and builds ResultDot, either through ExecuteScript or through
 * ExecuteRelation, and may wrap that result with the default-instance keyword. It then flags
 * ResultDot as a ref or out parameter, and it temporarily overrides the shared UseDefinstance
 * variable before restoring it. Two parallel matcher chains back those flags: they check the head
 * of ResultDot, walk its elements, and interleave a marker match with a deferred promise, counting
 * any non-empty stream as proof.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation {
	[System.Serializable()]
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Returns the final ResultDot value. Every statement is forced with forceAllSolutions, so
		/// each step finishes before the next reads the variables it leaves in env; reordering them
		/// changes which values later rules see.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// MarkIdIsInDot and ExpandItem are each called with the empty argument list,
			// Compound.nil. Their results are discarded and only their effects on env and globals
			// matter. These two steps run before NewIdName is built from ExpandedItem and Id in
			// the next statement.
			env.lookupVariable( UpgradeSymbols.MarkIdIsInDot).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals).forceAllSolutions();
			env.lookupVariable( UpgradeSymbols.ExpandItem).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable( UpgradeSymbols.NewIdName,  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.GetRenamedReferenceName,  env.lookupVariable( UpgradeSymbols.RenamingTable)).apply( env.lookupVariable( UpgradeSymbols.GetType).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals).crossCons( env.lookupVariable( UpgradeSymbols.ResolveCompleteName).apply( env.lookupVariable( UpgradeSymbols.GetOnlyType).apply( env.lookupVariable( UpgradeSymbols.ExpandedItem).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals).crossCons( env.lookupVariable( UpgradeSymbols.Id).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null,  globals).crossCons( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.IdName,  env.lookupVariable( UpgradeSymbols.Id)).crossCons( env.lookupVariable( UpgradeSymbols.IsType).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),  null,  globals))).forceAllSolutions();
			// NewIdName was just defined from GetRenamedReferenceName on RenamingTable. That call
			// was given a list of the GetType result, ResolveCompleteName of
			// (GetOnlyType(ExpandedItem), Id), the Id's IdName and IsType. Here that name and the
			// Id's UseBrackets value are passed through DotSetIdName, and the result overwrites
			// NewIdName.
			env.setVariable( UpgradeSymbols.NewIdName,  env.lookupVariable( UpgradeSymbols.DotSetIdName).apply( env.lookupVariable( UpgradeSymbols.NewIdName).crossCons( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.UseBrackets,  env.lookupVariable( UpgradeSymbols.Id)).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null,  globals)).forceAllSolutions();
			// Stores the final NewIdName on the Id object itself, through SetNewIdName taking a
			// one-element argument list.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.SetNewIdName,  env.lookupVariable( UpgradeSymbols.Id)).apply( env.lookupVariable( UpgradeSymbols.NewIdName).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals).forceAllSolutions();
			// SetIsCaseFixed gets a one-element list holding TRUE. CachedCompound09 is built the
			// first time it is null and reused afterwards, including by the ref and out flag steps
			// below. The next statement calls CheckAspRequestQs with the list (FALSE) only when
			// the head of Asp's result is not FALSE; otherwise it yields TRUE and calls nothing.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.SetIsCaseFixed,  env.lookupVariable( UpgradeSymbols.Id)).apply(  KnownSymbols.CachedCompound09 != null ?  KnownSymbols.CachedCompound09 :  KnownSymbols.CachedCompound09 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals).forceAllSolutions();
			(( env.lookupVariable( UpgradeSymbols.Asp).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable( UpgradeSymbols.CheckAspRequestQs).apply(  KnownSymbols.CachedCompound08 != null ?  KnownSymbols.CachedCompound08 :  KnownSymbols.CachedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals) :  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// Runs after the rename and the Asp check. The following two statements read ItemType
			// from SymbolTable for ExpandedItem, then save the current UseDefinstance in
			// TmpUseDefinstance so it can be put back at the end.
			ResolveAlternatives( env,  globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable( UpgradeSymbols.ItemType,  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.GetType,  env.lookupVariable( UpgradeSymbols.SymbolTable)).apply( env.lookupVariable( UpgradeSymbols.ExpandedItem).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable( UpgradeSymbols.TmpUseDefinstance,  env.lookupVariable( UpgradeSymbols.UseDefinstance))).forceAllSolutions();
			// UseDefinstance becomes TRUE only when it was already non-FALSE and IsEnumElement of
			// Self returns FALSE; every other case gives FALSE. For example, a TRUE setting with
			// Self an enum element gives FALSE. IsEnumElement is not called at all when
			// UseDefinstance is FALSE.
			env.setVariable( UpgradeSymbols.UseDefinstance,  (( env.lookupVariable( UpgradeSymbols.UseDefinstance).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (( env.lookupVariable( UpgradeSymbols.IsEnumElement).apply( env.lookupVariable( UpgradeSymbols.Self).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE :  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) :  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			// Runs with the narrowed UseDefinstance in place. Next, ResultDot comes from
			// ExecuteScript when ActiveXUsingObject of ExpandedItem has a FALSE head, and from
			// ExecuteRelation otherwise. If UseDefinstance is non-FALSE and
			// IsDefaultInstanceReference of Self is non-FALSE, ResultDot is then replaced by
			// DotKeyword applied to (ResultDot, IdKeyword(DefInstanceKeyword)).
			env.lookupVariable( UpgradeSymbols.VerifyRightSideCase).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable( UpgradeSymbols.ResultDot,  ( env.lookupVariable( UpgradeSymbols.ActiveXUsingObject).apply( env.lookupVariable( UpgradeSymbols.ExpandedItem).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ExecuteScript( env,  globals) : ExecuteRelation( env,  globals))).forceAllSolutions();
			(((( env.lookupVariable( UpgradeSymbols.UseDefinstance).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable( UpgradeSymbols.IsDefaultInstanceReference).apply( env.lookupVariable( UpgradeSymbols.Self).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.setVariable( UpgradeSymbols.ResultDot,  env.lookupVariable( UpgradeSymbols.DotKeyword).apply( env.lookupVariable( UpgradeSymbols.ResultDot).crossCons( env.lookupVariable( UpgradeSymbols.IdKeyword).apply(  KnownSymbols.CachedCompound01 != null ?  KnownSymbols.CachedCompound01 :  KnownSymbols.CachedCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.DefInstanceKeyword,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals).crossCons( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null,  globals)) :  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// AddRef runs after ResultDot is final. The next two statements set SetIsRefParam,
			// then SetIsOutParam, to TRUE on ResultDot. The ref flag needs IsRefParam to be
			// non-FALSE and ProvesAlternateGoal to succeed; the out flag needs IsOutParam to be
			// non-FALSE and ProvesGoal to succeed. A goal is only evaluated when its flag is
			// non-FALSE.
			env.lookupVariable( UpgradeSymbols.AddRef).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals).forceAllSolutions();
			(((( env.lookupVariable( UpgradeSymbols.IsRefParam).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE :  ProvesAlternateGoal( env,  globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.SetIsRefParam,  env.lookupVariable( UpgradeSymbols.ResultDot)).apply(  KnownSymbols.CachedCompound09 != null ?  KnownSymbols.CachedCompound09 :  KnownSymbols.CachedCompound09 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals) :  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			(((( env.lookupVariable( UpgradeSymbols.IsOutParam).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE :  ProvesGoal( env,  globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( UpgradeSymbols.SetIsOutParam,  env.lookupVariable( UpgradeSymbols.ResultDot)).apply(  KnownSymbols.CachedCompound09 != null ?  KnownSymbols.CachedCompound09 :  KnownSymbols.CachedCompound09 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null,  globals) :  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// Puts back the value saved before the override, so the narrowed UseDefinstance is
			// only seen by the steps inside this method.
			env.setVariable( UpgradeSymbols.UseDefinstance,  env.lookupVariable( UpgradeSymbols.TmpUseDefinstance)).forceAllSolutions();
			// Looks ResultDot up again rather than keeping a local, so the value returned includes
			// the default-instance wrapping when it happened.
			return env.lookupVariable( UpgradeSymbols.ResultDot);
		}
		/// <summary>
		/// Returns TRUE or FALSE as a Flowable. It gives TRUE when expanding the head of ResultDot
		/// from an empty frame yields anything other than the empty stream. It is used as the proof
		/// for the out-parameter flag in ExecuteRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProvesGoal( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of ResultDot's value is examined, not the rest of the stream.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable( UpgradeSymbols.ResultDot).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null;
			// Matching starts with no bindings; any bindings come from the chain below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test is an identity check against theEmptyStream, so a non-empty lazy result
			// counts as success without being forced. For example, if the head passes the
			// expression check as Compound.nil, ExpandCompound returns theEmptyStream and the
			// answer is FALSE.
			return ((env1 = ExpandExpression( exp,  cframe,  env,  globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null result from wfeCheckExpression gives the empty stream, meaning no proof. A
			// non-null result is cast to Compound, so it must be a compound for this path.
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression( exp)) != null) ? ExpandCompound( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp,  cframe,  env,  globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCompound( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// An empty list fails with theEmptyStream. Otherwise the first element is matched
			// through InterleaveExpansion, and each resulting frame is passed by flatmap to an
			// internal function. That function is built from this closure, a fixed index, and the
			// list's tail, env and globals, so the tail is handled per frame.
			return (exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? InterleaveExpansion( exp.car,  cframe,  env,  globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 37, new object[] { exp.cdr,  env,  globals })) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Passes the same list as both exp and iseg, starting the segment at the list's first
			// element.
			return BindSegment( exp,  exp,  cframe,  env,  globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds Rest to a SegmentAtom over the whole of exp with a nil end. The extended frame
			// itself is returned as the one result, since a frame is used as a Flowable here just
			// as in the marker matchers.
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( UpgradeSymbols.Rest,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveExpansion( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The incoming frame is captured before matching so that the deferred branch starts
			// from the same bindings as the marker match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = null;
			// Merges the results of matching exp against IdKeyword with those of a promise built
			// from this closure, a fixed index, exp, the saved frame, env and globals. Interleave
			// takes results from both sources, so the deferred branch is not starved when the
			// first one produces frames.
			return env2 = MatchSecondaryMarker( exp,  cframe,  env,  globals).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 36, new object[] { exp, savedFrame,  env,  globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryMarker( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Succeeds with cframe unchanged when exp equals DotKeyword, or is a typed expression
			// whose inner expression equals DotKeyword; anything else gives the empty stream. For
			// example, exp being IdKeyword fails here but matches in MatchSecondaryMarker. No
			// bindings are added.
			return ( exp.equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotKeyword) ? true : ((exp.typedExpressionp() && exp.getExpression().equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotKeyword)) ? true : false)) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryMarker( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same test as MatchPrimaryMarker but against IdKeyword. This is the immediate branch
			// that InterleaveExpansion merges with its promise.
			return ( exp.equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.IdKeyword) ? true : ((exp.typedExpressionp() && exp.getExpression().equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.IdKeyword)) ? true : false)) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Mirror of ProvesGoal that runs the alternate chain. ExecuteRule uses it as the proof for
		/// the ref-parameter flag, and it answers TRUE unless the expansion is exactly
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProvesAlternateGoal( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable( UpgradeSymbols.ResultDot).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env1 = null;
			// Starts from the empty frame, so bindings from any earlier proof do not carry over.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ((env1 = ExpandAlternateExpression( exp,  cframe,  env,  globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same gate as ExpandExpression: a null check result means no proof. A non-null result
			// is treated as a Compound.
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression( exp)) != null) ? ExpandAlternateCompound( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp,  cframe,  env,  globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateCompound( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Walks the list like ExpandCompound, failing on nil. It hands each frame from the
			// first element's match to an internal function built with its own fixed index and the
			// tail, env and globals.
			return (exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? InterleaveAlternate( exp.car,  cframe,  env,  globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 35, new object[] { exp.cdr,  env,  globals })) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateList( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Like ExpandList, the segment starts at the list's head because exp is passed for
			// both arguments.
			return BindAlternateSegment( exp,  exp,  cframe,  env,  globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternateSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds Rest to a SegmentAtom spanning all of exp and returns the extended frame as
			// the single result.
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( UpgradeSymbols.Rest,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternate( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame is kept so the promise resumes from the bindings that existed before the
			// marker match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = null;
			// Interleaves the IdKeyword match for exp with a promise carrying this closure's
			// alternate index, exp, the saved frame, env and globals, so both branches contribute
			// results in turn.
			return env2 = MatchAlternateSecondaryMarker( exp,  cframe,  env,  globals).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 34, new object[] { exp, savedFrame,  env,  globals }));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatePrimaryMarker( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Passes cframe through unchanged when exp is DotKeyword, directly or as the inner
			// expression of a typed expression; otherwise the empty stream.
			return ( exp.equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotKeyword) ? true : ((exp.typedExpressionp() && exp.getExpression().equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotKeyword)) ? true : false)) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateSecondaryMarker( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Passes cframe through when exp is IdKeyword or a typed expression wrapping it; every
			// other expression yields the empty stream.
			return ( exp.equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.IdKeyword) ? true : ((exp.typedExpressionp() && exp.getExpression().equalp( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.IdKeyword)) ? true : false)) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
