/*
 * Implements a family of Kablok interpreter closures in which the integer closureid picks the body
 * that apply runs. Each body first matches the argument list against a pattern and collects
 * bindings in a Frame. On a match it evaluates in the closure's environment extended with that
 * frame. On a failed match, apply returns the symbol itself, returns the empty stream for
 * CallxOperator, or throws OutOfTheLanguageException. Several bodies build a descriptor from the
 * bound Prj and a constant, check it with ProbeFile, and pass what LoadMultilingual yields either
 * to IncludeValuesInTable or, with a new instance of this class, to MapSegment. In that way id 2
 * hands work to id 3, id 3 to id 4, and id 5 to id 6.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
    /// <summary>
    /// An instance's own state is only closureid; the environment comes from the ClosureAtom base,
    /// and getcopy rebuilds the same id over another environment.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body binder for closureid 5: accepts exactly one argument and binds it to Prj in a fresh
        /// frame. For example, (p) gives a frame with Prj = p, while () or (p q) give
        /// KStream.theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test holds only when exp is non-nil and its cdr is nil, that is, when
            // there is exactly one argument; the other single-argument binders below use the same
            // test.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Prj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls the function bound to NewFileInfoName with Prj and Constants.m203546 and defines
        /// the result as FileInfoName in env. That define is forced with forceAllSolutions before
        /// the return line looks FileInfoName up again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.m203546).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // A ProbeFile result whose head is Globals.FALSE ends this body with Globals.TRUE and
            // loads nothing. Otherwise MapSegment is applied to a new closure with id 6 over this
            // env, followed by the LoadMultilingual result for FileInfoName, so each id-6 call
            // sees one loaded entry.
            return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure4(6, env, globals).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Body binder for closureid 6: the same one-argument rule, binding the single argument to
        /// CurrentList. For example, an entry e passed as (e) binds CurrentList = e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubjectOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CurrentList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 6; it forwards env and globals unchanged to EvaluateSubjectBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSubjectBody(env, globals);
        }

        /// <summary>
        /// Takes the head of CurrentList and runs the pattern chain MatchListAtom,
        /// BindListElements, MatchSegmentAtom, BindSegmentValue, MatchFunctorHead and
        /// BindTwoArguments. The value must be a ListAtom with at least two elements. The first
        /// element binds ListName. The rest, after withEndingAtomToKons, must be a SegmentAtom
        /// holding exactly one Epair form with two arguments, which bind EpairName and
        /// HashtableSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubjectBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aExp = env.lookupVariable(Symbols.CurrentList).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aHead = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            while ((aHead = MatchListAtom(aExp, aframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aHead.getHead());
                return EvaluateResultList(env, globals);
            }
            // An entry that does not fit the pattern gives Compound.nil as the result of this
            // closure. No exception is thrown and the empty stream is not returned.
            aHead = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Requires ListName, EpairName and HashtableSegment from the id-6 match. First it defines
        /// InnerHash as the result of MakehashEqual called with no arguments, forced before the
        /// next lines read InnerHash.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateResultList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.InnerHash, env.lookupVariable(Symbols.MakehashEqual).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // Fills InnerHash through IncludeValuesInTable. The table comes first, and the value
            // of HashtableSegment is joined on with crossAppend rather than wrapped with crossCons
            // as in the other calls. The call is forced because its result is not used.
            env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.InnerHash).crossCons(env.lookupVariable(Symbols.HashtableSegment).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Calls Puthash with three arguments: ListName, UserTypes, and Segment applied to a
            // single Epair. That Epair is built from EpairName and the result of
            // CreateMultipleHashtable on the filled InnerHash, so the rebuilt pair carries that
            // table in place of the raw HashtableSegment. Puthash's result is this body's result.
            return env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.ListName).crossCons(env.lookupVariable(Symbols.UserTypes).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.EpairName).crossCons(env.lookupVariable(Symbols.CreateMultipleHashtable).apply(env.lookupVariable(Symbols.InnerHash).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// First step of the id-6 pattern: only a ListAtom passes, and its expanded content goes on
        /// to BindListElements with the same frame. Any other Sexp gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) {
                return BindListElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp).getExpandedListContent(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least two elements. The first binds ListName, and the remaining list moves on.
        /// For example, content (T s) binds ListName = T and passes (s) on, while () or (T) give
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool aC = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(aC)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ListName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            aC = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(aC)) {
                // The remaining list is converted with withEndingAtomToKons, and the converted
                // value is what MatchSegmentAtom must find to be a SegmentAtom.
                return DispatchSegment(exp.withEndingAtomToKons(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards unchanged to MatchSegmentAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentAtom(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a SegmentAtom and passes its segmentValue list on. Any other value ends the
        /// match with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return BindSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The segment must hold exactly one element, by the same test as the single-argument
        /// binders; that element must then be an Epair form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchFunctorHead(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression with Symbols.Epair returns a non-null value when the form has
        /// that functor. The result is then read as a Compound whose cdr holds the form's
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.Epair)) != null) {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes exactly two arguments: the first binds EpairName and the second binds
        /// HashtableSegment. They are added to the frame carried from BindListElements, which
        /// already holds ListName, and that three-binding frame is the match result. For example,
        /// (epair A B) gives EpairName = A and HashtableSegment = B, while one or three arguments
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp.Length() == 2){
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EpairName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HashtableSegment, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;}else{
                
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body binder for closureid 2: the one-argument rule, binding Prj.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Prj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same shape as EvaluateNot, but builds FileInfoName from Prj and Constants.m203688. A
        /// found file's loaded content goes to MapSegment with a new closure of id 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.m203688).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // Globals.TRUE when ProbeFile's head is FALSE; otherwise the MapSegment result over
            // id-3 closures is returned.
            return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure4(3, env, globals).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Body binder for closureid 3. The single argument must itself be a ListAtom, which is
        /// matched from an empty frame by MatchOperandAtom. Unlike the other binders, this one adds
        /// no binding directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchOperandAtom(exp.car, aframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a ListAtom passes; its expanded content goes to BindOperandElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) {
                return BindOperandElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp).getExpandedListContent(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least two elements: the first binds TypeName, and the rest must form an Epair.
        /// For example, (T x) binds TypeName = T and passes on (x) after withEndingAtomToKons; ()
        /// or (T) fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool aC = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(aC)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            aC = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(aC)) {
                // As in the id-6 chain, the remaining list is converted with withEndingAtomToKons
                // before the functor check.
                return DispatchOperand(exp.withEndingAtomToKons(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards unchanged to MatchOperandFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOperandFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Unlike the id-6 chain, there is no SegmentAtom layer here. The converted remainder must
        /// itself be an Epair form, whose arguments go to BindOperandPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.Epair)) != null) {
                return BindOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, binding Modules and then TypeInfo onto the frame that already
        /// holds TypeName. Any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp.Length() == 2){
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modules, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;}else{
                
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies MapSegment to a new closure of id 4 and the value of Modules, so each call of
        /// that closure receives one element as its single argument. Runs either directly from
        /// apply for id 3 or through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure4(4, env, globals).crossCons(env.lookupVariable(Symbols.Modules).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Body binder for closureid 4: the one-argument rule, binding ModuleName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrimaryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModuleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 4: ignores env and globals, including the bound ModuleName, and
        /// returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Body binder for closureid 1: the one-argument rule, binding Prj.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Prj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs two probe-and-load phases in order. The first builds FileInfoName from Prj and
        /// Constants.m203680. If that file is found, its LoadMultilingual content goes into the
        /// table that MUtils.the_sexecuting gives for ProjectType on ActivexComponentsManager. The
        /// first phase's result is forced and then dropped, so a missing first file does not stop
        /// the second phase.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.m203680).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            (env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ProjectType, env.lookupVariable(Symbols.ActivexComponentsManager)).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Uses setVariable, not defineVariable, because the first phase already defined
            // FileInfoName. It is reassigned to a descriptor from Prj and Constants.z1203683,
            // forced before the probe on the next line.
            env.setVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.z1203683).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
            // Second phase: a found file is loaded into the table from the_sexecuting for
            // GlobalVars. If the file is missing, the result is Globals.TRUE, whatever happened in
            // the first phase.
            return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GlobalVars, env.lookupVariable(Symbols.ActivexComponentsManager)).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Body binder for closureid 0: the one-argument rule, binding Prj.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                aframe = aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Prj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return aframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds FileInfoName from Prj and Constants.z1203675. Unlike EvaluateRewrite, the target
        /// table is looked up directly as PpinfoEnumsQualificationTable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.z1203675).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // Globals.TRUE when ProbeFile's head is FALSE; otherwise the result of
            // IncludeValuesInTable with that table and the loaded content.
            return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.PpinfoEnumsQualificationTable).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry point for the GenericInternalFunction that apply builds for id 3 under
        /// CallxOperator; label 0 is the only label handled. It extends the closure's env with the
        /// head of arg as a Frame and runs EvaluateSequence with the Globals stored in state[0].
        /// Any other label returns null. Every case returns, so the while loop never repeats.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            while (true) {
                switch (label) {
                    case 0:
                        // The extended environment is stored in the static
                        // InternalFunction.addjoinresult, a field shared by every user of that
                        // class, and then passed on.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                        return EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// closureid chooses the body in apply; ids 0 through 6 have cases. The constructor passes
        /// only env to ClosureAtom and keeps nothing from globals, so getcopy can pass null for it.
        /// </summary>
        public int closureid = 0;public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
            base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the binder for closureid against args. On a frame, it evaluates the matching body
        /// in env extended with that frame. exp is compared with CallxOperator to pick the id-3
        /// path and the failure result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable akons = null;
            // For an id outside 0 to 6, no case runs and akons stays null. The empty-stream check
            // below is then skipped, and apply returns null.
            switch (closureid) {case 6:
                akons = BindSubjectOperand(args, env, globals);
                if (akons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    sresult = EvaluateSubject(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) akons.getHead()), globals);
                }
                break;case 4:
                akons = BindPrimaryOperand(args, env, globals);
                if (akons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    sresult = ReturnNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) akons.getHead()), globals);
                }
                break;case 3:
                akons = BindOperandList(args, env, globals);
                if (akons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // A normal call evaluates EvaluateSequence at once. Under CallxOperator the
                    // match result is flatmapped through call label 0, with globals passed in
                    // state[0].
                    if (exp != Symbols.CallxOperator) {
                        sresult = EvaluateSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) akons.getHead()), globals);
                    } else {
                        sresult = akons.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                    }
                }
                break;case 5:
                akons = BindNotOperand(args, env, globals);
                if (akons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    sresult = EvaluateNot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) akons.getHead()), globals);
                }
                break;case 2:
                akons = BindFirstOperand(args, env, globals);
                if (akons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    sresult = EvaluateAnd(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) akons.getHead()), globals);
                }
                break;case 1:
                akons = BindLeftOperand(args, env, globals);
                if (akons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    sresult = EvaluateRewrite(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) akons.getHead()), globals);
                }
                break;case 0:
                akons = BindRuleHead(args, env, globals);
                if (akons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    sresult = EvaluateRuleTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) akons.getHead()), globals);
                }
                break;}
            // Failed match: under CallxOperator the result is the empty stream, so a caller can
            // see no solution. Otherwise a SymbolAtom exp is returned as itself, and any other exp
            // throws OutOfTheLanguageException.
            if (akons == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == Symbols.CallxOperator) {
                    sresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        sresult = exp;
                    } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
                }
            }
            // Holds the body's result, the fallback value, or null for an id with no case.
            return sresult;
        }

        /// <summary>
        /// Builds a new closure with the same closureid over the given environment. Globals is null
        /// because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure4(closureid, env, null);
        }
    }
}
