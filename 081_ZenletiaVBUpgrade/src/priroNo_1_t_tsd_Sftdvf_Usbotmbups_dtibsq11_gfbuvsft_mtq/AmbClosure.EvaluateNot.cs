/*
 * Matches parsed declaration s-expressions against fixed nested shapes and turns each match into a
 * stream of binding frames. Each Evaluate step checks one layer with
 * WfeHelper.wfeFunctorCheckExpression and passes the inner list to the next step. Any mismatch
 * returns KStream.theEmptyStream, meaning no solution. A full match returns the frame extended
 * with bindings such as VarName, Expr or VarType. Multi-element lists are walked by flatmapping
 * the first element's frames into a numbered GenericInternalFunction continuation that carries the
 * remaining list, env and globals. ResolveMatch filters frames through the IsString procedure, and
 * DefineAndForce sets up two variables before calling ContinueDefinition.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq{

	public partial class AmbClosure:ClosureAtom{
		/// <summary>
		/// Returns TRUE when the Stat form yields at least one matching frame under a
		/// ConjunctionMatcher, and FALSE when the match stream is empty; only emptiness is tested,
		/// so the frames themselves are dropped.
		/// </summary>
		public Flowable EvaluateNot(Environment env, Globals globals){
			Sexp test = (Sexp)env.lookupVariable(ParserSymbols.Stat).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			// Matching starts from the empty frame PairFrame.nil, and the flatmap runs the Sch
			// internal matcher over each frame MatchSchArgs produces; the test compares by
			// reference against the shared theEmptyStream instance.
			if((result=new MatchSchArgs().apply(new SchMatcherFuncList(new ConjunctionMatcher(env),null),test,cframe,env,globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch,new SchMatcherFuncList(new ConjunctionMatcher(env),null),test,env)))!=KStream.theEmptyStream){			
				return Globals.TRUE;
			}else{
				return Globals.FALSE;			
			}
		}

		/// <summary>
		/// Collects frames from both alternatives through InterleaveSolutions, then passes each
		/// frame to continuation 6 together with the same exp, env and globals.
		/// </summary>
		public Flowable EvaluateConjunction(Sexp exp,Frame cframe,Environment env,Globals globals){
			Flowable result=null;
			result = InterleaveSolutions(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this,6,new object[]{exp,env,globals}));
		}
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
			// Binds Declaration to the whole expression and returns the extended frame as a single
			// solution.
			cframe=cframe.addBinding(new Binding(ParserSymbols.Declaration,exp));
			return cframe;
		}

		/// <summary>
		/// Merges the EvaluateOperands frames with a second alternative wrapped in a GenericPromise
		/// that carries the incoming frame, tagged 5.
		/// </summary>
		public Flowable InterleaveSolutions(Sexp exp,Frame cframe,Environment env,Globals globals){
			Frame temp2 = cframe;
			Flowable result=null;
			result = EvaluateOperands(exp,cframe,env,globals);
			return result.interleave(new GenericPromise(this,5,new object[]{exp,temp2,env,globals}));
		}
		public Flowable EvaluateBody(Sexp exp,Frame cframe,Environment env,Globals globals){
			return EvaluateArguments(exp,cframe,env,globals);
		}
		/// <summary>
		/// Accepts a form headed by VariableKeyword and matches each element of its argument list;
		/// for example (VariableKeyword (VarKeyword x (InitValue 5))) binds VarName to x and Expr
		/// to 5.
		/// </summary>
		public Flowable EvaluateArguments(Sexp exp,Frame cframe,Environment env,Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VariableKeyword))!=null){
				Compound loc7=(Compound)exp;
				return EvaluateSequence(loc7.cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}		
		}
		/// <summary>
		/// An empty list gives no solution, so at least one element is required; continuation 4
		/// receives the rest of the list along with each frame from the first element.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp!=Compound.nil){
				return EvaluateFirstArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
			}else{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only on a one-element list: (t) binds VarType to t, while nil or (a b) give no
		/// solution.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals){
			if((exp==Compound.nil || exp.cdr!=Compound.nil)){			
				return KStream.theEmptyStream;
			}else{
				cframe=cframe.addBinding(new Binding(ParserSymbols.VarType,exp.car));
				return cframe;			
			}
		}

		public Flowable EvaluateFirstArgument(Sexp exp,Frame cframe,Environment env,Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VarKeyword))!=null){
				Compound loc7=(Compound)exp;
				return EvaluatePair(loc7.cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}		
		}
		/// <summary>
		/// Expects exactly two elements, a name followed by one InitValue form; (x (InitValue 5))
		/// succeeds, but for (x) or (x a b) the VarName binding is made and then thrown away with
		/// an empty result.
		/// </summary>
		public Flowable EvaluatePair(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp!=Compound.nil){
				cframe=cframe.addBinding(new Binding(ParserSymbols.VarName,exp.car));
				exp=exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				return EvaluateThirdArgument(exp.car,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateThirdArgument(Sexp exp,Frame cframe,Environment env,Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.InitValue))!=null){
				Compound loc7=(Compound)exp;
				return BindSingleOperand(loc7.cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}		
		}
		public Flowable BindSingleOperand(Compound exp,Frame cframe,Environment env,Globals globals){
			if((exp==Compound.nil || exp.cdr!=Compound.nil)){			
				return KStream.theEmptyStream;
			}else{
				cframe=cframe.addBinding(new Binding(ParserSymbols.Expr,exp.car));
				return cframe;			
			}
		}

		/// <summary>
		/// Second pattern: a VariableList form holding exactly one VariableKeyword form, whose
		/// elements are matched as in EvaluateSequence but through EvaluateTail and continuation 3.
		/// </summary>
		public Flowable EvaluateOperands(Sexp exp,Frame cframe,Environment env,Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VariableList))!=null){
				Compound loc7=(Compound)exp;
				return EvaluateOperand(loc7.cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}		
		}
		public Flowable EvaluateOperand(Compound exp,Frame cframe,Environment env,Globals globals){
			if((exp==Compound.nil || exp.cdr!=Compound.nil)){			
				return KStream.theEmptyStream;
			}else{
				return EvaluateRest(exp.car,cframe,env,globals);
			}		
		}

		public Flowable EvaluateRest(Sexp exp,Frame cframe,Environment env,Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VariableKeyword))!=null){
				Compound loc7=(Compound)exp;
				return EvaluateChain(loc7.cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}		
		}
		public Flowable EvaluateChain(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp!=Compound.nil){
				return EvaluateTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			}else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same one-element rule as BindSingleArgument and also binds VarType.
		/// </summary>
		public Flowable BindLastArgument(Compound exp,Frame cframe,Environment env,Globals globals){
			if((exp==Compound.nil || exp.cdr!=Compound.nil)){			
				return KStream.theEmptyStream;
			}else{
				cframe=cframe.addBinding(new Binding(ParserSymbols.VarType,exp.car));
				return cframe;			
			}
		}

		public Flowable EvaluateTail(Sexp exp,Frame cframe,Environment env,Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VarKeyword))!=null){
				Compound loc7=(Compound)exp;
				return BindPairArgument(loc7.cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}		
		}
		/// <summary>
		/// Mirrors EvaluatePair for the VariableList path, ending in EvaluateFinal instead of
		/// EvaluateThirdArgument.
		/// </summary>
		public Flowable BindPairArgument(Compound exp,Frame cframe,Environment env,Globals globals){
			if(exp!=Compound.nil){
				cframe=cframe.addBinding(new Binding(ParserSymbols.VarName,exp.car));
				exp=exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				return EvaluateFinal(exp.car,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFinal(Sexp exp,Frame cframe,Environment env,Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.InitValue))!=null){
				Compound loc7=(Compound)exp;
				return BindFinalArgument(loc7.cdr,cframe,env,globals);
			}else{
				return KStream.theEmptyStream;
			}		
		}
		public Flowable BindFinalArgument(Compound exp,Frame cframe,Environment env,Globals globals){
			if((exp==Compound.nil || exp.cdr!=Compound.nil)){			
				return KStream.theEmptyStream;
			}else{
				cframe=cframe.addBinding(new Binding(ParserSymbols.Expr,exp.car));
				return cframe;			
			}
		}
		/// <summary>
		/// Keeps a match frame only if the IsString procedure accepts its ScopedName in the
		/// environment extended with that frame; matchresult is cast to Frame, so any non-empty
		/// input must be a frame.
		/// </summary>
		public Flowable ResolveMatch(Flowable matchresult,Environment env,Globals globals){
			Flowable result;
			if(matchresult!=KStream.theEmptyStream){
				result=null;
			}else{
				return KStream.theEmptyStream;
			}
			if((result=ApplyEnvironmentRule(env.adjoin((Frame)matchresult),globals))!=KStream.theEmptyStream){
				// A result with several solutions goes to continuation 2 along with the original
				// frame. A single solution rejects the frame only when it is Globals.FALSE; any
				// other value passes the frame through unchanged.
				if(!result.isSingletonStream()){
					result=result.flatmap(new GenericInternalFunction(this,2,new object[]{matchresult}));
				}else{
					if(result!=Globals.FALSE){
						result=matchresult;
					}else{
						result=KStream.theEmptyStream;
					}
				}
			}else{
				result=KStream.theEmptyStream;
			}
			return result;			
		}

		/// <summary>
		/// Applies the procedure bound to IsString to an argument list built by crossCons of the
		/// ScopedName value onto Compound.nil; both lookups go through env, which ResolveMatch has
		/// extended with the match frame.
		/// </summary>
		public Flowable ApplyEnvironmentRule(Environment env,Globals globals){
			return env.lookupVariable(ParserSymbols.IsString).apply((Compound)env.lookupVariable(ParserSymbols.ScopedName).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Binds ScopedName to the expression and returns the extended frame as a single solution.
		/// </summary>
		public Flowable BindMatchedExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
			cframe=cframe.addBinding(new Binding(ParserSymbols.ScopedName,exp));
			return cframe;
		}

		/// <summary>
		/// Defines NewDeclaration as Segment applied to no arguments when IsDeclaration's head is
		/// FALSE, and to the Declaration value otherwise. It then defines NewVarName as VarName
		/// when IsScoped's head is FALSE, and as ScopedName otherwise. Each defineVariable result
		/// is forced with forceAllSolutions before ContinueDefinition runs.
		/// </summary>
		public Flowable DefineAndForce(Environment env,Globals globals){
			((Sexp)env.defineVariable(ParserSymbols.NewDeclaration,(((Sexp)env.lookupVariable(ParserSymbols.IsDeclaration).getHead())==Globals.FALSE?(Flowable)env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil,null,globals):(Flowable)env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Declaration).crossCons(Compound.nil),null,globals)))).forceAllSolutions();			((Sexp)env.defineVariable(ParserSymbols.NewVarName,(((Sexp)env.lookupVariable(ParserSymbols.IsScoped).getHead())==Globals.FALSE?(Flowable)env.lookupVariable(ParserSymbols.VarName):(Flowable)env.lookupVariable(ParserSymbols.ScopedName)))).forceAllSolutions();			return ContinueDefinition(env,globals);
		}
	}
}
