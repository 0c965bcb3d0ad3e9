/*
 * Matches s-expression patterns against frames and rebuilds matched input as new expressions. Each
 * matcher returns the frame, possibly with new bindings, on success, or KStream.theEmptyStream on
 * failure, so callers test for failure by reference. KillRuleChoice and SpreadRuleChoice read the
 * input bound to KeywordSymbols.Expression, run a matcher, adjoin the first resulting frame to the
 * environment and build output by applying functions looked up in that environment. Branching
 * matches go to GenericPromise and GenericInternalFunction continuations, keyed by selector
 * numbers on this closure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures11
{
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

#region Ordered Choice Methods
		public Flowable MatchItemsArgument(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a one-element list whose element is equalp to ItemsName, for
			// example (items). Nil, longer lists and other heads fail.
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil) || !exp.car.equalp((Sexp) VisualBasicAliasTable.ItemsName)))
            {
				return cframe;
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchIdKeys(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when the functor is not IdType. Otherwise its
			// result is treated as a Compound whose cdr holds the arguments.
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) != null))
            {
				return this.MatchKeysArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchKeysArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape test as MatchItemsArgument, but the single element must be KeysName.
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil) || !exp.car.equalp((Sexp) VisualBasicAliasTable.KeysName)))
            {
				return cframe;
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindKeysExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Any list with exactly one element binds it to Expression in a fresh frame, whatever
			// its value. Nil and longer lists fail.
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
            {
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable KillRule(Environment env, Globals globals)
		{
			return this.KillRuleChoice(env, globals);
		}
		public Flowable KillRuleChoice(Environment env, Globals globals)
		{
			// Only the head of the Expression stream is matched; any further solutions bound there
			// are ignored.
			Sexp input = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable w;
			Frame cframe = PairFrame.nil;
			if ((!((object) (w = this.MatchKillPattern(input, cframe, env, globals)) == (object) KStream.theEmptyStream)))
            {
				// Only the first solution frame is used, even when the match stream holds several.
				env = env.adjoin((Frame) w.getHead());
				Flowable r = env.lookupVariable(KeywordSymbols.CallKeyword);
				Flowable F = env.lookupVariable(KeywordSymbols.IdKeyword);
				// The head compound is built on first use and cached in LBoundCompound, so later
				// calls reuse the same instance.
				Compound d = VisualBasicAliasTable.LBoundCompound ?? (VisualBasicAliasTable.LBoundCompound = new Compound((Sexp) VisualBasicAliasTable.VbKillFunctionName, Compound.nil));
				// Builds CallKeyword applied to the list (IdKeyword(d), ForceType(StringType(),
				// pathname)), where pathname is the value that BindPathname bound.
				return r.apply(F.apply(d, null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Pathname).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
 {
				// A failed match gives Compound.nil rather than the empty stream, so callers see
				// an empty result, not a match failure.
				return Compound.nil;
			}
		}
		public Flowable MatchKillPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame starter = cframe;
			Flowable x = null;
			// MatchParamList fails unless the input has the ParamListType functor with exactly one
			// argument.
			x = this.MatchParamList(exp, cframe, env, globals);
			// The starter frame and the original expression go into a promise with selector 5. Its
			// solutions are interleaved with the parameter-list solutions rather than appended
			// after them.
			return x.interleave(new GenericPromise(this, 5, new object[]{exp, starter, env, globals}));
		}
		public Flowable MatchCallAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchCall(exp, cframe, env, globals);
		}
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) != null))
            {
				return this.MatchCallArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least two elements are needed. The first is skipped, the second must match a call
			// parameter list, and the remaining tail goes to continuation selector 4 for each
			// resulting frame.
			if (((object) exp == (object) Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (((object) exp == (object) Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			Flowable x = this.MatchCallParamList(exp.car, cframe, env, globals);
			return x.flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
		}
		public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable w = null;
			Frame current = cframe;
			// Walks the list one element at a time. While each element's match is a singleton
			// stream, the loop advances current in place instead of recursing.
			while ((object) exp != (object) Compound.nil)
			{
				// An element that fails to match ends the walk. MatchSegmentEnd then fails,
				// because exp is still non-nil at this point.
				if (((object) (w = this.MatchAnyElement(exp.car, current, env, globals)) == (object) KStream.theEmptyStream))
				{
					return this.MatchSegmentEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (w.isSingletonStream())
				{
					current = (Frame) w.getHead();
				}
				else
				{
					// exp has already advanced past the matched element, so the continuation
					// resumes at the next one for every frame in w. iseg is passed on unchanged.
					return w.flatmap(new GenericInternalFunction(this, 3, new object[]{exp, iseg, env, globals}));
				}
			}
			// Reached only when every element matched, so exp is nil here. The frame passed in as
			// cframe is returned, not current.
			return this.MatchSegmentEnd(exp, cframe, env, globals);
		}
		public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts any element and returns the frame unchanged.
			return cframe;
		}
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp == (object) Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null))
            {
				return this.BindCallPathname(((Compound) exp).cdr, cframe, env, globals);
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindCallPathname(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like BindPathname: a one-element argument list binds Pathname to that element, for
			// example (p) binds Pathname to p.
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
            {
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Pathname, (Flowable) exp.car));
				return cframe;
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null))
            {
				return this.BindPathname(((Compound) exp).cdr, cframe, env, globals);
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPathname(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
            {
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Pathname, (Flowable) exp.car));
				return cframe;
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindKillExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Same shape rule as BindKeysExpression: exactly one element is bound to Expression in
			// a fresh frame.
			if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil)))
            {
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
 {
				return KStream.theEmptyStream;
			}
		}
		public Flowable SpreadRule(Environment env, Globals globals)
		{
			return this.SpreadRuleChoice(env, globals);
		}
		public Flowable SpreadRuleChoice(Environment env, Globals globals)
		{
			Sexp input = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable w;
			Frame cframe = PairFrame.nil;
			if ((!((object) (w = this.MatchSpread(input, cframe, env, globals)) == (object) KStream.theEmptyStream)))
            {
				env = env.adjoin((Frame) w.getHead());
				return this.BuildSpreadCall(env, globals);
			}
			else
 {
				// Both outcomes return Compound.nil, and MatchAnything never fails, so any input
				// that MatchSpread rejects yields Compound.nil.
				if ((!((object) (w = this.MatchAnything(input, PairFrame.nil, env, globals)) == (object) KStream.theEmptyStream)))
                {
					return Compound.nil;
				}
				else
 {
					return Compound.nil;
				}
			}
		}
		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable BuildSpreadCall(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.ResP1, this.ExpandTemplate(env, globals))).forceAllSolutions();
			// Inverts P2Query. If its head is FALSE, x is TRUE and the Join call is built. Any
			// other head makes x FALSE and falls through to Expand.
			Flowable x = (((object) env.lookupVariable(KeywordSymbols.P2Query).getHead() != (object) Globals.FALSE)?Globals.FALSE:Globals.TRUE);
			if (((object) x.getHead() != (object) Globals.FALSE))
            {
				Flowable f = env.lookupVariable(KeywordSymbols.CallKeyword);
				Flowable F = env.lookupVariable(KeywordSymbols.DotKeyword);
				Flowable b = env.lookupVariable(KeywordSymbols.DotKeyword);
				Flowable i = env.lookupVariable(KeywordSymbols.IdKeyword);
				// Each identifier compound is built once and cached in a VisualBasicAliasTable
				// field. The field names differ from the names they hold; for example,
				// ConcatCompound holds SystemNamespaceName.
				Compound a = VisualBasicAliasTable.ConcatCompound ?? (VisualBasicAliasTable.ConcatCompound = new Compound((Sexp) VisualBasicAliasTable.SystemNamespaceName, Compound.nil));
				Flowable y = i.apply(a, null, globals);
				Flowable p = env.lookupVariable(KeywordSymbols.IdKeyword);
				Compound T = VisualBasicAliasTable.StringCompound ?? (VisualBasicAliasTable.StringCompound = new Compound((Sexp) VisualBasicAliasTable.StringName, Compound.nil));
				// G is DotKeyword(IdKeyword(SystemNamespaceName), IdKeyword(StringName)), a
				// two-part qualified name.
				Flowable G = b.apply(y.crossCons(p.apply(T, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable Q = env.lookupVariable(KeywordSymbols.IdKeyword);
				Compound C = VisualBasicAliasTable.KillCompound ?? (VisualBasicAliasTable.KillCompound = new Compound((Sexp) VisualBasicAliasTable.JoinName, Compound.nil));
				// Produces CallKeyword(DotKeyword(G, IdKeyword(JoinName)), SpaceSeparator, ResP1).
				// The separator comes first and the expanded template second.
				return f.apply(F.apply(G.crossCons(Q.apply(C, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) VisualBasicAliasTable.SpaceSeparator).crossCons(env.lookupVariable(KeywordSymbols.ResP1).crossCons(Compound.nil))), null, globals);
			}
			else
 {
				return this.Expand(env, globals);
			}
		}

#endregion Ordered Choice Methods
	}
}
