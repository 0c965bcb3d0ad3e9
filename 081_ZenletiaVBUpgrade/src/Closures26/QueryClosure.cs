/*
 * Matches and evaluates four query clauses inside a single closure atom, with closureid choosing
 * which one apply runs. Each clause expects an argument list of the form (functor-form x
 * accessType). An EvaluateXSequence method first matches the functor form through a MatchXFunctor
 * and Bind method. It then continues through call with an even label to bind the two remaining
 * arguments onto the same frame. apply runs the clause body either once on the first matched frame
 * or, in the CallXOperatorSymbol mode, on each frame through call with an odd label. Clause 0's
 * body is a guarded lookup that also relies on CheckMatchResult and the pattern helpers after it.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26
{
    #region Closures
    /// <summary>
    /// Beyond the base environment, an instance carries only closureid, so getcopy can rebuild the
    /// same clause for another environment.
    /// </summary>
    [Serializable()]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument matcher for clause 3. For args ((DotWithSymbol a) b c), MatchFirstFunctor
        /// yields a frame with Id = a, and the label 6 continuation receives (b c) to add X = b and
        /// AccessType = c. An empty args list yields the empty stream, which sends apply to its
        /// fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty pair frame, so every binding comes from these
            // arguments alone.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A failed functor match returns KStream.theEmptyStream, so flatmap has no frame
                // to pass on to the next step.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = MatchFirstFunctor(exp.car,  cframe,  env,  globals);
                // Label 6 is dispatched in call to BindPairFrame, and the state order (remaining
                // args, env, globals) must match the casts there.
                return rest.flatmap(new GenericInternalFunction(this, 6,  new object[] 
                    {
                        exp.cdr,
                        env,
                        globals
                    }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two remaining arguments. For (b c) it binds XSymbol to b and
        /// AccessTypeSymbol to c on top of the frame from the functor match, then returns that
        /// frame as the result stream. Any other length, such as (b) or (b c d), yields the empty
        /// stream, so that frame drops out.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                // The argument is cast to Flowable so that it can be stored in a Binding.
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.AccessTypeSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the first argument only when WfeHelper recognises it as a form headed by
        /// DotWithSymbol. The non-null result is then treated as a compound whose cdr holds the
        /// functor's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotWithSymbol)) != null)
            {
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one functor argument. For (a) it binds IdSymbol to a; nil, or two or
        /// more arguments such as (a b), yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of clause 3. It looks up the BelongActiveXSkeletonSymbol function in env and
        /// applies it to the list (Id, X, AccessType), built by crossCons onto nil. Because of
        /// this, env must already hold all three bindings from the matched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons((Flowable) Compound.nil))),  null,  globals);
        }
        
        /// <summary>
        /// Same shape as EvaluateSequence, but for clause 2: the first argument must be a
        /// WithJokerSymbol form, and the continuation uses label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = MatchSecondFunctor(exp.car,  cframe,  env,  globals);
                // Label 4 selects BindPairFrameSecond in call, with the same state order as label
                // 6.
                return rest.flatmap(new GenericInternalFunction(this, 4,  new object[] 
                    {
                        exp.cdr,
                        env,
                        globals
                    }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-argument rule as BindPairFrame: X and AccessType are bound only when exactly
        /// two arguments follow the functor form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrameSecond( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.AccessTypeSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Functor test for clause 2, keyed on WithJokerSymbol; the form's arguments go on to
        /// BindSecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WithJokerSymbol)) != null)
            {
                return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds IdSymbol to the single functor argument, so clause 2 ends with the same Id, X and
        /// AccessType bindings as clause 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of clause 2. It makes the same call as ApplyJoinQuery: BelongActiveXSkeleton
        /// applied to (Id, X, AccessType).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons((Flowable) Compound.nil))),  null,  globals);
        }
        
        /// <summary>
        /// Matcher for clause 1: the first argument must be a DotAmpSymbol form, and label 2 binds
        /// the remaining pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = MatchThirdFunctor(exp.car,  cframe,  env,  globals);
                // Label 2 selects BindPairFrameThird in call.
                return rest.flatmap(new GenericInternalFunction(this, 2,  new object[] 
                    {
                        exp.cdr,
                        env,
                        globals
                    }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the two-argument rule from BindPairFrame. For ((DotAmpSymbol i d) b c), the frame
        /// ends up with Item = i, Id = d, X = b and AccessType = c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrameThird( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.AccessTypeSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Functor test for clause 1, keyed on DotAmpSymbol. Unlike the other clauses, this one
        /// expects two functor arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotAmpSymbol)) != null)
            {
                return BindThirdPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two functor arguments, binding ItemSymbol to the first and IdSymbol to
        /// the second; any other count yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdPair( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ItemSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of clause 1. The ItemSymbol binding is not read here; only Id, X and AccessType are
        /// passed to BelongActiveXSkeleton.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(WellKnownSymbols.BelongActiveXSkeletonSymbol).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons((Flowable) Compound.nil))),  null,  globals);
        }
        
        /// <summary>
        /// Matcher for clause 0: the first argument must be an IdAmpSymbol form, and label 0 binds
        /// the remaining pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = MatchFourthFunctor(exp.car,  cframe,  env,  globals);
                // Label 0 selects BindPairFrameFourth in call.
                return rest.flatmap(new GenericInternalFunction(this, 0,  new object[] 
                    {
                        exp.cdr,
                        env,
                        globals
                    }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the two-argument rule from BindPairFrame, on a frame that carries Ctl rather than
        /// Id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrameFourth( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.AccessTypeSymbol, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Functor test for clause 0, keyed on IdAmpSymbol and taking a single argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdAmpSymbol)) != null)
            {
                return BindFourthArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// For (k) this binds CtlSymbol to k; EvaluateConditional and CheckMatchResult both read
        /// that binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.CtlSymbol, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of clause 0, a guarded call. The guard is a short-circuit conjunction:
        /// EqualPredicate is applied to (AccessType, IsPropDefault), and CheckMatchResult runs only
        /// when that head is not Globals.FALSE. When both parts pass, StringAppend builds a name
        /// from the complete name of the type of IdAmp(Ctl), the DotString atom and X.
        /// HashMultiElemIncludes is then applied to (IsPropDefault, that name, PropertiesTable). If
        /// the guard fails, the result is Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The guard tests only the head of the combined result, so any stream whose first
            // element is not Globals.FALSE counts as passing.
            if ((env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.AccessTypeSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IsPropDefaultSymbol).crossCons((Flowable) Compound.nil)),  null,  globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : CheckMatchResult(env,  globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // The type comes from applying IdAmp to (Ctl), then applying the GetType and
                // GetCompleteName callables that MUtils.the_sexecuting obtains over the
                // SymbolTable variable. Each of these calls takes a one-element list.
                return env.lookupVariable(WellKnownSymbols.HashMultiElemIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.IsPropDefaultSymbol).crossCons(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons((Flowable) Compound.nil),  null,  globals).crossCons((Flowable) Compound.nil),  null,  globals).crossCons((Flowable) Compound.nil),  null,  globals).crossCons(((Sexp) VbUpgradeNameAtoms.DotString).crossCons(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons((Flowable) Compound.nil))),  null,  globals).crossCons(env.lookupVariable(WellKnownSymbols.PropertiesTableSymbol).crossCons((Flowable) Compound.nil))),  null,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Reports whether the reduced type of IdAmp(Ctl) is a TypeAmpSymbol form. It gets the type
        /// through the SymbolTable's GetType callable, passes it through ReduceTypeDots, takes the
        /// head and tries MatchPatternExpression on it. The frame built by the match is discarded;
        /// only success or failure comes back, as Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp n = env.lookupVariable(WellKnownSymbols.ReduceTypeDotsSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.CtlSymbol).crossCons((Flowable) Compound.nil),  null,  globals).crossCons((Flowable) Compound.nil),  null,  globals).crossCons((Flowable) Compound.nil),  null,  globals).getHead();
            Frame nframe = PairFrame.nil;
            // Failure is detected by reference comparison with KStream.theEmptyStream, the value
            // MatchPatternExpression returns when the form does not match.
            if (MatchPatternExpression(n, nframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts exp only when it is a TypeAmpSymbol form and hands on that form's argument list;
        /// any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)) != null)
            {
                return ExtractPatternSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the argument list both as the segment to bind and as iseg; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPatternSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentAtom(exp,  exp,  cframe,  env,  globals);
        }
        
        /// <summary>
        /// Binds SSymbol to a SegmentAtom built from exp with Compound.nil as its second part, so a
        /// TypeAmpSymbol form with any number of arguments matches. iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.SSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects built in this class.
        /// Even labels 6, 4, 2 and 0 finish the argument match of clauses 3, 2, 1 and 0: state is
        /// (remaining args, env, globals), and arg is the frame from the functor match. Odd labels
        /// 7, 5, 3 and 1 run the matching clause body: state holds only globals, and the head of
        /// arg is the completed frame.
        /// </summary>
        public override Flowable call (int label, object[] state, Sexp arg)
        {
            // A label not listed below leaves the result null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch((int)label)
            {
                case 7:
                    // The frame is adjoined to the closure's own env field rather than to an
                    // environment carried in state. The extended environment is stored in
                    // InternalFunction.addjoinresult before it is passed to the body.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ApplyJoinQuery( InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 6:
                    result = BindPairFrame( (Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:
                    // Same extension step, here for the body of clause 2.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ApplySecondQuery( InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4:
                    result = BindPairFrameSecond( (Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    // Same extension step, here for the body of clause 1.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ApplyThirdQuery( InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 2:
                    result = BindPairFrameThird( (Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    // Runs the guarded body of clause 0 once for each matched frame in the
                    // CallXOperatorSymbol mode.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = EvaluateConditional( InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    result = BindPairFrameFourth( (Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the clause that apply runs: 3, 2, 1 or 0.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; apply and call take globals from their own
        /// parameters or state instead.
        /// </summary>
        public QueryClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        
        /// <summary>
        /// Runs the clause chosen by closureid on args, with exp selecting the mode.
        /// CallXOperatorSymbol means run the body on each matched frame and return the combined
        /// stream. Any other value means run the body once, on the first matched frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            switch((int) closureid)
            {
                case 3 : 
                    temp = EvaluateSequence(args, env, globals);
                    // Reference comparison with the shared empty stream decides whether the
                    // argument match failed.
                    if (temp != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol)
                        {
                            // Only the head of temp is used here, so later matches are ignored.
                            result = ApplyJoinQuery(env.adjoin((Frame) temp.getHead()), globals);
                        }
                        else
                        {
                            // Label 7 in call repeats ApplyJoinQuery for each frame, so every
                            // match contributes to the result.
                            result = temp.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 2 : 
                    temp = EvaluateSecondSequence(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol)
                        {
                            result = ApplySecondQuery(env.adjoin((Frame) temp.getHead()), globals);
                        }
                        else
                        {
                            result = temp.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 1 : 
                    temp = EvaluateThirdSequence(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol)
                        {
                            result = ApplyThirdQuery(env.adjoin((Frame) temp.getHead()), globals);
                        }
                        else
                        {
                            result = temp.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 0 : 
                    temp = EvaluateFourthSequence(args, env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        if (exp != WellKnownSymbols.CallXOperatorSymbol)
                        {
                            result = EvaluateConditional(env.adjoin((Frame) temp.getHead()), globals);
                        }
                        else
                        {
                            // Label 1 runs EvaluateConditional for each frame, and the result
                            // combines the guard outcome of every match.
                            result = temp.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Fallback when the clause's argument match fails. In CallXOperatorSymbol mode the
            // result is the empty stream; a SymbolAtom exp is returned unchanged; any other exp
            // raises OutOfTheLanguageException.
            if (temp == KStream.theEmptyStream)
            {
                if (exp == WellKnownSymbols.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else
                if (exp is SymbolAtom)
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
        /// Rebinds the same clause to another environment. globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
    #endregion
    
}
