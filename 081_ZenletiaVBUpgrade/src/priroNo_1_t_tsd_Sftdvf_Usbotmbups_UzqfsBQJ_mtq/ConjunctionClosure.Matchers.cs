/*
 * Pattern matchers and evaluation steps for a closure over s-expressions. Each matcher takes an
 * expression and a frame and returns either an extended frame, meaning success, or the shared
 * KStream.theEmptyStream, meaning failure. Matchers peel a functor such as Epair or
 * TypeDefinitionArrow with WfeHelper.wfeFunctorCheckExpression, walk its argument list and bind
 * pieces to SymbolCatalog symbols with addBinding. The evaluation methods m2426, m2412 and m2380
 * build an expression from functions looked up in env, match its head, adjoin the resulting frame
 * to env, and then call further looked-up functions. Failure is tested by reference against
 * theEmptyStream, so a matcher must return that exact instance.
 */
#region

#region

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using System;

#endregion

#endregion

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    public partial class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches the conjunct list exp one element at a time, carrying the frame from one
        /// conjunct to the next in iframe. When a conjunct yields more than one frame, the rest of
        /// the list goes to flatmap with a GenericInternalFunction built from 15 and the remaining
        /// exp, iseg, env and globals, so that each frame continues on its own path. The loop ends
        /// there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2464(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // nframeS is assigned inside the condition, so the same result is both tested and
            // reused below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nframeS = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // z12461 returns iframe as it is, so this test fails only when iframe itself is
                // theEmptyStream.
                if ((nframeS = this.z12461(exp.car, iframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // exp is advanced before the singleton check so that the flatmap continuation
                    // captures only the conjuncts still to run, not the one just matched.
                    exp = exp.cdr;
                    // With several result frames, the remaining conjuncts must run against each of
                    // them, so the loop cannot simply continue with one frame.
                    if (nframeS.isSingletonStream() == (false))
                    {
                        return nframeS.flatmap(new GenericInternalFunction(this, 15, new object[] { exp, iseg, env, globals }));
                    }
                    // For a single result, its head is the frame carried into the next conjunct.
                    iframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)nframeS.getHead();
                    continue;
                }
                else
                {
                    // exp is non-nil here, so m2462 returns theEmptyStream. One failed conjunct
                    // fails the whole conjunction.
                    return this.m2462(exp, cframe, env, globals);
                }
            }
            // All conjuncts are consumed, so exp is nil and m2462 returns cframe, the frame this
            // method was called with, not iframe. An empty list matches nothing and returns cframe
            // unchanged.
            return this.m2462(exp, cframe, env, globals);
        }

        /// <summary>
        /// Conjunct matcher that ignores exp and returns cframe, so it accepts any conjunct without
        /// adding bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12461(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Final step of a list match: it succeeds with cframe only when the whole list was
        /// consumed (exp is nil) and fails with theEmptyStream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2462(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an expression whose functor is Epair, since wfeFunctorCheckExpression
        /// yields null otherwise. Its argument list, the cdr, is matched by m2458.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12459(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
            {
                return this.m2458(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two arguments. The first must be equalp to the first value already bound
        /// to ModNameInt in cframe, so the caller must supply a frame that holds that binding. The
        /// second is bound to TypeSym. Example: with ModNameInt bound to M, the arguments (M T)
        /// succeed with TypeSym = T, while (N T) or (M) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2458(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length is checked first, so the car and cdr reads below cannot run past the end of
            // the list.
            if (exp.Length() == 2)
            {
                // This compares against a value already in cframe rather than binding a new one,
                // so it works as a back-reference to an earlier match.
                if (cframe.getBinding(SymbolCatalog.ModNameInt).firstValue().equalp(exp.car) == false)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSym, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point of a nested match: the outer expression must be Epair, and then m2450,
        /// z12449, m2448, m2446, z12445 and m2442 match inward. Example: (Epair M (Epair P
        /// (TypeDefinitionArrow K a b))), with K equalp to EnumKeyword, gives ModName = M, Mapeo =
        /// P and Elems = a segment over (a b). Any mismatch returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12451(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
            {
                return this.m2450(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds ModName to the first argument, then requires exactly one more argument, which
        /// z12449 matches as a nested Epair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2450(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list fails before anything is bound.
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one argument must remain: nil means too few and a non-nil cdr means too
            // many. For example, (M X) passes, while (M) and (M X Y) fail.
            if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.z12449(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Second level of the nested match: the inner expression must also have the Epair functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12449(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
            {
                return this.m2448(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same shape as m2450: binds Mapeo to the first argument and requires exactly one more,
        /// which m2446 then checks for the TypeDefinitionArrow functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2448(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mapeo, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.m2446(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Third level of the nested match: checks for the TypeDefinitionArrow functor and passes
        /// its arguments to z12445.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2446(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDefinitionArrow)) != null)
            {
                return this.z12445(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must be equalp to TyperConstants.EnumKeyword. The arguments after it,
        /// possibly none, go to m2442 as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12445(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is tested for nil first, so exp.car is never read on an empty list.
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(TyperConstants.EnumKeyword))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.m2442(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Elems to a SegmentAtom built from exp and nil and returns the frame. It succeeds
        /// for any remaining list, including an empty one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2442(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Elems, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Builds Epair(ClassForDef, GetHash(ModName, SegmentFirst(OtherHash))) by applying the
        /// functions bound in env, then matches the head of the result with m2430. On a match it
        /// calls IterSegment with a new ConjunctionClosure, made from 5 and the env extended by the
        /// match, and with the segment bound to SymbolS. Otherwise it calls Segment with no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2426(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each argument list is assembled with crossCons ending in Compound.nil, each apply
            // gets null as its second argument, and the expression is taken from getHead of the
            // outer result.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ClassForDef).crossCons(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.OtherHash).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable framef = null;
            // The match starts from the empty PairFrame.nil, so only the bindings made by m2430
            // end up in the adjoined frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((framef = this.m2430(exp, iframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)framef.getHead());
                // The new closure is given env after adjoin, so that env includes the Name and
                // SymbolS bindings from the match.
                return env.lookupVariable(SymbolCatalog.IterSegment).apply(new ConjunctionClosure(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            {
                // On failure, env is still extended, with getHead of PairFrame.nil, before Segment
                // is called.
                framef = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)framef.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }

        /// <summary>
        /// Binds a one-argument parameter list: exactly one argument is bound to SymbolX in a fresh
        /// frame. Zero arguments, or more than one, return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12433(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls PutHash with three arguments: the_sexecuting applied to Name and the value of
        /// SymbolX, the Defs value, and Segment applied to the value of SymbolX. Name, SymbolX and
        /// Defs are all read from env, so env must hold all three.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12431(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PutHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Name, env.lookupVariable(SymbolCatalog.SymbolX)).crossCons(env.lookupVariable(SymbolCatalog.Defs).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Matches an Epair expression whose argument list is checked by z12429.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2430(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
            {
                return this.z12429(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two arguments. It binds Name to the first and, only when AMHelper.isType
        /// accepts the second as a Segment, binds that second argument to SymbolS. Example: (N S)
        /// with S a segment gives Name = N and SymbolS = S, while (N) fails the length check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12429(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                // Name is already added when this check fails, but the failure returns
                // theEmptyStream and drops the local frame, so the partial binding never reaches
                // the caller.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Segment, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls GenerateAdditionalDefsForModule with the ModName value and matches the head of the
        /// result against two cases in order. An empty SegmentAtom gives Compound.nil at once.
        /// Another value accepted as a Segment is bound to SymbolS and walked with IterSegment,
        /// using a new ConjunctionClosure made from 4. Anything else also gives Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2412(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.GenerateAdditionalDefsForModule).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable framef = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // m2414 is tried first, so an empty SegmentAtom returns nil without ever reaching the
            // IterSegment call.
            if ((framef = this.m2414(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            if ((framef = this.m2416(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The frame is adjoined before the lookup so that SymbolS resolves to the segment
                // just matched, and the closure built below is given that env.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)framef.getHead());
                return env.lookupVariable(SymbolCatalog.IterSegment).apply(new ConjunctionClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            {
                framef = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Binds a one-argument parameter list: the single argument is matched by z12423 in a fresh
        /// frame. Zero arguments, or more than one, fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2420(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.z12423(exp.car, frame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a ListAtom. Its expanded content, a Compound, goes to m2422.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12423(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)
            {
                return this.m2422(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolX to the first element and requires at least one more element. The tail
        /// after the first element goes to z12421. Example: expanded content (k v) binds X = k and
        /// passes on the tail holding v, while content (k) alone fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2422(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The tail is converted with withEndingAtomToKons before it is passed on, so
                // SymbolY receives that converted form.
                return this.z12421(exp.withEndingAtomToKons(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolY to exp as it is. This step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12421(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return cframe;
        }

        /// <summary>
        /// Calls PutHash with the value of SymbolX, the Defs value and the value of SymbolY, in
        /// that order. env must hold all three names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12417(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.Defs).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Binds SymbolS to expr when AMHelper.isType accepts it as a Segment in env, and fails
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2416(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Segment, expr, env, globals))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds without binding anything, but only when expr is a SegmentAtom whose isEmpty
        /// returns true.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2414(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The is-check comes before the cast, so a value that is not a SegmentAtom is rejected
            // without a cast exception.
            if (!(expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).isEmpty()))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Builds Epair(ClassForDef, GetHash(ModName, Hash)) from env and matches the head of the
        /// result with z12409. On a match it returns the_sexecuting applied to HashStructure and
        /// the DefsTable value, looked up in the env extended by the match. Otherwise it returns
        /// the result of calling HashTableEqual with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2380(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ClassForDef).crossCons(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.ModName).crossCons(env.lookupVariable(SymbolCatalog.Hash).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable framef = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((framef = this.z12409(exp, iframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)framef.getHead());
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.HashStructure, env.lookupVariable(SymbolCatalog.DefsTable));
            }
            else
            {
                framef = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)framef.getHead());
                return env.lookupVariable(SymbolCatalog.HashTableEqual).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }

        /// <summary>
        /// Checks for the Epair functor and hands the argument list to m2408.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12409(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
            {
                return this.m2408(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
