/*
 * Implements four pattern-matching rules in one ClosureAtom, with closureid (0 to 3) choosing
 * which rule apply runs. Each rule matches the argument list against a nested form built from
 * SymbolCatalog functors. It passes a Frame of bindings (X and Y, or S1 and S2) down a chain of
 * matcher methods, each of which returns KStream.theEmptyStream on a mismatch or the extended
 * frame as a Flowable. Steps that offer a second alternative, or continue after a sub-match, are
 * deferred through GenericPromise and GenericInternalFunction objects, which call back into call()
 * with an integer label and a state array. Matched frames are adjoined to the captured env, and an
 * Apply* method then looks up and applies other values from that environment. When nothing
 * matches, apply returns an empty stream, hands back its exp argument, or throws
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
/// <summary>
/// All four rules share this class: closureid chooses the rule in apply, and the label passed to
/// call() chooses the callback step. The captured environment is the inherited env field set by the
/// base constructor. apply and call read that field directly, not a parameter, so the environment a
/// copy works in is fixed by getcopy or the constructor.
/// </summary>
[Serializable]
public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

	/// <summary>
	/// Selects the rule body in apply: 3 runs RunQuery, 2 RunNegatedQuery, 1 RunDisjunction and 0
	/// RunBoundQuery. getcopy carries the value into the copy, so a copy runs the same rule against
	/// its own environment.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Only env reaches the base class and cid goes to closureid. The globals argument is not
	/// stored; the globals used during matching arrive later through apply.
	/// </summary>
	public RuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){

		closureid = cid;
	}

	/// <summary>
	/// Matches args with the rule chosen by closureid, starting from an empty frame. It then
	/// evaluates that rule's result expression in env extended by a matched frame. When exp is
	/// SymbolCatalog.CallxOperator, every matching frame is evaluated and the streams are joined
	/// through flatmap. For any other exp, only the first frame, taken with res.getHead(), is used.
	/// Outside the no-match path, exp acts only as this mode selector and is never evaluated.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		 // Stays null for a closureid outside 0 to 3. In that case res is also null, the check
		 // after the switch treats null as different from the empty stream, and the method returns
		 // null.
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null ; 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		bool flag;
		object[] state;
		switch(closureid)
		{
		case 3:
			// RunQuery expects args to hold exactly one element: a ColonPlus form with two
			// operands. Each operand is a Fixnum value or a ColonParen wrapper around one. Each
			// resulting frame binds X and Y.
			res = this.RunQuery(args,env,globals);

			// An empty match leaves result unset here; the block after the switch decides what to
			// return for that case.
			flag = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(flag){
				
				// flag becomes false exactly when exp is CallxOperator, and that case takes the
				// all-frames flatmap branch below.
				flag = exp != SymbolCatalog.CallxOperator;
				if(!flag){
					 
					
					
					// The deferred callback carries only globals. The environment comes from this
					// closure's own env field when call() later runs label 12.
					state = new object[]{
					globals};
					// Each matched frame later reaches call() with label 12, which adjoins it to
					// env and runs ApplyRuleLookup; flatmap joins the resulting streams into one.
					result = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,state));
					
				}else{
					// Only the first frame is used. env.adjoin extends the captured environment
					// with it, so the lookups of X and Y inside ApplyRuleLookup find the matched
					// values.
					result = this.ApplyRuleLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()),globals);
				}
			}
			break;
		case 2:
			// RunNegatedQuery expects one ColonPlus form whose two operands each wrap a
			// two-operand ColonPlus form in ColonParen. Its frames bind S1 and S2 to those inner
			// forms.
			res = this.RunNegatedQuery(args,env,globals);

			flag = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(flag){
				
				// As in the other cases, exp equal to CallxOperator selects the flatmap branch
				// over all frames.
				flag = exp != SymbolCatalog.CallxOperator;
				if(!flag){
					 
					
					
					state = new object[]{
					globals};
					// Label 8 in call() adjoins each frame to env and runs ApplyNegatedQuery.
					result = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,state));
					
				}else{
					// First frame only; ApplyNegatedQuery reads S1 and S2 from the adjoined frame.
					result = this.ApplyNegatedQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()),globals);
				}
			}
			break;
		case 1:
			// RunDisjunction has the same shape as RunNegatedQuery, but the outer form and both
			// inner forms use ColonMinus. It binds S1 and S2 to the inner forms.
			res = this.RunDisjunction(args,env,globals);

			flag = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(flag){
				
				flag = exp != SymbolCatalog.CallxOperator;
				if(!flag){
					 
					
					
					state = new object[]{
					globals};
					// Label 4 in call() adjoins each frame to env and runs ApplyDisjunctionQuery.
					result = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,state));
					
				}else{
					// First frame only; ApplyDisjunctionQuery reads S1 and S2 from the adjoined
					// frame.
					result = this.ApplyDisjunctionQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()),globals);
				}
			}
			break;
		case 0:
			// RunBoundQuery expects a ColonMinus form whose first operand repeats as the first
			// operand of an inner ColonMinus wrapped in ColonParen. It binds X and Y.
			res = this.RunBoundQuery(args,env,globals);

			flag = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if(flag){
				
				flag = exp != SymbolCatalog.CallxOperator;
				if(!flag){
					 
					
					
					state = new object[]{
					globals};
					// Label 0 in call() adjoins each frame to env and runs ApplyBaseQuery.
					result = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,state));
					
				}else{
					// First frame only; ApplyBaseQuery reads Y from the adjoined frame.
					result = this.ApplyBaseQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()),globals);
				}
			}
			    break;
}
// This second check handles the no-match case for every closureid. When res holds solutions, the
// result set inside the switch passes through unchanged.
flag = res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if(!flag){
			
			// With CallxOperator, no solution means the caller gets an empty stream rather than an
			// error.
			flag = exp != SymbolCatalog.CallxOperator;
			if(!flag){
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				
				// Outside CallxOperator mode, a failed match whose exp is a SymbolAtom returns exp
				// itself. Any other exp raises OutOfTheLanguageException carrying exp. This
				// includes the null exp that the Apply* methods in this class pass.
				flag = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
				if(!flag){
					result = exp;
				}else{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
	   }

		return result;
	}

	/// <summary>
	/// Builds a new closure that runs the same rule over the given environment. Passing null for
	/// globals has no effect because the constructor does not use that argument.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
		return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.RuleClosure(closureid,env,null);
	}

	/// <summary>
	/// Dispatches the callbacks created in this class. Labels group by rule: 12, 11, 10 and 9 serve
	/// RunQuery; 8, 7, 6 and 5 serve RunNegatedQuery; 4, 3, 2 and 1 serve RunDisjunction; 0 serves
	/// RunBoundQuery. Each state array layout is fixed by the site that built it, so a change there
	/// must be mirrored in the casts here. An unknown label returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label)
		{
		case 12:
			// The adjoined environment goes into the static InternalFunction.addjoinresult and is
			// read back at once. That field is shared across instances and is overwritten by each
			// of labels 0, 4, 8 and 12 before use. The Frame is taken from arg.getHead(), the same
			// way apply takes res.getHead().
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = this.ApplyRuleLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 11:
			// Continuation from ConjoinRest. state holds {remaining operands, env, globals}, and
			// arg is one frame that already binds X; this step adds Y.
			result = this.EvaluateFirstConjunct((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 10:
			// Promise from InterleaveWithDisjunct. state holds {operand, incoming frame, env,
			// globals}, and arg is ignored. It retries the operand as a ColonParen wrapper to bind
			// Y.
			result = this.EvaluateAssertion((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
		case 9:
			// Promise from InterleaveNextTyped, with the same layout as label 10 but binding X
			// from a ColonParen-wrapped operand.
			result = this.ExpandTypedSubquery((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
		case 8:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = this.ApplyNegatedQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 7:
			// Continuation from ConjoinNegatedRest. state holds {remaining operands, env,
			// globals}, and arg is a frame that already binds S1.
			result = this.EvaluateNegatedFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 6:
			// Flatmap step from InterleaveNegatedTail. state holds {accepted inner form, env,
			// globals}, and arg is the frame returned by ProcessPairForm; S2 is bound to the form.
			result = this.AddPlainBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 5:
			// Flatmap step from InterleavePairTail; S1 is bound to the accepted inner form in the
			// frame arg.
			result = this.AddLeftBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 4:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = this.ApplyDisjunctionQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 3:
			// Continuation from DisjunctRest. state holds {remaining operands, env, globals}, and
			// arg is a frame that already binds S1.
			result = this.EvaluateDisjunctFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 2:
			// Flatmap step from InterleaveDisjunct; S2 is bound to the accepted inner ColonMinus
			// form.
			result = this.AddRightBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 1:
			// Flatmap step from InterleaveRightAlternative; S1 is bound to the accepted inner
			// ColonMinus form.
			result = this.AddLeftVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 0:
			// Same pattern as label 12, but the adjoined frame feeds ApplyBaseQuery.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
			result = this.ApplyBaseQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		}
		return result;
	}

	/// <summary>
	/// Entry matcher for rule 3. args must be a list of exactly one element; nil, or a list with a
	/// second element, yields the empty stream. Matching starts from PairFrame.nil, so a result
	/// frame holds only the bindings this rule adds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return ProcessQueryForm(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// A null result from wfeFunctorCheckExpression means exp is not accepted as a ColonPlus form,
	/// and the rule fails. Otherwise the form's cdr, its operand list, goes to ConjoinRest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessQueryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus);

		    if(result != null )
{
return ConjoinRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Matches the first operand to X, then, through label 11, matches the remaining operands
	/// against Y for every frame produced; an empty operand list fails. For example, if 3 and 4
	/// pass the Fixnum check, operands (3 (ColonParen 4)) bind X to 3 on the direct path. Y then
	/// binds to 4 on the wrapper path, giving one frame with X 3 and Y 4.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){ 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable state = this.InterleaveNextTyped(exp.car,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{
	exp.cdr, 
	env, 
	globals}));
		        return res;
}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Requires exactly one remaining operand. Together with ConjoinRest, this means the ColonPlus
	/// form must have exactly two operands; a third operand makes every frame yield the empty
	/// stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstConjunct(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return InterleaveWithDisjunct(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Tries two ways to bind Y and interleaves their results. The first is the operand itself,
	/// when it passes the Fixnum type check. The second, through promise label 10, is the operand
	/// as a ColonParen form around one such value. The promise receives the incoming frame f, not a
	/// frame from the direct path, so both alternatives extend the same starting bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithDisjunct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame  f =  cframe ;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  lparg =  default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;

		lparg = BindTypedVariable(exp,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable state = lparg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{
	exp, 
	f, 
	env, 
	globals}));
		        return state ;

		}

	/// <summary>
	/// Runs when promise label 10 is forced, and hands the operand to ProcessTypedArguments for the
	/// ColonParen alternative.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state =  null;
		state = this.ProcessTypedArguments(exp,cframe,env,globals);

		return state;

		}

	/// <summary>
	/// Direct path for Y. It succeeds only when exp passes AMHelper.isType for SymbolCatalog.Fixnum
	/// under env and globals. The extended frame is returned as the Flowable result, and a failed
	/// check gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Fixnum,exp,env,globals)  ){ 
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y,exp));}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		        return cframe;

		}

	/// <summary>
	/// Wrapper path for Y. exp must be accepted as a ColonParen form, and its operand list is then
	/// checked by BindFirstTyped.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTypedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);

		    if(result != null )
{
return BindFirstTyped(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Requires the ColonParen form to hold exactly one operand that passes the Fixnum check, then
	/// binds Y to it; state1 is the empty-stream result shared by both failure branches. Example:
	/// (ColonParen 4) binds Y to 4, while (ColonParen) and (ColonParen 4 5) fail on the length test
	/// before any type check.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTyped(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		bool  condition1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state1 =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;

		if(!		condition1  ){ 
		
		
		// The type check is reached only after the single-operand test, so exp.car is never read
		// from nil here.
		condition1 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Fixnum,exp.car,env,globals)   ;
		if(!		condition1){
		
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y,exp.car));}
	else{
				return state1 ;
			}


		        return cframe;}
	else{
				return state1 ;
			}

		}

	/// <summary>
	/// Same two-way match as InterleaveWithDisjunct, but for X: the direct Fixnum path first, then,
	/// lazily through promise label 9, the ColonParen wrapper path. Both alternatives start from
	/// the incoming frame f.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNextTyped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame  f =  cframe ;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  lparg =  default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ;

		lparg = BindSecondVariable(exp,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable state = lparg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new object[]{
	exp, 
	f, 
	env, 
	globals}));
		        return state ;

		}

	/// <summary>
	/// Runs when promise label 9 is forced, and hands the operand to ProcessSecondQuery for the
	/// ColonParen alternative of X.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTypedSubquery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state =  null;
		state = this.ProcessSecondQuery(exp,cframe,env,globals);

		return state;

		}

	/// <summary>
	/// Direct path for X. It binds X to exp when exp passes the Fixnum type check, and otherwise
	/// yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Fixnum,exp,env,globals)  ){ 
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X,exp));}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		        return cframe;

		}

	/// <summary>
	/// Wrapper path for X. exp must be accepted as a ColonParen form, and its operand list goes to
	/// BindSecondArgument.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);

		    if(result != null )
{
return BindSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Same rule as BindFirstTyped, but binding X. Exactly one operand is required, and it must
	/// pass the Fixnum check; any other shape returns the shared empty stream state1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		bool  condition1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state1 =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;

		if(!		condition1  ){ 
		
		
		condition1 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Fixnum,exp.car,env,globals)   ;
		if(!		condition1){
		
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X,exp.car));}
	else{
				return state1 ;
			}


		        return cframe;}
	else{
				return state1 ;
			}

		}

	/// <summary>
	/// Evaluates rule 3's result by applying the value bound to SymbolCatalog.Plus in env to the
	/// list (X Y), built by crossCons onto Compound.nil. env must already contain X and Y, which
	/// apply and call label 12 supply by adjoining a matched frame. If the callee is a RuleClosure,
	/// the null exp selects its first-frame branch, and a failed match there throws.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	}

	/// <summary>
	/// Entry matcher for rule 2, with the same one-element requirement on args. Example: a single
	/// argument (ColonPlus (ColonParen (ColonPlus a b)) (ColonParen (ColonPlus c d))) yields S1 =
	/// (ColonPlus a b) and S2 = (ColonPlus c d).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegatedQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return ProcessNegatedForm(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The outer form must be accepted as ColonPlus; its operand list goes to ConjoinNegatedRest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNegatedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus);

		    if(result != null )
{
return ConjoinNegatedRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Matches the first operand to S1 through InterleavePairForm, then, through label 7, matches
	/// the remaining operands against S2 for every frame. An empty operand list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinNegatedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){ 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable state = this.InterleavePairForm(exp.car,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{
	exp.cdr, 
	env, 
	globals}));
		        return res;
}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Requires exactly one operand after the first, so the outer ColonPlus form must have exactly
	/// two.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return ProcessNegatedSecond(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The second operand must be accepted as a ColonParen wrapper.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNegatedSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);

		    if(result != null )
{
return NegatedSecondRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The ColonParen wrapper must hold exactly one item; (ColonParen) and (ColonParen p q) both
	/// fail here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegatedSecondRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return InterleaveNegatedTail(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Checks the wrapped item with ProcessPairForm, which returns the frame unchanged when the
	/// item is a two-operand ColonPlus form. Only then, through label 6, is S2 bound to the whole
	/// item, not to its operands.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNegatedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state =  null;
		state = this.ProcessPairForm(exp,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{
	exp,  
	env, 
	globals}));
		        return res;

		}

	/// <summary>
	/// Performs no checks of its own; it relies on ProcessPairForm having accepted exp before
	/// flatmap calls it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPlainBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2,exp));


		        return cframe;

		}

	/// <summary>
	/// The wrapped item must be accepted as a ColonPlus form; its operand list goes to
	/// RequirePairLength.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus);

		    if(result != null )
{
return RequirePairLength(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Accepts only when the form has exactly two operands, measured by Length. The two cdr steps
	/// move only the local exp, and the returned frame is the one passed in, so the check is the
	/// only effect. (ColonPlus a b) passes; (ColonPlus a) and (ColonPlus a b c) yield the empty
	/// stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequirePairLength(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		exp.Length() == 2  ){ 
		
		
		exp = exp.cdr ;
		
		
		exp = exp.cdr ;


		        return cframe;}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

	/// <summary>
	/// The first operand of the outer form must be accepted as a ColonParen wrapper.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleavePairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);

		    if(result != null )
{
return ProcessPairRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The wrapper must hold exactly one item, which InterleavePairTail then checks and binds to
	/// S1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return InterleavePairTail(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Checks the wrapped item with ProcessLeftPair, then, through label 5, binds S1 to the whole
	/// item once the check has passed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleavePairTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state =  null;
		state = this.ProcessLeftPair(exp,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{
	exp,  
	env, 
	globals}));
		        return res;

		}

	/// <summary>
	/// Like AddPlainBinding, this performs no checks and relies on ProcessLeftPair having accepted
	/// exp first.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddLeftBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1,exp));


		        return cframe;

		}

	/// <summary>
	/// The wrapped item must be accepted as a ColonPlus form; its operand list goes to
	/// RequireTwoArguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLeftPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus);

		    if(result != null )
{
return RequireTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Same two-operand length check as RequirePairLength; the frame passes through unchanged when
	/// exactly two operands are present.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		exp.Length() == 2  ){ 
		
		
		exp = exp.cdr ;
		
		
		exp = exp.cdr ;


		        return cframe;}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

	/// <summary>
	/// Applies the value bound to PlusColon to the list (S1 S2). It then applies the value bound to
	/// CiArith to a one-element list holding that inner result. The inner apply runs first, and
	/// both calls pass a null exp.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegatedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return env.lookupVariable(SymbolCatalog.CiArith).apply(env.lookupVariable(SymbolCatalog.PlusColon).apply(env.lookupVariable(SymbolCatalog.S1).crossCons(env.lookupVariable(SymbolCatalog.S2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	}

	/// <summary>
	/// Entry matcher for rule 1, with the same one-element requirement on args. Example:
	/// (ColonMinus (ColonParen (ColonMinus a b)) (ColonParen (ColonMinus c d))) yields S1 =
	/// (ColonMinus a b) and S2 = (ColonMinus c d).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return ProcessDisjunctForm(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The outer form must be accepted as ColonMinus; its operand list goes to DisjunctRest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDisjunctForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus);

		    if(result != null )
{
return DisjunctRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Matches the first operand to S1 through ProcessRightAlternative, then, through label 3,
	/// matches the remaining operands against S2 for every frame. An empty operand list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ){ 
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable state = this.ProcessRightAlternative(exp.car,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{
	exp.cdr, 
	env, 
	globals}));
		        return res;
}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Requires exactly one operand after the first, so the outer ColonMinus form must have exactly
	/// two.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return ProcessDisjunctSecond(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The second operand must be accepted as a ColonParen wrapper.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDisjunctSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);

		    if(result != null )
{
return DisjunctTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The wrapper must hold exactly one item, which InterleaveDisjunct checks and binds to S2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DisjunctTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return InterleaveDisjunct(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Checks the wrapped item with ProcessRightForm, then, through label 2, binds S2 to the whole
	/// item.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDisjunct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state =  null;
		state = this.ProcessRightForm(exp,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{
	exp,  
	env, 
	globals}));
		        return res;

		}

	/// <summary>
	/// Performs no checks of its own; ProcessRightForm has accepted exp before this runs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRightBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2,exp));


		        return cframe;

		}

	/// <summary>
	/// The wrapped item must be accepted as a ColonMinus form; its operand list goes to
	/// RequireRightPair.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRightForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus);

		    if(result != null )
{
return RequireRightPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Passes the frame through unchanged only when the inner form has exactly two operands, and
	/// otherwise yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireRightPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		exp.Length() == 2  ){ 
		
		
		exp = exp.cdr ;
		
		
		exp = exp.cdr ;


		        return cframe;}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

	/// <summary>
	/// The first operand of the outer form must be accepted as a ColonParen wrapper.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRightAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);

		    if(result != null )
{
return RightAlternativeRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The wrapper must hold exactly one item, which InterleaveRightAlternative checks and binds to
	/// S1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RightAlternativeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return InterleaveRightAlternative(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Checks the wrapped item with ProcessLeftVariableForm, then, through label 1, binds S1 to the
	/// whole item.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRightAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable  state =  null;
		state = this.ProcessLeftVariableForm(exp,cframe,env,globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{
	exp,  
	env, 
	globals}));
		        return res;

		}

	/// <summary>
	/// Performs no checks of its own; ProcessLeftVariableForm has accepted exp before this runs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddLeftVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1,exp));


		        return cframe;

		}

	/// <summary>
	/// The wrapped item must be accepted as a ColonMinus form; its operand list goes to
	/// RequireLeftPair.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLeftVariableForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus);

		    if(result != null )
{
return RequireLeftPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Same two-operand length check, and the frame passes through unchanged on success.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireLeftPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(		exp.Length() == 2  ){ 
		
		
		exp = exp.cdr ;
		
		
		exp = exp.cdr ;


		        return cframe;}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

	/// <summary>
	/// Same nesting as ApplyNegatedQuery, but the inner call applies the value bound to MinusColon
	/// to (S1 S2) before CiArith is applied to that result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDisjunctionQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return env.lookupVariable(SymbolCatalog.CiArith).apply(env.lookupVariable(SymbolCatalog.MinusColon).apply(env.lookupVariable(SymbolCatalog.S1).crossCons(env.lookupVariable(SymbolCatalog.S2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	}

	/// <summary>
	/// Entry matcher for rule 0, with the same one-element requirement on args. Unlike the other
	/// rules, it has no interleaved alternatives or flatmap steps, so it produces at most one
	/// frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBoundQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return ProcessBoundForm(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The outer form must be accepted as ColonMinus; its operand list goes to BindFirstBoundValue.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBoundForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus);

		    if(result != null )
{
return BindFirstBoundValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Binds X to the first operand with no type check, then requires exactly one further operand
	/// and matches it in ProcessBoundTail. Example: operands (5 (ColonParen (ColonMinus 5 7))) bind
	/// X to 5 here and pass the wrapper on.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstBoundValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		bool  condition1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ;

		if(!		condition1  ){ 
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X,exp.car));
		
		
		exp = exp.cdr ;}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		
		
		// The condition is recomputed on the remaining operands: exactly one must be left after X
		// was taken.
		condition1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ;

		if(!		condition1  ){ 
		
		return ProcessBoundTail(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The remaining operand must be accepted as a ColonParen wrapper.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen);

		    if(result != null )
{
return BoundTailRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The wrapper must hold exactly one item, which ProcessBoundLast checks.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BoundTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		
		if(!		(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ){ 
		
		return ProcessBoundLast(exp.car,cframe,env,globals);}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// The wrapped item must be accepted as a ColonMinus form; its operands go to MatchBoundValue.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBoundLast(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  result ;
		


		result = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus);

		    if(result != null )
{
return MatchBoundValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) result).cdr,cframe,env,globals);}
		else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}

	/// <summary>
	/// Requires exactly two operands. The first must be equalp to the first value of the X binding
	/// set by BindFirstBoundValue, and the second is bound to Y. Continuing the example,
	/// (ColonMinus 5 7) gives X 5 and Y 7, while (ColonMinus 6 7) fails the equalp test and yields
	/// the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
		
		bool  condition1 = exp.Length() != 2 ;

		if(!		condition1  ){ 
		
		
		// getBinding on X depends on BindFirstBoundValue having added X to this same frame earlier
		// in the chain.
		condition1 = !cframe.getBinding(SymbolCatalog.X).firstValue().equalp(exp.car)   ;
		if(!		condition1){
		
		
		
		
		// Steps past the first operand so that exp.car is the second one, which becomes Y.
		exp = exp.cdr ;
		
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y,exp.car));
		
		
		exp = exp.cdr ;


		        return cframe;}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}}
	else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

	/// <summary>
	/// Applies the value bound to CiArith to the one-element list (Y). X takes part only in the
	/// equality check during matching and is not passed on.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBaseQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return env.lookupVariable(SymbolCatalog.CiArith).apply(env.lookupVariable(SymbolCatalog.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	}


}
}
