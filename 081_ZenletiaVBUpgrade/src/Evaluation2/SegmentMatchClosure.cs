/*
 * Implements four built-in closures, and closureid picks which one apply runs. Ids 3 and 1 take
 * one string argument and split its characters at the last dot into a Left segment and a dot-free
 * Right segment. They bind both segments in a frame and build a result through functions looked up
 * in the environment: AmpDot or AmpTypeDot, CompleteNameToDot, AmpId and String. Ids 2 and 0 bind
 * their single argument as Str and wrap it with AmpId or AmpType. Matching produces lazy frame
 * streams; a suspended step stores a label and saved state, and call later resumes the matching
 * method from that point.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation2
{
    /// <summary>
    /// closureid fixes the behaviour for the life of an instance, and getcopy carries it over when
    /// the closure is rebound to another environment.
    /// </summary>
    [Serializable()]
    public class SegmentMatchClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply: 3 and 1 split a string at its last dot, 2 and 0 wrap a
        /// single argument.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment handed to the base
		/// are kept.
		/// </summary>
		public SegmentMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// args is the argument list, and exp decides how results and failures are reported. When
		/// exp is CallXOperator, every matching frame becomes a result through flatmap, and no
		/// match yields the empty stream. Otherwise only the first frame is used, and no match
		/// returns exp itself if it is a symbol or else throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable obj = null;
			switch (closureid)
			{
				case 3: 
					obj = MatchHead(args, env, globals);
					if (!Object.ReferenceEquals(obj, KStream.theEmptyStream))
					{
						if ((!((Object) exp == (Object) SymbolCatalog.CallXOperator)))
						{
							// Only the head frame is used. Since only the split at the last dot
							// can succeed there is at most one frame; for "a.b.c" it binds Left to
							// "a.b" and Right to "c", and the result is built in env extended with
							// those bindings.
							result = BuildSegmentResult(env.adjoin((Frame) obj.getHead()), globals);
						}
						else
						{
							// Label 5 routes each frame back through call, which builds the same
							// result as the other branch for that frame.
							result = obj.flatmap(new GenericInternalFunction(this, 5, new Object[] {globals}));
						}
					}
					break;
				case 2: 
					// Succeeds only for exactly one argument, of any type, which is bound as Str.
					obj = BindSingleElement(args, env, globals);
					if (!Object.ReferenceEquals(obj, KStream.theEmptyStream))
					{
						result = BuildSingleResult(env.adjoin((Frame) obj.getHead()), globals);
					}
					break;
				case 1: 
					obj = MatchFirstArgument(args, env, globals);
					if (!Object.ReferenceEquals(obj, KStream.theEmptyStream))
					{
						if ((!((Object) exp == (Object) SymbolCatalog.CallXOperator)))
						{
							// Same split as case 3, but the result is built with AmpTypeDot
							// instead of AmpDot.
							result = BuildSegmentPairResult(env.adjoin((Frame) obj.getHead()), globals);
						}
						else
						{
							// Label 2 makes call build the case-1 result for each frame.
							result = obj.flatmap(new GenericInternalFunction(this, 2, new Object[] {globals}));
						}
					}
					break;
				case 0: 
					// Same single-argument check as case 2; the result uses AmpType instead of
					// AmpId.
					obj = BindFirstElement(args, env, globals);
					if (!Object.ReferenceEquals(obj, KStream.theEmptyStream))
					{
						result = BuildFirstResult(env.adjoin((Frame) obj.getHead()), globals);
					}
					break;
			}
			// Failure is tested after the switch so that all four cases share one reporting rule.
			if (Object.ReferenceEquals(obj, KStream.theEmptyStream))
			{
				if ((Object) exp == (Object) SymbolCatalog.CallXOperator)
				{
					// In a CallXOperator context failure is an empty result stream rather than an
					// error.
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol is returned unchanged as the value when nothing matched.
					return (SymbolAtom) exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Continuation entry for the GenericInternalFunction and GenericPromise objects made in
		/// this class. The label picks the step, and state holds the values packed when the object
		/// was created, read back in the same order. Labels 5, 4 and 3 serve the case-3 path;
		/// labels 2, 1 and 0 serve the case-1 path.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 5: 
					// The extended environment is also stored in the static
					// InternalFunction.addjoinresult, shared across instances, before the result
					// is built.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildSegmentResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4: 
					// Resumes the outer scan one element past the dot that just matched, so later
					// dots are tried. Left restarts from iseg on the frame saved before Left was
					// bound.
					result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3: 
					// arg is a frame from the element check; the right-hand scan continues from
					// the saved, already advanced position with it.
					result = MatchAfterMarker((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildSegmentPairResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1: 
					// Same as label 4, for the case-1 path.
					result = MatchCharSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0: 
					// Same as label 3, for the case-1 path.
					result = MatchRestWithBinding((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}

        /// <summary>
        /// Fails unless args holds exactly one element; matching starts from an empty frame.
        /// </summary>
        public Flowable MatchHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((Object) exp != (Object) Compound.nil) && ((Object) exp.cdr == (Object) Compound.nil))
            {
                return MatchStringElement(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchStringElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                // The string becomes a list of characters so dots can be compared element by
                // element.
                return MatchFromStart(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // exp and iseg start as the same list, so Left begins empty at the first character.
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans exp for a dot while Left grows from iseg up to the current position. At each dot
        /// it tries to match the rest as Right. On success, that result is interleaved with a
        /// promise that resumes the scan after the dot. For "a.b.c", the first dot leaves Right
        /// "b.c", which fails, so Left keeps growing. At the second dot Left is "a.b" and Right "c"
        /// succeeds; the resumed scan over "c" finds no dot.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame orig_cframe = cframe;
            Flowable pf1 = null;
            // setEnd mutates tseg as exp advances, and the frame holds the same object, so Left
            // always ends just before the element being tested.
            SegmentAtom tseg = new SegmentAtom(iseg, (Sexp) exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Left, tseg));

            while ((Object) exp != (Object) Compound.nil)
            {
                if (!Object.ReferenceEquals((pf1 = SkipLeadingMarker(exp, cframe, env, globals)), KStream.theEmptyStream))
                {
                    // orig_cframe rather than cframe is saved, so the resumed scan binds a fresh
                    // Left instead of adding a second binding.
                    return pf1.interleave((new GenericPromise(this, 4, new Object[] {exp, iseg, orig_cframe, env, globals})));
                }
                else
                {
                    exp = exp.cdr;
                    tseg.setEnd(exp);
                }
            }
            // Reached only with exp at nil, so this always yields the empty stream: a string with
            // no dot has no match.
            return SkipLeadingMarker(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp starts with a dot; the dot itself belongs to neither segment.
        /// </summary>
        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            //exp is the sequence to complete
            if (((Object) exp != (Object) Compound.nil) && exp.car.equalp(WellKnownAtoms.DotAtom))
            {
                exp = exp.cdr; //pass over the dot
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchAfterMarker(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Right to the elements after the dot and succeeds only if none of them is a dot.
        /// The returned frame holds both Left and Right. An empty remainder is accepted, so "a."
        /// gives Left "a" and an empty Right, and ".b" gives an empty Left.
        /// </summary>
        public Flowable MatchAfterMarker(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable pf1 = null;
            Frame orig_cframe = cframe;
            SegmentAtom tseg = new SegmentAtom(iseg, (Sexp) exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Right, tseg));

            while ((Object) exp != (Object) Compound.nil)
            {
                if (!Object.ReferenceEquals((pf1 = MatchMarkerElement(exp.car, orig_cframe, env, globals)), KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single frame lets the loop go on in place; otherwise each frame continues
                    // the scan through label 3 from the advanced position.
                    if (pf1.isSingletonStream())
                    {
                        orig_cframe = (Frame) pf1.getHead();
                    }
                    else
                    {
                        return pf1.flatmap(new GenericInternalFunction(this, 3, new Object[] {exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // A dot inside the remainder arrives here with exp not nil, so EndOfMatch
                    // fails this split.
                    return EndOfMatch(exp, cframe, env, globals);
                }
                // Grows Right to include the element just accepted.
                tseg.setEnd(exp);
            }
            return EndOfMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts IsMarkerElement: it passes the frame on for any element that is not a dot and
        /// fails on a dot.
        /// </summary>
        public Flowable MatchMarkerElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (Object.ReferenceEquals(IsMarkerElement(exp, cframe, env, globals), KStream.theEmptyStream))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the whole list has been consumed.
        /// </summary>
        public Flowable EndOfMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object) exp == (Object) Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable IsMarkerElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(WellKnownAtoms.DotAtom))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reads Left and Right from env, turns each segment into a list with crossAppend and then
        /// into a string with String, each wrapped as a one-element argument list by crossCons.
        /// AmpDot is then called with two arguments: CompleteNameToDot of the Left string and AmpId
        /// of the Right string. Every function is looked up in env at call time.
        /// </summary>
        public Flowable BuildSegmentResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.CompleteNameToDot).apply(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.Left).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.Right).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Unlike MatchHead, the argument is not type-checked: any single element is bound as Str.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((Object) exp != (Object) Compound.nil) && ((Object) exp.cdr == (Object) Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BuildSingleResult(Environment env, Globals globals)
        {
            // Calls AmpId with Str as its only argument.
            return env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Case-1 counterpart of MatchHead; the steps after it mirror the case-3 ones but resume
        /// through labels 1, 0 and 2.
        /// </summary>
        public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((Object) exp != (Object) Compound.nil) && ((Object) exp.cdr == (Object) Compound.nil))
            {
                return MatchStringArgument(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchStringArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchCharSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as MatchSegmentSequence, resuming after each dot through label 1.
        /// </summary>
        public Flowable MatchCharSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame orig_cframe = cframe;
            Flowable pf1 = null;
            SegmentAtom tseg = new SegmentAtom(iseg, (Sexp) exp);

            cframe = cframe.addBinding(new Binding(SymbolCatalog.Left, tseg));
            while ((Object) exp != (Object) Compound.nil)
            {
                if (!Object.ReferenceEquals((pf1 = SkipLeadingMarkerAlt(exp, cframe, env, globals)), KStream.theEmptyStream))
                {
                    return pf1.interleave((new GenericPromise(this, 1, new Object[] {exp, iseg, orig_cframe, env, globals})));
                }
                else
                {
                    exp = exp.cdr;
                    tseg.setEnd(exp);
                }
            }
            return SkipLeadingMarkerAlt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same as SkipLeadingMarker, but continues into MatchRestWithBinding.
        /// </summary>
        public Flowable SkipLeadingMarkerAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            //exp is the sequence to complete
            if (((Object) exp != (Object) Compound.nil) && exp.car.equalp(WellKnownAtoms.DotAtom))
            {
                exp = exp.cdr; //pass over the dot
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchRestWithBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same as MatchAfterMarker, with multiple frames fanned out through label 0.
        /// </summary>
        public Flowable MatchRestWithBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame orig_cframe = cframe;
            Flowable pf1 = null;
            SegmentAtom tseg = new SegmentAtom(iseg, (Sexp) exp);

            cframe = cframe.addBinding(new Binding(SymbolCatalog.Right, tseg));
            while ((Object) exp != (Object) Compound.nil)
            {
                if (!Object.ReferenceEquals((pf1 = IsMarkerCheck(exp.car, orig_cframe, env, globals)), KStream.theEmptyStream))
                {
                    exp = exp.cdr;

                    if (pf1.isSingletonStream())
                    {
                        orig_cframe = (Frame) pf1.getHead();
                    }
                    else
                    {
                        return pf1.flatmap(new GenericInternalFunction(this, 0, new Object[] {exp, iseg, env, globals}));
                    }
                }
                else
                {
                    return EndOfMatchAlt(exp, cframe, env, globals);
                }
                tseg.setEnd(exp);
            }
            return EndOfMatchAlt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Passes the frame for non-dot elements and fails on a dot.
        /// </summary>
        public Flowable IsMarkerCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (Object.ReferenceEquals(MatchMarkerCheck(exp, cframe, env, globals), KStream.theEmptyStream))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EndOfMatchAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((Object) exp == (Object) Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchMarkerCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(WellKnownAtoms.DotAtom))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same construction as BuildSegmentResult, except the outer call goes to AmpTypeDot.
        /// </summary>
        public Flowable BuildSegmentPairResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.AmpTypeDot).apply(env.lookupVariable(SymbolCatalog.CompleteNameToDot).apply(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.Left).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.Right).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((Object) exp != (Object) Compound.nil) && ((Object) exp.cdr == (Object) Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BuildFirstResult(Environment env, Globals globals)
        {
            // Calls AmpType with Str as its only argument.
            return env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil), null, globals);
        }

		/// <summary>
		/// Keeps closureid so the copy behaves the same in the new environment; globals is passed
		/// as null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentMatchClosure(closureid, env, null);
		}
    }
}
