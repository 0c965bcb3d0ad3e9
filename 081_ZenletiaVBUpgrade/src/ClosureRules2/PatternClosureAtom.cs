/*
 * Implements four rule closures, chosen by closureid in apply, that pattern-match an argument list
 * made of a name and a segment and answer TRUE or FALSE. Ids 3 and 1 first bind the name. They
 * then scan the segment for three parts: a prefix, then a first element accepted by a binding
 * matcher (RepeatMatcher or OptionalMatcher), then a greedy run of later elements accepted by a
 * checking matcher (SequenceMatcher or ChoiceMatcher) that must agree with what the binding
 * matcher recorded, followed by the leftover tail. A match answers FALSE, and ids 2 and 0 answer
 * TRUE for any two arguments. Results are lazy streams of frames, where an empty stream means no
 * match, interleave with GenericPromise defers alternative positions, and flatmap with
 * GenericInternalFunction resumes a method through the numbered labels of call. The nested
 * matchers share state only through frame bindings, so each checking step depends on the slot a
 * binding step filled earlier.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.ClosureRules2
{
		/// <summary>
		/// Closure whose body is one of four match-and-answer rules; the inherited env is the
		/// environment that successful frames are adjoined to before the answer is produced.
		/// </summary>
		[Serializable]
		public class PatternClosureAtom:ClosureAtom
		{
			/// <summary>
			/// Selects the rule apply runs: 3 scans with the Repeat/Sequence matchers, 2 is the
			/// two-argument test, 1 scans with the Optional/Choice matchers, 0 is again the
			/// two-argument test. Any other value leaves bindings null in apply, so neither branch
			/// sets a result and null is returned.
			/// </summary>
			public int closureid = 0;
			
			/// <summary>
			/// globals is accepted but not stored, which is why getcopy can pass null for it.
			/// </summary>
			public PatternClosureAtom
			(
				int cid,
				Environment env,
				Globals globals
			)
				:
				base (env)
			{
				closureid = cid;
			}
			
			
			/// <summary>
			/// Destructures the argument list for rule 3: the first argument is bound to
			/// ControlArrayNameSymbol in a fresh frame, and exactly one more argument must follow.
			/// For (n s) the scan proceeds on s; for (), (n) or (n s t) the result is the empty
			/// stream, which apply treats as no match. The binding comes first because the prefix
			/// test in the matchers reads ControlArrayNameSymbol through the environment built from
			/// each frame.
			/// </summary>
			public Flowable ApplyWithFirstBinding(Compound exp,Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil) {
			bindings = bindings.addBinding(new Binding(SymbolRegistry.ControlArrayNameSymbol, (Flowable)exp.car));
			exp = exp.cdr;
			} else {
return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) 
			{
					return ProcessSegmentArgument(exp.car,bindings,env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			
			/// <summary>
			/// Only a SegmentAtom is accepted as the second argument; its segmentValue list is what
			/// gets scanned, and anything else fails with the empty stream.
			/// </summary>
			public Flowable ProcessSegmentArgument(Sexp exp,Frame cframe,Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
					return ProcessSegmentList(((SegmentAtom)exp).segmentValue(),cframe,env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			
			/// <summary>
			/// Passes the whole list as both the current position and the segment start, so the
			/// first prefix tried is empty.
			/// </summary>
			public Flowable ProcessSegmentList(Compound exp,Frame cframe,Environment env, Globals globals) {
				return MatchSegmentSequence(exp,exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Searches for the split point: the segment from iseg up to exp is bound to
			/// ScratchSlot0Symbol, and the element at exp must satisfy MatchFirstThenRest.
			/// Positions are tried left to right, and the first position with any result is
			/// returned at once, interleaved with a promise that resumes the search one cell
			/// further on. For the list (a b c), a is tried with an empty prefix, then b with
			/// prefix (a), then c with prefix (a b).
			/// </summary>
			public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			// Frame before the ScratchSlot0 binding; the resumed search starts from it so its own
			// new binding does not stack on top of this one.
			Frame tcframe1 = cframe;
			Flowable matchresult = null;
						// The SegmentAtom is bound once and then widened in place by setEnd, so
						// the binding in cframe always shows the prefix up to the current exp
						// without rebuilding the frame.
						SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
						cframe = cframe.addBinding(new Binding(SymbolRegistry.ScratchSlot0Symbol,segmentAtom));
			while (exp != Compound.nil) 
			{
					if ((matchresult = MatchFirstThenRest(exp,cframe,env, globals)) != KStream.theEmptyStream)
					{
						// Label 6 in call reruns this method on exp.cdr with a new SegmentAtom,
						// and this loop returns before calling setEnd again, so frames already
						// yielded keep the prefix they were built with.
						return matchresult.interleave(new GenericPromise(this,6,exp,iseg,tcframe1,env, globals));
					}
					else 
					{
						exp = exp.cdr;
									segmentAtom.setEnd(exp);
					}
			}
			// Reached only after every position failed and exp has become nil, so
			// MatchFirstThenRest returns the empty stream here.
			return MatchFirstThenRest(exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Matches the element at exp against RepeatMatcher, then continues each resulting
			/// frame through label 5 into MatchSegmentFlat, passing the rest of the list and exp
			/// itself as the start of the run; an empty list yields the empty stream.
			/// </summary>
			public Flowable MatchFirstThenRest(Compound exp,Frame cframe,Environment env, Globals globals) {
			if (exp != Compound.nil) 
			{
				return MatchExpressionArgs(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,exp,env, globals));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			
			/// <summary>
			/// Extends the run that began with the element RepeatMatcher accepted. The segment from
			/// iseg to exp, at first just that one element, is bound to RectangleShapesSymbol, and
			/// each following element that SequenceMatcher accepts widens it. The run is greedy:
			/// the first element that fails ends it, the remainder from that element on goes to
			/// BindEndSegment, and no shorter run is tried. Example: for (x y z w) with x accepted,
			/// y accepted and z rejected, RectangleShapesSymbol holds (x y) and ScratchSlot1Symbol
			/// holds (z w).
			/// </summary>
			public Flowable MatchSegmentFlat(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			Flowable matchresult = null;
			// Frame handed to SequenceMatcher, taken before the RectangleShapes binding is added;
			// it carries the values the first element bound, which SequenceMatcher compares each
			// later element against.
			Frame tcframe2 = cframe;
						SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
						cframe = cframe.addBinding(new Binding(SymbolRegistry.RectangleShapesSymbol,segmentAtom));
			while (exp != Compound.nil) 
			{
					if ((matchresult = MatchArgumentsWithMatcher(exp.car,tcframe2,env, globals)) != KStream.theEmptyStream)
					{
					exp = exp.cdr;
					// A single frame lets the loop continue in place with that frame. Several
					// frames are each continued separately through label 4, which restarts this
					// method at the already advanced exp with a fresh SegmentAtom.
					if (matchresult.isSingletonStream())
					{
						tcframe2 = (Frame)matchresult.getHead();
					}
					else 
					{
						return matchresult.flatmap(new GenericInternalFunction(this,4,exp,iseg,env, globals));
					}
					}
					else 
					{
						// The returned frame extends cframe, not tcframe2, so frames
						// SequenceMatcher returned on the single-frame path do not reach the
						// result.
						return BindEndSegment(exp,cframe,env, globals);
					}
						// Runs only after an element was accepted on the single-frame path, so the
						// widened segment includes that element.
						segmentAtom.setEnd(exp);
			}
			// The whole remaining list was accepted, so the tail bound to ScratchSlot1Symbol is an
			// empty segment.
			return BindEndSegment(exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Runs SequenceMatcher on one element through MatchSchArgs and flatmaps the outcome
			/// through SchMatcherInternalFunction with the same matcher and element; an empty
			/// stream means the element was rejected.
			/// </summary>
			public Flowable MatchArgumentsWithMatcher(Sexp exp,Frame cframe,Environment env, Globals globals) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternClosureAtom.SequenceMatcher(env)),exp,cframe,env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.SchemeSymbol,new SchMatcherFuncList(new PatternClosureAtom.SequenceMatcher(env)),exp,env));
			}
			
			/// <summary>
			/// Same pipeline as MatchArgumentsWithMatcher but with RepeatMatcher, whose frames
			/// carry the values later elements are checked against.
			/// </summary>
			public Flowable MatchExpressionArgs(Sexp exp,Frame cframe,Environment env, Globals globals) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternClosureAtom.RepeatMatcher(env)),exp,cframe,env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.SchemeSymbol,new SchMatcherFuncList(new PatternClosureAtom.RepeatMatcher(env)),exp,env));
			}
			
			public Flowable BindEndSegment(Compound exp,Frame cframe,Environment env, Globals globals) {
			return AddTailBinding(exp,exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Binds ScratchSlot1Symbol to the segment from exp to the end of the list and returns
			/// that frame as the single successful result.
			/// </summary>
			public Flowable AddTailBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolRegistry.ScratchSlot1Symbol,new SegmentAtom(exp,Compound.nil)));
			}
			
			/// <summary>
			/// Answer of rule 3 for each successful match.
			/// </summary>
			public Flowable ReturnFalse(Environment env, Globals globals) {
				return Globals.FALSE;
			}
			
			/// <summary>
			/// Rule 2 succeeds with an empty frame exactly when the argument list has two elements;
			/// any other length yields the empty stream, and apply then falls back on exp.
			/// </summary>
			public Flowable ReturnPairFrameIfBinary(Compound exp,Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp.Length() == 2) {
			exp = exp.cdr;
			exp = exp.cdr;
			return bindings;
			} else {
return KStream.theEmptyStream;
			}
			}
			
			/// <summary>
			/// Answer of rule 2.
			/// </summary>
			public Flowable ReturnTrue(Environment env, Globals globals) {
				return Globals.TRUE;
			}
			
			/// <summary>
			/// Counterpart of ApplyWithFirstBinding for rule 1: same destructuring and
			/// ControlArrayNameSymbol binding, but the segment is scanned with the OptionalMatcher
			/// and ChoiceMatcher pair.
			/// </summary>
			public Flowable ApplyWithSecondBinding(Compound exp,Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil) {
			bindings = bindings.addBinding(new Binding(SymbolRegistry.ControlArrayNameSymbol, (Flowable)exp.car));
			exp = exp.cdr;
			} else {
return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) 
			{
					return ProcessAtomArgument(exp.car,bindings,env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			
			/// <summary>
			/// Only a SegmentAtom second argument is scanned; anything else fails.
			/// </summary>
			public Flowable ProcessAtomArgument(Sexp exp,Frame cframe,Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
					return ProcessAtomList(((SegmentAtom)exp).segmentValue(),cframe,env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			
			/// <summary>
			/// Starts rule 1's split search with an empty prefix.
			/// </summary>
			public Flowable ProcessAtomList(Compound exp,Frame cframe,Environment env, Globals globals) {
				return MatchAtomSequence(exp,exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Same split-point search as MatchSegmentSequence: ScratchSlot0Symbol holds the
			/// widening prefix, and the promise resumes through label 2 one cell past the matching
			/// position, from the frame without this binding.
			/// </summary>
			public Flowable MatchAtomSequence(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			Frame tcframe1 = cframe;
			Flowable matchresult = null;
						SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
						cframe = cframe.addBinding(new Binding(SymbolRegistry.ScratchSlot0Symbol,segmentAtom));
			while (exp != Compound.nil) 
			{
					if ((matchresult = MatchAtomFirstThenRest(exp,cframe,env, globals)) != KStream.theEmptyStream)
					{
						return matchresult.interleave(new GenericPromise(this,2,exp,iseg,tcframe1,env, globals));
					}
					else 
					{
						exp = exp.cdr;
									segmentAtom.setEnd(exp);
					}
			}
			return MatchAtomFirstThenRest(exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Matches the element at exp with OptionalMatcher and continues each frame through
			/// label 1 into MatchAtomFlat; an empty list fails.
			/// </summary>
			public Flowable MatchAtomFirstThenRest(Compound exp,Frame cframe,Environment env, Globals globals) {
			if (exp != Compound.nil) 
			{
				return MatchAtomExpressionArgs(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,exp,env, globals));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			}
			
			/// <summary>
			/// Greedy run like MatchSegmentFlat, bound to RectangleShapesSymbol, with ChoiceMatcher
			/// checking each following element and label 0 handling results of several frames; the
			/// first rejected element starts the tail.
			/// </summary>
			public Flowable MatchAtomFlat(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			Flowable matchresult = null;
			Frame tcframe2 = cframe;
						SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
						cframe = cframe.addBinding(new Binding(SymbolRegistry.RectangleShapesSymbol,segmentAtom));
			while (exp != Compound.nil) 
			{
					if ((matchresult = MatchAtomArgumentsWith(exp.car,tcframe2,env, globals)) != KStream.theEmptyStream)
					{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						tcframe2 = (Frame)matchresult.getHead();
					}
					else 
					{
						return matchresult.flatmap(new GenericInternalFunction(this,0,exp,iseg,env, globals));
					}
					}
					else 
					{
						return BindAtomEndSegment(exp,cframe,env, globals);
					}
						segmentAtom.setEnd(exp);
			}
			return BindAtomEndSegment(exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Runs ChoiceMatcher on one element through MatchSchArgs and
			/// SchMatcherInternalFunction.
			/// </summary>
			public Flowable MatchAtomArgumentsWith(Sexp exp,Frame cframe,Environment env, Globals globals) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternClosureAtom.ChoiceMatcher(env)),exp,cframe,env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.SchemeSymbol,new SchMatcherFuncList(new PatternClosureAtom.ChoiceMatcher(env)),exp,env));
			}
			
			/// <summary>
			/// Runs OptionalMatcher on one element, producing the frames that ChoiceMatcher later
			/// checks against.
			/// </summary>
			public Flowable MatchAtomExpressionArgs(Sexp exp,Frame cframe,Environment env, Globals globals) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternClosureAtom.OptionalMatcher(env)),exp,cframe,env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.SchemeSymbol,new SchMatcherFuncList(new PatternClosureAtom.OptionalMatcher(env)),exp,env));
			}
			
			public Flowable BindAtomEndSegment(Compound exp,Frame cframe,Environment env, Globals globals) {
			return AddAtomTailBinding(exp,exp,cframe,env, globals);
			}
			
			/// <summary>
			/// Binds ScratchSlot1Symbol to the unmatched tail after rule 1's run.
			/// </summary>
			public Flowable AddAtomTailBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolRegistry.ScratchSlot1Symbol,new SegmentAtom(exp,Compound.nil)));
			}
			
			public Flowable YieldFalse(Environment env, Globals globals) {
				return Globals.FALSE;
			}
			
			/// <summary>
			/// Rule 0's test: succeeds with an empty frame only for a two-element argument list.
			/// </summary>
			public Flowable CheckArgumentCount(Compound exp,Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp.Length() == 2) {
			exp = exp.cdr;
			exp = exp.cdr;
			return bindings;
			} else {
return KStream.theEmptyStream;
			}
			}
			
			public Flowable YieldTrue(Environment env, Globals globals) {
				return Globals.TRUE;
			}
			
			
			
			/// <summary>
			/// Dispatch target for GenericInternalFunction and GenericPromise: label picks the
			/// method to resume, and state holds its saved arguments in the order they were given
			/// to the constructor. For flatmap continuations arg is the frame produced by the
			/// previous step; promises use the frame saved in state instead. Labels 7 to 4 belong
			/// to rule 3's chain and 3 to 0 to rule 1's.
			/// </summary>
			public override Flowable call(int label,object[] state,Sexp arg) {
				Flowable result_ = null;
				switch (label)
				{
					case 7:
						// Adjoins each match frame to the closure's environment. The result is
						// stored in the static InternalFunction.addjoinresult, shared by all
						// InternalFunction users, before being passed on; state[0] is the globals
						// saved by apply.
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result_ = ReturnFalse(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					// Promise from MatchSegmentSequence: resumes the split search one cell past
					// the position that matched, from the frame saved without the ScratchSlot0
					// binding.
					case 6:
						result_ = MatchSegmentSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3], (Globals)state[4]);
						break;
					// Labels 5 and 4 both enter MatchSegmentFlat: 5 follows RepeatMatcher on the
					// first element, and 4 follows a SequenceMatcher result of several frames.
					case 5:
						result_ = MatchSegmentFlat((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2], (Globals)state[3]);
						break;
					case 4:
						result_ = MatchSegmentFlat((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2], (Globals)state[3]);
						break;
					// Rule 1's counterpart of label 7, answering FALSE for each frame.
					case 3:
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result_ = YieldFalse(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					// Promise from MatchAtomSequence, resuming one cell further on.
					case 2:
						result_ = MatchAtomSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3], (Globals)state[4]);
						break;
					// Labels 1 and 0 enter MatchAtomFlat after OptionalMatcher and after a
					// ChoiceMatcher result of several frames.
					case 1:
						result_ = MatchAtomFlat((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2], (Globals)state[3]);
						break;
					case 0:
						result_ = MatchAtomFlat((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2], (Globals)state[3]);
						break;
				}
				return result_;
			}
			
			/// <summary>
			/// Runs the rule chosen by closureid on args. exp selects how results are delivered.
			/// When exp is CallXOperatorSymbol, every match frame is answered through a flatmap
			/// stream; otherwise only the first frame is used and a single value is returned. Rules
			/// 2 and 0 always use their one frame.
			/// </summary>
			public override Flowable apply(Compound args,Flowable exp, Globals globals) {
				Flowable result_ = null;
				Flowable bindings = null;
				switch (closureid)
				{
					case 3:
						bindings = ApplyWithFirstBinding(args,env, globals);
						if (bindings != KStream.theEmptyStream)
						{
							// Outside stream mode only the head frame counts, even when the scan
							// found several split points.
							if (exp != SymbolRegistry.CallXOperatorSymbol)
							{
								result_ = ReturnFalse(env.adjoin((Frame)bindings.getHead()), globals);
							}
							else 
							{
								// Each frame is adjoined and answered through label 7, giving one
								// FALSE per match.
								result_ = bindings.flatmap(new GenericInternalFunction(this,7,globals));
							}
						}
						break;
					// Two-argument test; any two arguments answer TRUE.
					case 2:
						bindings = ReturnPairFrameIfBinary(args,env, globals);
						if (bindings != KStream.theEmptyStream)
						{
							result_ = ReturnTrue(env.adjoin((Frame)bindings.getHead()), globals);
						}
						break;
					// Same shape as rule 3, with the OptionalMatcher and ChoiceMatcher scan and
					// label 3 for stream mode.
					case 1:
						bindings = ApplyWithSecondBinding(args,env, globals);
						if (bindings != KStream.theEmptyStream)
						{
							if (exp != SymbolRegistry.CallXOperatorSymbol)
							{
								result_ = YieldFalse(env.adjoin((Frame)bindings.getHead()), globals);
							}
							else 
							{
								result_ = bindings.flatmap(new GenericInternalFunction(this,3,globals));
							}
						}
						break;
					case 0:
						bindings = CheckArgumentCount(args,env, globals);
						if (bindings != KStream.theEmptyStream)
						{
							result_ = YieldTrue(env.adjoin((Frame)bindings.getHead()), globals);
						}
						break;
				}
				// No match: in stream mode the answer is the empty stream, a symbol exp is
				// returned as the fallback value, and anything else raises
				// OutOfTheLanguageException. Example: rule 2 called with three arguments and a
				// symbol as exp returns that symbol.
				if (bindings == KStream.theEmptyStream)
				{
					if (exp == SymbolRegistry.CallXOperatorSymbol)
					{
						result_ = KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						result_ = exp;
					}
					else 
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return result_;
			}
			
			/// <summary>
			/// Copies the rule selection into a new closure bound to env.
			/// </summary>
			public override ClosureAtom getcopy(Environment env) {
				return new PatternClosureAtom(closureid, env, null);
			}
			
			/// <summary>
			/// Checking matcher for rule 3, accepting an element that repeats the shape
			/// RepeatMatcher bound. It expects a RubyObjectSymbol form whose arguments are, in
			/// order: a TypeTypeSymbol form, a name equal to the ShapeControlNameSymbol value that
			/// also passes the prefix test, the items of the ShapeControlProps1Symbol segment, a
			/// VbPropSymbol form, and then exactly the items of the ShapeControlProps2Symbol
			/// segment. It adds no bindings; each success returns the incoming frame.
			/// </summary>
			[Serializable]
			public class SequenceMatcher:SchMatcherFunc
			{
				private Environment env = null;
				public SequenceMatcher (Environment e) {env = e;}
				/// <summary>
				/// Entry from match. A non-null result from wfeFunctorCheckExpression is used as a
				/// compound whose cdr holds the form's arguments; null rejects the element.
				/// </summary>
				public Flowable MatchWfeFunctor(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.RubyObjectSymbol)) != null) {
					return MatchPatternList(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// First argument must be the TypeTypeSymbol form; label 7 then checks the second
				/// argument against the bound name.
				/// </summary>
				public Flowable MatchPatternList(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchWfeSegment(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,7,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// The second argument must equal the ShapeControlNameSymbol value already in the
				/// frame and pass ResolveMatchResult's prefix test; label 6 then compares the
				/// following arguments with the Props1 segment.
				/// </summary>
				public Flowable MatchPatternWithGuard(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return ResolveMatchResult(MatchBoundValue(exp.car,cframe,env, globals), env, globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchSegmentPrefix(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchSegmentElements(exp,cframe,env, globals);
				}
				/// <summary>
				/// Back-reference check: the bound ShapeControlProps1Symbol segment is walked cell
				/// by cell from start to end, and each of its items must equalp the next item of
				/// exp. With the segment holding (p q) and exp (p q r), both compare equal and (r)
				/// is passed on; with exp (p r) the walk fails at r. An empty segment consumes
				/// nothing, and a binding that is not a SegmentAtom throws.
				/// </summary>
				public Flowable MatchSegmentElements(Compound exp,Frame cframe,Environment env, Globals globals) {
				Compound segmentEnd = null;
				Compound segmentCursor = null;
							Sexp boundValue = cframe.getBinding(SymbolRegistry.ShapeControlProps1Symbol).firstValue();
						if (boundValue is SegmentAtom) {
					SegmentAtom boundSegment = (SegmentAtom)boundValue;
					segmentEnd = boundSegment.getEnd();
					segmentCursor = boundSegment.getStart();
				} else {
throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				// Cells are compared by reference, so the loop ends only when the cursor reaches
				// the end cell on the start's cdr chain.
				while (segmentCursor != segmentEnd)
				{
					if ((exp != Compound.nil) && (exp.car.equalp(segmentCursor.car)))
					{
						segmentCursor = segmentCursor.cdr;
						exp = exp.cdr;
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				
				return MatchRemainingPattern(exp,cframe,env, globals);
				}
				/// <summary>
				/// The item after the Props1 items must be a VbPropSymbol form; label 5 then
				/// requires the rest to repeat the ShapeControlProps2Symbol segment exactly.
				/// </summary>
				public Flowable MatchRemainingPattern(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchWfeCheckedExpression(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchSegmentItems(exp,cframe,env, globals);
				}
				/// <summary>
				/// Same walk as MatchSegmentElements against ShapeControlProps2Symbol, after which
				/// MatchEmptyRest rejects any item beyond the segment.
				/// </summary>
				public Flowable MatchSegmentItems(Compound exp,Frame cframe,Environment env, Globals globals) {
				Compound segmentEnd = null;
				Compound segmentCursor = null;
							Sexp boundValue = cframe.getBinding(SymbolRegistry.ShapeControlProps2Symbol).firstValue();
						if (boundValue is SegmentAtom) {
					SegmentAtom boundSegment = (SegmentAtom)boundValue;
					segmentEnd = boundSegment.getEnd();
					segmentCursor = boundSegment.getStart();
				} else {
throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				while (segmentCursor != segmentEnd)
				{
					if ((exp != Compound.nil) && (exp.car.equalp(segmentCursor.car)))
					{
						segmentCursor = segmentCursor.cdr;
						exp = exp.cdr;
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				
				return MatchEmptyRest(exp,cframe,env, globals);
				}
				public Flowable MatchEmptyRest(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp == Compound.nil) 
				{
					return cframe;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchWfeCheckedExpression(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbPropSymbol)) != null) {
					return MatchTailAfterKeyword(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// VbProp arguments: the first must equal the same cached constant the TypeType
				/// form requires, the second must be one of the four literal alternatives, and
				/// label 4 requires the rest to equal the FlagsSymbol segment and end there.
				/// </summary>
				public Flowable MatchTailAfterKeyword(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					exp = exp.cdr;
				}
				                else 
				{
				                    return KStream.theEmptyStream;
				                }
				if (exp != Compound.nil) 
				{
					return MatchKeywordInterleave(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchKeywordSegment(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchKeywordSegmentItems(exp,cframe,env, globals);
				}
				public Flowable MatchKeywordSegmentItems(Compound exp,Frame cframe,Environment env, Globals globals) {
				Compound segmentEnd = null;
				Compound segmentCursor = null;
							Sexp boundValue = cframe.getBinding(SymbolRegistry.FlagsSymbol).firstValue();
						if (boundValue is SegmentAtom) {
					SegmentAtom boundSegment = (SegmentAtom)boundValue;
					segmentEnd = boundSegment.getEnd();
					segmentCursor = boundSegment.getStart();
				} else {
throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				while (segmentCursor != segmentEnd)
				{
					if ((exp != Compound.nil) && (exp.car.equalp(segmentCursor.car)))
					{
						segmentCursor = segmentCursor.cdr;
						exp = exp.cdr;
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				
				return MatchKeywordEnd(exp,cframe,env, globals);
				}
				public Flowable MatchKeywordEnd(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp == Compound.nil) 
				{
					return cframe;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Tries the four literal alternatives as a lazy chain: literal four now, then
				/// labels 3, 2 and 1 for three, two and one through nested promises. Each success
				/// returns cframe unchanged, so the frame does not record which literal matched.
				/// </summary>
				public Flowable MatchKeywordInterleave(Sexp exp,Frame cframe,Environment env, Globals globals) {
				Frame tcframe3 = cframe;
				Flowable matchresult = null;
							matchresult = MatchLiteralFour(exp,cframe,env, globals);
						return matchresult.interleave(new GenericPromise(this,3,exp,tcframe3,env, globals));
				}
				/// <summary>
				/// Each literal check succeeds with the unchanged frame only when exp equalp its
				/// cached constant.
				/// </summary>
				public Flowable MatchLiteralOne(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256159)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchLiteralTwo(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256149)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchLiteralThree(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256119)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchLiteralFour(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256107)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				/// <summary>
				/// Filters a candidate frame by the prefix test. The empty stream passes through as
				/// a rejection. Otherwise BuildResultExpression is evaluated in the environment
				/// extended with the frame: an empty result or FALSE rejects, any other single
				/// value keeps the frame, and a stream of several values keeps the frame once for
				/// each non-FALSE value through label 0.
				/// </summary>
				public Flowable ResolveMatchResult(Flowable matchresult,Environment env, Globals globals) {
				if (matchresult == KStream.theEmptyStream) {
return KStream.theEmptyStream;
				} else {
Flowable mre = null;
				// The cast relies on a non-empty MatchBoundValue result being the frame itself.
				mre = BuildResultExpression(env.adjoin((Frame)matchresult), globals);
				if (mre == KStream.theEmptyStream) {
mre = KStream.theEmptyStream;
				} else {
if (mre.isSingletonStream()) {
if (mre != Globals.FALSE) {
mre = matchresult;
				} else {
mre = KStream.theEmptyStream;
				}
				} else {
return mre.flatmap(new GenericInternalFunction(this,0,matchresult));
				}
				}
				return mre;
				}
				}
				/// <summary>
				/// Calls the procedure bound to IsPrefixStringSymbol with two arguments. The first
				/// is the result of calling the StringAppendSymbol procedure on a cached constant
				/// and the ControlArrayNameSymbol value; the second is the ShapeControlNameSymbol
				/// value. Every name is looked up in env, so the adjoined frame must supply both
				/// bound variables.
				/// </summary>
				public Flowable BuildResultExpression(Environment env, Globals globals) {
				return env.lookupVariable(SymbolRegistry.IsPrefixStringSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Sexp)CachedConstants.m256628).crossCons(env.lookupVariable(SymbolRegistry.ControlArrayNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ShapeControlNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				}
				/// <summary>
				/// Compares only the first value of the existing ShapeControlNameSymbol binding
				/// with exp using equalp.
				/// </summary>
				public Flowable MatchBoundValue(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!cframe.getBinding(SymbolRegistry.ShapeControlNameSymbol).firstValue().equalp(exp)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchWfeSegment(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.TypeTypeSymbol)) != null) {
					return MatchEmptyKeywordTail(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// The TypeType form must have exactly one argument equal to the cached constant: a
				/// one-item list holding that constant passes, while () or two items fail.
				/// </summary>
				public Flowable MatchEmptyKeywordTail(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					return cframe;
				}
				else 
				{
				    return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Labels 7 to 4 resume the argument walk with the previous step's frame as arg.
				/// Labels 3 to 1 are the literal chain, whose state is expression, frame, env and
				/// globals. Label 0 completes the prefix-test filter.
				/// </summary>
				public override Flowable call(int label,object[] state,Sexp arg) {
				Flowable result_ = null;
				switch (label)
				{
					case 7:
						result_ = MatchPatternWithGuard((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 6:
						result_ = MatchSegmentPrefix((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 5:
						result_ = MatchSegmentTail((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 4:
						result_ = MatchKeywordSegment((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 3:
						// Literal three interleaved with the promise for literal two; label 1 ends
						// the chain with literal one alone.
						result_ = MatchLiteralThree((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,2,(Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]));
						break;
					case 2:
						result_ = MatchLiteralTwo((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,1,(Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]));
						break;
					case 1:
						result_ = MatchLiteralOne((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]);
						break;
					// arg is one value of the prefix test; FALSE drops the candidate, and anything
					// else yields the frame saved in state[0].
					case 0:
						if (arg != Globals.FALSE) 
						{
							result_ = (Flowable)state[0];
						}
						else 
						{
							return KStream.theEmptyStream;
						}
						break;
				}
				return result_;
				}
				/// <summary>
				/// SchMatcherFunc entry point.
				/// </summary>
				public override Flowable match(Sexp exp,Frame cframe,Environment env, Globals globals) {
					return MatchWfeFunctor(exp,cframe,env, globals);
				}
			}
			/// <summary>
			/// Binding matcher for rule 3, run on the element that opens the run. It accepts the
			/// same shape SequenceMatcher checks but records the parts: ShapeControlNameSymbol gets
			/// the name, ShapeControlProps1Symbol the items before the VbPropSymbol form,
			/// FlagsSymbol the VbProp arguments after the literal, and ShapeControlProps2Symbol the
			/// items after that form. Because the VbProp form may sit at any position, several
			/// frames can result, one per position that fits.
			/// </summary>
			[Serializable]
			public class RepeatMatcher:SchMatcherFunc
			{
				private Environment env = null;
				public RepeatMatcher (Environment e) {env = e;}
				public Flowable MatchRepeatWfe(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.RubyObjectSymbol)) != null) {
					return MatchRepeatPattern(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				public Flowable MatchRepeatPattern(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchRepeatCheckedExpression(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,8,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Binds the second argument as ShapeControlNameSymbol before the prefix test, so
				/// the test always sees this element's own name; label 7 then searches the
				/// remaining arguments.
				/// </summary>
				public Flowable MatchRepeatGuard(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return ResolveRepeatResult(BindRepeatValue(exp.car,cframe,env, globals), env, globals).flatmap(new GenericInternalFunction(this,7,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchRepeatSegment(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchRepeatSegmentLoop(exp,exp,cframe,env, globals);
				}
				/// <summary>
				/// Split search over the remaining arguments: the Props1 segment grows from iseg to
				/// exp while each position is tried as the VbProp form. The first fitting position
				/// is returned with a label 6 promise that resumes one cell later from tcframe5,
				/// the frame without this binding. Example: for (p q V r) where only V is a VbProp
				/// form, the match at V binds Props1 to (p q) and r goes to Props2.
				/// </summary>
				public Flowable MatchRepeatSegmentLoop(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
				Frame tcframe5 = cframe;
				Flowable matchresult = null;
							SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
						cframe = cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps1Symbol,segmentAtom));
					while (exp != Compound.nil) 
				{
					if ((matchresult = MatchRepeatItems(exp,cframe,env, globals)) != KStream.theEmptyStream)
					{
						return matchresult.interleave(new GenericPromise(this,6,exp,iseg,tcframe5,env, globals));
					}
					else 
					{
						exp = exp.cdr;
									segmentAtom.setEnd(exp);
					}
				}
				
				// Every position failed and exp is nil here, so the result is the empty stream.
				return MatchRepeatItems(exp,cframe,env, globals);
				}
				/// <summary>
				/// Checks the VbProp form, then label 5 binds everything after it as the Props2
				/// segment.
				/// </summary>
				public Flowable MatchRepeatItems(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchRepeatWfeCheck(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable BindRepeatCollection(Compound exp,Frame cframe,Environment env, Globals globals) {
					return AddRepeatSegmentBinding(exp,exp,cframe,env, globals);
				}
				/// <summary>
				/// The bound segment runs from exp to the end of the list, so it holds everything
				/// left after the VbProp form.
				/// </summary>
				public Flowable AddRepeatSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
				return cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps2Symbol,new SegmentAtom(exp,Compound.nil)));
				}
				public Flowable MatchRepeatWfeCheck(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbPropSymbol)) != null) {
					return MatchRepeatTail(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Same checks as SequenceMatcher's MatchTailAfterKeyword for the first two VbProp
				/// arguments, but label 4 binds the rest as FlagsSymbol instead of comparing it.
				/// </summary>
				public Flowable MatchRepeatTail(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					exp = exp.cdr;
				}
				                else 
				{
				                    return KStream.theEmptyStream;
				                }
				if (exp != Compound.nil) 
				{
					return MatchRepeatHead(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable BindRepeatFrame(Compound exp,Frame cframe,Environment env, Globals globals) {
					return AddRepeatFrameBinding(exp,exp,cframe,env, globals);
				}
				/// <summary>
				/// Binds FlagsSymbol to the VbProp arguments after the literal, up to the end.
				/// </summary>
				public Flowable AddRepeatFrameBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
				return cframe.addBinding(new Binding(SymbolRegistry.FlagsSymbol,new SegmentAtom(exp,Compound.nil)));
				}
				/// <summary>
				/// Same four-literal chain as in SequenceMatcher, resumed through labels 3, 2 and
				/// 1.
				/// </summary>
				public Flowable MatchRepeatHead(Sexp exp,Frame cframe,Environment env, Globals globals) {
				Frame tcframe3 = cframe;
				Flowable matchresult = null;
							matchresult = MatchRepeatLiteralFour(exp,cframe,env, globals);
						return matchresult.interleave(new GenericPromise(this,3,exp,tcframe3,env, globals));
				}
				public Flowable MatchRepeatLiteralOne(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256159)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchRepeatLiteralTwo(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256149)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchRepeatLiteralThree(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256119)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchRepeatLiteralFour(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256107)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				/// <summary>
				/// Same filter as SequenceMatcher's ResolveMatchResult; here the name tested is the
				/// one BindRepeatValue has just bound.
				/// </summary>
				public Flowable ResolveRepeatResult(Flowable matchresult,Environment env, Globals globals) {
				if (matchresult == KStream.theEmptyStream) {
return KStream.theEmptyStream;
				} else {
				Flowable mre = null;
				mre = BuildRepeatResult(env.adjoin((Frame)matchresult), globals);
				if (mre == KStream.theEmptyStream) {
				mre = KStream.theEmptyStream;
				} else {
				if (mre.isSingletonStream()) {
				if (mre != Globals.FALSE) {
				mre = matchresult;
				} else {
				mre = KStream.theEmptyStream;
				}
				} else {
				return mre.flatmap(new GenericInternalFunction(this,0,matchresult));
				}
				}
				return mre;
				}
				}
				public Flowable BuildRepeatResult(Environment env, Globals globals) {
				return env.lookupVariable(SymbolRegistry.IsPrefixStringSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Sexp)CachedConstants.m256628).crossCons(env.lookupVariable(SymbolRegistry.ControlArrayNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ShapeControlNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				}
				/// <summary>
				/// Adds a binding instead of comparing, so this element's name becomes the value
				/// every later element in the run must equal.
				/// </summary>
				public Flowable BindRepeatValue(Sexp exp,Frame cframe,Environment env, Globals globals) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ShapeControlNameSymbol,exp));
				return cframe;
				}
				/// <summary>
				/// The TypeType form must hold exactly the one cached constant, as in
				/// SequenceMatcher.
				/// </summary>
				public Flowable MatchRepeatCheckedExpression(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.TypeTypeSymbol)) != null) {
					return MatchRepeatEnd(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				public Flowable MatchRepeatEnd(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					return cframe;
				}
				else 
				{
				    return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Label 8 follows the TypeType check, 7 the prefix test, 6 resumes the split
				/// search one cell on, 5 and 4 bind Props2 and Flags, 3 to 1 run the literal chain,
				/// and 0 completes the prefix-test filter.
				/// </summary>
				public override Flowable call(int label,object[] state,Sexp arg) {
				Flowable result_ = null;
				switch (label)
				{
					case 8:
						result_ = MatchRepeatGuard((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 7:
						result_ = MatchRepeatSegment((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 6:
						result_ = MatchRepeatSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3], (Globals)state[4]);
						break;
					case 5:
						result_ = BindRepeatCollection((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 4:
						result_ = BindRepeatFrame((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 3:
						result_ = MatchRepeatLiteralThree((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,2,(Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]));
						break;
					case 2:
						result_ = MatchRepeatLiteralTwo((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,1,(Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]));
						break;
					case 1:
						result_ = MatchRepeatLiteralOne((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]);
						break;
					case 0:
						if (arg != Globals.FALSE) 
						{
							result_ = (Flowable)state[0];
						}
						else 
						{
							return KStream.theEmptyStream;
						}
						break;
				}
				return result_;
				}
				/// <summary>
				/// SchMatcherFunc entry point.
				/// </summary>
				public override Flowable match(Sexp exp,Frame cframe,Environment env, Globals globals) {
					return MatchRepeatWfe(exp,cframe,env, globals);
				}
			}
			/// <summary>
			/// Checking matcher for rule 1 and the counterpart of SequenceMatcher: same element
			/// shape and segment comparisons, but the literal in the VbProp form must be one of two
			/// alternatives instead of four. It adds no bindings.
			/// </summary>
			[Serializable]
			public class ChoiceMatcher:SchMatcherFunc
			{
				private Environment env = null;
				public ChoiceMatcher (Environment e) {env = e;}
				/// <summary>
				/// Rejects elements that are not RubyObjectSymbol forms.
				/// </summary>
				public Flowable MatchChoiceWfe(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.RubyObjectSymbol)) != null) {
					return MatchChoicePattern(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				public Flowable MatchChoicePattern(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchChoiceWfeSegment(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Compares the second argument with the bound ShapeControlNameSymbol value,
				/// applies the prefix test, then label 4 compares the next items with Props1.
				/// </summary>
				public Flowable MatchChoiceGuard(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return ResolveChoiceResult(MatchChoiceBoundValue(exp.car,cframe,env, globals), env, globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchChoiceSegment(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchChoiceItems(exp,cframe,env, globals);
				}
				/// <summary>
				/// The next items must repeat the ShapeControlProps1Symbol segment, using the same
				/// walk as MatchSegmentElements.
				/// </summary>
				public Flowable MatchChoiceItems(Compound exp,Frame cframe,Environment env, Globals globals) {
				Compound segmentEnd = null;
				Compound segmentCursor = null;
							Sexp boundValue = cframe.getBinding(SymbolRegistry.ShapeControlProps1Symbol).firstValue();
						if (boundValue is SegmentAtom) {
					SegmentAtom boundSegment = (SegmentAtom)boundValue;
					segmentEnd = boundSegment.getEnd();
					segmentCursor = boundSegment.getStart();
				} else {
throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				while (segmentCursor != segmentEnd)
				{
					if ((exp != Compound.nil) && (exp.car.equalp(segmentCursor.car)))
					{
						segmentCursor = segmentCursor.cdr;
						exp = exp.cdr;
					} 
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				
				return MatchChoiceRest(exp,cframe,env, globals);
				}
				/// <summary>
				/// The item after the Props1 items must be the VbProp form; label 3 then compares
				/// what follows with Props2.
				/// </summary>
				public Flowable MatchChoiceRest(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchChoiceHead(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchChoiceSequence(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchChoiceElements(exp,cframe,env, globals);
				}
				/// <summary>
				/// The items after the VbProp form must repeat ShapeControlProps2Symbol, and
				/// nothing may follow them.
				/// </summary>
				public Flowable MatchChoiceElements(Compound exp,Frame cframe,Environment env, Globals globals) {
				Compound segmentEnd = null;
				Compound segmentCursor = null;
							Sexp boundValue = cframe.getBinding(SymbolRegistry.ShapeControlProps2Symbol).firstValue();
						if (boundValue is SegmentAtom) {
					SegmentAtom boundSegment = (SegmentAtom)boundValue;
					segmentEnd = boundSegment.getEnd();
					segmentCursor = boundSegment.getStart();
				} else {
throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				while (segmentCursor != segmentEnd)
				{
					if ((exp != Compound.nil) && (exp.car.equalp(segmentCursor.car)))
					{
						segmentCursor = segmentCursor.cdr;
						exp = exp.cdr;
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				
				return MatchChoiceEnd(exp,cframe,env, globals);
				}
				public Flowable MatchChoiceEnd(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp == Compound.nil) 
				{
					return cframe;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// VbPropSymbol form check; a non-null result is used as a compound of arguments.
				/// </summary>
				public Flowable MatchChoiceHead(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbPropSymbol)) != null) {
					return MatchChoiceTail(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// First VbProp argument must equal the cached constant, the second goes to the
				/// two-literal chain, and label 2 compares the rest with the FlagsSymbol segment.
				/// </summary>
				public Flowable MatchChoiceTail(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					exp = exp.cdr;
				}
				                else 
				{
				                    return KStream.theEmptyStream;
				                }
				if (exp != Compound.nil) 
				{
					return BindChoiceFrame(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchChoiceFinal(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchChoiceValues(exp,cframe,env, globals);
				}
				/// <summary>
				/// Flags comparison; MatchChoiceEmpty then rejects any leftover argument.
				/// </summary>
				public Flowable MatchChoiceValues(Compound exp,Frame cframe,Environment env, Globals globals) {
				Compound segmentEnd = null;
				Compound segmentCursor = null;
							Sexp boundValue = cframe.getBinding(SymbolRegistry.FlagsSymbol).firstValue();
						if (boundValue is SegmentAtom) {
					SegmentAtom boundSegment = (SegmentAtom)boundValue;
					segmentEnd = boundSegment.getEnd();
					segmentCursor = boundSegment.getStart();
				} else {
throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				while (segmentCursor != segmentEnd)
				{
					if ((exp != Compound.nil) && (exp.car.equalp(segmentCursor.car)))
					{
						segmentCursor = segmentCursor.cdr;
						exp = exp.cdr;
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				
				return MatchChoiceEmpty(exp,cframe,env, globals);
				}
				public Flowable MatchChoiceEmpty(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp == Compound.nil) 
				{
					return cframe;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Binds nothing: it tries literal two now and literal one through the label 1
				/// promise, returning cframe unchanged on either.
				/// </summary>
				public Flowable BindChoiceFrame(Sexp exp,Frame cframe,Environment env, Globals globals) {
				Frame tcframe3 = cframe;
				Flowable matchresult = null;
							matchresult = MatchChoiceLiteralTwo(exp,cframe,env, globals);
						return matchresult.interleave(new GenericPromise(this,1,exp,tcframe3,env, globals));
				}
				public Flowable MatchChoiceLiteralOne(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256139)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchChoiceLiteralTwo(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256129)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				/// <summary>
				/// Same prefix-test filter as SequenceMatcher's ResolveMatchResult, with label 0
				/// for results of several values.
				/// </summary>
				public Flowable ResolveChoiceResult(Flowable matchresult,Environment env, Globals globals) {
				if (matchresult == KStream.theEmptyStream) {
return KStream.theEmptyStream;
				} else {
Flowable mre = null;
				mre = BuildChoiceResult(env.adjoin((Frame)matchresult), globals);
				if (mre == KStream.theEmptyStream) {
mre = KStream.theEmptyStream;
				} else {
if (mre.isSingletonStream()) {
if (mre != Globals.FALSE) {
mre = matchresult;
				} else {
mre = KStream.theEmptyStream;
				}
				} else {
return mre.flatmap(new GenericInternalFunction(this,0,matchresult));
				}
				}
				return mre;
				}
				}
				/// <summary>
				/// Same IsPrefixStringSymbol call as BuildResultExpression.
				/// </summary>
				public Flowable BuildChoiceResult(Environment env, Globals globals) {
				return env.lookupVariable(SymbolRegistry.IsPrefixStringSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Sexp)CachedConstants.m256628).crossCons(env.lookupVariable(SymbolRegistry.ControlArrayNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ShapeControlNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				}
				public Flowable MatchChoiceBoundValue(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!cframe.getBinding(SymbolRegistry.ShapeControlNameSymbol).firstValue().equalp(exp)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchChoiceWfeSegment(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.TypeTypeSymbol)) != null) {
					return MatchChoiceKeywordEnd(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				public Flowable MatchChoiceKeywordEnd(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					return cframe;
				}
				else 
				{
				    return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Label 5 follows the TypeType check, 4 the prefix test, 3 and 2 run the Props2
				/// and Flags comparisons, 1 ends the literal chain, and 0 completes the prefix-test
				/// filter.
				/// </summary>
				public override Flowable call(int label,object[] state,Sexp arg) {
				Flowable result_ = null;
				switch (label)
				{
					case 5:
						result_ = MatchChoiceGuard((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 4:
						result_ = MatchChoiceSegment((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 3:
						result_ = MatchChoiceSequence((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 2:
						result_ = MatchChoiceFinal((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 1:
						result_ = MatchChoiceLiteralOne((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]);
						break;
					case 0:
						if (arg != Globals.FALSE) 
						{
							result_ = (Flowable)state[0];
						}
						else 
						{
							return KStream.theEmptyStream;
						}
						break;
				}
				return result_;
				}
				public override Flowable match(Sexp exp,Frame cframe,Environment env, Globals globals) {
					return MatchChoiceWfe(exp,cframe,env, globals);
				}
			}
			/// <summary>
			/// Binding matcher for rule 1 and the counterpart of RepeatMatcher with two literal
			/// alternatives. It binds ShapeControlNameSymbol, ShapeControlProps1Symbol, FlagsSymbol
			/// and ShapeControlProps2Symbol for ChoiceMatcher to check on later elements.
			/// </summary>
			[Serializable]
			public class OptionalMatcher:SchMatcherFunc
			{
				private Environment env = null;
				public OptionalMatcher (Environment e) {env = e;}
				public Flowable MatchOptionalWfe(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.RubyObjectSymbol)) != null) {
					return MatchOptionalPattern(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				public Flowable MatchOptionalPattern(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchOptionalExpression(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Binds the name before the prefix test, then label 5 searches the remaining
				/// arguments for the VbProp form.
				/// </summary>
				public Flowable MatchOptionalGuard(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return ResolveOptionalResult(BindOptionalValue(exp.car,cframe,env, globals), env, globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable MatchOptionalSegment(Compound exp,Frame cframe,Environment env, Globals globals) {
					return MatchOptionalItems(exp,exp,cframe,env, globals);
				}
				/// <summary>
				/// Split search like MatchRepeatSegmentLoop: Props1 widens in place, and the label
				/// 4 promise resumes one cell past the matching position from tcframe1.
				/// </summary>
				public Flowable MatchOptionalItems(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
				Frame tcframe1 = cframe;
				Flowable matchresult = null;
							SegmentAtom segmentAtom = new SegmentAtom(iseg,exp);
						cframe = cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps1Symbol,segmentAtom));
					while (exp != Compound.nil) 
				{
					if ((matchresult = MatchOptionalRest(exp,cframe,env, globals)) != KStream.theEmptyStream)
					{
						return matchresult.interleave(new GenericPromise(this,4,exp,iseg,tcframe1,env, globals));
					}
					else 
					{
						exp = exp.cdr;
									segmentAtom.setEnd(exp);
					}
				}
				
				return MatchOptionalRest(exp,cframe,env, globals);
				}
				/// <summary>
				/// Checks the VbProp form at exp, then label 3 binds the items after it.
				/// </summary>
				public Flowable MatchOptionalRest(Compound exp,Frame cframe,Environment env, Globals globals) {
				if (exp != Compound.nil) 
				{
					return MatchOptionalChecked(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable BindOptionalFrame(Compound exp,Frame cframe,Environment env, Globals globals) {
					return AddOptionalFrameBinding(exp,exp,cframe,env, globals);
				}
				/// <summary>
				/// Binds ShapeControlProps2Symbol to the items after the VbProp form.
				/// </summary>
				public Flowable AddOptionalFrameBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
				return cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps2Symbol,new SegmentAtom(exp,Compound.nil)));
				}
				/// <summary>
				/// VbPropSymbol form check; null rejects the element.
				/// </summary>
				public Flowable MatchOptionalChecked(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbPropSymbol)) != null) {
					return MatchOptionalTail(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Requires the cached constant first and one of two literals second, then label 2
				/// binds the rest as FlagsSymbol.
				/// </summary>
				public Flowable MatchOptionalTail(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					exp = exp.cdr;
				}
				                else 
				{
				                    return KStream.theEmptyStream;
				                }
				if (exp != Compound.nil) 
				{
					return MatchOptionalHead(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env, globals));
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				}
				public Flowable BindOptionalCollection(Compound exp,Frame cframe,Environment env, Globals globals) {
					return AddOptionalSegmentBinding(exp,exp,cframe,env, globals);
				}
				/// <summary>
				/// Binds FlagsSymbol to the VbProp arguments after the literal.
				/// </summary>
				public Flowable AddOptionalSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
				return cframe.addBinding(new Binding(SymbolRegistry.FlagsSymbol,new SegmentAtom(exp,Compound.nil)));
				}
				/// <summary>
				/// Two-literal chain: literal two now, literal one through the label 1 promise.
				/// </summary>
				public Flowable MatchOptionalHead(Sexp exp,Frame cframe,Environment env, Globals globals) {
				Frame tcframe3 = cframe;
				Flowable matchresult = null;
							matchresult = MatchOptionalLiteralTwo(exp,cframe,env, globals);
						return matchresult.interleave(new GenericPromise(this,1,exp,tcframe3,env, globals));
				}
				public Flowable MatchOptionalLiteralOne(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256139)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				public Flowable MatchOptionalLiteralTwo(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if (!exp.equalp((Sexp)CachedConstants.z1256129)) {
return KStream.theEmptyStream;
				}
return cframe;
				}
				/// <summary>
				/// Prefix-test filter on the frame carrying the name BindOptionalValue just bound.
				/// </summary>
				public Flowable ResolveOptionalResult(Flowable matchresult,Environment env, Globals globals) {
				if (matchresult == KStream.theEmptyStream) {
return KStream.theEmptyStream;
				} else {
Flowable mre = null;
				mre = BuildOptionalResult(env.adjoin((Frame)matchresult), globals);
				if (mre == KStream.theEmptyStream) {
mre = KStream.theEmptyStream;
				} else {
if (mre.isSingletonStream()) {
if (mre != Globals.FALSE) {
mre = matchresult;
				} else {
mre = KStream.theEmptyStream;
				}
				} else {
return mre.flatmap(new GenericInternalFunction(this,0,matchresult));
				}
				}
				return mre;
				}
				}
				public Flowable BuildOptionalResult(Environment env, Globals globals) {
				return env.lookupVariable(SymbolRegistry.IsPrefixStringSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Sexp)CachedConstants.m256628).crossCons(env.lookupVariable(SymbolRegistry.ControlArrayNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ShapeControlNameSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				}
				/// <summary>
				/// Records this element's name for ChoiceMatcher to compare against.
				/// </summary>
				public Flowable BindOptionalValue(Sexp exp,Frame cframe,Environment env, Globals globals) {
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ShapeControlNameSymbol,exp));
				return cframe;
				}
				public Flowable MatchOptionalExpression(Sexp exp,Frame cframe,Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.TypeTypeSymbol)) != null) {
					return MatchOptionalEnd(((Compound)exp).cdr,cframe,env, globals);
				} else {
return KStream.theEmptyStream;
				}
				}
				public Flowable MatchOptionalEnd(Compound exp,Frame cframe,Environment env, Globals globals) {
				
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && (exp.car.equalp((Sexp)CachedConstants.m256552))) 
				{
					return cframe;
				}
				else 
				{
				    return KStream.theEmptyStream;
				}
				}
				/// <summary>
				/// Label 6 follows the TypeType check, 5 the prefix test, 4 resumes the split
				/// search one cell on, 3 and 2 bind Props2 and Flags, 1 ends the literal chain, and
				/// 0 completes the prefix-test filter.
				/// </summary>
				public override Flowable call(int label,object[] state,Sexp arg) {
				Flowable result_ = null;
				switch (label)
				{
					case 6:
						result_ = MatchOptionalGuard((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 5:
						result_ = MatchOptionalSegment((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 4:
						result_ = MatchOptionalItems(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3], (Globals)state[4]);
						break;
					case 3:
						result_ = BindOptionalFrame((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 2:
						result_ = BindOptionalCollection((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
						break;
					case 1:
						result_ = MatchOptionalLiteralOne((Sexp)state[0],(Frame)state[1],(Environment)state[2], (Globals)state[3]);
						break;
					case 0:
						if (arg != Globals.FALSE) 
						{
							result_ = (Flowable)state[0];
						}
						else 
						{
							return KStream.theEmptyStream;
						}
						break;
				}
				return result_;
				}
				public override Flowable match(Sexp exp,Frame cframe,Environment env, Globals globals) {
					return MatchOptionalWfe(exp,cframe,env, globals);
				}
			}
		}
}
