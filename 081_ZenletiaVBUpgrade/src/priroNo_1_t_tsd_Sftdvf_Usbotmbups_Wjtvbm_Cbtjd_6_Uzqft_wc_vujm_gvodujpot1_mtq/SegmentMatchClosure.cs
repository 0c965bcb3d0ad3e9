/*
 * Matches one argument expression against one of four functor forms, chosen by closureid, and
 * turns each successful match into a result stream. apply runs the chosen Match*Args method. That
 * method checks that the argument list has exactly one element, checks its functor, and binds
 * entries into a frame that starts empty; the frame itself is returned as the match stream. When
 * the caller's expression is Callxoperator, every frame in that stream is expanded lazily through
 * flatmap and the call dispatcher; otherwise only the head frame is expanded, at once. The repeat
 * form scans a body list and defers the rest of the scan through a promise that re-enters it via
 * call label 0. A failed match yields an empty stream, returns a symbol as it is, or throws,
 * depending on the caller's expression.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
    using System;
    
    
    using Zenletia.Kablok.Runtime.exceptions;
    
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    using Zenletia.Kablok.Runtime.utils;
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    /// <summary>
    /// Each instance carries one closureid plus the environment handed to the base constructor;
    /// apply and call read that environment through the inherited env member.
    /// </summary>
    [System.SerializableAttribute()]
    public class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Entry for closureid 3. The match goes on only when args is a list of exactly one
        /// element: for ((f a b)) it passes (f a b) on, while nil or a two-element list returns the
        /// empty stream without looking further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every match starts from the empty frame, so bindings made by earlier calls do not
            // carry into this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchPatternFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// exp is reassigned to the result of wfeFunctorCheckExpression against
        /// AmpersandValinarray; a null result fails the match with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple if c-h
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandValinarray)) != null)) {
                // The non-null result is cast to Compound, and the cast throws
                // InvalidCastException if it is not one; its cdr, the arguments after the functor,
                // is what gets bound.
                return this.BindPatternSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple wfe-bindings-list
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Name takes the first argument, and the cast throws if that element is not a
                // Flowable. For arguments (foo 1 2), Name is foo and exp moves on to (1 2).
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                // An empty argument list fails, because Name would have nothing to bind.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // AND GOAL
            return this.BindPatternSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest is bound to a segment running from exp to nil, i.e. every argument after the
            // first: (1 2) for (foo 1 2), or an empty segment for (foo), which still succeeds.
            // iseg is not read. The extended frame is returned where a Flowable is expected; apply
            // reads it back with getHead and casts it to Frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Runs in an environment that already has a match frame adjoined. It looks up the function
        /// bound to GetRightSideId and applies it, with null as the expression, to the crossCons of
        /// Name's value with nil. Rest is bound in that frame but is not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPatternEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // STARTOFGOALCLOSUREBODY...
            return env.lookupVariable(SymbolAtoms.GetRightSideId).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same checks as MatchPatternArgs, used for closureid 2: exactly one argument expression,
        /// starting from the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchTemplateFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Differs from the pattern form only in the functor it accepts, AmpersandCall; a null
        /// check result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple if c-h
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCall)) != null)) {
                return this.BindTemplateSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Name to the first argument and needs at least one; the cast throws if that element
        /// is not a Flowable, and an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple wfe-bindings-list
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // AND GOAL
            return this.BindTemplateSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to the segment from exp to nil, the arguments after the first, and returns
        /// the frame as the stream; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same expansion as ExpandPatternEmpty: GetRightSideId's function is applied to crossCons
        /// of Name's value with nil, with null as the expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplateEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // STARTOFGOALCLOSUREBODY...
            return env.lookupVariable(SymbolAtoms.GetRightSideId).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry for closureid 1, with the same one-element check as the other forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchGuardFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the AmpersandFuncall functor; anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple if c-h
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFuncall)) != null)) {
                return this.BindGuardSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Name gets the first argument; an empty argument list fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple wfe-bindings-list
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // AND GOAL
            return this.BindGuardSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rest covers every argument after the first, and the frame is returned as the stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Expands a guard match the same way as the pattern and template forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGuardEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // STARTOFGOALCLOSUREBODY...
            return env.lookupVariable(SymbolAtoms.GetRightSideId).apply(env.lookupVariable(SymbolAtoms.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry for closureid 0. It too needs exactly one argument expression and starts from the
        /// empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchRepeatFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple if c-h
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDot)) != null)) {
                // The functor's arguments go straight to the body scan; unlike the other three
                // forms, no Name binding is made.
                return this.MatchRepeatBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the scan with both the cursor and the segment start at the first body element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // AND GOAL
            return this.MatchRepeatSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the body list looking for a position where MatchRepeatItem succeeds. iseg stays at
        /// the start of the body while exp advances, so the Rest segment spans the elements skipped
        /// so far. On success it returns that frame interleaved with a promise that resumes
        /// scanning after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Start of the variable declarations...
            Zenletia.Kablok.Runtime.evaluator.environments.Frame saved = cframe;
            // saved is the frame before Rest is added; the resume promise carries it, so each
            // re-entry binds its own Rest instead of stacking on this one.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment runs from iseg to exp, which is empty when both are the same list, as on
            // the call from MatchRepeatBody.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // ... End of the variable declarations
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, sa));
            // Each pass either skips one element or returns, so the loop ends by the time exp
            // reaches nil.
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchRepeatItem only accepts a one-element list. For a body (a b (f x)) whose
                // last element has the AmpersandId functor, it fails at (a b (f x)) and (b (f x))
                // and succeeds at ((f x)), binding IdName to x.
                if (((result = this.MatchRepeatItem(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // A failed position is skipped; the cdr moves the cursor past it.
                    exp = (exp).cdr;
                    // The segment end follows the cursor, so in the example above the segment
                    // spans a and b once the match is found.
                    sa.setEnd(exp);
                    continue;
                }
                else {
                    // GenericPromise label 0 stores exp, iseg, saved, env and globals in this
                    // order, and call case 0 reads them back by index, so both places must keep
                    // the same order. In the example the resume starts at nil, gives the empty
                    // stream, and the interleaved result holds only the one frame.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
                                exp, 
                                iseg, 
                                saved, 
                                env, 
                                globals}));
                }
            }
            // Reached only after the list is exhausted; exp is nil here, so this returns the empty
            // stream.
            return this.MatchRepeatItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Needs a list of exactly one element, which means only the last element of the body can
        /// ever match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchRepeatItemFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the AmpersandId functor; anything else fails this position, and the scan moves
        /// on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple if c-h
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandId)) != null)) {
                return this.BindRepeatCapture(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs exactly one argument after the functor; zero or two arguments fail. The returned
        /// frame holds Rest from the scan and the new IdName binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatCapture(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // simple wfe-bindings-list
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The cast throws if the captured argument is not a Flowable.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The repeat form yields the IdName value itself, read from the environment with the match
        /// frame adjoined, rather than applying GetRightSideId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRepeatCapture(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // VARIABLEReferencing matchover variables.
            return env.lookupVariable(SymbolAtoms.IdName);
        }
        
        /// <summary>
        /// Dispatcher for deferred work made by apply and MatchRepeatSequence. Labels 1 to 4 equal
        /// closureid plus one and come from flatmap over match frames: each adjoins the frame at
        /// arg's head to the closure's environment and runs that form's expansion, with globals in
        /// state[0]. Label 0 resumes the repeat scan. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
            switch (label) {
                case 4:
                // The adjoined environment is first stored in the static
                // InternalFunction.addjoinresult, which every such call overwrites, and is then
                // used for the expansion.
                InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                answer = this.ExpandPatternEmpty(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
                case 3:
                InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                answer = this.ExpandTemplateEmpty(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
                case 2:
                InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                answer = this.ExpandGuardEmpty(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
                case 1:
                InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                answer = this.ExpandRepeatCapture(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
                case 0:
                // state[0] is the list position where the last match succeeded, so resuming at its
                // cdr skips that element. state[2] is the frame without Rest, and state[1] keeps
                // the original segment start.
                answer = this.MatchRepeatSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                break;
            }
            return answer;
        }
        
        /// <summary>
        /// Selects the matcher apply runs: 3 pattern, 2 template, 1 guard, 0 repeat. With any other
        /// value resultClosure stays null, neither branch after the switch runs, and apply returns
        /// null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only cid is kept, and env goes to the base class.
        /// </summary>
        public SegmentMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args with the form chosen by closureid. When exp is Callxoperator, all frames of
        /// the match stream are expanded lazily through flatmap and call; otherwise only the head
        /// frame is expanded, at once.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sopd = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultClosure = null;
            switch (this.closureid) {
                
                case 3:
                resultClosure = this.MatchPatternArgs(args, env, globals);
                if ((resultClosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Outside Callxoperator mode only the first frame of the match stream is
                    // adjoined and expanded.
                    if ((exp != SymbolAtoms.Callxoperator)) {
                        sopd = this.ExpandPatternEmpty(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(resultClosure.getHead()))), globals);
                    }
                    else {
                        // Label 4 routes each frame to ExpandPatternEmpty in call, with globals
                        // travelling as state[0]; labels 3, 2 and 1 below do the same for the
                        // other forms.
                        sopd = resultClosure.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                        globals}));
                    }
                }
                break;
                
                case 2:
                resultClosure = this.MatchTemplateArgs(args, env, globals);
                if ((resultClosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != SymbolAtoms.Callxoperator)) {
                        sopd = this.ExpandTemplateEmpty(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(resultClosure.getHead()))), globals);
                    }
                    else {
                        sopd = resultClosure.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                        globals}));
                    }
                }
                break;
                
                case 1:
                resultClosure = this.MatchGuardArgs(args, env, globals);
                if ((resultClosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != SymbolAtoms.Callxoperator)) {
                        sopd = this.ExpandGuardEmpty(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(resultClosure.getHead()))), globals);
                    }
                    else {
                        sopd = resultClosure.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                        globals}));
                    }
                }
                break;
                
                case 0:
                resultClosure = this.MatchRepeatArgs(args, env, globals);
                if ((resultClosure != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != SymbolAtoms.Callxoperator)) {
                        // For the repeat form the expansion yields the IdName value captured in
                        // the head frame.
                        sopd = this.ExpandRepeatCapture(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(resultClosure.getHead()))), globals);
                    }
                    else {
                        // Each frame is mapped to its IdName value through call label 1.
                        sopd = resultClosure.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                    }
                }
                break;
            }
            // On a failed match the caller's exp decides the result: Callxoperator gives the empty
            // stream, a SymbolAtom is returned as it is, and anything else throws
            // OutOfTheLanguageException carrying exp.
            if ((resultClosure == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolAtoms.Callxoperator)) {
                    sopd = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        sopd = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return sopd;
        }
        
        /// <summary>
        /// The copy keeps closureid and takes the given environment; globals is passed as null,
        /// which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SegmentMatchClosure(this.closureid, env, null);
        }
    }
}
