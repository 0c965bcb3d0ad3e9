/*
 * Implements four rule closures, selected by closureid inside apply. Two of them bind a pair of
 * arguments, try to match the second against a fixed segment of VbArg items, and then call the
 * Segment procedure with generated integer definitions. The other two match a single VbSubDecl
 * expression and pass it to correction procedures looked up in the environment. Matching runs as
 * chains of small methods, each checking one list element and adding bindings to a frame, linked
 * by flatmap callbacks whose numeric label and state array lead back into call, which picks the
 * next step. Matchers signal a mismatch by returning KStream.theEmptyStream, and apply tests for
 * that object to choose between the success path and its fallback. Cached compound constants sit
 * in static CompoundCache fields, are filled on first use and are shared by every instance.
 */
using KRuntime = Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Closures16
{
	/// <summary>
	/// closureid is the only field this class declares; getcopy rebuilds an instance from it and a
	/// new environment.
	/// </summary>
	[System.Serializable]
	public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds a two-element argument list into a fresh frame, putting the first element under
		/// EventParamName and the second under Args. Any other length yields theEmptyStream, which
		/// apply treats as no match. The frame itself is the return value, and callers read it back
		/// with getHead. For example, args (p s) gives EventParamName=p and Args=s.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable MakePairFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so these bindings never mix with an outer frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length () == 2) {
				// Each addBinding result is assigned back, so the next binding is added to the
				// frame that already holds this one.
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventParamName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for closureid 3 once the pair frame has been adjoined; it only forwards to
		/// SolveRule.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveRuleEntry (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			return SolveRule (env, globals);
		}
		
		/// <summary>
		/// Reads the value bound to Args. If that value is a segment of exactly four VbArg items,
		/// the method adjoins their twelve bindings and calls Segment with four integer
		/// definitions. Otherwise it calls Segment with an empty argument list. Segment's result is
		/// returned either way, so a mismatch here never reaches the fallback in apply.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveRule (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			// Args was bound by MakePairFrame to the second call argument; getHead takes the first
			// value of that lookup.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable (RuleSymbols.Args).getHead();
			KRuntime.evaluator.streams.Flowable observable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty frame. ExpandSegment returns theEmptyStream when Args
			// is not a SegmentAtom or an item does not fit, and only the first frame of a
			// successful match is used below.
			if ((observable = ExpandSegment (exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Adjoining puts F1 to F4 and the Block names in scope, so the lookups of
				// BlockCol, BlockRow, BlockCol2 and BlockRow2 below see the matched parts.
				env = env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead());
				KRuntime.evaluator.streams.Flowable segment = env.lookupVariable (RuleSymbols.Segment);
				// Builds Def(BlockCol, IntegerP(), Plus(Dot(Dot(Id(param), Id(block key)),
				// Id(column key)), constant)). Here param is the value bound to EventParamName,
				// and the constant is CompoundCache.z1256921, the same value the other sums and
				// ButtonDown use.
				KRuntime.evaluator.streams.Flowable blockCol = MakeDefinition (env, env.lookupVariable (RuleSymbols.BlockCol), MakeIntegerType (env, globals), MakeSum (env, MakeMember (env, MakeEventParamMember (env, globals), ColumnKey (), globals), (KRuntime.parser.sexpressions.Sexp)CompoundCache.z1256921, globals), globals);
				KRuntime.evaluator.streams.Flowable blockRow = MakeDefinition (env, env.lookupVariable (RuleSymbols.BlockRow), MakeIntegerType (env, globals), MakeSum (env, MakeMember (env, MakeEventParamMember (env, globals), RowKey (), globals), (KRuntime.parser.sexpressions.Sexp)CompoundCache.z1256921, globals), globals);
				// The second column definition adds the column extent member in place of the
				// constant, so BlockCol2 is column plus extent, both read from the same
				// param.block member.
				KRuntime.evaluator.streams.Flowable blockCol2 = MakeDefinition (env, env.lookupVariable (RuleSymbols.BlockCol2), MakeIntegerType (env, globals), MakeSum (env, MakeMember (env, MakeEventParamMember (env, globals), ColumnKey (), globals), MakeMember (env, MakeEventParamMember (env, globals), ColumnExtentKey (), globals), globals), globals);
				// Mirrors BlockCol2 for rows: the row member plus the row extent member.
				KRuntime.evaluator.streams.Flowable blockRow2 = MakeDefinition (env, env.lookupVariable (RuleSymbols.BlockRow2), MakeIntegerType (env, globals), MakeSum (env, MakeMember (env, MakeEventParamMember (env, globals), RowKey (), globals), MakeMember (env, MakeEventParamMember (env, globals), RowExtentKey (), globals), globals), globals);
				// Segment receives its arguments in the order BlockCol, BlockRow, BlockCol2,
				// BlockRow2; crossCons builds that list from the innermost nil outwards.
				return segment.apply (blockCol.crossCons (blockRow.crossCons (blockCol2.crossCons (blockRow2.crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			} else {
				// On a mismatch an empty frame is still adjoined and Segment is called with no
				// arguments, so the caller gets Segment's result instead of theEmptyStream.
				observable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead());
				return env.lookupVariable (RuleSymbols.Segment).apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		
		/// <summary>
		/// Returns a one-element compound around the cached atom m257240, used as the key passed to
		/// IdKey when reading the block member of the event parameter. The ?? with assignment fills
		/// the static field on the first call, and every later call returns that same object.
		/// </summary>
		private static KRuntime.parser.sexpressions.compounds.Compound BlockKey ()
		{
			return CompoundCache.z1257241 ?? (CompoundCache.z1257241 = new KRuntime.parser.sexpressions.compounds.Compound ((KRuntime.parser.sexpressions.Sexp)CompoundCache.m257240, KRuntime.parser.sexpressions.compounds.Compound.nil));
		}
		
		/// <summary>
		/// Same caching pattern: a one-element compound around z1256919, used as the column member
		/// key by both rule bodies.
		/// </summary>
		private static KRuntime.parser.sexpressions.compounds.Compound ColumnKey ()
		{
			return CompoundCache.m256920 ?? (CompoundCache.m256920 = new KRuntime.parser.sexpressions.compounds.Compound ((KRuntime.parser.sexpressions.Sexp)CompoundCache.z1256919, KRuntime.parser.sexpressions.compounds.Compound.nil));
		}
		
		/// <summary>
		/// Row member key, cached in z1256923 and built in the same way as ColumnKey.
		/// </summary>
		private static KRuntime.parser.sexpressions.compounds.Compound RowKey ()
		{
			return CompoundCache.z1256923 ?? (CompoundCache.z1256923 = new KRuntime.parser.sexpressions.compounds.Compound ((KRuntime.parser.sexpressions.Sexp)CompoundCache.m256922, KRuntime.parser.sexpressions.compounds.Compound.nil));
		}
		
		/// <summary>
		/// Column extent key, used only when building BlockCol2.
		/// </summary>
		private static KRuntime.parser.sexpressions.compounds.Compound ColumnExtentKey ()
		{
			return CompoundCache.z1257243 ?? (CompoundCache.z1257243 = new KRuntime.parser.sexpressions.compounds.Compound ((KRuntime.parser.sexpressions.Sexp)CompoundCache.m257242, KRuntime.parser.sexpressions.compounds.Compound.nil));
		}
		
		/// <summary>
		/// Row extent key, used only when building BlockRow2.
		/// </summary>
		private static KRuntime.parser.sexpressions.compounds.Compound RowExtentKey ()
		{
			return CompoundCache.z1257245 ?? (CompoundCache.z1257245 = new KRuntime.parser.sexpressions.compounds.Compound ((KRuntime.parser.sexpressions.Sexp)CompoundCache.m257244, KRuntime.parser.sexpressions.compounds.Compound.nil));
		}
		
		/// <summary>
		/// Calls the IntegerP procedure with no arguments; its result fills the type slot of every
		/// definition built in this class. The null passed to apply fills its exp slot, so the
		/// procedure sees no operator expression.
		/// </summary>
		private static KRuntime.evaluator.streams.Flowable MakeIntegerType (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			return env.lookupVariable (RuleSymbols.IntegerP).apply (KRuntime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Wraps the value bound to EventParamName in a one-element list and passes it to IdKey,
		/// producing the identifier node for the event parameter.
		/// </summary>
		private static KRuntime.evaluator.streams.Flowable MakeParamId (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			return env.lookupVariable (RuleSymbols.IdKey).apply (env.lookupVariable (RuleSymbols.EventParamName).crossCons (KRuntime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Produces DotKey(owner, IdKey(key)). The key compound is given directly to IdKey as its
		/// argument list, which is why the key helpers return one-element lists rather than bare
		/// atoms.
		/// </summary>
		private static KRuntime.evaluator.streams.Flowable MakeMember (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.streams.Flowable owner, KRuntime.parser.sexpressions.compounds.Compound key, KRuntime.evaluator.Globals globals)
		{
			return env.lookupVariable (RuleSymbols.DotKey).apply (owner.crossCons (env.lookupVariable (RuleSymbols.IdKey).apply (key, null, globals).crossCons (KRuntime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Builds the nested access param.block, the owner for all four block members. It is
		/// rebuilt on every call, so SolveRule evaluates it six times: once each for BlockCol and
		/// BlockRow, and twice each for BlockCol2 and BlockRow2.
		/// </summary>
		private static KRuntime.evaluator.streams.Flowable MakeEventParamMember (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			return MakeMember (env, MakeParamId (env, globals), BlockKey (), globals);
		}
		
		/// <summary>
		/// Applies Plus to the two-element list (left right).
		/// </summary>
		private static KRuntime.evaluator.streams.Flowable MakeSum (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.streams.Flowable left, KRuntime.evaluator.streams.Flowable right, KRuntime.evaluator.Globals globals)
		{
			return env.lookupVariable (RuleSymbols.Plus).apply (left.crossCons (right.crossCons (KRuntime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Applies Def to the list (target type value). Every caller passes as target the value
		/// bound to a matched variable, not the variable's name.
		/// </summary>
		private static KRuntime.evaluator.streams.Flowable MakeDefinition (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.streams.Flowable target, KRuntime.evaluator.streams.Flowable type, KRuntime.evaluator.streams.Flowable value, KRuntime.evaluator.Globals globals)
		{
			return env.lookupVariable (RuleSymbols.Def).apply (target.crossCons (type.crossCons (value.crossCons (KRuntime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Only a SegmentAtom can match; the list from its segmentValue is walked by
		/// ExpandSegmentList.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ExpandSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return ExpandSegmentList (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first item with SolveQuery; for each frame that match yields, the walk
		/// resumes through call label 8 with the rest of the list. An empty segment fails at once.
		/// The state array is laid out as {rest, env, globals}, which is the layout call unpacks
		/// for labels 8, 7 and 6.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ExpandSegmentList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveQuery (exp.car, cframe, env, globals).flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 8, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reached through label 8 with the frame from the first item. It matches the second item
		/// with SolveGoal, then continues through label 7. An empty remainder means the segment
		/// held only one item, and the match fails.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveClauseList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveGoal (exp.car, cframe, env, globals).flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 7, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the third item with SolveRelation, then label 6 checks that exactly one item is
		/// left.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveClauseListRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveRelation (exp.car, cframe, env, globals).flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 6, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one remaining item, so segments other than four items fail here. With
		/// three items the remainder is nil, and with five the cdr is not nil.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveSingleClause (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveClauseBody (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the fourth and last item of the block segment.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveClauseBody (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not headed by VbArg. Otherwise its
			// result is cast to Compound, and its cdr (the parts after the head) goes to the
			// binder.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbArg)) != null) {
				return BindTripleFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the fourth item's three parts to F4, BlockRow2Type and BlockRow2, on top of a
		/// frame that already holds the nine bindings from the first three items. Any other part
		/// count fails.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindTripleFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F4, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockRow2Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockRow2, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the third item of the block segment, using the same VbArg check.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveRelation (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbArg)) != null) {
				return BindTripleFrameTwo (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the third item's parts to F3, BlockCol2Type and BlockCol2; any other part count
		/// fails.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindTripleFrameTwo (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F3, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockCol2Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockCol2, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second item of the block segment.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveGoal (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbArg)) != null) {
				return BindFactFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the second item's parts to F2, BlockRowType and BlockRow, on top of the first
		/// item's bindings.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindFactFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockRowType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockRow, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first item of the block segment.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveQuery (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbArg)) != null) {
				return BindRuleFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first item's parts to F1, BlockColType and BlockCol on the empty frame from
		/// SolveRule. For example, an item headed by VbArg with parts a, t and c gives F1=a,
		/// BlockColType=t and BlockCol=c.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindRuleFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockColType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockCol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Used by closureid 2. The argument list must hold exactly one expression, which is
		/// matched starting from a fresh empty frame.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveTopLevel (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveTopLevelExpr (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the expression as a VbSubDecl, then uses label 4 to add a SubDecl binding to
		/// each resulting frame. The state array carries the unmodified expression, so that binding
		/// refers to the whole declaration rather than its parts.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveTopLevelExpr (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			KRuntime.evaluator.streams.Flowable observable = null;
			observable = SolveHeadExpression (exp, cframe, env, globals);
			return observable.flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 4, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Target of label 4. It binds SubDecl to the complete matched expression, which
		/// ResolveAllSolutions later reads.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable AddResultBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDecl, exp));
			return cframe;
		}
		
		/// <summary>
		/// The head must be VbSubDecl; the parts after the head go to BindSevenFrame.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveHeadExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbSubDecl)) != null) {
				return BindSevenFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly seven parts and binds them in order to Modifiers, TypeKey, MethodName,
		/// Args, Imps, Body and HandlesName. A declaration with six or eight parts yields
		/// theEmptyStream.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindSevenFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 7) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First calls LogDifferentBehaviorEwi with a cached two-element list whose elements are
		/// both the atom z1257203, forces all its solutions and discards them. It then returns
		/// GeneralEventCorrection applied to the values of SpreadEventButtonClickedParamCorrection
		/// and SubDecl. SubDecl must already be bound in env, which apply and call label 5 ensure
		/// by adjoining the matched frame first.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ResolveAllSolutions (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			env.lookupVariable (RuleSymbols.LogDifferentBehaviorEwi).apply (CompoundCache.m257204 ?? (CompoundCache.m257204 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((KRuntime.parser.sexpressions.Sexp)CompoundCache.z1257203, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((KRuntime.parser.sexpressions.Sexp)CompoundCache.z1257203, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable (RuleSymbols.GeneralEventCorrection).apply (env.lookupVariable (RuleSymbols.SpreadEventButtonClickedParamCorrection).crossCons (env.lookupVariable (RuleSymbols.SubDecl).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same two-element binding as MakePairFrame, used by closureid 1.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindPairFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventParamName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point for closureid 1 once the pair frame has been adjoined; it only forwards.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable EvaluateCompoundRule (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			return EvaluateCompoundRuleBody (env, globals);
		}
		
		/// <summary>
		/// Three-item version of SolveRule. A segment of exactly three VbArg items binds F1 to F3
		/// together with Col, Row, ButtonDown and their types, and Segment then receives
		/// definitions of Col, Row and ButtonDown. On a mismatch an empty frame is adjoined and
		/// Segment is called with no arguments.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable EvaluateCompoundRuleBody (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable (RuleSymbols.Args).getHead();
			KRuntime.evaluator.streams.Flowable observable;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((observable = SolveSegmentAtom (exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead());
				KRuntime.evaluator.streams.Flowable segment = env.lookupVariable (RuleSymbols.Segment);
				// Unlike the block rule, the column is read directly from the event parameter
				// identifier, without the block member: Def(Col, IntegerP(), Plus(Dot(Id(param),
				// Id(column key)), constant)). The next line does the same for Row.
				KRuntime.evaluator.streams.Flowable col = MakeDefinition (env, env.lookupVariable (RuleSymbols.Col), MakeIntegerType (env, globals), MakeSum (env, MakeMember (env, MakeParamId (env, globals), ColumnKey (), globals), (KRuntime.parser.sexpressions.Sexp)CompoundCache.z1256921, globals), globals);
				KRuntime.evaluator.streams.Flowable row = MakeDefinition (env, env.lookupVariable (RuleSymbols.Row), MakeIntegerType (env, globals), MakeSum (env, MakeMember (env, MakeParamId (env, globals), RowKey (), globals), (KRuntime.parser.sexpressions.Sexp)CompoundCache.z1256921, globals), globals);
				// ButtonDown is defined directly as the shared constant, with no sum.
				KRuntime.evaluator.streams.Flowable buttonDown = MakeDefinition (env, env.lookupVariable (RuleSymbols.ButtonDown), MakeIntegerType (env, globals), (KRuntime.parser.sexpressions.Sexp)CompoundCache.z1256921, globals);
				// Segment receives its arguments in the order Col, Row, ButtonDown.
				return segment.apply (col.crossCons (row.crossCons (buttonDown.crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			} else {
				observable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead());
				return env.lookupVariable (RuleSymbols.Segment).apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		
		/// <summary>
		/// Any value that is not a SegmentAtom fails; a segment's list goes to SolveSegmentTail.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveSegmentAtom (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return SolveSegmentTail (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first item with SolveArgExpression, then label 3 continues with the rest. An
		/// empty segment fails.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveSegmentTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveArgExpression (exp.car, cframe, env, globals).flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second item with SolveArgWfe, then label 2 requires exactly one more item.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveArgList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveArgWfe (exp.car, cframe, env, globals).flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 2, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one item must remain, so the segment must hold exactly three items; with two the
		/// remainder is nil, and with four the cdr is not nil.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveArgListHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveArgHead (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the third and last item of the three-item segment.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveArgHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbArg)) != null) {
				return BindTripleFrameThree (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the third item's parts to F3, ButtonDownType and ButtonDown, on top of the six
		/// earlier bindings.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindTripleFrameThree (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F3, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ButtonDownType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ButtonDown, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second item of the three-item segment.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveArgWfe (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbArg)) != null) {
				return BindTripleFrameFour (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the second item's parts to F2, RowType and Row.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindTripleFrameFour (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Row, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first item of the three-item segment.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveArgExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbArg)) != null) {
				return BindTripleFrameFive (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first item's parts to F1, ColType and Col; any other part count fails.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindTripleFrameFive (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 3) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ColType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Col, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Counterpart of SolveTopLevel for closureid 0. The matching is the same; only the
		/// resolution step reached afterwards differs.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveTopLevelDefinition (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return SolveDefinitionBody (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the VbSubDecl, then label 0 adds SubDecl bound to the unmodified expression held
		/// in the state array.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveDefinitionBody (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			KRuntime.evaluator.streams.Flowable observable = null;
			observable = SolveDefinitionHead (exp, cframe, env, globals);
			return observable.flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Target of label 0. It binds SubDecl to the whole declaration for
		/// ResolveDefinitionSolutions.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable AddDefinitionResult (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDecl, exp));
			return cframe;
		}
		
		/// <summary>
		/// The head must be VbSubDecl; the parts after the head go to BindSevenFrameTwo.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable SolveDefinitionHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols.VbSubDecl)) != null) {
				return BindSevenFrameTwo (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the same seven slots in the same order as BindSevenFrame; any other part count
		/// fails.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable BindSevenFrameTwo (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length () == 7) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape as ResolveAllSolutions, but it logs with the cached pair around z1257173
		/// (stored in m257174) and passes SpreadEventComboCloseupParamCorrection to
		/// GeneralEventCorrection.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ResolveDefinitionSolutions (KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals)
		{
			env.lookupVariable (RuleSymbols.LogDifferentBehaviorEwi).apply (CompoundCache.m257174 ?? (CompoundCache.m257174 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((KRuntime.parser.sexpressions.Sexp)CompoundCache.z1257173, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((KRuntime.parser.sexpressions.Sexp)CompoundCache.z1257173, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable (RuleSymbols.GeneralEventCorrection).apply (env.lookupVariable (RuleSymbols.SpreadEventComboCloseupParamCorrection).crossCons (env.lookupVariable (RuleSymbols.SubDecl).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Dispatches callbacks from the GenericInternalFunction objects created in this class. The
		/// label picks the next step, state holds what was captured when the callback was made, and
		/// arg is the frame produced by the previous step. Labels 8 to 6 and 3 to 2 continue list
		/// walks, labels 4 and 0 add SubDecl, and labels 5 and 1 resolve. Any other label returns
		/// null.
		/// </summary>
		public override KRuntime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			KRuntime.evaluator.streams.Flowable retexp = null;
			switch (label) {
			case 8:
				retexp = SolveClauseList ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7:
				retexp = SolveClauseListRest ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6:
				retexp = SolveSingleClause ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 5:
				// Labels 5 and 1 carry only {globals}, so the environment used is this closure's
				// own env extended with arg's frame. It is stored in the static
				// InternalFunction.addjoinresult before use, and the next label 5 or 1 call
				// replaces it.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retexp = ResolveAllSolutions (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 4:
				retexp = AddResultBinding ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 3:
				retexp = SolveArgList ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 2:
				retexp = SolveArgListHead ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				retexp = ResolveDefinitionSolutions (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 0:
				retexp = AddDefinitionResult ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			return retexp;
		}
		
		/// <summary>
		/// Selects the behaviour of apply: 3 is the four-item block rule, 1 the three-item column
		/// and row rule, and 2 and 0 the declaration rules.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class; globals is not stored.
		/// </summary>
		public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher for this closureid against args and, on success, returns that rule's
		/// result. On a failed match it returns an empty stream when exp is CallXOperator, returns
		/// exp itself when exp is a SymbolAtom, and otherwise throws OutOfTheLanguageException. A
		/// closureid outside 0 to 3 leaves observable null, which is not theEmptyStream, so apply
		/// returns null.
		/// </summary>
		public override KRuntime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, KRuntime.evaluator.Globals globals)
		{
			KRuntime.evaluator.streams.Flowable returnObject = null;
			KRuntime.evaluator.streams.Flowable observable = null;
			switch (closureid) {
			case 3:
				observable = MakePairFrame (args, env, globals);
				if (observable != KRuntime.evaluator.streams.KStream.theEmptyStream) {
					returnObject = SolveRuleEntry (env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead()), globals);
				}
				break;
			case 2:
				observable = SolveTopLevel (args, env, globals);
				if (observable != KRuntime.evaluator.streams.KStream.theEmptyStream) {
					// With CallXOperator, every frame from the match is resolved through label 5.
					// Otherwise only the first frame is adjoined and resolved once.
					if (exp == RuleSymbols.CallXOperator) {
						returnObject = observable.flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 5, new object[] { globals }));
					} else {
						returnObject = ResolveAllSolutions (env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead()), globals);
					}
				}
				break;
			case 1:
				observable = BindPairFrame (args, env, globals);
				if (observable != KRuntime.evaluator.streams.KStream.theEmptyStream) {
					returnObject = EvaluateCompoundRule (env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead()), globals);
				}
				break;
			case 0:
				observable = SolveTopLevelDefinition (args, env, globals);
				if (observable != KRuntime.evaluator.streams.KStream.theEmptyStream) {
					if (exp == RuleSymbols.CallXOperator) {
						returnObject = observable.flatmap ((KRuntime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, new object[] { globals }));
					} else {
						returnObject = ResolveDefinitionSolutions (env.adjoin ((KRuntime.evaluator.environments.Frame)observable.getHead()), globals);
					}
				}
				break;
			}
			// Only a failed argument match reaches this branch. Cases 3 and 1 return Segment's
			// result even when their inner segment pattern fails.
			if (observable == KRuntime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == RuleSymbols.CallXOperator) {
					returnObject = KRuntime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						returnObject = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
					}
				}
			}
			return returnObject;
		}
		
		/// <summary>
		/// Creates a closure with the same closureid bound to the given environment; the null
		/// globals argument has no effect because the constructor does not use it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure2 (this.closureid, env, null);
		}
	}
}
