using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.SpecialForms
{
    public partial class AmbClosureAtom : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches the argument after the head of exp against a parameter-list form, then hands
        /// each resulting frame on to match whatever follows it. A nil exp, or one with nothing
        /// after the head, gives the empty stream, meaning no match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                // Drops the head so that car is the first argument to be matched.
                exp = exp.cdr;
            }

            if (exp != Compound.nil)
            {
                Kablok.Runtime.evaluator.streams.Flowable matches = MatchParamList2(exp.car, cframe, env, globals);
                // Each frame produced by the parameter-list match is passed with the remaining
                // arguments to a continuation, so every alternative binding is carried forward.
                return matches.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        public Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchRemainingElementsFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the list element by element and threads the frame from each match into the next.
        /// iseg keeps the start of the segment for the continuation.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElementsFrom(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable res = null;
            Kablok.Runtime.evaluator.environments.Frame rest = cframe;

            while (exp != Compound.nil)
            {
                if ((res = MatchAnyElement2(exp.car, rest, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;

                    // A single match keeps the walk iterative. Several matches fan out through
                    // flatmap, and each frame resumes matching at the element after this one.
                    if (res.isSingletonStream())
                    {
                        rest = (Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                        continue;
                    }
                    else
                    {
                        return res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
                    }
                }
                // An element that does not match leaves exp non-nil, so the end check returns the
                // empty stream.
                return MatchRemainingEnd(exp, cframe, env, globals);
            }
            return MatchRemainingEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element without binding anything. The frame itself is returned as a stream
        /// holding that one match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchAnyElement2(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// A sequence succeeds only once the list is used up. Leftover elements mean no match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchRemainingEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Only an expression headed by the parameter-list functor is taken. Anything else gives no
        /// match.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchParamList2(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchParamListArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first entry of the list is bound to P. Every entry after it must be a default-value
        /// form, so an empty list fails, while a list with only the first entry succeeds with just
        /// P bound.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchParamListArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The binding is added before the rest is matched, so every frame produced below
                // already carries P.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchDefaultValueSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same walk as MatchRemainingElementsFrom, but each element must be a default-value form.
        /// One failure rejects the whole list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable res = null;
            Kablok.Runtime.evaluator.environments.Frame rest = cframe;

            while (exp != Compound.nil)
            {
                if ((res = MatchDefaultValueElement(exp.car, rest, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;

                    // One frame continues the loop in place. Several frames resume through the
                    // continuation with the tail after this element.
                    if (res.isSingletonStream())
                    {
                        rest = (Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                        continue;
                    }
                    else
                    {
                        return res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals }));
                    }
                }
                return MatchDefaultValueSequenceEnd(exp, cframe, env, globals);
            }
            return MatchDefaultValueSequenceEnd(exp, cframe, env, globals);
        }
        public Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchDefaultValue(exp, cframe, env, globals);
        }
        /// <summary>
        /// Reached either when the list is exhausted, which is success with cframe, or after a
        /// failed element, which yields the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueSequenceEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the default-value functor at the head. Its arguments are then checked
        /// separately.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValue(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
            {
                return MatchDefaultValueArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Only a default-value form with no arguments matches, and it binds nothing. Any argument
        /// makes it fail.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Recognises the same shape as MatchParamList2: P bound to the first entry and
        /// default-value forms for the rest. It goes through a separate chain of methods and its
        /// own continuation.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchParamListAlternative(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchParamListAlternativeArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails. Otherwise the first entry is bound to P before the
        /// remaining entries are checked.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchParamListAlternativeArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchAlternativeDefaultValueSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Every remaining entry must match MatchAlternativeDefaultValue. A single match is
        /// threaded on in the loop, and multiple matches resume through the continuation.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeDefaultValueSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.streams.Flowable res = null;
            Kablok.Runtime.evaluator.environments.Frame rest = cframe;

            while (exp != Compound.nil)
            {
                if ((res = MatchAlternativeDefaultValueElement(exp.car, rest, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;

                    if (res.isSingletonStream())
                    {
                        rest = (Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                        continue;
                    }
                    else
                    {
                        return res.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
                    }
                }
                return MatchAlternativeDefaultValueSequenceEnd(exp, cframe, env, globals);
            }
            return MatchAlternativeDefaultValueSequenceEnd(exp, cframe, env, globals);
        }
        public Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeDefaultValueElement(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchAlternativeDefaultValue(exp, cframe, env, globals);
        }
        /// <summary>
        /// Success only when no entries remain unmatched.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeDefaultValueSequenceEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeDefaultValue(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
            {
                return MatchAlternativeDefaultValueArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// As in the primary chain, only an argument-free default-value form is accepted.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeDefaultValueArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds a fresh frame holding the whole input under Expression. It succeeds only when exp
        /// has exactly one element. A nil or longer list gives the empty stream.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindExpression(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from an empty frame, so nothing from earlier matching is carried in.
            Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
                return frame;
            }

            return KStream.theEmptyStream;
        }
        public Kablok.Runtime.evaluator.streams.Flowable Run(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return Evaluate(env, globals);
        }
    }
}
