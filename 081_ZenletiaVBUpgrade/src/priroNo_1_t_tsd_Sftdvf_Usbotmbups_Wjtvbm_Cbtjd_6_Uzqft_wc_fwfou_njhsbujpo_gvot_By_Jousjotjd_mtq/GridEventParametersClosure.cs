/*
 * Rewrites terms headed by the VbSubDecl functor, and the parameter lists and call expressions
 * tied to them. Each rewrite matches s-expressions into binding frames, then rebuilds terms from
 * constructors it looks up in the environment. apply picks one of five behaviours by closureid: a
 * matcher yields a frame or KStream.theEmptyStream, and on a match the frame's head is adjoined to
 * env and a builder runs. Segment scans and multi-element matches continue through
 * GenericInternalFunction and GenericPromise objects, which re-enter call with a numeric label and
 * captured state. Builders share one-element lists cached in SymbolAtomTable and, during parameter
 * collection, the NewParameters variable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
    /// <summary>
    /// Each instance carries a closureid that apply switches on, from 0 to 4. It is also the target
    /// of call for the continuations, labelled 0 to 6, that its own methods create. The environment
    /// given to the constructor goes to the base ClosureAtom. apply matches against that
    /// environment and builds in it.
    /// </summary>
    [System.Serializable]
    public class GridEventParametersClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for closureid 4. It accepts an argument list of exactly one element and
        /// passes that element to the VbSubDecl matcher with an empty PairFrame, so bindings start
        /// fresh. For args (d) the result is whatever matching d yields. For () or (d e) it is
        /// KStream.theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCorrectedSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test means "neither empty nor with a second element", that is, length
            // exactly one, checked without walking the whole list.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchCorrectedSubDeclFunctor(exp.car, wfeframeinput1, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives a non-null term when exp is headed by the VbSubDecl
        /// functor. That term is then used as a Compound, and its cdr, the parts after the functor,
        /// is matched by position. Any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCorrectedSubDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
            {
                return BindCorrectedSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the seven parts of a sub declaration, in order, to Modifiers, Type, MethodName,
        /// Args, Imps, Body and HandlesName. The extended frame is itself the result; callers read
        /// it through getHead or flatmap. Six or eight parts give the empty stream. The part order
        /// here must match the order the builders use when they reassemble a VbSubDecl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCorrectedSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length is checked up front, so the fixed cdr walk below never runs off the end of
            // the list.
            if (exp.Length() == 7)
            {
                // addBinding's result is kept in cframe, so each step extends the frame returned
                // by the previous one. Each part is cast to Flowable, so every part must be one.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for closureid 4 and call label 6, run in an environment that holds the seven
        /// sub-declaration bindings. It first replaces Body with a Seq:
        /// RubyEventTdbgRowColChangeParameterCorrection applied to ListItemC and the old Args,
        /// followed by the old Body contents. It then returns Seq around
        /// ChangeRubyEventParamsToWfcEvents, applied to a new two-argument Segment and the rebuilt
        /// VbSubDecl. Body must be replaced first, because the final expression looks it up again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CorrectRowColChangeSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // setVariable overwrites the existing Body binding instead of adding a new one.
            // forceAllSolutions runs the stream now, so the new value is in place before the
            // return expression reads Body. crossAppend joins the correction output with the old
            // Body inside Seq.
            env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventTdbgRowColChangeParameterCorrection).apply(SymbolAtomTable.ListItemC.crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = env.lookupVariable(SymbolRegistry.Seq);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar2 = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar3 = env.lookupVariable(SymbolRegistry.Segment);
            // First element of the new segment: a VbArg of Globals.FALSE, Object() and NilOperand.
            // The second, built in the return expression, is a VbArg of FALSE, a Constructor of
            // the corrected args type list and ListItemC.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar4 = env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Object).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar5 = env.lookupVariable(SymbolRegistry.VbArg);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom JVar6 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar7 = env.lookupVariable(SymbolRegistry.Constructor);
            // The one-element list holding CorrectedArgsTypeName is built on first use and stored
            // in SymbolAtomTable, so later calls reuse the same Compound. The other
            // SymbolAtomTable lists in this class follow the same pattern.
            if (SymbolAtomTable.CorrectedArgsTypeList == null)
            {
                SymbolAtomTable.CorrectedArgsTypeList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.CorrectedArgsTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound correctedArgsTypeList = SymbolAtomTable.CorrectedArgsTypeList;
            // Nesting, outermost first: Seq(ChangeRubyEventParamsToWfcEvents(Segment(JVar4,
            // VbArg(FALSE, Constructor(corrected type list), ListItemC)), VbSubDecl(Modifiers,
            // Type, MethodName, Args, Imps, Body, HandlesName))). Args is still the original value
            // here; only Body has changed.
            return JVar1.apply(JVar2.apply(JVar3.apply(JVar4.crossCons(JVar5.apply(JVar6.crossCons(JVar7.apply(correctedArgsTypeList, null, globals).crossCons(SymbolAtomTable.ListItemC.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry matcher for closureid 2. It requires exactly two arguments and binds the first to
        /// EventParamName and the second to Args in a fresh frame. Any other count yields the empty
        /// stream. For args (e s), EventParamName is e and Args is s.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventParamAndArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Unlike the one-element matchers, this one checks a fixed length and then binds by
            // position.
            if (exp.Length() == 2)
            {
                wfeframeinput2 = wfeframeinput2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                wfeframeinput2 = wfeframeinput2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return wfeframeinput2;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for closureid 2; it collects parameter definitions from Args. NewParameters is
        /// first defined as an empty Segment in this environment. IterSegment is then applied to a
        /// new id-3 closure and Args. That closure captures this environment, so its
        /// AppendParameterDefinition calls update this NewParameters, and the value read back at
        /// the end holds what those calls appended.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectNewParameters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // defineVariable creates NewParameters in this environment, where the id-3 closure's
            // setVariable can reach it. Forcing makes the definition take effect before
            // IterSegment starts.
            env.defineVariable(SymbolRegistry.NewParameters, env.lookupVariable(SymbolRegistry.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            // The closure is created with this env, which already holds NewParameters and the
            // EventParamName that BuildParameterDefinition reads. forceAllSolutions drives the
            // whole iteration before NewParameters is read on the next step.
            env.lookupVariable(SymbolRegistry.IterSegment).apply(new GridEventParametersClosure(3, env, globals).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.NewParameters);
        }
        /// <summary>
        /// Entry matcher for closureid 3, reached through the IterSegment call in
        /// CollectNewParameters. It accepts exactly one argument and binds it to X in a fresh
        /// frame. Other counts yield the empty stream, and apply then falls back on its exp
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-element test as the other single-argument matchers: not empty and no cdr
            // beyond the first element.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                wfeframeinput3 = wfeframeinput3.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return wfeframeinput3;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Updates NewParameters to Segment applied to its old contents followed by
        /// BuildParameterDefinition's result, joined with crossAppend. setVariable is used, not
        /// defineVariable, so the binding defined by CollectNewParameters is updated rather than
        /// shadowed in the adjoined frame that holds X. When no definition fits, the part appended
        /// is an empty Segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendParameterDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolRegistry.NewParameters, env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.NewParameters).crossAppend(BuildParameterDefinition(env, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Sorts X's head into three shapes: a VbArg whose third part equals FirstParamName, one
        /// whose third part equals SecondParamName, or anything else. The first two give a Segment
        /// holding one Def, which declares that name as Integer() and initialises it from
        /// EventParamName's member of the same name. Anything else gives an empty Segment. For X =
        /// VbArg(f, t, FirstParamName) the result is Segment(Def(FirstParamName, Integer(),
        /// Dot(Id(EventParamName), Id(FirstParamName)))).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildParameterDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value bound to X, so each test below sees a single term.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeguard1 = env.lookupVariable(SymbolRegistry.X).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfepathresult1 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame webframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The first-name test runs first, so it wins whenever both tests would accept the same
            // term.
            if ((wfepathresult1 = MatchFirstParamArg(wfeguard1, webframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(wfepathresult1.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = env.lookupVariable(SymbolRegistry.Segment);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar2 = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JVar3 = SymbolAtomTable.FirstParamName;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar4 = env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar5 = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar6 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar7 = env.lookupVariable(SymbolRegistry.IdKeyword);
                // Cached one-element list of FirstParamName, used as the argument list for
                // IdKeyword.
                if (SymbolAtomTable.FirstParamNameList == null)
                {
                    SymbolAtomTable.FirstParamNameList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.FirstParamName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstParamNameList = SymbolAtomTable.FirstParamNameList;
                // The single Def is wrapped in Segment, so the caller appends it with crossAppend
                // the same way it appends the empty Segment fallback.
                return JVar1.apply(JVar2.apply(JVar3.crossCons(JVar4.crossCons(JVar5.apply(JVar6.crossCons(JVar7.apply(firstParamNameList, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                // Tried only after the first-name match fails. It builds the same Def shape from
                // SecondParamName and its cached list.
                if ((wfepathresult1 = MatchSecondParamArg(wfeguard1, webframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(wfepathresult1.getHead());
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar11 = env.lookupVariable(SymbolRegistry.Segment);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar12 = env.lookupVariable(SymbolRegistry.Def);
                    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JVar13 = SymbolAtomTable.SecondParamName;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar14 = env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar15 = env.lookupVariable(SymbolRegistry.DotKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar16 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar17 = env.lookupVariable(SymbolRegistry.IdKeyword);
                    if (SymbolAtomTable.SecondParamNameList == null)
                    {
                        SymbolAtomTable.SecondParamNameList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.SecondParamName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    }
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondParamNameList = SymbolAtomTable.SecondParamNameList;
                    return JVar11.apply(JVar12.apply(JVar13.crossCons(JVar14.crossCons(JVar15.apply(JVar16.crossCons(JVar17.apply(secondParamNameList, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
                else
                {
                    // Neither name matched: an empty frame is adjoined and an empty Segment is
                    // returned, so this argument contributes nothing.
                    wfepathresult1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin(wfepathresult1.getHead());
                    return env.lookupVariable(SymbolRegistry.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                }
            }
        }
        /// <summary>
        /// Same VbArg functor test as MatchFirstParamArg; only the binder it hands off to differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondParamArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return BindSecondParamArgParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly three parts. The first two are bound to F1 and Type1; the third is
        /// compared with SecondParamName and not bound. A VbArg with two or four parts, or a
        /// different third part, yields the empty stream. For (f t SecondParamName) the frame holds
        /// F1 = f and Type1 = t.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondParamArgParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                // Compared with equalp, unlike the == reference checks used against Compound.nil.
                if (exp.car.equalp(SymbolAtomTable.SecondParamName))
                {
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg functor test as MatchSecondParamArg, handing the parts to the first-name
        /// binder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstParamArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return BindFirstParamArgParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same three-part rule as BindSecondParamArgParts, except that the third part must equal
        /// FirstParamName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstParamArgParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                // A third part equal to SecondParamName fails here; that case is left to the
                // second-name path.
                if (exp.car.equalp(SymbolAtomTable.FirstParamName))
                {
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry matcher for closureid 1: exactly one argument, bound to Exp in a fresh frame;
        /// other counts yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                wfeframeinput4 = wfeframeinput4.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return wfeframeinput4;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for closureid 1. It defines ColArgs as NewKeyword applied to a Constructor of
        /// the event-args type list and ParamKeyword(). It then returns ChangeCalleventparams
        /// applied to Exp and ColArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChangeCallEventParamsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment wfeenviron11 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom wfelbind11 = SymbolRegistry.ColArgs;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = env.lookupVariable(SymbolRegistry.NewKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar2 = env.lookupVariable(SymbolRegistry.Constructor);
            // Shares the cached EventArgsTypeList with AddEventArgsToSubDecl; whichever runs first
            // creates it.
            if (SymbolAtomTable.EventArgsTypeList == null)
            {
                SymbolAtomTable.EventArgsTypeList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.EventArgsTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eventArgsTypeList = SymbolAtomTable.EventArgsTypeList;
            // wfeenviron11 is the same env object, so ColArgs is defined where the lookup in the
            // return expression finds it. Forcing binds ColArgs before that lookup.
            wfeenviron11.defineVariable(wfelbind11, JVar1.apply(JVar2.apply(eventArgsTypeList, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The stream from ChangeCalleventparams is returned as is, without forceAllSolutions.
            return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.ColArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry matcher for closureid 0. It has the same shape as MatchCorrectedSubDeclArgs but
        /// leads to AddEventArgsToSubDecl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput5 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // One-element test, as elsewhere: empty lists and lists with a second element both
            // fail.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchSubDeclFunctor(exp.car, wfeframeinput5, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// VbSubDecl functor test for closureid 0, passing the parts after the functor to
        /// BindSubDeclParts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
            {
                return BindSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same seven-part binding and order as BindCorrectedSubDeclParts. Both must keep the order
        /// the builders use when they reassemble the declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 7)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for closureid 0 and call label 5, run with the seven sub-declaration bindings in
        /// scope. It replaces the declared parameters with a two-element Segment: a VbArg of FALSE,
        /// Object() and NilOperand, then a VbArg of FALSE, a Constructor of the event-args type
        /// list and EventArgsName. BuildNewBody rebuilds the body from the old Args. The VbSubDecl
        /// is reassembled in the same seven-part order, with NewArgsDecls and NewBody in the Args
        /// and Body slots.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEventArgsToSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // EventArgsName is defined and forced first, because both NewArgsDecls and
            // BuildNewBody look it up.
            env.defineVariable(SymbolRegistry.EventArgsName, SymbolAtomTable.ListItemC).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment wfeenviron12 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom wfelbind12 = SymbolRegistry.NewArgsDecls;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = env.lookupVariable(SymbolRegistry.Segment);
            // JVar2 is the first new parameter; the second is assembled inline in the definition
            // of NewArgsDecls.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar2 = env.lookupVariable(SymbolRegistry.VbArg).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolRegistry.Object).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(SymbolAtomTable.NilOperand.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar3 = env.lookupVariable(SymbolRegistry.VbArg);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom JVar4 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar5 = env.lookupVariable(SymbolRegistry.Constructor);
            if (SymbolAtomTable.EventArgsTypeList == null)
            {
                SymbolAtomTable.EventArgsTypeList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.EventArgsTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eventArgsTypeList = SymbolAtomTable.EventArgsTypeList;
            // NewArgsDecls gets its own variable, so the original Args binding stays intact for
            // BuildNewBody.
            wfeenviron12.defineVariable(wfelbind12, JVar1.apply(JVar2.crossCons(JVar3.apply(JVar4.crossCons(JVar5.apply(eventArgsTypeList, null, globals).crossCons(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // NewBody is computed after NewArgsDecls but still reads the original Args.
            // BuildNewBody turns those old parameters into Def terms.
            env.defineVariable(SymbolRegistry.NewBody, BuildNewBody(env, globals)).forceAllSolutions();
            // Modifiers, Type, MethodName, Imps and HandlesName pass through unchanged.
            return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.NewArgsDecls).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.NewBody).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
        }
        /// <summary>
        /// Turns a three-parameter list into body definitions read from the EventArgsName object.
        /// When Args' head is a SegmentAtom of exactly three VbArgs, the last part of each is bound
        /// as ColIndexName, OldValueName and CancelNameText, and the result is Seq of three Defs
        /// followed by a Try around the old body. Any other shape, such as two or four VbArgs,
        /// returns Body unchanged. For VbArg(a, t, c), VbArg(b, u, o), VbArg(d, v, k), c, o and k
        /// become the declared names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNewBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first value bound to Args is matched, and MatchArgsSegment needs it to be a
            // SegmentAtom.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wfeguard2 = env.lookupVariable(SymbolRegistry.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfepathresult2 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame webframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The matcher returns a stream of frames, and only its head is adjoined below.
            if ((wfepathresult2 = MatchArgsSegment(wfeguard2, webframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(wfepathresult2.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = env.lookupVariable(SymbolRegistry.Seq);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar2 = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar3 = env.lookupVariable(SymbolRegistry.ColIndexName);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar4 = env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar5 = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar6 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar7 = env.lookupVariable(SymbolRegistry.IdKeyword);
                if (SymbolAtomTable.ColIndexMemberList == null)
                {
                    SymbolAtomTable.ColIndexMemberList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ColIndexMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colIndexMemberList = SymbolAtomTable.ColIndexMemberList;
                // wfepath1 is Def(ColIndexName, Integer(), Dot(Id(EventArgsName),
                // Id(ColIndexMember))).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfepath1 = JVar2.apply(JVar3.crossCons(JVar4.crossCons(JVar5.apply(JVar6.crossCons(JVar7.apply(colIndexMemberList, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar8 = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar9 = env.lookupVariable(SymbolRegistry.OldValueName);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar10 = env.lookupVariable(SymbolRegistry.Object).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar11 = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar12 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar13 = env.lookupVariable(SymbolRegistry.IdKeyword);
                if (SymbolAtomTable.OldValueMemberList == null)
                {
                    SymbolAtomTable.OldValueMemberList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.OldValueMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound oldValueMemberList = SymbolAtomTable.OldValueMemberList;
                // wfepath2 is Def(OldValueName, Object(), Dot(Id(EventArgsName),
                // Id(OldValueMember))). It is typed with Object() instead of Integer().
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfepath2 = JVar8.apply(JVar9.crossCons(JVar10.crossCons(JVar11.apply(JVar12.crossCons(JVar13.apply(oldValueMemberList, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar15 = env.lookupVariable(SymbolRegistry.Def);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar16 = env.lookupVariable(SymbolRegistry.CancelNameText);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar17 = env.lookupVariable(SymbolRegistry.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar18 = env.lookupVariable(SymbolRegistry.Conditional);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar19 = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar20 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar21 = env.lookupVariable(SymbolRegistry.IdKeyword);
                if (SymbolAtomTable.CancelMemberList == null)
                {
                    SymbolAtomTable.CancelMemberList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.CancelMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cancelMemberList = SymbolAtomTable.CancelMemberList;
                // wfepath3 declares CancelNameText as Integer(), initialised from
                // Conditional(Dot(Id(EventArgsName), Id(CancelMember)), ListItemF, ListItemG).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfepath3 = JVar15.apply(JVar16.crossCons(JVar17.crossCons(JVar18.apply(JVar19.apply(JVar20.crossCons(JVar21.apply(cancelMemberList, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(SymbolAtomTable.ListItemF.crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar22 = env.lookupVariable(SymbolRegistry.Try);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar23 = env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Body).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar24 = env.lookupVariable(SymbolRegistry.Catches);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar25 = env.lookupVariable(SymbolRegistry.Finally);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar26 = env.lookupVariable(SymbolRegistry.Seq);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar27 = env.lookupVariable(SymbolRegistry.Assign);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar28 = env.lookupVariable(SymbolRegistry.DotKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar29 = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventArgsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar30 = env.lookupVariable(SymbolRegistry.IdKeyword);
                if (SymbolAtomTable.CancelMemberList == null)
                {
                    SymbolAtomTable.CancelMemberList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.CancelMember, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound finallyCancelMemberList = SymbolAtomTable.CancelMemberList;
                // Result shape: Seq(wfepath1, wfepath2, wfepath3, Try(Seq(old Body),
                // Catches(Finally(Seq(Assign(Dot(Id(EventArgsName), Id(CancelMember)),
                // NotEqual(Id(CancelNameText), ListItemG))))))). The Assign sits in the Finally
                // part after the old body, writing the comparison of the local CancelNameText with
                // ListItemG back to the cancel member.
                return JVar1.apply(wfepath1.crossCons(wfepath2.crossCons(wfepath3.crossCons(JVar22.apply(JVar23.crossCons(JVar24.apply(JVar25.apply(JVar26.apply(JVar27.apply(JVar28.apply(JVar29.crossCons(JVar30.apply(finallyCancelMemberList, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NotEqual).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.CancelNameText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(SymbolAtomTable.ListItemG.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else
            {
                // No match: an empty frame is adjoined and the original Body is returned. The
                // declaration keeps its old body, while its caller still replaces the parameters
                // with NewArgsDecls.
                wfepathresult2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(wfepathresult2.getHead());
                return env.lookupVariable(SymbolRegistry.Body);
            }
        }
        /// <summary>
        /// Only a SegmentAtom qualifies. Its segmentValue, a Compound list of its elements, is
        /// matched element by element; any other term yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchColIndexThenRest((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first element as the column-index VbArg. Every frame that produces continues
        /// on the remaining elements through label 4. An empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColIndexThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = MatchColIndexArgFunctor(exp.car, cframe, env, globals);
                // flatmap hands each frame to GenericInternalFunction label 4, whose state is
                // (exp.cdr, env, globals). call then passes that frame as arg to
                // MatchOldValueThenRest.
                return JVar1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second step of the three-element match. It requires a further element, matches it as the
        /// old-value VbArg, then continues on the rest through label 3 with the frame built so far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOldValueThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = MatchOldValueArgFunctor(exp.car, cframe, env, globals);
                // Label 3's state is (exp.cdr, env, globals), which call unpacks for
                // MatchCancelArg.
                return JVar1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Last step: the remaining list must hold exactly one element, the cancel VbArg. With four
        /// VbArgs two elements remain here, and with two none remain; both fail, so BuildNewBody
        /// keeps the old body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchCancelArgFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// VbArg functor test that leads into the cancel segment scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return StartCancelSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with the current position and the segment start both at the first part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartCancelSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanCancelSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits a VbArg's parts into a leading segment, bound as CancelElems, and a final single
        /// part, bound as CancelNameText. The SegmentAtom runs from iseg to the current position,
        /// and its end moves forward as the loop advances, so at a match it covers every part
        /// before the last. For parts (p q r), (p q r) and (q r) fail the one-element test and (r)
        /// matches, giving CancelElems = p q and CancelNameText = r.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanCancelSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame from before the CancelElems binding is saved, so a resumed scan binds a
            // fresh segment instead of stacking a second CancelElems.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput6 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfetestresult1 = null;
            // The SegmentAtom is bound first and then changed through setEnd, so the binding
            // already in cframe sees each new end. It starts empty, spanning iseg to iseg.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom webseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CancelElems, webseg));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // BindCancelName succeeds only when exactly one part remains, so this test picks
                // the last part.
                if ((wfetestresult1 = BindCancelName(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = wfetestresult1;
                    // interleave combines this frame with those from re-entering call at label 2.
                    // That resumes scanning one part further with state (exp, iseg, saved frame,
                    // env, globals). Since exp holds one part here, the resumed scan starts at nil
                    // and adds no further frame.
                    return JVar1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, iseg, wfeframeinput6, env, globals));
                }
                exp = exp.cdr;
                // The end moves together with exp, so the bound segment always stops just before
                // the part being tested.
                webseg.setEnd(exp);
            }
            // Reached when the loop runs out of parts, including a VbArg with no parts;
            // BindCancelName on nil gives the empty stream.
            return BindCancelName(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the single remaining part as CancelNameText on top of the frame that already holds
        /// CancelElems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCancelName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CancelNameText, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg functor test, leading into the old-value segment scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOldValueArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return StartOldValueSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartOldValueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanOldValueSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as ScanCancelSegment. It binds OldValueElems to the leading parts and
        /// OldValueName to the last part, resuming through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanOldValueSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput7 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfetestresult2 = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom webseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // As in the cancel scan, the bound segment is the same object that setEnd later
            // updates.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OldValueElems, webseg));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((wfetestresult2 = BindOldValueName(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = wfetestresult2;
                    // Label 1 restores the saved frame from state[2], so OldValueElems is rebound
                    // rather than duplicated.
                    return JVar1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, wfeframeinput7, env, globals));
                }
                exp = exp.cdr;
                webseg.setEnd(exp);
            }
            return BindOldValueName(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only for a one-part list, binding that part as OldValueName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOldValueName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OldValueName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same VbArg functor test, leading into the column-index segment scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColIndexArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
            {
                return StartColIndexSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartColIndexSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanColIndexSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan again. It binds ColIndexElems to the leading parts and ColIndexName to the
        /// last part, resuming through label 0. For (p) alone, ColIndexElems is empty and
        /// ColIndexName is p.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanColIndexSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeframeinput8 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfetestresult3 = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom webseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ColIndexElems, webseg));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((wfetestresult3 = BindColIndexName(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = wfetestresult3;
                    // Label 0 resumes from exp.cdr with the saved frame, so the continuation sees
                    // the same starting frame as this call.
                    return JVar1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, iseg, wfeframeinput8, env, globals));
                }
                exp = exp.cdr;
                webseg.setEnd(exp);
            }
            return BindColIndexName(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only for a one-part list, binding that part as ColIndexName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColIndexName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ColIndexName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes a continuation created by this class. label selects the method, state holds the
        /// values captured when the continuation was built, and arg is the current frame for labels
        /// 3 to 6; labels 0 to 2 ignore it. Each label's state layout must match the constructor
        /// call that creates it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 6:
                {
                    // Labels 6 and 5 come from apply's flatmap in CallXOperator mode. The frame's
                    // head is adjoined onto the closure's own env and stored in
                    // InternalFunction.addjoinresult. That environment is then passed to the
                    // builder, with globals taken from state[0].
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                    result = CorrectRowColChangeSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                }
                case 5:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                    // Same as label 6, but it runs AddEventArgsToSubDecl for the closureid 0 path.
                    result = AddEventArgsToSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                }
                case 4:
                {
                    // Label 4 resumes the argument-segment match after the column-index element.
                    // state is (remaining list, env, globals), and arg is the frame so far.
                    result = MatchOldValueThenRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                }
                case 3:
                {
                    // Label 3 does the same for the final cancel element.
                    result = MatchCancelArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                }
                case 2:
                {
                    // Labels 2, 1 and 0 resume the cancel, old-value and column-index scans one
                    // part past state[0]. They keep the segment start from state[1] and restore
                    // the saved frame from state[2].
                    result = ScanCancelSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                }
                case 1:
                {
                    result = ScanOldValueSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                }
                case 0:
                {
                    result = ScanColIndexSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Selects the pair apply runs. 0 is MatchSubDeclArgs then AddEventArgsToSubDecl; 1 is
        /// BindExpression then ChangeCallEventParamsBody; 2 is BindEventParamAndArgs then
        /// CollectNewParameters; 3 is BindParameter then AppendParameterDefinition; 4 is
        /// MatchCorrectedSubDeclArgs then CorrectRowColChangeSubDecl.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Runs the matcher chosen by closureid on args and, if it yields a frame, the matching
        /// builder with that frame adjoined to the captured env. exp is compared with
        /// SymbolRegistry.CallXOperator. For ids 0 and 4 it decides between using the first frame
        /// directly and mapping every frame through call. After a failed match it decides between
        /// the empty stream, returning exp, and an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result11 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pathresult1 = null;
            bool testresult1 = false;
            switch (closureid)
            {
                case 3:
                {
                    // The frame from BindParameter is adjoined on top of the env that holds
                    // NewParameters, so the update reaches that variable.
                    pathresult1 = BindParameter(args, env, globals);
                    testresult1 = pathresult1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (testresult1)
                    {
                        result11 = AppendParameterDefinition(env.adjoin(pathresult1.getHead()), globals);
                    }
                    break;
                }
                case 4:
                {
                    pathresult1 = MatchCorrectedSubDeclArgs(args, env, globals);
                    testresult1 = pathresult1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (testresult1)
                    {
                        // When exp is not CallXOperator, the builder runs once on the first frame.
                        // Otherwise flatmap sends each frame to call with label 6, which adjoins
                        // it and runs the same builder.
                        testresult1 = exp != SymbolRegistry.CallXOperator;
                        if (testresult1)
                        {
                            result11 = CorrectRowColChangeSubDecl(env.adjoin(pathresult1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar1 = pathresult1;
                            result11 = JVar1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, globals));
                        }
                    }
                    break;
                }
                case 2:
                {
                    pathresult1 = BindEventParamAndArgs(args, env, globals);
                    testresult1 = pathresult1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (testresult1)
                    {
                        // CollectNewParameters returns the NewParameters value for this call.
                        result11 = CollectNewParameters(env.adjoin(pathresult1.getHead()), globals);
                    }
                    break;
                }
                case 1:
                {
                    pathresult1 = BindExpression(args, env, globals);
                    testresult1 = pathresult1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (testresult1)
                    {
                        // No CallXOperator check for ids 1, 2 and 3: a successful match always
                        // runs the builder once on the head frame.
                        result11 = ChangeCallEventParamsBody(env.adjoin(pathresult1.getHead()), globals);
                    }
                    break;
                }
                case 0:
                {
                    pathresult1 = MatchSubDeclArgs(args, env, globals);
                    testresult1 = pathresult1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (testresult1)
                    {
                        // Same two modes as closureid 4, with label 5 running
                        // AddEventArgsToSubDecl for each frame.
                        testresult1 = exp != SymbolRegistry.CallXOperator;
                        if (testresult1)
                        {
                            result11 = AddEventArgsToSubDecl(env.adjoin(pathresult1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable JVar2 = pathresult1;
                            result11 = JVar2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
                        }
                    }
                    break;
                }
            }
            // A matcher that returned KStream.theEmptyStream means no match. In CallXOperator mode
            // the result is the empty stream. Otherwise a SymbolAtom exp becomes the result, and
            // any other exp raises OutOfTheLanguageException carrying exp.
            testresult1 = pathresult1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!testresult1)
            {
                testresult1 = exp != SymbolRegistry.CallXOperator;
                if (!testresult1)
                {
                    result11 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    testresult1 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (testresult1)
                    {
                        result11 = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result11;
        }
        /// <summary>
        /// A copy keeps closureid but takes the given environment; globals is passed as null, and
        /// the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new GridEventParametersClosure(closureid, env, null);
        }
        /// <summary>
        /// Only cid is stored here; env goes to the base ClosureAtom. globals is not kept, so every
        /// method receives it as a parameter instead.
        /// </summary>
        public GridEventParametersClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
    }
}
