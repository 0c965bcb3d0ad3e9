/*
 * Holds pattern-matching helpers and three clause resolvers that inspect the environment's
 * TheParams value and either produce evaluation streams or build a replacement call form. Each
 * matcher takes a list expression and a frame. On success it returns the frame extended with
 * bindings such as Statement, Variable, TheRecordsAffected, TheParameters, TheOptions and Rest. On
 * any mismatch it returns KStream.theEmptyStream, and callers test against that value to tell
 * failure from success. RunRuleSet drives the resolvers in a fixed order: third and second for
 * their forced effects, then first for the returned result.
 */
using System;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
    public partial class ADODB_Command_Execute : ClosureAtom
    {
        /// <summary>
        /// Expects exactly two elements: binds the first to Variable and succeeds only if the
        /// second equals the first value already bound to Statement. The caller must have bound
        /// Statement in cframe beforehand, because getBinding is read without a null check.
        /// Example: (v s) with Statement bound to s returns the extended frame; (v t) returns the
        /// empty stream.
        /// </summary>
        public Flowable MatchEqualityPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any length other than two fails here, before anything is bound, so a one- or
            // three-element list never reaches the Statement comparison.
            bool _test_part = !((exp.Length() == 2));
            if (!_test_part)
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Variable, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // equalp is used for the comparison, so a structurally equal expression matches, not
            // only the same instance.
            _test_part = !cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car);
            if (_test_part)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
                return cframe;
            }
        }
        /// <summary>
        /// Succeeds only when the expression's functor is AmpCall; the arguments after the functor
        /// are handed to MatchBindingSequence.
        /// </summary>
        public Flowable MatchEqualityForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.AmpCall)) != null)
            {
                return MatchBindingSequence((Compound)((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Statement to the first argument, then requires exactly one more argument, which
        /// must itself match the AmpParamList form. Example: (s x) binds Statement to s and matches
        /// x; (s) and (s x y) both fail.
        /// </summary>
        public Flowable MatchBindingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool _test_part = (exp == (Compound)Compound.nil);
            if (!_test_part)
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Statement, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Fails when nothing follows Statement or when more than one element follows, so only
            // a single trailing form is accepted.
            _test_part = (exp == (Compound)Compound.nil || !(exp.cdr == (Compound)Compound.nil));
            if (!_test_part)
            {
                return MatchBindingForm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks for the AmpParamList functor and passes its argument list on, which must be empty
        /// for the match to succeed.
        /// </summary>
        public Flowable MatchBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.AmpParamList)) != null)
            {
                return MatchEndOfSequence((Compound)((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Final step of the AmpCall chain. An empty list returns the accumulated frame as the
        /// success value, and any leftover element fails the whole match.
        /// </summary>
        public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == (Compound)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry of the second chain: EPair, then Statement plus one AmpSet form whose two
        /// arguments are a variable and a value equal to Statement.
        /// </summary>
        public Flowable MatchOuterForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.EPair)) != null)
            {
                return MatchBindingSequenceTail((Compound)((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchBindingSequence: binds Statement and requires exactly one following
        /// element. That element is matched as an AmpSet form rather than AmpParamList.
        /// </summary>
        public Flowable MatchBindingSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool _test_part = (exp == (Compound)Compound.nil);
            if (!_test_part)
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Statement, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            _test_part = (exp == (Compound)Compound.nil || !(exp.cdr == (Compound)Compound.nil));
            if (!_test_part)
            {
                return MatchTailForm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an AmpSet form. Its argument list goes to MatchEqualityTail, which relies
        /// on the Statement binding made just before.
        /// </summary>
        public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReservedSymbols.AmpSet)) != null)
            {
                return MatchEqualityTail((Compound)((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Identical check to MatchEqualityPair: exactly two elements, Variable bound to the first,
        /// and the second must equal the Statement value bound earlier in this chain.
        /// </summary>
        public Flowable MatchEqualityTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool _test_part = !((exp.Length() == 2));
            if (!_test_part)
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.Variable, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            _test_part = !cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car);
            if (_test_part)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
                return cframe;
            }
        }
        /// <summary>
        /// The results of the third and second clauses are discarded. Calling forceAllSolutions
        /// makes their lazy streams run to completion before the first clause is resolved, and only
        /// the first clause's stream is returned.
        /// </summary>
        public Flowable RunRuleSet(Environment env, Globals globals)
        {
            ResolveThirdClause(env, globals).forceAllSolutions();
            ResolveSecondClause(env, globals).forceAllSolutions();
            return ResolveFirstClause(env, globals);
        }
        /// <summary>
        /// Matches TheParams against a segment of at least one element. On success it streams a
        /// comparison of TheRecordsAffected with the default value through three conditional steps.
        /// Otherwise it builds a nested call form that uses the ExecuteNonQueryCall identifier.
        /// </summary>
        public Flowable ResolveFirstClause(Environment env, Globals globals)
        {
            // Only the head of the TheParams value is matched; it must be a SegmentAtom for any
            // clause body to run.
            Sexp _cursor = env.lookupVariable(ReservedSymbols.TheParams).getHead();
            Flowable _intermRes = null;
            Frame _intermFrame = PairFrame.nil;
            if ((_intermRes = MatchSegmentHead2(_cursor, _intermFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_intermRes.getHead());
                // The matched frame is adjoined first so that TheRecordsAffected resolves to the
                // segment's first element. IsEqual receives (TheRecordsAffected,
                // default-value-result) as its argument list, and each flatmap stage consumes the
                // previous stage's stream.
                return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheRecordsAffected).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).flatmap(new ifinternalfunction(118, 117, (Ifable)(this), env, globals)).flatmap(new ifinternalfunction(120, 119, (Ifable)(this), env, globals)).flatmap(new ifinternalfunction(122, 121, (Ifable)(this), env, globals));
            }
            else
            {
                // With no match, an empty frame is adjoined and the fallback form is built instead
                // of returning nil as the other two clauses do.
                _intermRes = PairFrame.nil;
                env = env.adjoin((Frame)_intermRes.getHead());
                Flowable _arg8886_1 = env.lookupVariable(ReservedSymbols.FuncallKeyword);
                Flowable _arg8886_2 = env.lookupVariable(ReservedSymbols.DotKeyword);
                Flowable _arg8886_3 = env.lookupVariable(ReservedSymbols.ArrowRes).apply(env.lookupVariable(ReservedSymbols.X).crossCons((Flowable)Compound.nil), null, globals);
                Flowable _arg8886_4 = env.lookupVariable(ReservedSymbols.IdKeyword);
                Compound _arg8886_5;
                // The single-element list holding ExecuteNonQueryCall is built on first use and
                // stored in AdoMappings.m2696. Later calls reuse that same list object.
                if (AdoMappings.m2696 != null) _arg8886_5 = AdoMappings.m2696; else
                {
                    _arg8886_5 = new Compound((Sexp)AdoMappings.ExecuteNonQueryCall, (Compound)Compound.nil);
                    AdoMappings.m2696 = _arg8886_5;
                }
                // Composes the result inside out: ArrowRes applied to X, then DotKeyword over that
                // and the IdKeyword result, then FuncallKeyword over the whole.
                return _arg8886_1.apply(_arg8886_2.apply(_arg8886_3.crossCons(_arg8886_4.apply(_arg8886_5, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
            }
        }
        public Flowable MatchSegmentHead2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentElements2((exp as SegmentAtom).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds TheRecordsAffected to the first segment element and Rest to the remainder.
        /// Example: segment (a b c) gives TheRecordsAffected = a and Rest = segment (b c). An empty
        /// segment fails.
        /// </summary>
        public Flowable MatchSegmentElements2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == (Compound)Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.TheRecordsAffected, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Always succeeds. It wraps whatever list is left, possibly empty, in a new SegmentAtom
        /// bound to Rest.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Needs at least three segment elements. On success it compares TheOptions with the
        /// default value and runs two conditional stages; on failure it returns nil.
        /// </summary>
        public Flowable ResolveSecondClause(Environment env, Globals globals)
        {
            Sexp _cursor = env.lookupVariable(ReservedSymbols.TheParams).getHead();
            Flowable _intermRes = null;
            Frame _intermFrame = PairFrame.nil;
            if ((_intermRes = MatchSegmentTail(_cursor, _intermFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_intermRes.getHead());
                return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheOptions).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).flatmap(new ifinternalfunction(114, 113, (Ifable)(this), env, globals)).flatmap(new ifinternalfunction(116, 115, (Ifable)(this), env, globals));
            }
            else
            {
                // Returning Compound.nil rather than the empty stream still gives RunRuleSet
                // something it can force.
                _intermRes = PairFrame.nil;
                return Compound.nil;
            }
        }
        public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentTriple((exp as SegmentAtom).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds three leading elements in order: TheRecordsAffected, TheParameters, TheOptions.
        /// Example: (a b c d) binds a, b, c and Rest = (d). The list (a b) fails at the third step,
        /// and the frame built so far is dropped.
        /// </summary>
        public Flowable MatchSegmentTriple(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool _test_part = (exp == (Compound)Compound.nil);
            if (!_test_part)
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.TheRecordsAffected, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // A missing second element fails the match even though TheRecordsAffected was already
            // bound.
            _test_part = (exp == (Compound)Compound.nil);
            if (!_test_part)
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.TheParameters, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            _test_part = (exp == (Compound)Compound.nil);
            if (!_test_part)
            {
                cframe = cframe.addBinding(new Binding(ReservedSymbols.TheOptions, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same behavior as BindSegmentRest: the leftover elements after the three bound ones
        /// become the Rest segment.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ReservedSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Runs first in RunRuleSet. A successful z12873 match must bind TheParameters, because the
        /// body compares that variable with the default value before two conditional stages.
        /// </summary>
        public Flowable ResolveThirdClause(Environment env, Globals globals)
        {
            Sexp _cursor = env.lookupVariable(ReservedSymbols.TheParams).getHead();
            Flowable _intermRes = null;
            Frame _intermFrame = PairFrame.nil;
            if ((_intermRes = z12873(_cursor, _intermFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_intermRes.getHead());
                return env.lookupVariable(ReservedSymbols.IsEqual).apply(env.lookupVariable(ReservedSymbols.TheParameters).crossCons(env.lookupVariable(ReservedSymbols.AmpDefaultValue).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).flatmap(new ifinternalfunction(110, 109, (Ifable)(this), env, globals)).flatmap(new ifinternalfunction(112, 111, (Ifable)(this), env, globals));
            }
            else
            {
                // A failed match yields nil, so forcing this clause in RunRuleSet does nothing
                // further.
                _intermRes = PairFrame.nil;
                return Compound.nil;
            }
        }
    }
}
