/*
 * Defines two closure atoms for the Kablok evaluator, and each picks one of four behaviours by
 * closureid when apply is called. Each listed branch matches the argument list into a frame,
 * adjoins that frame to the captured environment, and runs a body that reads or sets environment
 * variables. When the match fails, control goes to a shared fallback that returns an empty stream,
 * returns the symbol expression, or throws. The zero-argument branch of QueryClosure3 also
 * searches the head of Params for an element passing the AmpType functor check, binding the part
 * before it to S1, its single argument to T and the list after it to S2. That search stays lazy:
 * MatchSequence and ChainSolutions give GenericPromise and GenericInternalFunction objects to the
 * streams, and these call back into call with a label and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    /// <summary>
    /// A closure whose behaviour is fixed by the closureid given at construction. Branch 3 clears
    /// Info, branch 2 runs the name check, branch 1 stores InnerCollectionKeyType and branch 0
    /// stores InnerCollectionType. Every body runs against the environment passed to the base
    /// constructor, extended by the frame from its argument match.
    /// </summary>
    [System.Serializable]
    public class QueryClosure3 : ClosureAtom
    {
        /// <summary>
        /// Branch selector read by apply and carried over by getcopy. A value other than 0 to 3
        /// matches no case in the switch.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Succeeds with an empty frame only when args is a list of exactly one element and that
        /// element is Compound.nil. For example, (()) passes, while (), (a) and (() b) all give
        /// theEmptyStream. Nothing is bound, so success only tells the caller that the shape
        /// matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The ternary tests exp against nil first, so exp.cdr and exp.car are read only on a
            // non-empty list.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.car == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Sets Info to Compound.nil with setVariable and returns whatever that call yields. No
        /// argument value is used, because the matching step binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ClearBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.Info, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        /// <summary>
        /// Works out a Result and returns it when IsString accepts it; otherwise it returns Name.
        /// When IsEqual finds Name equal to ControlArrayName, Result comes from SolveBody.
        /// Otherwise Result comes from running GetCompleteName, fetched through SymbolTableCache,
        /// on the list (Self).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolveBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // IsEqual is applied to the two-element list (Name ControlArrayName), and a FALSE head
            // means the two differ. In that case the inner test of TRUE's head against FALSE
            // chooses between returning FALSE and the GetCompleteName call on Self.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtoms.ControlArrayName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))
                : SolveBody(env, globals);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, result)).forceAllSolutions();
            // Result has already been defined and had forceAllSolutions called on it, so IsString
            // is applied to the stored binding. When Result is not a string, the method returns
            // Name unchanged, which also covers a FALSE Result.
            if (env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.Name);
            }
            else
            {
                return env.lookupVariable(SymbolCatalog.Result);
            }
        }
        /// <summary>
        /// Matches the head of Params against the sequence search and uses only the first frame
        /// found. On success it runs GetCompleteName on the value of AmpType applied to (T). With
        /// no match it runs GetCompleteName on (Self). Both calls look up the executor through
        /// SymbolTableCache in the extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element of Params is examined, and MatchPattern decides whether it is
            // an acceptable list.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(SymbolCatalog.Params).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // md is a lazy stream of frames, one for each place the search succeeds. Only its head
            // is taken below, so later solutions are never pulled.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable md = MatchPattern(pattern, frame, env, globals);
            if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the first frame makes T, S1 and S2 visible to the lookups that follow,
                // starting with T in the AmpType call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead());
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.T).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else
            {
                // Adjoins an empty frame, since no pattern variables were bound. The call below
                // therefore reads only Self and SymbolTableCache from the enclosing environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil.getHead());
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Entry point of the search. wfeCheckExpression must accept sexp, which is then treated as
        /// a Compound. It is scanned from its first element, and that first element also serves as
        /// the start of the S1 segment. A rejected expression yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp sexp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment keeps the value returned by the check, so that returned value, not
            // the original argument, is what gets cast and scanned.
            if ((object)(sexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(sexp)) != null)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)sexp;
                return MatchSequence(compound, compound, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Scans exp for a position where ChainSolutions succeeds, with S1 bound to a segment
        /// running from iseg up to that position. For example, with (a e b), where only e passes
        /// MatchFunctor: the try at a fails, exp moves to (e b) and the segment end follows it. The
        /// match at e binds T and binds S2 to (b). Those frames are then interleaved with a promise
        /// that continues the scan after e. If no position matches, theEmptyStream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame from before S1 was added. A resumed scan starts from this frame and
            // binds its own S1 instead of stacking a second one on top.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable md = null;
            // The SegmentAtom stored in the S1 binding is the same object that setEnd moves later.
            // The frames produced at a match therefore see S1 ending at the matched position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                md = ChainSolutions(exp, cframe, env, globals);
                if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The order of this array must match the casts in case 1 of call: exp, iseg,
                    // startFrame, env, globals.
                    object[] state = new object[] { exp, iseg, startFrame, env, globals };
                    // The frames found here are interleaved with a deferred continuation. When
                    // forced, label 1 in call resumes MatchSequence one element past this match
                    // with the saved iseg and startFrame, so later matching elements are also
                    // produced.
                    return md.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, state));
                }
                // Moving exp and then calling setEnd keeps the S1 segment end in step with the
                // scan position before the next try.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only after exp has become nil, and ChainSolutions returns theEmptyStream for
            // nil, so the result here is an empty stream.
            return ChainSolutions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at the head of exp. For each frame that match yields, it continues
        /// through label 0 in call, which binds S2 to the rest of the list after that element. An
        /// empty exp gives theEmptyStream and no element is tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = MatchFunctor(exp.car, cframe, env, globals);
                // The order of this array must match case 0 of call: the remaining list, env,
                // globals. The frame itself arrives later as the flatmap argument.
                object[] state = new object[] { exp.cdr, env, globals };
                return solutions.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, state));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 0. It passes exp both as the list and as the segment start, and
        /// BindSegmentStart uses only the first of these.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentStart(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to a SegmentAtom running from exp to Compound.nil, which is the remaining list
        /// through its end. It returns the extended frame itself as the Flowable. The parameters
        /// iseg, env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Accepts an element only when wfeFunctorCheckExpression approves it against AmpType. It
        /// then requires exactly one argument after the functor and binds it to T. For example, an
        /// element whose cdr is (t) binds T to t, while a cdr of () or (t u) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpType)) != null)
            {
                return BindSingleArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The condition holds only when exp is non-empty and exp.cdr is nil, meaning exactly one
        /// element. The binding is added to cframe, so bindings already there, such as S1, are kept
        /// in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arity check for closureid 1: exactly one argument, bound to X in a new empty frame. Any
        /// other count gives theEmptyStream, which sends apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies the freshly bound X into InnerCollectionKeyType with setVariable and returns that
        /// call's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreFirstArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.InnerCollectionKeyType, env.lookupVariable(SymbolCatalog.X));
        }
        /// <summary>
        /// Performs the same one-argument check and X binding as BindFirstArg; apply uses it for
        /// closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies X into InnerCollectionType. Its only difference from StoreFirstArg is the target
        /// variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreHeadArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.InnerCollectionType, env.lookupVariable(SymbolCatalog.X));
        }
        /// <summary>
        /// Callback for the stream objects made in MatchSequence (label 1) and ChainSolutions
        /// (label 0). state is the array saved there, and arg is the value the stream supplies. Any
        /// other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label)
            {
                case 1:
                    // Resumes the scan one element past the previous match, restarting from the
                    // frame saved before S1 was bound.
                    ret = MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 0:
                    // arg is one frame produced by MatchFunctor for the matched element, and
                    // state[0] is the list after that element, which becomes S2.
                    ret = BeginSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// globals is not stored. Only the id and the environment handed to the base class are
        /// kept.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable md = null;
            switch (this.closureid)
            {
                case 3:
                    md = ValidateEmptyArgs(args, this.env, globals);
                    if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = ClearBinding(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    break;
                case 2:
                    // Branch 2 takes no arguments, so any non-empty args leaves md as
                    // theEmptyStream and falls through to the fallback.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // The empty PairFrame serves as a successful match that binds nothing, so
                        // the later theEmptyStream test does not fire.
                        md = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        ret = RunSolveBranch(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    }
                    else md = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    md = BindFirstArg(args, this.env, globals);
                    if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = StoreFirstArg(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    break;
                case 0:
                    md = BindHeadArg(args, this.env, globals);
                    if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = StoreHeadArg(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    break;
            }
            // Fallback for a failed argument match. When exp is Callxoperator it yields no
            // solutions, and a symbol expression is returned as it is. Anything else raises
            // OutOfTheLanguageException.
            if (md == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.Callxoperator)
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    ret = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return ret;
        }
        /// <summary>
        /// Rebuilds the closure with the same closureid over another environment. globals is passed
        /// as null, which the constructor does not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure3(closureid, env, null);
        }
    }

    /// <summary>
    /// A closure with four one-argument branches chosen by closureid. Branch 3 copies the argument
    /// into CompleteName, branch 2 into RequiresAClass and branch 1 into TyperDeclaredWithNew.
    /// Branch 0 stores it in TypeDotLeftSide and runs SetRequiresAClass on it. Argument matching
    /// and the failure fallback work as in QueryClosure3.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Branch selector for apply, set by the constructor and preserved by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Accepts exactly one argument and binds it to Name in a new frame. Any other count gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubjectArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Name is read from the extended environment, so the argument just bound is what gets
        /// written to CompleteName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSubject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Name));
        }
        /// <summary>
        /// Binds the single argument to Value. It is identical to BindResultArg; the two differ
        /// only in which store apply runs after them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTargetArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies Value into RequiresAClass with setVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.RequiresAClass, env.lookupVariable(SymbolCatalog.Value));
        }
        /// <summary>
        /// Performs the same one-argument check as BindTargetArg, also binding Value; closureid 1
        /// uses it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies Value into TyperDeclaredWithNew with setVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(SymbolCatalog.TyperDeclaredWithNew, env.lookupVariable(SymbolCatalog.Value));
        }
        /// <summary>
        /// Binds the single argument to LeftSide, which RunGoal then reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Stores LeftSide in TypeDotLeftSide and forces that assignment before the executor is
        /// fetched. The SetRequiresAClass lookup therefore reads the new TypeDotLeftSide. The
        /// executor is then applied to the one-element list (TRUE).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(SymbolCatalog.TypeDotLeftSide, env.lookupVariable(SymbolCatalog.LeftSide)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetRequiresAClass, env.lookupVariable(SymbolCatalog.TypeDotLeftSide));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;
            // The (TRUE) list is built on first use and kept in UpgradeAtoms.ReservedCompound9, so
            // later calls pass the same Compound object.
            if ((object)UpgradeAtoms.ReservedCompound9 != null) compound = UpgradeAtoms.ReservedCompound9; else
            {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeAtoms.ReservedCompound9 = compound;
            }
            return flowable.apply(compound, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// As in QueryClosure3, globals is ignored, and only the id and environment are kept.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Follows the same match-then-run pattern as QueryClosure3.apply, except that every branch
        /// here needs exactly one argument, so zero or several arguments always reach the fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable md = null;
            switch (this.closureid)
            {
                case 3:
                    md = BindSubjectArg(args, this.env, globals);
                    if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = StoreSubject(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    break;
                case 2:
                    md = BindTargetArg(args, this.env, globals);
                    if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = StoreTarget(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    break;
                case 1:
                    md = BindResultArg(args, this.env, globals);
                    if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = StoreResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    break;
                case 0:
                    md = BindGoalArg(args, this.env, globals);
                    if (md != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        ret = RunGoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)md.getHead()), globals);
                    break;
            }
            // Fallback identical to QueryClosure3's: no solutions when exp is Callxoperator, the
            // symbol itself when exp is a symbol, and OutOfTheLanguageException otherwise.
            if (md == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.Callxoperator)
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    ret = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return ret;
        }
        /// <summary>
        /// Copies the closure onto a new environment, keeping closureid and passing null for the
        /// unused globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }
}
