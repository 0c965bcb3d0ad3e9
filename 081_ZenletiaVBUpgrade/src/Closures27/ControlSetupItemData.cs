namespace Zenletia.VBUpgrade.Closures27 {
    /// <summary>
    /// Matcher registered under Symbols.z1125119 that succeeds on three expression shapes: an
    /// m124544 call whose single argument is ListImagesName, or a z1124597 form with exactly two
    /// m124598 parts, the first holding ComctlLibName and the second holding IImagesName or
    /// IImageName. Each success yields the starting frame with no new bindings. Alternatives are
    /// chained lazily through GenericPromise and GenericInternalFunction objects that route back
    /// into call by label, which keeps the instance serializable.
    /// </summary>
    [System.Serializable()]
    public class ControlSetupItemData : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
    	
        /// <summary>
        /// Entry point from smatch: tries the ListImages shape first, then the two qualified
        /// shapes, merging every success into one stream of frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Captured before any matching so the deferred alternatives start from the same frame
            // the caller passed in, not from anything the first branch produced.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable intstreams = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Evaluated eagerly; the other alternatives wait in the promise below.
            intstreams = MatchListImagesRef(exp, cframe, env, globals);
            // Label 3 in call runs the IImages shape and interleaves it with label 2, the IImage
            // shape, so the three alternatives form a right-nested interleave. Changing the label
            // or the order of the state array breaks the casts in call.
            return intstreams.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, savedFrame, env, globals}));
        }
        
        /// <summary>
        /// Thin alias that call's label 2 targets; forwards unchanged to MatchIImageQualified.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedIImage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchIImageQualified(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Thin alias that call's label 3 targets; forwards unchanged to MatchIImagesQualified.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedIImages(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchIImagesQualified(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches z1124597 forms whose parts list ends in an IImageName reference; any other head
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImageQualified(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression means the head matched, and it is
            // then treated as a compound whose cdr is the argument list.
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1124597)) != null)
                return MatchIImageParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first part against the ComctlLib reference, then hands the remaining parts
        /// to MatchIImageRest once for each frame that first match produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImageParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty parts list cannot contain the required ComctlLib reference, so it fails at
            // once.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchComctlLibRefForIImage(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation reached through call label 1, where cframe is the frame produced by the
        /// ComctlLib match. For example, parts (A B) leave rest (B), which passes; parts (A) leave
        /// nil and parts (A B C) leave (B C), and both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImageRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts only a one-element list: exp must be non-nil and its cdr nil.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                return MatchIImageRef(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires an m124598 reference whose argument list is exactly IImageName; this uses the
        /// same functor as the ComctlLib check, so only the argument tells them apart.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImageRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124598)) != null)
                return MatchIImageArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Leaf test shared in shape by every *Args method: the list must hold exactly one element
        /// that is equalp to the expected atom. On success the incoming frame is returned unchanged
        /// as the single result, so these shapes bind nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImageArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Fails on an empty list, on any extra argument, or on a mismatched atom; all three
            // cases give the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(FormPropertyAtoms.IImageName)))))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First-part check for the IImage shape; same functor as MatchIImageRef, but the argument
        /// must be ComctlLibName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComctlLibRefForIImage(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124598)) != null)
                return MatchComctlLibArgsForIImage(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes through the incoming frame only when the arguments are exactly (ComctlLibName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComctlLibArgsForIImage(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(FormPropertyAtoms.ComctlLibName)))))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same structure as MatchIImageQualified but ends in IImagesName; both share the z1124597
        /// head, so one input cannot satisfy both shapes at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImagesQualified(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Null means the expression is not a z1124597 form, so this alternative contributes
            // nothing.
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1124597)) != null)
                return MatchIImagesParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Flatmaps the ComctlLib match into label 0, which checks the remaining parts for the
        /// IImages reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImagesParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The state array layout {rest, env, globals} must match the casts in call label 0;
            // the frame arrives separately as the call argument.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return MatchComctlLibRefForIImages(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 0; requires exactly one part left after the ComctlLib reference,
        /// otherwise the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImagesRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same one-element test as MatchIImageRest: non-nil list with a nil cdr.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                return MatchIImagesRef(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires an m124598 reference with the single argument IImagesName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImagesRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124598)) != null)
                return MatchIImagesArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only for exactly (IImagesName), returning the unchanged frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIImagesArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(FormPropertyAtoms.IImagesName)))))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Duplicate of MatchComctlLibRefForIImage kept on the IImages path; both require m124598
        /// with ComctlLibName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComctlLibRefForIImages(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124598)) != null)
                return MatchComctlLibArgsForIImages(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes through the incoming frame only when the arguments are exactly (ComctlLibName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComctlLibArgsForIImages(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(FormPropertyAtoms.ComctlLibName)))))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First and eagerly evaluated alternative of MatchAny: an m124544 call with ListImagesName
        /// as its only argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListImagesRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Any head other than m124544 makes this branch yield the empty stream while the
            // deferred branches still run.
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124544)) != null)
                return MatchListImagesArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exact single-argument test against ListImagesName; for example, an argument list with
        /// ListImagesName plus any second element fails because cdr is non-nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListImagesArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(FormPropertyAtoms.ListImagesName)))))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Dispatcher for the deferred steps created in this class. Labels 2 and 3 come from
        /// promises and read frame, env and globals from state. Labels 0 and 1 come from flatmap
        /// and take the frame from arg. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            switch (label) {
                
                case 3:
                    // Runs the IImages alternative now and defers the IImage alternative behind
                    // label 2, passing the same four state values along.
                    return MatchQualifiedIImages(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                
                case 2:
                    // Last alternative in the chain, so nothing further is interleaved.
                    return MatchQualifiedIImage(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                
                case 1:
                    // arg is one frame emitted by MatchComctlLibRefForIImage; state[0] is the list
                    // of parts after the first.
                    return MatchIImageRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                
                case 0:
                    // Same continuation shape as label 1, but for the IImages path.
                    return MatchIImagesRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
            }
            // Reached only for labels this class never creates.
            return default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
        }

        /// <summary>
        /// Construction stores env and globals in inherited fields, sets type, and registers the
        /// instance in env under Symbols.z1125119. Building a second instance with the same
        /// environment therefore calls defineVariable again for that symbol.
        /// </summary>
        public ControlSetupItemData(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e;
            this.globals = g;
            type = Symbols.z1125119;
            env.defineVariable(Symbols.z1125119, this);
        }

        /// <summary>
        /// Matching starts from the empty PairFrame, so every frame in the result is empty because
        /// none of the shapes add bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable strategy = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            strategy = MatchAny(exp, cframe, env, globals);

            return strategy;
        }
    }

    /// <summary>
    /// Matcher registered under Symbols.m125194 for m124648 calls. It accepts any argument list,
    /// including an empty one, and binds the whole list to Symbols.m124428 as a segment.
    /// </summary>
    [System.Serializable()]
    public class ControlAddRange : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        
        /// <summary>
        /// Non-m124648 expressions yield the empty stream; otherwise the argument list goes on to
        /// be bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddRangeCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124648)) != null)
                return MatchAddRangeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object) exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddRangeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Delegates the actual binding work to BindArgumentSegment.
            return BindArgumentSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Produces one frame in which Symbols.m124428 holds a SegmentAtom that runs from the first
        /// argument to nil, covering every argument. For example, arguments (a b c) bind the
        /// segment a..c, and no arguments bind an empty segment, so this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124428, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Like ControlSetupItemData, construction has the side effect of defining the instance in
        /// env under its own type symbol.
        /// </summary>
        public ControlAddRange(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e;
            this.globals = g;
            type = Symbols.m125194;
            env.defineVariable(Symbols.m125194, this);
        }

        /// <summary>
        /// Starts from an empty frame, so a successful match yields a frame with exactly the one
        /// segment binding.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable strategy = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            strategy = MatchAddRangeCall(exp, cframe, env, globals);

            return strategy;
        }
    }
}
