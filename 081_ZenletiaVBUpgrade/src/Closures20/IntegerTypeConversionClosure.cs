/*
 * Chooses a conversion name from VbNameTable for one of four integer type forms, picked by
 * closureid: 3 for the Ulong symbols, 2 for Long, 1 for Uinteger and 0 for Uint32. apply checks
 * that exactly one argument was passed. It matches that argument against an Amp form at once and
 * against a Keyword form through a GenericPromise, and interleaves the two results. On success it
 * maps the match frame to a name through that family's Select method. The promise and the
 * flatmapped GenericInternalFunction both re-enter through call with a label: 2×closureid for the
 * deferred Keyword match and 2×closureid+1 for the selection.
 */
using System;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.Closures20
{
        /// <summary>
        /// A closure with one code body for four families. Its behaviour is fixed by closureid and
        /// by the environment given to the base class, which call and apply read as env.
        /// </summary>
        [System.Serializable]
        public class IntegerTypeConversionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
        {
            /// <summary>
            /// Re-entry point for the GenericPromise and GenericInternalFunction objects this class
            /// creates. Odd labels (7 Ulong, 5 Long, 3 Uinteger, 1 Uint32) take a match frame from
            /// arg's head, adjoin it to the closure environment and run that family's Select method
            /// with state[0] as the globals. Even labels (6, 4, 2, 0) run the deferred Keyword
            /// match, with state holding exp, frame, environment and globals in the same order in
            /// which Match*Type hands them to the promise. Any other label leaves result null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
              {Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
                  switch (label) {
                case 7:
                    // The adjoined environment passes through the shared static
                    // InternalFunction.addjoinresult before Select uses it. Each odd-label call
                    // therefore overwrites whatever an earlier call left there, and the value is
                    // read back straight away on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
		result = SelectUlongConversion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
           break;
                // Label 6 is the promise built by MatchUlongType. Running it performs the Keyword
                // half of the Ulong match with the same expression and starting frame that the Amp
                // half used.
                case 6:  result =  MatchUlongKeywordDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
           break;
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
		// Label 5 is the function that apply flatmaps over Long match frames under Callxoperator.
		// SelectLongConversion ignores the environment, so each frame yields ConvertToInt32Name.
		result = SelectLongConversion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
           break;
                // Label 4 is the promise built by MatchLongType, carrying the KeywordLong check.
                case 4:  result =  MatchLongKeywordDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
           break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
		// Label 3 serves the Uinteger family. Here the adjoined environment matters, because
		// SelectUintegerConversion looks up IncVarSizeStar in it.
		result = SelectUintegerConversion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
           break;
                // Label 2 is the promise built by MatchUintegerType, carrying the KeywordUinteger
                // check.
                case 2:  result =  MatchUintegerKeywordDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
           break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
		// Label 1 serves the Uint32 family and makes the same IncVarSizeStar lookup as label 3.
		result = SelectUint32Conversion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
           break;
                // Label 0 is the promise built by MatchUint32Type, carrying the KeywordUint32
                // check.
                case 0:  result =  MatchUint32KeywordDelayed((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
           break;
                  }
                  return result;
              }
            
/// <summary>
/// Selects the family that apply handles: 3 Ulong, 2 Long, 1 Uinteger, 0 Uint32. Any other value
/// matches no case, so candname stays null, the empty-stream test after the switch is false, and
/// apply returns null without throwing.
/// </summary>
public
  int closureid = 0;
    /// <summary>
    /// Only cid is stored here, and env is handed to the base constructor. globals is not kept, so
    /// the null that getcopy passes for it changes nothing.
    /// </summary>
    public IntegerTypeConversionClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): 
                         base (env){
                            closureid = cid;
                         }
	
			/// <summary>
			/// exp acts as a mode flag as well as a fallback value. When it is
			/// UpgradeSymbols.Callxoperator, every match frame goes through call by flatmap, giving
			/// a stream of names. Otherwise only the head of the match stream is used, giving a
			/// single name. args is matched for the family picked by closureid.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
              {Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable candname = null;
                  // candname is compared by reference with KStream.theEmptyStream. Failure is
                  // recognised here only when a matcher returns that exact object, as Match*Args
                  // does for a wrong argument count.
                  switch ( closureid ) {
                case 3: candname = MatchUlongArgs(args, env, globals);
// With no Callxoperator, the head of the match stream is cast to a Frame, adjoined to the closure
// environment and passed to SelectUlongConversion, which gives ConvertToUInt32Name. With
// Callxoperator, label 7 sends every frame through call instead.
if (! (candname==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) { if (! (exp==UpgradeSymbols.Callxoperator) ) 
                          result =  SelectUlongConversion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)candname.getHead()), globals);
else result = candname.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals)); }
break;
                case 2: candname = MatchLongArgs(args, env, globals);
// Long case, with the same shape as Ulong but using SelectLongConversion directly or label 5
// through call. Either path gives ConvertToInt32Name.
if (! (candname==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) { if (! (exp==UpgradeSymbols.Callxoperator) ) 
                          result =  SelectLongConversion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)candname.getHead()), globals);
else result = candname.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals)); }
break;
                case 1: candname = MatchUintegerArgs(args, env, globals);
// Uinteger case, using label 3 under Callxoperator. The name is ConvertToUInt32Name when
// IncVarSizeStar is not Globals.FALSE and ConvertToUInt16Name when it is.
if (! (candname==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) { if (! (exp==UpgradeSymbols.Callxoperator) ) 
                          result =  SelectUintegerConversion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)candname.getHead()), globals);
else result = candname.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, globals)); }
break;
                case 0: candname = MatchUint32Args(args, env, globals);
// Uint32 case, using label 1 under Callxoperator and the same IncVarSizeStar choice as Uinteger.
if (! (candname==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) { if (! (exp==UpgradeSymbols.Callxoperator) ) 
                          result =  SelectUint32Conversion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)candname.getHead()), globals);
else result = candname.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals)); }
break;
}
// No match was found. Under Callxoperator an empty stream is returned; a bare symbol in exp is
// handed back unchanged; anything else raises OutOfTheLanguageException carrying exp. For example,
// a call with two arguments fails the one-argument check in Match*Args and ends here.
if (candname==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp==UpgradeSymbols.Callxoperator) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
                    result = exp;
                  else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                  }
                  return result;
              }
              
              /// <summary>
              /// Rebinds the same family, chosen by closureid, to the environment it is given.
              /// </summary>
              public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
                              Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                              ) {
                              return new IntegerTypeConversionClosure(closureid, env, null);
                         }
        /// <summary>
        /// Accepts only a one-element argument list, with exp non-nil and its cdr nil. So (x)
        /// reaches MatchUlongType with x, while () or (x y) return the empty stream. Matching
        /// starts from PairFrame.nil, and no matcher in this class adds to the frame, so a
        /// successful match yields that same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUlongArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) result = MatchUlongType(exp.car, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Runs the AmpUlong check immediately and interleaves its result with a GenericPromise for
        /// label 6. The promise carries exp, cframen, env and globals so that call can run
        /// MatchUlongKeywordDelayed when the promise is forced. cframen is the same frame as
        /// cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUlongType( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframen = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = MatchUlongAmp(exp, cframe, env, globals);  return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, cframen, env, globals));
 }
        /// <summary>
        /// Target of label 6 in call. It only forwards to MatchUlongKeyword, whose parameter order
        /// matches the casts of state[0] to state[3].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUlongKeywordDelayed( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchUlongKeyword(exp, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Succeeds when WfeHelper.wfeFunctorCheckExpression accepts exp against KeywordUlong. exp
        /// is then replaced by the helper's result, which is cast to Compound, and its cdr goes to
        /// MatchUlongKeywordEnd. A null from the helper leaves the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUlongKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordUlong)) != null) result = MatchUlongKeywordEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        /// <summary>
        /// The keyword form must have nothing after its head. A nil cdr returns cframe itself as
        /// the Flowable result; any remaining parts give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUlongKeywordEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// The same check as MatchUlongKeyword but against AmpUlong. This is the half that
        /// MatchUlongType runs without delay.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUlongAmp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpUlong)) != null) result = MatchUlongAmpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        /// <summary>
        /// Like MatchUlongKeywordEnd: a nil cdr yields cframe, and anything else yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUlongAmpEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// The Ulong family always yields ConvertToUInt32Name. Neither env nor globals is read, so
        /// the adjoined match frame has no effect.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectUlongConversion( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = VbNameTable.ConvertToUInt32Name;
            return result;
 }
        /// <summary>
        /// The same one-argument check as MatchUlongArgs, leading into the Long matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) result = MatchLongType(exp.car, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Checks AmpLong immediately and places the KeywordLong check behind a promise with label
        /// 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongType( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframen = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = MatchLongAmp(exp, cframe, env, globals);  return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, cframen, env, globals));
 }
        /// <summary>
        /// Target of label 4 in call, forwarding to MatchLongKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongKeywordDelayed( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchLongKeyword(exp, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Checks exp against KeywordLong and then requires an empty remainder through
        /// MatchLongKeywordEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordLong)) != null) result = MatchLongKeywordEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongKeywordEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// Checks exp against AmpLong, the eager half of MatchLongType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongAmp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null) result = MatchLongAmpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongAmpEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// Always yields ConvertToInt32Name, without consulting the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectLongConversion( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = VbNameTable.ConvertToInt32Name;
            return result;
 }
        /// <summary>
        /// The same one-argument check, leading into the Uinteger matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUintegerArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) result = MatchUintegerType(exp.car, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Checks AmpUinteger immediately and places the KeywordUinteger check behind a promise
        /// with label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUintegerType( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframen = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = MatchUintegerAmp(exp, cframe, env, globals);  return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, cframen, env, globals));
 }
        /// <summary>
        /// Target of label 2 in call, forwarding to MatchUintegerKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUintegerKeywordDelayed( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchUintegerKeyword(exp, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Checks exp against KeywordUinteger and then requires an empty remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUintegerKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordUinteger)) != null) result = MatchUintegerKeywordEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUintegerKeywordEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// Checks exp against AmpUinteger, the eager half of MatchUintegerType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUintegerAmp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpUinteger)) != null) result = MatchUintegerAmpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUintegerAmpEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// env here is the closure environment with the match frame adjoined. Because that frame
        /// adds no bindings, IncVarSizeStar resolves from the closure's own environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectUintegerConversion( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // The head of the lookup is compared by reference with Globals.FALSE. A head of FALSE
            // gives ConvertToUInt16Name, and any other value, even one that is not a boolean,
            // gives ConvertToUInt32Name.
            if (env.lookupVariable(UpgradeSymbols.IncVarSizeStar).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = VbNameTable.ConvertToUInt32Name; else result = VbNameTable.ConvertToUInt16Name;
            return result;
 }
        /// <summary>
        /// The same one-argument check, leading into the Uint32 matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUint32Args( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) result = MatchUint32Type(exp.car, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Checks AmpUint32 immediately and places the KeywordUint32 check behind a promise with
        /// label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUint32Type( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframen = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = MatchUint32Amp(exp, cframe, env, globals);  return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, cframen, env, globals));
 }
        /// <summary>
        /// Target of label 0 in call, forwarding to MatchUint32Keyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUint32KeywordDelayed( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchUint32Keyword(exp, cframe, env, globals);
            return result;
 }
        /// <summary>
        /// Checks exp against KeywordUint32 and then requires an empty remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUint32Keyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordUint32)) != null) result = MatchUint32KeywordEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUint32KeywordEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// Checks exp against AmpUint32, the eager half of MatchUint32Type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUint32Amp( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpUint32)) != null) result = MatchUint32AmpEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);  return result;
 }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUint32AmpEnd( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) result = cframe;  return result;
 }
        /// <summary>
        /// Uses the same rule as SelectUintegerConversion, so the Uinteger and Uint32 forms produce
        /// the same name under the same IncVarSizeStar setting. Changing one without the other
        /// would make them differ.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectUint32Conversion( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            if (env.lookupVariable(UpgradeSymbols.IncVarSizeStar).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = VbNameTable.ConvertToUInt32Name; else result = VbNameTable.ConvertToUInt16Name;
            return result;
 }
}
}
