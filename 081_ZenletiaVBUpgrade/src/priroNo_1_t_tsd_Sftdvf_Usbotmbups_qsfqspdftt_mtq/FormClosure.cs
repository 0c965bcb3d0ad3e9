/*
 * Rewrites a call form by matching its argument list against one of four fixed patterns, chosen by
 * closureid. Each pattern matcher walks the Compound argument list and returns a Frame of bindings
 * on success, or KStream.theEmptyStream on failure. apply then takes one of two paths. It can
 * adjoin the frame to env and run the matching body directly. If exp is SymbolTable2.z1241809, it
 * instead flatmaps the match stream through call with the same label. The labels in call must stay
 * in step with the cases in apply and with the body each case runs.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq {
		/// <summary>
		/// Closure atom whose behaviour is chosen entirely by closureid; env comes from the base
		/// class and is the scope every body looks variables up in.
		/// </summary>
		[System.Serializable()]
        public class FormClosure : ClosureAtom
        {
           /// <summary>
           /// Selects the pattern and body used by both apply and call; only 0 to 3 have cases.
           /// </summary>
           public int closureid = 0;

           // We must keep a record of our closure id.
           public FormClosure(int cid, Environment env, Globals globals) : base(env) {
               // globals is not stored, which is why getcopy can pass null for it.
               this.closureid = cid;
           }

           /// <summary>
           /// push holds the matcher's result and res holds the value returned. An id outside 0 to
           /// 3 hits no case, so push stays null, the empty-stream test below fails and null is
           /// returned.
           /// </summary>
           public override Flowable apply(Compound args, Flowable exp, Globals globals)
           {
                Flowable res = null;
                Flowable push = null;
                switch(closureid) {
                    case 3: 	push = MatchTripleBindings(args, env, globals);
                        // Reference comparison: the matchers signal failure by returning the
                        // shared KStream.theEmptyStream instance itself.
                        if( push != KStream.theEmptyStream ) {
                            // When exp is SymbolTable2.z1241809, the frame is not used here but
                            // handed through flatmap. flatmap calls back into call with label 3
                            // and globals as state[0].
                            if( exp != SymbolTable2.z1241809 ) res = (Flowable) ApplyTripleBindings(env.adjoin((Frame) push.getHead()), globals);
                            else res = push.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                        break;
					case 2: 	push = MatchDefaultBinding(args, env, globals);
                        if( push != KStream.theEmptyStream ) {
                            if( exp != SymbolTable2.z1241809 ) res = (Flowable) ApplyFalseBinding(env.adjoin((Frame) push.getHead()), globals);
                            else res = push.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                        break;

                    case 1: 	push = MatchFlagBindings(args, env, globals);
                        if( push != KStream.theEmptyStream ) {
                            if( exp != SymbolTable2.z1241809 ) res = (Flowable) ApplyFalseTail(env.adjoin((Frame) push.getHead()), globals);
                            else res = push.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                        break;

                    case 0: 	push = BeginSegmentBinding(args, env, globals);
                        if( push != KStream.theEmptyStream ) {
                            if( exp != SymbolTable2.z1241809 ) res = (Flowable) ReturnFalse(env.adjoin((Frame) push.getHead()), globals);
                            else res = push.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                        break;
				};

                // The no-match fallback. If exp is SymbolTable2.z1241809, the result is an empty
                // stream. Otherwise a symbol exp is returned unchanged, and any other exp raises
                // OutOfTheLanguageException.
                if ( push == KStream.theEmptyStream ) {
                   if ( exp == SymbolTable2.z1241809 )  res = KStream.theEmptyStream;
                   else {
                        if(exp is SymbolAtom) res = exp;
                        else throw new OutOfTheLanguageException(exp);
                   }
                }

                return res;
         }

		/// <summary>
		/// Callback target for GenericInternalFunction. The label is the closureid passed in apply,
		/// and state[0] must be the Globals packed there.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable res = null;
				switch(label) {
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult, a shared field that each call overwrites,
					// before being passed to the body.
					case 3: 	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						res = ApplyTripleBindings(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 2: 	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						res = ApplyFalseBinding(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 1: 	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						res = ApplyFalseTail(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					case 0: 	InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						res = ReturnFalse(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
				}
				return res;
		}

		/// <summary>
		/// Rebuilds the same pattern with a new environment; globals may be null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
				return new FormClosure(closureid, env, null);
		}

		/// <summary>
		/// Pattern for id 3 needs exactly four items. The first three are bound to m242574, m242156
		/// and z1242157. The fourth must be a functor form checked against m243308.
		/// </summary>
		public Flowable MatchTripleBindings( Compound exp, Environment env, Globals globals ) {
                Frame cframe = PairFrame.nil;
                if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.m242574, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.m242156, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.z1242157, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				// The last item must also end the list; a fifth item makes the match fail.
				if(exp != Compound.nil && exp.cdr == Compound.nil){
					return MatchFunctorThenBind( exp.car , cframe, env, globals);}
				else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// A non-null check result is treated as a Compound whose cdr is the functor's argument
		/// list.
		/// </summary>
		public Flowable MatchFunctorThenBind (Sexp exp, Frame cframe, Environment env, Globals globals ) {
				Sexp pattern_arguments_checker_0001 = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m243308);
				if(pattern_arguments_checker_0001 != null)
				return BindLastArgument(((Compound) pattern_arguments_checker_0001).cdr, cframe, env, globals);
				else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The functor form must have exactly one argument, which is bound to z1243289; the
		/// finished frame itself is the success value.
		/// </summary>
		public Flowable BindLastArgument (Compound exp, Frame cframe, Environment env, Globals globals ) {
				if(exp != Compound.nil && exp.cdr == Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.z1243289, (Flowable) exp.car ));
					return cframe;}
				else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// Looks up m242210 in env and applies it to a four-item list built from the four bound
		/// values, in matched order.
		/// </summary>
		public Flowable ApplyTripleBindings( Environment env, Globals globals ) {
			return env.lookupVariable(SymbolTable2.m242210).apply(env.lookupVariable(SymbolTable2.m242574).crossCons(env.lookupVariable(SymbolTable2.m242156).crossCons(env.lookupVariable(SymbolTable2.z1242157).crossCons(env.lookupVariable(SymbolTable2.z1243289).crossCons(Compound.nil)))), null, globals );
		}	
		/// <summary>
		/// Pattern for id 2 needs four items. The first is bound to m242574, the second must equal
		/// Globals.TRUE, and the third is bound to z1242157. The last must be a form checked
		/// against m242058.
		/// </summary>
		public Flowable MatchDefaultBinding( Compound exp, Environment env, Globals globals ) {
                Frame cframe = PairFrame.nil;
                if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.m242574, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				// The TRUE item is checked but not bound; ApplyFalseBinding puts FALSE in its
				// place.
				if(exp != Compound.nil && exp.car.equalp(Globals.TRUE)){
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.z1242157, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil && exp.cdr == Compound.nil){
					return MatchFunctorOnTail( exp.car , cframe, env, globals);}
				else { return KStream.theEmptyStream; }
		}
		public Flowable MatchFunctorOnTail (Sexp exp, Frame cframe, Environment env, Globals globals ) {
				Sexp pattern_arguments_checker_0001 = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m242058);
				if(pattern_arguments_checker_0001 != null)
				return BindPairArguments(((Compound) pattern_arguments_checker_0001).cdr, cframe, env, globals);
				else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The form needs exactly two arguments. Only the first is bound to z1243289 and the second
		/// is skipped. For example, a form with arguments x y binds z1243289 to x and drops y.
		/// </summary>
		public Flowable BindPairArguments (Compound exp, Frame cframe, Environment env, Globals globals ) {
				if(exp.Length()==2){
					cframe = cframe.addBinding( new Binding( SymbolTable2.z1243289, (Flowable) exp.car ));
					exp = exp.cdr;
					exp = exp.cdr;
					return cframe;}
				else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// Same call shape as ApplyTripleBindings, but the second position is Globals.FALSE instead
		/// of a bound variable.
		/// </summary>
		public Flowable ApplyFalseBinding( Environment env, Globals globals ) {
			return env.lookupVariable(SymbolTable2.m242210).apply(env.lookupVariable(SymbolTable2.m242574).crossCons(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.z1242157).crossCons(env.lookupVariable(SymbolTable2.z1243289).crossCons(Compound.nil)))), null, globals );
		}	
		/// <summary>
		/// Pattern for id 1 needs four items. The first two are bound to m242574 and m242156, the
		/// third must equal Globals.TRUE, and the fourth must be a form checked against m242186.
		/// </summary>
		public Flowable MatchFlagBindings( Compound exp, Environment env, Globals globals ) {
                Frame cframe = PairFrame.nil;
                if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.m242574, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.m242156, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil && exp.car.equalp(Globals.TRUE)){
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil && exp.cdr == Compound.nil){
					return MatchFunctorOnFlag( exp.car , cframe, env, globals);}
				else { return KStream.theEmptyStream; }
		}
		public Flowable MatchFunctorOnFlag (Sexp exp, Frame cframe, Environment env, Globals globals ) {
				Sexp pattern_arguments_checker_0001 = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.m242186);
				if(pattern_arguments_checker_0001 != null)
				return BindSecondArgument(((Compound) pattern_arguments_checker_0001).cdr, cframe, env, globals);
				else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The m242186 form takes exactly two arguments. The first is bound to z1243289, and the
		/// second must itself be a form checked against z1242189.
		/// </summary>
		public Flowable BindSecondArgument (Compound exp, Frame cframe, Environment env, Globals globals ) {
				if(exp != Compound.nil){
					cframe = cframe.addBinding( new Binding( SymbolTable2.z1243289, (Flowable) exp.car ));
					exp = exp.cdr;}
				else { return KStream.theEmptyStream; }
				if(exp != Compound.nil && exp.cdr == Compound.nil){
					return MatchFunctorOnRest( exp.car , cframe, env, globals);}
				else { return KStream.theEmptyStream; }
		}
		public Flowable MatchFunctorOnRest (Sexp exp, Frame cframe, Environment env, Globals globals ) {
				Sexp pattern_arguments_checker_0001 = WfeHelper.wfeFunctorCheckExpression(exp,SymbolTable2.z1242189);
				if(pattern_arguments_checker_0001 != null)
				return RequireEmptyTail(((Compound) pattern_arguments_checker_0001).cdr, cframe, env, globals);
				else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The nested z1242189 form must have no arguments at all for the match to succeed.
		/// </summary>
		public Flowable RequireEmptyTail (Compound exp, Frame cframe, Environment env, Globals globals ) {
				if(exp == Compound.nil){
					return cframe;
					}
				else { return KStream.theEmptyStream; }
		}
		/// <summary>
		/// Calls m242210 on the two leading bindings, then Globals.FALSE where TRUE was matched,
		/// then z1243289.
		/// </summary>
		public Flowable ApplyFalseTail( Environment env, Globals globals ) {
			return env.lookupVariable(SymbolTable2.m242210).apply(env.lookupVariable(SymbolTable2.m242574).crossCons(env.lookupVariable(SymbolTable2.m242156).crossCons(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.z1243289).crossCons(Compound.nil)))), null, globals );
		}	
		/// <summary>
		/// Pattern for id 0 has no conditions and never returns the empty stream, so case 0 matches
		/// any argument list, including an empty one.
		/// </summary>
		public Flowable BeginSegmentBinding( Compound exp, Environment env, Globals globals ) {
                Frame cframe = PairFrame.nil;
                return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrame( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {	// Build substitution frame!!!
                // Binds z1243287 to a SegmentAtom spanning the whole argument list, ending at
                // Compound.nil.
                return cframe = cframe.addBinding( new Binding( SymbolTable2.z1243287, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil) ));
		}
		/// <summary>
		/// The id 0 body ignores the bindings and always yields Globals.FALSE.
		/// </summary>
		public Flowable ReturnFalse( Environment env, Globals globals ) {
			return Globals.FALSE;
		}
        }
}
