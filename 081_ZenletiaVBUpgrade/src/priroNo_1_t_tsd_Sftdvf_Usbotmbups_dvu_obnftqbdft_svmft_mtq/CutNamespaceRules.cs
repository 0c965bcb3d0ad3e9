/*
 * Runs four pattern-matched rules from one closure, with closureid choosing the rule that apply
 * runs. Rule 3 splits a qualified-name string at a dot and passes the rebuilt name through
 * CutNamespaceType. Rule 2 takes two arguments and yields nil. Rule 1 sets the
 * ExistsSymbolInPrjFirstTime flag. Rule 0 decides whether a class or type name resolves to a
 * suitable symbol in the current project. Each rule matches its arguments into a Frame, may filter
 * it through a guard, and evaluates its body in the closure environment adjoined with that frame;
 * deferred steps carry a label and state array that call dispatches back to these methods.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	using SymbolCatalog = global::SymbolCatalog;
	/// <summary>
	/// One closure type serves all four rules; the closureid given to the constructor fixes which
	/// one apply runs, and getcopy keeps it.
	/// </summary>
	[Serializable]
	public class CutNamespaceRules:ClosureAtom {
	
		/// <summary>
		/// Matches only a two-element argument list whose first element equals Globals.TRUE and
		/// whose second is matched as a qualified name. Every frame produced is then filtered by
		/// the namespace guard through label 7. Any other shape gives the empty stream.
		/// </summary>
		public Flowable MatchCutNamespaceArgs(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.car.equalp(Globals.TRUE))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchQualifiedName(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,7,new object[] {env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Guard for rule 3: calls SegmentIncludes on the ToImport characters made into a string
		/// and on ListOfNamespacesToUse. A split survives only when this returns non-FALSE.
		/// </summary>
		public Flowable EvaluateCutNamespaceGuard(Environment env,Globals globals) {
			return env.lookupVariable( SymbolCatalog.SegmentIncludesSymbol).apply(
				env.lookupVariable( SymbolCatalog.StringSymbol).apply(
					env.lookupVariable( SymbolCatalog.ToImportSymbol).crossAppend(Compound.nil ),
						null , globals ).crossCons(
					env.lookupVariable( SymbolCatalog.ListOfNamespacesToUseSymbol).crossCons(Compound.nil ) ),
						null , globals );
		}
	
		public Flowable MatchQualifiedName(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return MatchStringAtom(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Only a StringAtom can match; its characters are then scanned as a list.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp,Frame cframe,Environment env,Globals globals) {
			if (exp is StringAtom )
			{
				return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		public Flowable MatchCharList(Compound exp,Frame cframe,Environment env,Globals globals) {
			return MatchImportSegment(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Scans the characters for each dot and yields one frame per split, lazily. Example with
		/// "A.B.C": ToImport is first bound to the empty segment, and 'A' is no dot. Then exp
		/// advances to ".B.C", so ToImport is "A" and Class is "B.C". The resumed scan later yields
		/// ToImport "A.B" with Class "C".
		/// </summary>
		public Flowable MatchImportSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame prevframe = cframe;
			Flowable matchresult = null;
			SegmentAtom ssubs = new SegmentAtom(iseg, exp);
			// ssubs is bound before the loop and mutated by setEnd, so the binding's end tracks
			// exp as the scan advances.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ToImportSymbol,ssubs));
			while(exp != Compound.nil)
			{
				if ((matchresult = MatchDotAndClass(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					Flowable tempV_0=matchresult;
					int tempV_1=5;
					object[] tempV_2=new object[]{exp,iseg,prevframe,env,globals};
					// Returns this split now and interleaves the rest of the scan (label 5). That
					// scan restarts after this dot from prevframe, so ToImport is rebound to a
					// fresh segment instead of sharing ssubs.
					return tempV_0.interleave(new GenericPromise(this,tempV_1,tempV_2) );
				}
				exp = exp.cdr;
				ssubs.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream; a name with no dot never matches.
			return MatchDotAndClass(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Succeeds only when the current character is DotCharacter. Class gets everything after
		/// it, which is empty for a trailing dot such as "A.".
		/// </summary>
		public Flowable MatchDotAndClass(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (!(exp == Compound.nil || !exp.car.equalp(UpgradeSymbolTable.DotCharacter)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchClassSegment(exp, exp, cframe, env, globals);
		}
	
		public Flowable MatchClassSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.ClassSymbol,new SegmentAtom(exp, Compound.nil)));
		}
	
		/// <summary>
		/// Rebuilds the name as ToImport, a dot and Class, makes it a string, and wraps it in a
		/// one-element list for ReverseStrings. CutNamespaceType receives that result as its single
		/// argument.
		/// </summary>
		public Flowable CutNamespaceBody(Environment env,Globals globals) {
			return env.lookupVariable( SymbolCatalog.CutNamespaceTypeSymbol).apply(
				env.lookupVariable( SymbolCatalog.ReverseStringsSymbol).apply(
					env.lookupVariable( SymbolCatalog.StringSymbol).apply(
						env.lookupVariable( SymbolCatalog.ToImportSymbol).crossAppend(
							UpgradeSymbolTable.DotCharacter.crossCons(
								env.lookupVariable( SymbolCatalog.ClassSymbol).crossAppend(Compound.nil )) ),
									null , globals ).crossCons(Compound.nil ),
										null , globals ).crossCons(Compound.nil ),
											null , globals );
		}
	
		/// <summary>
		/// Matches exactly two arguments, binding TypeQuery to the first and Namespace to the
		/// second.
		/// </summary>
		public Flowable MatchTypeNamespaceArgs(Compound exp,Environment env,Globals globals) {
			Frame pframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				pframe = pframe.addBinding(new Binding(SymbolCatalog.TypeQuerySymbol,exp.car));
				exp = exp.cdr;
				pframe = pframe.addBinding(new Binding(SymbolCatalog.NamespaceSymbol,exp.car));
				exp = exp.cdr;
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		public Flowable TypeNamespaceBody(Environment env,Globals globals) {
			// The result is nil whatever was bound.
			return Compound.nil;
		}
	
		/// <summary>
		/// Matches exactly two arguments and binds neither. The guard runs after the first is
		/// matched, and label 3 then checks that exactly one argument remains.
		/// </summary>
		public Flowable MatchResetArgs(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return ApplyResetGuard(MatchAnyArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,3,new object[] {exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		public Flowable MatchResetRest(Compound exp,Frame cframe,Environment env,Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Turns the guard value into a filter on matchresult. A single non-FALSE value keeps the
		/// frame, FALSE drops it, and a multi-valued stream is filtered element by element through
		/// label 2.
		/// </summary>
		public Flowable ApplyResetGuard(Flowable matchresult,Environment env,Globals globals) {
			Flowable last_eval;
			if (matchresult != KStream.theEmptyStream)
			{
				last_eval = null;
				last_eval = EvaluateResetGuard(env.adjoin((Frame)matchresult), globals);
				if (last_eval != KStream.theEmptyStream)
				{
					if (last_eval.isSingletonStream())
					{
						if (last_eval != Globals.FALSE)
						{
							last_eval = matchresult;
						}
						else
						{
							last_eval = KStream.theEmptyStream;
						}
					}
					else
					{
						last_eval = last_eval.flatmap(new GenericInternalFunction(this,2,new object[] {matchresult}));
					}
					return last_eval;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// First half of the reset guard: yields FALSE when AllSkeletonsLoaded is non-FALSE and
		/// TRUE otherwise, then continues through label 1.
		/// </summary>
		public Flowable EvaluateResetGuard(Environment env,Globals globals) {
			Flowable tempV_0;
			if (env.lookupVariable( SymbolCatalog.AllSkeletonsLoadedSymbol).getHead() != Globals.FALSE)
			{
				Flowable result = Globals.FALSE;
				tempV_0 =result;
			}
			else
			{
				tempV_0 =Globals.TRUE;
			}
			return tempV_0.flatmap(new GenericInternalFunction(this,1,new object[] {env,globals}));
		}
	
		public Flowable MatchAnyArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
			return cframe;
		}
	
		/// <summary>
		/// Given TRUE, this negates ExistsSymbolInPrjFirstTime and continues through label 0. Given
		/// FALSE, it short-circuits, so the whole guard is true only when both flags are FALSE.
		/// </summary>
		public Flowable ContinueResetGuard(Sexp arg,Environment env,Globals globals) {
			if (arg.symbolicP())
			{
				// A still-symbolic guard value cannot be decided, so matching aborts with an
				// exception.
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != Globals.FALSE)
			{
				Flowable tempV_0;
				if (env.lookupVariable( SymbolCatalog.ExistsSymbolInPrjFirstTimeSymbol).getHead() != Globals.FALSE)
				{
					Flowable result = Globals.FALSE;
					tempV_0 =result;
				}
				else
				{
					tempV_0 =Globals.TRUE;
				}
				return tempV_0.flatmap(new GenericInternalFunction(this,0,new object[] {env,globals}));
			}
			else
			{
				return arg ;
			}
		}
	
		public Flowable FinishResetGuard(Sexp arg,Environment env,Globals globals) {
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE ;
			}
			else
			{
				return arg ;
			}
		}
	
		/// <summary>
		/// Marks ExistsSymbolInPrjFirstTime as TRUE and always returns FALSE; forceAllSolutions
		/// makes the assignment happen now.
		/// </summary>
		public Flowable ResetBody(Environment env,Globals globals) {
			env.setVariable(SymbolCatalog.ExistsSymbolInPrjFirstTimeSymbol, Globals.TRUE ).forceAllSolutions();
			return Globals.FALSE ;
		}
	
		/// <summary>
		/// Matches exactly two arguments, binding TypeQuery and ClassName.
		/// </summary>
		public Flowable MatchTypeClassNameArgs(Compound exp,Environment env,Globals globals) {
			Frame pframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				pframe = pframe.addBinding(new Binding(SymbolCatalog.TypeQuerySymbol,exp.car));
				exp = exp.cdr;
				pframe = pframe.addBinding(new Binding(SymbolCatalog.ClassNameSymbol,exp.car));
				exp = exp.cdr;
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Clears ExistsSymbolInPrjFirstTime while computing Result and sets it back to TRUE at the
		/// end. That makes the reset rule's guard fail once this body has run.
		/// </summary>
		public Flowable ExistsSymbolBody(Environment env,Globals globals) {
			var tmp1=env.setVariable(SymbolCatalog.ExistsSymbolInPrjFirstTimeSymbol, Globals.FALSE );
			tmp1.forceAllSolutions();
			// ClassId comes from AmpId when TypeQuery is FALSE, and from AmpType otherwise, each
			// applied to ClassName.
			var tmp2=(Sexp)env.defineVariable(SymbolCatalog.ClassIdSymbol, env.lookupVariable( SymbolCatalog.TypeQuerySymbol).getHead() == Globals.FALSE? env.lookupVariable( SymbolCatalog.AmpIdSymbol).apply(
				env.lookupVariable( SymbolCatalog.ClassNameSymbol).crossCons(Compound.nil ),
					null , globals ) : env.lookupVariable( SymbolCatalog.AmpTypeSymbol).apply(
				env.lookupVariable( SymbolCatalog.ClassNameSymbol).crossCons(Compound.nil ),
					null , globals ) );
			tmp2.forceAllSolutions();
			Environment tempV_1=env; SymbolAtom tempV_2=SymbolCatalog.ResultSymbol; Flowable tempV_3;
			// When GetInfo on the symbol table finds nothing for ClassId, Result is FALSE.
			if (env.lookupVariable( SymbolCatalog.NullQuerySymbol).apply(MUtils.the_sexecuting(SymbolCatalog.GetInfoSymbol,env.lookupVariable( SymbolCatalog.SymbolTableSymbol)).apply(
					env.lookupVariable( SymbolCatalog.ClassIdSymbol).crossCons(Compound.nil ),
						null , globals ).crossCons(Compound.nil ),
							null , globals ).getHead() != Globals.FALSE)
			{
				tempV_3=Globals.FALSE;
			}
			else
			{
				Flowable tempV_5;
				if (env.lookupVariable( SymbolCatalog.IsFromCurrentProjectSymbol).apply(
						env.lookupVariable( SymbolCatalog.ClassIdSymbol).crossCons(Compound.nil ),
							null , globals ).getHead() != Globals.FALSE)
				{
					Flowable tempV_6;
					if (env.lookupVariable( SymbolCatalog.TypeQuerySymbol).getHead() != Globals.FALSE)
					{
						Flowable result = Globals.FALSE;
						tempV_6 =result;
					}
					else
					{
						tempV_6 =Globals.TRUE;
					}
					// tempV_5 is non-FALSE only for a non-type query whose ClassId is from the
					// current project and whose module equals CurrentModuleName.
					tempV_5= tempV_6.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable( SymbolCatalog.EqualSymbol).apply(
						MUtils.the_sexecuting(SymbolCatalog.GetModuleSymbol,env.lookupVariable( SymbolCatalog.SymbolTableSymbol)).apply(
							env.lookupVariable( SymbolCatalog.ClassIdSymbol).crossCons(Compound.nil ),
								null , globals ).crossCons(
							env.lookupVariable( SymbolCatalog.CurrentModuleNameSymbol).crossCons(Compound.nil ) ),
								null , globals ) ;
				}
				else
				{
					tempV_5=Globals.FALSE ;
				}
				// In that case Result comes from IsNotDefinedInParent. Otherwise the constant test
				// on TRUE leads to IsFromCurrentProject on ClassId.
				tempV_3= tempV_5.getHead() == Globals.FALSE ? Globals.TRUE.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable( SymbolCatalog.IsFromCurrentProjectSymbol).apply(
					env.lookupVariable( SymbolCatalog.ClassIdSymbol).crossCons(Compound.nil ),
						null , globals ) : IsNotDefinedInParent(env, globals);
			}
			((Sexp)tempV_1.defineVariable(tempV_2,tempV_3)).forceAllSolutions();
			env.setVariable(SymbolCatalog.ExistsSymbolInPrjFirstTimeSymbol, Globals.TRUE ).forceAllSolutions();
			return env.lookupVariable( SymbolCatalog.ResultSymbol);
		}
	
		/// <summary>
		/// Looks up the current module's parent in InheritanceTable and binds it to Parent. The
		/// result is TRUE when there is no parent, and otherwise the negation of
		/// IsDefinedInAnyClass for Parent and ClassId.
		/// </summary>
		public Flowable IsNotDefinedInParent(Environment env,Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.ParentSymbol, env.lookupVariable( SymbolCatalog.GethashSymbol).apply(
				env.lookupVariable( SymbolCatalog.CurrentModuleNameSymbol).crossCons(
					env.lookupVariable( SymbolCatalog.InheritanceTableSymbol).crossCons(Compound.nil )),
						null , globals ))).forceAllSolutions();
			Flowable tempV_0;
			if (env.lookupVariable( SymbolCatalog.NullQuerySymbol).apply(
					env.lookupVariable( SymbolCatalog.ParentSymbol).crossCons(Compound.nil ),
						null , globals ).getHead() == Globals.FALSE)
			{
				Flowable tempV_2;
				if (MUtils.the_sexecuting(SymbolCatalog.IsDefinedInAnyClassSymbol,env.lookupVariable( SymbolCatalog.SymbolTableSymbol)).apply(
						env.lookupVariable( SymbolCatalog.ParentSymbol).crossCons(
							env.lookupVariable( SymbolCatalog.ClassIdSymbol).crossCons(Compound.nil ) ),
								null , globals ).getHead() != Globals.FALSE)
				{
					Flowable result = Globals.FALSE;
					tempV_2 =result;
				}
				else
				{
					tempV_2 =Globals.TRUE;
				}
				tempV_0= tempV_2 ;
			}
			else
			{
				tempV_0=Globals.TRUE ;
			}
			return tempV_0;
		}
	
	/// <summary>
	/// Continuation dispatcher. Labels 8, 7, 6 and 5 belong to rule 3; labels 4, 3, 2, 1 and 0
	/// belong to the reset rule. state holds the values captured when the label was created.
	/// </summary>
	public override Flowable call(int label,object[] state,Sexp arg) { 
			Flowable result=null;
			switch(label) { 
			case 8: 
				// Uses the closure's own env, and the result passes through the static
				// InternalFunction.addjoinresult field.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); 
				result=CutNamespaceBody(InternalFunction.addjoinresult,(Globals)state[0]); 
				break;
			case 7: 
				Flowable last_eval=null; 
				// Mirrors ApplyResetGuard for the namespace guard. A single non-FALSE value
				// returns the frame arg, and a stream of values is filtered by label 6.
				last_eval = EvaluateCutNamespaceGuard(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]); 
				if (last_eval!=KStream.theEmptyStream) { 
					if (last_eval.isSingletonStream()) { 
						if(last_eval != Globals.FALSE) { return arg; }else { result= KStream.theEmptyStream ; } 
					} else { 
						Flowable tempv_2_0=last_eval;
						int tempv_2_1=6;
						object[] tempv_2_2 = new object[] {arg};
						return tempv_2_0.flatmap(new GenericInternalFunction(this,tempv_2_1,tempv_2_2));
					}
				}else { result= KStream.theEmptyStream ; } 
				break;
			case 6: 
				if(arg!=Globals.FALSE){ result= (Flowable)state[0] ; } else { return KStream.theEmptyStream ; }
				break;
			case 5: 
				// Resumes the dot scan one character past the dot just used, with the original
				// start and frame.
				result=MatchImportSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); 
				break;
			case 4: 
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); 
				result=ResetBody(InternalFunction.addjoinresult,(Globals)state[0]); 
				break;
			case 3: 
				result=MatchResetRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); 
				break;
			case 2: 
				if(arg!=Globals.FALSE){ result= (Flowable)state[0] ; } else { return KStream.theEmptyStream ; }
				break;
			case 1: 
				result=ContinueResetGuard(arg,(Environment)state[0],(Globals)state[1]); 
				break;
			case 0: 
				result=FinishResetGuard(arg,(Environment)state[0],(Globals)state[1]); 
				break;
			} 
			return result;
		}
		/// <summary>
		/// Selects the rule: 3 cut namespace, 2 type namespace, 1 reset, 0 exists symbol.
		/// </summary>
		public int closureid=0;
		public CutNamespaceRules(int cid,Environment env, Globals globals):base(env) {closureid = cid;}
	
		/// <summary>
		/// Matches args for the selected rule, then evaluates the body in env adjoined with the
		/// matched frame.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable result= null;
			Flowable tmp=null;
			switch(closureid) {
			case 3: 
				tmp=MatchCutNamespaceArgs(args,env,globals);
				if (tmp != KStream.theEmptyStream)
				{
					// Outside a Callx call only the first matching frame is used. A Callx call
					// instead runs the body for every frame through a flatmap.
					if (exp!=SymbolCatalog.CallxOperatorSymbol)
					{
						result= CutNamespaceBody(env.adjoin((Frame)tmp.getHead()), globals) ;
					}
					else
					{
						Flowable tempV_0=tmp;
						int tempV_1=8;
						object[] tempV_2=new object[] { globals};
						result= tempV_0.flatmap(new GenericInternalFunction(this,tempV_1,tempV_2));
					}
				}
				break;
			case 2: 
				tmp=MatchTypeNamespaceArgs(args,env,globals);
				if (tmp != KStream.theEmptyStream)
				{
					result= TypeNamespaceBody(env.adjoin((Frame)tmp.getHead()), globals) ;
				}
				break;
			case 1: 
				tmp=MatchResetArgs(args,env,globals);
				if (tmp != KStream.theEmptyStream)
				{
					if (exp!=SymbolCatalog.CallxOperatorSymbol)
					{
						result= ResetBody(env.adjoin((Frame)tmp.getHead()), globals) ;
					}
					else
					{
						Flowable tempV_4=tmp;
						int tempV_5=4;
						object[] tempV_6=new object[] { globals};
						result= tempV_4.flatmap(new GenericInternalFunction(this,tempV_5,tempV_6));
					}
				}
				break;
			case 0: 
				tmp=MatchTypeClassNameArgs(args,env,globals);
				if (tmp != KStream.theEmptyStream)
				{
					result= ExistsSymbolBody(env.adjoin((Frame)tmp.getHead()), globals) ;
				}
				break;
			}
			// On no match, a Callx call yields the empty stream. A symbol exp is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (tmp == KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.CallxOperatorSymbol)
				{
					result= KStream.theEmptyStream ;
				}
				else if(exp is SymbolAtom)
				{
					result= exp ;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Copies keep closureid but bind the given environment; the constructor does not use
			// globals.
			return new CutNamespaceRules(closureid,env,null);
		}
	}
}
