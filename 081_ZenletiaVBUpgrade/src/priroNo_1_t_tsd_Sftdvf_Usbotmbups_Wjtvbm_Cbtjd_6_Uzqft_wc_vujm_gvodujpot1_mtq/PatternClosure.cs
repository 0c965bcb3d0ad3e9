/*
 * Provides four callable closures selected by closureid: one accepts two arguments and yields
 * false, and three accept one argument and, when it is a string containing a DotChar, pass part of
 * it to whatever SymbolAtoms.String is bound to. apply checks the argument list with a matcher
 * that builds a frame, adjoins that frame to the captured environment and runs the body. Each body
 * scans the string's character list, binding S1 to the text before a chosen dot and RightSide to
 * the text after it, and uses the first frame found. Pending alternatives re-enter through call,
 * using a numeric label and a state array whose order the callers and call share.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

    /// <summary>
    /// Closure atom whose behaviour is chosen by closureid. It holds no state beyond that id and
    /// the environment passed to the base constructor, so getcopy can rebuild it from those two
    /// values.
    /// </summary>
    [System.Serializable()]
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Argument matcher for closureid 3. It succeeds only when exactly two arguments are
        /// passed, and then returns a fresh frame with X bound to the first and Y to the second.
        /// Any other count yields theEmptyStream, which apply treats as a failed match. Each
        /// argument is cast to Flowable, so an argument of another type throws
        /// InvalidCastException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                // The first argument is bound before exp moves on, so for the arguments (a b) X is
                // a and Y is b.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for closureid 3. It ignores the X and Y bindings in env and always returns
        /// Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Argument matcher for closureid 2. It accepts exactly one argument and binds it to
        /// CompleteName for ExpandBodyCore to read. Zero arguments (nil) or more than one (a
        /// non-nil cdr) give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The short-circuit || means exp.cdr is read only after the nil test has failed, so an
            // empty argument list never reaches it.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
            }
            // The argument is cast to Flowable, so an argument of another type throws
            // InvalidCastException here.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Body for closureid 2. It only forwards to ExpandBodyCore, where the matching and the
        /// fall-back happen.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return this.ExpandBodyCore(env, globals);
        }

        /// <summary>
        /// Strips a leading part from the dotted name bound to CompleteName and passes the rest to
        /// the String binding, or returns the name unchanged when neither rule matches. The
        /// fixed-prefix rule is tried first. That prefix itself contains two DotChar characters, so
        /// if the first-dot rule ran first it would remove only the text up to the first dot. For
        /// "A.B.C", which lacks the prefix, RightSide becomes "B.C".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            // CompleteName holds a Flowable. Its head is the actual argument value, which may be a
            // StringAtom or any other Sexp.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.CompleteName)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		// Each matcher returns a stream of frames. Only its head, the first match, is adjoined
    		// and used.
    		if ( (result = this.MatchStringPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
    		{
    			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).getHead());
    			// RightSide is bound to a SegmentAtom. crossAppend onto nil turns it into the
    			// argument list for the String binding, which is applied with a null exp argument.
    			return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.RightSide).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    		}
    		// First-dot rule: RightSide is everything after the first DotChar. For the characters
    		// of "A.B.C" the scan stops at index 1, binding S1 to "A" and RightSide to "B.C".
    		if ( (result = this.MatchStringSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
    		{
    			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).getHead());
    			return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.RightSide).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    		}
    		// Neither rule matched, because the value is not a string or has no dot. An empty
    		// frame is adjoined and the original CompleteName value is returned.
    		cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe).getHead());
    		// Returns the Flowable bound to CompleteName rather than its head, so the caller gets
    		// back exactly what apply bound.
    		return env.lookupVariable(SymbolAtoms.CompleteName);
        }

        /// <summary>
        /// Entry point for the first-dot rule. Only StringAtom values are split; anything else
        /// yields theEmptyStream, so ExpandBodyCore falls through to its default.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return this.MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the scan with iseg and exp both at the head of the character list, so the S1
        /// segment starts empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans left to right for a DotChar. S1 is bound once to a SegmentAtom that runs from iseg
        /// up to the current position. Because setEnd moves its end as the loop advances, S1 covers
        /// exactly the characters already skipped when a tail match succeeds. frameSaver keeps the
        /// frame as it was on entry, without S1, so a resumed scan in call can bind its own S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameSaver = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Start equals end here, so S1 is empty until the first setEnd.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentSaver = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, segmentSaver));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ( (result = this.MatchSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    // On a match, the remaining splits are wrapped in a GenericPromise with label
                    // 4, and interleave merges them with this result. call unpacks the promise
                    // state as {exp, iseg, frameSaver, env, globals}, so this array order must not
                    // change.
                    return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, frameSaver, env, globals }));
                }
                // Advancing past a non-dot character also extends S1 to include it. Both steps
                // must stay together, or S1 would lag behind exp.
                exp = exp.cdr;
                segmentSaver.setEnd(exp);
            }
            // exp is nil here, so this call can only return theEmptyStream. A string with no
            // DotChar never matches.
            return this.MatchSegmentTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when the current character is DotChar, and then binds RightSide to the
        /// characters after it. A nil position or any other character returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RightSide to a SegmentAtom running from exp to the end of the list (nil); the iseg
        /// parameter is not read. It returns the extended frame, and the callers take its head as
        /// the frame to adjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RightSide, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Entry point for the fixed-prefix rule. Like MatchStringSegment, it only accepts
        /// StringAtom values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return this.MatchLiteralSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the character list against ten fixed KnownNameAtoms characters in order:
        /// LetterV, LetterB, DotChar, LetterG, LetterLowerL, LetterLowerO, LetterLowerB,
        /// LetterLowerA, LetterLowerL, DotChar. Each step makes one equalp test. Any mismatch, or
        /// running out of characters early, returns theEmptyStream. On full success, everything
        /// after the final DotChar is bound to RightSide; if the list ends right after the prefix,
        /// RightSide is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            // Each step checks for nil before reading car, so an input shorter than the prefix
            // fails instead of reading past the end.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterV)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterB)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterG)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterLowerL)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterLowerO)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterLowerB)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterLowerA)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.LetterLowerL)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now points at the first character after the prefix.
            return this.BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same binding as BindSegmentRest: RightSide covers exp to the end of the list, and iseg
        /// is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RightSide, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Argument matcher for closureid 1, with the same behaviour as MatchSingleArg: exactly one
        /// argument, bound to CompleteName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Body for closureid 1. It forwards to ExpandAlternativeCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return this.ExpandAlternativeCore(env, globals);
        }

        /// <summary>
        /// Passes the text after the last DotChar of the CompleteName string to the String binding.
        /// With no dot, or a non-string value, the value is returned unchanged. For "A.B.C"
        /// RightSide becomes "C", and for "A." it is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternativeCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            // Reads the argument as ExpandBodyCore does: the head of the Flowable bound to
            // CompleteName.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.CompleteName)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if ( (result = this.MatchAlternativeInput(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
    		{
    			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).getHead());
    			// Unlike ExpandSequenceCore, this body passes RightSide, the part after the split,
    			// rather than S1.
    			return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.RightSide).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    		}
    		cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe).getHead());
    		return env.lookupVariable(SymbolAtoms.CompleteName);
        }

        /// <summary>
        /// Only StringAtom input is scanned; other values give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return this.MatchAlternativeChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Begins with an empty S1 at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return this.MatchAlternativeLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as MatchSegmentLoop, but each candidate DotChar is tested with
        /// MatchAlternativeTail, which also requires that no DotChar follows. As a result, only the
        /// last dot can produce a match. Earlier dots are skipped and S1 keeps growing through
        /// them. For "A.B.C" the dot at index 1 fails, and the one at index 3 succeeds with S1 =
        /// "A.B".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameSaver = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentSaver = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, segmentSaver));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ( (result = this.MatchAlternativeTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    // Further splits go into a GenericPromise with label 3. call resumes this loop
                    // from state[0].cdr with the saved iseg and the entry frame, so this state
                    // array order must match case 3 of call.
                    return result.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, frameSaver, env, globals }));
                }
                exp = exp.cdr;
                segmentSaver.setEnd(exp);
            }
            // Reached with exp at nil, which MatchAlternativeTail always rejects, so a dot-free
            // string yields theEmptyStream.
            return this.MatchAlternativeTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the current character to be DotChar, then checks the rest with
        /// MatchAlternativeSegments, which starts a fresh segment right after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.MatchAlternativeSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RightSide to a segment starting at exp and walks forward. It accepts each
        /// character that MatchOptionalItem lets through and extends the segment's end after each
        /// one. It succeeds only if the walk reaches nil; a rejected character (a DotChar) sends a
        /// non-nil exp to CheckSegmentEnd, which fails. So "B.C" fails at the dot, and "C" returns
        /// the frame with RightSide = "C".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameSaver = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentSaver = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds segmentSaver itself, so the later setEnd calls change what
            // RightSide covers.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RightSide, segmentSaver));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ( (result = this.MatchOptionalItem(exp.car, frameSaver, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    // A singleton result keeps the loop going with that frame. Otherwise each
                    // frame is continued through flatmap and label 2, and call passes each frame
                    // in as arg.
                    if (result.isSingletonStream())
                    {
                        frameSaver = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        // The state array is {exp, iseg, env, globals}, with the frame supplied
                        // separately as arg; case 2 of call depends on this order. exp has already
                        // moved past the accepted character.
                        return result.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // The item was rejected while characters remain, so this returns
                    // theEmptyStream.
                    return this.CheckSegmentEnd(exp, cframe, env, globals);
                }
                segmentSaver.setEnd(exp);
            }
            // The whole rest was accepted and exp is nil, so the frame holding RightSide is
            // returned.
            return this.CheckSegmentEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts MatchLiteralItem: a DotChar yields theEmptyStream, and any other item returns
        /// the given frame unchanged. In effect, it accepts every non-dot character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (this.MatchLiteralItem(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds with cframe only when exp is nil, meaning every character was consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
        }

        /// <summary>
        /// Returns cframe when exp equals DotChar under equalp, and theEmptyStream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.DotChar))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
        }

        /// <summary>
        /// Argument matcher for closureid 0. It makes the same single-argument check as
        /// MatchSingleArg and binds CompleteName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCapture(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Body for closureid 0. It forwards to ExpandSequenceCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return this.ExpandSequenceCore(env, globals);
        }

        /// <summary>
        /// Uses the same last-dot split as ExpandAlternativeCore but passes S1, the text before the
        /// last DotChar, to the String binding. For "A.B.C" that is "A.B". With no dot, or a
        /// non-string value, the CompleteName value comes back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequenceCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolAtoms.CompleteName)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if ( (result = this.MatchSequenceInput(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
    		{
    			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result).getHead());
    			// S1 here is the segment built by MatchSequenceLoop, ending just before the dot
    			// that matched.
    			return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    		}
    		cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe).getHead());
    		return env.lookupVariable(SymbolAtoms.CompleteName);
        }

        /// <summary>
        /// Only StringAtom input is scanned; anything else yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return this.MatchSequenceChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts with iseg and exp at the head, so S1 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            return this.MatchSequenceLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Twin of MatchAlternativeLoop for closureid 0: S1 grows over skipped characters, and
        /// MatchSequenceTail accepts only a DotChar with no DotChar after it. For "A..B", the dot
        /// at index 1 fails because the next item is a dot. The dot at index 2 then matches, with
        /// S1 = "A." and RightSide = "B".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameSaver = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentSaver = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, segmentSaver));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ( (result = this.MatchSequenceTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    // Label 1 makes call resume this loop from the character after the dot, using
                    // state {exp, iseg, frameSaver, env, globals}.
                    return result.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, frameSaver, env, globals }));
                }
                exp = exp.cdr;
                segmentSaver.setEnd(exp);
            }
            // exp is nil here, so this returns theEmptyStream for a string without any DotChar.
            return this.MatchSequenceTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts the position only when it is DotChar, then requires the remainder to be dot-free
        /// via MatchSequenceSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.DotChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.MatchSequenceSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same walk as MatchAlternativeSegments: RightSide is bound to the rest after the dot, and
        /// the match succeeds only if no later DotChar is met.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameSaver = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentSaver = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RightSide, segmentSaver));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ( (result = this.MatchSequenceItem(exp.car, frameSaver, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        // Item accepted: the frame carried forward is the head of the result,
                        // which MatchSequenceItem returns unchanged.
                        frameSaver = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    }
                    else
                    {
                        // Continuation label 0 uses state {exp, iseg, env, globals}, and each
                        // frame is given to call as arg.
                        return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // A DotChar was found before the end, so CheckSequenceEnd gets a non-nil exp
                    // and fails.
                    return this.CheckSequenceEnd(exp, cframe, env, globals);
                }
                segmentSaver.setEnd(exp);
            }
            return this.CheckSequenceEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts any item that is not DotChar by returning the frame, and rejects DotChar with
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (this.MatchSequenceLiteral(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only once the whole list has been consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
        }

        /// <summary>
        /// Plain DotChar test under equalp, returning the frame on a match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	
        {
            if (exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom)KnownNameAtoms.DotChar))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;;
        }

        /// <summary>
        /// Re-entry point for the GenericPromise and GenericInternalFunction objects built in this
        /// class, dispatched on the label each was created with. Labels 4, 3 and 1 resume the
        /// dot-scanning loops one character past the dot stored in state[0], taking iseg, the entry
        /// frame, env and globals from indexes 1 to 4. Labels 2 and 0 resume the segment walks,
        /// taking exp, iseg, env and globals from indexes 0 to 3 and the frame from arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label) 
            {
                case 4:
                    // state[0] is the DotChar position that already matched. Taking its cdr keeps
                    // the resumed scan from producing the same split twice.
                    result = this.MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 3:
                    result = this.MatchAlternativeLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 2:
                    // Here arg is one frame from the multi-frame result that was flatmapped, and
                    // it becomes the walk's starting frame.
                    result = this.MatchAlternativeSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    result = this.MatchSequenceLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    result = this.MatchSequenceSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return result;
        }    

        /// <summary>
        /// Selects which matcher and body apply runs: 3 for the two-argument closure that returns
        /// false, and 2, 1 and 0 for the three single-argument string splitters.
        /// </summary>
        public int closureid;

        /// <summary>
        /// Stores only the id. env goes to the ClosureAtom base and becomes the this.env that apply
        /// extends; globals is not kept.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
        {	
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the matcher chosen by closureid. On success, it adjoins the matcher's frame to the
        /// closure's environment and evaluates the body in it. A mismatched argument list is not an
        /// error by itself; the outcome then depends on exp, as handled after the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch (this.closureid) 
            {
                case 3:
                    // The matcher's result is kept in cframe so that the check after the switch
                    // can tell a failed match from a successful one.
                    cframe = this.MatchPairArgs(args, this.env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                    {
                        // getHead of the matcher result is the frame, and adjoin layers it over
                        // the captured environment for the body's lookups.
                        result = this.ReturnFalse(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    }
                    break;
                case 2:
                    cframe = this.MatchSingleArg(args, this.env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                    {
                        result = this.ExpandBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    }
                    break;
                case 1:
                    cframe = this.MatchSingleBinding(args, this.env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                    {
                        result = this.ExpandAlternative(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    }
                    break;
                case 0:
                    cframe = this.MatchSingleCapture(args, this.env, globals);
                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
                    {
                        result = this.ExpandSequence(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
                    }
                    break; 
            }
            // Failed match. When exp is SymbolAtoms.Callxoperator, the call yields theEmptyStream.
            // When exp is some other SymbolAtom, that symbol itself is returned. Anything else
            // throws OutOfTheLanguageException carrying exp.
            if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            { 
                if (exp == SymbolAtoms.Callxoperator)
                { 
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a fresh closure with the same closureid bound to the given environment. null is
        /// passed for globals, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)	
        {	
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq.PatternClosure(this.closureid, env, null);
        }
    }
}
