/*
 * Matches s-expression goals against fixed shapes and turns each match into a frame of variable
 * bindings, returned as a stream in which the shared empty stream means no match. Each matcher
 * checks a functor marker with WfeHelper and checks the argument count. On success it extends the
 * frame with addBinding and returns the frame itself as the result. Most expand steps then flatmap
 * that stream through a numbered internal function that carries the original expression, the
 * environment and globals. ResolveAlternatives tries two shapes in order on the current
 * ExpandedItem value; for the first that yields a frame, it adjoins that frame to the environment
 * and applies a setter built from one bound value. CheckUniqueSolution and NegateLastResult
 * instead call procedures looked up in the environment and compare their heads by reference with
 * Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation {
    public partial class AmbClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point for a DotMarker binding form such as (DotMarker x (IdMarker y)); any other
        /// shape gives the empty stream, so a caller sees failure as a value rather than as an
        /// exception.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is treated as a match, and its cdr,
            // the argument list without the functor, is what gets bound.
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotMarker)) != null)
                return BindAndEvaluateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expects exactly two arguments: the first is bound to LeftSide, and the second must
        /// itself be an IdMarker form. Example: arguments (x (IdMarker y)) yield a frame binding
        /// LeftSide to x and RightSideName to y, while (x) or (x z w) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndEvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty argument list fails at once, before any binding is made.
            bool isNil = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!isNil) {
                // addBinding's result is kept by reassigning cframe, and that extended frame is
                // what the nested IdMarker matcher builds on.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.LeftSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // After the first argument is consumed, exactly one element must remain. The ||
            // short-circuits, so exp.cdr is read only when exp is not nil.
            isNil = object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!isNil)
                return EvaluateSingleBinding(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an IdMarker form and binds its sole argument. On success the result is the frame
        /// built so far plus that binding; otherwise it is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.IdMarker)) != null)
                return BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Requires a list of exactly one element, which means a non-nil list whose cdr is nil.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RightSideName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                // The frame is itself a Flowable and is returned directly as the successful
                // result; callers tell it apart from failure by reference comparison with
                // theEmptyStream.
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reads the current ExpandedItem value and tries two shapes against it, starting from an
        /// empty frame: first a DotMarker form with two arguments, then an IdMarker form with one.
        /// Only the first shape that produces any frame is used, and only the head frame of its
        /// stream. When neither matches, Compound.nil is returned rather than the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of the variable's value, so only that one expression
            // is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.ExpandedItem).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The stream is compared by reference with the shared empty stream, which is how every
            // matcher in this class signals failure.
            bool noMatch = object.ReferenceEquals(stream = ExpandFirstGoal2(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch) {
                // Adjoining the head frame makes its bindings visible through env, which lets the
                // next line look up SymbolLetterD. BindFirstGoalVariable is the method in this
                // class that binds that name.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead());
                // MUtils.the_sexecuting combines SetInsideDot with the value bound to
                // SymbolLetterD into a Flowable that is then applied like a procedure.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstSetter = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetInsideDot, env.lookupVariable(UpgradeSymbols.SymbolLetterD));
                // The argument list (TRUE) is built once, stored in KnownSymbols.CachedCompound09
                // and reused on later calls, including by the second branch below. The second
                // apply argument is null here, as it is at every apply call in this class.
                return firstSetter.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (KnownSymbols.CachedCompound09 != null ? KnownSymbols.CachedCompound09 : KnownSymbols.CachedCompound09 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // Reached only when the first shape produced no frame. The same empty starting frame
            // is reused, because the failed attempt left cframe unassigned.
            noMatch = object.ReferenceEquals(stream = ExpandSecondGoal(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead());
                // Follows the same steps as the first branch, except that the setter is built from
                // SymbolLetterI, the name BindSecondGoalVariable binds.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondSetter = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetInsideDot, env.lookupVariable(UpgradeSymbols.SymbolLetterI));
                return secondSetter.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (KnownSymbols.CachedCompound09 != null ? KnownSymbols.CachedCompound09 : KnownSymbols.CachedCompound09 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // Neither shape matched; the result here is Compound.nil, not the empty stream the
            // matchers use.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Runs the IdMarker matcher and passes the resulting frames through flatmap to internal
        /// function 14, which receives the original exp, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream;
            stream = EvaluateSecondGoal(exp, cframe, env, globals);
            return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Binds SymbolLetterI to exp as a whole, not to one of its arguments, and returns the
        /// extended frame as success. ResolveAlternatives reads this name after a second-shape
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondGoalVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolLetterI, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        
        /// <summary>
        /// Second shape tried by ResolveAlternatives: an IdMarker form whose arguments go to
        /// BindSecondGoalArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.IdMarker)) != null)
                return BindSecondGoalArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondGoalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one argument is accepted and bound to SymbolLetterA; zero or several give
            // the empty stream. Example: (IdMarker k) binds SymbolLetterA to k.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolLetterA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Counterpart of ExpandSecondGoal for the first shape. It runs the DotMarker matcher and
        /// flatmaps the resulting frames through internal function 13 with the same captured
        /// values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstGoal2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream;
            stream = EvaluateFirstGoal(exp, cframe, env, globals);
            return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Binds SymbolLetterD to exp as a whole; ResolveAlternatives looks up this name after a
        /// first-shape match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstGoalVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolLetterD, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        
        /// <summary>
        /// First shape tried by ResolveAlternatives: a DotMarker form whose arguments go to
        /// BindTwoGoalArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotMarker)) != null)
                return BindTwoGoalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length() must be exactly 2; the first argument is then bound to SymbolLetterA and
            // the second to SymbolLetterB. Example: (DotMarker p q) gives SymbolLetterA=p and
            // SymbolLetterB=q, while (DotMarker p) or (DotMarker p q r) gives the empty stream.
            // Both shapes bind SymbolLetterA, so a later reader of that name sees whichever shape
            // matched.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolLetterA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolLetterB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expands the value of Self with the ExpandGlobal procedure, stores the result as
        /// Expanded, and compares it with Item using the IsEqual procedure. forceAllSolutions is
        /// called on what defineVariable returns, and this happens before IsEqual reads Expanded.
        /// When the two are equal the result is TRUE and nothing else changes. When they differ,
        /// ExpandedItem is set to the new expansion and setVariable's result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckUniqueSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.Expanded, env.lookupVariable(UpgradeSymbols.ExpandGlobal).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // unchanged holds FALSE when IsEqual's head is anything other than FALSE, and it holds
            // TRUE only when IsEqual yields FALSE. Any non-FALSE value counts as true, because the
            // test is a reference comparison with Globals.FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable unchanged = !object.ReferenceEquals(env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.Expanded).crossCons(env.lookupVariable(UpgradeSymbols.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // Worked case: if IsEqual gives TRUE, unchanged is FALSE and TRUE is returned. If
            // IsEqual gives FALSE, unchanged is TRUE and ExpandedItem is overwritten with
            // Expanded.
            return object.ReferenceEquals(unchanged.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(UpgradeSymbols.ExpandedItem, env.lookupVariable(UpgradeSymbols.Expanded));
        }
        
        /// <summary>
        /// Takes a list that must hold exactly one goal and evaluates that goal from an empty
        /// frame. The resulting frames are flatmapped through internal function 11, which captures
        /// only env and globals, not the goal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateGoalExpression(exp.car, cframe, env, globals);
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the IsFromUser procedure to a one-element list holding Item and inverts the
        /// head: FALSE becomes TRUE, and any other value becomes FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateLastResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(UpgradeSymbols.IsFromUser).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }
        
        /// <summary>
        /// Forwards unchanged to ExpandGoalExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandGoalExpression(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            // FullDot is bound to the whole, unsplit goal before any functor matching takes place.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FullDot, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            stream = cframe;
            // The extended frame is itself a Flowable and serves directly as the stream. That
            // stream is flatmapped through internal function 9 with exp, env and globals.
            return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forwards unchanged to DispatchGoalSequence.
            return DispatchGoalSequence(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts a DotMarker form of any argument count and hands its arguments to
            // EvaluateGoalSequence.
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotMarker)) != null)
                return EvaluateGoalSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first goal is expanded here. The rest of the list, exp.cdr, is captured for
            // internal function 8, and each resulting frame is flatmapped through that function.
            // An empty list produces the empty stream, so a DotMarker form with no arguments
            // fails.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandAlternativeGoal(exp.car, cframe, env, globals);
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Requires exactly one goal: the list (g) expands g, while () or (g h) give the empty
            // stream.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return ExpandSingleGoal(exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream;
            // Matches with DispatchSingleGoal and flatmaps the frames through internal function 7
            // with exp, env and globals.
            stream = DispatchSingleGoal(exp, cframe, env, globals);
            return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Id to the whole goal expression and returns the extended frame as success.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts an IdMarker form only and passes its arguments to BindSingleGoalValue.
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.IdMarker)) != null)
                return BindSingleGoalValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoalValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one argument is bound, under IdName. Example: (IdMarker v) gives IdName=v,
            // while (IdMarker) gives the empty stream.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternativeGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream;
            // The interleaved alternative stream is flatmapped through internal function 6,
            // capturing exp, env and globals.
            stream = InterleaveAlternatives(exp, cframe, env, globals);
            return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Item to the whole expression. Item is the name that CheckUniqueSolution and
            // NegateLastResult read through env.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Item, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // savedFrame holds the incoming frame, which is the same frame given to EvaluateBody,
            // and it is passed on to the promise below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            stream = EvaluateBody(exp, cframe, env, globals);
            // The second stream is supplied to interleave as GenericPromise number 5 rather than
            // as a computed stream.
            return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, savedFrame, env, globals }));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forwards all four arguments unchanged to EvaluateOperands and returns its stream as
            // is.
            return EvaluateOperands(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAlternativeEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forwards all four arguments unchanged to EvaluateArguments and returns its stream as
            // is.
            return EvaluateArguments(exp, cframe, env, globals);
        }
    }
}
