/*
 * Rewrites one input expression, taken from the Expression variable of the environment, by
 * matching it against three shapes and building a new expression from the bindings of the first
 * shape that matches. Each matcher checks a functor with WfeHelper.wfeFunctorCheckExpression and
 * then counts arguments. Matchers add bindings such as Range, Value, Params or Stat to a frame,
 * and they return either that frame or the KStream.theEmptyStream singleton to signal failure.
 * Argument lists are matched head first. flatmap then passes each frame from the head match,
 * together with the captured rest of the list, to a delayed GenericInternalFunction continuation.
 * Evaluate2 tries the Equals shape, then a bare Dot shape, then a CallRef clause list; it adjoins
 * the winning frame to the environment and applies the Assign, Dot, ArrowRes and Id values found
 * there, or returns Compound.nil if nothing matches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
	public partial class ExpressionClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {	
	
		/// <summary>
		/// The three shapes are tried in a fixed order and the method returns from the first that
		/// succeeds, so an expression is rewritten by at most one branch. Each success branch first
		/// replaces env with one extended by the matched frame, so the later lookups of Range and
		/// Value resolve to the matched sub-expressions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The input is the head of the Flowable bound to Expression, which is the same symbol
			// BindRuleFrame binds; a value that is not a Flowable makes this cast throw.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Expression)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// frame is passed by value, so the cframe reassignments inside the matchers leave this
			// local still referring to PairFrame.nil when the next matcher is called.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is detected by comparing the result with the theEmptyStream singleton by
			// reference. Example: for (EqualsRef (DotRef x (IdRef ValueName)) v),
			// MatchAssertionFirst binds Range to x, and the remaining (v) travels to the delayed
			// continuation.
			if (!((object)(result = MatchAssertion( expression, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The head of the result stream is taken as the frame, so when several frames are
				// produced only the first is used.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Builds Assign applied to two arguments: Dot of [ArrowRes of [Range], Id of the
				// one-element list (ValueName)], then ArrowRes of [Value]. For Range = x and Value
				// = v this gives Assign(Dot(ArrowRes(x), Id(ValueName)), ArrowRes(v)). Each
				// argument list is built with crossCons ending in Compound.nil, and each apply
				// passes null as its second argument. CompoundCache30 is created on first use and
				// reused afterwards. This branch needs both Range and Value bound after adjoin.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Assign)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Dot)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ArrowRes)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Range)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Id)).apply((OfficeSymbolTable.CompoundCache30 == null?OfficeSymbolTable.CompoundCache30=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ValueName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):OfficeSymbolTable.CompoundCache30), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ArrowRes)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Value)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			// Reached only when the Equals shape failed. It accepts a top-level (DotRef x (IdRef
			// ValueName)) with exactly these two arguments and binds Range to x.
			if (!((object)(result = MatchNegatedClause( expression, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Rebuilds only the inner Dot expression of the first branch, without Assign and
				// without Value: for Range = x the result is Dot(ArrowRes(x), Id(ValueName)),
				// using the same cached (ValueName) list.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Dot)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ArrowRes)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Range)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Id)).apply((OfficeSymbolTable.CompoundCache30 == null?OfficeSymbolTable.CompoundCache30=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ValueName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):OfficeSymbolTable.CompoundCache30), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			// Last attempt is an expression headed by CallRef whose arguments form a clause list;
			// the first element of that list must itself have the Dot pair shape that supplies
			// Range.
			if (!((object)(result = MatchFirstClause( expression, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// As in the first branch, only the first frame the clause-list stream yields is
				// adjoined.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Output has the same form as the second branch, so for a matched call only Range
				// is read from the matched frame.
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Dot)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.ArrowRes)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Range)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.Id)).apply((OfficeSymbolTable.CompoundCache30 == null?OfficeSymbolTable.CompoundCache30=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ValueName),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):OfficeSymbolTable.CompoundCache30), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else {
				// No shape matched, so Compound.nil is returned in place of a rewritten
				// expression.
				result = frame;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ;
			}
		}
		/// <summary>
		/// Matches an expression headed by the CallRef functor. A non-null result of the functor
		/// check is treated as a compound whose cdr is the argument list, and that list is matched
		/// as a clause list against the caller's frame. Any other expression returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						// r is cast to Compound, so a cdr that is some other non-null Sexp would
						// throw InvalidCastException here.
						return      MatchClauseList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a non-empty list whose first element has the Dot pair shape; an empty list fails
		/// with theEmptyStream. The head match runs immediately. flatmap then gives each frame it
		/// yields to a GenericInternalFunction built from this object, the fixed code 18, and the
		/// captured rest of the list, env and globals. Example: for ((DotRef a (IdRef ValueName))
		/// c2 c3), Range is bound to a and (c2 c3) is what the continuation receives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchPairClause(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 18, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks a list the same way as MatchClauseList, but each head must have the ParamListRef
		/// functor, checked by MatchSingleClause, and the continuation carries code 17. An empty
		/// list fails here as well, so zero remaining elements never match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchSingleClause(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 17, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Stat to the whole list as one segment by passing the same compound as both
		/// arguments; this path has no failure case of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return  BindSegmentFrame2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The SegmentAtom wraps exp with Compound.nil as its end, so it spans all of exp. The
		/// extended frame is returned directly as the match result, and assigning to cframe changes
		/// only the local parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Matches an element headed by ParamListRef and hands its whole argument list to
		/// MatchSingleClauseArgs; other shapes give theEmptyStream. No argument count is checked on
		/// this path, so (ParamListRef) with no arguments also succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.ParamListRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      MatchSingleClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the argument list as both the segment and its start, in the same way
		/// BindWholeSegment4 does for Stat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleClauseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return  BindSingleFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom spanning the whole argument list up to Compound.nil and
		/// returns the extended frame. Example: (ParamListRef p q) binds Params to the segment (p
		/// q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Dot pair shape used for the head of a clause list: a DotRef expression whose arguments
		/// are checked by MatchPairArgs. Anything else returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      MatchPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments. The first is bound to Range before the count is checked,
		/// but on failure the frame holding it is simply not returned. The second argument must
		/// pass MatchPairTail. Example: (a b) binds Range to a and matches b, while (a) and (a b c)
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Range, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True only when exactly one element remains: an empty rest or a rest longer than one
			// element fails.
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return       MatchPairTail(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument of the pair must be headed by IdRef; its arguments go to
		/// CheckPairEnd with the frame that already holds Range.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      CheckPairEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element list whose element is equalp to
		/// OfficeSymbolTable.ValueName, and then returns the frame unchanged. Example: (ValueName)
		/// passes, while (), (ValueName x) and (y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:((object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ValueName))))
			{
				return       cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Top-level Dot shape, which Evaluate2 tries second. Its chain of checks mirrors
		/// MatchPairClause and accepts the same (DotRef x (IdRef ValueName)) form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      MatchNegatedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-argument rule as MatchPairArgs: Range is bound to the first argument and the
		/// second goes to MatchNegatedTail; any other count returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Range, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return       MatchNegatedTail(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the IdRef functor on the second Dot argument and checks that functor's
		/// arguments with CheckNegatedEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      CheckNegatedEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as CheckPairEnd: the Id arguments must be exactly (ValueName) under equalp. On
		/// success it returns the frame whose Range binding the second branch of Evaluate2 reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:((object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ValueName))))
			{
				return       cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the EqualsRef functor and passes its arguments to MatchAssertionClauses; this is
		/// the first shape Evaluate2 tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.EqualsRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      MatchAssertionClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of the Equals expression must have the Dot pair shape, and an empty
		/// argument list fails. flatmap gives each frame from that match to the delayed
		/// continuation, which captures the remaining arguments, env and globals under code 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchAssertionFirst(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 16, new object[]{exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one element and binds Value to it, returning the extended frame; an
		/// empty list, or a list of two or more elements, returns theEmptyStream. Example: (v)
		/// binds Value to v, the symbol that the first branch of Evaluate2 looks up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Negated test: an empty list fails, and so does any list whose cdr is not
			// Compound.nil.
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return       cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dot shape for the first argument of an Equals expression; its arguments are checked by
		/// MatchAssertionArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.DotRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      MatchAssertionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Two-argument rule again: Range gets the first argument, and the second must satisfy
		/// MatchAssertionTail; one argument or three or more fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Range, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return       MatchAssertionTail(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// IdRef check on the second Dot argument; CheckAssertionEnd then tests that functor's own
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			{
				if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdRef))!=null)) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
					{
						return      CheckAssertionEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)r), cframe, env, globals);
					}
				}
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes only for exactly (ValueName) under equalp. The frame returned still holds the
		/// Range binding made by MatchAssertionArgs, which the first branch of Evaluate2 reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertionEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:((object)exp.cdr!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)OfficeSymbolTable.ValueName))))
			{
				return       cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts a fresh frame from PairFrame.nil because it takes no caller frame. It binds
		/// Expression to the single element of a one-element list, and empty or longer lists return
		/// theEmptyStream. Expression is the symbol whose head Evaluate2 takes as its input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||(!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return       cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Hands env and globals unchanged to Evaluate and returns its result; it calls Evaluate,
		/// not Evaluate2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return Evaluate(env, globals);
		}
		}
	}
