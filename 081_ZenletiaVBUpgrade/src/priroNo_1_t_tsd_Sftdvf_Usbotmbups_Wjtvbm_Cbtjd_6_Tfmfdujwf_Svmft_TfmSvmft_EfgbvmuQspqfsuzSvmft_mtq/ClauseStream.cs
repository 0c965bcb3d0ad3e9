/*
 * Matches a rule call's argument list against one of three clause shapes, chosen by closureid, and
 * builds a result from the bindings. Matching produces a Frame of bindings (Code/PropName,
 * WfcObj/Objs/PropName, or Class/Rest/PropName) or KStream.theEmptyStream. apply then adjoins the
 * first frame, or each frame, to the closure's environment and builds the result by applying rule
 * functions looked up there. Multi-step matches are chained through flatmap with a
 * GenericInternalFunction whose integer label is sent back to call together with the state
 * captured at creation. ClassMatcher does the same for the class form inside the schema matcher.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq
{
        /// <summary>
        /// Rule closure with three clauses: 2 takes a plain (code propname) pair, 1 takes a
        /// wfc-object form followed by one property name, 0 takes a class form followed by one
        /// property name.
        /// </summary>
        [Serializable()]
        public class ClauseStream : ClosureAtom
        {
                /// <summary>
                /// Selects the clause in apply; getcopy passes it on, so a copy over another
                /// environment runs the same clause.
                /// </summary>
                public int closureid = 0;

                /// <summary>
                /// env is held by the base ClosureAtom as this.env; frames are adjoined to it and
                /// rule functions are looked up through it.
                /// </summary>
                public ClauseStream(int cid, Environment env, Globals globals)
                        : base(env)
                {
                        this.closureid = cid;
                }

                public override Flowable apply(Compound args, Flowable exp, Globals globals)
                {
                        // matched is compared by reference against the shared empty-stream
                        // instance, so every failing matcher must return exactly
                        // KStream.theEmptyStream.
                        Flowable Result_Renamed = null, matched = null;

                        switch (this.closureid)
                        {
                                case 2:
                                        matched = this.MatchDefaultPropertyArgs(args, this.env, globals);
                                        if (matched != KStream.theEmptyStream)
                                        {
                                                // The two-argument match returns one Frame;
                                                // adjoining its head makes Code and PropName visible
                                                // to the default-property rule.
                                                Result_Renamed = this.ApplyDefaultPropertyRule(this.env.adjoin(((Frame)matched.getHead())), globals);
                                        }
                                        break;
                                case 1:
                                        matched = this.MatchWfcObjectArgs(args, this.env, globals);
                                        if (matched != KStream.theEmptyStream)
                                        {
                                                // Outside a CallX call only the first matched frame
                                                // is used, giving one attribute; under CallX each
                                                // frame in the stream is built into an attribute via
                                                // label 4 and the results are flattened.
                                                if (exp != RuleSymbols.CallXOperatorSymbol)
                                                {
                                                        Result_Renamed = this.BuildWfcObjectAttribute(this.env.adjoin(((Frame)matched.getHead())), globals);
                                                }
                                                else
                                                {
                                                        Result_Renamed = matched.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                                                }
                                        }
                                        break;
                                case 0:
                                        matched = this.MatchClassArgs(args, this.env, globals);
                                        if (matched != KStream.theEmptyStream)
                                        {
                                                // Same split as the wfc-object clause: first frame
                                                // only, or every frame via label 1 under CallX.
                                                if (exp != RuleSymbols.CallXOperatorSymbol)
                                                {
                                                        Result_Renamed = this.BuildClassAttribute(this.env.adjoin(((Frame)matched.getHead())), globals);
                                                }
                                                else
                                                {
                                                        Result_Renamed = matched.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                                                }
                                        }
                                        break;
                        }

                        // No clause matched: under CallX the call yields the empty stream;
                        // otherwise a symbol expression is returned unchanged and any other
                        // expression raises OutOfTheLanguageException.
                        if (matched == KStream.theEmptyStream)
                        {
                                if (exp != RuleSymbols.CallXOperatorSymbol)
                                {
                                        if (exp is SymbolAtom)
                                        {
                                                return exp; //quote it!
                                        }
                                        throw new OutOfTheLanguageException(exp);
                                }
                                return KStream.theEmptyStream;
                        }

                        return Result_Renamed;
                }

                /// <summary>
                /// The constructor does not keep globals, so null is passed; only closureid and the
                /// new environment matter.
                /// </summary>
                public override ClosureAtom getcopy(Environment env)
                {
                        return new ClauseStream(closureid, env, null);
                }

                /// <summary>
                /// Continuation dispatcher for the GenericInternalFunctions created in this class;
                /// state is the array captured at creation and arg is the result of the previous
                /// step.
                /// </summary>
                public override Flowable call(int label, object[] state, Sexp arg)
                {
                        Flowable l_r_e_s_u_l_t = null;

                        switch (label)
                        {

                                case 4:
                                        // addjoinresult is a static on InternalFunction, so it is
                                        // written and read at once here. The environment is built
                                        // from this.env because the build step looks up both rule
                                        // functions and matched bindings such as PropName in it.
                                        InternalFunction.addjoinresult = this.env.adjoin(((Frame)arg.getHead()));

                                        l_r_e_s_u_l_t = this.BuildWfcObjectAttribute(InternalFunction.addjoinresult, ((Globals)state[0]));
                                        break;
                                case 3:
                                        // State from MatchWfcObjectArgs: the argument tail,
                                        // environment and globals; arg is the frame after the
                                        // object form matched.
                                        l_r_e_s_u_l_t = this.MatchWfcObjectPropName((Compound)state[0], ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                                        break;
                                case 2:
                                        // State from MatchWfcObject: the whole object form, bound
                                        // as WfcObj once its body has matched.
                                        l_r_e_s_u_l_t = this.BindWfcObject((Sexp)state[0], ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                                        break;

                                case 1:
                                        // Same as label 4, but builds the class attribute.
                                        InternalFunction.addjoinresult = this.env.adjoin(((Frame)arg.getHead()));

                                        l_r_e_s_u_l_t = this.BuildClassAttribute(InternalFunction.addjoinresult, ((Globals)state[0]));
                                        break;
                                case 0:
                                        // State from MatchClassArgs: the argument tail after the
                                        // class form, environment and globals.
                                        l_r_e_s_u_l_t = this.MatchClassPropName((Compound)state[0], ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                                        break;

                        }

                        return l_r_e_s_u_l_t;
                }

                /// <summary>
                /// Clause 2 needs exactly two arguments. For (c p) it binds Code to c and PropName
                /// to p and returns the frame; (c) or (c p q) gives the empty stream. env and
                /// globals are not consulted.
                /// </summary>
                public Flowable MatchDefaultPropertyArgs(Compound exp, Environment env, Globals globals)
                {
                        Frame frame = PairFrame.nil;
                        if (exp.Length() == 2)
                        {
                                frame = frame.addBinding(new Binding(RuleSymbols.CodeSymbol, (Flowable)(exp.car)));
                                exp = exp.cdr;
                                frame = frame.addBinding(new Binding(RuleSymbols.PropNameSymbol, (Flowable)(exp.car)));
                                return frame;
                        }
                        return KStream.theEmptyStream;
                }

                public Flowable ApplyDefaultPropertyRule(Environment env, Globals globals)
                {
                        // Applies the DefaultPropertyRule found in the adjoined environment to the
                        // list (Code PropName), built by crossCons onto Compound.nil; null is
                        // passed as exp, which is not the CallX symbol.
                        return env.lookupVariable(RuleSymbols.DefaultPropertyRuleSymbol).apply(env.lookupVariable(RuleSymbols.CodeSymbol).crossCons(env.lookupVariable(RuleSymbols.PropNameSymbol).crossCons(Compound.nil)), null, globals);
                }

                /// <summary>
                /// Clause 1: the first argument must match as a wfc-object form, then label 3
                /// matches the remaining arguments as the property name, once for each frame. An
                /// empty argument list fails.
                /// </summary>
                public Flowable MatchWfcObjectArgs(Compound exp, Environment env, Globals globals)
                {
                        Frame frame = PairFrame.nil;
                        if (exp != Compound.nil)
                        {
                                Flowable matched = this.MatchWfcObject(exp.car, frame, env, globals);
                                return matched.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
                        }
                        return KStream.theEmptyStream;
                }

                public Flowable MatchWfcObjectPropName(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                        // Accepts only a one-element tail: for (p) PropName is bound to p on the
                        // frame so far; () or (p q) fails.
                        if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
                        {
                                return KStream.theEmptyStream;
                        }
                        cframe = cframe.addBinding(new Binding(RuleSymbols.PropNameSymbol, (Flowable)(exp.car)));
                        return cframe;
                }

                /// <summary>
                /// Matches functor and body first, then label 2 binds the whole form as WfcObj on
                /// each resulting frame.
                /// </summary>
                public Flowable MatchWfcObject(Sexp exp, Frame cframe, Environment env, Globals globals)
                {
                        Flowable matched = this.MatchWfcObjectFunctor(exp, cframe, env, globals);
                        return matched.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
                }

                public Flowable BindWfcObject(Sexp exp, Frame cframe, Environment env, Globals globals)
                {
                        cframe = cframe.addBinding(new Binding(RuleSymbols.WfcObjSymbol, (Flowable)exp));
                        return cframe;
                }

                public Flowable MatchWfcObjectFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
                {
                        // wfeFunctorCheckExpression returns null when exp is not headed by the
                        // wfc-object keyword; otherwise its result is treated as a Compound whose
                        // cdr is the body.
                        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.WfcObjectKeyword)) != null)
                        {
                                return this.MatchWfcObjectBody(((Compound)exp).cdr, cframe, env, globals);
                        }
                        return KStream.theEmptyStream;
                }

                public Flowable MatchWfcObjectBody(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                        return this.BindObjsSegment(exp, exp, cframe, env, globals);
                }

                public Flowable BindObjsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
                {
                        // Binds Objs to a segment running from the body's start up to
                        // Compound.nil, so the whole body is captured whatever its length.
                        return cframe = cframe.addBinding(new Binding(RuleSymbols.ObjsSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
                }

                /// <summary>
                /// Evaluates from the inside out: Id of the attribute name, Funcall of (that
                /// PropName), Attribute of that funcall, then AddAttributeToClass of (attribute
                /// WfcObj). Each call gets its arguments as a list built by crossCons onto
                /// Compound.nil.
                /// </summary>
                public Flowable BuildWfcObjectAttribute(Environment env, Globals globals)
                {
                        // RuleStrings.NullCompound is a shared cache. The first call builds the
                        // one-element list holding DefaultMemberAttributeName and stores it; later
                        // calls here and in BuildClassAttribute reuse it.
                        Compound attributeName = RuleStrings.NullCompound;
                        if (attributeName == null)
                        {
                                attributeName = new Compound(RuleStrings.DefaultMemberAttributeName, Compound.nil);
                                RuleStrings.NullCompound = attributeName;
                        }
                        return env.lookupVariable(RuleSymbols.AddAttributeToClassSymbol).apply(env.lookupVariable(RuleSymbols.AttributeKeySymbol).apply(env.lookupVariable(RuleSymbols.FuncallKeySymbol).apply(env.lookupVariable(RuleSymbols.IdKeySymbol).apply(attributeName, null, globals).crossCons(env.lookupVariable(RuleSymbols.PropNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.WfcObjSymbol).crossCons(Compound.nil)), null, globals);
                }

                /// <summary>
                /// Clause 0: the first argument goes through the schema matcher with a
                /// ClassMatcher, and SchMatcherInternalFunction, given SchSymbol, is flatmapped
                /// over those frames. Label 0 then matches the remaining arguments as the property
                /// name.
                /// </summary>
                public Flowable MatchClassArgs(Compound exp, Environment env, Globals globals)
                {
                        Frame frame = PairFrame.nil;
                        if (exp != Compound.nil)
                        {
                                Flowable matched = (new MatchSchArgs()).apply(new SchMatcherFuncList(new ClassMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol, new SchMatcherFuncList(new ClassMatcher(env), null), exp.car, env));
                                return matched.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                        }
                        return KStream.theEmptyStream;
                }

                public Flowable MatchClassPropName(Compound exp, Frame cframe, Environment env, Globals globals)
                {
                        // As in the wfc-object clause, only a one-element tail (p) binds PropName;
                        // () or (p q) fails.
                        if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
                        {
                                return KStream.theEmptyStream;
                        }
                        cframe = cframe.addBinding(new Binding(RuleSymbols.PropNameSymbol, (Flowable)(exp.car)));
                        return cframe;
                }

                /// <summary>
                /// Same chain as BuildWfcObjectAttribute with Class in place of WfcObj. The
                /// AddAttributeToClass result is then placed in the list (Sch result), and the
                /// Caret function is applied to that list.
                /// </summary>
                public Flowable BuildClassAttribute(Environment env, Globals globals)
                {
                        Compound attributeName = RuleStrings.NullCompound;
                        if (attributeName == null)
                        {
                                attributeName = new Compound(RuleStrings.DefaultMemberAttributeName, Compound.nil);
                                RuleStrings.NullCompound = attributeName;
                        }
                        return env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.AddAttributeToClassSymbol).apply(env.lookupVariable(RuleSymbols.AttributeKeySymbol).apply(env.lookupVariable(RuleSymbols.FuncallKeySymbol).apply(env.lookupVariable(RuleSymbols.IdKeySymbol).apply(attributeName, null, globals).crossCons(env.lookupVariable(RuleSymbols.PropNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.ClassSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                }

                /// <summary>
                /// Schema-matcher callback for the class form: match checks that the functor is the
                /// class keyword, binds Rest to the body segment, then binds Class to the whole
                /// form.
                /// </summary>
                [Serializable()]
                public class ClassMatcher : SchMatcherFunc
                {
                        private Environment env = null;

                        public ClassMatcher(Environment e)
                        {
                                env = e;
                        }

                        public Flowable MatchClassClause(Sexp exp, Frame cframe, Environment env, Globals globals)
                        {
                                Flowable matched = this.MatchClassFunctor(exp, cframe, env, globals);
                                // Label 0 in this class's own call binds the whole form as Class
                                // on each frame that matched the functor and body.
                                return matched.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
                        }

                        public Flowable BindClass(Sexp exp, Frame cframe, Environment env, Globals globals)
                        {
                                cframe = cframe.addBinding(new Binding(RuleSymbols.ClassSymbol, (Flowable)exp));
                                return cframe;
                        }

                        public Flowable MatchClassFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
                        {
                                // Fails with the empty stream unless exp is headed by the class
                                // keyword; otherwise the cdr of the returned compound is the body.
                                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ClassKeySymbol)) != null)
                                {
                                        return this.MatchClassBody(((Compound)exp).cdr, cframe, env, globals);
                                }
                                return KStream.theEmptyStream;
                        }

                        public Flowable MatchClassBody(Compound exp, Frame cframe, Environment env, Globals globals)
                        {
                                return this.BindRestSegment(exp, exp, cframe, env, globals);
                        }

                        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
                        {
                                // Rest covers the whole class body, from its start up to
                                // Compound.nil.
                                return cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
                        }

                        public override Flowable call(int label, object[] state, Sexp arg)
                        {
                                Flowable l_r_e_s_u_l_t = null;

                                // Only label 0, created by MatchClassClause, is handled; any other
                                // label leaves the result null.
                                switch (label)
                                {
                                        case 0:
                                                l_r_e_s_u_l_t = this.BindClass((Sexp)state[0], ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                                                break;
                                }

                                return l_r_e_s_u_l_t;
                        }

                        /// <summary>
                        /// Called by the schema matcher for each candidate expression; the result
                        /// is a frame stream like the other matchers'.
                        /// </summary>
                        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
                        {
                                return this.MatchClassClause(exp, cframe, env, globals);
                        }
                }
        }

}
