/*
 * Matches the value bound under xxxx.z13697 against a fixed call shape and, on a match, builds a
 * new expression from the matched parts. apply pattern-matches the incoming arguments into an
 * environment, and evaluateRule then runs a chain of matcher methods over that value. Each matcher
 * takes a frame and returns either an extended frame or KStream.theEmptyStream for no match, and
 * interleave combines alternative readings into one stream. Work that continues after a flatmap is
 * resumed through call (labels 0 and 1) or ifmethod (labels 51–62), carrying the remaining input,
 * env and globals with it. The flags bound while matching decide which of three output shapes
 * ifmethod builds.
 */
using System;


namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable()]
	public class DAO_Recordset_OpenRecordset : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment given to the base class is the one apply later uses for its first
        /// pattern match.
        /// </summary>
        public DAO_Recordset_OpenRecordset(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Entry point: only args is matched, against the pattern keyed by xxxx.z13697 in the
        /// closure's environment, and the environment that results drives evaluateRule.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env0 = null;
            env0 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z13697, args, env);
            return evaluateRule(env0, globals);
        }
        
        /// <summary>
        /// Returns the stream of rewritten expressions, or Compound.nil when there is no match.
        /// Matching starts from the empty PairFrame.nil, so the frame adjoined afterwards holds
        /// only bindings made by the matchers below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the bound value is matched; any elements after it are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lastExp = env.lookupVariable(xxxx.z13697).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nil = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is detected by reference identity with theEmptyStream, so every matcher has
            // to return that exact instance when it fails.
            if ((result = matchArguments(lastExp, nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the head frame of the match stream is adjoined. Any further alternatives,
                // such as the second reading of a one-option call (see matchSecondOption), are
                // dropped.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                // The three steps run in order, and each receives the value produced by the one
                // before it. The pair (58,57) maps the xxxx.m4252 flag to FALSE or TRUE. The pair
                // (60,59) yields FALSE or tests xxxx.z14251 through labels 56 and 55. The pair
                // (62,61) then selects the output shape in ifmethod.
                return env.lookupVariable(xxxx.m4252).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(58, 57, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(60, 59, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(62, 61, this, env, globals));
            }
            else {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // With no match, the rule yields the empty compound, not the empty stream.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Outermost level of the shape: the expression must be a call whose functor is xxxx.m3966,
        /// and its arguments (the cdr after the functor) go to matchArgumentList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check returns null when the functor differs. Otherwise exp is reassigned to the
            // checked value, which makes the cast to Compound below valid.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m3966))!=null) {
                return matchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments: the target call first and the options call second, with
        /// anything after them bound as a segment. An empty list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // matchTargetCall returns either a single frame or the empty stream, so label 1 of
                // call gets at most one frame to continue from.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncframe = matchTargetCall(exp.car, cframe, env, globals);
                // The order of the state array (rest of the list, env, globals) must match the
                // casts in call.
                return ncframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Handles the second argument, which must be the options call; label 0 of call then binds
        /// whatever follows. A list with only the target call ends here with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncframe = matchOptionsCall(exp.car, cframe, env, globals);
                return ncframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts any count of trailing arguments, including none, so this step cannot reject a
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return bindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds xxxx.m4162 to a SegmentAtom wrapping exp and Compound.nil, and returns the
        /// extended frame as the single match. For trailing arguments (x y) the segment wraps (x
        /// y); with none it wraps Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                xxxx.m4162, 
                                new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// The options call must have functor xxxx.z13961; its arguments are shared out between two
        /// optional slots.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchOptionsCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z13961))!=null) {
                return matchOptionsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchOptionsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return matchFirstOption(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries both readings of the first optional slot. Either exp.car is consumed (bound under
        /// xxxx.z14241, flag TRUE), or the slot is left empty (flag FALSE, exp unchanged). The flag
        /// and the list still to match are packed as (flag . rest) for bindFirstFlag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // No options remain, so only the empty-slot reading is possible.
            if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return bindFirstFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), exp), cframe, env, globals);
            }
            // The binding goes into ncframe, while cframe is still passed to the alternative that
            // leaves the slot empty.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncframe = bindFirstOption(exp.car, cframe, env, globals);
            if (ncframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // interleave merges the slot-filled stream with the slot-empty one; the second
                // stream is cast to Forzable, the type interleave takes. Example with options (a
                // b): filling both slots consumes everything, giving flags TRUE,TRUE. Every other
                // path leaves an argument over and fails in bindSecondFlag, so exactly one frame
                // results.
                return bindFirstFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)), exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ncframe)), env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(bindFirstFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), exp), cframe, env, globals))));
            }
            else {
                // The value cannot be bound, so only the empty-slot reading remains.
                return bindFirstFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), exp), cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Binds xxxx.z14241 to the candidate first option and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                xxxx.z14241, 
                                exp));
            return cframe;
        }
        
        /// <summary>
        /// Unpacks (flag . rest): the flag is bound under xxxx.m4252 and rest goes on to the second
        /// slot. Every caller shown passes a freshly built non-nil pair, so matching carries on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    xxxx.m4252, 
                                    exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return matchSecondOption(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same two-way choice as matchFirstOption, applied to the second slot. The value is bound
        /// under xxxx.m4246 and (flag . rest) is passed to bindSecondFlag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return bindSecondFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), exp), cframe, env, globals);
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ncframe = bindSecondOption(exp.car, cframe, env, globals);
            // Example with a single option (a). If the first slot took a, rest is nil here, and
            // the nil path gives flags TRUE,FALSE. If the first slot was empty, rest is (a), this
            // slot takes a and leaves nil, giving flags FALSE,TRUE. One option therefore yields
            // two frames, and three or more options yield none.
            if (ncframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return bindSecondFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)), exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ncframe)), env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(bindSecondFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), exp), cframe, env, globals))));
            }
            else {
                return bindSecondFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), exp), cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Binds xxxx.m4246 to the candidate second option and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSecondOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                xxxx.m4246, 
                                exp));
            return cframe;
        }
        
        /// <summary>
        /// Final check on the options: it succeeds only if the flag is the last element, meaning
        /// the two slots consumed every option argument. On success the flag is bound under
        /// xxxx.z14251 and the finished frame is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSecondFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For (TRUE) or (FALSE) the cdr is nil and the match succeeds; for (FALSE b) the
            // argument b is left over, so this path fails.
            if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    xxxx.z14251, 
                                    exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a call with functor xxxx.m3704.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchTargetCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m3704))!=null) {
                return bindTargetArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly two arguments: the first is bound to xxxx.m3656 and the second to
        /// xxxx.z13701. Any other count means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindTargetArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length()==2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    xxxx.m3656, 
                                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    xxxx.z13701, 
                                    exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Resumes matching after a GenericInternalFunction step. arg is the frame produced by the
        /// previous step, and state holds the list still to match, env and globals. Label 1
        /// continues after the target call and label 0 after the options call.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs = null;
            switch (label) {
                // After the target call, the remaining list must start with the options call.
                case 1:
                    rs = matchRestArguments(
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), 
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // After the options call, everything left is bound as the trailing segment.
                case 0:
                    rs = bindRemainder(
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), 
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            // A label other than 0 or 1 leaves rs null.
            return rs;
        }
        
        /// <summary>
        /// Branch bodies for the flag chain started in evaluateRule, reached through
        /// ifinternalfunction objects that carry two labels each. The constant labels return
        /// Globals.TRUE or FALSE. Labels 60, 61 and 54 look up a flag and branch again. Labels 62,
        /// 51 and 52 build the output and differ only in how many option values they append.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs= null;
            switch (label) {
                // Tests the first-option flag again, choosing between label 53, which returns
                // TRUE, and the second-flag test under 54.
                case 61:
                    rs = env.lookupVariable(xxxx.m4252).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(54, 53, this, env, globals));
                    break;
                // Output with no option values: the value of xxxx.z13967 applied to a one-element
                // list. That element is the value of xxxx.m3710 applied to two arguments:
                // xxxx.z13711 applied to the bound target xxxx.m3656, and xxxx.m3712 applied to
                // the fixed list p34.
                case 62:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p2 = env.lookupVariable(xxxx.z13967);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p6 = env.lookupVariable(xxxx.m3710);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p71 = env.lookupVariable(xxxx.z13711).apply(env.lookupVariable(xxxx.m3656).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p51 = env.lookupVariable(xxxx.m3712);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p34;
                    // The one-element list holding xxxxx.m4258 is built on first use and stored in
                    // xxxxx.z14259, so later runs of cases 62, 51 and 52 all reuse that same
                    // instance.
                    if (xxxxx.z14259 != null) p34 = xxxxx.z14259; else { p34 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (xxxxx.m4258, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); xxxxx.z14259 = p34; };
                    // Each argument list is built outward from Compound.nil with crossCons, so p6
                    // receives two arguments and p2 receives one.
                    rs = p2.apply(p6.apply(p71.crossCons(p51.apply(p34, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                // Labels 59, 57, 58, 55, 56 and 53 only supply FALSE or TRUE as the value passed
                // to the next step of the chain.
                case 59:
                    rs = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                // Tests the second-option flag; labels 56 and 55 turn the result into FALSE or
                // TRUE.
                case 60:
                    rs = env.lookupVariable(xxxx.z14251).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(56, 55, this, env, globals));
                    break;
                case 57:
                    rs = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 58:
                    rs = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 55:
                    rs = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 56:
                    rs = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 53:
                    rs = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 54:
                    // Tests the second-option flag, choosing between the two-option output (52)
                    // and the one-option output (51).
                    rs = env.lookupVariable(xxxx.z14251).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(52, 51, this, env, globals));
                    break;
                // Builds the same call as case 62, but the outer call gets a second argument:
                // xxxx.z13711 applied to the first option value bound under xxxx.z14241.
                case 51:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p52 = env.lookupVariable(xxxx.z13967);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p61 = env.lookupVariable(xxxx.m3710);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p73 = env.lookupVariable(xxxx.z13711).apply(env.lookupVariable(xxxx.m3656).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p53 = env.lookupVariable(xxxx.m3712);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p35;
                    // Uses the same cached list in xxxxx.z14259 as case 62.
                    if (xxxxx.z14259 != null) p35 = xxxxx.z14259; else { p35 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (xxxxx.m4258, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); xxxxx.z14259 = p35; };
                    rs = p52.apply(p61.apply(p73.crossCons(p53.apply(p35, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z13711).apply(env.lookupVariable(xxxx.z14241).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    break;
                // Builds the same call as case 51, with a third outer argument: xxxx.z13711
                // applied to the second option value bound under xxxx.m4246.
                case 52:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p41 = env.lookupVariable(xxxx.z13967);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p31 = env.lookupVariable(xxxx.m3710);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p72 = env.lookupVariable(xxxx.z13711).apply(env.lookupVariable(xxxx.m3656).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable p11 = env.lookupVariable(xxxx.m3712);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p36;
                    if (xxxxx.z14259 != null) p36 = xxxxx.z14259; else { p36 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (xxxxx.m4258, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); xxxxx.z14259 = p36; };
                    rs = p41.apply(p31.apply(p72.crossCons(p11.apply(p36, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z13711).apply(env.lookupVariable(xxxx.z14241).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z13711).apply(env.lookupVariable(xxxx.m4246).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                    break;
            }
            // Any label outside the cases above returns null.
            return rs;
        }
    }
}
