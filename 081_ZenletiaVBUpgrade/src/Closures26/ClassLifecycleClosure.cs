/*
 * Implements four closures over argument lists and sub-declaration s-expressions tagged
 * VbSubDeclSymbol; closureid picks which one runs. apply runs the matcher for that id, which
 * yields a stream of binding frames. When exp is not CallXOperatorSymbol, the body runs once on
 * the first frame; when exp is CallXOperatorSymbol, the stream is flatmapped so that every frame
 * re-enters call with the same number as its label. The Dispose and New-method matchers first bind
 * MethodName and then hand the declaration to a nested matcher, which requires the declaration's
 * name to equal that binding. Each body reads the frame through env.adjoin, and most append new
 * terms to segment variables held in that environment.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    using Zenletia.VBUpgrade.Closures26;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using System;
    
    
    /// <summary>
    /// The value of closureid fixes what the closure does. Id 0 appends a call to
    /// NewMethodStatements, 1 yields FALSE for any arguments, 2 adds a flag variable and a guarded
    /// call to the Dispose lists, and 3 builds a string from a single string argument. The labels
    /// in call must stay equal to these ids, because apply passes closureid as the label of
    /// GenericInternalFunction.
    /// </summary>
    [System.Serializable()]
    public class ClassLifecycleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects both the matcher and body pair in apply and the label in call; getcopy carries
        /// it over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Passes env to the base ClosureAtom, whose env apply and call use as the outer scope for
        /// each matched frame; only cid is stored here.
        /// </summary>
        public ClassLifecycleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Accepts exactly one argument, since nil and any list with a second element both give
        /// theEmptyStream. So ("ab") matches, while () and ("ab" "cd") do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // exp.car is the lone argument. The frame starts empty because nothing needs to be
                // bound before the string is examined.
                return this.MatchStringAtom(exp.car, frame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a StringAtom continues, converted to its character list; any other atom or compound
        /// gives the empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the whole character list with no per-character pattern, so every char list
        /// matches, an empty one included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindCharListRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a SegmentAtom spanning the whole list and returns the extended frame
        /// itself as the match stream. A success is therefore this single frame, which apply reads
        /// through getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Applies the procedure bound to StringSymbol to a list of VbUpgradeNameAtoms.CharA, then
        /// CharX, then the Rest characters spliced in by crossAppend. For the argument "ab", the
        /// list becomes CharA, CharX, a, b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStringResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(WellKnownSymbols.StringSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharA)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharX)).crossCons(env.lookupVariable(WellKnownSymbols.RestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Expects exactly two arguments: a method name, bound as MethodNameSymbol, and one
        /// declaration. The name must be bound first, because DisposeSubDeclMatcher compares the
        /// declaration's name against that binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDisposeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            bool flag = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!flag) {
                // The name is bound as given, with no type check; only its equalp comparison with
                // the declaration's name matters later.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.MethodNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the name, exactly one element must remain. For (Foo decl) this passes; (Foo)
            // and (Foo d1 d2) give the empty stream.
            flag = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!flag) {
                // MatchSchArgs matches the declaration with a fresh DisposeSubDeclMatcher,
                // starting from the frame that already holds MethodName. Its stream is then
                // flatmapped through SchMatcherInternalFunction under SchSymbol, built over a
                // second matcher list for the same declaration and environment.
                return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClassLifecycleClosure.DisposeSubDeclMatcher(env), null), exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(WellKnownSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClassLifecycleClosure.DisposeSubDeclMatcher(env), null), exp.car, env)));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs in the environment that holds the match bindings. It first defines VarName as the
        /// string append of TerminateCalledFlagName and the method name. It then appends a variable
        /// declaration to DisposeMethodVars and a guarded statement to DisposeMethodStatements;
        /// both later steps look up VarName, so the definition must come first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTerminateToDispose(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(WellKnownSymbols.VarNameSymbol, env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.TerminateCalledFlagName)).crossCons(env.lookupVariable(WellKnownSymbols.MethodNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // Appends a VariableList holding one Variable, which pairs Var of the flag name with
            // Boolean applied to nothing, to the current DisposeMethodVars. The Segment procedure
            // wraps the result before it is stored back. forceAllSolutions is called on this and
            // on the definition above, and neither value is returned.
            env.setVariable(WellKnownSymbols.DisposeMethodVarsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.DisposeMethodVarsSymbol).crossAppend(env.lookupVariable(WellKnownSymbols.VariableListSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.VarSymbol).apply(env.lookupVariable(WellKnownSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.BooleanSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Appends Seq of If to DisposeMethodStatements. The If's test is Not of Id% of the
            // flag; its branch is Seq of Equal(Id% of the flag, True) followed by Call% of Id% of
            // MethodName with an empty Param%. The value of this setVariable is what the closure
            // returns for id 2.
            return env.setVariable(WellKnownSymbols.DisposeMethodStatementsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.DisposeMethodStatementsSymbol).crossAppend(env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(env.lookupVariable(WellKnownSymbols.IfSymbol).apply(env.lookupVariable(WellKnownSymbols.NotSymbol).apply(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(env.lookupVariable(WellKnownSymbols.EqualSymbol).apply(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.VarNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.TrueSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.MethodNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Accepts any argument list, the empty one included, binding all of it as Rest without
        /// inspecting any element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            return this.BindArgsRest(exp, exp, frame, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        
        /// <summary>
        /// Ignores env and the matched bindings. Paired with MatchAnyArgs, this makes closure id 1
        /// give FALSE for any arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Has the same shape as MatchDisposeArgs: a method name bound as MethodNameSymbol, then
        /// exactly one declaration, which here is matched with NewMethodSubDeclMatcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewMethodArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame frame = PairFrame.nil;
            bool flag = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!flag) {
                // Bound before the declaration is examined, because NewMethodSubDeclMatcher reads
                // this binding for its name check.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.MethodNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!flag) {
                // The first matcher list drives MatchSchArgs from the frame holding MethodName.
                // The second, built the same way, goes to SchMatcherInternalFunction for the
                // flatmap.
                return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClassLifecycleClosure.NewMethodSubDeclMatcher(env), null), exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(WellKnownSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ClassLifecycleClosure.NewMethodSubDeclMatcher(env), null), exp.car, env)));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Appends Call% of Id% of the bound method name, with an empty Param%, to
        /// NewMethodStatements, wraps the list with the Segment procedure and stores it. No flag
        /// guards this step, so each run appends one more call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddInitializeToNewMethod(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(WellKnownSymbols.NewMethodStatementsSymbol, env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.NewMethodStatementsSymbol).crossAppend(env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.MethodNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Callback reached through the flatmap in apply, once per frame of the match stream. Each
        /// label equals a closureid and runs the same body as the direct branch of apply, with
        /// state[0] holding the Globals packed there. The adjoined environment is first written to
        /// the static InternalFunction.addjoinresult, so that field holds the environment of the
        /// latest call.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 3:
                    // arg.getHead() is the matched Frame. It is layered over this closure's env so
                    // the body can look up Rest.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildStringResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.AddTerminateToDispose(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.ReturnFalse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.AddInitializeToNewMethod(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Runs the matcher chosen by closureid against args. On a match, the body's value is
        /// returned directly unless exp is CallXOperatorSymbol, in which case every frame is mapped
        /// through call. With no match, CallXOperatorSymbol gives the empty stream, a SymbolAtom
        /// exp is returned unchanged and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnTerm0 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            bool flag = false;
            switch (this.closureid) {
                case 3:
                    res = this.MatchStringArgs(args, env, globals);
                    flag = (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag) {
                        // Any exp other than CallXOperatorSymbol uses only the head frame. For
                        // example, matching "ab" with a plain symbol as exp returns the built
                        // string at once.
                        flag = (exp != WellKnownSymbols.CallXOperatorSymbol);
                        if (flag) {
                            // Direct branch: the head frame is adjoined to env so
                            // BuildStringResult can read Rest.
                            returnTerm0 = this.BuildStringResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                        }
                        else {
                            // Defers the body: for each frame res yields, GenericInternalFunction
                            // calls back into call with label 3 and the globals in state[0].
                            returnTerm0 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object [] {
                                            globals}));
                        }
                    }
                    break;
                case 2:
                    res = this.MatchDisposeArgs(args, env, globals);
                    flag = (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag) {
                        flag = (exp != WellKnownSymbols.CallXOperatorSymbol);
                        if (flag) {
                            returnTerm0 = this.AddTerminateToDispose(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                        }
                        else {
                            // Label 2 in call runs AddTerminateToDispose for each frame, so every
                            // matching declaration appends its own variable and statement.
                            returnTerm0 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object [] {
                                            globals}));
                        }
                    }
                    break;
                case 1:
                    res = this.MatchAnyArgs(args, env, globals);
                    flag = (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag) {
                        flag = (exp != WellKnownSymbols.CallXOperatorSymbol);
                        if (flag) {
                            returnTerm0 = this.ReturnFalse(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                        }
                        else {
                            // Label 1 reaches ReturnFalse once for each frame of the match stream.
                            returnTerm0 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] {
                                            globals}));
                        }
                    }
                    break;
                case 0:
                    res = this.MatchNewMethodArgs(args, env, globals);
                    flag = (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (flag) {
                        flag = (exp != WellKnownSymbols.CallXOperatorSymbol);
                        if (flag) {
                            returnTerm0 = this.AddInitializeToNewMethod(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                        }
                        else {
                            // Label 0 in call runs AddInitializeToNewMethod for each frame of the
                            // stream.
                            returnTerm0 = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] {
                                            globals}));
                        }
                    }
                    break;
            }
            // Checked after the switch, so the fallback is shared by all four ids; after a match,
            // returnTerm0 keeps the value set above.
            flag = (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (flag) {
                flag = (exp == WellKnownSymbols.CallXOperatorSymbol);
                if (flag) {
                    // The empty stream keeps a CallXOperatorSymbol caller in stream form instead
                    // of handing back a term.
                    returnTerm0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A call that does not match, with a symbol as exp, gets that symbol back
                    // instead of failing.
                    flag = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (flag) {
                        returnTerm0 = exp;
                    }
                    else {
                        // Any other exp, such as a compound, means the arguments fit no pattern of
                        // this closure, and it is reported as OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnTerm0;
        }
        
        /// <summary>
        /// Rebinds the same behaviour to another environment. Globals is passed as null because the
        /// constructor stores only cid and env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ClassLifecycleClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Matches one sub-declaration for MatchDisposeArgs. It requires the VbSubDeclSymbol
        /// functor followed by at least five parts: modifiers, type, a name equal to the bound
        /// MethodName, an argument part and an implements part. Whatever follows is bound as the
        /// body.
        /// </summary>
        [System.Serializable()]
        public class DisposeSubDeclMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public DisposeSubDeclMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            /// <summary>
            /// A null result from wfeFunctorCheckExpression means the functor check failed and
            /// gives the empty stream. A non-null result is treated as a compound whose cdr holds
            /// the parts.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.VbSubDeclSymbol);
                if ((exp != null)) {
                    return this.MatchSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Consumes the parts in a fixed order, binding Modifiers, Type, ArgsWord and
            /// Implements by position; a list that runs out early gives the empty stream. For parts
            /// (m t Foo a i s1 s2), with MethodName bound to Foo, the frame gains m, t, a, i and a
            /// Body segment of s1 s2.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    // The first part is bound whatever its form; no modifier values are checked.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ModifiersSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The third part is not bound but compared by equalp with the MethodName already
                // in cframe. This matcher therefore depends on a frame prepared by
                // MatchDisposeArgs, and a different name rejects the declaration.
                flag = ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && cframe.getBinding(WellKnownSymbols.MethodNameSymbol).firstValue().equalp(exp.car));
                if (flag) {
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgsWordSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ImplementsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Whatever remains, possibly nothing, becomes the body.
                return this.BindBody(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Binds BodySymbol to a SegmentAtom over the remaining statements and returns the
            /// frame as the match result, as BindCharListRest does for Rest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BodySymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                return cframe;
            }
            
            /// <summary>
            /// Override of SchMatcherFunc that delegates to MatchSubDecl with the caller's frame
            /// and environment.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchSubDecl(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Uses the same declaration pattern as DisposeSubDeclMatcher and serves
        /// MatchNewMethodArgs; the two classes are separate, so a change to one pattern does not
        /// affect the other.
        /// </summary>
        [System.Serializable()]
        public class NewMethodSubDeclMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public NewMethodSubDeclMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            
            /// <summary>
            /// Same functor check as the Dispose matcher: a null from wfeFunctorCheckExpression
            /// means the expression is not a VbSubDeclSymbol declaration, and the match ends.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.VbSubDeclSymbol);
                if ((exp != null)) {
                    return this.MatchSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Binds Modifiers, Type, ArgsWord and Implements by position around the name check.
            /// Running out of parts at any step gives the empty stream, so (m t Foo a) fails for
            /// lack of an implements part.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ModifiersSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The name must equalp the MethodName that MatchNewMethodArgs bound before
                // matching started.
                flag = ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && cframe.getBinding(WellKnownSymbols.MethodNameSymbol).firstValue().equalp(exp.car));
                if (flag) {
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ArgsWordSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                flag = (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (flag) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ImplementsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The remaining elements, possibly none, are bound as Body.
                return this.BindBody(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Wraps the remainder in a SegmentAtom under BodySymbol; the extended frame itself is
            /// the result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.BodySymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
                return cframe;
            }
            
            /// <summary>
            /// Delegates to MatchSubDecl with the frame it is given, which must already hold
            /// MethodNameSymbol for the name check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchSubDecl(exp, cframe, env, globals);
            }
        }
    }
}
