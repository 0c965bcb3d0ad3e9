/*
 * Runs one of four rewrite rules, chosen by closureid, over an argument list and builds a
 * replacement expression from the matches. Each matcher returns a Flowable stream of binding
 * frames. Alternatives and later scan positions are joined with interleave through GenericPromise
 * objects, and each next matching step is chained with flatmap through GenericInternalFunction
 * objects; both call back into call with a numeric label and a captured state array. Bind methods
 * add one named binding to a frame. Build methods look those names up in an environment adjoined
 * with a matched frame and assemble output through the functions bound to the Amp keywords. The
 * labels handled in call must match the numbers given when each promise or function is created,
 * and each state array must hold its values in the order call casts them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
{
    /// <summary>
    /// Marked serializable, so any field added to this class must also be serializable or
    /// serializing the closure fails.
    /// </summary>
    [Serializable()]
    public class EventFlowable : ClosureAtom
    {
        #region branck values
        /// <summary>
        /// Selects the rule that apply runs: 3 for an empty segment, 2 for a Dim list, 1 for a
        /// Const list and 0 for a type form with the web-items key. getcopy carries it over to
        /// copies.
        /// </summary>
        public int closureid=0;
        #endregion

        #region branch methods

        #region branches
        /// <summary>
        /// Succeeds only when args is a one-element list whose element is an empty SegmentAtom. On
        /// success the empty frame itself is returned and used as a one-frame stream, so nothing is
        /// bound. A nil list, a longer list, or any other kind of element gives the empty stream.
        /// </summary>
        public Flowable MatchEmptySegment(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
                {
                    return KStream.theEmptyStream;
                }
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion

        #region branches

        /// <summary>
        /// Rebuilds an empty segment by applying the function bound to SegmentSymbol to no
        /// arguments. apply calls it with an environment already adjoined with the matched frame.
        /// </summary>
        public Flowable BuildEmptySegment(Environment env, Globals globals)
        {
            return env.lookupVariable(WebClassKeywords.SegmentSymbol)
            .apply(Compound.nil, null, globals);
        }


        /// <summary>
        /// Entry point for the Dim rule: the scan starts at the first argument with an empty frame,
        /// so iseg and exp begin as the same list.
        /// </summary>
        public Flowable MatchDimArgs(Compound exp, Environment env, Globals globals)
        {
            Frame nilframe = PairFrame.nil;
            return MatchDimArgsFrom(exp, exp, nilframe, env, globals);
        }
        /// <summary>
        /// Finds each position whose element is a dim list that matches the Dim pattern. CodeOne is
        /// bound to a SegmentAtom from iseg to the current position, so it holds the elements
        /// skipped so far. For example, with args (a b L c) where L is a matching dim list, a and b
        /// fail, the segment end moves twice, and the match binds CodeOne to a b and CodeTwo to c.
        /// The first hit is interleaved with a deferred scan (label 14) that resumes after it, so
        /// later positions yield further results.
        /// </summary>
        public Flowable MatchDimArgsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before CodeOne was bound, so the resumed scan at label 14 can
            // bind its own fresh segment.
            Frame preframe = cframe;
            Flowable frame = null;
            SegmentAtom pridalin = new SegmentAtom(iseg, exp);
            // The binding is added once. The loop then moves the end of the same SegmentAtom
            // object with setEnd, so the bound value follows the scan position.
            cframe = cframe.addBinding(new Binding(WebClassKeywords.CodeOne, pridalin));
            while (exp != Compound.nil)
            {
                // A failed position returns the shared empty stream, which is compared by
                // reference.
                if ((frame = MatchDimListHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return frame.interleave(new GenericPromise(this, 14, new object[] {
        exp,
        iseg,
        preframe,
        env,
        globals
    }));

                }
                // Advance one element and extend CodeOne to cover the element just skipped.
                exp = ((Compound)exp.cdr);
                ((SegmentAtom)pridalin).setEnd(exp);
            }
            // Reached only when no position matched; exp is nil here, so this returns the empty
            // stream.
            return MatchDimListHead(exp, cframe, env, globals);

        }
        /// <summary>
        /// Matches the element at exp as a dim list. For each resulting frame, label 13 binds
        /// CodeTwo to every element after that element.
        /// </summary>
        public Flowable MatchDimListHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp!=Compound.nil)
            {
                return MatchDimList(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 13, new object[] {
        exp.cdr,
        env,
        globals
    }));

            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds CodeTwo to the segment from exp to the end of the list, which is the code
        /// following the matched dim list.
        /// </summary>
        public Flowable BindDimCodeTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDimCodeTwoSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindDimCodeTwoSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.CodeTwo, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts only a form whose functor is AmpDimList, as checked by WfeHelper, and matches
        /// its arguments. Anything else gives the empty stream.
        /// </summary>
        public Flowable MatchDimList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpDimList)) != null)
            {
                return MatchDimListBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first declaration must match one of the Dim forms; label 12 then binds RestDecls to
        /// the declarations after it. An empty dim list never matches.
        /// </summary>
        public Flowable MatchDimListBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchDims(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 12, new object[] {
        exp.cdr,
        env,
        globals
    }));

            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds RestDecls to the declarations that follow the first one, running from exp to the
        /// end of the list.
        /// </summary>
        public Flowable BindDimRestDecls(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDimRestDeclsSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindDimRestDeclsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.RestDecls, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Tests the first declaration against the three Dim alternatives. For each matching frame,
        /// label 11 binds Dims to the whole declaration form.
        /// </summary>
        public Flowable MatchDims(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable body = null;
            body = MatchDimAlternatives(exp, cframe, env, globals);
            return body.flatmap(new GenericInternalFunction(this, 11, new object[] {
        exp,
        env,
        globals
    }));

        }

        /// <summary>
        /// Dims holds the declaration form itself, not a segment of its arguments.
        /// </summary>
        public Flowable BindDims(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Dims, exp));
            return cframe;
        }

        /// <summary>
        /// Tries AmpDim here, AmpDimNew through label 10 and AmpDimArray through label 9, all
        /// joined with interleave, so frames from any of the three forms can appear. cframe2 keeps
        /// the incoming frame for the deferred alternatives.
        /// </summary>
        public Flowable MatchDimAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe2 = cframe;
            Flowable frame = null;
            frame = MatchDim(exp, cframe, env, globals);
            return frame.interleave(new GenericPromise(this, 10, new object[] {
        exp,
        cframe2,
        env,
        globals
    }));

        }

        /// <summary>
        /// Third Dim alternative, reached through label 9.
        /// </summary>
        public Flowable MatchDimArrayAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDimArray(exp, cframe, env, globals);
        }
        /// <summary>
        /// Second Dim alternative, reached through label 10, which interleaves it with the third.
        /// </summary>
        public Flowable MatchDimNewAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDimNew(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches an AmpDimArray form and binds DimArrayDecl to its arguments.
        /// </summary>
        public Flowable MatchDimArray(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpDimArray)) != null)
            {
                return MatchDimArrayBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchDimArrayBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDimArrayDecl(exp, exp, cframe, env, globals);
        }
        public Flowable BindDimArrayDecl(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.DimArrayDecl, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches an AmpDimNew form and binds DimNewDecl to its arguments.
        /// </summary>
        public Flowable MatchDimNew(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpDimNew)) != null)
            {
                return MatchDimNewBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchDimNewBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDimNewDecl(exp, exp, cframe, env, globals);
        }
        public Flowable BindDimNewDecl(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.DimNewDecl, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches a plain AmpDim form and binds DimDecl to its arguments.
        /// </summary>
        public Flowable MatchDim(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpDim)) != null)
            {
                return MatchDimBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchDimBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDimDecl(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// BuildDimWebClass reads Dims rather than this binding; DimDecl, DimNewDecl and
        /// DimArrayDecl only record which form matched.
        /// </summary>
        public Flowable BindDimDecl(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.DimDecl, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Assembles the rewritten list: CodeOne, then a new dim list, then CodeTwo. The new dim
        /// list holds the result of AmpPublic applied to no arguments, followed by Dims and
        /// RestDecls. The whole list is passed to the function bound to AmpVbObjectWebClass. env
        /// must already be adjoined with a matched frame so the bound names resolve.
        /// </summary>
        public Flowable BuildDimWebClass(Environment env, Globals globals)
        {
            return env.lookupVariable(WebClassKeywords.AmpVbObjectWebClass)
            .apply(env.lookupVariable(WebClassKeywords.CodeOne)
            .crossAppend(env.lookupVariable(WebClassKeywords.AmpDimList)
            .apply(env.lookupVariable(WebClassKeywords.AmpPublic)
            .apply(Compound.nil, null, globals)
            .crossCons(env.lookupVariable(WebClassKeywords.Dims)
            .crossAppend(env.lookupVariable(WebClassKeywords.RestDecls)
            .crossAppend(Compound.nil)))
            , null, globals)
            .crossCons(env.lookupVariable(WebClassKeywords.CodeTwo)
            .crossAppend(Compound.nil)))
            , null, globals);
        }

        /// <summary>
        /// Entry point for the Const rule; it works like MatchDimArgs but chains labels 7 and 6.
        /// </summary>
        public Flowable MatchConstArgs(Compound exp, Environment env, Globals globals)
        {
            Frame nilframe = PairFrame.nil;
            return MatchConstArgsFrom(exp, exp, nilframe, env, globals);
        }
        /// <summary>
        /// Same scan as MatchDimArgsFrom, but each position is tried with MatchConstListHead and
        /// the deferred resume uses label 7.
        /// </summary>
        public Flowable MatchConstArgsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame preframe = cframe;
            Flowable frame = null;
            SegmentAtom pridalin = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WebClassKeywords.CodeOne, pridalin));
            while (exp != Compound.nil)
            {
                if ((frame = MatchConstListHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return frame.interleave(new GenericPromise(this, 7, new object[] {
        exp,
        iseg,
        preframe,
        env,
        globals
    }));

                }
                exp = ((Compound)exp.cdr);
                ((SegmentAtom)pridalin).setEnd(exp);
            }
            return MatchConstListHead(exp, cframe, env, globals);

        }
        /// <summary>
        /// For each frame from a matching const list, label 6 binds CodeTwo to the elements after
        /// it.
        /// </summary>
        public Flowable MatchConstListHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp!=Compound.nil)
            {
                return MatchConstList(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 6, new object[] {
        exp.cdr,
        env,
        globals
    }));

            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindConstCodeTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindConstCodeTwoSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindConstCodeTwoSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.CodeTwo, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Const declarations are also wrapped in an AmpDimList form; the Const pattern differs
        /// from the Dim pattern only in the body it accepts.
        /// </summary>
        public Flowable MatchConstList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpDimList)) != null)
            {
                return MatchConstListBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first item must be a bare AmpConst marker; label 5 then matches the remaining items
        /// as declarations. For a body (C D E), where C is an AmpConst form with no arguments and D
        /// is an AmpConstDecl form, ConstSymbol is bound to D and RestDecls to E.
        /// </summary>
        public Flowable MatchConstListBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchConstKeyword(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 5, new object[] {
        exp.cdr,
        env,
        globals
    }));

            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first remaining item as a const declaration. Label 4 then binds RestDecls to
        /// the items after it. No items means no match.
        /// </summary>
        public Flowable MatchConstDeclsHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchConstSymbol(exp.car, cframe, env, globals)
                .flatmap(new GenericInternalFunction(this, 4, new object[] {
        exp.cdr,
        env,
        globals
    }));

            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindConstRestDecls(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindConstRestDeclsSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindConstRestDeclsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.RestDecls, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Once the AmpConstDecl form matches, label 3 binds ConstSymbol to the whole form.
        /// </summary>
        public Flowable MatchConstSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable body = null;
            body = MatchConstDeclaration(exp, cframe, env, globals);
            return body.flatmap(new GenericInternalFunction(this, 3, new object[] {
        exp,
        env,
        globals
    }));

        }

        public Flowable BindConstSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.ConstSymbol, exp));
            return cframe;
        }

        public Flowable MatchConstDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpConstDecl)) != null)
            {
                return MatchConstDeclarationBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchConstDeclarationBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindConstDecl(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ConstDecl to the declaration's arguments; BuildConstWebClass reads ConstSymbol
        /// instead.
        /// </summary>
        public Flowable BindConstDecl(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.ConstDecl, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches an AmpConst form. MatchConstKeywordBody accepts it only when it has no
        /// arguments, and then returns the frame unchanged.
        /// </summary>
        public Flowable MatchConstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpConst)) != null)
            {
                return MatchConstKeywordBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchConstKeywordBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same layout as BuildDimWebClass, but the new dim list starts with a fresh AmpConst
        /// marker and then the AmpPublic result, followed by ConstSymbol and RestDecls.
        /// </summary>
        public Flowable BuildConstWebClass(Environment env, Globals globals)
        {
            return env.lookupVariable(WebClassKeywords.AmpVbObjectWebClass)
            .apply(env.lookupVariable(WebClassKeywords.CodeOne)
            .crossAppend(env.lookupVariable(WebClassKeywords.AmpDimList)
            .apply(env.lookupVariable(WebClassKeywords.AmpConst)
            .apply(Compound.nil, null, globals)
            .crossCons(env.lookupVariable(WebClassKeywords.AmpPublic)
            .apply(Compound.nil, null, globals)
            .crossCons(env.lookupVariable(WebClassKeywords.ConstSymbol)
            .crossAppend(env.lookupVariable(WebClassKeywords.RestDecls)
            .crossAppend(Compound.nil))))
            , null, globals)
            .crossCons(env.lookupVariable(WebClassKeywords.CodeTwo)
            .crossAppend(Compound.nil)))
            , null, globals);
        }

        


        /// <summary>
        /// Unlike the Dim and Const rules, this one does not scan. Only the first argument is
        /// tested as the type form, and label 1 binds ElemsList to every argument after it. An
        /// empty list gives no match.
        /// </summary>
        public Flowable MatchWebItemsArgs(Compound exp, Environment env, Globals globals)
        {
            Frame nilframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable frame = null;
                frame = MatchType(exp.car, nilframe, env, globals);
                return frame.flatmap(new GenericInternalFunction(this, 1, new object[] {
        exp.cdr,
        env,
        globals
    }));

            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindElems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindElemsSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindElemsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WebClassKeywords.ElemsList, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Once the AmpType form's body passes, label 0 binds TypeSymbol to the whole form.
        /// </summary>
        public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable body = null;
            body = MatchTypeKeyword(exp, cframe, env, globals);
            return body.flatmap(new GenericInternalFunction(this, 0, new object[] {
        exp,
        env,
        globals
    }));

        }

        public Flowable BindType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.TypeSymbol, exp));
            return cframe;
        }

        public Flowable MatchTypeKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpType)) != null)
            {
                return MatchTypeKeywordBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only a body of exactly one item that is equalp to WebItemsKey. An empty body, a
        /// second item or a different key gives the empty stream.
        /// </summary>
        public Flowable MatchTypeKeywordBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WebClassKeys.WebItemsKey)))
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes TypeSymbol followed by the ElemsList items to the function bound to
        /// AmpVbWebObject.
        /// </summary>
        public Flowable BuildWebObject(Environment env, Globals globals)
        {
            return env.lookupVariable(WebClassKeywords.AmpVbWebObject)
            .apply(env.lookupVariable(WebClassKeywords.TypeSymbol)
            .crossCons(env.lookupVariable(WebClassKeywords.ElemsList)
            .crossAppend(Compound.nil))
            , null, globals);
        }


        /// <summary>
        /// Dispatches every GenericPromise and GenericInternalFunction this class creates. For
        /// flatmap steps, arg is the frame produced by the previous match. The promise labels 14,
        /// 10, 9 and 7 ignore arg and take their frame from the state array. Labels 15, 8 and 2
        /// build one output per match when apply runs in CallXOperator mode. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
        Flowable result = null;
        switch (label)
        {
case 15:

                // Adjoins the closure's own env with the head of arg.
                // InternalFunction.addjoinresult is static, so each build overwrites the value
                // left by the previous one.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result= BuildDimWebClass(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
case 14:

                // Resumes the Dim scan one element past the position that matched, using the frame
                // saved before CodeOne was bound.
                result= MatchDimArgsFrom((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
case 13:

                result= BindDimCodeTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 12:

                result= BindDimRestDecls((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 11:

                result= BindDims((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 10:

                // Second Dim alternative, interleaved with the third (label 9) so frames from both
                // are produced.
                result= MatchDimNewAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new Object[] {
        (Sexp)state[0],
        (Frame)state[1],
        (Environment)state[2],
        (Globals)state[3]
    }));

                break;
case 9:

                result= MatchDimArrayAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
case 8:

                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result= BuildConstWebClass(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
case 7:

                // Resumes the Const scan one element past the matched position, using the saved
                // frame from before CodeOne was bound.
                result= MatchConstArgsFrom((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
case 6:

                result= BindConstCodeTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 5:

                // Continues from the frame that matched the bare AmpConst marker, matching the
                // remaining items as declarations.
                result= MatchConstDeclsHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 4:

                result= BindConstRestDecls((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 3:

                result= BindConstSymbol((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 2:

                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result= BuildWebObject(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
case 1:

                result= BindElems((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
case 0:

                result= BindType((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
        }
            return result;
        }

        /// <summary>
        /// globals is not stored; only cid and the env passed to the base class are kept.
        /// </summary>
        public EventFlowable(int cid, Environment env, Globals globals) : base(env)
        {
            closureid=cid;
        }

        /// <summary>
        /// In normal mode only the first matching frame is used, and the result is built once. When
        /// exp is CallXOperator, every frame is mapped through a build continuation, which gives a
        /// stream of results. Rule 3 always builds once.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable vrhsv = null;
            switch (closureid)
            {
                case 3:

                    vrhsv = MatchEmptySegment(args, env, globals);
                    if (vrhsv != KStream.theEmptyStream)
                    {
                        result = BuildEmptySegment(env.adjoin((Frame)vrhsv.getHead()), globals);
                    }
                    break;
                case 2:

                    vrhsv = MatchDimArgs(args, env, globals);
                    if (vrhsv != KStream.theEmptyStream)
                    {
                        // exp is compared by reference with the CallXOperator marker, which
                        // selects building from every match.
                        if (exp != WebClassKeywords.CallXOperator)
                        {
                            result = BuildDimWebClass(env.adjoin((Frame)vrhsv.getHead()), globals);
                        }
                        else
                        {
                            result = vrhsv.flatmap(new GenericInternalFunction(this, 15, new Object[] {
        globals
    }));

                        }
                    }
                    break;
                case 1:

                    vrhsv = MatchConstArgs(args, env, globals);
                    if (vrhsv != KStream.theEmptyStream)
                    {
                        if (exp != WebClassKeywords.CallXOperator)
                        {
                            result = BuildConstWebClass(env.adjoin((Frame)vrhsv.getHead()), globals);
                        }
                        else
                        {
                            result = vrhsv.flatmap(new GenericInternalFunction(this, 8, new Object[] {
        globals
    }));

                        }
                    }
                    break;
                case 0:

                    vrhsv = MatchWebItemsArgs(args, env, globals);
                    if (vrhsv != KStream.theEmptyStream)
                    {
                        if (exp != WebClassKeywords.CallXOperator)
                        {
                            result = BuildWebObject(env.adjoin((Frame)vrhsv.getHead()), globals);
                        }
                        else
                        {
                            result = vrhsv.flatmap(new GenericInternalFunction(this, 2, new Object[] {
        globals
    }));

                        }
                    }
                    break;
            }
            // When there is no match, CallXOperator mode yields an empty stream, a symbol exp is
            // returned as it is, and any other exp raises OutOfTheLanguageException.
            if (vrhsv == KStream.theEmptyStream)
            {
                if (exp == WebClassKeywords.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies keep closureid and take the new env. globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new EventFlowable(closureid, env, null);
        }
        #endregion
        #endregion
    }

}
