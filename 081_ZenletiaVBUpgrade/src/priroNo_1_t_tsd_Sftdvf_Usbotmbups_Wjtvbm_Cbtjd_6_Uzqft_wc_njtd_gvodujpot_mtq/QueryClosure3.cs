/*
 * Implements four small matching rules in one closure type, with closureid choosing the rule that
 * apply runs. Each rule's matcher returns KStream.theEmptyStream on failure or a stream of frames
 * on success. apply adjoins a match frame to the closure's environment and passes it to a builder
 * method that produces the answer. When exp is SymbolAtoms.CallXOperator, every match is mapped
 * instead of only the first. Those mappings go through GenericInternalFunction or GenericPromise
 * callbacks, which re-enter through call with an integer label and a state array whose layout must
 * match the site that created it.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    [System.Serializable]
    public class QueryClosure3
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Selects the rule body that apply runs, from 0 to 3; getcopy passes it on, so copies keep
        /// the same rule.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only env reaches the base closure, and it is the environment that
        /// every match frame is adjoined to.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// exp serves as both mode and default: SymbolAtoms.CallXOperator asks for a stream of all
        /// answers, empty when nothing matches. Any other value takes only the first match's
        /// answer. On no match, a SymbolAtom exp is returned as it is and anything else throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // tmps holds the matcher's result; whether it is the very KStream.theEmptyStream
            // object after the switch decides if the fallback below runs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmps = null;
            switch (closureid)
            {
                // Rule 3 matches only an empty argument list, using PairFrame.nil as its frame,
                // and calls ApplyIfFalse directly in both modes, so CallXOperator mode gets that
                // result rather than a flatmap.
                case 3:
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        tmps = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = ApplyIfFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmps.getHead()), globals);
                    }
                    else
                    {
                        // Any argument makes this rule fail, leaving the fallback below to pick
                        // the result.
                        tmps = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Rule 2 matches one string argument that starts with the fixed prefix checked in
                // MatchHeaderKeywords, binding Rest to the characters after it, and answers with a
                // string rebuilt by ApplyQueryTemplate.
                case 2:
                    tmps = EvaluateSingleClause(args, env, globals);
                    if (tmps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            res = ApplyQueryTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmps.getHead()), globals);
                        }
                        else
                        {
                            // Label 3 sends each frame back through call, which adjoins it and
                            // runs ApplyQueryTemplate, so the result holds one string per match.
                            res = tmps.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }

                    break;
                // Rule 1 matches one argument equal to ObjectTypeName or AmbiguousScalarSuffix and
                // answers ObjectKeyword for each match.
                case 1:
                    tmps = EvaluateSingleBody(args, env, globals);
                    if (tmps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.CallXOperator)
                        {
                            res = GetNilResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmps.getHead()), globals);
                        }
                        else
                        {
                            // Label 1 maps each frame to GetNilResult through call, giving one
                            // ObjectKeyword per match.
                            res = tmps.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                // Rule 0 matches one argument equal to VbDataXAttribute and answers
                // VbDataAttribute; it has no CallXOperator branch, so that mode also gets the bare
                // answer rather than a flatmap.
                case 0:
                    tmps = MatchNilElement(args, env, globals);
                    if (tmps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = GetAlternateResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmps.getHead()), globals);
                    }
                    break;

            }
            // Example: rule 0 given two arguments gets theEmptyStream from MatchNilElement. With
            // exp as CallXOperator, apply returns theEmptyStream; with exp a symbol, it returns
            // that symbol; with any other exp, it throws OutOfTheLanguageException.
            if (tmps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.CallXOperator)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return res;
        }

        /// <summary>
        /// The copy keeps closureid but is bound to the given environment; passing null globals has
        /// no effect, since the constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure3(closureid, env, null);
        }

        /// <summary>
        /// Callback entry for the flatmap and promise objects built in this class; label picks the
        /// continuation, and state is unpacked by position, so the order here must match the
        /// object[] built at each creation site.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label)
            {
                case 3:
                    // addjoinresult is a static field on InternalFunction shared by every user of
                    // it, so it is written and read back within this case and its value only holds
                    // right after this assignment.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = ApplyQueryTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    // Label 2 comes from ProcessClauses, whose state packs lexp, iseg, env and
                    // globals in that order; arg is cast to Frame as it is, not through getHead.
                    res = ProcessClauses((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = GetNilResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    // Label 0 is the promise from InterleaveWithPromise, forced when the
                    // interleave reaches its second branch; state holds exp, the starting frame,
                    // env and globals, and arg is not read.
                    res = CheckEndSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Ignores both arguments and always returns the constant VbDataAttribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetAlternateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
		    return UpgradeConstants.VbDataAttribute;
        }

        /// <summary>
        /// Succeeds with the empty frame PairFrame.nil only for a one-element list whose element
        /// equals VbDataXAttribute; an empty list, a longer list or a different element gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.VbDataXAttribute))
            {
                return cframe;
		    }
		    else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
        }

        /// <summary>
        /// Ignores both arguments and always returns the constant ObjectKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetNilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return UpgradeConstants.ObjectKeyword;
        }
    
        /// <summary>
        /// Builds the list CharUpperV, CharUpperB, UnderscoreChar followed by the elements bound to
        /// Rest, then applies the procedure bound to SymbolAtoms.String to it. For example, if Rest
        /// holds c1 c2, String receives the five elements CharUpperV CharUpperB UnderscoreChar c1
        /// c2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQueryTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
		    return env.lookupVariable(SymbolAtoms.String).apply(
				    UpgradeConstants.CharUpperV.crossCons(
				    UpgradeConstants.CharUpperB.crossCons(
				    UpgradeConstants.UnderscoreChar.crossCons(
				    env.lookupVariable(SymbolAtoms.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Accepts exactly one argument; an empty list or a list of two or more fails before any
        /// character is examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return EvaluateStringAtom(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Only a StringAtom is matched, as its list of characters; any other kind of expression
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return MatchHeaderKeywords((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList()), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Consumes nine fixed characters in order: TildeChar, CharLowerV, CharLowerI, CharLowerR,
        /// CharLowerT, CharLowerU, CharLowerA, CharLowerL and UnderscoreChar. Each step returns the
        /// empty stream if the list ends early or the next character differs. What remains goes to
        /// ProcessClauses both as the list to scan and as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeaderKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // prova2 is true on failure; the nil test comes first, so car is never read from an
            // empty list.
            bool prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.TildeChar);
            if(!prova2)
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;  

                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.CharLowerV);
            if(!prova2)
                exp = exp.cdr;
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.CharLowerI);
            if(!prova2)
                exp = exp.cdr;
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.CharLowerR);
            if(!prova2)
                exp = exp.cdr;
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.CharLowerT);
            if(!prova2)
                exp = exp.cdr;
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.CharLowerU);
            if(!prova2)
                exp = exp.cdr;
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.CharLowerA);
            if(!prova2)
                exp = exp.cdr;
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.CharLowerL);
            if(!prova2)
                exp = exp.cdr;
            else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                
                          prova2 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(UpgradeConstants.UnderscoreChar);
            if (!prova2)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A string that is exactly the prefix arrives here as Compound.nil, and ProcessClauses
            // then binds Rest to an empty segment.
            return ProcessClauses(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Skips the leading elements that MatchSymbolFrame accepts, those equal to AtChar, then
        /// binds Rest to everything after them. For example, the remainder AtChar AtChar c1 gives
        /// Rest the segment c1, while c1 AtChar gives the segment c1 AtChar, because scanning stops
        /// at the first element that does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lexp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisLoop = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe=cframe;
            while ((lexp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((thisLoop = MatchSymbolFrame(lexp.car, ccframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    lexp = lexp.cdr;
                    // A single frame is carried into the next step. A stream of several frames
                    // hands the rest of the list to label 2 of call, so each frame resumes the
                    // scan from this point.
                    if (thisLoop.isSingletonStream())
                    {
                        ccframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)thisLoop.getHead();
                    }
                    else
                    {
                        return thisLoop.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { lexp, iseg, env, globals }));
                    }

                }
                else
                {
                    // The first element that fails ends the scan, and lexp, which still points at
                    // it, becomes the Rest segment.
                    return ExtendWithSegment(lexp, cframe, env, globals);
                }
            }
            // Reached when every element matched AtChar; lexp is then Compound.nil, so Rest binds
            // to an empty segment.
            return ExtendWithSegment(lexp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lexp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
		// Passes lexp as both the segment and iseg.
		return BindSegmentFrame(lexp, lexp, cframe, env, globals);
	
        }

        /// <summary>
        /// Returns cframe extended with SymbolAtoms.Rest bound to a SegmentAtom running from exp to
        /// Compound.nil, that is, the whole remaining list; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            cframe = cframe.addBinding(
				    new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest,
				    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // On a match the input frame is returned unchanged, so skipping AtChar elements adds
            // no bindings.
            if (exp.equalp(UpgradeConstants.AtChar))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Tests whether GenerateCSharp holds the Globals.FALSE object itself, compared by
        /// reference. If so, it calls GetProject with no arguments, passes that result to the
        /// procedure bound to QualaraProjectInfoGetSolutionPrjName, and joins the name with
        /// UpgradeStubsSuffix through StringAppend. Otherwise it returns the constant
        /// UpgradeStubsName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIfFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            if (env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolAtoms.StringAppend).apply(
                    env.lookupVariable(SymbolAtoms.QualaraProjectInfoGetSolutionPrjName).apply(
                    env.lookupVariable(SymbolAtoms.GetProject).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                    UpgradeConstants.UpgradeStubsSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            return UpgradeConstants.UpgradeStubsName;
        }
    
        /// <summary>
        /// Accepts exactly one argument and tests it against two constants; any other list length
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return InterleaveWithPromise(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Puts the ObjectTypeName test first and defers the AmbiguousScalarSuffix test in a
        /// promise, so the frame stream gets one entry for each constant the argument equals.
        /// ccframe keeps the starting frame for the deferred test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe = cframe;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = null;
                    exp1 = CheckStartSymbol(exp, cframe, env, globals);
		    return exp1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object [] { exp, ccframe, env, globals }));//promise	
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStartSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches by equalp against ObjectTypeName, returning the frame unchanged on success.
            if (exp.equalp(UpgradeConstants.ObjectTypeName))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matches by equalp against AmbiguousScalarSuffix, returning the frame unchanged on
            // success.
            if (exp.equalp(UpgradeConstants.AmbiguousScalarSuffix))
            {
                    return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

}
