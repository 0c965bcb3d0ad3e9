/*
 * Matches s-expression shapes for FlowClosure and returns a stream of frames for each match. A
 * mismatch gives theEmptyStream, a pure check returns the incoming frame, and a capture returns
 * the frame with one binding added. Functor wrappers are tested with wfeFunctorCheckExpression
 * against SymbolCatalog markers, and argument lists are tested for being non-empty or having
 * exactly one element. String atoms are split into character lists and compared, entry by entry,
 * with fixed VisualBasicNameTable entries; the suffix left over, or a whole list, is bound as a
 * SegmentAtom. Sequence matchers match the head and pass each resulting frame through flatmap to a
 * GenericInternalFunction that captures a numeric selector, the rest of the list, env and globals.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	public partial class FlowClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			// An empty list yields theEmptyStream, so a match needs at least one element.
			// Otherwise the first element goes through MatchFunctorHead, and flatmap hands each
			// frame it yields to a GenericInternalFunction built from this closure, the selector
			// 19 and an array of the remaining cells, env and globals. If the head yields no
			// frames, the continuation never runs and the result is empty.
			return(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?((MatchFunctorHead((exp.car), cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] {(exp.cdr), env, globals}))):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element: Compound.nil fails, and so does any list
		/// whose cdr is not nil. For example, (x) passes while () and (x y) yield theEmptyStream.
		/// The lone element goes on to MatchWrappedElement with the frame untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):(MatchWrappedElement((exp.car), cframe, env, globals))));
		}
		
		/// <summary>
		/// The result of wfeFunctorCheckExpression with SymbolCatalog.IdMarker decides the match,
		/// and a null result gives theEmptyStream. A non-null result replaces exp and is cast to
		/// Compound, so that its cdr, the argument list, goes on to MatchSingleElementTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker))) != null))?(MatchSingleElementTail(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// Applies the same one-element rule as MatchSingleElement, and the sole argument must then
		/// pass MatchStringAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):(MatchStringAtom((exp.car), cframe, env, globals))));
		}
		
		/// <summary>
		/// Only a StringAtom continues; any other Sexp, compounds included, yields theEmptyStream.
		/// toCharList turns the string into a list of characters so that MatchLiteralPrefix can
		/// walk it cell by cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))?(MatchLiteralPrefix(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom).toCharList()), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// Requires the character list to begin with eight fixed VisualBasicNameTable entries in
		/// order, and binds whatever follows them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			// Each clause of the || chain first advances exp by one cell and then compares its car
			// with equalp. Because || short-circuits, a later advance happens only when every
			// earlier comparison succeeded, so reordering or splitting the clauses would change
			// which cell exp ends on. The fifth and sixth positions both compare against z1199991,
			// so that entry must appear twice in a row. Any list shorter than eight cells reaches
			// Compound.nil and fails. On success exp sits on the eighth cell, so exp.cdr is the
			// suffix: ten matching characters leave the last two, and exactly eight leave nil.
			return((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.z1199993)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.z1199957)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.m199956)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.m199992)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.z1199991)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.z1199991)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.m199974)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.m199990))))
				?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):(BindPrefixSegment((exp.cdr), (exp.cdr), cframe, env, globals)));
		}
		
		/// <summary>
		/// Extends the frame with a Binding of SymbolCatalog.IdName to a SegmentAtom built from the
		/// suffix and Compound.nil, and returns that extended frame as the match result. The
		/// assignment to cframe changes only the local parameter, so callers see the new frame
		/// solely through the return value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return((cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Applies the IdMarker functor check to the head passed in from MatchSequenceHead. On
		/// success the argument list, the cdr of the checked compound, must pass
		/// MatchTerminalLiteral; otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker))) != null))?(MatchTerminalLiteral(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// Succeeds only for a one-element list whose element is equalp to
		/// VisualBasicNameTable.m199952. Success adds no binding: the incoming frame itself, cast
		/// to Flowable, is the result, so the frame reaching the continuation in MatchSequenceHead
		/// is unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminalLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || !((exp.car).equalp(VisualBasicNameTable.m199952)))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe));
		}
		
		/// <summary>
		/// Checks against SymbolCatalog.FuncallMarker rather than IdMarker, then passes the
		/// argument list to MatchFunctorSequence. A null check result yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FuncallMarker))) != null))?(MatchFunctorSequence(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// An empty argument list fails. Otherwise MatchFunctorWrapped matches the first argument,
		/// and each resulting frame flows through flatmap into a GenericInternalFunction carrying
		/// selector 18, the remaining arguments, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):((MatchFunctorWrapped((exp.car), cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] {(exp.cdr), env, globals}))))));
		}
		
		/// <summary>
		/// Consumes no element itself: the whole list it receives, nil included, goes to
		/// BindAllSegment, so this step never yields theEmptyStream on its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(BindAllSegment(exp, exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Binds SymbolCatalog.Params, rather than IdName, to a SegmentAtom built from the list and
		/// Compound.nil, and returns the extended frame. For an empty list the segment is built
		/// from nil and nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return((cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Uses the DotMarker functor check; a match sends the checked compound's argument list to
		/// MatchWrappedSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker))) != null))?(MatchWrappedSequence(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// Works like MatchFunctorSequence, except that the head goes to MatchStringFunctor and the
		/// continuation carries selector 17. An empty list fails before any matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):((MatchStringFunctor((exp.car), cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {(exp.cdr), env, globals}))))));
		}
		
		/// <summary>
		/// Accepts exactly one element and feeds it to MatchWrappedSingleValue; nil or a longer
		/// list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):(MatchWrappedSingleValue((exp.car), cframe, env, globals))));
		}
		
		/// <summary>
		/// Applies the IdMarker functor check, then sends the argument list to MatchWrappedTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker))) != null))?(MatchWrappedTail(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// Requires a single argument and passes it to MatchWrappedStringAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):(MatchWrappedStringAtom((exp.car), cframe, env, globals))));
		}
		
		/// <summary>
		/// Only a StringAtom continues; toCharList converts it into the character list that
		/// MatchStringLiteralPrefix compares.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))?(MatchStringLiteralPrefix(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom).toCharList()), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// Uses the same stepwise technique as MatchLiteralPrefix with a four-entry prefix:
		/// z1199975, m199974, then z1199973 twice. Six characters that match the prefix leave a
		/// two-character suffix, exactly four leave nil, and three or fewer always fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringLiteralPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.z1199975)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.m199974)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.z1199973)))
				|| (((exp = exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.car).equalp(VisualBasicNameTable.z1199973))))
				?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):(BindStringSegment((exp.cdr), (exp.cdr), cframe, env, globals)));
		}
		
		/// <summary>
		/// Binds SymbolCatalog.IdName to a SegmentAtom of the suffix left after the four-entry
		/// prefix and returns the extended frame, the same binding shape that BindPrefixSegment
		/// produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return((cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IdName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Applies the IdMarker functor check; on success the argument list must pass
		/// MatchStringTerminal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker))) != null))?(MatchStringTerminal(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// A single element equalp to m199952 returns the unchanged frame. Anything else, including
		/// an empty or a longer list, yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || !((exp.car).equalp(VisualBasicNameTable.m199952)))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe));
		}
		
		/// <summary>
		/// Applies the FuncallMarker functor check, then sends the argument list to
		/// MatchFunctorTailSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FuncallMarker))) != null))?(MatchFunctorTailSequence(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// Requires a non-empty list. MatchTailFunctor matches the head, and each frame flows into
		/// the continuation built with selector 16, the remaining arguments, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):((MatchTailFunctor((exp.car), cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {(exp.cdr), env, globals}))))));
		}
		
		/// <summary>
		/// Takes the whole remaining list without any check and hands it to BindTailSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(BindTailSegment(exp, exp, cframe, env, globals));
		}
		
		/// <summary>
		/// Binds SymbolCatalog.Params to a SegmentAtom of the list and Compound.nil and returns the
		/// extended frame, the same binding shape as BindAllSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return((cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Applies the DotMarker functor check; the argument list continues in MatchTailSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarker))) != null))?(MatchTailSequence(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr), cframe, env, globals)):(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
		}
		
		/// <summary>
		/// An empty list fails. Otherwise the head goes to MatchAssertRule, and its frames flow
		/// through flatmap to the continuation with selector 15 and the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):((MatchAssertRule((exp.car), cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {(exp.cdr), env, globals}))))));
		}
		
		/// <summary>
		/// Accepts exactly one element and passes it to MatchHeadRule; nil or a longer list yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			return(((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))?(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):(MatchHeadRule((exp.car), cframe, env, globals))));
		}
	}
	
}
