/*
 * Implements a compiled closure that, depending on its closureid, matches the argument list of a
 * call, binds pattern variables into a fresh frame and evaluates a rule body in the closure's
 * environment extended by that frame. Id 1 takes one compound, splits it into functor and rest
 * segment, maps an id-2 closure (which runs eval-depth-first on one item) over the rest through
 * map-segment, then evaluates the functor and applies it to the mapped items. Id 0 evaluates one
 * item directly, and id 3 yields an empty compound. When exp is the callxoperator atom, ids 1 and
 * 3 run their body for each element of the binding stream, via flatmap and a
 * GenericInternalFunction that calls back into call with a label. If the match fails, apply
 * returns an empty stream, echoes a symbol exp, or throws. Symbols holds the atoms used as
 * variable and procedure names.
 */
namespace Zenletia.VBUpgrade.Closures2
{
    using System;
    /// <summary>
    /// Each instance is one of four rule bodies selected by closureid. The environment given to the
    /// base constructor is the one every body extends with its match frame.
    /// </summary>
    [System.Serializable]
    public class MapSegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule body in apply: 0 evaluates an item, 1 maps over a functor's rest
        /// segment, 2 runs eval-depth-first on an item, and 3 returns an empty compound.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored. Only cid and env (through the base) are kept, which is why
        /// getcopy can pass null.
        /// </summary>
        public MapSegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the body chosen by closureid. Each branch first matches args into a binding frame,
        /// or theEmptyStream on mismatch, then evaluates against env adjoined with
        /// binding.getHead(). exp acts as a mode flag: callxoperator makes ids 1 and 3 flatmap over
        /// the binding instead of using only its head.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pset = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = null;
            // Id 2 is the per-item step used by EvalMapSegment. args must hold exactly one
            // element, which is bound to x, and eval-depth-first is run on it.
            if (closureid == 2)
            {
                binding = BindArgument(args, env, globals);
                if ((binding != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // BindArgument builds a single frame, so taking its head uses the whole match.
                    pset = EvalDepthFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding.getHead()), globals);
                }
            }
            else if (closureid == 3)
            {
                // ExpandSegment accepts any non-empty args, so here the mismatch fallback below
                // only fires for an empty argument list. For example, (a b c) binds m to a and s1
                // to the segment (b c).
                binding = ExpandSegment(args, env, globals);
                if ((binding != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // Outside callxoperator mode the body runs once on the head frame. Both paths
                    // run EmptyResult, which yields Compound.nil for each frame.
                    if ((exp != Zenletia.VBUpgrade.Closures2.Symbols.CallXOperatorSymbol))
                    {
                        pset = EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding.getHead()), globals);
                    }
                    else
                    {
                        // Label 2 routes each binding back to call, which adjoins that binding's
                        // head frame and runs EmptyResult. globals travels in the state array
                        // because call has no globals parameter.
                        pset = binding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
                    }
                }
            }
            else if (closureid == 1)
            {
                // ProcessHead needs exactly one argument that passes the well-formedness check and
                // is a non-empty compound. For example, (f a b) yields functor f, rest segment (a
                // b) and original-structure (f a b).
                binding = ProcessHead(args, env, globals);
                if ((binding != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    if ((exp != Zenletia.VBUpgrade.Closures2.Symbols.CallXOperatorSymbol))
                    {
                        // Default mode evaluates the body only in the environment built from the
                        // head binding.
                        pset = EvalMapSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding.getHead()), globals);
                    }
                    else
                    {
                        // Label 1 makes call run EvalMapSegment once for every binding, each in
                        // its own adjoined environment.
                        pset = binding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals}));
                    }
                }
            }
            else if (closureid == 0)
            {
                // Id 0 evaluates its single argument x with eval. BindElement applies the same
                // one-argument check as BindArgument.
                binding = BindElement(args, env, globals);
                if ((binding != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    pset = EvalElement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding.getHead()), globals);
                }
            }
            // This is the fallback when the selected binder rejected args. In callxoperator mode
            // it yields no solutions, a symbol exp is returned unchanged, and any other exp is
            // reported as outside the language.
            if ((binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == Zenletia.VBUpgrade.Closures2.Symbols.CallXOperatorSymbol))
                {
                    pset = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    pset = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return pset;
        }
        /// <summary>
        /// Rebinds the same rule body to another environment. Passing null for globals loses
        /// nothing, because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new MapSegmentClosure(closureid, env, null);
        }
        /// <summary>
        /// Callback target of the GenericInternalFunction instances built in this class. label
        /// selects the step, and state carries what was captured: {globals} for labels 1 and 2, and
        /// {exp, env, globals} for label 0. For labels 1 and 2, arg is a binding whose head frame
        /// is adjoined to the closure's env. For label 0, arg is itself a frame produced by
        /// EvaluateChecked.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (label == 2)
            {
                // The adjoined environment goes through the shared static
                // InternalFunction.addjoinresult, but its value is passed on at once. A later
                // callback overwriting that static does not change this call's environment.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                result = EmptyResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
            }
            else if (label == 1)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                result = EvalMapSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
            }
            else if (label == 0)
            {
                // Adds original-structure to a frame from EvaluateChecked. state[0] is the
                // argument as FlatMapEvaluate received it, before wfeCheckExpression replaced it.
                result = BindOriginal((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
            }
            return result;
        }
        /// <summary>
        /// Pattern for id 3: binds m to the first argument and s1 to the remaining arguments as a
        /// segment. An empty argument list is the only mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures2.Symbols.ElementSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now points past the first element, so both the segment start and iseg are the
            // tail.
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the extended frame itself as the Flowable, so flatmap gets one frame back per
        /// input binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures2.Symbols.OriginalStructureSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// The segment runs from exp to the Compound.nil end marker, so it covers every remaining
        /// element. For the tail (b c), s1 holds b and c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures2.Symbols.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body for id 3. It returns Compound.nil whatever the environment holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Requires exactly one argument, that is, a non-nil list whose cdr is nil. (e) matches,
        /// while () and (e f) return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return FlatMapEvaluate(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks exp and destructures it into functor and rest frames, then extends every
        /// resulting frame with original-structure through label 0. exp, env and globals are
        /// captured in the state array in the order call reads them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bindings = EvaluateChecked(exp, cframe, env, globals);
            return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// wfeCheckExpression returning null becomes theEmptyStream. Any other result is cast to
        /// Compound, so a non-compound value would throw InvalidCastException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((exp != null))
            {
                return BindFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds functor to the head of the compound and passes the tail to BindRestSegment. An
        /// empty compound has no functor and yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures2.Symbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds rest to a segment covering the tail through Compound.nil. For (f), rest is an
        /// empty segment, which EvalMapSegment then maps over.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures2.Symbols.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body for id 1, which runs in two steps. First it maps a new id-2 closure over rest with
        /// the map-segment procedure found in env, so each element goes through eval-depth-first,
        /// and stores the forced results as new-rest. Then it evaluates functor in the optimized
        /// env, applies the resulting procedure to new-rest and stores the forced value as result.
        /// new-rest must be defined before the second step reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMapSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The argument list is (closure rest), with the id-2 closure first. That closure is
            // built on this call's env, so its x frame and eval-depth-first lookup extend the same
            // bindings.
            env.defineVariable(Zenletia.VBUpgrade.Closures2.Symbols.NewRestSymbol, env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.MapSegmentSymbol).apply(new MapSegmentClosure(2, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.RestSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Appending new-rest onto Compound.nil, rather than consing it, splices its elements
            // in as the argument list. For example, a functor value g with new-rest (a' b') is
            // applied as (g a' b').
            env.defineVariable(Zenletia.VBUpgrade.Closures2.Symbols.ResultSymbol, env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.EvalSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.FunctorSymbol).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.NewRestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.ResultSymbol);
        }
        /// <summary>
        /// Pattern for id 2: exactly one argument, bound to x, and otherwise theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures2.Symbols.ItemSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 2. It applies the eval-depth-first procedure found in env to the one-element
        /// list (x), and returns the stream without forcing it, unlike EvalElement and
        /// EvalMapSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.EvalDepthFirstSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.ItemSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Pattern for id 0, with the same one-argument shape check as BindArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures2.Symbols.ItemSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for id 0. It evaluates x in the optimized environment, forces all solutions,
        /// defines them as result in env and returns that value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Zenletia.VBUpgrade.Closures2.Symbols.ResultSymbol, env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.EvalSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.ItemSymbol).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(Zenletia.VBUpgrade.Closures2.Symbols.ResultSymbol);
        }
    }
    /// <summary>
    /// Atoms used as variable and procedure names. Each is fetched from SymbolTable once, when the
    /// type's static fields are initialized, and apply compares exp against CallXOperatorSymbol as
    /// an object.
    /// </summary>
    [System.Serializable]
    public class Symbols
    {
        public Symbols()
        {
        }
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetOriginalFileNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoriginalfilename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOriginalFileNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-original-filename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumeralPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numeral?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLengthSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallWithInputFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-with-input-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReadFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("read-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SaveFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixCharsToFormatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-chars-to-format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringToFormatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-string-to-format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendPortSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClosePortSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close-port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HyphenFileNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallWithOutputFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-with-output-file");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateFilePortSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-file-port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CloseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("funct");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PortSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("port");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EncodingDefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("encoding-default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallWithAppendFileSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-with-append-file");
        /// <summary>
        /// The name strings are the keys the environment uses. This one and ItemSymbol are bound by
        /// the binders above, so changing a string changes which variable a rule body reads.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatToWindowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-to-window");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceProjectDirectorySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*source-project-directory*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathDirectorySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*path-directory*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathDeviceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*path-device*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// The mode marker tested in apply. Passing this atom as exp switches ids 1 and 3 to
        /// per-binding flatmap, and turns a failed match into an empty stream instead of an
        /// exception.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        /// <summary>
        /// Name of the procedure EvalMapSegment looks up in env to map the id-2 closure over rest.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Bound by BindArgument and BindElement, then read back by EvalDepthFirst and EvalElement.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// Looked up by EvalDepthFirst in the environment extended with the x frame.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
