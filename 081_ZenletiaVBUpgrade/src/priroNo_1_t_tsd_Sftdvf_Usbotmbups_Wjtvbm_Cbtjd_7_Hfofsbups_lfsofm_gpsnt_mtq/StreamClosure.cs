/*
 * Implements a closure whose behavior is chosen by closureid. apply binds the argument list into a
 * Frame of symbol bindings and, if that succeeds, evaluates a nested expression in the closure's
 * environment extended with that frame. Staged binding steps chain through flatmap with
 * GenericInternalFunction, which calls back into call with a numeric label and a state array
 * holding the remaining arguments, environment and globals. Labels 0 and 2 continue binding the
 * rest of the arguments, and labels 1 and 3 build the result for each frame. When binding yields
 * the empty stream, apply returns the empty stream, returns the symbol passed as exp, or throws,
 * depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq
{
    /// <summary>
    /// Serializable closure with four behaviors keyed by closureid: ids 0 and 3 match their
    /// arguments in stages through flatmap, while ids 1 and 2 match exactly two arguments directly.
    /// </summary>
    [Serializable]
    public class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Used by closure id 3. It requires a non-empty list whose first element is a segment atom
        /// and binds that atom's contents, starting from an empty frame. For each resulting frame,
        /// label 2 (EvaluateSingle) then matches the rest of the list. An empty list gives the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
        {
            Frame joinframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return EvaluateFirstSegment(exp.car, joinframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only a rest of exactly one element. With rest (s) the segment s is bound,
            // while () or (s t) give the empty stream, so the whole match fails.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return EvaluateSegment(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// Elements that are not segment atoms do not match and yield the empty stream.
        /// </summary>
        public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            { 
                return EvaluateCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals); 
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the whole compound to m10584 as one segment atom; the extended frame is the
        /// Flowable handed on.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.m10584,new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// First-argument counterpart of EvaluateSegment, ending in a binding under z110583 instead
        /// of m10584.
        /// </summary>
        public Flowable EvaluateFirstSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return EvaluateFirstCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateFirstCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFirstSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.z110583, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Looks up the two segments bound by the sequence match and the function bound to m10458
        /// in the adjoined environment. It combines the segments with crossAppend, z110583 first
        /// and then m10584, and applies the function to the result with null exp.
        /// </summary>
        public Flowable BuildAppendedResult(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.m10458).apply(env.lookupVariable(Symbols.z110583).crossAppend(env.lookupVariable(Symbols.m10584).crossAppend(Compound.nil)),null,globals);
        }

        /// <summary>
        /// Used by closure id 2. It matches exactly two arguments, binding the first to m10572 and
        /// the second to z110575 in a fresh frame. Any other count, for example three arguments,
        /// gives the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame joinframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                joinframe = joinframe.addBinding(new Binding(Symbols.m10572, exp.car));
                exp = exp.cdr;
                joinframe = joinframe.addBinding(new Binding(Symbols.z110575, exp.car));
                exp = exp.cdr;
                return joinframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the function under z110569 to a two-item list built with crossCons. The first
        /// item is m10570 applied to (z110571 value, m10572 value, FormStateAtoms.JavaExtension).
        /// The second is m10574 applied to (z110539 applied to the z110575 value,
        /// FormStateAtoms.TwoInteger). Every inner call passes null for exp.
        /// </summary>
        public Flowable BuildConsResult(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z110569).apply(env.lookupVariable(Symbols.m10570).apply(env.lookupVariable(Symbols.z110571).crossCons(env.lookupVariable(Symbols.m10572).crossCons(((Sexp)FormStateAtoms.JavaExtension).crossCons(Compound.nil))),null, globals).crossCons(env.lookupVariable(Symbols.m10574).apply(env.lookupVariable(Symbols.z110539).apply(env.lookupVariable(Symbols.z110575).crossCons(Compound.nil),null, globals).crossCons(((Sexp)FormStateAtoms.TwoInteger).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)),null, globals);
        }
        /// <summary>
        /// Used by closure id 0. It binds the first argument to m10464 and the second to z110475,
        /// then checks the third against the functor, and label 0 binds the remaining arguments for
        /// each frame that produces. Fewer than three arguments give the empty stream. Six
        /// arguments whose third passes the check bind six names; five fail in BindThreeArguments.
        /// </summary>
        public Flowable EvaluateBindings(Compound exp, Environment env, Globals globals)
        {
            Frame acclist = PairFrame.nil;
            bool c = exp == Compound.nil;
            if (!c)
            {
                acclist = acclist.addBinding(new Binding(Symbols.m10464, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            c = exp == Compound.nil;
            if (!c)
            {
                acclist = acclist.addBinding(new Binding(Symbols.z110475, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            c = exp == Compound.nil;
            if (!c)
            {
                // The arguments after the third travel in the state array, so label 0 can bind
                // them once the functor match has produced a frame.
                return EvaluateFunctorBody(exp.car, acclist, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Adds three bindings to the frame from the previous stage. It requires exactly three
        /// remaining arguments; any other count returns the empty stream and ends the match.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z110485, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m10476, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z110477, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from WfeHelper.wfeFunctorCheckExpression against m10484 counts as no
            // match. Otherwise the result is treated as a Compound, and its tail after the head is
            // bound as a segment.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10484)) != null)
            {
                return BindRestSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegmentAtom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the functor's argument tail as a single segment atom under m10474;
        /// BuildNestedPairs later passes it to the m10440 function.
        /// </summary>
        public Flowable BindRestSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.m10474, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Result for closure id 0. It creates a StreamClosure with id 1 over the current
        /// environment and passes it, with the m10474 segment and the z110475 value, to the m10440
        /// function, then sends that outcome through z110465. It builds a list of the m10464 value,
        /// that outcome and m10470 applied to the m10476 and z110477 values, and applies the m10488
        /// function to it.
        /// </summary>
        public Flowable BuildNestedPairs(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.m10488).apply(env.lookupVariable(Symbols.m10464).crossCons(env.lookupVariable(Symbols.z110465).apply(env.lookupVariable(Symbols.m10440).apply( new StreamClosure(1, env,globals).crossCons(env.lookupVariable(Symbols.m10474).crossCons(env.lookupVariable(Symbols.z110475).crossCons(Compound.nil))),null, globals).crossAppend(Compound.nil),null, globals).crossCons(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.m10476).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110477).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)))),null, globals);

        }
        /// <summary>
        /// Used by closure id 1, the closure BuildNestedPairs creates: exactly two arguments, bound
        /// to z110469 and z110471; any other count gives the empty stream.
        /// </summary>
        public Flowable BindTwoNames(Compound exp, Environment env, Globals globals)
        {
            Frame joinframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                joinframe = joinframe.addBinding(new Binding(Symbols.z110469, exp.car));
                exp = exp.cdr;
                joinframe = joinframe.addBinding(new Binding(Symbols.z110471, exp.car));
                exp = exp.cdr;
                return joinframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the z110467 function to a two-item list: m10468 applied to the first bound
        /// argument, and m10470 applied to the second.
        /// </summary>
        public Flowable BuildPairResult(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z110467).apply(env.lookupVariable(Symbols.m10468).apply(env.lookupVariable(Symbols.z110469).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110471).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),null, globals);
        }

        /// <summary>
        /// Continuation entry for GenericInternalFunction: label picks the stage, state holds what
        /// that stage needs, and arg is the value flatmap delivers.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retFlowable = null;
            switch(label)
            {
                case 3:
                    // Labels 3 and 1 adjoin the head frame of arg to the closure's own environment
                    // and store it in the static InternalFunction.addjoinresult before building
                    // the result; for these labels state holds only globals.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    retFlowable = BuildAppendedResult(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 2:
                    // Labels 2 and 0 cast arg to the frame built so far and bind the remaining
                    // arguments from state[0] into it.
                    retFlowable = EvaluateSingle((Compound)state[0],(Frame) arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    retFlowable = BuildNestedPairs(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
               case 0:
                    retFlowable = BindThreeArguments((Compound)state[0],(Frame) arg, (Environment)state[1], (Globals)state[2]);   
                    break;
            }

            return retFlowable;
        }
        /// <summary>
        /// Chooses which matching and result-building pair apply runs; apply handles ids 0 to 3,
        /// and getcopy carries the id over.
        /// </summary>
        public int closureid = 0;
        public StreamClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

        /// <summary>
        /// exp acts as a mode flag for ids 0 and 3. When it equals Symbols.z110457, the result is a
        /// stream built by flatmap over every matching frame; otherwise only the head frame is
        /// evaluated. Ids 1 and 2 always use the head frame. A failed match is handled after the
        /// switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable etmp = null;
            Flowable result = null;
            switch (closureid)
            {
                case 1:
                    etmp = BindTwoNames(args, env, globals);
                    if (etmp != KStream.theEmptyStream)
                    {
                        result = BuildPairResult(env.adjoin((Frame)etmp.getHead()),globals);


                    }

                    break;
                case 3:
                    etmp = EvaluateSequence(args, env, globals);
                    if (etmp != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.z110457)
                        {
                            result = BuildAppendedResult(env.adjoin((Frame)etmp.getHead()), globals);
                            
                        }
                        else
                        {
                            // Label 3 builds an appended result for each frame of the stream.
                            result = etmp.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                            
                        }
                    }
                    break;
                case 2:
                    etmp = BindTwoArguments(args, env, globals);
                    if (etmp != KStream.theEmptyStream)
                    {
                        result = BuildConsResult(env.adjoin((Frame)etmp.getHead()),globals);

                    }
                    break;
                case 0:
                    etmp = EvaluateBindings(args, env, globals);
                    
                    if (etmp != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.z110457)
                        {
                            result = BuildNestedPairs(env.adjoin((Frame) etmp.getHead()), globals);
                            
                        }
                        else
                        {
                            // Label 1 builds the nested-pairs result for each frame of the stream.
                            result = etmp.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                            
                        }
                    }
                    break;

            }
            // A failed match returns the empty stream under the z110457 flag. A symbol passed as
            // exp is returned unchanged, and any other exp raises OutOfTheLanguageException
            // carrying exp.
            if (etmp == KStream.theEmptyStream)
            {
                if (exp == Symbols.z110457)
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
        /// Rebinds the same behavior to another environment, keeping closureid; globals is passed
        /// as null.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { return new StreamClosure(closureid, env,null); }
    }
}
