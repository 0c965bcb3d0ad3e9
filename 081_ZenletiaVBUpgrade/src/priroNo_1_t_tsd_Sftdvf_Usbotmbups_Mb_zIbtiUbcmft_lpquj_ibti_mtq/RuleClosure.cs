/*
 * Implements four pattern-matching rules as one closure, and closureid chooses the rule that apply
 * runs. Each rule matches the argument list against a pattern, which yields either a Frame of
 * bindings or KStream.theEmptyStream. On a match it runs a body in the closure's environment
 * extended with that frame. Rules 1 and 3 turn type infos and element descriptions into type
 * objects, with rule 1 caching results in TypeInfosTable keyed by proxy. Rule 2 maps a type
 * library, and rule 0 a string, to a TypeMarker. Bodies pass values between steps through
 * variables defined in the environment, so later steps depend on earlier defineVariable calls.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
#pragma warning disable
    /// <summary>
    /// The rule is fixed at construction by closureid, and getcopy rebinds the same rule to another
    /// environment.
    /// </summary>
    [Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Rule 3 pattern: succeeds only for a list of exactly one element that passes
        /// AMHelper.isType for TvbsldCElemDesc, and binds that element to PElemDesc. A nil list, a
        /// list of two or more, or a value of another type gives theEmptyStream, which apply treats
        /// as no match.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The negated OR means exp is non-nil and its cdr is nil, that is exactly one
            // argument: (a) enters the branch, while () and (a b) do not; the same test opens
            // every Match method here.
            if (!((System.Object)exp == (System.Object)Compound.nil || !((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                if (AMHelper.isType(((SymbolAtom)LispSymbolCatalog.TvbsldCElemDesc), exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PElemDesc, (Flowable)exp.car));
                    
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 3 body. It stores the element's VbTypeInfo as TheVbTypeInfo and picks one of three
        /// results. If the type info's proxy equals ZeroAtom, CompileAndRun builds the type from
        /// the element's name. Otherwise, if IsOleColorFromAx on the element equals OneAtom, the
        /// result is UInt32Marker(), and if not, CreateTypeExpression(TheVbTypeInfo).
        /// </summary>
        public Flowable RunRule(Environment env, Globals globals)
        {
            // TheVbTypeInfo is forced here because the next statement looks it up twice.
            env.defineVariable(LispSymbolCatalog.TheVbTypeInfo, MUtils.the_sexecuting(LispSymbolCatalog.GetVbTypeInfo, env.lookupVariable(LispSymbolCatalog.PElemDesc)).apply(Compound.nil, null, globals)).forceAllSolutions();
            // Nested ternary: each EqualOp head is compared with Globals.FALSE, so any non-FALSE
            // head counts as true. The outer test is the proxy check, and its true branch is the
            // CompileAndRun at the end of the line.
            return env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.TheVbTypeInfo)).apply(Compound.nil, null, globals).crossCons(((Sexp)(SexpressionAtoms.ZeroAtom)).crossCons(Compound.nil)), null, globals).getHead() == (System.Object)Globals.FALSE?(System.Object)env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsOleColorFromAx, env.lookupVariable(LispSymbolCatalog.PElemDesc)).apply(Compound.nil, null, globals).crossCons(((Sexp)(SexpressionAtoms.OneAtom)).crossCons(Compound.nil)), null, globals).getHead() == (System.Object)Globals.FALSE?env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.TheVbTypeInfo).crossCons(Compound.nil), null, globals):env.lookupVariable(LispSymbolCatalog.UInt32Marker).apply(Compound.nil, null, globals):CompileAndRun(env, globals);
        }
        /// <summary>
        /// Builds the type from source text. The element's name symbol is joined with OpenParenAtom
        /// and CloseParenAtom by StringAppend, parsed by ReadFromString, and evaluated by Eval
        /// against env.optimize(). A fresh child Environment holds TypeSymbol.
        /// </summary>
        public Flowable CompileAndRun(Environment env, Globals globals)
        {
            env = new Environment(env);
            env.defineVariable(LispSymbolCatalog.TypeSymbol, env.lookupVariable(LispSymbolCatalog.Eval).apply(env.lookupVariable(LispSymbolCatalog.ReadFromString).apply(env.lookupVariable(LispSymbolCatalog.StringAppend).apply(((Sexp)(SexpressionAtoms.OpenParenAtom)).crossCons(MUtils.the_sexecuting(LispSymbolCatalog.GetNameSymbol, env.lookupVariable(LispSymbolCatalog.PElemDesc)).apply(Compound.nil, null, globals).crossCons(((Sexp)(SexpressionAtoms.CloseParenAtom)).
            				
            			crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Short-circuit AND written as a ternary: IsVariantFromAx is asked only when IsTyped
            // on the evaluated value is not FALSE. Both must be non-FALSE for SetInActiveXLib to
            // run.
            if ((System.Object)(env.lookupVariable(LispSymbolCatalog.IsTyped).apply(env.lookupVariable(LispSymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals).getHead() == (System.Object)Globals.FALSE?Globals.FALSE:env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsVariantFromAx, env.lookupVariable(LispSymbolCatalog.PElemDesc)).apply(Compound.nil, null, globals).crossCons(((Sexp)(SexpressionAtoms.OneAtom)).crossCons(Compound.nil)), null, globals)).getHead() != (System.Object)Globals.FALSE)
            {
                // The argument list (TRUE) is created on first use and then reused from
                // SexpressionAtoms.SecondCompound on every later call.
                if ((System.Object)SexpressionAtoms.SecondCompound == null)
                {
                    SexpressionAtoms.SecondCompound = new Compound((Sexp)Globals.TRUE, Compound.nil);
                }
                MUtils.the_sexecuting(LispSymbolCatalog.SetInActiveXLib, env.lookupVariable(LispSymbolCatalog.TypeSymbol)).apply(SexpressionAtoms.SecondCompound, null, globals).forceAllSolutions();
            }
            else
            {
                // This branch only forces Globals.TRUE, and TypeSymbol is returned either way.
                Globals.TRUE.forceAllSolutions();
            }
            return env.lookupVariable(LispSymbolCatalog.TypeSymbol);
        }
        /// <summary>
        /// Rule 2 pattern: the same one-argument shape as MatchSingleArgument, but the value must
        /// pass isType for TvbsldVbTypelib and is bound to PSymbol.
        /// </summary>
        public Flowable MatchSymbolArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((System.Object)exp == (System.Object)Compound.nil || !((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                if (AMHelper.isType(((SymbolAtom)LispSymbolCatalog.TvbsldVbTypelib), exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PSymbol, (Flowable)exp.car));
                    
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2 body: applies TypeMarker to KGetName of the matched type library, so the library
        /// maps to a marker built from its name.
        /// </summary>
        public Flowable ApplyTransform(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbolCatalog.TypeMarker).apply(MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PSymbol)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Rule 1 pattern: one argument that passes isType for TvbsldVbTypeInfo. Like rule 2 it
        /// binds to PSymbol, and the rule 1 bodies read it under that name.
        /// </summary>
        public Flowable MatchPairArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((System.Object)exp == (System.Object)Compound.nil || !((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                if (AMHelper.isType(((SymbolAtom)LispSymbolCatalog.TvbsldVbTypeInfo), exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PSymbol, (Flowable)exp.car));
                    
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1 body, a memoized lookup. GetHash uses the type info's proxy as the key into
        /// TypeInfosTable. A non-null hit is returned as is, so a repeated proxy yields the stored
        /// object. A null result goes to PrepareBindings, which builds and stores a new entry.
        /// </summary>
        public Flowable NormalizeBindings(Environment env, Globals globals)
        {
            env.defineVariable(LispSymbolCatalog.TypeSymbol, env.lookupVariable(LispSymbolCatalog.GetHash).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PSymbol)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.TypeInfosTable).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            if ((System.Object)env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals).getHead() == (System.Object)Globals.FALSE)
            {
            	return env.lookupVariable(LispSymbolCatalog.TypeSymbol);
            }
            else
            {
            	return PrepareBindings(env, globals);
            }
        }
        /// <summary>
        /// Creates the type for a type info not yet in TypeInfosTable. It makes a TypeMarker from
        /// the type info's name and stores it under the proxy. It then builds a Bag from the type
        /// library's name, a hash value and TRUE, and attaches the Bag with SetInfo.
        /// </summary>
        public Flowable PrepareBindings(Environment env, Globals globals)
        {
            env = new Environment(env);
            env.defineVariable(LispSymbolCatalog.StrType, MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
            // TypeSymbol already has a binding from NormalizeBindings in the enclosing
            // environment, so it is assigned with setVariable rather than defined again.
            env.setVariable(LispSymbolCatalog.TypeSymbol, env.lookupVariable(LispSymbolCatalog.TypeMarker).apply(env.lookupVariable(LispSymbolCatalog.StrType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // The marker goes into TypeInfosTable under the proxy before its info is attached, so
            // the table holds this object from this point on.
            env.lookupVariable(LispSymbolCatalog.PutHash).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy, env.lookupVariable(LispSymbolCatalog.PSymbol)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbolCatalog.TypeInfosTable).crossCons(env.lookupVariable(LispSymbolCatalog.TypeSymbol).crossCons(Compound.nil))), null, globals).
            				
            			forceAllSolutions();
            // StrComplete starts as the type library's name and TypeHash as nil. BindHeadPattern
            // may overwrite both with setVariable, so these bindings must exist before it is
            // called.
            env.defineVariable(LispSymbolCatalog.StrComplete, MUtils.the_sexecuting(LispSymbolCatalog.KGetName, MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib, env.lookupVariable(LispSymbolCatalog.PSymbol)).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(LispSymbolCatalog.TypeHash, Compound.nil).forceAllSolutions();
            BindHeadPattern(env, globals).forceAllSolutions();
            // Bag receives StrComplete, TypeHash and TRUE in that order; with no Epair match these
            // are the library name and nil.
            env.defineVariable(LispSymbolCatalog.TheBag, env.lookupVariable(LispSymbolCatalog.Bag).apply(env.lookupVariable(LispSymbolCatalog.StrComplete).crossCons(env.lookupVariable(LispSymbolCatalog.TypeHash).crossCons(((Sexp)(Globals.TRUE)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            MUtils.the_sexecuting(LispSymbolCatalog.SetInfo, env.lookupVariable(LispSymbolCatalog.TypeSymbol)).apply(env.lookupVariable(LispSymbolCatalog.TheBag).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(LispSymbolCatalog.TypeSymbol);
        }
        /// <summary>
        /// Calls CreateTypeInfoEpair on the type info and matches its first result against the form
        /// (Epair module definition). On a match it adjoins the bindings, and FinishBinding copies
        /// them into StrComplete and TypeHash. Otherwise it returns nil and leaves both variables
        /// as PrepareBindings set them.
        /// </summary>
        public Flowable BindHeadPattern(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(LispSymbolCatalog.CreateTypeInfoEpair).apply(env.lookupVariable(LispSymbolCatalog.PSymbol).crossCons(Compound.nil), null, globals).getHead();
            Flowable matchvalue = null;
            Frame cframe = PairFrame.nil;
            if (!((System.Object)(matchvalue = CheckFunctor(exp, cframe, env, globals)) == (System.Object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(System.Object)matchvalue.getHead());
                return FinishBinding(env, globals);
            }
            else
            {
                matchvalue = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Copies the matched ModuleSymbol into StrComplete and Definition into TypeHash. It
        /// returns the second setVariable, which BindHeadPattern's caller forces.
        /// </summary>
        public Flowable FinishBinding(Environment env, Globals globals)
        {
            env.setVariable(LispSymbolCatalog.StrComplete, env.lookupVariable(LispSymbolCatalog.ModuleSymbol)).forceAllSolutions();
            return env.setVariable(LispSymbolCatalog.TypeHash, env.lookupVariable(LispSymbolCatalog.Definition));
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null unless exp is an Epair form. On a match
        /// its cdr, the functor's arguments, goes to BindTwoArguments; null gives theEmptyStream.
        /// </summary>
        public Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbolCatalog.Epair)) != null)
            {
                return BindTwoArguments(((Compound)(System.Object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two arguments: for (Epair m d) it binds ModuleSymbol to m and Definition
        /// to d. Any other count gives theEmptyStream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbolCatalog.ModuleSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbolCatalog.Definition, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0 pattern: for a one-argument list, the element is bound to XSymbol without a
        /// check. CombineMatches then keeps the binding only if IsString holds for it.
        /// </summary>
        public Flowable MatchClause(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((System.Object)exp == (System.Object)Compound.nil || !((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                return CombineMatches(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the IsString guard to the frame in matchresult. A single answer keeps the frame
        /// unless that answer is Globals.FALSE. A multi-answer stream is filtered by flatmap
        /// through call label 0, which carries the frame in its state. An empty guard result, or a
        /// failed pattern, gives theEmptyStream.
        /// </summary>
        public Flowable CombineMatches(Flowable matchresult, Environment env, Globals globals)
        {
            if ((System.Object)matchresult == (System.Object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = null;
            result = ProbeEnvironment(env.adjoin((Frame)(System.Object)matchresult), globals);
            if ((System.Object)result == (System.Object)KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if ((System.Object)result != (System.Object)Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
            }
            return result;
        }
        /// <summary>
        /// Rule 0 guard: IsString applied to the value bound to XSymbol.
        /// </summary>
        public Flowable ProbeEnvironment(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
        }
        public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(LispSymbolCatalog.XSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Rule 0 body: TypeMarker applied to the matched string.
        /// </summary>
        public Flowable ContinueMatch(Environment env, Globals globals)
        {
            return env.lookupVariable(LispSymbolCatalog.TypeMarker).apply(env.lookupVariable(LispSymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Callback target for the GenericInternalFunction objects built here. label selects the
        /// callback, and state holds the values saved when it was created.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Label 1 comes from apply rule 0 under CallXOperator. For each matched frame it
                // extends the closure's env and runs ContinueMatch, with state[0] holding Globals.
                // The extended environment is first stored in InternalFunction.addjoinresult.
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)((System.Object)arg.getHead())));
                    result = ContinueMatch(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                // Label 0 comes from CombineMatches, where state[0] is the frame. The frame is
                // passed on for each guard answer that is not FALSE and dropped for FALSE.
                case 0:
                    if ((System.Object)arg != (System.Object)Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;

                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule apply runs: 0 string, 1 type info, 2 type library, 3 element
        /// description. Any other value leaves matchValue and result null, so apply returns null.
        /// </summary>
        public int closureid = (0);
        public RuleClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the selected rule's pattern on args and, on a match, its body in env extended with
        /// the first frame. exp is also a mode flag: rule 0 under CallXOperator flatmaps over every
        /// match. On no match, CallXOperator gives theEmptyStream, a symbol exp is returned as the
        /// result, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matchValue = null;
            switch (closureid)
            {
                case 3:
                    matchValue = MatchSingleArgument(args, env, globals);
                    if ((System.Object)matchValue != (System.Object)KStream.theEmptyStream)
                    {
                        result = RunRule(env.adjoin((Frame)((System.Object)matchValue.getHead())), globals);
                    }
                    break;

                case 2:
                    matchValue = MatchSymbolArgument(args, env, globals);
                    if ((System.Object)matchValue != (System.Object)KStream.theEmptyStream)
                    {
                        result = ApplyTransform(env.adjoin((Frame)((System.Object)matchValue.getHead())), globals);
                    }
                    break;

                case 1:
                    matchValue = MatchPairArgument(args, env, globals);
                    if ((System.Object)matchValue != (System.Object)KStream.theEmptyStream)
                    {
                        result = NormalizeBindings(env.adjoin((Frame)((System.Object)matchValue.getHead())), globals);
                    }
                    break;

                case 0:
                    matchValue = MatchClause(args, env, globals);
                    if ((System.Object)matchValue != (System.Object)KStream.theEmptyStream)
                    {
                        if ((System.Object)exp != (System.Object)LispSymbolCatalog.CallXOperator)
                        {
                            result = ContinueMatch(env.adjoin((Frame)((System.Object)matchValue.getHead())), globals);
                        }
                        else
                        {
                            result = matchValue.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Example: closureid 2 called with a value that is not a type library fails
            // MatchSymbolArgument, so under a symbol exp that symbol becomes the result.
            if ((System.Object)matchValue == (System.Object)KStream.theEmptyStream)
            {
                if ((System.Object)exp == (System.Object)LispSymbolCatalog.CallXOperator)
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
        /// Gives a new RuleClosure with the same closureid bound to another environment. globals is
        /// passed as null, and the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }

}
