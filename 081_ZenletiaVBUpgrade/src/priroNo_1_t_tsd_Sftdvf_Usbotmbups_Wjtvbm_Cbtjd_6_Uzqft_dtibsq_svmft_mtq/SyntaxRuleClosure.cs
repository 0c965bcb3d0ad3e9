/*
 * Implements one closure object that serves as six rewrite rules, selected by closureid, for
 * turning lists that describe VB procedure arguments into parameter forms, using functions looked
 * up in the environment. The evaluator calls apply, which runs the Match step for the id to build
 * a binding frame, adjoins that frame to the captured environment and runs the rule body. Each
 * pattern step returns either a frame or KStream.theEmptyStream. When a segment or alternative
 * pattern needs further solutions, it saves a label and an object array in a GenericPromise or
 * GenericInternalFunction, and these come back through call. Rule 3 creates closures with ids 4
 * and 5 over its own environment, so the per-argument rules can read the method name and
 * pre-statements it bound.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
    /// <summary>
    /// The closureid picks the rule that apply runs: 0 returns the last argument, 1 builds a forced
    /// temp-variable parameter, 2 marks a by-reference parameter, 3 translates a method's argument
    /// lists, 4 translates one argument and 5 translates one post-argument.
    /// </summary>
    [Serializable]
    public class SyntaxRuleClosure : ClosureAtom
    {
        /// <summary>
        /// Read by apply to select the rule and passed on unchanged by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the id and the environment are kept. The environment goes to the base class, and
        /// apply and call later read it as env. The globals argument is not stored.
        /// </summary>
        public SyntaxRuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            // The id alone decides which match and body pair apply uses.
            closureid = cid;
        }

        // DELAYED METHODS THAT ARE CALLED FROM THE call FUNCTION
        public Flowable MatchMethodArgs(Compound exp, Environment env, Globals globals)
        {
            // Starts from an empty frame. Each step adds one binding, and a failed shape returns
            // theEmptyStream instead of a frame.
            Frame cframe = PairFrame.nil;
            // Requires exactly four items, in this order: pre-statements, argument list,
            // post-argument list and method name. A list of three or five items fails, and apply
            // then takes its no-match path.
            if (exp.Length() == 4)
            {
                // addBinding returns the extended frame, so cframe must be reassigned after every
                // binding or the binding is lost.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolPreStatements, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgs, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolPostArgs, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolMethodName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame itself is the single match, and apply reads it back through getHead.
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 3, run with the frame from MatchMethodArgs adjoined. It maps the argument
        /// rule over Args and the post-argument rule over PostArgs, then passes both results to the
        /// Segment function, arguments first.
        /// </summary>
        public Flowable ApplyMethodArgs(Environment env, Globals globals)
        {
            // ArgsResult is the MapSegment function applied to a new closure with id 4 and the
            // Args list. That closure captures this env, which already holds MethodName and
            // PreStatements, so the per-argument rules can look them up. forceAllSolutions forces
            // the result now, so the definition exists before the lookups below.
            env.defineVariable(SymbolCatalog.SymbolArgsResult,
            env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(
            new SyntaxRuleClosure(4,env,globals).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolArgs).crossCons(Compound.nil)),
            null,globals)).forceAllSolutions();
            // Same as above for PostArgs, using id 5. Rule 5 is the one that also recognises
            // optional arguments and computes their defaults.
            env.defineVariable(SymbolCatalog.SymbolPostArgsResult,
            env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(
            new SyntaxRuleClosure(5,env,globals).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolPostArgs).crossCons(Compound.nil)),
            null,globals)).forceAllSolutions();
            // ArgsResult is appended in front of PostArgsResult to form the list handed to
            // Segment. If MapSegment yields one item per element, Args (a b) and PostArgs (c) give
            // the translated forms of a, b and c, in that order.
            return env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
            env.lookupVariable(SymbolCatalog.SymbolArgsResult).crossAppend(
            env.lookupVariable(SymbolCatalog.SymbolPostArgsResult).crossAppend(
            ((Sexp)(Compound.nil)))),null,globals);
        }

        /// <summary>
        /// Pattern for rule 5: the argument list must hold exactly one item, which is bound to Arg.
        /// An empty or longer list fails.
        /// </summary>
        public Flowable MatchSinglePostArg(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The first test guards the cdr access; the second rejects lists of two or more items.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArg, ((Flowable)(exp.car))));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 5. It passes the adjoined environment straight to TranslatePostArg.
        /// </summary>
        public Flowable ApplyPostArgRule(Environment env, Globals globals)
        {
            return TranslatePostArg(env,globals);
        }

        /// <summary>
        /// Tries the optional-argument pattern first, then the plain VbArg pattern, and otherwise
        /// produces an Id form of ArgWrongValueAtom as the translation. The first pattern that
        /// matches decides the result, and the later ones are not tried.
        /// </summary>
        public Flowable TranslatePostArg(Environment env, Globals globals)
        {
            // getHead yields the single item that MatchSinglePostArg bound as Arg.
            Sexp exp = env.lookupVariable(SymbolCatalog.SymbolArg).getHead();
            Flowable X = null;
            Frame cframe=PairFrame.nil;
            // X receives either a frame or theEmptyStream. A frame is adjoined so that
            // ApplyOptionalArg can see ByRefQ, ArgType, ArgName and DefaultValueQ.
            if ((X=MatchOptionalArg(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(X.getHead())));
                return ApplyOptionalArg(env,globals);
            }else
            if ((X=MatchPostVbArg(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // A plain argument of the form (VbArg byref type name) translates to the Id
                // function applied to its name. ByRefQ and Type are bound but not read on this
                // path.
                env = env.adjoin(((Frame)(X.getHead())));
                return env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(
                       env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
                       Compound.nil),null,globals);
            }else
            {
                // No pattern matched, so an empty frame is adjoined before the fallback runs.
                X = PairFrame.nil;
                env = env.adjoin(((Frame)(X.getHead())));
                Flowable inslambda = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                // The one-item argument list is built on first use, cached in
                // AtomLiterals.CompoundSlot13, and reused on later calls.
                Compound inslambdaArg = AtomLiterals.CompoundSlot13 == null ? AtomLiterals.CompoundSlot13 =
                    new Compound((Sexp)(AtomLiterals.ArgWrongValueAtom), Compound.nil) : AtomLiterals.CompoundSlot13;
                return inslambda.apply(inslambdaArg,null,globals);
            }
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a compound headed by the
        /// VbArg keyword, and its cdr holds the fields to match. A null result makes the pattern
        /// fail.
        /// </summary>
        public Flowable MatchPostVbArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbArgKeyword))) != null)
                return MatchPostVbArgFields(((Compound)(exp)).cdr,cframe,env,globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchPostVbArgFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three fields bind ByRefQ, Type and Name, in that order. Any other count
            // fails.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolByRefQ, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for an optional argument. It first builds DefName, then chooses DefaultValue from
        /// four cases, and finally asks MakeDotnetParamByref for the parameter form, passing the
        /// by-ref flag, pre-statements, type, an empty list and the chosen default.
        /// </summary>
        public Flowable ApplyOptionalArg(Environment env, Globals globals)
        {
            // DefName joins, with StringAppend, the characters of MethodName, UnderscoreAtom and
            // the characters of ArgName. For a method Open and an argument mode, the parts are
            // Open, UnderscoreAtom and mode. MethodName is found through the rule 3 frame captured
            // by this closure.
            env.defineVariable(SymbolCatalog.SymbolDefName,
            env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(
            env.lookupVariable(SymbolCatalog.SymbolExtractCharacters).apply(
            env.lookupVariable(SymbolCatalog.SymbolMethodName).crossCons(
            Compound.nil),null,globals).crossCons(
            ((Sexp)(AtomLiterals.UnderscoreAtom)).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolExtractCharacters).apply(
            env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(
            Compound.nil),null,globals).crossCons(
            ((Sexp)(Compound.nil))))),null,globals)).forceAllSolutions();
            // rightEnv and rightArg name the target of the final definition. Neither is changed by
            // the branches below.
            Environment rightEnv = env;
            SymbolAtom rightArg = SymbolCatalog.SymbolDefaultValue;
            Flowable ans;
            // The cases are tried in order. An empty written default takes GetDefaultValue of
            // ArgType. Otherwise, when ArgumentIsContainedAsDefaultArgQ answers false for DefName
            // (the ternary inverts its answer), ComputeDefaultValue is used. Otherwise, when the
            // switchable feature manager reports SwFeaturePlusDefaultOptionalValue as on, a Dot
            // form is built. Otherwise the first written default item is taken through
            // SegmentFirst.
            if (env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(
            env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossCons(
            Compound.nil),null,globals).getHead() != Globals.FALSE)
            ans = env.lookupVariable(SymbolCatalog.SymbolGetDefaultValue).apply(
            env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(
            Compound.nil),null,globals);else if((env.lookupVariable(SymbolCatalog.SymbolArgumentIsContainedAsDefaultArgQ).apply(
            env.lookupVariable(SymbolCatalog.SymbolDefName).crossCons(
            Compound.nil),null,globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
            ans = ComputeDefaultValue(env,globals);else if(MUtils.the_sexecuting(SymbolCatalog.SymbolIsFeatureOnQ,env.lookupVariable(
            SymbolCatalog.SymbolSwitchableFeatureManager)).apply(env.lookupVariable(SymbolCatalog.SymbolSwFeaturePlusDefaultOptionalValue).crossCons(
            Compound.nil),null,globals).getHead() != Globals.FALSE)
            {
                // In the feature branch, the result is the Dot function applied to the Id of
                // DefaultOptionalValueAtom and the Id of DefName. This is the same shape that
                // MatchDotDefaultOptional later treats as a special parameter.
                Flowable val1 = env.lookupVariable(SymbolCatalog.SymbolDotKeyword);
                Flowable val2 = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                // Cached on first use in AtomLiterals.CompoundSlot15, like the other literal
                // argument lists in this class.
                Compound arg1 = AtomLiterals.CompoundSlot15 == null ? AtomLiterals.CompoundSlot15 =
                    new Compound(((Sexp)(AtomLiterals.DefaultOptionalValueAtom)), Compound.nil) : AtomLiterals.CompoundSlot15;
                Flowable inslambda = val1;
                // val2 builds the first Dot argument from the cached literal, and a second Id call
                // builds the other argument from DefName.
                ans = inslambda.apply(val2.apply(arg1,null,globals).crossCons(
                env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(
                env.lookupVariable(SymbolCatalog.SymbolDefName).crossCons(
                Compound.nil),null,globals).crossCons(
                Compound.nil)),null,globals);
            }
            else
                ans = ((Sexp)(Globals.TRUE)).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.
                SymbolSegmentFirst).apply(env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossCons(
                Compound.nil),null,globals);
            // DefaultValue must be defined before the call below, which reads it back from env.
            // forceAllSolutions makes the definition happen at this point.
            rightEnv.defineVariable(rightArg,ans).forceAllSolutions();
            // The arguments are passed in this order: ByRefQ, PreStatements, ArgType, an empty
            // list, then DefaultValue.
            return env.lookupVariable(SymbolCatalog.SymbolMakeDotnetParamByref).apply(
            env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolPreStatements).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(
            ((Sexp)(Compound.nil)).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolDefaultValue).crossCons(
            Compound.nil))))),null,globals);
        }

        /// <summary>
        /// Takes the first written default item as DefValue. When GenerateCsharp is false and
        /// DefValue equals the Id form of StringEmptyAtom, the result is the Nothing keyword
        /// function applied to no arguments. Otherwise DefValue is returned as it is.
        /// </summary>
        public Flowable ComputeDefaultValue(Environment env, Globals globals)
        {
            // Forced now so that the lookups of DefValue below find it.
            env.defineVariable(SymbolCatalog.SymbolDefValue,
            env.lookupVariable(SymbolCatalog.SymbolSegmentFirst).apply(
            env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossCons(
            Compound.nil),null,globals)).forceAllSolutions();
            // Starts as FALSE. When GenerateCsharp is on, no comparison runs and DefValue is
            // returned unchanged.
            Flowable test = Globals.FALSE;
            // The ternary inverts GenerateCsharp, so the comparison runs only when that variable
            // holds FALSE.
            if ((env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp).getHead()!=Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE)
            {
                Flowable val1 = env.lookupVariable(SymbolCatalog.SymbolEqualQ);
                Flowable val2 = env.lookupVariable(SymbolCatalog.SymbolDefValue);
                Flowable val3 = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                // The argument list for the Id call, built once and stored in
                // AtomLiterals.CompoundSlot14.
                Compound arg1 = AtomLiterals.CompoundSlot14 == null ? AtomLiterals.CompoundSlot14 =
                    new Compound(((Sexp)(AtomLiterals.StringEmptyAtom)), Compound.nil) : AtomLiterals.CompoundSlot14;
                Flowable inslambda = val1;
                // EqualQ compares DefValue with the Id form of StringEmptyAtom.
                test = inslambda.apply(val2.crossCons(val3.apply(arg1,null,globals).crossCons(
                Compound.nil)), null,globals);
            }
            // A FALSE test keeps DefValue, and a true test yields the Nothing form instead.
            return test.getHead() == Globals.FALSE ? env.
            lookupVariable(SymbolCatalog.SymbolDefValue) : env.lookupVariable(SymbolCatalog.SymbolNothingKeyword).apply(
            Compound.nil,null,globals);
        }

        public Flowable MatchOptionalArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The head must be the VbArgOptional keyword. The fields after it are matched by
            // MatchOptionalArgFields.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbArgOptionalKeyword))) != null)
                return MatchOptionalArgFields(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes three required fields one at a time, then binds whatever remains, possibly
        /// nothing, as the default segment. A list with fewer than three fields fails at the first
        /// missing one.
        /// </summary>
        public Flowable MatchOptionalArgFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Each field is bound and then dropped from exp, so the next test looks at the
                // following item.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolByRefQ, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgType, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgName, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            // exp is passed both as the segment start and as the remainder. For fields (b t n 5),
            // this leaves (5) as the default segment; for (b t n), it leaves an empty one.
            return BindDefaultValueSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds DefaultValueQ to a SegmentAtom running from exp to the end of the list, so the
        /// whole rest is taken and this step cannot fail. iseg is not read here.
        /// </summary>
        public Flowable BindDefaultValueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDefaultValueQ, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Pattern for rule 4: exactly one item, bound to Arg. Zero items or several items fail.
        /// </summary>
        public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArg, ((Flowable)(exp.car))));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 4. It passes the adjoined environment to TranslateArg.
        /// </summary>
        public Flowable ApplyArgRule(Environment env, Globals globals)
        {
            return TranslateArg(env,globals);
        }

        /// <summary>
        /// Tries the plain VbArg pattern, then the ParamArray pattern, and otherwise produces an Id
        /// form of ArgWrongNameAtom. The first pattern that matches decides the result.
        /// </summary>
        public Flowable TranslateArg(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.SymbolArg).getHead();
            Flowable X = null;
            Frame cframe=PairFrame.nil;
            if ((X=MatchVbArg(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(X.getHead())));
                // A plain argument goes through ApplyVbArg, which also records its by-reference
                // flag on the translated value.
                return ApplyVbArg(env,globals);
            }else
            if ((X=MatchParamArrayArg(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)(X.getHead())));
                // A ParamArray argument translates to the Id of its single bound Name, and no
                // by-ref flag is set.
                return env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(
                       env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
                       Compound.nil),null,globals);
            }else
            {
                // No pattern matched, so an empty frame is adjoined before the fallback runs.
                X = PairFrame.nil;
                env = env.adjoin(((Frame)(X.getHead())));
                Flowable inslambda = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                // Cached on first use in AtomLiterals.CompoundSlot16.
                Compound inslambdaArg = AtomLiterals.CompoundSlot16 == null ? AtomLiterals.CompoundSlot16 =
                    new Compound((Sexp)(AtomLiterals.ArgWrongNameAtom), Compound.nil) : AtomLiterals.CompoundSlot16;
                return inslambda.apply(inslambdaArg,null,globals);
            }
        }

        public Flowable MatchParamArrayArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The head must be the VbArgParamarray keyword.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbArgParamarrayKeyword))) != null)
                return MatchParamArrayArgFields(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchParamArrayArgFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one field, which is bound to Name. An empty or longer field list fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, ((Flowable)(exp.car))));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the Id of Name and defines it as ArgResult. It then calls SetIsRefParam with
        /// ByRefQ on that same value through MUtils.the_sexecuting, and returns the value that
        /// carries the flag.
        /// </summary>
        public Flowable ApplyVbArg(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.SymbolArgResult,
            env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(
            env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
            Compound.nil),null,globals)).forceAllSolutions();
            // The return value of the call is discarded. forceAllSolutions runs the call for its
            // effect before ArgResult is looked up and returned.
            MUtils.the_sexecuting(SymbolCatalog.SymbolSetIsRefParam,
            env.lookupVariable(SymbolCatalog.SymbolArgResult)).apply(
            env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(
            Compound.nil),null,globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.SymbolArgResult);
        }

        public Flowable MatchVbArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The same VbArg head check as in MatchPostVbArg.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbArgKeyword))) != null)
                return MatchVbArgFields(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchVbArgFields(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same three-field shape as MatchPostVbArgFields: ByRefQ, Type, Name.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolByRefQ, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Pattern for rule 2: a leading item equal to TRUE, then any number of items bound as
        /// Args, then one last item. That last item must be an RIdReference and must pass
        /// IsRefParamCandidate. For (TRUE a b c), Args is (a b) and DotnetParam is c.
        /// </summary>
        public Flowable MatchRefParamArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // An empty list, or a first item other than TRUE, makes the rule fail.
            if (exp != Compound.nil && exp.car.equalp((Sexp)Globals.TRUE))
            {
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            // After TRUE is dropped, the rest of the list is both the start of the segment and the
            // first scan position.
            return MatchRefParamSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the suffixes of the list, growing Args by one item each time, until the tail
        /// pattern matches. Because the tail wants exactly one item, only the last suffix can
        /// match. A list with nothing after TRUE fails.
        /// </summary>
        public Flowable MatchRefParamSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame=cframe;Flowable X=null;
            // seg is bound in cframe before the loop, and setEnd moves its end in place. The frame
            // the tail sees therefore has Args covering every item before exp.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgs, seg));
            while(exp != Compound.nil)
            {
                // On a match, further solutions are left to a promise with label 19, which resumes
                // one item later from the saved oldFrame. With a one-item tail, that resumed scan
                // finds nothing.
                if((X = MatchRefParamTail(exp, cframe, env, globals))!= KStream.theEmptyStream){
                    Flowable prefix = X;
                    SyntaxRuleClosure closureItself = this;
                    int closureLabel = 19;
                    object[] closureState = new object[]{
                        exp, iseg, oldFrame, env, globals};
                    return prefix.interleave(new
                    GenericPromise(closureItself,
                        closureLabel, closureState));
                }
                // Advances the scan position and extends the segment to the new position.
                exp = exp.cdr;seg.setEnd(exp);
            }
            // Reached when the loop ends. At the end of the list the tail test fails, so
            // theEmptyStream is returned.
            return MatchRefParamTail(exp, cframe, env, globals);
        }

        public Flowable MatchRefParamTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one item. It must pass MatchIdReference and then FilterRefParamMatch.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterRefParamMatch(MatchIdReference(exp.car, cframe, env, globals), env, globals);else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps a candidate frame only if IsRefParamCandidate holds in that frame's scope. An
        /// empty result stays empty, and a single answer keeps the frame unless the answer is
        /// FALSE. Several answers are flat-mapped through label 18, which returns the frame for
        /// each non-FALSE answer.
        /// </summary>
        public Flowable FilterRefParamMatch(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable ans = null;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            // At this point matchresult is a frame, so it is adjoined directly to give the test
            // access to DotnetParam.
            env = env.adjoin(((Frame)(matchresult)));
            ans = IsRefParamCandidate(env, globals);
            if (ans == KStream.theEmptyStream)
            {
                ans = KStream.theEmptyStream;
            }
            else if (ans.isSingletonStream())
            {
                // The answer object is compared with FALSE directly. IsRefParamCandidate returns
                // Globals.TRUE or Globals.FALSE itself.
                if (ans != Globals.FALSE)
                    ans = matchresult;else
                    ans = KStream.theEmptyStream;
            }else
            {
                Flowable o = ans;
                SyntaxRuleClosure closureItself = this;
                int closureLabel = 18;
                object[] closureState = new object[] {matchresult};
                ans = o.flatmap(new GenericInternalFunction(closureItself, closureLabel, closureState));
            }
            return ans;
        }

        /// <summary>
        /// Returns TRUE only when the parameter is not a constant expression, not an auto-property
        /// name and not a special parameter. The checks run in that order and stop at the first one
        /// that holds.
        /// </summary>
        public Flowable IsRefParamCandidate(Environment env, Globals globals)
        {
            Flowable sucrestest;
            if (IsConstantParam(env, globals).getHead() != Globals.FALSE)
            sucrestest = Globals.FALSE;
            else if (IsAutoPropParam(env, globals).getHead() != Globals.FALSE)
            sucrestest = Globals.FALSE;
            else if (IsSpecialParam(env, globals).getHead() != Globals.FALSE)
            sucrestest = Globals.FALSE;
            else
            sucrestest = Globals.TRUE;
            return sucrestest;
        }

        public Flowable MatchIdReference(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts an expression that AMHelper.isType reports as an RIdReference and binds it
            // as DotnetParam. Anything else fails.
            if (!AMHelper.isType(SymbolCatalog.SymbolRIdReference, exp, env, globals))
                return KStream.theEmptyStream;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDotnetParam, ((Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Returns TRUE when the bound DotnetParam has type RConstantExpression.
        /// </summary>
        public Flowable IsConstantParam(Environment env, Globals globals)
        {
            Sexp j0test1 = env.lookupVariable(SymbolCatalog.SymbolDotnetParam).getHead();
            Frame cframe1=PairFrame.nil;
            if (MatchConstantExpression(j0test1, cframe1, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchConstantExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A type test only. On success the frame is returned unchanged and nothing is bound.
            if (!AMHelper.isType(SymbolCatalog.SymbolRConstantExpression, exp, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Returns TRUE when DotnetParam is an Id form whose single name is a key in VarToAutoProp.
        /// </summary>
        public Flowable IsAutoPropParam(Environment env, Globals globals)
        {
            Sexp j0test1 = env.lookupVariable(SymbolCatalog.SymbolDotnetParam).getHead();
            Frame cframe1=PairFrame.nil;
            if (MatchIdAutoProp(j0test1, cframe1, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchIdAutoProp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Id name), which must have exactly one argument.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchIdAutoPropArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchIdAutoPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The single name is bound and then filtered through IsAutoPropName.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterAutoPropMatch(BindIdName(exp.car, cframe, env, globals), env, globals);else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The same three-way filter as FilterRefParamMatch, using label 17 when there are several
        /// answers.
        /// </summary>
        public Flowable FilterAutoPropMatch(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable ans = null;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            env = env.adjoin(((Frame)(matchresult)));
            ans = IsAutoPropName(env, globals);
            if (ans == KStream.theEmptyStream)
            {
                ans = KStream.theEmptyStream;
            }
            else if (ans.isSingletonStream())
            {
                if (ans != Globals.FALSE)
                    ans = matchresult;else
                    ans = KStream.theEmptyStream;
            }else
            {
                Flowable o = ans;
                SyntaxRuleClosure closureItself = this;
                int closureLabel = 17;
                object[] closureState = new object[] {matchresult};
                ans = o.flatmap(new GenericInternalFunction(closureItself, closureLabel, closureState));
            }
            return ans;
        }

        /// <summary>
        /// Looks Name up in the VarToAutoProp table with Gethash. A null result gives FALSE, and
        /// anything else gives TRUE.
        /// </summary>
        public Flowable IsAutoPropName(Environment env, Globals globals)
        {
            Flowable sucrestest;
            if (env.lookupVariable(SymbolCatalog.SymbolNullQ).apply(
            env.lookupVariable(SymbolCatalog.SymbolGethash).apply(
            env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolVarToAutoProp).crossCons(
            Compound.nil)),null,globals).crossCons(
            ((Sexp)(Compound.nil))),null,globals).getHead()!=Globals.FALSE)
            sucrestest = Globals.FALSE;
            else
            sucrestest = Globals.TRUE;
            return sucrestest;
        }

        public Flowable BindIdName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the Id argument as Name. This step cannot fail.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, ((Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Returns TRUE when MatchSpecialParam returns anything other than theEmptyStream.
        /// </summary>
        public Flowable IsSpecialParam(Environment env, Globals globals)
        {
            Sexp j0test1 = env.lookupVariable(SymbolCatalog.SymbolDotnetParam).getHead();
            Frame cframe1=PairFrame.nil;
            if (MatchSpecialParam(j0test1, cframe1, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Tries the special forms as alternatives. The Dot DefInstance form is tried here. Promise
        /// labels 16 down to 10 then try, in turn, Id StringEmpty, Id TypeMissing, Id IntPtrZero,
        /// the Dot name form, the Id name form, the Dot default-optional form and the Id colour
        /// form, each interleaved with the ones still to come.
        /// </summary>
        public Flowable MatchSpecialParam(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame=cframe;
            Flowable prefix = MatchDotDefInstance(exp, cframe, env, globals);
            SyntaxRuleClosure closureItself = this;
            int closureLabel = 16;
            // The original expression and oldFrame are saved, so every later alternative starts
            // from the same input and frame.
            object[] closureState = new object[]{
                exp, oldFrame, env, globals};
            return prefix.interleave(new
            GenericPromise(closureItself,
                closureLabel, closureState));
        }

        public Flowable MatchColorAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Each Alt method is an entry point for one step of the label chain in call and
            // forwards to a single pattern.
            return MatchIdColor(exp, cframe, env, globals);
        }

        public Flowable MatchDotDefaultOptionalAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDotDefaultOptional(exp, cframe, env, globals);
        }

        public Flowable MatchNameAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDefInstanceName(exp, cframe, env, globals);
        }

        public Flowable MatchDotNameAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDotDefInstanceName(exp, cframe, env, globals);
        }

        public Flowable MatchIntPtrZeroAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchIdIntPtrZero(exp, cframe, env, globals);
        }

        public Flowable MatchTypeMissingAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchIdTypeMissing(exp, cframe, env, globals);
        }

        public Flowable MatchStringEmptyAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchIdStringEmpty(exp, cframe, env, globals);
        }

        public Flowable MatchIdColor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Id str) with one argument. The argument is bound as Str and then filtered
            // by IsColorExpression.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchIdColorArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchIdColorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return FilterColorMatch(BindStr(exp.car, cframe, env, globals), env, globals);else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The same filter shape as the others. Label 9 keeps the frame for each non-FALSE answer.
        /// </summary>
        public Flowable FilterColorMatch(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable ans = null;
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            env = env.adjoin(((Frame)(matchresult)));
            ans = IsColorExpression(env, globals);
            if (ans == KStream.theEmptyStream)
            {
                ans = KStream.theEmptyStream;
            }
            else if (ans.isSingletonStream())
            {
                if (ans != Globals.FALSE)
                    ans = matchresult;else
                    ans = KStream.theEmptyStream;
            }else
            {
                Flowable o = ans;
                SyntaxRuleClosure closureItself = this;
                int closureLabel = 9;
                object[] closureState = new object[] {matchresult};
                ans = o.flatmap(new GenericInternalFunction(closureItself, closureLabel, closureState));
            }
            return ans;
        }

        public Flowable IsColorExpression(Environment env, Globals globals)
        {
            // Tests whether GetLeftSide of Str equals ColorAtom. Label 8 hands each answer to
            // ContinueColorTest, which tries SystemDrawingColorAtom when the first comparison is
            // FALSE. The test therefore holds when either comparison holds.
            Flowable X=env.lookupVariable(SymbolCatalog.SymbolEqualQ).apply(
            env.lookupVariable(SymbolCatalog.SymbolGetLeftSide).apply(
            env.lookupVariable(SymbolCatalog.SymbolStr).crossCons(
            Compound.nil),null,globals).crossCons(
            ((Sexp)(AtomLiterals.ColorAtom)).crossCons(
            Compound.nil)),null,globals);Environment closure = env;Globals globals_ = globals;SyntaxRuleClosure closureip = this;int label = 8;
            object[] closureState = new object[2] {closure, globals_};return X.flatmap(new GenericInternalFunction(closureip, label, closureState));
        }

        public Flowable BindStr(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the Id argument as Str. This step cannot fail.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolStr, ((Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// A symbolic answer means the comparison could not be decided, and it raises
        /// UnknownErrorException. A non-FALSE answer is returned as the result. FALSE leads to the
        /// second comparison.
        /// </summary>
        public Flowable ContinueColorTest(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                Flowable X=env.lookupVariable(SymbolCatalog.SymbolEqualQ).apply(
                env.lookupVariable(SymbolCatalog.SymbolGetLeftSide).apply(
                env.lookupVariable(SymbolCatalog.SymbolStr).crossCons(
                Compound.nil),null,globals).crossCons(
                ((Sexp)(AtomLiterals.SystemDrawingColorAtom)).crossCons(
                Compound.nil)),null,globals);Environment closure = env;Globals globals_ = globals;SyntaxRuleClosure closureip = this;int label = 7;
                object[] closureState = new object[2] {closure, globals_};return X.flatmap(new GenericInternalFunction(closureip, label, closureState));
            }
            return arg;
        }

        /// <summary>
        /// Second half of the colour test. Symbolic answers throw, FALSE stays FALSE, and any other
        /// answer is returned.
        /// </summary>
        public Flowable ContinueSystemDrawingColorTest(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }

        public Flowable MatchDotDefaultOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches (Dot (Id DefaultOptionalValueAtom) x): a Dot form with exactly two
            // arguments, the first of which is that Id form.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDotKeyword))) != null)
                return MatchDotDefaultOptionalArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchDotDefaultOptionalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the first argument, then uses label 6 to check, with each resulting frame,
            // that exactly one item follows it.
            if (exp != Compound.nil)
            {
                Flowable X = MatchIdDefaultOptional(exp.car, cframe, env, globals);
                SyntaxRuleClosure closureItself = this;
                int closureLabel = 6;
                object[] closureState = new object[]{
                    exp.cdr, env, globals};
                return X.flatmap(new GenericInternalFunction(closureItself, closureLabel, closureState));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchDotSecondArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one item must remain. That item is not bound.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return cframe;else
                return KStream.theEmptyStream;
        }

        public Flowable MatchIdDefaultOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchDefaultOptionalValue(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchDefaultOptionalValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The single Id argument must be equalp to DefaultOptionalValueAtom. An Id form with
            // more than one argument fails.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomLiterals.DefaultOptionalValueAtom))
                return cframe;else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDefInstanceName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Id s), where s is a string whose last eight characters form the suffix
            // checked by MatchNameSuffix.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchDefInstanceNameArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchDefInstanceNameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchNameString(exp.car, cframe, env, globals);else
                return KStream.theEmptyStream;
        }

        public Flowable MatchNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-string arguments fail. A string is turned into a character list for the segment
            // scan.
            if (exp is StringAtom)
                return MatchNameChars(((StringAtom)(exp)).toCharList(), cframe, env,globals);else
                return KStream.theEmptyStream;
        }

        public Flowable MatchNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchNameSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S1 to the characters before the suffix. The suffix test needs exactly eight items,
        /// so only one scan position can match. A ten-character string binds S1 to its first two
        /// characters, an eight-character string binds S1 empty, and shorter strings fail. Label 5
        /// resumes the scan one item later and finds nothing more.
        /// </summary>
        public Flowable MatchNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame=cframe;Flowable X=null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, seg));
            while(exp != Compound.nil)
            {
                if((X = MatchNameSuffix(exp, cframe, env, globals))!= KStream.theEmptyStream){
                    Flowable prefix = X;
                    SyntaxRuleClosure closureItself = this;
                    int closureLabel = 5;
                    object[] closureState = new object[]{
                        exp, iseg, oldFrame, env, globals};
                    return prefix.interleave(new
                    GenericPromise(closureItself,
                        closureLabel, closureState));
                }
                exp = exp.cdr;seg.setEnd(exp);
            }
            return MatchNameSuffix(exp, cframe, env, globals);
        }

        public Flowable MatchNameSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks the eight characters against UnderscoreCharAtom, DCharAtom, ECharAtom,
            // FCharAtom, ICharAtom, NCharAtom, SCharAtom and TCharAtom, in that order, and fails
            // at the first mismatch.
            if (exp.Length() == 8)
            {
                if ((!exp.car.equalp((Sexp)AtomLiterals.UnderscoreCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.DCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.ECharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.FCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.ICharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.NCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.SCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.TCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchDotDefInstanceName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Dot x (Id s)) with exactly two arguments. The first is skipped, and the
            // second must pass the same name-suffix test as MatchDefInstanceName.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDotKeyword))) != null)
                return MatchDotDefInstanceNameArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchDotDefInstanceNameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Skips the first Dot argument without binding it. A Dot form with no arguments fails.
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchDotNameId(exp.car, cframe, env, globals);else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotNameId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchDotNameIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchDotNameIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchDotNameString(exp.car, cframe, env, globals);else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                return MatchDotNameChars(((StringAtom)(exp)).toCharList(), cframe, env,globals);else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDotNameSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The same scan as MatchNameSegment, resumed through label 4.
        /// </summary>
        public Flowable MatchDotNameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame=cframe;Flowable X=null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, seg));
            while(exp != Compound.nil)
            {
                if((X = MatchDotNameSuffix(exp, cframe, env, globals))!= KStream.theEmptyStream){
                    Flowable prefix = X;
                    SyntaxRuleClosure closureItself = this;
                    int closureLabel = 4;
                    object[] closureState = new object[]{
                        exp, iseg, oldFrame, env, globals};
                    return prefix.interleave(new
                    GenericPromise(closureItself,
                        closureLabel, closureState));
                }
                exp = exp.cdr;seg.setEnd(exp);
            }
            return MatchDotNameSuffix(exp, cframe, env, globals);
        }

        public Flowable MatchDotNameSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same eight-character suffix check as MatchNameSuffix.
            if (exp.Length() == 8)
            {
                if ((!exp.car.equalp((Sexp)AtomLiterals.UnderscoreCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.DCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.ECharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.FCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.ICharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.NCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.SCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                if ((!exp.car.equalp((Sexp)AtomLiterals.TCharAtom)))
                    return KStream.theEmptyStream;
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchIdIntPtrZero(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Id IntPtrZeroAtom), which must match exactly.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchIntPtrZeroValue(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchIntPtrZeroValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomLiterals.IntPtrZeroAtom))
                return cframe;else
                return KStream.theEmptyStream;
        }

        public Flowable MatchIdTypeMissing(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Id TypeMissingAtom), which must match exactly.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchTypeMissingValue(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchTypeMissingValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomLiterals.TypeMissingAtom))
                return cframe;else
                return KStream.theEmptyStream;
        }

        public Flowable MatchIdStringEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Id StringEmptyAtom), which must match exactly.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchStringEmptyValue(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchStringEmptyValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomLiterals.StringEmptyAtom))
                return cframe;else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotDefInstance(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Pattern (Dot x (Id DefInstanceAtom)) with two arguments, the first of which is
            // skipped.
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDotKeyword))) != null)
                return MatchDotDefInstanceArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchDotDefInstanceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchDefInstanceId(exp.car, cframe, env, globals);else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDefInstanceId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword))) != null)
                return MatchDefInstanceIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchDefInstanceIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomLiterals.DefInstanceAtom))
                return cframe;else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 2. It calls SetIsRefParam with TRUE on DotnetParam, forces the call at
        /// once, and returns that same DotnetParam.
        /// </summary>
        public Flowable ApplyRefParam(Environment env, Globals globals)
        {
            // The (TRUE) argument list is built once and stored in AtomLiterals.CompoundSlot17.
            MUtils.the_sexecuting(SymbolCatalog.SymbolSetIsRefParam,
            env.lookupVariable(SymbolCatalog.SymbolDotnetParam)).apply(
            ((Compound)((AtomLiterals.CompoundSlot17 == null ? AtomLiterals.CompoundSlot17 =
                new Compound(((Sexp)(Globals.TRUE)), Compound.nil) : AtomLiterals.CompoundSlot17))),null,globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.SymbolDotnetParam);
        }

        /// <summary>
        /// Pattern for rule 1: a leading TRUE, one item bound as PreStatements, then a segment
        /// Vb6TypeOpt, then exactly three items: ParamType, Vb6Expression and
        /// DotnetNotRefExpression. For (TRUE p t a b c), Vb6TypeOpt is (t). For (TRUE p a b c), it
        /// is empty.
        /// </summary>
        public Flowable MatchForceTempvarArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.car.equalp((Sexp)Globals.TRUE))
            {
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            // A list that holds only TRUE fails here, before any segment scan.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolPreStatements, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }else
                return KStream.theEmptyStream;
            return MatchForceTempvarSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the same way as MatchRefParamSegment. The three-item tail matches only on the last
        /// three items, and label 2 resumes one item later without finding more. Fewer than three
        /// items after PreStatements fail.
        /// </summary>
        public Flowable MatchForceTempvarSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame=cframe;Flowable X=null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVb6TypeOpt, seg));
            while(exp != Compound.nil)
            {
                if((X = MatchForceTempvarTail(exp, cframe, env, globals))!= KStream.theEmptyStream){
                    Flowable prefix = X;
                    SyntaxRuleClosure closureItself = this;
                    int closureLabel = 2;
                    object[] closureState = new object[]{
                        exp, iseg, oldFrame, env, globals};
                    return prefix.interleave(new
                    GenericPromise(closureItself,
                        closureLabel, closureState));
                }
                exp = exp.cdr;seg.setEnd(exp);
            }
            return MatchForceTempvarTail(exp, cframe, env, globals);
        }

        public Flowable MatchForceTempvarTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A length of exactly three binds ParamType, Vb6Expression and DotnetNotRefExpression.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolParamType, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVb6Expression, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDotnetNotRefExpression, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes PreStatements, the items of Vb6TypeOpt appended in place, then ParamType,
        /// Vb6Expression and DotnetNotRefExpression to MakeDotnetParamByrefForceTempvar. With an
        /// empty Vb6TypeOpt, the function receives four arguments.
        /// </summary>
        public Flowable ApplyForceTempvar(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolMakeDotnetParamByrefForceTempvar).apply(
            env.lookupVariable(SymbolCatalog.SymbolPreStatements).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolVb6TypeOpt).crossAppend(
            env.lookupVariable(SymbolCatalog.SymbolParamType).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolVb6Expression).crossCons(
            env.lookupVariable(SymbolCatalog.SymbolDotnetNotRefExpression).crossCons(
            Compound.nil))))),null,globals);
        }

        /// <summary>
        /// Pattern for rule 0: any leading items as Args, then exactly one last item as
        /// DotnetParam. For (a b c), DotnetParam is c. An empty list fails.
        /// </summary>
        public Flowable MatchReturnParamArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchReturnParamSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The same suffix scan as the other segment matchers, resumed through label 0.
        /// </summary>
        public Flowable MatchReturnParamSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame=cframe;Flowable X=null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArgs, seg));
            while(exp != Compound.nil)
            {
                if((X = MatchReturnParamTail(exp, cframe, env, globals))!= KStream.theEmptyStream){
                    Flowable prefix = X;
                    SyntaxRuleClosure closureItself = this;
                    int closureLabel = 0;
                    object[] closureState = new object[]{
                        exp, iseg, oldFrame, env, globals};
                    return prefix.interleave(new
                    GenericPromise(closureItself,
                        closureLabel, closureState));
                }
                exp = exp.cdr;seg.setEnd(exp);
            }
            return MatchReturnParamTail(exp, cframe, env, globals);
        }

        public Flowable MatchReturnParamTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolDotnetParam, ((Flowable)(exp.car))));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 0. The result is the last argument itself, unchanged.
        /// </summary>
        public Flowable ReturnDotnetParam(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolDotnetParam);
        }


        /// <summary>
        /// Continuation entry point used by GenericPromise and GenericInternalFunction. label
        /// selects the step, and state holds what that step saved when it was deferred. arg is the
        /// value being flat-mapped, such as a frame or a test answer. A label with no case returns
        /// null.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
            switch(label){
                // Labels 20, 3 and 1 run a rule body for each frame yielded when apply was called
                // with the CallX operator. The frame is adjoined to this closure's own env, not to
                // one taken from state. The result is stored in InternalFunction.addjoinresult
                // before it is passed on.
                case 20:
                InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
                return ApplyRefParam(InternalFunction.addjoinresult,(Globals)state[0]);
                // Labels 19, 5, 4, 2 and 0 resume a segment scan at the item after the saved
                // position, starting again from the saved original frame.
                case 19:
                return MatchRefParamSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                // Labels 18, 17 and 9 return the saved frame for a non-FALSE test answer and drop
                // it for FALSE.
                case 18:
                if (arg != Globals.FALSE)
                    return (Flowable)state[0];
                return KStream.theEmptyStream;
                case 17:
                if (arg != Globals.FALSE)
                    return (Flowable)state[0];
                return KStream.theEmptyStream;
                // Labels 16 down to 10 chain the special-parameter alternatives. Each tries one
                // pattern and interleaves its result with a promise for the next label. The chain
                // ends with the colour pattern at label 10, which has no promise after it.
                case 16:
                return MatchStringEmptyAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
                GenericPromise(this,
                    15, new object[]{(Sexp)state[ 0 ], (Frame)state[ 1 ], (Environment)state[ 2 ], (Globals)state[ 3 ]}));
                case 15:
                return MatchTypeMissingAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
                GenericPromise(this,
                    14, new object[]{(Sexp)state[ 0 ], (Frame)state[ 1 ], (Environment)state[ 2 ], (Globals)state[ 3 ]}));
                case 14:
                return MatchIntPtrZeroAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
                GenericPromise(this,
                    13, new object[]{(Sexp)state[ 0 ], (Frame)state[ 1 ], (Environment)state[ 2 ], (Globals)state[ 3 ]}));
                case 13:
                return MatchDotNameAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
                GenericPromise(this,
                    12, new object[]{(Sexp)state[ 0 ], (Frame)state[ 1 ], (Environment)state[ 2 ], (Globals)state[ 3 ]}));
                case 12:
                return MatchNameAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
                GenericPromise(this,
                    11, new object[]{(Sexp)state[ 0 ], (Frame)state[ 1 ], (Environment)state[ 2 ], (Globals)state[ 3 ]}));
                case 11:
                return MatchDotDefaultOptionalAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new
                GenericPromise(this,
                    10, new object[]{(Sexp)state[ 0 ], (Frame)state[ 1 ], (Environment)state[ 2 ], (Globals)state[ 3 ]}));
                case 10:
                return MatchColorAlt((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                case 9:
                if (arg != Globals.FALSE)
                    return (Flowable)state[0];
                return KStream.theEmptyStream;
                // Labels 8 and 7 continue the first and second steps of the colour test.
                case 8:
                return ContinueColorTest(arg, (Environment)state[0],(Globals)state[1]);
                case 7:
                return ContinueSystemDrawingColorTest(arg, (Environment)state[0],(Globals)state[1]);
                // Label 6 receives, as arg, the frame from the Id default-optional match, and
                // checks the rest of the Dot form.
                case 6:
                return MatchDotSecondArg((Compound)state[0],(Frame)arg,(Environment)state[ 1 ],(Globals)state[ 2 ]);
                case 5:
                return MatchNameSegment(((Compound)state[0]).cdr, (Compound)state[ 1 ],(Frame)state[ 2 ],(Environment)state[ 3 ],(Globals)state[ 4 ]);
                case 4:
                return MatchDotNameSegment(((Compound)state[0]).cdr, (Compound)state[ 1 ],(Frame)state[ 2 ],(Environment)state[ 3 ],(Globals)state[ 4 ]);
                case 3:
                InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
                return ApplyForceTempvar(InternalFunction.addjoinresult,(Globals)state[0]);
                case 2:
                return MatchForceTempvarSegment(((Compound)state[0]).cdr, (Compound)state[ 1 ],(Frame)state[ 2 ],(Environment)state[ 3 ],(Globals)state[ 4 ]);
                case 1:
                InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
                return ReturnDotnetParam(InternalFunction.addjoinresult,(Globals)state[0]);
                case 0:
                return MatchReturnParamSegment(((Compound)state[0]).cdr, (Compound)state[ 1 ],(Frame)state[ 2 ],(Environment)state[ 3 ],(Globals)state[ 4 ]);
            }
            return null;
        }

        // METHODS INVOKED BY THE EVALUATOR
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Runs the rule chosen by closureid: it matches args, adjoins the frame of the first
            // match to the captured env, and runs the body. For ids 0 to 2, when exp is the CallX
            // operator, the body instead runs for every match through flatmap, which gives a
            // stream of results.
            Flowable ans = null;Flowable cframe = null;
            switch(closureid){
                // Rules 5, 4 and 3 take only the first match and ignore exp whenever their pattern
                // matches.
                case 5:
                cframe = MatchSinglePostArg(args, env, globals);
                if(cframe != KStream.theEmptyStream)
                    ans = ApplyPostArgRule(env.adjoin((Frame)cframe.getHead()), globals);
                break;
                case 4:
                cframe = MatchSingleArg(args, env, globals);
                if(cframe != KStream.theEmptyStream)
                    ans = ApplyArgRule(env.adjoin((Frame)cframe.getHead()), globals);
                break;
                case 3:
                cframe = MatchMethodArgs(args, env, globals);
                if(cframe != KStream.theEmptyStream)
                    ans = ApplyMethodArgs(env.adjoin((Frame)cframe.getHead()), globals);
                break;
                case 2:
                cframe = MatchRefParamArgs(args, env, globals);
                // Outside the CallX path, only the first solution, read through getHead, is used.
                if(cframe != KStream.theEmptyStream)
                {if (exp != SymbolCatalog.SymbolCallXOperator)
                {
                    ans = ApplyRefParam(env.adjoin(((Frame)(cframe.getHead()))),globals);
                }
                else
                {
                    Flowable inslambda = cframe;
                    SyntaxRuleClosure closureItself = this;
                    int label = 20;
                    object[] closureState = new object[]{
                        globals};
                    ans = inslambda.flatmap(new GenericInternalFunction(closureItself, label, closureState));
                }}
                break;
                case 1:
                cframe = MatchForceTempvarArgs(args, env, globals);
                if(cframe != KStream.theEmptyStream)
                {if (exp != SymbolCatalog.SymbolCallXOperator)
                {
                    ans = ApplyForceTempvar(env.adjoin(((Frame)(cframe.getHead()))),globals);
                }
                else
                {
                    Flowable inslambda = cframe;
                    SyntaxRuleClosure closureItself = this;
                    int label = 3;
                    object[] closureState = new object[]{
                        globals};
                    ans = inslambda.flatmap(new GenericInternalFunction(closureItself, label, closureState));
                }}
                break;
                case 0:
                cframe = MatchReturnParamArgs(args, env, globals);
                if(cframe != KStream.theEmptyStream)
                {if (exp != SymbolCatalog.SymbolCallXOperator)
                {
                    ans = ReturnDotnetParam(env.adjoin(((Frame)(cframe.getHead()))),globals);
                }
                else
                {
                    Flowable inslambda = cframe;
                    SyntaxRuleClosure closureItself = this;
                    int label = 1;
                    object[] closureState = new object[]{
                        globals};
                    ans = inslambda.flatmap(new GenericInternalFunction(closureItself, label, closureState));
                }}
                break;
            }
            // When nothing matches, the CallX operator gets an empty stream, a symbol exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException.
            if(cframe == KStream.theEmptyStream)
            {if (exp == SymbolCatalog.SymbolCallXOperator)
                    return KStream.theEmptyStream;
                if (exp is SymbolAtom)
                    return exp;
                throw new OutOfTheLanguageException(exp);
            }
            return ans;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps the rule id and takes the new environment. null is passed for globals, which
            // the constructor does not store.
            return new SyntaxRuleClosure(this.closureid, env, null);
        }
    }
}
