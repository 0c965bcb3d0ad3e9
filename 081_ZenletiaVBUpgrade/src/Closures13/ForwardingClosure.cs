/*
 * Lets the interpreter call one of several fixed forwarding behaviours as a closure value. In each
 * of the two closure classes, an integer id given at construction picks one pair of helper
 * methods. The bind helper accepts only a single-element argument list and wraps that element in a
 * fresh frame. The apply helper then looks up TargetProcedure in the environment extended by that
 * frame and calls it with a one-element list kept in static ClosureCache fields. When the argument
 * list has any other shape, apply falls back on its exp parameter: the empty marker gives the
 * empty stream, a symbol is returned unchanged, and anything else raises
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13
{
    /// <summary>
    /// A closure value whose behaviour is fixed by closureid among four bind-then-apply pairs.
    /// Beyond what ClosureAtom holds, an instance carries only that id, which is why getcopy needs
    /// nothing but the id and an environment.
    /// </summary>
    [Serializable]
    public class ForwardingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
        /// <summary>
        /// Returns a frame binding ArgumentVariable to the sole element of exp when exp is a
        /// one-element list, and theEmptyStream otherwise. apply uses that sentinel to choose
        /// between forwarding and its fallback. The env and globals parameters are not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			// Starts from the empty frame, so a frame returned from here holds exactly one
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exp only when it is non-nil and its cdr is nil. Example: (a) passes because
			// its cdr is nil. (a b) fails the cdr test and nil fails the first test, and both get
			// theEmptyStream.
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       // The element is cast to Flowable, so a one-element list whose element is
				       // not a Flowable raises InvalidCastException here instead of reaching
				       // apply's fallback.
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       // The frame is returned as the Flowable result; apply later takes getHead()
				       // of it and casts that to Frame.
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Looks up TargetProcedure in env and calls it with the cached single-element list built
        /// from ClosureCache.HeadArgument. env is the one apply extended with the BindHeadFrame
        /// frame. The value bound to ArgumentVariable is not itself passed to the target by this
        /// method.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			// The lookup runs in the adjoined environment, so it searches the new frame and then
			// whatever the closure's captured environment provides.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			// The cast to object forces a plain reference null test, bypassing any == overload.
			// The list is built on the first call and then reused by every later call from any
			// ForwardingClosure instance, because the ClosureCache field is reached through the
			// type and shared.
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.HeadArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.HeadArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.HeadArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			// Passes null as the target's exp, so the target gets no fallback expression of its
			// own. Its return value goes straight back to apply.
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.HeadArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
        
        /// <summary>
        /// Bind step for id 2. Its one-element test and single binding match BindHeadFrame exactly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Apply step for id 2: the same lookup and call as ApplyHeadArgs, but with the TailArgs
        /// list built once from ClosureCache.TailArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.TailArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.TailArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.TailArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.TailArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
        
        /// <summary>
        /// Bind step for id 1, with the same accept-or-sentinel rule as BindHeadFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Apply step for id 1: forwards to TargetProcedure with the RestArgs list, built on first
        /// use from ClosureCache.RestArgument and reused afterwards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.RestArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.RestArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.RestArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.RestArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
        
        /// <summary>
        /// Bind step for id 0, with the same accept-or-sentinel rule as BindHeadFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Apply step for id 0: forwards with the SecondArgs list, built on first use from
        /// ClosureCache.SecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.SecondArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.SecondArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.SecondArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.SecondArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
		
        /// <summary>
        /// Selects the helper pair in apply: 3, 2, 1 and 0 map to the Head, Tail, Rest and Second
        /// pairs. The field is public and writable, so a change after construction changes which
        /// pair later calls use.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is ignored, which is why getcopy can pass null. env goes to
        /// ClosureAtom and is the environment apply later extends with the bound frame.
        /// </summary>
        public ForwardingClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
            {
            closureid = cid;
            }
        
        		/// <summary>
        		/// Entry point called with the argument list in args. It binds, and on success
        		/// applies in the captured env adjoined with the bound frame. When binding is
        		/// rejected, the exp parameter decides the result.
        		/// </summary>
        		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// Stays null when closureid matches no case, since no branch then assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			// Holds the bind step's result, which is compared by reference with theEmptyStream
			// both inside the case and after the switch. For this to work, the bind helpers must
			// return that exact shared instance.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_value_f_aux_eval_closure = null;
			
			// Any id other than 0 to 3 skips every case and leaves both locals null.
			switch (closureid){
			        case 3: 
                        ret_value_f_aux_eval_closure = this.BindHeadFrame(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           // Extends the captured env with the frame taken from the bind result
                           // and passes it to the apply step. That step's return value becomes the
                           // call's result.
                           result = this.ApplyHeadArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			        case 2: 
                        ret_value_f_aux_eval_closure = this.BindTailFrame(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           result = this.ApplyTailArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			        case 1: 
                        ret_value_f_aux_eval_closure = this.BindRestFrame(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           result = this.ApplyRestArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			        case 0: 
                        ret_value_f_aux_eval_closure = this.BindSecondFrame(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           result = this.ApplySecondArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			    }
			// Entered only when the bind step rejected args. A successful forward skips this block
			// even if the target returned theEmptyStream, because the test is on the bind result
			// and not on result.
			if (ret_value_f_aux_eval_closure == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			    {
				// Reference comparison with the shared marker: an exp equal to
				// ClosureSymbols.EmptyMarker makes a rejected call yield the empty stream instead
				// of an error.
				if (exp == ClosureSymbols.EmptyMarker)
				    {
				    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				    }
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				    { 
				    // A symbol exp becomes the call's value. For example, a call with two
				    // arguments and a symbol exp returns that symbol.
				    result = exp; 
				    }
				else
				    {
				    // Any other exp ends a rejected call with OutOfTheLanguageException carrying
				    // that exp.
				    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				    }
			    }
		    
			// Returns either the forwarded result or the fallback value chosen above.
			return result;
			}

        				/// <summary>
        				/// Produces a closure with the same id bound to the given env. Passing null
        				/// for globals is possible because the constructor ignores that parameter.
        				/// </summary>
        				public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
				{
				// The copy shares nothing mutable with this instance except the static
				// ClosureCache lists both of them read.
				return new global::Zenletia.VBUpgrade.Closures13.ForwardingClosure(closureid, env , null);
				}
			}
        
        /// <summary>
        /// Built the same way as ForwardingClosure but reads its own Dispatch… fields in
        /// ClosureCache. Ids 3, 2, 1 and 0 select the DispatchHead, DispatchTail, DispatchRest and
        /// DispatchSecond pairs.
        /// </summary>
        [Serializable]
    public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
        /// <summary>
        /// Bind step for id 3. It returns a one-binding frame for a one-element list and
        /// theEmptyStream for nil or any longer list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDispatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: (a) passes since its cdr is nil; (a b) and nil both fail and send apply to
			// its fallback.
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       // As in the other bind helpers, the cast to Flowable throws
				       // InvalidCastException when the sole element is not a Flowable.
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Apply step for id 3: looks up TargetProcedure in the adjoined environment and calls it
        /// with DispatchHeadArgs. These cache fields are separate from ForwardingClosure's, so the
        /// two classes can forward different cached arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDispatchHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			// Built from DispatchHeadArgument on the first call and reused by every
			// DispatchClosure instance after that; the object cast keeps the null test a reference
			// check.
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchHeadArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchHeadArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchHeadArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			// The target receives null as its exp, and its return value becomes apply's result
			// unchanged.
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchHeadArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
        
        /// <summary>
        /// Bind step for id 2, with the same one-element rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDispatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Apply step for id 2, forwarding the DispatchTailArgs list built once from
        /// DispatchTailArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDispatchTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchTailArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchTailArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchTailArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchTailArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
        
        /// <summary>
        /// Bind step for id 1, with the same one-element rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDispatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Apply step for id 1, forwarding the DispatchRestArgs list built once from
        /// DispatchRestArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDispatchRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchRestArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchRestArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchRestArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchRestArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
        
        /// <summary>
        /// Bind step for id 0, with the same one-element rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDispatchSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
				       frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				       return frame;
				}
			    else
			        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        
        /// <summary>
        /// Apply step for id 0, forwarding the DispatchSecondArgs list built once from
        /// DispatchSecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDispatchSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(ClosureSymbols.TargetProcedure);
			if ((object)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchSecondArgs == null)
			    global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchSecondArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchSecondArgument, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
			return procedure.apply(global::Zenletia.VBUpgrade.Closures13.ClosureCache.DispatchSecondArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals );
			}
		
        /// <summary>
        /// Chooses the helper pair in apply. It is public and writable, so reassigning it redirects
        /// later calls.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is ignored and env is handed to ClosureAtom as the captured environment.
        /// </summary>
        public DispatchClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
            {
            closureid = cid;
            }
        
        		/// <summary>
        		/// Same bind, adjoin, apply and fallback flow as ForwardingClosure.apply, using the
        		/// Dispatch helpers.
        		/// </summary>
        		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_value_f_aux_eval_closure = null;
			
			// Ids outside 0 to 3 match no case, leaving result and the bind value null.
			switch (closureid){
			        case 3: 
                        ret_value_f_aux_eval_closure = this.BindDispatchHead(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           // The bind value's getHead() is cast to Frame and adjoined to the
                           // captured env before the apply step runs.
                           result = this.ApplyDispatchHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			        case 2: 
                        ret_value_f_aux_eval_closure = this.BindDispatchTail(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           result = this.ApplyDispatchTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			        case 1: 
                        ret_value_f_aux_eval_closure = this.BindDispatchRest(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           result = this.ApplyDispatchRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			        case 0: 
                        ret_value_f_aux_eval_closure = this.BindDispatchSecond(args, env,  globals); 
                        if (ret_value_f_aux_eval_closure != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                           {
                           result = this.ApplyDispatchSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_value_f_aux_eval_closure.getHead()),  globals);
				           }
                        break;
			    }
			// Checks the bind value, not result, so a forward that itself returns theEmptyStream
			// is still passed through unchanged.
			if (ret_value_f_aux_eval_closure == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			    {
				// A rejected call whose exp is the shared EmptyMarker yields the empty stream.
				if (exp == ClosureSymbols.EmptyMarker)
				    {
				    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				    }
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				    { 
				    // A rejected call whose exp is a symbol returns that symbol.
				    result = exp; 
				    }
				else
				    {
				    // Every other rejected call throws OutOfTheLanguageException with exp.
				    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				    }
			    }
		    
			// Returns the forwarded value or the fallback chosen above.
			return result;
			}
        
        		/// <summary>
        		/// Rebinds the same dispatch choice to a new environment; null for globals is
        		/// accepted because the constructor does not use it.
        		/// </summary>
        		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
				{
				return new global::Zenletia.VBUpgrade.Closures13.DispatchClosure(closureid, env , null);
				}
			}
}
