/*
 * Rewrites a sub-declaration form by matching it against fixed shapes and building a new form from
 * the bindings the matchers produce. ApplyRewrite matches a SeqKey form whose last argument is a
 * VbSubDeclKey form, with X bound to the leading arguments. ExpandTopLevel matches a six-argument
 * VbSubDeclKey form and rebuilds it with an added attribute list and a generated prefix to its
 * body. Each matcher takes an expression and a frame and returns either KStream.theEmptyStream for
 * no match or a frame, extended through addBinding. Segment searches bind one SegmentAtom to X and
 * then move its end with setEnd as the search advances. RunMatcher sets event-related variables
 * and then hands off to ApplyRewrite.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for an attribute-list pattern. A non-null result from wfeFunctorCheckExpression is
		/// treated as a compound headed by AttributeListKey, and its argument list (cdr) is
		/// matched. Any other expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  MigrationSymbols.AttributeListKey)) != null ) {
				return MatchSegments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A non-null X value in cframe means an earlier pattern already fixed the segment, so the
		/// arguments must repeat it exactly. Otherwise a new segment is searched for, starting at
		/// the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( cframe.getValue(MigrationSymbols.X) != null ) {
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else {
				return MatchSegmentRest(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Searches for a prefix segment of exp to bind to X. It starts with the empty segment
		/// (start and end both at iseg) and widens it by one element per iteration. The tail after
		/// the segment must satisfy MatchEndOfInput, which accepts only nil. For (a b c) the tails
		/// (a b c), (b c) and (c) are rejected; at nil, X covers a, b and c and the extended frame
		/// is returned. An empty list binds X to the empty segment at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Kept so that the continuation below captures the frame from before X was bound, not
			// the extended one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg , exp);
			 // The segment atom is bound once here, and the setEnd calls in the loop change this
			 // same SegmentAtom object instead of adding new bindings.
			 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment) );
			while( false == (exp == Compound.nil) ) {
				// Tries to finish the match with the current tail. The assignment keeps the result
				// for the interleave below.
				bool noMatch = (matches = MatchEndOfInput(exp, cframe, env, globals)) == KStream.theEmptyStream;
				if( false == noMatch ) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
					ClosureEvaluator target = this;
					int callId = 62;
					// On a match, the results are interleaved with a promise that calls back into
					// this object with id 62. The promise carries the current tail, the segment
					// start, the pre-binding frame, env and globals.
					object [] capturedVariables = new object[]{exp, iseg, originalFrame, env, globals};
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, callId, capturedVariables));
				}
				exp = exp.cdr;
				// Moves the segment end to the new tail, so the segment now ends one element
				// further along.
				segment.setEnd(exp);
			}
			// Reached with exp at nil, where the segment spans the whole argument list.
			return MatchEndOfInput(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks exp against the segment already bound to X. Each element from the segment's start
		/// up to its end must be equalp to the next element of exp, and exp must then be used up.
		/// With X bound to (a b), input (a b) returns the frame. Input (a c) fails at the second
		/// element, (a) fails when exp runs out, and (a b c) fails in CompleteMatch because (c)
		/// remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Compound segmentEnd = null;
			Compound segmentItem = null;
			// Only the first value of the X binding is examined.
			Sexp boundValue = cframe.getBinding(MigrationSymbols.X).firstValue();
			if( boundValue is SegmentAtom) {
				SegmentAtom seg = (SegmentAtom)boundValue;
				segmentEnd = seg.getEnd();
				segmentItem = seg.getStart();
			}
			else {
				// Any other value bound to X raises an exception, so callers get an exception here
				// instead of an empty stream.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The walk stops on reaching the segment's end cell, so the end must be reachable from
			// the start by following cdr. An empty segment, where start equals end, skips the loop
			// and only requires exp to be nil.
			while( false == (segmentItem == segmentEnd) ) {
				if( false == (exp == Compound.nil)) {
					if( false == exp.car.equalp(segmentItem.car)) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				segmentItem = segmentItem.cdr;
				exp = exp.cdr;
			}
			return CompleteMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when every input element has been used. The frame itself is returned as
		/// the result stream, which callers such as ExpandTopLevel read back with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp == Compound.nil )  {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same test as CompleteMatch: the tail after the segment must be empty. Nil gives the
		/// frame; any remaining element gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp == Compound.nil )  {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rewrites the value of Result when it is a six-argument VbSubDeclKey form; otherwise it
		/// returns Result's value unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTopLevel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the head of the Result stream is matched, starting from an empty frame.
			Sexp goal = env.lookupVariable(MigrationSymbols.Result).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = PairFrame.nil;
			// Each frame from the rule match is passed through internal function 61 with env and
			// globals. The rewrite runs only if that leaves at least one result, and only the
			// first one is used.
			if( false == ((matches = ( MatchRuleEntry(goal, emptyFrame, env, globals).flatmap(new GenericInternalFunction(this, 61,  new object[] {env, globals})) ) ) == KStream.theEmptyStream) ) {
				// The bindings of the first frame (Mods, Type, Name, Args, Implements,
				// ResultantBody) become visible to the lookups below through the adjoined
				// environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead() );
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable subDeclKey = env.lookupVariable(MigrationSymbols.VbSubDeclKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mods = env.lookupVariable(MigrationSymbols.Mods);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable type = env.lookupVariable(MigrationSymbols.Type);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable name = env.lookupVariable(MigrationSymbols.Name);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable args = env.lookupVariable(MigrationSymbols.Args);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributeList = env.lookupVariable(MigrationSymbols.AttributeListKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable attribute = env.lookupVariable(MigrationSymbols.AttributeKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(MigrationSymbols.IdKey);
				Compound staThreadName;
				// The one-element argument list holding StaThreadAttributeName is built on first
				// use. It is stored in the static CachedCompound1, so later calls reuse the same
				// Compound instance.
				if( VbUpgradeAtoms.CachedCompound1 != null ) {
					staThreadName = VbUpgradeAtoms.CachedCompound1;
				}
				else {
					staThreadName = new Compound((Sexp)VbUpgradeAtoms.StaThreadAttributeName, Compound.nil);
					VbUpgradeAtoms.CachedCompound1 = staThreadName;
				}
				// Applies the VbSubDeclKey value to seven arguments: mods, type, name and args,
				// then attributeList(attribute(id(StaThreadAttributeName))), then implements. The
				// last argument is SeqKey applied to the elements returned by GenerateClientCode
				// on the ActivexComponentsManager value, followed by the original body. Compared
				// with the six matched parts, an attribute list is inserted after args, and the
				// generated code is placed before the body.
				return subDeclKey.apply(mods.crossCons(type.crossCons(name.crossCons(args.crossCons(attributeList.apply(attribute.apply(id.apply(staThreadName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(MigrationSymbols.Implements).crossCons(env.lookupVariable(MigrationSymbols.SeqKey).apply(MUtils.the_sexecuting(MigrationSymbols.GenerateClientCode, env.lookupVariable(MigrationSymbols.ActivexComponentsManager)).apply((Compound)Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossAppend(env.lookupVariable(MigrationSymbols.ResultantBody).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
			}
			// No match: an empty frame is adjoined and the unchanged Result value is returned.
			env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)PairFrame.nil.getHead() );
			return env.lookupVariable(MigrationSymbols.Result);
		}

		/// <summary>
		/// Evaluates IsEqual on two values. The first is the project option under ProjectTypeKey,
		/// read through the project-option lookup variable for the current GetProject() result. The
		/// second is the ExeValue atom. Only the comparison's stream is returned, and no frame is
		/// built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCompoundPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(MigrationSymbols.GetProject).apply((Compound)Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.ProjectTypeKey).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.ExeValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Entry point for the rule pattern used by ExpandTopLevel; it delegates directly to
		/// MatchRuleForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchRuleForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only a form headed by VbSubDeclKey and matches its argument list; anything else
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  MigrationSymbols.VbSubDeclKey)) != null ) {
				return BindSixPatternParts(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds exactly six arguments by position. For (m t n a i b) it binds Mods=m, Type=t,
		/// Name=n, Args=a, Implements=i and ResultantBody=b. Any other count, such as five or
		/// seven, gives the empty stream with no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixPatternParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length() == 6) {
				 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Mods,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) );
				exp = exp.cdr;
				 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) );
				exp = exp.cdr;
				 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) );
				exp = exp.cdr;
				 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) );
				exp = exp.cdr;
				 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Implements,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) );
				exp = exp.cdr;
				 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ResultantBody,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car) );
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Prepares per-sub state and then rewrites the SubDeclaration value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The setVariable result is forced here instead of being returned, so the assignment
			// is evaluated before ApplyRewrite runs. The next two statements work the same way.
			env.setVariable(MigrationSymbols.IsCurrentSubAnEvent, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Globals.TRUE ).forceAllSolutions();
			env.setVariable(MigrationSymbols.CurrentSubEventName, ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbUpgradeAtoms.EmptyString ).forceAllSolutions();
			((env.lookupVariable(MigrationSymbols.GeneratingStatistics).getHead() == Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Globals.TRUE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateNegation(env, globals))) .forceAllSolutions();
			// By this point, if GeneratingStatistics holds anything other than FALSE,
			// EvaluateNegation has been evaluated and forced. When it is FALSE, only the constant
			// TRUE is forced.
			return ApplyRewrite(env, globals);
		}

		/// <summary>
		/// Matches SubDeclaration as a SeqKey form whose last argument is a VbSubDeclKey form. On a
		/// match it returns SeqKey applied to the leading arguments bound to X, followed by
		/// MigrateEvent applied to SubDecl. Otherwise it returns MigrateEvent applied to the whole
		/// SubDeclaration value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Sexp goal = env.lookupVariable(MigrationSymbols.SubDeclaration).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = PairFrame.nil;
			// Only the first matching frame is adjoined.
			if( false == ((matches = ( MatchRewriteForm(goal, emptyFrame, env, globals) ) ) == KStream.theEmptyStream) ) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead() );
				// For (SeqKey p q d) with d a VbSubDeclKey form, X covers p and q. The result is
				// SeqKey applied to p, q and MigrateEvent's result for SubDecl as bound in the
				// matched frame.
				return env.lookupVariable(MigrationSymbols.SeqKey).apply(env.lookupVariable(MigrationSymbols.X).crossAppend(env.lookupVariable(MigrationSymbols.MigrateEvent).apply(env.lookupVariable(MigrationSymbols.SubDecl).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
			}
			// No match: an empty frame is adjoined, so the lookup below reads SubDeclaration from
			// the outer environment.
			env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)PairFrame.nil.getHead() );
			return env.lookupVariable(MigrationSymbols.MigrateEvent).apply(env.lookupVariable(MigrationSymbols.SubDeclaration).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Accepts only a SeqKey-headed form and searches its argument list for a split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewriteForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  MigrationSymbols.SeqKey)) != null ) {
				return MatchRewriteArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the segment search with both the tail and the segment start at the first
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewriteArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return InterleaveRewriteSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same widening search as MatchSegmentRest, but the tail after X must be exactly one
		/// element that resolves as a VbSubDeclKey form. For (p q d), X grows from empty to (p) to
		/// (p q). The tails (p q d) and (q d) are too long, so (d) is the one tried. If d does not
		/// match, the search runs on to nil, where MatchSingleRewriteArg returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRewriteSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg , exp);
			 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment) );
			while( false == (exp == Compound.nil) ) {
				bool noMatch = (matches = MatchSingleRewriteArg(exp, cframe, env, globals)) == KStream.theEmptyStream;
				if( false == noMatch ) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
					ClosureEvaluator target = this;
					int callId = 59;
					object [] capturedVariables = new object[]{exp, iseg, originalFrame, env, globals};
					// Found matches are interleaved with a promise that calls back into this
					// object with id 59. The promise carries the current tail, the segment start,
					// the frame from before X was bound, env and globals.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, callId, capturedVariables));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSingleRewriteArg(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on a one-element tail. The condition is true when exp is non-nil and its
		/// cdr is nil, so an empty list and a list of two or more elements both yield the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRewriteArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( !((exp == Compound.nil)? (bool)true :  (bool)( false == (exp.cdr == Compound.nil)))) {
				return ResolveRewriteArg(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the single remaining element as a VbSubDeclKey form. It then maps each resulting
		/// frame through internal function 58, together with that element, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRewriteArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchRewriteTail(exp, cframe, env, globals);
			return matches.flatmap(new GenericInternalFunction(this, 58,  new object[] {exp, env, globals}));
		}

		/// <summary>
		/// Binds SubDecl to the whole of exp in the given frame and returns the extended frame as a
		/// one-frame match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRewriteValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SubDecl,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp) );
			return cframe;
		}

		/// <summary>
		/// Accepts only a VbSubDeclKey-headed form; its argument list is then bound as a whole.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewriteTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  MigrationSymbols.VbSubDeclKey)) != null ) {
				return MatchTailArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the argument list as both the tail and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Always succeeds: binds S to a segment running from exp to nil, which covers every
		/// argument, and returns the extended frame as the value of the assignment. For
		/// (VbSubDeclKey a b), S spans a and b. For a form with no arguments, S is the empty
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return  cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp , Compound.nil)) );
		}
	}
}
