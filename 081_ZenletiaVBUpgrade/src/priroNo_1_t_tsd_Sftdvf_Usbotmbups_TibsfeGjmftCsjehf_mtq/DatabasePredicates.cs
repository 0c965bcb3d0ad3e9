/*
 * Implements a matching property that accepts an expression only when it is the IdAmpMarker
 * functor applied to exactly one argument and a follow-up condition holds. smatch builds a frame
 * that binds IdName to that argument and IdRef to the whole expression. It then evaluates
 * EvaluateCondition in the environment extended with that frame and keeps the frame only for
 * non-FALSE results. Deferred steps, namely stream continuations and lazy promises, come back
 * through call with a numeric label that selects which step resumes.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
    [SerializableAttribute()]
    public class DatabasePredicates : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {

        /// <summary>
        /// Yields FALSE unless no conversion is under way, IdRef is not in a dot and IdRef's
        /// complete name contains the DotCharacter; when all three hold, the result is whatever
        /// IsSharedFilesBridgeReported returns for IdName.
        /// </summary>
        public Flowable EvaluateCondition(Environment env, Globals globals)
        {
            Flowable notConverting;

            // The flag is inverted into notConverting, so a set flag (any head other than FALSE)
            // ends the check with FALSE.
            if (env.lookupVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement).getHead() != Globals.FALSE)
            {
                notConverting = Globals.FALSE;
            }
            else
            {
                notConverting = Globals.TRUE;
            }

            if (notConverting.getHead() != Globals.FALSE)
            {
                Flowable notInDot;

                // Calls the IsInDot method on the IdRef bound by the match; a non-FALSE answer
                // makes notInDot FALSE and rejects.
                if (MUtils.the_sexecuting(SymbolCatalog.IsInDot, env.lookupVariable(SymbolCatalog.IdRef)).getHead() != Globals.FALSE)
                {
                    notInDot = Globals.FALSE;
                }
                else
                {
                    notInDot = Globals.TRUE;
                }

                if (notInDot.getHead() != Globals.FALSE)
                {
                    // The single argument list is built by consing IdName onto nil before applying
                    // the looked-up procedure.
                    return CompleteNameHasDot(env, globals).getHead() != Globals.FALSE ? env.lookupVariable(SymbolCatalog.IsSharedFilesBridgeReported).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals) : Globals.FALSE;
                }

                return Globals.FALSE;
            }

            return Globals.FALSE;
        }

        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchIdAmp(exp, cframe, env, globals);
        }

        /// <summary>
        /// Asks the symbol table for IdRef's complete name and reports TRUE when the dotted-string
        /// matcher finds at least one split, that is, at least one DotCharacter in the name.
        /// </summary>
        public Flowable CompleteNameHasDot(Environment env, Globals globals)
        {
            #region Variable

            Sexp completeName;
            Flowable matchResult = null;
            Frame frame = PairFrame.nil;

            #endregion
            #region logic

            // Only the head of the GetCompleteName result is used as the name.
            completeName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(Compound.nil), null, globals).getHead();
            if ((matchResult = MatchDottedString(completeName, frame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }

            return Globals.FALSE;

            #endregion
        }

        /// <summary>
        /// A name that is not a StringAtom never matches, so CompleteNameHasDot returns FALSE for
        /// it.
        /// </summary>
        public Flowable MatchDottedString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchDottedChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchDottedChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the character list, growing a prefix segment from iseg up to the current position,
        /// and at each DotCharacter yields a frame with S1 as the prefix and S2 as the rest. For
        /// example, the characters "a.b" yield S1 = "a" and S2 = "b".
        /// </summary>
        public Flowable MatchPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            #region Variable

            Flowable dotMatch = null;
            // The segment starts empty (start and end both exp) and is mutated by setEnd, so the
            // S1 binding already in the frame sees the grown prefix.
            SegmentAtom prefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            Frame initialFrame = cframe;

            #endregion
            #region logic

            // The caller's frame is kept in initialFrame so that resumed searches do not carry the
            // S1 binding added here.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, prefix));
            while (exp != Compound.nil)
            {
                if ((dotMatch = MatchDot(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The later splits are deferred in a promise that reenters through call label
                    // 1 at the next character, and they are interleaved with this match.
                    return dotMatch.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, initialFrame, env, globals }));
                }

                exp = exp.cdr;
                prefix.setEnd(exp);
            }

            // Here exp is nil, so MatchDot returns the empty stream.
            return MatchDot(exp, cframe, env, globals);

            #endregion
        }

        /// <summary>
        /// Succeeds only if the first character is the DotCharacter, then binds the characters
        /// after it.
        /// </summary>
        public Flowable MatchDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            #region logic

            if (exp != Compound.nil && exp.car.equalp(SharedFilesBridgeStrings.DotCharacter))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindSuffix(exp, exp, cframe, env, globals);

            #endregion
        }

        /// <summary>
        /// The suffix segment runs from exp to the end of the list; the extended frame is the
        /// result.
        /// </summary>
        public Flowable BindSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches the functor and its argument first, then runs label 0 on each resulting frame to
        /// add the IdRef binding.
        /// </summary>
        public Flowable MatchIdAmp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region Variable

            Flowable functorMatch = null;

            #endregion
            #region logic

            functorMatch = MatchIdAmpFunctor(exp, cframe, env, globals);
            return functorMatch.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));

            #endregion
        }

        public Flowable BindIdRef(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp));
            return cframe;
        }

        /// <summary>
        /// WfeHelper returns null when exp is not the IdAmpMarker form, which gives no match.
        /// </summary>
        public Flowable MatchIdAmpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdAmpMarker)) != null)
            {
                return BindIdName(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindIdName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            #region logic

            // Rejects an empty argument list and any list with more than one argument.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, exp.car));
            return cframe;

            #endregion
        }

        /// <summary>
        /// Dispatches deferred steps; each label fixes the layout of state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable r_result = null;
            Flowable condition;

            switch (label)
            {
                // Label 3 filters a matched frame (arg) by the condition evaluated in the
                // environment extended with that frame.
                case 3:
                    condition = null;
                    if ((condition = EvaluateCondition(((Environment)state[0]).adjoin((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1])) != KStream.theEmptyStream)
                    {
                        // A single result is tested at once; a multi-valued stream is checked
                        // element by element through label 2.
                        if (condition.isSingletonStream())
                        {
                            if (condition != Globals.FALSE)
                            {
                                return arg;
                            }

                            r_result = KStream.theEmptyStream;
                        }
                        else
                        {
                            return condition.flatmap(new GenericInternalFunction(this, 2, new object[] { arg }));
                        }
                    }
                    else
                    {
                        r_result = KStream.theEmptyStream;
                    }

                    break;
                // Label 2 keeps the captured frame for each non-FALSE condition value.
                case 2:
                    if (arg != Globals.FALSE)
                    {
                        return (Flowable)state[0];
                    }

                    return KStream.theEmptyStream;
                // Label 1 resumes the prefix search one character past the dot just matched.
                case 1:
                    r_result = MatchPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    r_result = BindIdRef((Sexp)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }

            return r_result;
        }

        /// <summary>
        /// Registers the instance as a variable of the environment under
        /// InconsistentIdFromSharedFileUpgrade, which is also its type.
        /// </summary>
        public DatabasePredicates(Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            this.env = e;
            this.globals = g;
            type = SymbolCatalog.InconsistentIdFromSharedFileUpgrade;
            env.defineVariable(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, this);
        }

        /// <summary>
        /// Matching starts from an empty frame; label 3 then drops frames whose condition is FALSE
        /// or yields no values.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            #region Variable

            Frame frame = PairFrame.nil;

            #endregion
            #region logic

            return MatchPattern(exp, frame, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));

            #endregion
        }
    }
}
