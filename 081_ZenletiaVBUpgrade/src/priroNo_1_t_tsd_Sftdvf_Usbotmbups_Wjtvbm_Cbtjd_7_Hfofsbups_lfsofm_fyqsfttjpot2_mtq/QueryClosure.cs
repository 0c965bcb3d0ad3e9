/*
 * Implements two closure kinds for an s-expression evaluator, each picking its behaviour from the
 * integer closureid given at construction. LookupClosure accepts only an empty argument list and
 * then applies the environment's IdParamSymbol value to a cached one-element message list.
 * QueryClosure matches a single argument into a frame of bindings (X, or Functor, Rest and
 * OriginalStructure) and extends its captured environment with that frame. It then evaluates: id 0
 * evaluates X, id 2 evaluates X depth-first, id 1 maps a new id-2 closure over the Rest segment
 * and applies the evaluated functor to the results, and id 3 behaves like LookupClosure. When
 * matching fails, both apply methods return the empty stream for the CallXOperator call marker,
 * return a symbol operator unchanged, or throw for anything else.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq
{
	/// <summary>
	/// Zero-argument closure whose four ids (0 to 3) all lead to the same evaluation; getcopy
	/// rebinds it to a new environment while keeping the id.
	/// </summary>
	[Serializable]
   public class LookupClosure : ClosureAtom
	{
		/// <summary>
		/// Returns whatever the IdParamSymbol value yields when applied to the one-element list
		/// cached in NullConstants.NullDateResult; EvaluateSecond, EvaluateThird and EvaluateFourth
		/// repeat this body exactly.
		/// </summary>
		public Flowable EvaluateFirst(Environment env, Globals globals)
        {
            Flowable idParam = env.lookupVariable(SymbolConstants.IdParamSymbol);
            Compound nullArgs;
            // The argument list is built on the first call from any closure here and stored in the
            // static NullConstants.NullDateResult, so later calls reuse the same Compound instance
            // instead of allocating a new one.
            if (NullConstants.NullDateResult != null) nullArgs = NullConstants.NullDateResult;
            else
            {
                nullArgs = new Compound(NullConstants.NullNullMessage, Compound.nil);
                NullConstants.NullDateResult = nullArgs;
            }
            return idParam.apply(nullArgs, null, globals);
        }
        public Flowable EvaluateSecond(Environment env, Globals globals)
        {
            Flowable idParam = env.lookupVariable(SymbolConstants.IdParamSymbol);
            Compound nullArgs;
            if (NullConstants.NullDateResult != null) nullArgs = NullConstants.NullDateResult;
            else
            {
                nullArgs = new Compound(NullConstants.NullNullMessage, Compound.nil);
                NullConstants.NullDateResult = nullArgs;
            }
            return idParam.apply(nullArgs, null, globals);
        }
        public Flowable EvaluateThird(Environment env, Globals globals)
        {
            Flowable idParam = env.lookupVariable(SymbolConstants.IdParamSymbol);
            Compound nullArgs;
            if (NullConstants.NullDateResult != null) nullArgs = NullConstants.NullDateResult;
            else
            {
                nullArgs = new Compound(NullConstants.NullNullMessage, Compound.nil);
                NullConstants.NullDateResult = nullArgs;
            }
            return idParam.apply(nullArgs, null, globals);
        }
        public Flowable EvaluateFourth(Environment env, Globals globals)
        {
            Flowable idParam = env.lookupVariable(SymbolConstants.IdParamSymbol);
            Compound nullArgs;
            if (NullConstants.NullDateResult != null) nullArgs = NullConstants.NullDateResult;
            else
            {
                nullArgs = new Compound(NullConstants.NullNullMessage, Compound.nil);
                NullConstants.NullDateResult = nullArgs;
            }
            return idParam.apply(nullArgs, null, globals);
        }
        /// <summary>
        /// Chooses the branch taken in apply; set only by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted but not stored; apply receives globals again on each
        /// call.
        /// </summary>
        public LookupClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Succeeds only for an empty argument list. For example, args = nil with closureid 2
        /// adjoins the head of PairFrame.nil and returns EvaluateSecond's result, while any
        /// non-empty list sets frames to the empty stream and drops to the fallback below. An id
        /// outside 0 to 3 leaves frames and result null, so apply returns null without reaching the
        /// fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null; Flowable frames = null;
            bool test;
            switch (closureid)
            {
                // Higher ids map to earlier helpers: 3 to EvaluateFirst, 2 to EvaluateSecond, 1 to
                // EvaluateThird, 0 to EvaluateFourth.
                case 3:
                    test = (args != Compound.nil);
                    if (test)
                    {
                        frames = KStream.theEmptyStream;
                    }
                    else
                    {
                        frames = PairFrame.nil;
                        result = EvaluateFirst(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 2:
                    test = (args != Compound.nil);
                    if (test)
                    {
                        frames = KStream.theEmptyStream;
                    }
                    else
                    {
                        frames = PairFrame.nil;
                        result = EvaluateSecond(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 1:
                    test = (args != Compound.nil);
                    if (test)
                    {
                        frames = KStream.theEmptyStream;
                    }
                    else
                    {
                        frames = PairFrame.nil;
                        result = EvaluateThird(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 0:
                    test = (args != Compound.nil);
                    if (test)
                    {
                        frames = KStream.theEmptyStream;
                    }
                    else
                    {
                        frames = PairFrame.nil;
                        result = EvaluateFourth(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
            }
            // Failure fallback shared by every case: the CallXOperator marker yields the empty
            // stream (no solutions), a symbol operator is returned unchanged as the result, and
            // any other operator value, including null, raises OutOfTheLanguageException.
            test = (frames == KStream.theEmptyStream);
            if (test)
            {
                test = (exp == SymbolConstants.CallXOperatorSymbol);
                if (test)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    test = (exp is SymbolAtom);
                    if (test)
                    {
                        result = (SymbolAtom) exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env) { return new LookupClosure(closureid, env, null); }
	}
    

    /// <summary>
    /// Pattern-matching closure whose apply first builds binding frames from its arguments and then
    /// evaluates in its captured environment extended by the first frame.
    /// </summary>
    [Serializable]
   public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Identical to LookupClosure.EvaluateFirst and used for closureid 3; it shares the same
		/// static cached argument list.
		/// </summary>
		public Flowable RunFirstSegment(Environment env, Globals globals)
        {
            Flowable idParam = env.lookupVariable(SymbolConstants.IdParamSymbol);
            Compound nullArgs;
            if (NullConstants.NullDateResult != null) nullArgs = NullConstants.NullDateResult;
            else
            {
                nullArgs = new Compound(NullConstants.NullNullMessage, Compound.nil);
                NullConstants.NullDateResult = nullArgs;
            }
            return idParam.apply(nullArgs, null, globals);
        }
        /// <summary>
        /// Matches only a one-element list: (e) is passed on to ProcessElement with an empty
        /// starting frame, while nil or a list of two or more elements returns the empty stream.
        /// </summary>
        public Flowable ProcessSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return ProcessElement(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the Functor/Rest frame for exp, then flatmaps it through call label 0, which adds
        /// OriginalStructureSymbol bound to the exp held in the state array (exp, env, globals).
        /// </summary>
        public Flowable ProcessElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result; Flowable frames = null;
            frames = ResolveExpression(exp, cframe, env, globals);
            result = frames.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
            return result;
        }
        /// <summary>
        /// Reached through call with label 0; addBinding returns the extended frame, which is
        /// itself the Flowable returned.
        /// </summary>
        public Flowable BindInput(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolConstants.OriginalStructureSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// WfeHelper.wfeCheckExpression gates the match: a null result means no solutions,
        /// otherwise its result is cast to Compound and split into functor and arguments. The
        /// reassigned exp is local to this method, so ProcessElement still binds the expression it
        /// was given.
        /// </summary>
        public Flowable ResolveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindFirstTerm((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For a list (f a b), binds Functor to f and passes the tail (a b) on; an empty list
        /// cannot supply a functor and yields the empty stream.
        /// </summary>
        public Flowable BindFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom wrapping the whole argument tail, for example (a b) from
        /// above; the iseg parameter is not read.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
        return cframe = cframe.addBinding(new Binding(SymbolConstants.RestSymbol,  new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Runs two steps in a fixed order, because Result reads NewRest. First the MapSegment
        /// value is applied to a fresh closure with id 2 (which evaluates each element depth-first)
        /// and the Rest segment. Then Eval is applied to the Functor and the optimized environment,
        /// and that value is applied to NewRest appended to nil. forceAllSolutions is called on
        /// each definition's return value before the next step, and the answer is read back from
        /// Result.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(SymbolConstants.NewRestSymbol, 
                      env.lookupVariable(SymbolConstants.MapSegmentSymbol).apply(
                         new QueryClosure(2, env, globals).crossCons(
                         env.lookupVariable(SymbolConstants.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolConstants.ResultSymbol, 
                      env.lookupVariable(SymbolConstants.EvalSymbol).apply(
                      env.lookupVariable(SymbolConstants.FunctorSymbol).crossCons(
                         ((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(
                         env.lookupVariable(SymbolConstants.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolConstants.ResultSymbol);
        }
        /// <summary>
        /// Used by closureid 2: binds X to the sole element of a one-element list in a new frame,
        /// or returns the empty stream for any other length; ExtractOperand does the same for
        /// closureid 0.
        /// </summary>
        public Flowable ExtractHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the EvalDepthFirst value to the one-element list (X) and returns its result
        /// directly, without defining Result.
        /// </summary>
        public Flowable ApplyRest(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolConstants.EvalDepthFirstSymbol).apply(
                         env.lookupVariable(SymbolConstants.XSymbol).crossCons(Compound.nil), null, globals);
        }
        public Flowable ExtractOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolConstants.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Defines Result as Eval applied to X and the optimized environment, forces its solutions,
        /// and returns it by lookup; this is the id-0 counterpart of the second step in RunQuery.
        /// </summary>
        public Flowable RunSimple(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(SymbolConstants.ResultSymbol, 
                      env.lookupVariable(SymbolConstants.EvalSymbol).apply(
                      env.lookupVariable(SymbolConstants.XSymbol).crossCons(
                         ((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolConstants.ResultSymbol);
        }
        /// <summary>
        /// Callback for the GenericInternalFunction instances created in this class: label 0
        /// finishes frame building in ProcessElement, and label 1 runs RunQuery for each frame of
        /// the id-1 flatmap. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use, so that field holds the
                    // environment from the most recent label-1 call.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = BindInput((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        public int closureid = 0;
        public QueryClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Dispatches on closureid. Ids 0 and 2 need exactly one argument, id 1 needs one
        /// well-formed compound argument, and id 3 needs none. An id outside 0 to 3 returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null; Flowable frames = null;
            bool test;
            switch (closureid)
            {
                case 2:
                    // Case 2 sets result only on a match; on failure frames is the empty stream,
                    // and the fallback below decides the result.
                    frames = ExtractHead(args, env, globals);
                    test = (frames != KStream.theEmptyStream);
                    if (test)
                    {
                        result = ApplyRest(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 3:
                    test = (args != Compound.nil);
                    if (test)
                    {
                        frames = KStream.theEmptyStream;
                    }
                    else
                    {
                        frames = PairFrame.nil;
                        result = RunFirstSegment(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
                case 1:
                    frames = ProcessSingleElement(args, env, globals);
                    test = (frames != KStream.theEmptyStream);
                    if (test)
                    {
                        // Outside the CallXOperator marker only the first frame is used, giving a
                        // single RunQuery result. Under the marker every frame is run through call
                        // label 1, and flatmap combines the results.
                        test = (exp != SymbolConstants.CallXOperatorSymbol);
                        if (test)
                        {
                            result = RunQuery(env.adjoin((Frame) frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    frames = ExtractOperand(args, env, globals);
                    test = (frames != KStream.theEmptyStream);
                    if (test)
                    {
                        result = RunSimple(env.adjoin((Frame) frames.getHead()), globals);
                    }
                    break;
            }
            // Same failure fallback as LookupClosure.apply: a failed match yields the empty stream
            // under CallXOperator, the operator itself when it is a symbol, and
            // OutOfTheLanguageException otherwise.
            test = (frames == KStream.theEmptyStream);
            if (test)
            {
                test = (exp == SymbolConstants.CallXOperatorSymbol);
                if (test)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    test = (exp is SymbolAtom);
                    if (test)
                    {
                        result = (SymbolAtom) exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but takes the new environment; globals is passed as null
        /// because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { return new QueryClosure(closureid, env, null); }
	}
} // Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq
