/*
 * Implements one closure class for a small query language, in which the integer closureid picks
 * which form apply handles. For each known id, apply runs a Parse method that checks the argument
 * shape and binds the arguments into a fresh frame. If the parse succeeds, apply runs the matching
 * Expand method in the closure's environment extended with that frame. ExpandTripleForm and
 * ExpandSegmentForm create new QueryFormClosure instances over their own extended environment, so
 * ids 2 and 4–13 read bindings made by the form that created them. The call method resumes
 * deferred work: the lazy continuation of a segment search and the flatmap path of id 1.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
 {
	
	
	#region lambda38
	/// <summary>
	/// A serializable closure atom; getcopy rebuilds it with the same id over a different
	/// environment.
	/// </summary>
	[System.Serializable()]
	public class QueryFormClosure : ClosureAtom
	{
		/// <summary>
		/// Form 3 takes exactly three arguments and binds them, in order, to z154471, z154467 and
		/// z154477. Any other count returns the empty stream, which apply treats as a parse
		/// failure.
		/// </summary>
		public Flowable ParseTripleArgs(Compound exp, Environment env, Globals globals) 
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 3) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.z154471, (Flowable) exp.car));
			// Each cdr moves to the next argument; the length check guarantees three cars exist,
			// so no step reads past nil.
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.z154467, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.z154477, (Flowable) exp.car));
			return frame;
		}
		
		/// <summary>
		/// Builds the expansion of form 3: a header, five single-keyword clauses (ids 4–8), and one
		/// combined clause whose actions are ids 9–13. All of these go into one call of z154311.
		/// </summary>
		public Flowable ExpandTripleForm(Environment env, Globals globals) 
		{
			Flowable translateFn = env.lookupVariable(SymbolCatalog.z154311);
			// The header is z150441 applied to the value of m50574, the keyword z151017 and the
			// second triple argument (z154467).
			Flowable header = env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m50574).crossCons(((Sexp) Keywords.z151017).crossCons(env.lookupVariable(SymbolCatalog.z154467).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			Flowable clauseListFn = env.lookupVariable(SymbolCatalog.z149699);
			// Keyword-to-id pairs: m53682→4, m53688→5, z149941→6, z153829→7, z153765→8. The same
			// keywords drive ids 9–13 in that order.
			Flowable clause4 = BuildOperandClause((Sexp) Keywords.m53682, 4, env, globals);
			Flowable clause5 = BuildOperandClause((Sexp) Keywords.m53688, 5, env, globals);
			Flowable clause6 = BuildOperandClause((Sexp) Keywords.z149941, 6, env, globals);
			Flowable clause7 = BuildOperandClause((Sexp) Keywords.z153829, 7, env, globals);
			Flowable clause8 = BuildOperandClause((Sexp) Keywords.z153765, 8, env, globals);
			Flowable combinedSelectFn = env.lookupVariable(SymbolCatalog.m50148);
			Flowable combinedWrapFn = env.lookupVariable(SymbolCatalog.m54468);
			// The combined pattern names only three keywords (m53682, z149941, z153829), while the
			// action list below still holds all five ids 9–13.
			Flowable combinedPattern = env.lookupVariable(SymbolCatalog.z154469).apply(env.lookupVariable(SymbolCatalog.m54454).crossCons(env.lookupVariable(SymbolCatalog.z154467).crossCons(((Sexp) Keywords.m53682).crossCons(((Sexp) Keywords.z149941).crossCons(((Sexp) Keywords.z153829).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			Flowable actionListFn = env.lookupVariable(SymbolCatalog.z149699);
			Flowable action9 = BuildOperandAction(9, env, globals);
			Flowable action10 = BuildOperandAction(10, env, globals);
			Flowable action11 = BuildOperandAction(11, env, globals);
			Flowable action12 = BuildOperandAction(12, env, globals);
			Flowable action13 = BuildOperandAction(13, env, globals);
			// z149699 gathers the five actions into one list, kept in id order 9 to 13.
			Flowable actions = actionListFn.apply(action9.crossCons(action10.crossCons(action11.crossCons(action12.crossCons(action13.crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			Flowable combinedClause = combinedSelectFn.apply(((Sexp) Keywords.z154313).crossCons(combinedWrapFn.apply(combinedPattern.crossCons(actions.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			// The combined clause comes last, after the five per-keyword clauses.
			Flowable clauses = clauseListFn.apply(clause4.crossCons(clause5.crossCons(clause6.crossCons(clause7.crossCons(clause8.crossCons(combinedClause.crossCons((Flowable) Compound.nil)))))), (Flowable) null, globals);
			// The final arguments to z154311 are m54312, m54302, the header, the clause list and
			// m54390, in that order.
			return translateFn.apply(((Sexp) Keywords.m54312).crossCons(((Sexp) Keywords.m54302).crossCons(header.crossCons(clauses.crossCons(((Sexp) Keywords.m54390).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// One clause is selectFn(keyword, wrapFn(pattern, action)). The pattern is built by
		/// z154469 from m54454, the second triple argument and the keyword.
		/// </summary>
		private Flowable BuildOperandClause(Sexp keyword, int closureId, Environment env, Globals globals) 
		{
			Flowable selectFn = env.lookupVariable(SymbolCatalog.m50148);
			Flowable wrapFn = env.lookupVariable(SymbolCatalog.m54468);
			Flowable pattern = env.lookupVariable(SymbolCatalog.z154469).apply(env.lookupVariable(SymbolCatalog.m54454).crossCons(env.lookupVariable(SymbolCatalog.z154467).crossCons(keyword.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			Flowable action = BuildOperandAction(closureId, env, globals);
			return selectFn.apply(keyword.crossCons(wrapFn.apply(pattern.crossCons(action.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		private Flowable BuildOperandAction(int closureId, Environment env, Globals globals) 
		{
			// The new closure captures env, which already holds the triple bindings, so its later
			// ExpandKeywordOperand can look up z154471 and z154467. z149681 is applied to that
			// closure and the third triple argument.
			return env.lookupVariable(SymbolCatalog.z149681).apply(new QueryFormClosure(closureId, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z154477).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument, which is bound to m49676. For example, (x) binds
		/// x, while () and (x y) both return the empty stream.
		/// </summary>
		private Flowable BindSingleOperand(Compound exp) 
		{
			Frame frame = PairFrame.nil;
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
			return frame;
		}
		
		/// <summary>
		/// Produces emitFn(head, body). The head combines a z153927 test of the first triple
		/// argument against the keyword with a quoted constant. The body quotes a pair of
		/// accessFn(operand, m54474) and the keyword.
		/// </summary>
		private Flowable ExpandKeywordOperand(Sexp keyword, Environment env, Globals globals) 
		{
			Flowable emitFn = env.lookupVariable(SymbolCatalog.z152261);
			Flowable combineFn = env.lookupVariable(SymbolCatalog.z149927);
			Flowable condition = env.lookupVariable(SymbolCatalog.z153927).apply(env.lookupVariable(SymbolCatalog.z154471).crossCons(keyword.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			Flowable quoteFn = env.lookupVariable(SymbolCatalog.m49916);
			// The quoted constant is built once on first use and cached in the static field
			// Keywords.z152263; every later call reuses that same Compound.
			Compound quoted = Keywords.z152263;
			if (quoted == null) {
				quoted = new Compound((Sexp) Keywords.m52262, (Compound) Compound.nil);
				Keywords.z152263 = quoted;
			}
			Flowable head = combineFn.apply(condition.crossCons(quoteFn.apply(quoted, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			Flowable bodyQuoteFn = env.lookupVariable(SymbolCatalog.m49916);
			Flowable pairFn = env.lookupVariable(SymbolCatalog.z150441);
			Flowable accessFn = env.lookupVariable(SymbolCatalog.m54472);
			// The operand is z154473 applied to the second triple argument and the single argument
			// bound by BindSingleOperand.
			Flowable operand = env.lookupVariable(SymbolCatalog.z154473).apply(env.lookupVariable(SymbolCatalog.z154467).crossCons(env.lookupVariable(SymbolCatalog.m49676).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			Flowable access = accessFn.apply(operand.crossCons(((Sexp) Keywords.m54474).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			Flowable pair = pairFn.apply(access.crossCons(keyword.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			Flowable body = bodyQuoteFn.apply(pair.crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			return emitFn.apply(head.crossCons(body.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Ids 4–13 all parse with BindSingleOperand. Ids n and n+5 expand with the same keyword (4
		/// and 9 with m53682, up to 8 and 13 with z153765); they differ only in where
		/// ExpandTripleForm places them.
		/// </summary>
		public Flowable ParseOperandForm13(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm13(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.z153765, env, globals);
		}
		
		public Flowable ParseOperandForm12(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm12(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.z153829, env, globals);
		}
		
		public Flowable ParseOperandForm11(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm11(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.z149941, env, globals);
		}
		
		public Flowable ParseOperandForm10(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm10(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.m53688, env, globals);
		}
		
		public Flowable ParseOperandForm9(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm9(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.m53682, env, globals);
		}
		
		public Flowable ParseOperandForm8(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm8(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.z153765, env, globals);
		}
		
		public Flowable ParseOperandForm7(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm7(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.z153829, env, globals);
		}
		
		public Flowable ParseOperandForm6(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm6(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.z149941, env, globals);
		}
		
		public Flowable ParseOperandForm5(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm5(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.m53688, env, globals);
		}
		
		public Flowable ParseOperandForm4(Compound exp, Environment env, Globals globals) 
		{
			return BindSingleOperand(exp);
		}
		
		public Flowable ExpandOperandForm4(Environment env, Globals globals) 
		{
			return ExpandKeywordOperand((Sexp) Keywords.m53682, env, globals);
		}
		
		/// <summary>
		/// Needs at least one argument. For (k a b), z154433 is bound to k and the rest (a b) goes
		/// to BindSegmentRest. For (k), the rest is nil, so z154459 becomes an empty segment.
		/// </summary>
		public Flowable ParseSegmentHead(Compound exp, Environment env, Globals globals) 
		{
			Frame frame = PairFrame.nil;
			if (object.ReferenceEquals(exp, Compound.nil)) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.z154433, (Flowable) exp.car));
			exp = exp.cdr;
			return BindSegmentRest(exp, exp, frame, env, globals);
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			// The segment runs from exp to the end of the list, so z154459 holds every argument
			// after the head.
			return cframe.addBinding(new Binding(SymbolCatalog.z154459, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Applies z149705 to a new id-2 closure and the segment in z154459. That closure is built
		/// over env, which holds z154433, so each ExpandAssertForm it runs pairs that same head
		/// with its own argument.
		/// </summary>
		public Flowable ExpandSegmentForm(Environment env, Globals globals) 
		{
			return env.lookupVariable(SymbolCatalog.z149705).apply(new QueryFormClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z154459).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Form 2 accepts exactly one argument, bound to m53604; zero or several arguments fail.
		/// </summary>
		public Flowable ParseAssertArgs(Compound exp, Environment env, Globals globals) 
		{
			Frame frame = PairFrame.nil;
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.m53604, (Flowable) exp.car));
			return frame;
		}
		
		/// <summary>
		/// Appends one entry, z150441 of the head z154433 and the argument m53604, to the list held
		/// in m54434. It uses setVariable, so an existing binding is updated rather than a new one
		/// created.
		/// </summary>
		public Flowable ExpandAssertForm(Environment env, Globals globals) 
		{
			Flowable appendFn = env.lookupVariable(SymbolCatalog.z149699);
			Flowable current = env.lookupVariable(SymbolCatalog.m54434);
			Flowable entry = env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z154433).crossCons(env.lookupVariable(SymbolCatalog.m53604).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			// crossAppend of the current list with a one-element list puts the new entry last;
			// appendFn builds the stored result.
			return env.setVariable(SymbolCatalog.m54434, appendFn.apply(current.crossAppend(entry.crossCons((Flowable) Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Form 0 takes exactly two arguments, bound to z154433 and m53604; other counts return the
		/// empty stream.
		/// </summary>
		public Flowable ParseDefineArgs(Compound exp, Environment env, Globals globals) 
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2) {
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolCatalog.z154433, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.m53604, (Flowable) exp.car));
			return frame;
		}
		
		public Flowable ExpandDefineForm(Environment env, Globals globals) 
		{
			// The order matters: m52276 must be defined before EvaluateQueryResults reads it.
			Flowable definition = env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z154433).crossCons(env.lookupVariable(SymbolCatalog.m53604).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			((Sexp) env.defineVariable(SymbolCatalog.m52276, definition)).forceAllSolutions();
			// m54434 is replaced by the list returned from EvaluateQueryResults, which drops an
			// entry equal to the new definition if one is present.
			return env.setVariable(SymbolCatalog.m54434, EvaluateQueryResults(env, globals));
		}
		
		/// <summary>
		/// Builds a query with m50148 from the new definition (m52276) and the current list
		/// (m54434), then searches the list for an element equalp to the definition. For the list
		/// (e1 d e2), where d equals the definition, the prefix is (e1) and the tail is (e2), so
		/// the result is built from (e1 e2). If there is no match, the list is returned as it was.
		/// </summary>
		public Flowable EvaluateQueryResults(Environment env, Globals globals) 
		{
			Sexp query = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.m54434).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead();
			Flowable match = MatchQueryPattern(query, PairFrame.nil, env, globals);
			if (!object.ReferenceEquals(match, KStream.theEmptyStream)) {
				env = env.adjoin((Frame) match.getHead());
				// Only the first frame of the match stream is used, so only the earliest equal
				// element is removed; the lazy continuation for later matches is never forced.
				return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m49754).crossAppend(env.lookupVariable(SymbolCatalog.z149775).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			Flowable noMatch = PairFrame.nil;
			env = env.adjoin((Frame) noMatch.getHead());
			// On no match, the current value of m54434 is returned unchanged.
			return env.lookupVariable(SymbolCatalog.m54434);
		}
		
		public Flowable MatchQueryPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// Returns null unless exp is a compound headed by m50148; that case maps to the empty
			// stream.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.m50148);
			if (exp == null) {
				return KStream.theEmptyStream;
			}
			return MatchPatternArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs exactly two pattern arguments. The first is bound to z151785 as the value to
		/// search for, and the second must be a single trailing element.
		/// </summary>
		public Flowable MatchPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (object.ReferenceEquals(exp, Compound.nil)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z151785, (Flowable) exp.car));
			exp = exp.cdr;
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil)) {
				return KStream.theEmptyStream;
			}
			return MatchSegmentPattern(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// The searched list must arrive as a SegmentAtom; any other value fails the match.
			if (!(exp is SegmentAtom)) {
				return KStream.theEmptyStream;
			}
			return MatchSegmentItems(exp.segmentValue(), cframe, env, globals);
		}
		
		public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans from exp for the first element equalp to z151785, with m49754 bound to the prefix
		/// before it. For the list (a b c) and key b: at a there is no match, so exp moves to (b c)
		/// and the prefix end moves to give (a). At b the match binds the tail (c).
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49754, (Flowable) segment));
			while (!object.ReferenceEquals(exp, Compound.nil)) {
				Flowable match = MatchSingleItem(exp, cframe, env, globals);
				if (!object.ReferenceEquals(match, KStream.theEmptyStream)) {
					// Returns the first match interleaved with a promise (label 0). When forced,
					// the promise resumes the scan after this element from startFrame, yielding
					// any further matches lazily.
					return match.interleave((Forzable) new GenericPromise(this, 0, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				// setEnd changes the SegmentAtom already bound in cframe, so the prefix seen by a
				// later match grows as the scan advances.
				segment.setEnd(exp);
			}
			// exp is nil here, so this call always returns the empty stream.
			return MatchSingleItem(exp, cframe, env, globals);
		}
		
		public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Fails on an empty list or when the current element is not equalp to the value bound
			// to z151785.
			if (object.ReferenceEquals(exp, Compound.nil) || !cframe.getBinding(SymbolCatalog.z151785).firstValue().equalp(exp.car)) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			// z149775 holds everything after the matched element, up to the end of the list.
			return cframe.addBinding(new Binding(SymbolCatalog.z149775, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Continuations run by the runtime. Label 1 finishes the EndMarker path of id 1 for one
		/// frame. Label 0 continues MatchSegmentLoop from the element after the saved position,
		/// using the state array in the order it was packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			Flowable codomainValue = null;
			switch (label) {
				case 1: 
					// The adjoined environment is stored in the static field
					// InternalFunction.addjoinresult before it is used.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					codomainValue = ExpandSegmentForm(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0: 
					codomainValue = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
			}
			return codomainValue;
		}
		
		/// <summary>
		/// Selects the form: 0 define, 1 segment head, 2 assert, 3 triple, 4–13 keyword operands.
		/// </summary>
		public int closureid;
		
		/// <summary>
		/// Only the id and env are kept; the globals argument is not stored.
		/// </summary>
		public QueryFormClosure(int cid, Environment env, Globals globals) : base(env) 
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Parses args for the form chosen by closureid and, on success, expands it in this.env
		/// extended with the parsed frame. An id outside 0–13 leaves both values null, so null is
		/// returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable rexp = null;
			Flowable relation = null;
			switch (this.closureid) {
				case 13: 
					relation = ParseOperandForm13(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm13(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 12: 
					relation = ParseOperandForm12(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm12(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 11: 
					relation = ParseOperandForm11(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm11(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 10: 
					relation = ParseOperandForm10(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm10(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 9: 
					relation = ParseOperandForm9(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm9(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 8: 
					relation = ParseOperandForm8(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm8(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 7: 
					relation = ParseOperandForm7(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm7(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 6: 
					relation = ParseOperandForm6(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm6(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 5: 
					relation = ParseOperandForm5(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm5(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 4: 
					relation = ParseOperandForm4(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandOperandForm4(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 2: 
					relation = ParseAssertArgs(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandAssertForm(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 3: 
					relation = ParseTripleArgs(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandTripleForm(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
				case 1: 
					relation = ParseSegmentHead(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						// When exp is EndMarker, expansion is deferred into a flatmap over the
						// parsed frames, which call handles under label 1.
						if (!object.ReferenceEquals(exp, SymbolCatalog.EndMarker)) {
							rexp = ExpandSegmentForm(this.env.adjoin((Frame) relation.getHead()), globals);
						}
						else
						{
							rexp = relation.flatmap(((InternalFunction) new GenericInternalFunction(this, 1, new object[]{globals})));
						}
					}
					break;
				case 0: 
					relation = ParseDefineArgs(args, this.env, globals);
					if (!object.ReferenceEquals(relation, KStream.theEmptyStream)) {
						rexp = ExpandDefineForm(this.env.adjoin((Frame) relation.getHead()), globals);
					}
					break;
			}
			// On a parse failure, an EndMarker yields the empty stream and a SymbolAtom is
			// returned as is; any other exp raises OutOfTheLanguageException.
			if (object.ReferenceEquals(relation, KStream.theEmptyStream)) {
				if (object.ReferenceEquals(exp, SymbolCatalog.EndMarker)) {
					rexp = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom) {
						rexp = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rexp;
		}
		
		public override ClosureAtom getcopy(Environment env) 
		{
			// The copy keeps the form id but binds to the given environment, so later lookups
			// resolve there.
			return new QueryFormClosure(this.closureid, env, null);
		}
		
	}

	#endregion
}
