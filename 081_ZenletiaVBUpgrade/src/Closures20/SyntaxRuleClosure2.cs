/*
 * Implements four rewrite rules of a pattern-matching language as one closure, where closureid
 * picks the rule. apply matches the argument list against that rule's pattern, binds the pieces in
 * a frame, adjoins the frame to the closure environment, and evaluates the rule body through
 * functions looked up by symbol in that environment. Matchers return either a Frame or
 * KStream.theEmptyStream, and the empty stream means no match. Steps that can yield several
 * solutions are chained with flatmap and a GenericInternalFunction that carries a numeric label
 * and saved state; it later calls back into call, where the label picks the continuation. The rule
 * with closureid 2 also changes the environment and passes a generated definition to
 * AddPreStatsToBottom.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.Closures20
{
	//your class must be serializable to allow for serialization of lambda expressions
	[System.Serializable()]
	public class SyntaxRuleClosure2 : ClosureAtom {
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. label picks which step resumes,
		/// state holds the values captured when the function was built, and arg is the next
		/// solution from the stream being flatmapped. Labels 6 and 4 come from apply, 5 from
		/// ContinueWithMatch, 3 from MatchEachElement, 2 from ExpandConditional, 1 from
		/// ReduceTrueBranch and 0 from ReduceFalseBranch. A label outside 0 to 6 returns null.
		/// </summary>
		public override Flowable call(  int label,  object[] state,  Sexp arg ) {
			Flowable result = null;
			switch(label){
				case 6:
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult before use. state[0] is the Globals captured
					// in apply.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = CollectResults( InternalFunction.addjoinresult , (Globals)state[0]);
					break;
				case 5:
					// Guard filter for ContinueWithMatch. state[0] is the match frame; it is kept
					// for each guard solution that is not FALSE, and otherwise the empty stream
					// drops it.
					if(arg!=Globals.FALSE){
						result = (Flowable)state[0];
					}else{
						return KStream.theEmptyStream;
					}
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExpandConditional( InternalFunction.addjoinresult , (Globals)state[0]);
					break;
				case 3:
					// Second half of rule 0. state holds the arguments after the first, the
					// environment and the globals. arg is a frame from matching the first
					// argument, so the second argument is matched on top of those bindings.
					result = MatchListHead( (Compound)state[0] , (Frame)arg , (Environment)state[1] , (Globals)state[2]);
					break;
				case 2:
					// arg is a solution of the IsEmptySegment test on Idx1; ExpandConditional
					// describes the whole chain.
					result = ReduceTrueBranch( arg , (Environment)state[0] , (Globals)state[1]);
					break;
				case 1:
					result = ReduceFalseBranch( arg , (Environment)state[0] , (Globals)state[1]);
					break;
				case 0:
					result = ReduceCondition( arg , (Environment)state[0] , (Globals)state[1]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which of the four rules apply runs. The constructor sets it once and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the rule id and the environment handed to the base class are
		/// kept.
		/// </summary>
		public SyntaxRuleClosure2(int cid, Environment env, Globals globals) : base( env ) {
			closureid = cid;
		}
		
		/// <summary>
		/// On a match, the usual path adjoins only the first frame and evaluates the rule body
		/// once. When exp is UpgradeSymbols.Callxoperator, rules 3 and 0 instead flatmap every
		/// match frame through call with labels 6 and 4, so every solution is produced. Rules 2 and
		/// 1 always use the first frame.
		/// </summary>
		public override Flowable apply( Compound args , Flowable exp , Globals globals ) {
			Flowable result = null;
			Flowable res = null;
			
			switch(closureid) {
				
				// Rule 3 takes two arguments, an identifier and a numeric type, and applies a
				// guard; its body is CollectResults.
				case 3: {
					res =  MatchSingleVariable( args , env , globals );
					if( res != KStream.theEmptyStream ){
						if( exp != UpgradeSymbols.Callxoperator ){
							result = CollectResults( env.adjoin((Frame)res.getHead()), globals);
						} else {
							result = res.flatmap(
								new GenericInternalFunction(
									this,
									6,
									globals
								)
							);
						}
					}
				}
				break;
 				
				// Rule 2 binds any two arguments as Param and ParamType. Its body,
				// ProcessSpecification, changes the environment as it runs.
				case 2: {
					res =  MatchTwoVariables( args , env , globals );
					if( res != KStream.theEmptyStream ){
						result = ProcessSpecification( env.adjoin((Frame)res.getHead()), globals);
					}
				}
				break;
 				
				// Rule 1 binds any two arguments as Type1 and Type2 and compares them in
				// BuildPairSequence.
				case 1: {
					res =  MatchBindingPair( args , env , globals );
					if( res != KStream.theEmptyStream ){
						result = BuildPairSequence( env.adjoin((Frame)res.getHead()), globals);
					}
				}
				break;
 				
				// Rule 0 takes two AmpArray forms with equal first arguments; its body,
				// ExpandConditional, tests the remaining segments.
				case 0: {
					res =  MatchEachElement( args , env , globals );
					if( res != KStream.theEmptyStream ){
						if( exp != UpgradeSymbols.Callxoperator ){
							result = ExpandConditional( env.adjoin((Frame)res.getHead()), globals);
						} else {
							result = res.flatmap(
								new GenericInternalFunction(
									this,
									4,
									globals
								)
							);
						}
					}
				}
				break;
 				
			}
			
			// When nothing matched, the result depends on exp. Under Callxoperator the failure is
			// an empty stream of solutions, a symbol exp is returned unchanged, and any other exp
			// raises OutOfTheLanguageException. For example, rule 1 called with three arguments
			// and a symbol exp returns that symbol.
			if( res == KStream.theEmptyStream ){
				if(exp == UpgradeSymbols.Callxoperator){
					result = KStream.theEmptyStream;
				} else if( exp is SymbolAtom ){
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		
		public override ClosureAtom getcopy( Environment env ) {
			// The copy keeps closureid and takes the new environment. globals is passed as null,
			// which the constructor ignores.
			return new SyntaxRuleClosure2( closureid , env, null );
		}
		/// <summary>
		/// Matches exactly two arguments. The first must have type VbIdentifier and is bound to
		/// Param; the second must have type VbNumericType and BindCurrentTerm binds it to
		/// ParamType. ContinueWithMatch then checks the resulting frame with the guard.
		/// </summary>
		public Flowable MatchSingleVariable( Compound exp , Environment env , Globals globals ){
			Frame cframe1 = PairFrame.nil;
			if(exp!=Compound.nil){
				//Evaluacion del test prueba
				if(AMHelper.isType(UpgradeSymbols.VbIdentifier, exp.car, env, globals)){
					cframe1 = cframe1.addBinding(new Binding(UpgradeSymbols.Param, (Flowable)exp.car));
				}else{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}else{
				return KStream.theEmptyStream;
			}
			
			// True only when exactly one element remains, so (x Integer) goes on while (x) and (x
			// Integer y) fail.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
				return ContinueWithMatch( 	BindCurrentTerm( exp.car, cframe1 , env , globals), env , globals );
			}
			return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Evaluates the ExpandTemplate guard in the match frame and returns that frame if the
		/// guard holds. A single-valued guard is compared directly with FALSE. A guard with several
		/// solutions is flatmapped through label 5, which yields the frame once for each solution
		/// that is not FALSE.
		/// </summary>
		public Flowable ContinueWithMatch( Flowable matchresult , Environment env , Globals globals ){
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			Flowable result=null;
			result = ExpandTemplate (
				env.adjoin(
					(Frame)matchresult
				)
					
			, globals);
			if(result == KStream.theEmptyStream){
				result = KStream.theEmptyStream;
			}else{
				if(result.isSingletonStream()){
					if(result != Globals.FALSE){
						result = (matchresult);
					}else{
						result = KStream.theEmptyStream;
					}
				}else{
					result = result.flatmap(
						new GenericInternalFunction(
							this,
							5,
							matchresult
						)
					);
				}
			}
			return result;
		}
		
		
		/// <summary>
		/// The guard applies Equal to two values: HighestNumericType of ParamType and T, and
		/// ParamType itself. T is GetType on Param, executed against SymbolTableStar. So it holds
		/// when HighestNumericType of the two types gives back ParamType.
		/// </summary>
		public Flowable ExpandTemplate( Environment env , Globals globals ){
			return 
				(Flowable)
					env
					.lookupVariable(UpgradeSymbols.Equal)
					.apply(((Flowable)
					env
					.lookupVariable(UpgradeSymbols.HighestNumericType)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.ParamType)
					.crossCons(
MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(
					(Flowable)
					env
					.lookupVariable(UpgradeSymbols.Param)
					.crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
				)
				, (Flowable)null, globals)).crossCons(	(Flowable)
					env
					.lookupVariable(UpgradeSymbols.ParamType)
					.crossCons(
Compound.nil
					)
				)
				, (Flowable)null, globals)
			;
		}

		
		/// <summary>
		/// Adds ParamType to the frame when exp has type VbNumericType; otherwise it reports no
		/// match with the empty stream.
		/// </summary>
		public Flowable BindCurrentTerm( Sexp exp , Frame cframe , Environment env , Globals globals ){
			if(AMHelper.isType(UpgradeSymbols.VbNumericType, exp, env, globals)){
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.ParamType, ((Flowable)exp)));
			}else{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		} 
		
		/// <summary>
		/// Body of rule 3: KeywordPtr applied to ToRes(Param).
		/// </summary>
		public Flowable CollectResults(
			Environment env
			, Globals globals
		){		
			return 
				(Flowable)
					env
					.lookupVariable(UpgradeSymbols.KeywordPtr)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.ToRes)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.Param)
					.crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
			, (Flowable)null, globals)
			;
		}

		/// <summary>
		/// Binds the two arguments, in order, to Param and ParamType without type tests. Any other
		/// length fails.
		/// </summary>
		public Flowable MatchTwoVariables( Compound exp , Environment env , Globals globals ){
			Frame cframe1 = PairFrame.nil;
			if( exp.Length()==2 ) {
				cframe1 = cframe1.addBinding(new Binding(UpgradeSymbols.Param, (Flowable)exp.car));
				exp = exp.cdr;
	
				cframe1 = cframe1.addBinding(new Binding(UpgradeSymbols.ParamType, (Flowable)exp.car));
				exp = exp.cdr;
				
				return cframe1;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Body of rule 2. It defines NewVarName from GetNewVarName with TempPtrParamName and
		/// ParamType, and MigratedParam as ForceType(ParamType, Param). It then adjusts both,
		/// registers a definition of the new variable, and returns KeywordPtr(ToRes(Result)), where
		/// Result is AmpId(NewVarName). Each step ends in forceAllSolutions so its effects on the
		/// environment happen before the next step reads those variables.
		/// </summary>
		public Flowable ProcessSpecification( Environment env , Globals globals ){
			env.defineVariable(UpgradeSymbols.NewVarName,((Flowable)
					env
					.lookupVariable(UpgradeSymbols.GetNewVarName)
					.apply((Flowable)VbNameTable.TempPtrParamName
					.crossCons(
					(Flowable)
					env
					.lookupVariable(UpgradeSymbols.ParamType)
					.crossCons(
Compound.nil
					)
				)
				, (Flowable)null, globals)))
					.forceAllSolutions();
			env.defineVariable(UpgradeSymbols.MigratedParam,((Flowable)
					env
					.lookupVariable(UpgradeSymbols.ForceType)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.ParamType)
					.crossCons(
					(Flowable)
					env
					.lookupVariable(UpgradeSymbols.Param)
					.crossCons(
Compound.nil
					)
				)
				, (Flowable)null, globals)))
					.forceAllSolutions();
			// NormalizeEnvironment strips one KeywordParen wrapper from MigratedParam. Next, when
			// ParamType is a VbUserType, SetDoNotApplyAlias runs on it with TRUE. When Param is a
			// VbInconsistentExpressionFromSharedFile and ParamType IsAEnum, AdvanceState casts
			// MigratedParam to Integer and replaces ParamType. These steps must come before the
			// definition below, which reads both variables.
			NormalizeEnvironment(env, globals).forceAllSolutions();
			
			((HasValidTail(env, globals).getHead()!=Globals.FALSE) ? ((Flowable)MUtils.the_sexecuting(UpgradeSymbols.SetDoNotApplyAlias, env.lookupVariable(UpgradeSymbols.ParamType)).apply(VbNameTable.CompoundSlot57??(VbNameTable.CompoundSlot57 = new Compound(Globals.TRUE, Compound.nil)), (Flowable)null, globals)):Globals.TRUE).forceAllSolutions();
			(((HasValidHead(env, globals).getHead()==Globals.FALSE) ? Globals.FALSE : (Flowable)env.lookupVariable(UpgradeSymbols.IsAEnum).apply((Flowable)env.lookupVariable(UpgradeSymbols.ParamType).crossCons(Compound.nil), (Flowable)null, globals)).getHead()==Globals.FALSE ? Globals.TRUE : AdvanceState(env, globals)).forceAllSolutions();
			
			// Passes a KeywordDefList to AddPreStatsToBottom, executed on StatementsControl. The
			// list holds an empty Segment and a Segment containing KeywordDef(NewVarName,
			// ToRes(ParamType), MigratedParam), so the type used is whatever AdvanceState left in
			// ParamType.
			MUtils.the_sexecuting(UpgradeSymbols.AddPreStatsToBottom, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply((Flowable)env.lookupVariable(UpgradeSymbols.KeywordDefList).apply((Flowable)env.lookupVariable(UpgradeSymbols.Segment)
			.apply(
			(Compound)Compound.nil
			, (Flowable)null, globals).crossCons(
			(Flowable)env.lookupVariable(UpgradeSymbols.Segment)
			.apply(
			(Flowable)env.lookupVariable(UpgradeSymbols.KeywordDef)
			.apply(
			(Flowable)env.lookupVariable(UpgradeSymbols.NewVarName)
			.crossCons(
			(Flowable)env.lookupVariable(UpgradeSymbols.ToRes)
			.apply(
			(Flowable)env.lookupVariable(UpgradeSymbols.ParamType)
			.crossCons(
Compound.nil
			)
			, (Flowable)null, globals).crossCons(
			(Flowable)env.lookupVariable(UpgradeSymbols.MigratedParam)
			.crossCons(
Compound.nil
			)))
			, (Flowable)null, globals).crossCons(
Compound.nil
			)
			, (Flowable)null, globals).crossCons(
Compound.nil
			)
			)
			, (Flowable)null, globals).crossCons(
Compound.nil
			)
			, (Flowable)null, globals).forceAllSolutions();
			// Result refers to the new variable. The two calls below set its ref and out flags to
			// FALSE, reusing the cached one-element list (FALSE) kept in
			// VbNameTable.CompoundSlot28.
			env.defineVariable(UpgradeSymbols.Result,((Flowable)
					env
					.lookupVariable(UpgradeSymbols.AmpId)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.NewVarName)
					.crossCons(
Compound.nil
					)
				, (Flowable)null, globals)))
					.forceAllSolutions();
			
			MUtils.the_sexecuting(UpgradeSymbols.SetIsRefParam, env.lookupVariable(UpgradeSymbols.Result)).apply(VbNameTable.CompoundSlot28??(VbNameTable.CompoundSlot28 = new Compound(Globals.FALSE, Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			MUtils.the_sexecuting(UpgradeSymbols.SetIsOutParam, env.lookupVariable(UpgradeSymbols.Result)).apply(VbNameTable.CompoundSlot28??(VbNameTable.CompoundSlot28 = new Compound(Globals.FALSE, Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			// GenerateBackAssignment receives the original Param, the new name, Param's looked-up
			// type and the current ParamType, which AdvanceState may have replaced.
			env.lookupVariable(UpgradeSymbols.GenerateBackAssignment)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.Param)
					.crossCons(
					(Flowable)
					env
					.lookupVariable(UpgradeSymbols.NewVarName)
					.crossCons(
					(Flowable)
					MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(
					(Flowable)
					env
					.lookupVariable(UpgradeSymbols.Param)
					.crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
					(Flowable)
					env
					.lookupVariable(UpgradeSymbols.ParamType)
					.crossCons(
Compound.nil
					)
				)))
				, (Flowable)null, globals).forceAllSolutions();
			return 
				(Flowable)
					env
					.lookupVariable(UpgradeSymbols.KeywordPtr)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.ToRes)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.Result)
					.crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
			, (Flowable)null, globals)
			;
		}
		
		/// <summary>
		/// Returns TRUE when the first value of Param has type
		/// VbInconsistentExpressionFromSharedFile, and FALSE otherwise.
		/// </summary>
		public Flowable HasValidHead( Environment env , Globals globals ) {
			Sexp expre = env.lookupVariable(UpgradeSymbols.Param).getHead();
			Flowable cframe1 = null;
			Frame cframe2 = PairFrame.nil;
		     
		     	if(
				(cframe1 = MatchHeadType( expre , PairFrame.nil, env , globals)) 
				!= KStream.theEmptyStream
			){
				return  Globals.TRUE;
			} else {
				cframe1 = PairFrame.nil;
				return  Globals.FALSE;
			}
		}	
		
		public Flowable MatchHeadType( Sexp expr , Frame cframe , Environment env , Globals globals ){
			if(!AMHelper.isType(UpgradeSymbols.VbInconsistentExpressionFromSharedFile, expr , env , globals)){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Replaces MigratedParam with KeywordCast(MigratedParam, KeywordInteger()), then sets
		/// ParamType to AmpInteger(). It returns the value of the second setVariable.
		/// </summary>
		public Flowable AdvanceState( Environment env , Globals globals ) {
			env.setVariable(UpgradeSymbols.MigratedParam, ((Flowable)env.lookupVariable(UpgradeSymbols.KeywordCast).apply((Flowable)env.lookupVariable(UpgradeSymbols.MigratedParam).crossCons(
			(Flowable)env.lookupVariable(UpgradeSymbols.KeywordInteger)
			.apply(
			(Compound)Compound.nil
			, (Flowable)null, globals).crossCons(
Compound.nil
			))
			, (Flowable)null, globals))).forceAllSolutions();
		
			return env.setVariable(UpgradeSymbols.ParamType, (Flowable)env.lookupVariable(UpgradeSymbols.AmpInteger).apply((Compound)Compound.nil, (Flowable)null, globals));
		}
		
		/// <summary>
		/// Returns TRUE when the first value of ParamType has type VbUserType, and FALSE otherwise.
		/// </summary>
		public Flowable HasValidTail( Environment env , Globals globals ) {
			Sexp expre = env.lookupVariable(UpgradeSymbols.ParamType).getHead();
			Flowable cframe1 = null;
			Frame cframe2 = PairFrame.nil;
		     
		     	if(
				(cframe1 = MatchTailType( expre , PairFrame.nil, env , globals)) 
				!= KStream.theEmptyStream
			){
				return  Globals.TRUE;
			} else {
				cframe1 = PairFrame.nil;
				return  Globals.FALSE;
			}
		}	
		
		public Flowable MatchTailType( Sexp expr , Frame cframe , Environment env , Globals globals ){
			if(!AMHelper.isType(UpgradeSymbols.VbUserType, expr , env , globals)){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// When MigratedParam's first value is a KeywordParen form with exactly one argument, that
		/// argument is bound as P in an extended environment and MigratedParam is set to it, so
		/// (KeywordParen e) becomes e. Otherwise it returns Compound.nil and changes nothing.
		/// </summary>
		public Flowable NormalizeEnvironment( Environment env , Globals globals ) {
			Sexp expre = env.lookupVariable(UpgradeSymbols.MigratedParam).getHead();
			Flowable cframe1 = null;
			Frame cframe2 = PairFrame.nil;
		     
		     	if(
				(cframe1 = MatchFunctorExpression(expre, cframe2, env, globals)) != KStream.theEmptyStream
			){
				env = env.adjoin((Frame)cframe1.getHead());
				return env.setVariable(UpgradeSymbols.MigratedParam, (Flowable)env.lookupVariable(UpgradeSymbols.P));
			} else {
				cframe1 = PairFrame.nil;
				return Compound.nil;
			}
		}	
		
				
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a compound whose cdr is
		/// the argument list.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// WFE for (procedimiento . [argumentos])
			if( (exp = WfeHelper.wfeFunctorCheckExpression( exp , UpgradeSymbols.KeywordParen )) != null ){ 
				return 
					BindSingleArgument((Compound)((Compound)exp).cdr,
					cframe,
					env,
					globals);
			}

			return KStream.theEmptyStream;
		} 


		/// <summary>
		/// Binds P only when the list has exactly one element.
		/// </summary>
		public Flowable BindSingleArgument(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
				//Test CARDINALP
				if(
				!(exp==Compound.nil || exp.cdr!=Compound.nil)
			){
				cframe = cframe.addBinding(new 
					Binding(UpgradeSymbols.P, (Flowable)exp.car)
				);

				return cframe;

			} 
			return KStream.theEmptyStream;
		} 

		
		/// <summary>
		/// Binds the two arguments, in order, to Type1 and Type2 without type tests.
		/// </summary>
		public Flowable MatchBindingPair( Compound exp , Environment env , Globals globals ){
			Frame cframe1 = PairFrame.nil;
			if( exp.Length()==2 ) {
				cframe1 = cframe1.addBinding(new Binding(UpgradeSymbols.Type1, (Flowable)exp.car));
				exp = exp.cdr;
	
				cframe1 = cframe1.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable)exp.car));
				exp = exp.cdr;
				
				return cframe1;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Body of rule 1: applies EqualType2 to the two types after each has gone through
		/// GetInnerType, NormalizeType and SolveAliases, in that order.
		/// </summary>
		public Flowable BuildPairSequence( Environment env , Globals globals ){
			return 
				(Flowable)
					env
					.lookupVariable(UpgradeSymbols.EqualType2)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.SolveAliases)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.NormalizeType)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.GetInnerType)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.Type1)
					.crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
					(Flowable)
					env
					.lookupVariable(UpgradeSymbols.SolveAliases)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.NormalizeType)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.GetInnerType)
					.apply((Flowable)
					env
					.lookupVariable(UpgradeSymbols.Type2)
					.crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
				, (Flowable)null, globals).crossCons(
Compound.nil
					)
				)
				, (Flowable)null, globals)
			;
		}

		/// <summary>
		/// Matches the first argument as an AmpArray form, then flatmaps each resulting frame
		/// through label 3, so MatchListHead matches the remaining arguments with those bindings.
		/// An empty list fails.
		/// </summary>
		public Flowable MatchEachElement( Compound exp , Environment env , Globals globals ){
			Frame cframe1 = PairFrame.nil;
			if(exp!=Compound.nil){
				//Evaluacion del test prueba
				return
					MatchFunctorElement( exp.car, cframe1 , env , globals).flatmap(
						new GenericInternalFunction(
							this,
							3,
							exp.cdr,env,globals
						)
					)
					;
			}else{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Requires exactly one argument to remain.
		/// </summary>
		public Flowable MatchListHead( Compound exp , Frame cframe , Environment env , Globals globals ){
			//Test CARDINALP

			if(
				!(exp==Compound.nil || exp.cdr!=Compound.nil)
			){
				return MatchFunctorHead( 	exp.car, cframe , env , globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The second argument must also be an AmpArray form.
		/// </summary>
		public Flowable MatchFunctorHead( Sexp exp , Frame cframe , Environment env , Globals globals ){
			// WFE for (oper . [args])
			if( (exp = WfeHelper.wfeFunctorCheckExpression( exp , UpgradeSymbols.AmpArray )) != null ){ 
				return 
					MatchRestSegment((Compound)((Compound)exp).cdr,
					cframe,
					env,
					globals);
			}

			return KStream.theEmptyStream;

		} 


		
		public Flowable MatchRestSegment(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// Continues only when the form has a first argument equal, by equalp, to the Type
			// bound from the first form. For example, (AmpArray T a) followed by (AmpArray T b c)
			// matches with Idx1 over (a) and Idx2 over (b c), while differing first arguments
			// fail.
			if(
				!(exp==Compound.nil || !cframe.getBinding(UpgradeSymbols.Type).firstValue().equalp((Sexp)(Flowable)exp.car))
			){
				exp = exp.cdr;

			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(  exp ,exp, cframe , env , globals);
		}
		
		/// <summary>
		/// Binds Idx2 to a SegmentAtom over the rest of the form's arguments; iseg is not used.
		/// </summary>
		public Flowable BindSegment( Compound exp, Compound iseg, Frame cframe , Environment env , Globals globals ){
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Idx2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The first argument must be an AmpArray form.
		/// </summary>
		public Flowable MatchFunctorElement( Sexp exp , Frame cframe , Environment env , Globals globals ){
			// WFE for (oper . [args])
			if( (exp = WfeHelper.wfeFunctorCheckExpression( exp , UpgradeSymbols.AmpArray )) != null ){ 
				return 
					MatchAsSymbol((Compound)((Compound)exp).cdr,
					cframe,
					env,
					globals);
			}

			return KStream.theEmptyStream;

		} 


		
		/// <summary>
		/// Requires at least one argument and binds Type to the first.
		/// </summary>
		public Flowable MatchAsSymbol(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			//Test CARDINALP
			if(
				(exp!=Compound.nil)
			){
				cframe = cframe.addBinding(new 
					Binding(UpgradeSymbols.Type, (Flowable)exp.car)
				);
				exp = exp.cdr;

			} else {

				return KStream.theEmptyStream;
			}
			return BindSegmentTail(  exp ,exp, cframe , env , globals);
		}
		
		/// <summary>
		/// Idx1 gets a SegmentAtom over the arguments after Type, which may be empty.
		/// </summary>
		public Flowable BindSegmentTail( Compound exp, Compound iseg, Frame cframe , Environment env , Globals globals ){
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Idx1, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Body of rule 0, evaluated as a chain of short-circuit tests: IsEmptySegment on Idx1,
		/// else IsEmptySegment on Idx2, else Equal on Idx1 and Idx2. Each test's solutions are
		/// flatmapped through call, and the first value that is not FALSE becomes the result. The
		/// body therefore yields FALSE only when all three tests give FALSE.
		/// </summary>
		public Flowable ExpandConditional( Environment env , Globals globals ){
			return 
							(Flowable)
							env
							.lookupVariable(UpgradeSymbols.IsEmptySegment)
							.apply((Flowable)
							env
							.lookupVariable(UpgradeSymbols.Idx1)
							.crossCons(
Compound.nil
							)
						, (Flowable)null, globals)
					.flatmap(
						new GenericInternalFunction(
							this,
							2,
							env,globals
						)
					)
					;
		}

		/// <summary>
		/// Receives each solution of the Idx1 test. A symbolic value means the test did not reduce
		/// to a constant and raises an error. FALSE moves on to the Idx2 test through label 1; any
		/// other value is the result.
		/// </summary>
		public Flowable ReduceTrueBranch(Sexp arg, Environment env, Globals globals) {
			if( arg.symbolicP() ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
	
			if( arg == Globals.FALSE ) {
				return 
						(Flowable)
							env
							.lookupVariable(UpgradeSymbols.IsEmptySegment)
							.apply((Flowable)
							env
							.lookupVariable(UpgradeSymbols.Idx2)
							.crossCons(
Compound.nil
							)
						, (Flowable)null, globals)
					.flatmap(
						new GenericInternalFunction(
							this,
							1,
							env,globals
						)
					)
				;

			} else {
				return (Flowable)arg;
			}
		}
		
		/// <summary>
		/// Works the same way for the Idx2 test; FALSE moves on to Equal on Idx1 and Idx2 through
		/// label 0.
		/// </summary>
		public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals) {
			if( arg.symbolicP() ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
	
			if( arg == Globals.FALSE ) {
				return 
						(Flowable)
							env
							.lookupVariable(UpgradeSymbols.Equal)
							.apply((Flowable)
							env
							.lookupVariable(UpgradeSymbols.Idx1)
							.crossCons(
							(Flowable)
							env
							.lookupVariable(UpgradeSymbols.Idx2)
							.crossCons(
Compound.nil
							))
						, (Flowable)null, globals)
					.flatmap(
						new GenericInternalFunction(
							this,
							0,
							env,globals
						)
					)
				;

			} else {
				return (Flowable)arg;
			}
		}
		
		/// <summary>
		/// Last test in the chain: a constant, FALSE included, is returned as it is.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
			if( arg.symbolicP() ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
	
			if( arg == Globals.FALSE ) {
				return Globals.FALSE;

			} else {
				return (Flowable)arg;
			}
		}
		
		
	}
}
