/*
 * Runs one of two procedure bodies as a closure atom, chosen by closureid in apply: a two-argument
 * body, or a zero-argument one that returns a fixed atom. The two-argument body reads a string
 * from z1124497 and splits its characters into a prefix, an open paren, an inner segment and a
 * closing paren, using hand-written segment loops. It rewrites the inner part, derives further
 * values through environment procedures and finally calls z1124531 on them. Matching yields frames
 * as lazy streams: the first split found is returned at once and interleaved with a promise that
 * resumes the scan, so other splits are computed only on demand. Resumption and stream mapping
 * re-enter the object through call, with an integer label and a captured state array.
 */
namespace Zenletia.VBUpgrade.Closures27 {
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Kollections = System.Collections;
	
	/// <summary>
	/// Procedure object whose apply binds its arguments in a frame adjoined to the env held by the
	/// base class; instances for the two bodies differ only by closureid.
	/// </summary>
	[System.SerializableAttribute()]
	public class SolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Labels passed to GenericInternalFunction and GenericPromise and dispatched back in call;
		/// each must stay distinct so that call picks the right method.
		/// </summary>
		private const int ReduceConditionLabel = 3;
		
		private const int ReduceConditionConstantLabel = 2;
		
		private const int SegmentLoopLabel = 1;
		
		private const int RemainderLabel = 0;
		
		/// <summary>
		/// Selects the body that apply runs: 1 for the two-argument body, 0 for the zero-argument
		/// one; set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class.
		/// </summary>
		public SolveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Returns a frame binding the first argument to m124494 and the second to m124524 when
		/// exactly two arguments are given, e.g. (x y) gives m124494=x and m124524=y. Any other
		/// count returns the empty stream, which apply treats as an arity mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings;
			bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2)) {
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124494, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124524, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return bindings;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the two-argument body step by step in env, forcing each stream before the next so
		/// that later lookups see the defined values: m125034 receives the result of
		/// RewriteWithRule, z1125063 the result of the nested m125064 and m124522 calls on m124524
		/// and ExtractorInstancePath, and m125066 the result of calling m124486 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.m125034, this.RewriteWithRule(env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.z1125063, env.lookupVariable(Symbols.m125064).apply(env.lookupVariable(Symbols.m124522).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.m124518, env.lookupVariable(Symbols.z1124493)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.m124492, env.lookupVariable(Symbols.z1124493)).apply(env.lookupVariable(Symbols.m124524).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.ExtractorInstancePath)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.m125066, env.lookupVariable(Symbols.m124486).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// condition is the negation of z1124495 applied to z1125063: it is TRUE only when that
			// call's first result is FALSE.
			if (((env.lookupVariable(Symbols.z1124495).apply(env.lookupVariable(Symbols.z1125063).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else {
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignment;
			if ((condition.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound instanceNameArgs;
				// The one-element argument list holding ExtractorInstanceName is built once and
				// kept in a shared static slot, so later calls reuse the same Compound.
				if ((FormPropertyAtoms.CachedCompound2 != null)) {
					instanceNameArgs = FormPropertyAtoms.CachedCompound2;
				}
				else {
					instanceNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.ExtractorInstanceName)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					FormPropertyAtoms.CachedCompound2 = instanceNameArgs;
				}
				// Replaces m125066 with z1125063 applied to a value built from m124524 and the
				// instance name, a z1124813 call and TRUE; when condition is FALSE, m125066 keeps
				// its earlier value and assignment is just TRUE.
				assignment = env.setVariable(Symbols.m125066, env.lookupVariable(Symbols.z1125063).apply(env.lookupVariable(Symbols.m124810).apply(env.lookupVariable(Symbols.z1124669).apply(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.m124598).apply(instanceNameArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z1124813).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
			}
			else {
				assignment = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Forced here so that the setVariable takes effect before MatchAndExtend reads
			// m125066.
			assignment.forceAllSolutions();
			// May rewrite m125066 again when its value has the m124798 shape; otherwise it is left
			// alone.
			this.MatchAndExtend(env, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable checks;
			target = env.lookupVariable(Symbols.z1124531);
			// checks is the stream from z1124495 applied to the current m125066; the reducer
			// evaluates a second test only when a check comes back FALSE.
			checks = env.lookupVariable(Symbols.z1124495).apply(env.lookupVariable(Symbols.m125066).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction reducer;
			reducer = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, ReduceConditionLabel, new object[] {
							env,
							globals});
			// Chooses the first argument to z1124531: when the reduced check is FALSE, meaning
			// both tests gave FALSE, it is m124648 applied to m125066, otherwise the result of
			// m125076 with no arguments. It is followed by the list returned by z1124747 on
			// z1124833, m124762, z1125029 and m125034.
			return target.apply((((checks.flatmap(reducer).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Symbols.m124648).apply(env.lookupVariable(Symbols.m125066).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(Symbols.m125076).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).crossCons(env.lookupVariable(Symbols.z1124747).apply(env.lookupVariable(Symbols.z1124833).crossCons(env.lookupVariable(Symbols.m124762).crossCons(env.lookupVariable(Symbols.z1125029).crossCons(env.lookupVariable(Symbols.m125034).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Mapped over each result of the first check. A symbolic value throws, since the choice in
		/// EvaluateBody needs a constant. A non-FALSE value passes through unchanged. FALSE
		/// triggers a second test, m124534 on m125066 and a fresh m124486 result, whose results go
		/// through ReduceConditionConstant, so the final head is FALSE only when both tests yield
		/// FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return env.lookupVariable(Symbols.m124534).apply(env.lookupVariable(Symbols.m125066).crossCons(env.lookupVariable(Symbols.m124486).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, ReduceConditionConstantLabel, new object[] {
							env,
							globals}));
			}
			else {
				return arg;
			}
		}
		
		/// <summary>
		/// Applies the same constant check to the second test's results; both branches return the
		/// value unchanged, so its only effect is the exception for symbolic values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else {
				return arg;
			}
		}
		
		/// <summary>
		/// Tries to match the head of m125066 against the m124798 pattern. On success it adjoins
		/// the match frame to env, so that the m124428 segment is visible, and sets m125066 to
		/// m124798 applied to that segment followed by m125074 of z1125075(). With no match it
		/// returns the empty list and m125066 is unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndExtend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject;
			subject = env.lookupVariable(Symbols.m125066).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
			match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((match = this.MatchSexp(subject, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the first frame is taken; this pattern yields at most one.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
				return env.setVariable(Symbols.m125066, env.lookupVariable(Symbols.m124798).apply(env.lookupVariable(Symbols.m124428).crossAppend(env.lookupVariable(Symbols.m125074).apply(env.lookupVariable(Symbols.z1125075).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else {
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Succeeds when wfeFunctorCheckExpression returns non-null for m124798, then treats the
		/// result as a Compound and matches its argument list (cdr). Any other shape gives the
		/// empty stream, which callers compare by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Symbols.m124798)))) != null)) {
				return this.MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m124428 to a segment covering the whole argument list, from exp to the end (nil).
		/// This step cannot fail, so the new frame itself is returned as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124428, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		
		/// <summary>
		/// Matches the head of z1124497 as characters split into prefix, open paren, inner text and
		/// closing paren. On the first matching frame it returns m124810 applied to m124524, a
		/// z1124813 call built from the inner segment m124788 through m124452, m125062 and m124726
		/// with OneAtom, and FALSE. When no split exists, including for non-string input, it
		/// returns z1124669 applied to m124524 and m124598 of z1124497 instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteWithRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject;
			subject = env.lookupVariable(Symbols.z1124497).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
			match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first solution is used. The loops scan left to right and return the first
			// hit ahead of the promise, and the closing paren must be the last character, so the
			// earliest open paren wins: f(a(b)) gives prefix f and inner a(b).
			if ((match = this.MatchStringAtom(subject, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
				return env.lookupVariable(Symbols.m124810).apply(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.z1124813).apply(env.lookupVariable(Symbols.m124726).apply(env.lookupVariable(Symbols.m125062).apply(env.lookupVariable(Symbols.m124452).apply(env.lookupVariable(Symbols.m124788).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.OneAtom)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else {
				match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
				return env.lookupVariable(Symbols.z1124669).apply(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.m124598).apply(env.lookupVariable(Symbols.z1124497).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Only a StringAtom can match: its characters are turned into a list and scanned, and
		/// anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
				return this.MatchCharSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the prefix segment z1125059, which runs from iseg up to exp. Starting with an
		/// empty prefix, it tries the open-paren step at each position. On the first hit it returns
		/// those frames interleaved with a promise that resumes from startFrame, the frame without
		/// this prefix binding. Example: for f(a(b)) the empty prefix fails at f, then grows to f,
		/// and the open paren matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
			match = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The same SegmentAtom is bound once and its end is moved with setEnd while scanning;
			// the frame is returned only after the last move, so it holds the end in force at the
			// hit.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z1125059, segment));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if ((match = this.MatchFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
					matches = match;
					Zenletia.Kablok.Runtime.evaluator.streams.Forzable rest;
					// The promise captures exp itself; call advances it by one element when the
					// promise is forced.
					rest = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, SegmentLoopLabel, new object[] {
									exp,
									iseg,
									startFrame,
									env,
									globals});
					return matches.interleave(rest);
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only after every position has failed; with exp at nil this call returns the
			// empty stream, so the prefix never takes the whole list.
			return this.MatchFirstElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the current element to equal OpenParenAtom, then matches the rest after it; an
		/// empty list or any other element yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.OpenParenAtom)))))) {
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.MatchRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the same scan as MatchSegmentLoop for the inner segment m124788, starting right
		/// after the open paren, with MatchEmptyTail as the test at each position and
		/// RemainderLabel for resumption. Because the tail must be a single closing paren, the
		/// inner segment can only end just before the last element: for a(b)) it is a(b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
			match = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124788, segment));
			while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if ((match = this.MatchEmptyTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches;
					matches = match;
					Zenletia.Kablok.Runtime.evaluator.streams.Forzable rest;
					rest = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, RemainderLabel, new object[] {
									exp,
									iseg,
									startFrame,
									env,
									globals});
					return matches.interleave(rest);
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return this.MatchEmptyTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains and it equals CloseParenAtom, returning
		/// the frame built so far as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(FormPropertyAtoms.CloseParenAtom))))))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of the zero-argument closure; it ignores env and globals and returns the shared
		/// EmptyString atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return FormPropertyAtoms.EmptyString;
		}
		
		/// <summary>
		/// Re-entry point for GenericInternalFunction and GenericPromise. The two reduce labels
		/// pass the stream element as arg. The two loop labels ignore arg and restart their scan
		/// one position past the captured exp, with the captured segment start and frame. A label
		/// not listed returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			result = null;
			if ((label == ReduceConditionLabel)) {
				result = this.ReduceCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
			}
			else {
				if ((label == ReduceConditionConstantLabel)) {
					result = this.ReduceConditionConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
				}
				else {
					if ((label == SegmentLoopLabel)) {
						result = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					}
					else {
						if ((label == RemainderLabel)) {
							result = this.MatchRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Binds args for the body selected by closureid in a frame adjoined to the captured env,
		/// then runs that body. When binding fails, the call falls back on exp: the z1124441 symbol
		/// gives the empty stream, any other symbol is returned as is, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings;
			bindings = null;
			switch (closureid) {
				case 1:
				// For closureid 1, a wrong argument count leaves bindings as the empty stream and
				// result as null, so the fallback below decides the outcome.
				bindings = this.BindTwoArguments(args, env, globals);
				if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					result = this.EvaluateBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
				}
				break;
				case 0:
				// For closureid 0, only an empty argument list runs the body; any argument at all
				// counts as a mismatch.
				if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this.ReturnDefault(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
				}
				else {
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Compared by reference with the symbol.
				if ((exp == Symbols.z1124441)) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						result = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies keep closureid but capture the given env; globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SolveClosure(closureid, env, null);
		}
	}
}
