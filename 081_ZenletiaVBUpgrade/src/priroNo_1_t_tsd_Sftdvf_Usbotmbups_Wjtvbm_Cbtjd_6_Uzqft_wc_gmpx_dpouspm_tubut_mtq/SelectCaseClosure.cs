/*
 * Implements a closure whose integer id picks one of four argument patterns and bodies. apply
 * matches the argument list into a frame of bindings and evaluates the chosen body in the closure
 * environment extended by that frame. A failed match returns an empty stream or the calling
 * symbol, or throws. Case 1 either evaluates its first frame directly or, when called through
 * CallXOperator, maps every frame of the match stream through call with label 0, which reaches the
 * same body.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	[System.Serializable]
	public class SelectCaseClosure : ClosureAtom {
		
		/// <summary>
		/// Succeeds only for exactly two arguments: for (a b), NewExp is bound to a and FirstCase
		/// to b. A list of one or three elements yields the empty stream, which apply treats as no
		/// match.
		/// </summary>
		public Flowable MatchNewExpArgs (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NewExp, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.FirstCase, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalNewExp (Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.NewExp);
		}
		
		public Flowable EvalIsVariantType (Environment env, Globals globals)
		{
			// Applies IsEqual to (TRUE, TestExpression) first. If that result's head is FALSE, it
			// returns FALSE without further calls. Otherwise it returns IsEqual applied to the
			// result of calling VariantMarker with no arguments and the value of TypeSymbol.
			return (env.lookupVariable(VbSymbolAtoms.IsEqual)).apply((Globals.TRUE).crossCons((env.lookupVariable(VbSymbolAtoms.TestExpression)).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable) Globals.FALSE : (env.lookupVariable(VbSymbolAtoms.IsEqual)).apply((env.lookupVariable(VbSymbolAtoms.VariantMarker)).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(VbSymbolAtoms.TypeSymbol)).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Needs at least one argument: the first is bound to StmtSymbol and the remainder goes to
		/// RestSymbol. An empty list fails with the empty stream.
		/// </summary>
		public Flowable MatchStmtArgs (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StmtSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The rest is wrapped in a SegmentAtom running from exp to the list end, so for (s x
			// y) RestSymbol holds the segment (x y), and for (s) an empty one.
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvalProcessSwitch (Environment env, Globals globals)
		{
			(env.setVariable(VbSymbolAtoms.SwitchTypeGlobal, env.lookupVariable(VbSymbolAtoms.TypeSymbol))).forceAllSolutions();
			(env.setVariable(VbSymbolAtoms.SwitchExpr, env.lookupVariable(VbSymbolAtoms.TheExpr))).forceAllSolutions();
			// Both setVariable results are forced before this line, so SwitchTypeGlobal and
			// SwitchExpr are assigned before ProcessStmt runs. The argument list is ToResArrow
			// applied to the statement, followed by the results of ProcessStmt applied to the rest
			// segment appended as its arguments.
			return (env.lookupVariable(VbSymbolAtoms.SegmentSymbol)).apply(((env.lookupVariable(VbSymbolAtoms.ToResArrow)).apply((env.lookupVariable(VbSymbolAtoms.StmtSymbol)).crossCons(Compound.nil), null, globals)).crossCons(((env.lookupVariable(VbSymbolAtoms.ProcessStmt)).apply((env.lookupVariable(VbSymbolAtoms.RestSymbol)).crossAppend(Compound.nil), null, globals)).crossAppend(Compound.nil)), null, globals);
		}
		
		public Flowable EvalEmptySegment (Environment env, Globals globals)
		{
			return (env.lookupVariable(VbSymbolAtoms.SegmentSymbol)).apply(Compound.nil, null, globals);
		}
		
		public override Flowable call (int label, object[] state, Sexp arg) {
			Flowable ret = null;
			switch(label) {
			case 0:
			// Stores the extended environment in the static InternalFunction.addjoinresult, shared
			// by every closure, then evaluates with it; globals come from the state array built in
			// apply.
			InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
			ret = EvalProcessSwitch(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
			}
			return ret;
		}
		
		/// <summary>
		/// Chooses which pattern and body apply uses.
		/// </summary>
		public int closureid = 0;
		public SelectCaseClosure(int cid, Environment env, Globals globals) : base(env) {
		   closureid = cid;
		}
		public override Flowable apply ( Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable tmp = null;
			switch(closureid) {
			case 3:
			tmp = MatchNewExpArgs(args, env, globals);
			if(tmp != KStream.theEmptyStream){
			    ret = (EvalNewExp(env.adjoin((Frame) (tmp.getHead())), globals));
			     }
			break;
			case 2:
			// Closures 2 and 0 accept only an empty argument list and evaluate with an empty
			// frame; any argument makes the match fail.
			if(args == Compound.nil){
			tmp = PairFrame.nil;
			ret = (EvalIsVariantType(env.adjoin((Frame) (tmp.getHead())), globals));
			     }else{
			       tmp = KStream.theEmptyStream;
			     }
			break;
			case 1:
			tmp = MatchStmtArgs(args, env, globals);
			if(tmp != KStream.theEmptyStream){
			    // Through CallXOperator the whole match stream is flatmapped so each frame is
			    // evaluated via call label 0; otherwise only the head frame is used.
			    if(exp != VbSymbolAtoms.CallXOperator){
			    ret = (EvalProcessSwitch(env.adjoin((Frame) (tmp.getHead())), globals));
			     }else{
			    ret = tmp.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
			     }
			     }
			break;
			case 0:
			if(args == Compound.nil){
			tmp = PairFrame.nil;
			ret = (EvalEmptySegment(env.adjoin((Frame) (tmp.getHead())), globals));
			     }else{
			       tmp = KStream.theEmptyStream;
			     }
			break;
			}
			// Failed match: CallXOperator callers get the empty stream, a symbol caller is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if(tmp == KStream.theEmptyStream){
			     if(exp == VbSymbolAtoms.CallXOperator){
			      ret = KStream.theEmptyStream;
			}
			     else if(exp is SymbolAtom){
			     ret = exp;
			 }else {
			     throw new OutOfTheLanguageException(exp);
			 }}
			return ret;
		}
		
		public override ClosureAtom getcopy (Environment env) {
			// The constructor keeps only the id and the environment, so passing null globals here
			// loses nothing.
			return new SelectCaseClosure(closureid, env, null);
		}
	}
	
}
