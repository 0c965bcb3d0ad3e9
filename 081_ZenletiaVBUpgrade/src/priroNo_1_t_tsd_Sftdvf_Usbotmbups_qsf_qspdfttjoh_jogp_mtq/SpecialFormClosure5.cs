/*
 * Implements four closure bodies for an s-expression evaluator, and apply picks one by closureid.
 * Each body first matches the call's arguments into a Frame by hand, then evaluates in the
 * environment adjoined with that frame. Body 0 maps a body-1 closure over a segment and flattens
 * the result. Body 1 unpacks a list of a type name and an Epair form, then rebuilds it with every
 * module name passed through a body-2 closure. Body 2 prefixes a module name with
 * CurrentProjectName unless it contains the Constants.m203556 character, and body 3 reads a
 * project option to build ProfPaths. Matchers return a Frame, or KStream.theEmptyStream on
 * failure, and call resumes lazily suspended work.
 */
using System;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
    /// <summary>
    /// Serializable closure atom whose behaviour is chosen per instance by closureid, with the
    /// captured environment inherited from ClosureAtom.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the body run by apply: 0, 1, 2 and 3 are handled, and any other value makes
        /// apply return null because no case sets a result or precomputed.
        /// </summary>
        public int closureid = 0;

        #region Class constructor

        /// <summary>Class constructor that takes an environment.</summary>
        public SpecialFormClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :  base(env){
            this.closureid = cid;
        }

        #endregion
        #region Asynchronous call methods

        /// <summary>
        /// Body 3. Defines ProfPaths as the result of calling Segment with no arguments, and
        /// SolName as the CrsprojectinfoGetoption value for the current project and option
        /// Constants.m203982. The nested conditional is a short-circuit "and": if IsStringQuery
        /// says SolName is not a string, the test is FALSE and TRUE is forced. Otherwise
        /// StringLength(SolName) is compared with Constants.m203514 by GreaterThan, and only a
        /// non-FALSE answer runs ResolveProjectPath. Every step is forced with forceAllSolutions
        /// for its effect on the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(
                    Symbols.ProfPaths,
                    env.lookupVariable(Symbols.Segment).apply(
                        (Compound)Compound.nil,
                        null,
                        globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(
                    Symbols.SolName,
                    env.lookupVariable(Symbols.CrsprojectinfoGetoption).apply(
                        env.lookupVariable(Symbols.GetProject).apply(
                            (Compound)Compound.nil,
                            null,
                            globals).crossCons(
                                (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.m203982)).crossCons(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                        null,
                        globals))).forceAllSolutions();
            ((env.lookupVariable(Symbols.IsStringQuery).apply(
                    env.lookupVariable(Symbols.SolName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                    null,
                    globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
            ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
            : env.lookupVariable(Symbols.GreaterThan).apply(
                    env.lookupVariable(Symbols.StringLength).apply(
                        env.lookupVariable(Symbols.SolName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                        null,
                        globals).crossCons(
                            (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.m203514)).crossCons(
                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                    null,
                    globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
            ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
            : ResolveProjectPath(env, globals)).forceAllSolutions();
            // The result is whatever ProfPaths holds after the steps above: the initial Segment
            // value, or the value ResolveProjectPath stored.
            return env.lookupVariable(Symbols.ProfPaths);
        }

        /// <summary>
        /// Must run after RunQuery has defined SolName and ProfPaths, because it reads both.
        /// SolName is unwrapped to a .NET string, and StandardModule.FindFirstPPInfoProjectPath
        /// turns it into CurProj.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveProjectPath(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(
                    Symbols.CurProj,
                    ImportUtils.wrapString(Utils.FindFirstPPInfoProjectPath(ImportUtils.unWrapAsString(env.lookupVariable(Symbols.SolName)))))).forceAllSolutions();
            // ProfPaths is replaced, not extended here, by RetrieveNextProjectPpinfoPath applied
            // to (CurProj ProfPaths). The setVariable result is returned to RunQuery, which only
            // forces it.
            return env.setVariable(
                Symbols.ProfPaths,
                env.lookupVariable(Symbols.RetrieveNextProjectPpinfoPath).apply(
                    env.lookupVariable(Symbols.CurProj).crossCons(
                    env.lookupVariable(Symbols.ProfPaths).crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                    null,
                    globals));
        }
        #endregion
        #region Implementation of bodies

        /// <summary>
        /// Argument matcher for body 0: accepts exactly one argument and binds it to SegmentSymbol
        /// in a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Zero arguments (nil) or two or more (non-nil cdr) both fail the match.
            if ( (exp != Compound.nil) && ( (exp.cdr == Compound.nil) ))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SegmentSymbol, exp.car));
                return cframe;
            }
            else
            {
                // The empty stream tells apply that matching failed, so it takes its
                // symbol-or-throw fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body 0: builds a new body-1 closure over the current environment, maps it over the
        /// SegmentSymbol value with MapSegment, and passes the single mapped result to
        /// SegmentFlatten.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyClauseList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

              return env.lookupVariable(Symbols.SegmentFlatten).apply(
                    env.lookupVariable(Symbols.MapSegment).apply(
                        new SpecialFormClosure5(1, env, globals).crossCons(
                        env.lookupVariable(Symbols.SegmentSymbol).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                        null,
                        globals).crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),
                    null,
                    globals);
        }

        /// <summary>
        /// Argument matcher for body 1: requires exactly one argument, then delegates destructuring
        /// of that argument to BindListContent with a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ( (exp != Compound.nil) && ( (exp.cdr == Compound.nil) ))
            {
                // Failure anywhere down the chain (BindListContent, BindHeadAndRest,
                // MatchFunctorExpression, BindPairArguments) comes back as the empty stream
                // unchanged.
                return BindListContent(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a ListAtom is accepted; its expanded content is matched as a head followed by a
        /// rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListContent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)
            {
                return BindHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first element to TypeName and requires at least one more element. For content
        /// (T (epair M I)) the head T is bound, and the rest is passed on in ending-atom form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // A list holding only the type name fails here even though TypeName was already added,
            // because the partially built frame is discarded with the empty stream.
            if (! (exp == Compound.nil) )
            {
                return BindWithEndingAtom(exp.withEndingAtomToKons(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Pass-through step that keeps the matcher chain one step per pattern piece. It adds no
        /// checks of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWithEndingAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return MatchFunctorExpression(exp, cframe, env, globals);
        }

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when exp is not a form headed by Epair.
        /// Otherwise its result is cast to Compound, and its cdr (the Epair arguments) is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null)
            {
                return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two Epair arguments: the first is bound to ModuleNames, the second to
        /// TypeInfo. For (epair (A B) X), ModuleNames = (A B) and TypeInfo = X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModuleNames, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeInfo, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body 1 result: calls ListStar with TypeName and an Epair call. That call receives the
        /// ModuleNames segment mapped through a fresh body-2 closure, followed by TypeInfo, so the
        /// type name and type info are kept and only module names change.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
              return env.lookupVariable(Symbols.ListStar).apply(
                    env.lookupVariable(Symbols.TypeName).crossCons(
                    env.lookupVariable(Symbols.Epair).apply(
                        env.lookupVariable(Symbols.MapSegment).apply(
                            new SpecialFormClosure5(2, env, globals).crossCons(
                            env.lookupVariable(Symbols.ModuleNames).crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                            null,
                            globals).crossCons(
                            env.lookupVariable(Symbols.TypeInfo).crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                        null,
                        globals).crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),
                    null,
                    globals);
        }

        /// <summary>
        /// Argument matcher for body 2: accepts exactly one argument and binds it to ModuleName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ( (exp != Compound.nil) && ( (exp.cdr == Compound.nil) ))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModuleName, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body 2 entry point; the work is done by SolveStringBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveStringHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

              return SolveStringBinding(env, globals);
        }

        /// <summary>
        /// Tries to split the head of ModuleName's value into PrjName, the Constants.m203556
        /// character and MName. Only whether a split exists decides the result; the split bindings
        /// themselves are not returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveStringBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp moduleHead = (env.lookupVariable(Symbols.ModuleName)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // BindStringChars yields the empty stream both for a non-string head and for a string
            // with no marker character, so both cases take the prefixing branch.
            if ( ((stringResult = BindStringChars((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)moduleHead, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ))
            {
                // Only the first split solution's frame is adjoined, and the name is returned
                // unchanged because it already contains the marker.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stringResult.getHead());
                return env.lookupVariable(Symbols.ModuleName);
            }
            else
            {
                // No split: the adjoined frame comes from PairFrame.nil, so no new bindings are in
                // scope.
                stringResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stringResult.getHead());
                // Builds CurrentProjectName + Constants.z1203599 + ModuleName with StringAppend.
                // For example, module name "M" becomes CurrentProjectName, then the constant, then
                // "M".
                return env.lookupVariable(Symbols.StringAppend).apply(
                    env.lookupVariable(Symbols.CurrentProjectName).crossCons(
                    (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.z1203599)).crossCons(
                    env.lookupVariable(Symbols.ModuleName).crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))),
                    null,
                    globals);
            }

        }

        /// <summary>
        /// Converts a StringAtom to its character list for segment matching. Any other atom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return BindCharSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the split search with the segment beginning and the scan position both at the
        /// first character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return BindSegmentSolutions(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Enumerates every way to split the character list at a marker character. iseg stays at
        /// the list start, while exp is the scan position. For chars a M b M c, where M is the
        /// marker, the first solution is PrjName "a", MName "bMc". The promise resumes after that M
        /// and yields PrjName "aMb", MName "c"; then the scan reaches the end and stops.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept so a resumed search starts from the caller's frame, without the PrjName binding
            // added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable skipResult = null;
            // PrjName covers iseg up to the current scan position, which is empty on the first
            // call.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom restSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // setEnd below moves the end of this same segment object rather than adding a new
            // binding at each position.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PrjName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)restSegment));
            for(; exp != Compound.nil; )
            {
                // A hit at the current position returns that frame first. The remaining positions
                // are searched lazily: call label 0 continues from exp.cdr with the original iseg
                // and initialFrame.
                if ( (skipResult = SkipLeadingMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
                {
                    return skipResult.interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this,
                    0, 
                    new object[] {exp, iseg, initialFrame, env, globals}));
                }
                else exp = exp.cdr;
                // Grows the prefix by one character after each position that did not start with
                // the marker.
                restSegment.setEnd(exp);
            }
            // Reached only when no marker was found; exp is nil here, so this returns the empty
            // stream.
            return SkipLeadingMarker(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when the current character equals Constants.m203556 by equalp, and binds
        /// everything after it as MName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nil check covers the end of the list, so the call after the loop cannot read car
            // of nil.
            if ( (exp != Compound.nil) && exp.car.equalp(Constants.m203556) )
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

              // The remainder starts directly after the marker, so an empty suffix gives an empty
              // MName rather than a failure.
              return BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds MName to the segment from exp to the end of the list, and returns the extended
        /// frame as a single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

              return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));

        }
        #endregion

        #region Auxilliary functions

        /// <summary>
        /// Resumption entry for lazily evaluated work. Label 1 is used by the flatmap in apply, and
        /// label 0 by the promise in BindSegmentSolutions; state holds the values captured when the
        /// work was suspended.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {
                case 1:
                    // Each solution frame is adjoined to this closure's captured env field, not to
                    // an environment from state. The result passes through the static
                    // InternalFunction.addjoinresult, which is shared by every caller of that
                    // field.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg).getHead());
                    // state[0] is the Globals captured in apply.
                    result = BuildPairCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]
                    );
                    break;
                case 0:
                    // Continues the split search one character past the position where the last
                    // marker was found, keeping the original segment start and frame.
                    result = BindSegmentSolutions(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]
                    );
                    break;
            }
            // An unknown label leaves result null.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result;
        }
        #endregion
        #region Evaluation method

        /// <summary>
        /// Matches args with the body's matcher, then evaluates that body in env adjoined with the
        /// first matched frame. exp is the form being evaluated and drives the failure handling
        /// below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resolutionResult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable precomputed = null;
            // precomputed stays null in case 3 on success and for unknown ids, so the fallback
            // below is skipped for them.
            switch(closureid)
            {
                case 2:
                    precomputed = BindSingleAtom(args, env, globals);
                    if ((precomputed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        resolutionResult = SolveStringHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)precomputed.getHead()), globals);
                    }
                    break;
                case 1:
                    precomputed = BindFirstExpression(args, env, globals);
                    if ((precomputed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // For a plain call only the first frame is used. Under CallxOperator every
                        // matched frame is passed through call label 1, producing a stream of
                        // results.
                        if (exp != Symbols.CallxOperator)
                        {
                            resolutionResult = BuildPairCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)precomputed.getHead()), globals);
                        }
                        else
                        {
                            resolutionResult = precomputed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, 
                    new object[] {globals}));
                        }
                    }
                    break;
                case 3:
                    // Body 3 takes no arguments; any argument makes it fail like a matcher. On
                    // success it runs with the head of an empty frame adjoined.
                    if (args == Compound.nil)
                    {
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        resolutionResult = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)emptyFrame.getHead()), globals);
                    }
                    else
                    {
                        precomputed = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    precomputed = BindOneArgument(args, env, globals);
                    if ((precomputed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        resolutionResult = ApplyClauseList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)precomputed.getHead()), globals);
                    }
                    break;
            }
            // Failure handling when matching failed: under CallxOperator the answer is simply no
            // solutions; otherwise a symbol form evaluates to itself.
            if (precomputed == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallxOperator)
                {
                    resolutionResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        resolutionResult = exp;
                    }
                    else
                    {
                        // A failed match on anything other than a symbol or CallxOperator is
                        // reported as OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // May be null when closureid is not 0 to 3.
            return resolutionResult;
        }

        /// <summary>
        /// Copies keep the same closureid but capture the given environment; null is passed for
        /// Globals, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
             return new SpecialFormClosure5(this.closureid, env, null);
        }
        #endregion
    }
}
