/*
 * Implements four compiled pattern-matching rules as one closure, where an integer id picks the
 * rule that is applied to an argument list. Each rule first matches the arguments against a shape.
 * It builds a frame of symbol bindings through chains of matcher methods, linked by flatmap over
 * streams of frames. It then evaluates a result expression in the closure's environment extended
 * with that frame. Matches with several steps resume through call, where a label picks the next
 * matcher and a captured state array carries the remaining list, the environment and the globals.
 * A failed match yields the empty stream, and apply then uses the exp argument to decide whether
 * to return nothing, return exp, or throw.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {
    /// <summary>
    /// The only state this class adds to ClosureAtom is the rule id set in the constructor; getcopy
    /// carries that id into a copy bound to another environment.
    /// </summary>
    [Serializable]
    public class AdoEventArgsClosure : ClosureAtom
    {
        /// <summary>
        /// Matcher for rule 3. It succeeds only on a list of exactly two elements, binding the
        /// first to SenderName and the second to Args. For (s a) the frame holds SenderName=s and
        /// Args=a, while a list of one or three elements gives the empty stream.
        /// </summary>
        public Flowable BuildPairFrame(Compound exp, Environment env, Globals globals)
        {
            // Each matcher starts from the empty frame, and addBinding returns the extended frame,
            // which is assigned back to cframe.
            Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.SenderName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Body of rule 3, run in an environment that already holds SenderName and Args. It defines
        /// ArgsLength as the length of Args, then RecordSet and AdStatus as elements of Args
        /// indexed by ArgsLength minus a cached offset; for an offset k, a five-element Args gives
        /// index 5 − k. forceAllSolutions makes each definition take effect before the next
        /// statement, which matters because the later two read ArgsLength.
        /// </summary>
        public Flowable RunEnumerationQuery(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(Symbols.ArgsLength, env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Args).crossCons(((Flowable) Compound.nil)), ((Frame)null), globals))).forceAllSolutions();;
            ((Sexp) env.defineVariable(Symbols.RecordSet, env.lookupVariable(Symbols.SegmentRef).apply(env.lookupVariable(Symbols.Minus).apply(env.lookupVariable(Symbols.ArgsLength).crossCons(((Sexp) CompoundCache.RecordSetOffset).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals))).forceAllSolutions();;
            ((Sexp) env.defineVariable(Symbols.AdStatus, env.lookupVariable(Symbols.SegmentRef).apply(env.lookupVariable(Symbols.Minus).apply(env.lookupVariable(Symbols.ArgsLength).crossCons(((Sexp) CompoundCache.AdStatusOffset).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals))).forceAllSolutions();;
            // The result is a Segment of two ArgToLocalVar forms: one for RecordSet with the
            // SenderName id and TRUE, and one for AdStatus with a cached id and FALSE. Each cached
            // argument compound is built on first use and reused after that.
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ArgToLocalVar).apply(env.lookupVariable(Symbols.RecordSet).crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.RecordSetConstructorArgs != null ? CompoundCache.RecordSetConstructorArgs : (CompoundCache.RecordSetConstructorArgs = new Compound(CompoundCache.RecordSetConstructorAtom , (Compound)Compound.nil)), ((Frame)null), globals).crossCons(env.lookupVariable(Symbols.ColonId).apply(env.lookupVariable(Symbols.SenderName).crossCons(((Flowable) Compound.nil)), ((Frame)null), globals).crossCons(((Sexp) Globals.TRUE).crossCons(((Flowable) Compound.nil))))), ((Frame)null), globals).crossCons(env.lookupVariable(Symbols.ArgToLocalVar).apply(env.lookupVariable(Symbols.AdStatus).crossCons(env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.AdStatusConstructorArgs != null ? CompoundCache.AdStatusConstructorArgs : (CompoundCache.AdStatusConstructorArgs = new Compound(CompoundCache.AdStatusConstructorAtom , (Compound)Compound.nil)), ((Frame)null), globals).crossCons(env.lookupVariable(Symbols.ColonId).apply(CompoundCache.AdStatusIdArgs != null ? CompoundCache.AdStatusIdArgs : (CompoundCache.AdStatusIdArgs = new Compound(CompoundCache.AdStatusIdAtom , (Compound)Compound.nil)), ((Frame)null), globals).crossCons(((Sexp) Globals.FALSE).crossCons(((Flowable) Compound.nil))))), ((Frame)null), globals).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals);
        }
        /// <summary>
        /// Matcher for rule 2: accepts a list of exactly one element and binds it to Args.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
			// True only when the list is non-empty and its tail is empty, so the list has exactly
			// one element; BindSingleFrame and BindSingleSexp use the same test.
			if (!(((Object)exp == (Object)Compound.nil) || ((Object)((Compound) exp.cdr) != (Object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
				return cframe;
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Body of rule 2. It computes ArgsLength and AdStatus as RunEnumerationQuery does, forcing
        /// each definition in order, but does not define RecordSet.
        /// </summary>
        public Flowable RunCrossJoinQuery(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(Symbols.ArgsLength, env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Args).crossCons(((Flowable) Compound.nil)), ((Frame)null), globals))).forceAllSolutions();;
            ((Sexp) env.defineVariable(Symbols.AdStatus, env.lookupVariable(Symbols.SegmentRef).apply(env.lookupVariable(Symbols.Minus).apply(env.lookupVariable(Symbols.ArgsLength).crossCons(((Sexp) CompoundCache.AdStatusOffset).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals))).forceAllSolutions();;
            // Wraps a single SetLocalValueToEventArgs form, built from AdStatus and the cached
            // AdStatus id, in a Segment.
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.SetLocalValueToEventArgs).apply(env.lookupVariable(Symbols.AdStatus).crossCons(env.lookupVariable(Symbols.ColonId).apply(CompoundCache.AdStatusIdArgs != null ? CompoundCache.AdStatusIdArgs : (CompoundCache.AdStatusIdArgs = new Compound(CompoundCache.AdStatusIdAtom , (Compound)Compound.nil)), ((Frame)null), globals).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals).crossCons(((Flowable) Compound.nil)), ((Frame)null), globals);
        }
        /// <summary>
        /// First step of the match for rule 1. The head must be a ColonVbArg form, and every frame
        /// that match yields resumes at label 4 with the rest of the list. The whole list must
        /// therefore be that form followed by exactly one more element.
        /// </summary>
        public Flowable ExpandArgumentStream(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				Flowable cstream = ExpandFunctorArgs(exp.car, cframe, env, globals);
				return (cstream.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })));
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Reached through call label 4 with the list left after the head; it binds the single
        /// element to EventParamNameExpression on top of the incoming frame.
        /// </summary>
        public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if (!((Object)exp == (Object)Compound.nil || ((Object)((Compound) exp.cdr) != (Object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventParamNameExpression, (Flowable) exp.car));
				return cframe;
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Checks that exp is a ColonVbArg functor form; a null result from WfeHelper means no
        /// match, and otherwise the returned form's tail holds the three fields to bind.
        /// </summary>
        public Flowable ExpandFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ColonVbArg)) != null))
			{
				return (BindThreeArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Requires exactly three arguments in the form and binds them in order to ByRefQuery,
        /// ResType and ArgName; BindThreeFrame does the same for rule 0.
        /// </summary>
        public Flowable BindThreeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp.Length() == 3))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ByRefQuery, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ResType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ArgName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Result of rule 1: a ColonEquals form that pairs EventParamNameExpression with a ColonId
        /// built from ArgName.
        /// </summary>
        public Flowable ApplyLookupQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ColonEquals).apply(env.lookupVariable(Symbols.EventParamNameExpression).crossCons(env.lookupVariable(Symbols.ColonId).apply(env.lookupVariable(Symbols.ArgName).crossCons(((Flowable) Compound.nil)), ((Frame)null), globals).crossCons(((Flowable) Compound.nil))), ((Frame)null), globals);
        }
        /// <summary>
        /// First step of the match for rule 0, which expects four elements: a ColonVbArg form, a
        /// ColonConstructor form, a name expression and TRUE. After the head matches, label 2
        /// continues with the three remaining elements.
        /// </summary>
        public Flowable ExpandAssertArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil))
			{
				Flowable cstream = ExpandFunctorFrame(exp.car, cframe, env, globals);
				return (cstream.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })));
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Matches the second element through ExpandSexpArgument, then label 1 resumes with the
        /// last two elements.
        /// </summary>
        public Flowable ExpandTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp != Compound.nil))
			{
				Flowable cstream = ExpandSexpArgument(exp.car, cframe, env, globals);
				return (cstream.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })));
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Final step of rule 0. Of the two remaining elements, the first is bound to
        /// EventParamNameExpression and the second must equal TRUE under equalp. For (n TRUE) it
        /// succeeds; for (n FALSE) or (n) it returns the empty stream.
        /// </summary>
        public Flowable BindTwoArgsFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventParamNameExpression, (Flowable) exp.car));
				exp = exp.cdr;
				if ((exp.car.equalp(((Sexp) Globals.TRUE))))
				{
					exp = exp.cdr;
					return cframe;
				}
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Matches exp as a ColonConstructor form and then, through label 0, also binds the whole
        /// form, so the frame gets both VarTypeStr and VarType.
        /// </summary>
        public Flowable ExpandSexpArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable cstream = null;
            cstream = ExpandFunctorSexp(exp, cframe, env, globals);
            // The state carries the original exp rather than its tail, because BindSexpFrame binds
            // the entire expression.
            return cstream.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Binds VarType to the full constructor expression without checking it, since
        /// ExpandFunctorSexp has already checked its shape.
        /// </summary>
        public Flowable BindSexpFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.VarType, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Passes the form's arguments to BindSingleSexp, which requires exactly one and binds it
        /// to VarTypeStr.
        /// </summary>
        public Flowable ExpandFunctorSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ColonConstructor)) != null))
			{
				return (BindSingleSexp(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
        }
        public Flowable BindSingleSexp(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if (!((Object)exp == (Object)Compound.nil || ((Object)((Compound) exp.cdr) != (Object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(Symbols.VarTypeStr, (Flowable) exp.car));
				return cframe;
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Performs the same ColonVbArg check as ExpandFunctorArgs, here for rule 0.
        /// </summary>
        public Flowable ExpandFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ColonVbArg)) != null))
			{
				return (BindThreeFrame(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
        }
        public Flowable BindThreeFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp.Length() == 3))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ByRefQuery, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ResType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ArgName, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
        }
        /// <summary>
        /// Result of rule 0: a ColonDef form of ArgName and VarType. Its value is a ColonCall of
        /// the cached conversion function id on EventParamNameExpression and the ColonId of
        /// VarTypeStr.
        /// </summary>
        public Flowable BuildJoinQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ColonDef).apply(env.lookupVariable(Symbols.ArgName).crossCons(env.lookupVariable(Symbols.VarType).crossCons(env.lookupVariable(Symbols.ColonCall).apply(env.lookupVariable(Symbols.ColonId).apply(CompoundCache.ConversionFunctionArgs != null ? CompoundCache.ConversionFunctionArgs : (CompoundCache.ConversionFunctionArgs = new Compound(CompoundCache.ConversionFunctionAtom , (Compound)Compound.nil)), ((Frame)null), globals).crossCons(env.lookupVariable(Symbols.EventParamNameExpression).crossCons(env.lookupVariable(Symbols.ColonId).apply(env.lookupVariable(Symbols.VarTypeStr).crossCons(((Flowable) Compound.nil)), ((Frame)null), globals).crossCons(((Flowable) Compound.nil))))).crossCons(((Flowable) Compound.nil)))), ((Frame)null), globals);
        }
        /// <summary>
        /// Continuation dispatcher reached through flatmap; label and state are the ones given to
        /// each GenericInternalFunction. Labels 0, 1, 2 and 4 continue a match with arg as the
        /// frame so far. Labels 3 and 5 take the frame from the head of arg and evaluate a rule
        /// body for it.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable cstream = null;
            switch (label) {
                case 5:
					// Adjoins the frame to the closure's own environment, stores the result in
					// InternalFunction.addjoinresult, and evaluates the rule 1 body with that
					// environment.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    cstream = ApplyLookupQuery(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 4:
                    cstream = BindSingleFrame(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 3:
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    cstream = BuildJoinQuery(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 2:
                    cstream = ExpandTwoArgs(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 1:
                    cstream = BindTwoArgsFrame(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 0:
                    cstream = BindSexpFrame(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
            }

            return cstream;
        }
        /// <summary>
        /// closureid selects the rule that apply runs; the constructor ignores its globals
        /// parameter, which is why getcopy can pass null.
        /// </summary>
        public  int closureid = 0;        public AdoEventArgsClosure(int cid ,  Environment env, Globals globals) 
        :
        base(env)        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid against args. Rules 3 and 2 produce one frame. Rules 1
        /// and 0 may produce a stream of frames, of which only the first is used unless exp is
        /// CallXOperator.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable cstream = null;
            Flowable tmpFlw = null;
			switch (closureid) {
				case 3:
                    tmpFlw = BuildPairFrame(args, env, globals);
                    if (tmpFlw != KStream.theEmptyStream){
                        cstream = RunEnumerationQuery(env.adjoin(((Frame) tmpFlw.getHead())), globals);
                    }
                    break;
				case 2:
                    tmpFlw = BindSingleArgument(args, env, globals);
                    if (tmpFlw != KStream.theEmptyStream) {
                        cstream = RunCrossJoinQuery(env.adjoin(((Frame) tmpFlw.getHead())), globals);
                    }
                    break;
				case 1:
                    tmpFlw = ExpandArgumentStream(args, env, globals);
                    if (tmpFlw != KStream.theEmptyStream) {
                        // Outside a CallXOperator context, only the first matched frame is
                        // evaluated.
                        if (exp != Symbols.CallXOperator) {
                            cstream = ApplyLookupQuery(env.adjoin(((Frame) tmpFlw.getHead())), globals);
                        }
                        else
                        {
                            // With CallXOperator, each matched frame is evaluated through label 5,
                            // so the result combines the solutions for all frames.
                            cstream = tmpFlw.flatmap(new GenericInternalFunction(this, 5, new object []{globals}));
                        }
                    }
                    break;
				case 0:
                    tmpFlw = ExpandAssertArgs(args, env, globals);
                    if (tmpFlw != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            cstream = BuildJoinQuery(env.adjoin(((Frame) tmpFlw.getHead())), globals);
                        }
                        else
                        {
                            cstream = tmpFlw.flatmap(new GenericInternalFunction(this, 3, new object []{globals}));
                        }
                    }
                 break;
			}
            // A failed match never reaches a rule body, and the outcome depends on exp.
            // CallXOperator gets the empty stream, a symbol is returned unchanged, and anything
            // else raises OutOfTheLanguageException.
            if (tmpFlw == KStream.theEmptyStream){
                if (exp == Symbols.CallXOperator)
                {
                    cstream = KStream.theEmptyStream;

                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    cstream = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return cstream;
        }
        /// <summary>
        /// The copy keeps the rule id but is bound to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AdoEventArgsClosure(closureid, env, null);
        }
    }
}
