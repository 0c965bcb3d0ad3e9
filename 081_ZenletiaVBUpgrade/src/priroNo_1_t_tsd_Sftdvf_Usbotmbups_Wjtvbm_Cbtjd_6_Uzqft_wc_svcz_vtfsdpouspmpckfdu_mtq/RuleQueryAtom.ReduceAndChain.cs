/*
 * Implements a set of reduction steps for rule conditions on a partial RuleQueryAtom, each taking
 * a condition Sexp plus the environment and globals. Every Reduce method first requires a symbolic
 * argument and throws UnknownErrorException otherwise. Each one returns Globals.FALSE unchanged,
 * so a false condition short-circuits; otherwise it computes a truth value or result stream from
 * variables in env, such as the name and object type. Most of them then flatmap that value into a
 * GenericInternalFunction continuation on this same atom, chosen by an integer index and carrying
 * env and globals. The Evaluate and Collect helpers test whether the object type's head passes the
 * TypeAmp functor check with exactly one argument.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
using matcher = Zenletia.Kablok.Runtime.matcher;
using parser = Zenletia.Kablok.Runtime.parser;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
    public partial class RuleQueryAtom : ClosureAtom
    {
        /// <summary>
        /// Yields the negation of a membership test. The result is TRUE when the function bound to
        /// BelongActivexSkeletonSymbol returns FALSE as its first result, and FALSE otherwise. That
        /// single value is then handed to continuation 30.
        /// </summary>
        public Flowable ReduceAndChain(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            // Only symbolic conditions can be reduced. Any other Sexp aborts the reduction with an
            // exception instead of producing a stream.
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206870;
                
                // The argument list is the result of the IdAmpSymbol function applied to the
                // one-element list (Name), followed by m206820. Lists are built right to left with
                // crossCons onto nil. Only the head of the returned stream is compared, so any
                // later results are ignored.
                if ((env.lookupVariable(SymbolRegistry.BelongActivexSkeletonSymbol).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.m206820.crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != evaluator.Globals.FALSE))
                {
                    // A non-FALSE membership result maps to FALSE, which is what inverts the test.
                    sourceAux206870 = evaluator.Globals.FALSE;
                }
                else
                {
                    sourceAux206870 = evaluator.Globals.TRUE;
                }
                RuleQueryAtom gw206872 = this;
                // Index 30 selects which continuation of this atom runs, and the array passes env
                // and globals to it in that order.
                int gidx206872 = 30; object[] gvars206872 = new object[]{env,globals};
                return sourceAux206870.flatmap(new GenericInternalFunction(gw206872,gidx206872,gvars206872));
            }
            else
            {
                // A FALSE condition comes back as is, so none of the lookups above run and the
                // continuation is never invoked.
                return arg;
            }
        }

        /// <summary>
        /// Uses the same lookup as ReduceAndChain, but appends the IsAPropWithLet variable as a
        /// third argument. The raw result stream, not a negated boolean, is flatmapped into
        /// continuation 29, so that continuation sees every result of the membership function.
        /// </summary>
        public Flowable ReduceOrChain(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206875;
                
                // The argument list here is (IdAmp result, m206820, IsAPropWithLet).
                sourceAux206875 = env.lookupVariable(SymbolRegistry.BelongActivexSkeletonSymbol).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.m206820.crossCons(env.lookupVariable(SymbolRegistry.IsAPropWithLetSymbol).crossCons(parser.sexpressions.compounds.Compound.nil))), null, globals);
                RuleQueryAtom gw206874 = this;
                int gidx206874 = 29; object[] gvars206874 = new object[]{env,globals};
                return sourceAux206875.flatmap(new GenericInternalFunction(gw206874,gidx206874,gvars206874));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Has the same shape as ReduceOrChain, except that the third argument is the
        /// IsAPropWithSet variable and the stream goes to continuation 28.
        /// </summary>
        public Flowable ReduceImplies(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206871;
                
                sourceAux206871 = env.lookupVariable(SymbolRegistry.BelongActivexSkeletonSymbol).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.m206820.crossCons(env.lookupVariable(SymbolRegistry.IsAPropWithSetSymbol).crossCons(parser.sexpressions.compounds.Compound.nil))), null, globals);
                RuleQueryAtom gw206875 = this;
                int gidx206875 = 28; object[] gvars206875 = new object[]{env,globals};
                return sourceAux206871.flatmap(new GenericInternalFunction(gw206875,gidx206875,gvars206875));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Produces TRUE only when the IsActivexCheck function accepts Name and the
        /// default-property test then fails. For example, a passing check with a FALSE
        /// default-property result gives TRUE, while a failing check gives FALSE without running
        /// the second test.
        /// </summary>
        public Flowable ReduceNotPair(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206877;
                
                if ((env.lookupVariable(SymbolRegistry.IsActivexCheckSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != evaluator.Globals.FALSE))
                {
                    // The second test runs only inside the first. Its argument list is (IdAmp
                    // result, m206820, IsAPropDefault), and only its first result is examined.
                    if ((env.lookupVariable(SymbolRegistry.HasActivexDefaultPropertySymbol).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.m206820.crossCons(env.lookupVariable(SymbolRegistry.IsAPropDefaultSymbol).crossCons(parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() != evaluator.Globals.FALSE))
                    {
                        sourceAux206877 = evaluator.Globals.FALSE;
                    }
                    else
                    {
                        sourceAux206877 = evaluator.Globals.TRUE;
                    }
                }
                else
                {
                    sourceAux206877 = evaluator.Globals.FALSE;
                }
                RuleQueryAtom gw206878 = this;
                // The boolean chosen above is passed to continuation 27 with env and globals.
                int gidx206878 = 27; object[] gvars206878 = new object[]{env,globals};
                return sourceAux206877.flatmap(new GenericInternalFunction(gw206878,gidx206878,gvars206878));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Uses the IsEqual function to compare the complete name of the ObjectType variable
        /// against z1206869. The comparison stream goes through continuation 25, and that
        /// continuation's output then goes through continuation 26.
        /// </summary>
        public Flowable ReduceChainedMatch(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206880;
                
                // GetCompleteName is resolved through the_sexecuting against the SymbolTable
                // variable rather than looked up directly in env. Its result on the one-element
                // list (ObjectType) becomes the first argument to IsEqual.
                sourceAux206880 = env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.z1206869.crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals);
                RuleQueryAtom gw206879 = this;
                int gidx206879 = 25; object[] gvars206879 = new object[]{env,globals};
                // Two flatmaps are chained, so continuation 26 receives each element that
                // continuation 25 produces, not the original comparison.
                return sourceAux206880.flatmap(new GenericInternalFunction(gw206879,gidx206879,gvars206879)).flatmap(new GenericInternalFunction(gw206879,26,new object[]{env,globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Runs the same complete-name comparison as ReduceChainedMatch, this time against m206868,
        /// with a single continuation at index 24.
        /// </summary>
        public Flowable ReduceMemberTest(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206882;
                
                sourceAux206882 = env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.m206868.crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals);
                RuleQueryAtom gw206879 = this;
                int gidx206879 = 24; object[] gvars206879 = new object[]{env,globals};
                return sourceAux206882.flatmap(new GenericInternalFunction(gw206879,gidx206879,gvars206879));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Runs the same comparison against z1206867 and continues with index 23.
        /// </summary>
        public Flowable ReduceSubstitution(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206888;
                
                sourceAux206888 = env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.z1206867.crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals);
                RuleQueryAtom gw206887 = this;
                int gidx206887 = 23; object[] gvars206887 = new object[]{env,globals};
                return sourceAux206888.flatmap(new GenericInternalFunction(gw206887,gidx206887,gvars206887));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Every symbolic argument reduces to FALSE: a non-FALSE one is replaced by FALSE, and a
        /// FALSE one is returned as is. No continuation runs, and env and globals are not read.
        /// </summary>
        public Flowable ReduceToFalse(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                return evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Behaves like ReduceToFalse: any symbolic condition yields FALSE, and non-symbolic ones
        /// throw.
        /// </summary>
        public Flowable ReduceEmptyClause(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                return evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Returns TRUE when the head of the ObjectType variable passes the TypeAmp functor check
        /// and has exactly one argument, and FALSE otherwise. For example, an accepted form whose
        /// argument list is (a) binds X to a and gives TRUE, while an argument list of (a b) or nil
        /// gives FALSE.
        /// </summary>
        public Flowable EvaluateHasSolution(evaluator.environments.Environment env, evaluator.Globals globals)
        {

            Sexp expAux206856 = env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).getHead();
            Flowable streamAux206857 = null;
            // Collection starts from the empty frame, so the only binding a solution can carry is
            // X.
            evaluator.environments.Frame cframeAux206856 = evaluator.environments.PairFrame.nil;
            // No solution is signalled only by identity with theEmptyStream. The collected frame
            // itself is not returned, just TRUE.
            if ((streamAux206857 = CollectSolutions(expAux206856, cframeAux206856, env, globals)) != evaluator.streams.KStream.theEmptyStream)
            {
                return evaluator.Globals.TRUE;
            }
            else
            {
                streamAux206857 = evaluator.environments.PairFrame.nil;
                return evaluator.Globals.FALSE;
            }

        }

        /// <summary>
        /// A null from the functor check means exp is not the expected form, so the result is the
        /// empty stream. Otherwise the checked value is cast to Compound, and only its tail, the
        /// argument list, is examined.
        /// </summary>
        public Flowable CollectSolutions(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {

            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
            {
                return CollectSolutionBindings(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return evaluator.streams.KStream.theEmptyStream;
            }

        }

        public Flowable CollectSolutionBindings(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {

            // Exactly one argument is required. An empty list and a list with two or more elements
            // both produce the empty stream.
            if ((exp != parser.sexpressions.compounds.Compound.nil && exp.cdr == parser.sexpressions.compounds.Compound.nil))
            {
                // Binds X to the single argument, and the extended frame is returned as a
                // one-solution stream. The cast throws InvalidCastException if that element is not
                // a Flowable.
                cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolRegistry.XSymbol, (streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Reduces to TRUE only when the negated solution test holds and the comparison of
        /// ObjectType's complete name with z1206849, run through continuation 20, yields FALSE as
        /// its first result. In every other case the value is FALSE. The chosen value then goes to
        /// continuation 21.
        /// </summary>
        public Flowable ReduceNegatedTest(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206839;
                
                
                // The comparison below is evaluated only when the object type's head has the
                // single-argument TypeAmp form; otherwise the result is FALSE without any
                // comparison.
                if ((EvaluateNegatedHasSolution(env, globals).getHead() != evaluator.Globals.FALSE))
                {
                    // Continuation 20 is applied before getHead, so the value tested is that
                    // continuation's first output rather than the raw IsEqual result.
                    if ((env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.z1206849.crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this,20,new object[]{env,globals})).getHead() != evaluator.Globals.FALSE))
                    {
                        sourceAux206839 = evaluator.Globals.FALSE;
                    }
                    else
                    {
                        sourceAux206839 = evaluator.Globals.TRUE;
                    }
                }
                else
                {
                    sourceAux206839 = evaluator.Globals.FALSE;
                }
                RuleQueryAtom gw206837 = this;
                int gidx206837 = 21; object[] gvars206837 = new object[]{env,globals};
                return sourceAux206839.flatmap(new GenericInternalFunction(gw206837,gidx206837,gvars206837));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Performs the same test as EvaluateHasSolution through its own Collect helpers, so
        /// editing one pair leaves the other unchanged.
        /// </summary>
        public Flowable EvaluateNegatedHasSolution(evaluator.environments.Environment env, evaluator.Globals globals)
        {

            Sexp expAux206852 = env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).getHead();
            Flowable streamAux206853 = null;
            evaluator.environments.Frame cframeAux206852 = evaluator.environments.PairFrame.nil;
            if ((streamAux206853 = CollectNegatedSolutions(expAux206852, cframeAux206852, env, globals)) != evaluator.streams.KStream.theEmptyStream)
            {
                return evaluator.Globals.TRUE;
            }
            else
            {
                streamAux206853 = evaluator.environments.PairFrame.nil;
                return evaluator.Globals.FALSE;
            }

        }

        /// <summary>
        /// Checks the expression against TypeAmpSymbol exactly as CollectSolutions does and returns
        /// the empty stream when the check yields null.
        /// </summary>
        public Flowable CollectNegatedSolutions(Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {

            if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeAmpSymbol)) != null)
            {
                return CollectNegatedBindings(((parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return evaluator.streams.KStream.theEmptyStream;
            }

        }

        public Flowable CollectNegatedBindings(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
        {

            // As in CollectSolutionBindings, the result is a frame binding X only when the
            // argument list has exactly one element.
            if ((exp != parser.sexpressions.compounds.Compound.nil && exp.cdr == parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new evaluator.environments.Binding(SymbolRegistry.XSymbol, (streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Compares ObjectType's complete name against m206848 and sends the comparison stream to
        /// continuation 19.
        /// </summary>
        public Flowable ReduceNegatedMember(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206848;
                
                sourceAux206848 = env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.m206848.crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals);
                RuleQueryAtom gw206846 = this;
                int gidx206846 = 19; object[] gvars206846 = new object[]{env,globals};
                return sourceAux206848.flatmap(new GenericInternalFunction(gw206846,gidx206846,gvars206846));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Runs the same comparison against z1206847 and continues with index 18.
        /// </summary>
        public Flowable ReduceNegatedSuffix(Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
        {
            if (!(arg.symbolicP()))
            {
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else if (!((arg == evaluator.Globals.FALSE)))
            {
                Flowable sourceAux206847;
                
                sourceAux206847 = env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(matcher.MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedCompounds.z1206847.crossCons(parser.sexpressions.compounds.Compound.nil)), null, globals);
                RuleQueryAtom gw206843 = this;
                int gidx206843 = 18; object[] gvars206843 = new object[]{env,globals};
                return sourceAux206847.flatmap(new GenericInternalFunction(gw206843,gidx206843,gvars206843));
            }
            else
            {
                // A FALSE condition is returned unchanged, as in every other Reduce method here.
                return arg;
            }
        }
    }
}
