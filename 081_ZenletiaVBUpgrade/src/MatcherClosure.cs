/*
 * Implements four procedures as one closure class, picked by closureid. Each procedure checks the
 * argument list's shape, binds the arguments in a fresh frame adjoined to the captured
 * environment, and calls further procedures looked up in that environment. The procedure with id 2
 * loads a file's parsed tree and runs a lazy pattern match over its elements to find a sub
 * declaration whose name equals a given method name. That matcher is a chain of methods returning
 * streams of frames. Where a step can yield several frames, it hands its remaining work to a
 * GenericPromise or GenericInternalFunction carrying a numeric label and a state array, and the
 * runtime later resumes it through call. The labels and state array layouts in call must match
 * those built at each continuation site.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade{
[Serializable()]
public class MatcherClosure:ClosureAtom{
	/// <summary>
	/// Resumes a suspended match step: label selects the step, state holds the values saved where
	/// the continuation was built, and arg is the value the stream supplies, usually the next
	/// frame.
	/// </summary>
	public override Flowable call(Int32 label,Object[] state,Sexp arg){
		Flowable result=null;
		switch(label){
		// Label 5 comes from ProcessSegments: restart the segment scan one element past the
		// position that matched, from the frame saved before SecondSegment was bound.
		case(5):
			result=ProcessSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
			break;
		// Label 4 comes from ProcessHead: for a frame of a matched element, bind ThirdSegment to
		// the elements after it.
		case(4):
			result=ProcessRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		// Label 3 comes from ProcessFunctor: record the whole matched element as Result.
		case(3):
			result=BindResult((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		// Label 2 comes from ProcessArgumentList: continue the modifier scan for each frame when a
		// type check yielded more than one.
		case(2):
			result=ProcessArgumentList((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
			break;
		// Label 1 comes from FinishMatch: bind Rest to the elements after the name.
		case(1):
			result=ProcessPattern((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		// Label 0 comes from ResolveMatch: keep the saved frame for each equality result that
		// isn't Globals.FALSE, and drop it for FALSE by returning the empty stream.
		case(0):
			if(arg!=Globals.FALSE){
				result=(Flowable)state[0];
			}else{
				return KStream.theEmptyStream;
			}
			break;
		}
		return result;
	}
	/// <summary>
	/// Selects which of the four procedures apply runs; getcopy carries it over unchanged.
	/// </summary>
	public Int32 closureid=0;
	public MatcherClosure(Int32 cid,Environment env,Globals globals):base(env){
		closureid=cid;
	}
	/// <summary>
	/// Binds args by shape for the chosen procedure and evaluates its body in the captured
	/// environment extended with that frame. On a shape mismatch the result depends on exp: the
	/// CallX operator yields the empty stream, any other symbol atom is returned as is, and
	/// anything else throws OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals){
		Flowable result=null;
Flowable matchresult=null;
		switch(closureid){
		case(3):
			matchresult=BuildPairFrame(args,env,globals);
			if(matchresult!=KStream.theEmptyStream){
				 result=ExecuteBody(env.adjoin((Frame)matchresult.getHead()),globals);
			}
			break;
		case(2):
			matchresult=BuildBinaryFrame(args,env,globals);
			if(matchresult!=KStream.theEmptyStream){
				 result=EvaluateRule(env.adjoin((Frame)matchresult.getHead()),globals);
			}
			break;
		case(1):
			matchresult=BindFirst(args,env,globals);
			if(matchresult!=KStream.theEmptyStream){
				 result=BuildOutput(env.adjoin((Frame)matchresult.getHead()),globals);
			}
			break;
		case(0):
			matchresult=BindSingle(args,env,globals);
			if(matchresult!=KStream.theEmptyStream){
				 result=ReturnValue(env.adjoin((Frame)matchresult.getHead()),globals);
			}
			break;
		}
		// Reached only after a binder refused the arguments; for a closureid outside 0..3,
		// matchresult stays null and apply returns null.
		if(matchresult==KStream.theEmptyStream){
			if(exp==KnownSymbols.CallXOperator){
				result=KStream.theEmptyStream;
			}else if(exp is SymbolAtom){
				result=exp;
			}else{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	/// <summary>
	/// The constructor does not keep globals, so passing null loses nothing.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){
		return new MatcherClosure(closureid,env,null);
	}
	/// <summary>
	/// Procedure 3 takes exactly two arguments, bound as TypeKeyword and Name; any other count
	/// gives the empty stream so apply falls back.
	/// </summary>
	public Flowable BuildPairFrame(Compound exp,Environment env,Globals globals){
		Frame cframe=PairFrame.nil;
		if(exp.Length()==2){
			cframe=cframe.addBinding(new Binding(KnownSymbols.TypeKeyword,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(KnownSymbols.Name,exp.car));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Sets ProcessingSubBody to TRUE, passes the Dim result for the type and name to ArrowToRes,
	/// then returns what the symbol table's GetInfo gives for the Id of the name. The first two
	/// results are dropped; forcing all solutions runs them fully before the lookup.
	/// </summary>
	public Flowable ExecuteBody(Environment env,Globals globals){
		 env.setVariable(KnownSymbols.ProcessingSubBody,Globals.TRUE).forceAllSolutions();
		 env.lookupVariable(KnownSymbols.ArrowToRes).apply(env.lookupVariable(KnownSymbols.DimKeyword).apply(env.lookupVariable(KnownSymbols.TypeKeyword).crossCons(env.lookupVariable(KnownSymbols.Name).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).forceAllSolutions();
		return MUtils.the_sexecuting(KnownSymbols.GetInfo,env.lookupVariable(KnownSymbols.SymbolTableGlobal)).apply(env.lookupVariable(KnownSymbols.IdKeyword).apply(env.lookupVariable(KnownSymbols.Name).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals);
	}
	/// <summary>
	/// Procedure 2 takes exactly two arguments: a file name and the method name to find.
	/// </summary>
	public Flowable BuildBinaryFrame(Compound exp,Environment env,Globals globals){
		Frame cframe=PairFrame.nil;
		if(exp.Length()==2){
			cframe=cframe.addBinding(new Binding(KnownSymbols.FilenameKeyword,exp.car));
			exp=exp.cdr;
			cframe=cframe.addBinding(new Binding(KnownSymbols.MethodKeyword,exp.car));
			return cframe;
		}else{
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateRule(Environment env,Globals globals){
		return EvaluateQuery(env,globals);
	}
	/// <summary>
	/// Builds paths with BuildWholePaths from the AST extension and the Segment of the file name,
	/// loads them, and takes the first loaded expression as the tree to search. Returns the Result
	/// of the first matching frame, or Compound.nil when nothing matches.
	/// </summary>
	public Flowable EvaluateQuery(Environment env,Globals globals){
		Flowable result=null;
		// The list from BuildWholePaths is appended to nil, so its items become LoadMultilingual's
		// arguments instead of one nested list.
		var query=env.lookupVariable(KnownSymbols.LoadMultilingual).apply(env.lookupVariable(KnownSymbols.BuildWholePaths).apply(((Sexp)MigrationConstants.AstxxExtension).crossCons(env.lookupVariable(KnownSymbols.SegmentKeyword).apply(env.lookupVariable(KnownSymbols.FilenameKeyword).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossAppend((Flowable)Compound.nil),null,globals).getHead();
		Flowable matchresult=null;
		Frame cframe=PairFrame.nil;
		if((matchresult=ProcessExpression(query,cframe,env,globals))!=KStream.theEmptyStream){
			env=env.adjoin((Frame)matchresult.getHead());
			 result=env.lookupVariable(KnownSymbols.Result);
		}else{
			result=Compound.nil;
		}
		return result;
	}
	/// <summary>
	/// Only a tree that wfeCheckExpression accepts is searched; ProcessTail skips its head and
	/// scans the remaining elements.
	/// </summary>
	public Flowable ProcessExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		if((exp=WfeHelper.wfeCheckExpression(exp))!=null){
			result=ProcessTail((Compound)exp,cframe,env,globals);
		}else{
			result=KStream.theEmptyStream;
		}
		return result;
	}
	public Flowable ProcessTail(Compound exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		if(exp!=Compound.nil){
			exp=exp.cdr;
		}else{
			return KStream.theEmptyStream;
		}
		result=ProcessSegments(exp,exp,cframe,env,globals);
		return result;
	}
	/// <summary>
	/// Tries each position of exp as the matching element. SecondSegment is bound to the elements
	/// before it, from iseg up to exp, and setEnd moves that end as the scan advances. For example,
	/// for (a b c) where b matches, SecondSegment covers (a) and ThirdSegment covers (c).
	/// </summary>
	public Flowable ProcessSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		Frame currentframe=cframe;
		Flowable matchresult=null;
		var ssegterm=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(new Binding(KnownSymbols.SecondSegment,ssegterm));
		while(exp!=Compound.nil){
		if(!((matchresult=ProcessHead(exp,cframe,env,globals))==KStream.theEmptyStream)){
				// The first match's frames come out at once, interleaved with a promise (label 5)
				// that resumes the scan after this position only on demand. A fresh SegmentAtom is
				// made on resume, so frames already returned keep their own segment end.
				return matchresult.interleave(new GenericPromise(this,5,new Object[]{exp,iseg,currentframe,env,globals}));
		}
		exp=exp.cdr;
			ssegterm.setEnd(exp);
		}
		result=ProcessHead(exp,cframe,env,globals);
		return result;
	}
	/// <summary>
	/// Matches one element as a sub declaration, then binds ThirdSegment to what follows it; nil
	/// yields the empty stream.
	/// </summary>
	public Flowable ProcessHead(Compound exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		if(exp!=Compound.nil){
			result=ProcessFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new Object[]{exp.cdr,env,globals}));
		}else{
			result=KStream.theEmptyStream;
		}
		return result;
	}
	public Flowable ProcessRest(Compound exp,Frame cframe,Environment env,Globals globals){
		return BindSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		cframe=cframe.addBinding(new Binding(KnownSymbols.ThirdSegment,new SegmentAtom(exp,Compound.nil)));
		result=cframe;
		return result;
	}
	public Flowable ProcessFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		result=CheckFunctor(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new Object[]{exp,env,globals}));
		return result;
	}
	public Flowable BindResult(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		cframe=cframe.addBinding(new Binding(KnownSymbols.Result,exp));
		result=cframe;
		return result;
	}
	/// <summary>
	/// The element must be a well-formed compound whose functor is SubDeclKeyword; its arguments
	/// are then matched as modifiers, type, name and rest.
	/// </summary>
	public Flowable CheckFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.SubDeclKeyword))!=null){
			 result=ProcessArguments(((Compound)exp).cdr,cframe,env,globals);
		}else{
			 result=KStream.theEmptyStream;
		}
		return result;
	}
	public Flowable ProcessArguments(Compound exp,Frame cframe,Environment env,Globals globals){
		return ProcessArgumentList(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Greedily consumes leading arguments that AMHelper reports as VbModifier, binding Modifiers
	/// to that prefix, then hands the first non-modifier to FinishMatch. With a single-frame check
	/// the loop stays iterative; with several frames each one resumes here through label 2.
	/// </summary>
	public Flowable ProcessArgumentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
		Frame currentframe=cframe;
		Flowable matchresult=null;
		var ssegterm=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(new Binding(KnownSymbols.Modifiers,ssegterm));
		while(exp!=Compound.nil){
			// Type checks use currentframe, which lacks the Modifiers binding; FinishMatch gets
			// cframe, which has it.
			if((matchresult=CheckType(exp.car,currentframe,env,globals))!=KStream.theEmptyStream){
				exp=exp.cdr;
				if(matchresult.isSingletonStream()){
					currentframe=(Frame)(matchresult.getHead());
				}else{
					return matchresult.flatmap(new GenericInternalFunction(this,2,new Object[]{exp,iseg,env,globals}));
				}
			}else{
				return FinishMatch(exp,cframe,env,globals);
			}
			ssegterm.setEnd(exp);
		}
		// Reached when every argument was a modifier, so FinishMatch sees nil and the match fails.
		return FinishMatch(exp,cframe,env,globals);
	}
	public Flowable CheckType(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		if(!AMHelper.isType(KnownSymbols.VbModifier,exp,env,globals)){
			return KStream.theEmptyStream;
		}else{
			 result=cframe;
		}
		return result;
	}
	/// <summary>
	/// Needs at least two more elements: the first is bound as TypeKeyword and the second as Name.
	/// For (m t n a) with m a modifier: Modifiers is (m), TypeKeyword is t, Name is n and Rest is
	/// (a), kept only if n equals the Method argument.
	/// </summary>
	public Flowable FinishMatch(Compound exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		if(exp!=Compound.nil){
			cframe=cframe.addBinding(new Binding(KnownSymbols.TypeKeyword,exp.car));
			exp=exp.cdr;
		}else{
			return KStream.theEmptyStream;
		}
		if(exp!=Compound.nil){
			 result=ResolveMatch(BindExpression(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,1,new Object[]{exp.cdr,env,globals}));
		}else{
			return KStream.theEmptyStream;
		}
		return result;
	}
	public Flowable ProcessPattern(Compound exp,Frame cframe,Environment env,Globals globals){
		return BindRemainder(exp,exp,cframe,env,globals);
	}
	public Flowable BindRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		cframe=cframe.addBinding(new Binding(KnownSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
		result=cframe;
		return result;
	}
	/// <summary>
	/// Runs the equality test in env plus the candidate frame. An empty result or a single FALSE
	/// drops the frame, and a single other value keeps it. A longer stream keeps it once per
	/// non-FALSE value through label 0.
	/// </summary>
	public Flowable ResolveMatch(Flowable matchresult,Environment env,Globals globals){
		Flowable result=null;
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			result=ApplyMatch(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream){
				result=KStream.theEmptyStream;
			}else if(result.isSingletonStream()){
				if(result==Globals.FALSE){
					result=KStream.theEmptyStream;
				}else{
					result=matchresult;
				}
			}else{
				result=result.flatmap(new GenericInternalFunction(this,0,new Object[]{matchresult}));
			}
		return result;
	}
	/// <summary>
	/// Name comes from the candidate frame and Method from the frame apply bound for procedure 2,
	/// so this compares the found name with the requested one.
	/// </summary>
	public Flowable ApplyMatch(Environment env,Globals globals){
		Flowable result=null;
			 result=env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.Name).crossCons(env.lookupVariable(KnownSymbols.MethodKeyword).crossCons((Flowable)Compound.nil)),null,globals);
			return result;
	}
	public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable result=null;
		cframe=cframe.addBinding(new Binding(KnownSymbols.Name,exp));
		result=cframe;
		return result;
	}
	/// <summary>
	/// Procedure 1 takes exactly one argument, the file name.
	/// </summary>
	public Flowable BindFirst(Compound exp,Environment env,Globals globals){
		Frame cframe=PairFrame.nil;
		if((exp==Compound.nil||(exp.cdr!=Compound.nil))){
			return KStream.theEmptyStream;
		}else{
			cframe=cframe.addBinding(new Binding(KnownSymbols.FilenameKeyword,exp.car));
			return cframe;
		}
	}
	/// <summary>
	/// Joins the current source directory, the file name and the skeleton extension with
	/// StringAppend and loads that path. Passes the loaded result and the file name to the symbol
	/// table's ProcessSkeleton.
	/// </summary>
	public Flowable BuildOutput(Environment env,Globals globals){
		return MUtils.the_sexecuting(KnownSymbols.ProcessSkeleton,env.lookupVariable(KnownSymbols.SymbolTableGlobal)).apply(env.lookupVariable(KnownSymbols.LoadMultilingual).apply(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.CurrentSourceDirectory).crossCons(env.lookupVariable(KnownSymbols.FilenameKeyword).crossCons(((Sexp)MigrationConstants.SkeletonExtension).crossCons((Flowable)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(KnownSymbols.FilenameKeyword).crossCons((Flowable)Compound.nil)),null,globals);
	}
	/// <summary>
	/// Procedure 0 takes exactly one argument, bound as ExpSymbol.
	/// </summary>
	public Flowable BindSingle(Compound exp,Environment env,Globals globals){
		Frame cframe=PairFrame.nil;
		if((exp==Compound.nil||(exp.cdr!=Compound.nil))){
			return KStream.theEmptyStream;
		}else{
			cframe=cframe.addBinding(new Binding(KnownSymbols.ExpSymbol,exp.car));
			return cframe;
		}
	}
	/// <summary>
	/// Passes the argument through ArrowToRes and then through ResToArrow, returning the final
	/// result.
	/// </summary>
	public Flowable ReturnValue(Environment env,Globals globals){
		Flowable result=null;
		 result=env.lookupVariable(KnownSymbols.ResToArrow).apply(env.lookupVariable(KnownSymbols.ArrowToRes).apply(env.lookupVariable(KnownSymbols.ExpSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals);
		return result;
	}
}
}
