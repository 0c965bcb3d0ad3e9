namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    using System;
    using Kablok = global::Zenletia.Kablok.Runtime;
    using k = global::Zenletia.Kablok.Runtime.parser.sexpressions;
    
    [Serializable()]
    public partial class AmbSequenceAtom : k.atoms.ClosureAtom {
        /// <summary>
        /// Matches an operand list whose head is Id VbFileAttribute. The empty list is the
        /// Compound.nil sentinel, compared by reference, and fails at once. Otherwise each frame
        /// the head match yields goes to internal function 20 along with the tail, env and globals
        /// captured in the array. The tail is therefore examined only in frames where the head
        /// already matched. cframe is not captured, because the frame flowing out of the head match
        /// takes its place.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeSystemList(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == k.compounds.Compound.nil)) {
                // With flatmap, a head that fails to match gives function 20 no frame to run on,
                // so the whole list fails with it.
                return MatchFileAttributeIdA(exp.car, cframe, env, globals)
                .flatmap(new Kablok.utils.GenericInternalFunction(this, 20, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a tail of exactly one element, which must be Id VbSystem. An empty tail fails,
        /// and so does a tail of two or more elements: a one-element tail reaches MatchSystemIdA,
        /// but a two-element tail is rejected before its first element is looked at.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemListRest(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Read as "not empty and no second element", this condition means the length is
            // exactly one.
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil)) {
                return MatchSystemIdA(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression tests exp for the IdSymbol functor. A non-null result is
        /// assigned back to exp and cast to Compound so that its cdr, the argument list, can be
        /// checked. A null result means some other shape, and the match yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemIdA(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchSystemIdArgsA(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the Id form has exactly one argument and that argument is equalp to
        /// VbSystem. On success cframe itself is returned, acting as a one-frame stream with no new
        /// bindings. No arguments, two arguments, or any other value all give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemIdArgsA(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.VbSystem))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the same Id functor test as MatchSystemIdA and hands the arguments to the
        /// VbFileAttribute check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeIdA(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchFileAttributeIdArgsA(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument equalp to VbFileAttribute passes the frame through unchanged. Any
        /// other argument count or value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeIdArgsA(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.VbFileAttribute))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Outer matcher for Dot(Dot(Id Vba, Id VbFileAttribute), Id VbSystem). It first requires
        /// the DotSymbol functor and then passes the operand list on. A non-Dot expression fails
        /// without any operand being inspected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaFileAttributeSystemDot(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null) {
                return MatchVbaFileAttributeSystemDotArgs(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be the inner Vba.FileAttribute dot form. Each frame it yields
        /// continues in internal function 19 with the remaining operands, env and globals. An
        /// operand list that is empty fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaFileAttributeSystemDotArgs(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == k.compounds.Compound.nil)) {
                return MatchVbaFileAttributeDot(exp.car, cframe, env, globals)
                .flatmap(new Kablok.utils.GenericInternalFunction(this, 19, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// After the first operand, exactly one operand must remain, and it must be Id VbSystem. A
        /// Dot with three or more operands, or with only one, ends up as theEmptyStream at this
        /// point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaFileAttributeSystemDotRest(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil)) {
                return MatchSystemIdB(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchSystemIdA, reached from the outer dot form's last operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemIdB(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchSystemIdArgsB(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One argument equalp to VbSystem keeps the frame; anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemIdArgsB(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.VbSystem))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Inner matcher for Dot(Id Vba, Id VbFileAttribute). It needs the DotSymbol functor before
        /// the operands are examined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaFileAttributeDot(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null) {
                return MatchVbaFileAttributeDotArgs(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be Id Vba. Each frame that match yields continues in internal
        /// function 18 with the remaining operands, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaFileAttributeDotArgs(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == k.compounds.Compound.nil)) {
                return MatchVbaId(exp.car, cframe, env, globals)
                .flatmap(new Kablok.utils.GenericInternalFunction(this, 18, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one operand must remain after Vba, and it must be Id VbFileAttribute. Because
        /// this matcher returns the frame unchanged, the frame that reaches function 19 in the
        /// outer matcher is the original cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaFileAttributeDotRest(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil)) {
                return MatchFileAttributeIdB(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Id functor test that leads to the VbFileAttribute argument check, used for the inner
        /// dot's second operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeIdB(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchFileAttributeIdArgsB(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a single argument equalp to VbFileAttribute.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeIdArgsB(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.VbFileAttribute))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Id functor test for the first operand of the inner dot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaId(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchVbaIdArgs(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a single argument equalp to Vba. Together with the two Rest checks, this makes
        /// the full dot chain match only when there are exactly two operands at each level.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaIdArgs(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.Vba))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same Id and VbSystem test as the A and B variants, behind its own entry point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemIdC(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchSystemIdArgsC(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One argument equalp to VbSystem keeps the frame; anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSystemIdArgsC(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.VbSystem))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Merges the results of DispatchFormWithRestD with a second alternative held in
        /// GenericPromise 17, instead of concatenating two fully built streams. The promise
        /// captures the original expression, frame, env and globals, so the alternative starts from
        /// the same input as the first dispatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestInterleaved(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cframe2 holds the incoming frame reference before DispatchFormWithRestD runs, so
            // promise 17 receives that starting frame and not any frame the first dispatch
            // produced.
            Kablok.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result2 = null;
            result2 = DispatchFormWithRestD(exp, cframe, env, globals);
            // The first dispatch's stream is the receiver of interleave, and the promise supplies
            // the other branch of the merge.
            return result2.interleave(new Kablok.utils.GenericPromise(this, 17, new object[] {exp, cframe2, env, globals}));
        }
        
        /// <summary>
        /// Applies no functor test: the whole expression is compared with equalp against TwoValue.
        /// A match returns the unchanged frame, and anything else, including a compound form, gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoValue(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(VbConstantMappings.TwoValue)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else return cframe;
        }
        
        /// <summary>
        /// Entry point for the FileAttribute.Hidden dot form. It forwards unchanged to
        /// MatchFileAttributeHiddenDot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeHiddenForm(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFileAttributeHiddenDot(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Entry point for a dot form whose first operand goes through DispatchFirstFormA. It
        /// forwards unchanged to MatchFirstFormKeywordDot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordDotForm(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFirstFormKeywordDot(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches Dot(Id VbFileAttribute, Id VbHidden). It needs the DotSymbol functor before the
        /// operand list is passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeHiddenDot(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null) {
                return MatchFileAttributeHiddenDotArgs(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first operand must be Id VbFileAttribute. Each frame that match yields continues in
        /// internal function 14 with the remaining operands, env and globals. An empty operand list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeHiddenDotArgs(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == k.compounds.Compound.nil)) {
                return MatchFileAttributeIdC(exp.car, cframe, env, globals)
                .flatmap(new Kablok.utils.GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one operand must remain, and it must be Id VbHidden. Extra trailing operands
        /// make the whole form fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeHiddenDotRest(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil)) {
                return MatchHiddenId(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Id functor test that leads to the VbHidden argument check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHiddenId(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchHiddenIdArgs(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a single argument equalp to VbHidden. The frame passes through unchanged on
        /// success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHiddenIdArgs(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.VbHidden))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Id functor test for the first operand of the Hidden dot form, leading to the
        /// VbFileAttribute check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeIdC(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return MatchFileAttributeIdArgsC(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One argument equalp to VbFileAttribute keeps the frame; anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileAttributeIdArgsC(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil
                        || !exp.car.equalp(VbConstantMappings.VbFileAttribute))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a Dot form whose first operand is left to DispatchFirstFormA and whose second
        /// operand must be an Id form checked by CheckSingleKeywordFrame. The DotSymbol functor is
        /// required first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFormKeywordDot(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol))) != null) {
                return MatchFirstFormKeywordDotArgs(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the other dot matchers, the head matcher here is DispatchFirstFormA, whose frames
        /// may differ from cframe. Each frame it yields goes to internal function 13 with the tail,
        /// env and globals. So the Rest check works on whatever frame the first operand produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFormKeywordDotArgs(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == k.compounds.Compound.nil)) {
                return DispatchFirstFormA(exp.car, cframe, env, globals)
                .flatmap(new Kablok.utils.GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one operand must follow the first. That operand goes to MatchSingleKeywordId,
        /// using the frame produced by the head match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFormKeywordDotRest(k.compounds.Compound exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == k.compounds.Compound.nil)
                        || exp.cdr != k.compounds.Compound.nil)) {
                return MatchSingleKeywordId(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// After the IdSymbol functor test, this passes the Id form's whole argument list to
        /// CheckSingleKeywordFrame and makes no argument-count or constant check of its own. A
        /// non-Id operand gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleKeywordId(k.Sexp exp, Kablok.evaluator.environments.Frame cframe, Kablok.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = (Kablok.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null) {
                return CheckSingleKeywordFrame(((k.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
