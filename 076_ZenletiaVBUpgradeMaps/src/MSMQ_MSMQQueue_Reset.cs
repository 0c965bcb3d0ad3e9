/*
 * Rewrites an input of the form (&call (&dot instance member) (&param-list) ...) into an output
 * expression. apply binds the incoming arguments into an environment, and ExecuteReset runs a
 * chain of matchers over the bound expression, each adding bindings to a Frame. On success it
 * builds (:funcall (:dot (->res instance) (:id cursor-text))) by applying operators looked up in
 * the environment. Matchers are chained with flatmap over streams, and the continuations come back
 * in through call with labels 1 and 0. Any mismatch yields the empty stream, which ExecuteReset
 * turns into Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializable closure over the environment it was built with; each application matches from
    /// scratch, and the only state shared between calls is the cached MappingCompound016.
    /// </summary>
    [Serializable()]
    public class MSMQ_MSMQQueue_Reset : ClosureAtom
    {
        public MSMQ_MSMQQueue_Reset(Environment env) : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            // Binds the whole argument list under --expr; ExecuteReset reads it back from the
            // returned environment, so both places must use the same symbol.
            matched = MUtils.mmpat(MessageQueuing3.Symbols.ExprSymbol, args, env);
            return ExecuteReset(matched, globals);
        }
        public Flowable ExecuteReset(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MessageQueuing3.Symbols.ExprSymbol).getHead();

            Flowable cframe_1 = null;
            {
                // Matching starts from the empty frame; each matcher returns a new frame with one
                // more binding and assigns it rather than changing the frame it received.
                Frame cframe = PairFrame.nil;
                // ReadCallArgs returns either the shared empty-stream instance on any mismatch or
                // a stream whose head is the finished frame; the reference comparison tells the
                // two apart.
                if (!ReferenceEquals((cframe_1 = ReadCallArgs(exp, cframe, env, globals)), KStream.theEmptyStream))
                {
                    // Adjoining the frame makes instance, reset and f visible to the lookups
                    // below; without it ->res would not find the matched receiver.
                    env = env.adjoin((Frame) cframe_1.getHead());

                    // Builds inside-out: ->res is applied to (instance), :id to a one-element
                    // compound holding CreateCursorText, :dot to those two results, and :funcall
                    // to the :dot result. The :id compound is created on first use and stored in
                    // MappingCompound016, so later calls reuse the same object. The values bound
                    // under reset and f are not read here.
                    return env.lookupVariable(MessageQueuing3.Symbols.FuncallKeyword).apply(env.lookupVariable(MessageQueuing3.Symbols.DotKeyword).apply(env.lookupVariable(MessageQueuing3.Symbols.ResultArrow).apply(env.lookupVariable(MessageQueuing3.Symbols.Instance).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MessageQueuing3.Symbols.IdKeyword).apply((ReferenceEquals(MessageQueuing3.MsmqTypeMaps.MappingCompound016, null))?(MessageQueuing3.MsmqTypeMaps.MappingCompound016 = new Compound(MessageQueuing3.MsmqTypeMaps.CreateCursorText, Compound.nil)):MessageQueuing3.MsmqTypeMaps.MappingCompound016, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

                }
                else
                {
                    // Any input that is not a matching zero-argument call maps to Compound.nil
                    // instead of raising.
                    return Compound.nil;

                }
            }
        }
        public Flowable ReadCallArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Reassigns exp to the checker's result; a null result means the expression did not
            // pass the &call check.
            if (ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, MessageQueuing3.Symbols.CallMarker)), null) != true)
            {
                return EvaluateCallHead(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateCallHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) != true)
            {
                // Matches the first argument as the dot expression, then for each resulting frame
                // continues with label 1 on the remaining arguments. The continuation carries cdr,
                // env and globals in its state array because flatmap passes it only the frame.
                return MatchDotExpression(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                // A call with no arguments at all, such as (&call), fails here.
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateParamList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) != true)
            {
                // The element after the dot part must be a &param-list, and label 0 then binds
                // whatever follows it. Example: for ((&param-list) a b), f is bound to a segment
                // over (a b).
                return ParseParamList(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                // Reached when the call has a dot part but no parameter list, so the match fails.
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds f to a segment atom over all remaining elements, which may be nil; this step
            // cannot fail.
            return cframe = cframe.addBinding(new Binding(MessageQueuing3.Symbols.FunctionBinding, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ParseParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, MessageQueuing3.Symbols.ParamListMarker)), null) != true)
            {
                return FinishParamList(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable FinishParamList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty parameter list matches, so a call given any argument fails here and
            // ExecuteReset returns Compound.nil.
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;

            }
            else
            {
                return KStream.theEmptyStream;

            }
        }
        public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, MessageQueuing3.Symbols.DotMarker)), null) != true)
            {
                return BindInstanceAndMember(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindInstanceAndMember(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two parts after &dot. For (&dot q Reset), instance is bound to q
            // and reset to Reset; any other length fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MessageQueuing3.Symbols.Instance, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MessageQueuing3.Symbols.Reset, exp.car));
                exp = exp.cdr;
                return cframe;

            }
            else
            {
                return KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Resumes a chained match: label 1 comes from EvaluateCallHead and label 0 from
        /// EvaluateParamList. state holds the remaining list, env and globals, and arg is the frame
        /// produced by the previous matcher.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case 1:
                    return EvaluateParamList(((Compound) state[0]), ((Frame) arg),
                        ((Environment) state[1]), ((Globals) state[2]));
                case 0:
                    return BindSegment(((Compound) state[0]), ((Frame) arg),
                        ((Environment) state[1]), ((Globals) state[2]));
                default: return null;
            }
        }
    }
}
