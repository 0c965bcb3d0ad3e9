/*
 * Implements one pattern-matching closure that serves four rules, chosen by a numeric id. Each
 * rule matches an argument list against a shape, binds variables into a frame, and evaluates a
 * body in the closure's environment extended by that frame. Rules 0 and 1 split a string at its
 * last underscore into CompName and EventName segments; rule 1 first unwraps an AmpId form and
 * then queries DoYouHaveThisEvent. Rule 2 takes the first ancestor result for a child name and
 * tests inheritance against a parent name, and rule 3 answers TRUE when its two arguments are
 * equalp. Matchers return a Frame on success and KStream.theEmptyStream on failure, and the
 * character scans defer alternative splits as promises or flatmap continuations that come back
 * through call with a numeric label; when the chosen rule's argument match fails, apply falls back
 * on the expression passed with the call.
 */
namespace Zenletia.VBUpgrade.Closures20 {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// The only field declared here is the rule id, and the environment lives in the ClosureAtom
    /// base, so getcopy can rebuild an equivalent closure from the id and a new environment.
    /// </summary>
    [System.Serializable()]
    public class MatchClosure6 : ClosureAtom {
        
        /// <summary>
        /// Stores the rule id; the environment goes to the base class, where apply reads it as
        /// this.env for every rule body.
        /// </summary>
        public MatchClosure6(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Selects the rule in apply: 0 to 3 choose a rule, and any other value matches no case,
        /// leaving preresult and directresult null so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Runs the rule chosen by closureid. Its matcher binds args into a frame, and on success
        /// only the first frame (preresult.getHead()) is adjoined to this.env before the body runs;
        /// the exception is rule 0 under Callxoperator, which evaluates the body for every frame.
        /// The exp argument is never matched and only steers rule 0 and the fallback below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable directresult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable preresult = null;
            switch (this.closureid) {
                // Rule 3: two arguments that are equalp to each other give TRUE; unequal values,
                // or a list whose length is not 2, fall to the fallback.
                case 3:
                    preresult = this.EvaluateEqualityCheck(args, this.env, globals);
                    if ((preresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        directresult = this.ReturnTrue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preresult.getHead()))), globals);
                    }
                    break;
                // Rule 2: binds the two arguments as child and parent full names; the body itself
                // returns FALSE when the child has no ancestor sources.
                case 2:
                    preresult = this.BindTwoArguments(args, this.env, globals);
                    if ((preresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        directresult = this.EvaluateWithEnvironment(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preresult.getHead()))), globals);
                    }
                    break;
                // Rule 1: binds FunctionRef and ArgsNum from exactly two arguments; the body
                // answers FALSE, not the fallback, when FunctionRef lacks the expected AmpId form.
                case 1:
                    preresult = this.BindArgumentPair(args, this.env, globals);
                    if ((preresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        directresult = this.EvaluateFirstForm(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preresult.getHead()))), globals);
                    }
                    break;
                // Rule 0 takes a single "Comp_Event" string and yields the String of the bound
                // EventName variable.
                case 0:
                    // Needs exactly one argument that is a StringAtom containing at least one
                    // underscore; otherwise the empty stream sends control to the fallback.
                    preresult = this.EvaluateSingleArgument(args, this.env, globals);
                    if ((preresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Under Callxoperator every matching frame is evaluated through flatmap
                        // and label 2 of call; in any other case only the first frame is used.
                        if ((exp == Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Callxoperator)) {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rcontf = preresult;
                            MatchClosure6 rcapt = this;
                            int rfvi = 2;
                            // Label 2 in call reads globals back from slot 0 of this array, so the
                            // two must stay in step.
                            object[] nenv = new object[]{globals};
                            directresult = rcontf.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(rcapt, rfvi, nenv));
                        }
                        else {
                            directresult = this.EvaluateRemainder(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(preresult.getHead()))), globals);
                        }
                    }
                    break;
            }
            // Fallback after a failed match: under Callxoperator the failure stays an empty
            // stream, so callers see no results. A symbol expression is returned unchanged, and
            // any other expression raises OutOfTheLanguageException carrying that expression.
            if ((preresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Zenletia.VBUpgrade.Closures20.UpgradeSymbols.Callxoperator)) {
                    directresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        directresult = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return directresult;
        }
        
        /// <summary>
        /// Builds a closure for the same rule bound to another environment; passing null globals is
        /// harmless because the constructor stores only the id and hands env to the base.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure6(this.closureid, env, null);
        }
        
        /// <summary>
        /// Matches exactly two arguments by binding FullName to the first and requiring the second
        /// to be equalp to that bound value. On success a frame with that one binding comes back; a
        /// length mismatch or unequal values give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEqualityCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length 2 is checked before car and cdr are read, so lists of any other length fail
            // without touching their elements.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.FullName, exp.car));
                exp = exp.cdr;
                if ((cframe.getBinding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.FullName).firstValue().equalp(exp.car) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 3; the equality was already settled by the matcher, so the environment is
        /// not consulted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        /// <summary>
        /// Binds PotentialChildFullName to the first of exactly two arguments and
        /// PotentialParentFullName to the second; their values are not tested, so any two-element
        /// list matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.PotentialChildFullName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.PotentialParentFullName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 2; forwards to EvaluateAfterBinding with the environment that already holds
        /// both name bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateAfterBinding(env, globals);
        }
        
        /// <summary>
        /// Calls GetAncestorAllSources with the child name as a one-element list and keeps only the
        /// head of its result. An empty list (Compound.nil) makes the answer FALSE. Otherwise that
        /// head is bound as ParentType, and TypeInheritsCompleteName is applied to the complete
        /// name of ParentType and the parent full name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp concl = env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetAncestorAllSources).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.PotentialChildFullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wferes = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckEmptyExpression succeeds exactly when concl is Compound.nil, so success here
            // means no ancestor was found, and FALSE is returned before any binding is made.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (wferes = this.CheckEmptyExpression(concl, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            // Adjoins a frame with ParentType bound to concl so the lookups below can read it by
            // name.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (wferes = this.AddResultBinding(concl, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(wferes.getHead())));
                // The argument list is built with crossCons as (completeName parentFullName). Its
                // first element results from applying the GetCompleteName function, obtained
                // through MUtils.the_sexecuting from the SymbolTableStar value, to (ParentType).
                return env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.TypeInheritsCompleteName).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetCompleteName, env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.ParentType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.PotentialParentFullName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Zenletia.VBUpgrade.Closures20.VbNameTable.MatchCaseFlag);
            }
        }
        
        /// <summary>
        /// Always returns the given frame extended with ParentType bound to expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.ParentType, expr));
            return cframe;
        }
        
        /// <summary>
        /// Inverted test: returns the frame when expr is Compound.nil and the empty stream for
        /// anything else.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Same shape as BindTwoArguments but binds FunctionRef and ArgsNum; any two values are
        /// accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.FunctionRef, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.ArgsNum, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 1; forwards to EvaluateMatchedForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateMatchedForm(env, globals);
        }
        
        /// <summary>
        /// Matches the head of FunctionRef against an AmpId form whose one string argument is split
        /// into CompName and EventName. It then applies DoYouHaveThisEvent to three arguments: the
        /// type looked up for that component, the EventName string and ArgsNum. Only the first
        /// matching frame is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp prem = env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.FunctionRef).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wferes = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (wferes = this.MatchFunctorArguments(prem, lframe, env, globals)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(wferes.getHead())));
                // Innermost first: String turns the CompName characters into a string and AmpId
                // wraps it. The GetType function, obtained through MUtils.the_sexecuting from
                // SymbolTableStar, is applied to that result, and crossCons lists it ahead of the
                // EventName string and ArgsNum.
                return env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.DoYouHaveThisEvent).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.GetType, env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpId).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.String).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.String).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.EventName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.ArgsNum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // A FunctionRef of the wrong shape yields FALSE here rather than an empty stream,
                // so apply's fallback is not reached for rule 1 once its two arguments are bound.
                wferes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// A null result from WfeHelper.wfeFunctorCheckExpression with AmpId gives the empty
        /// stream; otherwise the cdr of the returned compound is matched as the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures20.UpgradeSymbols.AmpId)) != null)) {
                return this.MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument: the empty list and lists with a second element both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return this.MatchStringAtom(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Only a StringAtom qualifies; its text is matched as the character list from toCharList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchCharSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the split scan with the CompName segment empty, its start and current end both at
        /// the first character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans for an underscore to end CompName. At each position where SkipOperatorCheck
        /// succeeds, the result is returned interleaved with a promise (label 4) that resumes the
        /// scan one character later, so further splits are produced lazily. Example "a_b_c": the
        /// split after "a" fails because "b_c" still holds an underscore, and the split after "a_b"
        /// succeeds with EventName "c".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wferes = null;
            // The SegmentAtom covers the characters from iseg up to exp. It is bound as CompName
            // before the loop, and setEnd moves its end forward, so the frame handed to
            // SkipOperatorCheck sees the prefix scanned so far.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitbound = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CompName, splitbound));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (wferes = this.SkipOperatorCheck(exp, cframe, env, globals)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres0 = wferes;
                    MatchClosure6 tmpenv0 = this;
                    int tmpvar0 = 4;
                    // The order must match call label 4: slot 0 is the current position (resumed
                    // at its cdr), then iseg, the frame without CompName, env and globals.
                    object[] tmpenv2 = new object[]{exp, iseg, vframe, env, globals};
                    return tmpres0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmpenv0, tmpvar0, tmpenv2));
                }
                // Extends CompName by the character just passed over.
                exp = exp.cdr;
                splitbound.setEnd(exp);
            }
            // At the end of the characters this fails, since SkipOperatorCheck rejects the empty
            // list; a string with no underscore therefore gives the empty stream.
            return this.SkipOperatorCheck(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the current character to be equalp to CharUnderscore, consumes it, and matches
        /// the rest as the EventName segment starting right after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipOperatorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.car.equalp(Zenletia.VBUpgrade.Closures20.VbNameTable.CharUnderscore) == false))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                exp = exp.cdr;
            }
            return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds EventName to the characters from iseg onward and accepts them one by one while
        /// none is equalp to CharUnderscore. It succeeds only if the scan reaches the end, so
        /// EventName is everything after the last underscore and may be empty, as for "a_".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wferes = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitbound = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // EventName is bound into cframe, which already carries CompName, while vframe keeps
            // the frame before this binding for the per-character checks.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.EventName, splitbound));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (wferes = this.MatchSingleElement(exp.car, vframe, env, globals)))) {
                    exp = exp.cdr;
                    // A single frame from the element check is adopted directly and the loop goes
                    // on; a multi-frame result instead continues each frame through flatmap and
                    // call label 3.
                    if (wferes.isSingletonStream()) {
                        vframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(wferes.getHead()));
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable incache = wferes;
                        MatchClosure6 rcapt = this;
                        int rfvi = 3;
                        // The order must match call label 3: remaining characters, iseg, env and
                        // globals; the frame arrives as the flatmap argument.
                        object[] nenv = new object[]{exp, iseg, env, globals};
                        return incache.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(rcapt, rfvi, nenv));
                    }
                }
                else {
                    // An underscore inside the candidate EventName fails the whole split, since
                    // exp is not yet empty.
                    return this.FinishSequence(exp, cframe, env, globals);
                }
                // Moves EventName's end past the accepted character.
                splitbound.setEnd(exp);
            }
            return this.FinishSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts any character except CharUnderscore and returns the frame unchanged; a success
        /// from CheckLiteralEquality means an underscore, which is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((this.CheckLiteralEquality(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with the frame only when all characters were consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds, returning the frame, only when exp is equalp to CharUnderscore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Zenletia.VBUpgrade.Closures20.VbNameTable.CharUnderscore) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Rule 0's matcher takes exactly one argument, which must be a StringAtom split like rule
        /// 1's argument. The chain from here down to CheckLiteralElement mirrors the rule 1 chain
        /// but resumes through labels 1 and 0 instead of 4 and 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return this.MatchArgumentString(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Non-string arguments fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchCharSegmentArg(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the rule 0 split with an empty CompName segment at the first character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchArgumentSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Runs the same underscore scan as MatchSegmentTail: it binds CompName to the prefix
        /// before a candidate underscore and resumes later candidates through a promise with call
        /// label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wferes = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitbound = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.CompName, splitbound));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (wferes = this.SkipFirstOperator(exp, cframe, env, globals)))) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpres1 = wferes;
                    MatchClosure6 tmpenv3 = this;
                    int tmpvar1 = 1;
                    // The order must match call label 1: slot 0 is resumed at its cdr, followed by
                    // iseg, the frame without CompName, env and globals.
                    object[] tmpenv5 = new object[]{exp, iseg, vframe, env, globals};
                    return tmpres1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmpenv3, tmpvar1, tmpenv5));
                }
                // Grows CompName by one character before the next candidate is tried.
                exp = exp.cdr;
                splitbound.setEnd(exp);
            }
            // With the characters exhausted, SkipFirstOperator rejects the empty list, so this
            // returns the empty stream.
            return this.SkipFirstOperator(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Consumes one underscore and hands the rest to MatchArgumentSequence as the start of
        /// EventName; any other character, or none at all, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFirstOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.car.equalp(Zenletia.VBUpgrade.Closures20.VbNameTable.CharUnderscore) == false))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                exp = exp.cdr;
            }
            return this.MatchArgumentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds EventName to what follows the chosen underscore and succeeds only if that
        /// remainder holds no underscore, returning the frame with both CompName and EventName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wferes = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitbound = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.EventName, splitbound));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchElementOrEmpty succeeds for any character other than CharUnderscore.
                if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (wferes = this.MatchElementOrEmpty(exp.car, vframe, env, globals)))) {
                    exp = exp.cdr;
                    if (wferes.isSingletonStream()) {
                        vframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(wferes.getHead()));
                    }
                    else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont0 = wferes;
                        MatchClosure6 tmpenv0 = this;
                        int tmpvar0 = 0;
                        // The order must match call label 0: remaining characters, iseg, env and
                        // globals, with the frame supplied as the flatmap argument.
                        object[] tmpenv2 = new object[]{exp, iseg, env, globals};
                        return cont0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpenv0, tmpvar0, tmpenv2));
                    }
                }
                else {
                    // The scan stopped at an underscore with characters left, so the split fails.
                    return this.FinishArgumentMatch(exp, cframe, env, globals);
                }
                splitbound.setEnd(exp);
            }
            return this.FinishArgumentMatch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverse of CheckLiteralElement: an underscore gives the empty stream, and any other
        /// character returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((this.CheckLiteralElement(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only when exp is the empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArgumentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests one character against CharUnderscore with equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Zenletia.VBUpgrade.Closures20.VbNameTable.CharUnderscore) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Applies String to the characters bound to EventName and returns the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Used both directly by rule 0 and once per frame by call label 2.
            return env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.String).apply(env.lookupVariable(Zenletia.VBUpgrade.Closures20.UpgradeSymbols.EventName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Resumes the deferred steps created by the matchers: state holds the values captured when
        /// the promise or flatmap function was built. For labels 3, 2 and 0, arg carries what
        /// flatmap passes in; labels 4 and 1 read only state and restart a split scan.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callresult = null;
            switch (label) {
                // Resumes MatchSegmentTail one character past the saved position, keeping the
                // original segment start so CompName still begins at the first character.
                case 4:
                    callresult = this.MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Continues MatchSegmentSequence for one frame produced by a multi-frame element
                // match.
                case 3:
                    callresult = this.MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Rule 0 under Callxoperator: the head of each flatmap argument, cast to Frame, is
                // adjoined to this closure's environment, and the body runs there.
                case 2:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult field before EvaluateRemainder reads it, so
                    // that value is shared with every other user of the field.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    callresult = this.EvaluateRemainder(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Resumes MatchArgumentSegment one character past the saved position, extending
                // CompName from the same start.
                case 1:
                    callresult = this.MatchArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Continues MatchArgumentSequence for one frame from a multi-frame element match.
                case 0:
                    callresult = this.MatchArgumentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            return callresult;
        }
    }
}
