/*
 * Matches a call whose first argument is a string and whose other arguments number exactly ten,
 * then builds an expansion from that match. The string becomes a character list and is split
 * wherever the characters Literals.PercentChar, Literals.Digit1Char and Literals.Digit0Char occur
 * in a row. Slot0 binds the part before them and Slot1 the part after. Matches come back as a lazy
 * stream of frames, earliest split first, and each frame also binds Param1 through Param10 to the
 * ten trailing arguments. apply either expands the first frame directly or, for
 * Symbols.CallxOperator, sends every frame through the call dispatcher with label 2.
 */
namespace Zenletia.VBUpgrade.Closures19 {
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
    [System.Serializable]
    public class PatternClosure2: ClosureAtom {
        /// <summary>
        /// Picks the branch taken in apply; only 0 has a case, so any other value makes apply
        /// return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; getcopy passes null for it.
        /// </summary>
        public PatternClosure2(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Starts from an empty frame; the string match is flat-mapped through call label 1, so
        /// each split frame then gets the ten parameter bindings. An empty argument list yields the
        /// empty stream at once.
        /// </summary>
        public Flowable MatchList(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return
            exp != Compound.nil?
                MatchString(exp.car, cframe, env, globals).flatmap(
                new GenericInternalFunction( this, 1, new object[] { exp.cdr, env, globals }))
            : KStream.theEmptyStream;
        }
        public Flowable BindPatternVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly ten remaining arguments are required; nine or eleven fail with the empty
            // stream. Bindings are added in argument order, so the first trailing argument becomes
            // Param1 and the tenth Param10.
            if ( exp.Length() == 10 ) {
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param1,
                    ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param2, ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param3,
                    ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param4, ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param5,
                    ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param6, ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param7,
                    ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param8, ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param9,
                    ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(
                    Symbols.Param10, ((Flowable)exp.car)
                    ));
                exp = exp.cdr;
                // The frame itself is returned as a one-result Flowable, which the flatmap in
                // MatchList collects.
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-string first argument fails the whole match.
            if ( exp is StringAtom ) {
                return MatchCompound(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// exp is the current scan position and iseg the segment start; tmpseg is one mutable
        /// segment whose end moves forward as the scan advances, so Slot0 always covers iseg up to
        /// the current position.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The frame before Slot0 is added is kept so a resumed scan rebinds Slot0 on top of it
            // rather than stacking a second binding.
            Frame notavailablelm1 = cframe;
            Flowable discard = null;
            SegmentAtom tmpseg = new SegmentAtom(iseg , exp);
            cframe = cframe.addBinding(new Binding(
                Symbols.Slot0,
                ((Flowable)tmpseg)
                ) );
            while( exp != Compound.nil )
            {
                // Example with characters [a, M1, M2, M3, b], where M1 to M3 are the three marker
                // characters. At a, the match fails and the end advances. At M1, Slot0 covers [a]
                // and SkipKeywords binds Slot1 to [b].
                if( ( discard = SkipKeywords(exp, cframe, env, globals) ) != KStream.theEmptyStream )
                {
                    // The found frame comes first; the promise (call label 0) lazily resumes
                    // scanning one character further, so later marker occurrences become further
                    // matches only when the stream is forced.
                    return discard.interleave(new GenericPromise( this, 0,
                    new object[] { exp, iseg, notavailablelm1, env, globals }));
                }
                exp = exp.cdr;
                tmpseg.setEnd(exp);
            }
            // Reached with exp at nil, so this always yields the empty stream: no marker was
            // found.
            return SkipKeywords(exp, cframe, env, globals);
        }
        public Flowable SkipKeywords(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Each of the three checks consumes one character; running out of input or any
            // mismatch rejects this position.
            if( exp == Compound.nil
					|| !exp.car.equalp(Literals.PercentChar) )
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
					}
            if( exp == Compound.nil
					|| !exp.car.equalp(Literals.Digit1Char) )
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
					}
            if( exp == Compound.nil
					|| !exp.car.equalp(Literals.Digit0Char) )
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
					}
            // Both arguments are the position just past the third marker character.
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Slot1 spans from the given position to the end of the list, so the rest of the
            // string is captured whole.
            cframe = cframe.addBinding(new Binding(
                Symbols.Slot1,
                ((Flowable)new SegmentAtom(exp, (Compound)Compound.nil))
                ));
            return cframe;
        }
        /// <summary>
        /// Reads the bindings from env, which must already contain a match frame. The procedures
        /// bound to StringSymbol turn Slot0 and Slot1 (made into lists by crossAppend with nil)
        /// into values. StringAppend combines them with Param10 between them, and SetParamOnEwi is
        /// applied to that result followed by Param1 through Param9.
        /// </summary>
        public Flowable BuildExpansion(Environment env, Globals globals) {
            return (
            env.lookupVariable(Symbols.SetParamOnEwi)
            .apply(env.lookupVariable(Symbols.StringAppend)
            .apply(env.lookupVariable(Symbols.StringSymbol)
            .apply(env.lookupVariable(Symbols.Slot0)
            .crossAppend((Flowable)Compound.nil), (Flowable)null, globals)
            .crossCons(env.lookupVariable(Symbols.Param10)
            .crossCons(env.lookupVariable(Symbols.StringSymbol)
            .apply(env.lookupVariable(Symbols.Slot1)
            .crossAppend((Flowable)Compound.nil), (Flowable)null, globals)
            .crossCons((Flowable)Compound.nil))), (Flowable)null, globals)
            .crossCons(env.lookupVariable(Symbols.Param1)
            .crossCons(env.lookupVariable(Symbols.Param2)
            .crossCons(env.lookupVariable(Symbols.Param3)
            .crossCons(env.lookupVariable(Symbols.Param4)
            .crossCons(env.lookupVariable(Symbols.Param5)
            .crossCons(env.lookupVariable(Symbols.Param6)
            .crossCons(env.lookupVariable(Symbols.Param7)
            .crossCons(env.lookupVariable(Symbols.Param8)
            .crossCons(env.lookupVariable(Symbols.Param9)
            .crossCons((Flowable)Compound.nil)))))))))), (Flowable)null, globals));
        }
        public override Flowable call(int label, object [] state, Sexp arg) {
            Flowable retval = null;
            switch(label)
            {
                case 0 :
                    // Resumes the segment scan one character past the stored position, reusing the
                    // stored start and pre-Slot0 frame.
                    retval = MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 1 :
                    // arg is a frame produced by MatchString; it receives the ten parameter
                    // bindings.
                    retval = BindPatternVariables((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2 :
                    // The adjoined environment is written to a static field of InternalFunction
                    // before being passed on, so it is shared beyond this closure.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return retval;
        }
        public override  Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retval = null;
            Flowable matchres = null;
            switch(closureid)
            {
                case 0 :
                    matchres = MatchList(args, env, globals);
                    // Outside CallxOperator only the first match frame is expanded; later splits
                    // are never forced.
                    if( matchres != KStream.theEmptyStream ) 
                    {
						if (exp != Symbols.CallxOperator)
						{
						retval = BuildExpansion(env.adjoin((Frame)matchres.getHead()), globals);
						}
						else 
						{
						// Under CallxOperator every match frame is expanded, giving one expansion
						// per marker occurrence in the string.
						retval = matchres.flatmap(new GenericInternalFunction( this, 2, new object[] { globals }));
						}
						}
					if (matchres == KStream.theEmptyStream )
					{
						// On failure, CallxOperator gets an empty stream, a symbol is returned
						// unchanged, and any other expression raises OutOfTheLanguageException.
						if (exp == Symbols.CallxOperator)
						{
						retval = KStream.theEmptyStream;
						}
						else if (exp is SymbolAtom)
						{
							retval = exp;
						}
						else 
						{
					throw new OutOfTheLanguageException(exp);
					}
				}
                    break;
            }
            return retval;
        }
        public override ClosureAtom getcopy(Environment env) {
            // The copy keeps the branch id but uses the new environment.
            return new PatternClosure2(closureid, env, null);
        }
    }
}
