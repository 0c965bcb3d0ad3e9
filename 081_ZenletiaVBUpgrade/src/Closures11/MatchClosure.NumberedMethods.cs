/*
 * Matches nodes of an s-expression tree and returns each result as a stream: a match yields the
 * current frame, sometimes with an added binding, and a mismatch yields KStream.theEmptyStream.
 * Matching one node is usually split across two methods. The first checks the head functor
 * (CallType, DotType, DotWithType or IdType) through WfeHelper.wfeFunctorCheckExpression. It
 * passes the argument list to a partner, which checks the number of arguments and then compares a
 * leaf with a VisualBasicAliasTable name, binds an argument under X or Dbfield, or descends
 * further. Argument lists longer than one match their first element here and send the rest through
 * flatmap to numbered internal functions, while interleave merges alternative results with a
 * numbered promise. No fields are read or written; state travels only in the frame argument, and
 * env and globals are passed along unchanged.
 */
namespace Zenletia.VBUpgrade.Closures11 {
    
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Succeeds only for an argument list holding exactly one element that equalp ValueName.
        /// For example, (ValueName) returns cframe unchanged, standing for a single match; (),
        /// (ValueName x) and any other single name all return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217651(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nil test comes first so that cdr and car are read only on a real cons cell, and
            // the short-circuiting && means equalp runs only once the list length is known to be
            // one.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VisualBasicAliasTable.ValueName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Recognises a CallType node. When the functor matches, the helper returns a non-null
        /// value that is assigned back to exp and cast to Compound, and its cdr (the arguments)
        /// goes to z1217649. Any other node gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217650(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType)) != null) {
                return z1217649(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument, and an empty list gives the empty stream. The first
        /// argument goes through z1217645, which can yield several frames. flatmap applies internal
        /// function 11, built with the remaining arguments, env and globals, to each of those
        /// frames, so the rest of the list is matched once for every way the first argument
        /// matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217649(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return z1217645(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it to KeywordSymbols.Dbfield. For example, (a)
        /// returns a frame with Dbfield bound to a, while () and (a b) return the empty stream. The
        /// argument is cast to Flowable, so a value of another type throws InvalidCastException
        /// instead of simply failing the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217631(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame returned by addBinding is assigned back and returned, so callers see
                // the extended frame rather than the one passed in.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Dbfield, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces two alternatives for the same expression. One is m217640, a DotType node whose
        /// first argument is a DotType pair ending in IdType FieldsName. The other is a promise
        /// numbered 10, built from the same exp and the frame as it was on entry. interleave merges
        /// the two streams, so frames from either alternative reach the flatmap in z1217649.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217645(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // frameref holds the incoming frame for the promise, and because cframe is not
            // reassigned before that point, both alternatives start from the same frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameref = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hb = null;
            hb = m217640(exp, cframe, env, globals);
            return hb.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, frameref, env, globals));
        }
        
        /// <summary>
        /// Forwards to m217644 with identical arguments and adds no check of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217648(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return m217644(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a DotType node and hands its arguments to z1217643, so the full shape accepted
        /// is (DotType x (IdType FieldsName)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217644(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null) {
                return z1217643(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Walks a two-element argument list step by step: bind the first element under
        /// KeywordSymbols.X, advance, then require that exactly one element remains and that it
        /// matches m217642. Trace for (a (IdType FieldsName)): X is bound to a, exp becomes
        /// ((IdType FieldsName)), its cdr is nil, and m217642 decides the result. For (a) or (a b
        /// c), the binding is made but the empty stream is returned, so the extended frame is
        /// dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217643(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each branch flag holds the failure condition, so the code carries on only when the
            // flag is false.
            bool _UNIQUE_BRANCH_NAME = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((_UNIQUE_BRANCH_NAME == false)) {
                // The cast to Flowable happens before the length check below, so a non-Flowable
                // first argument throws even when the list would later be rejected for its length.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // True when nothing follows the bound element or when more than one element does; only
            // a single remaining element lets matching continue.
            bool _UNIQUE_BRANCH_NAME1 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((_UNIQUE_BRANCH_NAME1 == false)) {
                return m217642(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdType node whose only argument equalp FieldsName, tested in z1217641. On
        /// success it returns the frame as received, which still carries the X binding made by
        /// z1217643.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217642(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) {
                return z1217641(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The same one-name test as z1217651, but against FieldsName; an empty or longer list
        /// fails before equalp is reached.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217641(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VisualBasicAliasTable.FieldsName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotType node and passes its arguments to z1217639; this is the first of the
        /// two alternatives merged in z1217645.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217640(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null) {
                return z1217639(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must match m217636, which binds X through a nested DotType pair.
        /// flatmap sends each resulting frame, together with the remaining arguments, to internal
        /// function 9. An empty argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217639(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return m217636(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument, which must be an IdType node naming ItemName. For
        /// example, ((IdType ItemName)) returns cframe, while ((IdType FieldsName)) or two
        /// arguments return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217632(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return m217638(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdType node and lets z1217637 test its single argument against ItemName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217638(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) {
                return z1217637(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the unchanged frame only for a one-element list whose element equalp
        /// ItemName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217637(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VisualBasicAliasTable.ItemName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotType node whose arguments must take the same (x (IdType FieldsName)) shape
        /// that m217644 accepts, with x bound under X by z1217635.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217636(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null) {
                return z1217635(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Repeats the steps of z1217643 separately, so changing the accepted shape in one of the
        /// two methods does not change the other. After binding X, exactly one element must remain,
        /// and m217634 decides the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217635(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool _UNIQUE_BRANCH_NAME = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((_UNIQUE_BRANCH_NAME == false)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // As in z1217643, a bound element with nothing after it, or with two or more elements
            // after it, ends in the empty stream.
            bool _UNIQUE_BRANCH_NAME1 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((_UNIQUE_BRANCH_NAME1 == false)) {
                return m217634(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdType node and sends its argument list to z1217633 for the FieldsName test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217634(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) {
                return z1217633(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the frame, including the X binding added by z1217635, only when the single
        /// argument equalp FieldsName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217633(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VisualBasicAliasTable.FieldsName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a DotType node and passes its arguments to z1217627.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217628(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null) {
                return z1217627(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be a CallType node matched by z1217623. flatmap continues each
        /// frame it yields over the remaining arguments with internal function 8, giving a nested
        /// chain: DotType, whose first argument is CallType, whose first argument must satisfy
        /// z1217617.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217627(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return z1217623(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument, which must be an IdType node naming ValueName and is
        /// checked through m217626. For example, ((IdType ValueName)) returns cframe, and ((IdType
        /// ItemName)) returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217599(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return m217626(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdType node and hands its argument list to z1217625.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217626(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) {
                return z1217625(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The same test as z1217651: a single element that equalp ValueName, with the frame
        /// returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217625(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VisualBasicAliasTable.ValueName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a CallType node and sends its arguments to m217622; a different functor gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217623(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType)) != null) {
                return m217622(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument goes through z1217617, and every frame it yields is continued over
        /// the remaining arguments by internal function 7. With no arguments, there is nothing to
        /// match and the empty stream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217622(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return z1217617(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the single argument under Dbfield with the same rules as z1217631. For example,
        /// (a) gives Dbfield bound to a, () and (a b) fail, and a non-Flowable argument throws on
        /// the cast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217600(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Dbfield, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Merges the results of m217612 with a promise numbered 6, which is built from the same
        /// exp and the frame on entry. As in z1217645, both alternatives start from that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217617(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameref = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hb = null;
            hb = m217612(exp, cframe, env, globals);
            return hb.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, frameref, env, globals));
        }
        
        /// <summary>
        /// Forwards to m217616 unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217620(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return m217616(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a DotWithType node and passes its arguments to z1217615.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217616(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotWithType)) != null) {
                return z1217615(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument, matched by m217614. For example, (DotWithType (IdType
        /// FieldsName)) returns cframe, while (DotWithType (IdType ItemName)) returns the empty
        /// stream. No binding is added along this path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217615(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return m217614(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an IdType node and sends its argument list to z1217613.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m217614(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) {
                return z1217613(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when the single argument equalp FieldsName; any
        /// other list length or name gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1217613(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(VisualBasicAliasTable.FieldsName)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
