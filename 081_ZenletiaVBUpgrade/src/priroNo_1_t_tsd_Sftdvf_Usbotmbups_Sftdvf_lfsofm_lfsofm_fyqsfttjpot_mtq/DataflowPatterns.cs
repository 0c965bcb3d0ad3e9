/*
 * Pattern matchers for the Kablok runtime. Each Property subclass registers itself in the
 * environment in its constructor, and its smatch turns an expression into a stream of frames. The
 * shared KStream.theEmptyStream means no match, and a returned Frame, which is itself a Flowable,
 * is a single success. SequencePattern walks a list: its head must equal one of four keyword
 * tokens, tried lazily through labelled continuations that call dispatches, and each later element
 * is accepted without adding bindings. TypePattern asks AMHelper.isType about RRescueConstant.
 * CaptureMatcher and TailCaptureMatcher bind the expression to XSymbol and keep that frame only
 * when BooleanP or StringP does not answer FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
namespace   Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	
	
	/// <summary>
	/// Matches a list whose first element is one of four keyword tokens. The token matchers add no
	/// bindings of their own, so a successful match hands back a frame built from the one smatch
	/// passes in.
	/// </summary>
	[System.Serializable]
	public class SequencePattern:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		
		
		        /// <summary>
		        /// Entry point used by smatch. The checked expression replaces exp, and a null
		        /// check result yields the empty stream. Any non-null result is cast to Compound,
		        /// so the checker must return a list-shaped value here, or the cast throws.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null){
 		   
		      return MatchElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
		   } else {
		   
		      return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		   }

        }
		
		        /// <summary>
		        /// An empty list (Compound.nil) fails outright, so a sequence needs at least its
		        /// head token. Otherwise the head is matched against the token alternatives. Each
		        /// frame that yields flows through flatmap into call label 4, which matches the
		        /// tail (cdr) starting from that frame.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
            if (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
 		   
		       // The state array {cdr, env, globals} must keep the order that label 4 in call
		       // reads as state[0..2]. The frame arrives as arg.
		       return MatchFirstElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{exp.cdr, env, globals}));
		    } else {
		    
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }

        }
		
		
		        /// <summary>
		        /// Starts the tail walk with the tail as both the moving cursor and iseg.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		     return MatchRemaining(exp,exp, cframe, env, globals);

        }
		
		        /// <summary>
		        /// Walks the tail in a loop while each element yields exactly one frame. It
		        /// switches to a flatmap continuation (label 3) only when an element yields a
		        /// multi-frame stream, resuming from the current cursor for each frame. Example,
		        /// tail (a b): a yields a singleton, so the cursor moves to (b); b does the same;
		        /// the cursor becomes nil and MatchEnd succeeds.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemaining (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		    Flowable thematch = default(Flowable);
		    
		    // frame is the working frame that moves forward with the loop. cframe stays as
		    // received, because both MatchEnd calls use it.
		    Frame frame = cframe;
		    while(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
 		   
		       // Failure is detected by reference equality with the shared empty stream. A failure
		       // at any element ends the whole match.
		       if (!((object)(thematch = PassFrame(exp.car, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
		    
		          // The cursor advances before branching, so both the singleton path and the
		          // flatmap continuation resume after the element just matched.
		          exp = exp.cdr;
		    
		          if ((bool)thematch.isSingletonStream()){
		    
		             // For a singleton, the loop unwraps its head as the next frame instead of
		             // building a continuation. This keeps long lists from nesting flatmaps.
		             frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)thematch.getHead());
		          } else {
		    
		             // The order {exp, iseg, env, globals} must match what label 3 in call reads.
		             // exp here is already past the current element.
		             return thematch.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[]{exp, iseg, env, globals}));
		          }
		       } else {
		    
		          // exp is still non-nil at this point, so MatchEnd yields the empty stream.
		          return  MatchEnd(exp,cframe, env, globals);
		       }
		    }
		    // The loop only exits once exp is nil, so this returns the cframe this call received.
		    return  MatchEnd(exp,cframe, env, globals);

        }
		
		        /// <summary>
		        /// Accepts any element and returns the frame itself as a one-frame result. It fails
		        /// only if that frame object is theEmptyStream.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		     return cframe;

        }
		
		        /// <summary>
		        /// Succeeds only when the whole list has been consumed. Leftover elements mean no
		        /// match.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
 		   
		      return (Flowable)  cframe;
		   } else {
		    
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }

        }
		
		        /// <summary>
		        /// Tries the head against IdKeyword first (D), then lazily against DotKeyword (C),
		        /// GenericIdKeyword (B) and ValInArrayKeyword (A). The later ones run through the
		        /// promise chain labels 2, 1 and 0. interleave merges the results, so a frame from
		        /// any matching alternative reaches the stream.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		    // The promise captures the incoming frame as cframe0, and each later alternative is
		    // tried against that same frame.
		    Frame cframe0 = cframe;
		    Flowable thematch = null;
		    
		    thematch = MatchTokenD(exp, cframe, env, globals);
		    
		     return thematch.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 2, new object[]{exp, cframe0, env, globals}));

        }
		
		
		        /// <summary>
		        /// Matches when exp equals ValInArrayKeyword by equalp, or is a typed expression
		        /// whose inner expression equals it. On success the frame comes back unchanged;
		        /// otherwise the result is the empty stream.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTokenA (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
            if (!((exp.equalp((Sexp)ExpressionSymbols.ValInArrayKeyword) || ((bool)exp.typedExpressionp() && ((Sexp)exp.getExpression()).equalp((Sexp)ExpressionSymbols.ValInArrayKeyword))))){
 		   
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    
		     return cframe;

        }
		
		        /// <summary>
		        /// Same test as MatchTokenA, against GenericIdKeyword.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTokenB (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
            if (!((exp.equalp((Sexp)ExpressionSymbols.GenericIdKeyword) || ((bool)exp.typedExpressionp() && ((Sexp)exp.getExpression()).equalp((Sexp)ExpressionSymbols.GenericIdKeyword))))){
 		   
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    
		     return cframe;

        }
		
		        /// <summary>
		        /// Same test as MatchTokenA, against DotKeyword.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTokenC (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
            if (!((exp.equalp((Sexp)ExpressionSymbols.DotKeyword) || ((bool)exp.typedExpressionp() && ((Sexp)exp.getExpression()).equalp((Sexp)ExpressionSymbols.DotKeyword))))){
 		   
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    
		     return cframe;

        }
		
		        /// <summary>
		        /// Same test as MatchTokenA, against IdKeyword. It is the first alternative
		        /// MatchFirstElement tries.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTokenD (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
            if (!((exp.equalp((Sexp)ExpressionSymbols.IdKeyword) || ((bool)exp.typedExpressionp() && ((Sexp)exp.getExpression()).equalp((Sexp)ExpressionSymbols.IdKeyword))))){
 		   
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    
		     return cframe;

        }
        /// <summary>
        /// Dispatches the continuations created in this class by their label, and each label has
        /// its own state layout. The flatmap labels 4 and 3 take the frame from arg. The promise
        /// labels 2, 1 and 0 read the frame from state[1]. A label outside 0–4 returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg){       Flowable fres = null;
           switch(label){
           // Label 4 continues after the head token by matching the tail (state[0]) from the frame
           // in arg.
           case 4: 
            
            { fres = MatchAllElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object)state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(object)state[2]);
            }   break; 
            // Label 3 resumes the tail walk for one frame of a multi-frame element result.
            case 3: 
            fres = MatchRemaining((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object)state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(object)state[3]); break; 
            // Label 2 tries DotKeyword and chains label 1 with the same four state values for the
            // next alternative.
            case 2: 
            
            { fres = MatchTokenC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((object)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object)state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(object)state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 1, new object[]{state[0], state[1], state[2], state[3]}));
            }   break; 
            // Label 1 tries GenericIdKeyword and chains label 0.
            case 1: 
            
            { fres = MatchTokenB((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((object)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object)state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(object)state[3]).interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[]{state[0], state[1], state[2], state[3]}));
            }   break; 
            // Label 0 is the last alternative (ValInArrayKeyword) and chains nothing further.
            case 0: 
            
            { fres = MatchTokenA((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((object)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)((object)state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(object)state[3]);
            }   break;   }
             return fres;
        }
        /// <summary>
        /// Sets type and registers this instance in the given environment, both under RIdReference,
        /// so constructing it has that side effect on e.
        /// </summary>
        public SequencePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            this.env=e;
            this.globals=g;
            this.type = ExpressionSymbols.RIdReference;
            this.env.defineVariable(ExpressionSymbols.RIdReference,this);
        }
        /// <summary>
        /// Matching starts from the empty frame PairFrame.nil, so the result frames carry no
        /// bindings from this pattern.
        /// </summary>
        public override Flowable smatch(Sexp exp,
                        Environment env,
                        Globals globals)
        {
            Flowable thematch = default(Flowable);
            Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            
            thematch = MatchSequence(exp, cframe, env, globals);
            
            return thematch;
        }
	}
	/// <summary>
	/// Succeeds on any expression that AMHelper.isType classifies as RRescueConstant in the given
	/// environment. It registers itself under RIdentifier.
	/// </summary>
	[System.Serializable]
	public class TypePattern:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
	    public  TypePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            this.env=e;
            this.globals=g;
            this.type = ExpressionSymbols.RIdentifier;
            this.env.defineVariable(ExpressionSymbols.RIdentifier,this);
        }
        public override Flowable smatch(Sexp exp,
                        Environment env,
                        Globals globals)
        {
            Flowable thematch = default(Flowable);
            Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            
            // A failed type test yields the empty stream.
            if (!AMHelper.isType(ExpressionSymbols.RRescueConstant,  exp,  env,  globals))
            {
             	return (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // Success is the empty frame itself, which is one match with no bindings.
            thematch = cframe;
            
            return thematch;
        }
	}
	/// <summary>
	/// Binds the expression to XSymbol and keeps that binding only if the procedure bound to
	/// BooleanP, applied to it, does not return FALSE.
	/// </summary>
	[System.Serializable]
	public class CaptureMatcher:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		
		
		        /// <summary>
		        /// Filters a candidate frame through the procedure. Example: exp v gives frame {X:
		        /// v}, and env is extended with it. BooleanP is applied to (v); a single FALSE
		        /// result yields the empty stream, and any other single result yields {X: v}. A
		        /// multi-valued result is filtered element by element through call label 0.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCapture (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		    Flowable fres = null;
		    
            // A match result that is already empty passes straight through without calling the
            // procedure.
            if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
 		   
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    
		       fres = (Flowable)null;
		    
		       // The frame is adjoined to env so that looking up XSymbol in ApplyBoundProcedure
		       // finds exp.
		       fres = ApplyBoundProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult)), globals);
		    
		       if ((bool)((object)fres == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
		    
		          fres = (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       } else {
		    
		          if ((bool)fres.isSingletonStream()){
		    
		             // The singleton stream is compared by reference with Globals.FALSE. Any other
		             // value counts as acceptance.
		             if ((bool)((object)fres != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
		    
		                // On acceptance the result is the frame with the X binding, not the
		                // procedure's result.
		                fres = (Flowable)matchresult;
		             } else {
		    
		                fres = (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		             }
		          } else {
		    
		             // The order {matchresult} matches state[0] in call label 0.
		             return fres.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{matchresult}));
		          }
		       }
		       return fres;

        }
		        /// <summary>
		        /// Looks up BooleanP and XSymbol in the extended env. It builds a one-element
		        /// argument list by crossCons onto Compound.nil, then applies the procedure with
		        /// null as the second argument.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundProcedure (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		     return (Flowable)  env.lookupVariable(ExpressionSymbols.BooleanP).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);

        }
		
		
		        /// <summary>
		        /// addBinding returns the frame to use, so the result is reassigned rather than
		        /// discarded.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCaptureBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		    cframe = cframe.addBinding(new Binding(ExpressionSymbols.XSymbol, (Flowable)exp));
		    
		     return cframe;

        }
        /// <summary>
        /// Label 0 filters one element of a multi-valued procedure result. FALSE yields the empty
        /// stream, and anything else yields the saved frame from state[0]. flatmap then combines
        /// the pieces. Other labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable fres = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
        switch (label) {
            case 0:
                { if ((bool)((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
 		   
		        fres = (Flowable)state[0];
		     } else {
		    
		        return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		     }
		    }
            break;
            }
            return fres;
        }
        /// <summary>
        /// Registers this instance in e under RBool and uses the same symbol as its type.
        /// </summary>
        public CaptureMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            ((TypeConstructor) this).env = e;
            ((TypeConstructor) this).globals = g;
            ((TypeConstructor) this).type = ExpressionSymbols.RBool;
            ((TypeConstructor) this).env.defineVariable(ExpressionSymbols.RBool, (Flowable) this);
        }

        
        /// <summary>
        /// Binds exp to XSymbol in a fresh empty frame, then runs the BooleanP filter on that
        /// frame.
        /// </summary>
        public override Flowable smatch(Sexp exp,
                        Environment env,
                        Globals globals)
        {
            Flowable thematch = default(Flowable);
            Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            
            thematch = ApplyCapture(AddCaptureBinding(exp, cframe, env, globals), env, globals);
            
            return thematch;
        }
	}
	/// <summary>
	/// Same flow as CaptureMatcher, except that the filter procedure is the one bound to StringP
	/// and the instance registers under RString.
	/// </summary>
	[System.Serializable]
	public class TailCaptureMatcher:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		
		
		        /// <summary>
		        /// Follows the same steps as ApplyCapture, with ApplyTailProcedure as the test. The
		        /// surviving result is the frame binding XSymbol to the expression.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailCapture (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		    Flowable fres = null;
		    
            if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
 		   
		       return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    
		       fres = (Flowable)null;
		    
		       // The adjoined frame makes XSymbol resolve to exp inside ApplyTailProcedure.
		       fres = ApplyTailProcedure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult)), globals);
		    
		       if ((bool)((object)fres == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
		    
		          fres = (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		       } else {
		    
		          if ((bool)fres.isSingletonStream()){
		    
		             // Only a reference-equal Globals.FALSE rejects; any other single value
		             // accepts.
		             if ((bool)((object)fres != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
		    
		                fres = (Flowable)matchresult;
		             } else {
		    
		                fres = (Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		             }
		          } else {
		    
		             // Multi-valued results are filtered per element by call label 0 with
		             // {matchresult} as state.
		             return fres.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{matchresult}));
		          }
		       }
		       return fres;

        }
		        /// <summary>
		        /// Applies the StringP procedure to a one-element list holding XSymbol's value.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailProcedure (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		     return (Flowable)  env.lookupVariable(ExpressionSymbols.StringP).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);

        }
		
		
		        /// <summary>
		        /// Returns the frame from addBinding with XSymbol bound to exp.
		        /// </summary>
		        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailBinding (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
            
		    cframe = cframe.addBinding(new Binding(ExpressionSymbols.XSymbol, (Flowable)exp));
		    
		     return cframe;

        }
        /// <summary>
        /// Label 0 keeps the saved frame for each non-FALSE element and drops FALSE ones. Other
        /// labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable fres = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
        switch (label) {
            case 0:
                { if ((bool)((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
 		   
		        fres = (Flowable)state[0];
		     } else {
		    
		        return (Flowable)  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		     }
		    }
            break;
            }
            return fres;
        }
        /// <summary>
        /// Registers this instance in e under RString and uses the same symbol as its type.
        /// </summary>
        public TailCaptureMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            ((TypeConstructor) this).env = e;
            ((TypeConstructor) this).globals = g;
            ((TypeConstructor) this).type = ExpressionSymbols.RString;
            ((TypeConstructor) this).env.defineVariable(ExpressionSymbols.RString, (Flowable) this);
        }

        
        /// <summary>
        /// Starts from PairFrame.nil, so the only binding in a result frame is XSymbol.
        /// </summary>
        public override Flowable smatch(Sexp exp,
                        Environment env,
                        Globals globals)
        {
            Flowable thematch = default(Flowable);
            Frame cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            
            thematch = ApplyTailCapture(AddTailBinding(exp, cframe, env, globals), env, globals);
            
            return thematch;
        }
	}
}
