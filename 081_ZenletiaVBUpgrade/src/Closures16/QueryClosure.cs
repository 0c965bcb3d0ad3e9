/*
 * Implements a closure with four clauses, chosen by closureid in apply, that turn matched argument
 * s-expressions into new forms built from operators looked up in the environment. Each clause
 * matches its call arguments into a fresh frame of bindings and adjoins that frame to the
 * closure's environment. It then matches nested parts of a bound value through chains of Match and
 * Bind methods, which pass the growing frame on through flatmap or interleave continuations that
 * call dispatches by label. Clauses 0 and 3 take a segment of VbArg triples (four and three) and
 * emit a segment of def forms. Clause 2 rebuilds one VbSubDecl with a new body and two new VbArg
 * entries, and clause 1 extracts the part of a string before its last marker character.
 * KStream.theEmptyStream signals a failed match throughout, and constant argument lists are built
 * once into CompoundCache fields that several clauses share.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures16 {
	/// <summary>
	/// Closure atom whose closureid decides which clause apply runs. Its own only field is
	/// closureid, and the environment it works in is the one handed to the base constructor, which
	/// getcopy replaces to relocate the closure.
	/// </summary>
	[System.Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Head match for clause 3. It requires exactly two call arguments and binds the first to
		/// EventParamName and the second to Args in a fresh frame. Any other count returns
		/// theEmptyStream, which apply treats as no match. On success the frame itself is returned
		/// as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// exp is advanced after each binding so that car is always the next argument; the
				// final advance leaves exp at nil.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 3. It runs after apply has adjoined the frame from BindPairFrame, so Args
		/// and EventParamName are visible through env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBindPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.EvaluateExpansion(env, globals);
		}
		/// <summary>
		/// Matches the Args value as a segment of exactly three VbArg forms. From their bound parts
		/// it builds a segment of three def forms for Col, Row and SelChange. If the inner match
		/// fails, it returns an empty Segment instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the first value of Args is matched, and it must be a SegmentAtom for the match
			// below to succeed.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(RuleSymbols.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			// cframe starts as the empty PairFrame.nil, so every binding the inner match yields
			// comes from the segment elements alone.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchSegment chains three element matchers. Success needs exactly three elements,
			// each a VbArg form with three arguments. A segment of two or four elements fails.
			if ((frames = this.MatchSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the first frame of the match result is adjoined, even if the stream could
				// yield more.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
				// Segment, Def and the other operators are looked up in env, so the forms built
				// depend on what the environment binds to those symbols.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(RuleSymbols.Segment);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable def = env.lookupVariable(RuleSymbols.Def);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable col = env.lookupVariable(RuleSymbols.Col);
				// IntegerP is applied with no arguments, and its result fills the type slot of the
				// column def.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable integerValue = env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable plus = env.lookupVariable(RuleSymbols.Plus);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKey = env.lookupVariable(RuleSymbols.DotKey);
				// paramId is IdKey applied to the value bound to EventParamName by BindPairFrame.
				// It is the base from which the column path is built.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramId = env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKey = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
				// The one-element argument list for IdKey is built on first use and kept in
				// CompoundCache.m256920. EvaluateInitRule reads and fills the same field, so both
				// clauses use one shared list.
				if ((idArgs = CompoundCache.m256920) == null) {
					CompoundCache.m256920 = idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1256919, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// Builds def(Col, integer, plus(dot(paramId, id(list)), z1256921)). crossCons
				// prepends a value to an argument list ending in Compound.nil, so each inner call
				// is evaluated before the call that receives it.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable colDefinition = def.apply(col.crossCons(integerValue.crossCons(plus.apply(dotKey.apply(paramId.crossCons(idKey.apply(idArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CompoundCache.z1256921.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// The row def repeats the column construction with Row in place of Col and the
				// z1256923 list in place of m256920. The added constant z1256921 is the same in
				// both.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowDef = env.lookupVariable(RuleSymbols.Def);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable row = env.lookupVariable(RuleSymbols.Row);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowIntegerValue = env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowPlus = env.lookupVariable(RuleSymbols.Plus);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowDotKey = env.lookupVariable(RuleSymbols.DotKey);
				// rowParamId repeats the IdKey call on EventParamName, so the row path has the
				// same base as the column path.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowParamId = env.lookupVariable(RuleSymbols.IdKey).apply(env.lookupVariable(RuleSymbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowIdKey = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rowIdArgs;
				// Second IdKey argument list, built lazily into CompoundCache.z1256923. The row
				// path of EvaluateInitRule reuses it.
				if ((rowIdArgs = CompoundCache.z1256923) == null) {
					CompoundCache.z1256923 = rowIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m256922, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// Returns a segment of three defs in this order: column, row, then SelChange typed
				// by a fresh IntegerP result with the constant m257168 as its value.
				return segment.apply(colDefinition.crossCons(rowDef.apply(row.crossCons(rowIntegerValue.crossCons(rowPlus.apply(rowDotKey.apply(rowParamId.crossCons(rowIdKey.apply(rowIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CompoundCache.z1256921.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.SelChange).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(CompoundCache.m257168.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else {
				// The inner match failed. A nil frame is adjoined and an empty Segment is
				// returned, so a call whose head arguments matched still yields a result, just one
				// with no defs.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
				return env.lookupVariable(RuleSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom and matches its element list. Any other value of Args fails
		/// with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return this.MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).segmentValue(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step one of three for clause 3. The first element goes through MatchBodyExpression, and
		/// each frame it produces continues with the remaining elements through label 8, which call
		/// routes to MatchSequence. An empty segment fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The state array holds the rest of the list, env and globals, in the order call
				// reads them back as state[0], state[1] and state[2]. The frame to continue from
				// arrives as call's arg.
				return this.MatchBodyExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step two. The second element goes through MatchWfeBody and continues through label 7 to
		/// MatchSingle with whatever remains. A nil list here means the segment had only one
		/// element, so the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchWfeBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step three. Exactly one element must remain, so a segment longer than three fails. That
		/// element goes to MatchFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return this.MatchFunctor(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp is not a VbArg form. Otherwise the cdr of
		/// the returned compound, the arguments after the functor, goes to BindHeadArgsFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
				return this.BindHeadArgsFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Adds F3, SelChangeType and SelChange to the frame built from the first two elements; any
		/// argument count other than three fails. The result of addBinding is reassigned each time,
		/// so the returned frame carries every earlier binding plus these three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SelChangeType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SelChange, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same VbArg check as MatchFunctor, used here for the second segment element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
				return this.BindNamedTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F2, RowType and Row from the second element. EvaluateExpansion later uses Row as
		/// the name of the row def.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Row, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// VbArg check for the first segment element. The frame passed in is the empty
		/// PairFrame.nil from EvaluateExpansion.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
				return this.BindSlotTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F1, ColType and Col from the first element. Col becomes the name of the column
		/// def.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ColType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Col, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Head match for clause 2. Exactly one call argument is required, and it is matched
		/// against a VbSubDecl form. Zero or several arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSingleMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return this.MatchAndContinue(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the seven VbSubDecl slots. For each resulting frame it then runs label 5,
		/// BindSegmentFrame, which adds SubDecl bound to the whole original expression; exp is
		/// saved in the state array so that form is still at hand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdata = null;
			cdata = this.MatchCompoundFunctor(exp, cframe, env, globals);
			return cdata.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds SubDecl to the whole matched expression. It cannot fail, so it only extends frames
		/// that MatchCompoundFunctor has already produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Checks for a VbSubDecl functor rather than VbArg, then hands the seven arguments after
		/// it to BindSevenSlots.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null) {
				return this.BindSevenSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds, in order, Modifiers, TypeKey, MethodName, Args, Imps, Body and HandlesName.
		/// DefineAndSolve later rebuilds a VbSubDecl from these seven names in the same order,
		/// changing only Body to NewBody. Any count other than seven fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 7) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 2, run on an env holding the VbSubDecl bindings. It first defines CompId
		/// as ResFromArrow of IdAmp of ComponentNameFromEventName applied to MethodName, and forces
		/// it. It then logs, defines NewBody, and returns the rebuilt declaration. The order
		/// matters: NewBody reads CompId, and the result reads NewBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.CompId, env.lookupVariable(RuleSymbols.ResFromArrow).apply(env.lookupVariable(RuleSymbols.IdAmp).apply(env.lookupVariable(RuleSymbols.ComponentNameFromEventName).apply(env.lookupVariable(RuleSymbols.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// LogDifferentBehaviorEwi is looked up and applied to a fixed two-element argument
			// list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logEwi = env.lookupVariable(RuleSymbols.LogDifferentBehaviorEwi);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ewiArgs;
			if ((ewiArgs = CompoundCache.z1257141) == null) {
				// The two-element list is assembled from the constants z1257139 and m257140 on
				// first use and kept in CompoundCache.z1257141.
				CompoundCache.z1257141 = ewiArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1257139, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m257140, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			}
			// The log call's result is forced and then discarded; only its evaluation matters
			// here.
			logEwi.apply(ewiArgs, null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.NewBody, env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.SpreadEventEditModeParamCorrection).apply(env.lookupVariable(RuleSymbols.CompId).crossCons(CompoundCache.m256878.crossCons(env.lookupVariable(RuleSymbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(env.lookupVariable(RuleSymbols.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Returns ChangeRubyEventParamsToWfcEvents applied to two arguments. The first is a
			// Segment of two new VbArg forms, each made of FALSE, a ConstructorKey call and a
			// constant. The second is the rebuilt VbSubDecl with NewBody in place of Body. NewBody
			// is Seq over SpreadEventEditModeParamCorrection(CompId, m256878, Args) followed by
			// the elements of Body. m256878 is also the constant in the second VbArg here.
			return env.lookupVariable(RuleSymbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(RuleSymbols.ConstructorKey).apply(env.lookupVariable(RuleSymbols.NewEventSenderArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CompoundCache.z1256885.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(RuleSymbols.ConstructorKey).apply(env.lookupVariable(RuleSymbols.NewEventArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CompoundCache.m256878.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.VbSubDecl).apply(env.lookupVariable(RuleSymbols.Modifiers).crossCons(env.lookupVariable(RuleSymbols.TypeKey).crossCons(env.lookupVariable(RuleSymbols.MethodName).crossCons(env.lookupVariable(RuleSymbols.Args).crossCons(env.lookupVariable(RuleSymbols.Imps).crossCons(env.lookupVariable(RuleSymbols.NewBody).crossCons(env.lookupVariable(RuleSymbols.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Head match for clause 1. Exactly one call argument is required, and it is bound to
		/// EventName; other counts fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CaptureSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 1, delegating straight to ExecuteCaptureBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCapture(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.ExecuteCaptureBody(env, globals);
		}
		/// <summary>
		/// Matches the EventName string as any prefix, then the marker constant m257114, then a
		/// tail with no marker, and binds the prefix to ComName. Writing M for the marker: a b M c
		/// gives ComName = a b. a M b M c gives a M b, because only the last marker is followed by
		/// a marker-free tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCaptureBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(RuleSymbols.EventName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A non-string EventName, or a string with no marker, fails here.
			if ((frames = this.MatchStringSource(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
				// The elements of the ComName segment are spliced into StringP's argument list by
				// crossAppend.
				return env.lookupVariable(RuleSymbols.StringP).apply(env.lookupVariable(RuleSymbols.ComName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else {
				// On failure the cached constant m257132 is returned rather than theEmptyStream,
				// so clause 1 yields a value whenever its single argument matched.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return CompoundCache.m257132;
			}
		}
		/// <summary>
		/// Only a StringAtom is matched. Its characters are turned into a list by toCharList and
		/// then scanned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
				return this.MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with the segment start and the current position both at the head of the
		/// list, so ComName begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchCharSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Grows ComName one element at a time from iseg and tries SkipMarker at each position. The
		/// first position that succeeds returns its frames interleaved with a promise (label 4)
		/// that resumes the scan one element further on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// startFrame keeps the frame as it was before ComName is added, so a resumed scan can
			// bind a fresh segment instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable skipped = null;
			// The SegmentAtom spans from iseg up to exp. exp starts equal to iseg, which gives an
			// empty segment.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding holds the segment object itself, so the setEnd calls below change what
			// ComName covers in the frame already built.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ComName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((skipped = this.SkipMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Interleave puts this success first and leaves later split points to the
					// promise. Only the last marker has a marker-free tail, so the resumed scan
					// finds no further match.
					return skipped.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new System.Object[]{exp, iseg, startFrame, env, globals}));
				}
				// Advancing exp and then moving the segment end keeps ComName equal to every
				// element before the position about to be tried.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// At the end of the list the position is nil and SkipMarker fails, so a string with no
			// marker yields theEmptyStream.
			return this.SkipMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current element equals the marker constant m257114. It then
		/// requires, through MatchCharLoop, that the rest after that element contains no marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(CompoundCache.m257114))) {
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchCharLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the remaining elements and fails at the first one equal to the marker; reaching
		/// nil returns the frame. With M as the marker, the tail c d returns the frame, while the
		/// tail b M c fails at M.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newCFrame = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// CheckMarkerPresent inverts CompareMarker, so a result that is not empty means
				// the element is not the marker.
				if ((newCFrame = this.CheckMarkerPresent(exp.car, currentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					// A single frame is carried on in the loop. A multi-frame result branches
					// through label 3, which calls MatchCharLoop again on the rest for each frame.
					if (newCFrame.isSingletonStream()) {
						currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) newCFrame.getHead();
					}
					else {
						return newCFrame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else {
					// exp is not nil here, so CompleteIfEmpty returns theEmptyStream and the match
					// fails.
					return this.CompleteIfEmpty(exp, cframe, env, globals);
				}
			}
			// CompleteIfEmpty receives the cframe passed in, not currentFrame. CheckMarkerPresent
			// returns its input frame unchanged, so in this loop both refer to the same frame.
			return this.CompleteIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// The negation of CompareMarker: it returns theEmptyStream for the marker and the
		/// unchanged frame for any other element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMarkerPresent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (this.CompareMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Succeeds with the frame only when the whole list has been consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Compares with equalp against the constant m257114, the same constant that SkipMarker
		/// tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(CompoundCache.m257114)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Head match for clause 0. Exactly three call arguments are required, bound in order to
		/// CompId, EventParamName and Args; other counts fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInitFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CompId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 0, delegating to EvaluateInitRule with the head frame already adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunInitRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.EvaluateInitRule(env, globals);
		}
		/// <summary>
		/// Works like EvaluateExpansion, but with four segment elements and with paths rooted at
		/// CompId instead of the event parameter. Success yields a segment of four defs for Col,
		/// Row, Mode and ChangeMade; failure yields an empty Segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInitRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(RuleSymbols.Args).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchSegmentSource needs exactly four VbArg elements with three arguments each.
			// Among other names it binds Col, Row, Mode and ChangeMade.
			if ((frames = this.MatchSegmentSource(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(RuleSymbols.Segment);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable def = env.lookupVariable(RuleSymbols.Def);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable col = env.lookupVariable(RuleSymbols.Col);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable integerValue = env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable plus = env.lookupVariable(RuleSymbols.Plus);
				// The four DotKey lookups are applied innermost first, in the order D, C, B, A,
				// and each adds one IdKey step to the path.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyA = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyB = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyC = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyD = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable compId = env.lookupVariable(RuleSymbols.CompId);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyFirst = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstIdArgs;
				if ((firstIdArgs = CompoundCache.z1257099) == null) {
					CompoundCache.z1257099 = firstIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m257098, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// firstPath is dot(CompId, id(z1257099 list)). Each following path wraps the
				// previous one, so thirdPath is three dot steps deep and the column path is four.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstPath = dotKeyD.apply(compId.crossCons(idKeyFirst.apply(firstIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeySecond = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondIdArgs;
				if ((secondIdArgs = CompoundCache.z1257101) == null) {
					CompoundCache.z1257101 = secondIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m257100, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondPath = dotKeyC.apply(firstPath.crossCons(idKeySecond.apply(secondIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyThird = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thirdIdArgs;
				// The third step reuses the m256920 list that EvaluateExpansion uses for its
				// column path.
				if ((thirdIdArgs = CompoundCache.m256920) == null) {
					CompoundCache.m256920 = thirdIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1256919, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdPath = dotKeyB.apply(secondPath.crossCons(idKeyThird.apply(thirdIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyFourth = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fourthIdArgs;
				if ((fourthIdArgs = CompoundCache.z1257103) == null) {
					CompoundCache.z1257103 = fourthIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m257102, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// Column def: Col, a fresh IntegerP result, and plus applied to the four-step path
				// and z1256921, the same constant that EvaluateExpansion adds.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable colDefinition = def.apply(col.crossCons(integerValue.crossCons(plus.apply(dotKeyA.apply(thirdPath.crossCons(idKeyFourth.apply(fourthIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CompoundCache.z1256921.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// The row path is rebuilt from scratch with the same first, second and fourth
				// lists. Only the third step differs: it uses z1256923, as the row path in
				// EvaluateExpansion does.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowDef = env.lookupVariable(RuleSymbols.Def);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable row = env.lookupVariable(RuleSymbols.Row);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowIntegerValue = env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowPlus = env.lookupVariable(RuleSymbols.Plus);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowDotKeyA = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowDotKeyB = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowDotKeyC = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowDotKeyD = env.lookupVariable(RuleSymbols.DotKey);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowCompId = env.lookupVariable(RuleSymbols.CompId);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowIdKeyFirst = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rowFirstIdArgs;
				if ((rowFirstIdArgs = CompoundCache.z1257099) == null) {
					CompoundCache.z1257099 = rowFirstIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m257098, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowFirstPath = rowDotKeyD.apply(rowCompId.crossCons(rowIdKeyFirst.apply(rowFirstIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowIdKeySecond = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rowSecondIdArgs;
				if ((rowSecondIdArgs = CompoundCache.z1257101) == null) {
					CompoundCache.z1257101 = rowSecondIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m257100, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowSecondPath = rowDotKeyC.apply(rowFirstPath.crossCons(rowIdKeySecond.apply(rowSecondIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowIdKeyThird = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rowThirdIdArgs;
				if ((rowThirdIdArgs = CompoundCache.z1256923) == null) {
					CompoundCache.z1256923 = rowThirdIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m256922, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowThirdPath = rowDotKeyB.apply(rowSecondPath.crossCons(rowIdKeyThird.apply(rowThirdIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rowIdKeyFourth = env.lookupVariable(RuleSymbols.IdKey);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rowFourthIdArgs;
				if ((rowFourthIdArgs = CompoundCache.z1257103) == null) {
					CompoundCache.z1257103 = rowFourthIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m257102, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// The returned segment holds four defs in order: column, row, Mode as an integer
				// with z1256921 as its value, and ChangeMade as a boolean with Globals.FALSE.
				return segment.apply(colDefinition.crossCons(rowDef.apply(row.crossCons(rowIntegerValue.crossCons(rowPlus.apply(rowDotKeyA.apply(rowThirdPath.crossCons(rowIdKeyFourth.apply(rowFourthIdArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(CompoundCache.z1256921.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.Mode).crossCons(env.lookupVariable(RuleSymbols.IntegerP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(CompoundCache.z1256921.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.Def).apply(env.lookupVariable(RuleSymbols.ChangeMade).crossCons(env.lookupVariable(RuleSymbols.BooleanP).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			else {
				// The inner match failed, so an empty Segment is returned, as in
				// EvaluateExpansion.
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
				return env.lookupVariable(RuleSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		/// <summary>
		/// The same SegmentAtom gate as MatchSegment, leading into the four-step element chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSource(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return this.MatchSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).segmentValue(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step one of four. The first element goes through MatchElementExpression, and the rest
		/// continues through label 2, which call routes to MatchSegmentStep. Each step passes on
		/// the frame built so far as call's arg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchElementExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step two. The second element goes through MatchFunctorRest, then label 1 leads to
		/// MatchSegmentStart.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchFunctorRest(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step three. The third element goes through MatchFunctorHead, then label 0 leads to
		/// MatchSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return this.MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Step four. Exactly one element must remain, so a segment of five or more elements fails;
		/// that element goes to MatchSingleFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return this.MatchSingleFunctor(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// VbArg check for the fourth element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
				return this.BindMarkerTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F4, ChangeMadeType and ChangeMade. ChangeMade becomes the name of the boolean def.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarkerTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ChangeMadeType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ChangeMade, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// VbArg check for the third element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
				return this.BindLeftTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F3, ModeType and Mode. BindHeadArgsFrame also binds F3, but the two run in
		/// different clauses and so in different frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ModeType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Mode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// VbArg check for the second element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
				return this.BindOperandTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Makes the same bindings as BindNamedTriple: F2, RowType and Row.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RowType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Row, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// VbArg check for the first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbArg)) != null) {
				return this.BindOperatorTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Makes the same bindings as BindSlotTriple: F1, ColType and Col.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ColType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Col, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes the continuations this class creates. label picks the method, state holds the
		/// values saved when the continuation was built, and arg is the result of the previous
		/// step. Labels 8 and 7 continue clause 3, labels 6 and 5 clause 2, labels 4 and 3 clause
		/// 1, and labels 2, 1 and 0 clause 0.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 8:
				{
					return this.MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				
				}
				case 7:
				{
					return this.MatchSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				
				}
				// Reached when clause 2 is called with CallXOperator. The closure's own env member
				// is adjoined with the head of each frame and stored in
				// InternalFunction.addjoinresult before DefineAndSolve runs. Only globals was
				// saved in the state array.
				case 6:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					
					return this.DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				
				}
				case 5:
				{
					return this.BindSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				
				}
				// Resumes the character scan one element past the saved position. It starts again
				// from the saved startFrame, so the new ComName segment takes the place of the old
				// binding; arg is not used.
				case 4:
				{
					return this.MatchCharSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
				
				}
				case 3:
				{
					return this.MatchCharLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
				
				}
				case 2:
				{
					return this.MatchSegmentStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				
				}
				case 1:
				{
					return this.MatchSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				
				}
				case 0:
				{
					return this.MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg as Zenletia.Kablok.Runtime.evaluator.environments.Frame), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				
				}
			}
			// An unknown label falls out of the switch and returns null.
			return result;
		}
		
	    /// <summary>
	    /// Picks the clause apply runs. 0 builds four defs from a segment, 1 extracts the prefix of
	    /// a string, 2 rebuilds a VbSubDecl, and 3 builds three defs from a segment.
	    /// </summary>
	    public int closureid = 0;
	    
	    /// <summary>
	    /// globals is accepted but not stored; env is handed to the base constructor.
	    /// </summary>
	    public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
	            base(env)
		{
			this.closureid = cid;
		}
        /// <summary>
        /// Entry point of the closure: matches the call arguments against the clause
        /// selected by the closure id and evaluates that clause.
        /// </summary>
        /// <param name="args"> args are the arguments of the call to the closure itself.
        /// </param>
        /// <param name="globals"> globals refers to the global library object.
        /// </param>
        /// <returns> Returns a flow-capable object that can be evaluated to yield
        /// none, one or several solutions for a call. 
        ///
        /// </returns>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// results stays null unless a clause body runs or the fallback below assigns it. With
			// a closureid outside 0 to 3, neither happens and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames_ = null;
			switch (this.closureid)
			{
				case 3:  {
					// Only the argument count and positions are checked here; the deeper segment
					// match happens in the body.
					frames_ = this.BindPairFrame(args, env, globals);
					if (frames_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Only the first frame from the head match is adjoined; BindPairFrame
						// returns a single frame.
						results = this.RunBindPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames_.getHead()), globals);
					}
					 break;
				}
				case 2:  {
					// A frame here holds the seven VbSubDecl slots plus SubDecl.
					frames_ = this.StartSingleMatch(args, env, globals);
					if (frames_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// With CallXOperator, the body is deferred into a flatmap over the head
						// frames through label 6. Otherwise it runs at once on the first frame.
						if (exp != RuleSymbols.CallXOperator)
						{
							results = this.DefineAndSolve(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames_.getHead()), globals);
						}
						else
						{
							results = frames_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object[]{globals}));
						}
					}
					 break;
				}
				case 1:  {
					// Binds EventName only; whether the string holds the marker is decided in the
					// body, which returns a constant when it does not.
					frames_ = this.CaptureSingle(args, env, globals);
					if (frames_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						results = this.ExecuteCapture(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames_.getHead()), globals);
					}
					 break;
				}
				case 0:  {
					// Binds CompId, EventParamName and Args; the four-element segment inside Args
					// is matched in the body.
					frames_ = this.BindInitFrame(args, env, globals);
					if (frames_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						results = this.RunInitRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames_.getHead()), globals);
					}
					 break;
				}
			}
			// No head match. A CallXOperator call gets theEmptyStream, a SymbolAtom exp is
			// returned unchanged, and anything else raises OutOfTheLanguageException carrying exp.
			if (frames_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperator)
				{
					results = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					results = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return results;
		}
		/// <summary>
        /// Returns a copy of this closure bound to another environment.
        /// </summary>
        /// <param name="env"> env refers to the new environment that enters into context
        /// when the query is made.
        /// </param>
        /// <returns> Returns a relocated copy of the closure.
        ///
        /// </returns>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// globals is passed as null, which the constructor does not keep. The copy therefore
			// differs from this closure only in its environment.
			return new QueryClosure(closureid, env, null);
		}
	}
}
