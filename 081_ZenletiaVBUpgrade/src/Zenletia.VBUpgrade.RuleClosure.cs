/*
 * Implements a closure atom whose behaviour is chosen by closureid: apply binds the argument list
 * into a frame, adjoins that frame onto the environment the closure captured, then runs one of
 * several bodies. Each binding method either returns a Frame or returns KStream.theEmptyStream
 * when the argument list has the wrong shape, and apply uses that result to decide whether to run
 * a body. The bodies call functions looked up by symbol in the environment, such as LoadASkeleton,
 * IterN, MapSegment and the Cmaps/Cvb typelib helpers. Some bodies build new RuleClosure instances
 * (ids 2 and 4) over their own environment, which lets later calls see variables defined earlier.
 * Lazy continuations are wrapped in GenericInternalFunction objects with a label and a state
 * array, and call dispatches on that label.
 */
using System;

namespace Zenletia.VBUpgrade
{
	[Serializable] 
		public class RuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom { 
			/// <summary>
			/// Selects the branch in apply and is kept by getcopy; this file itself creates
			/// closures with ids 2 and 4.
			/// </summary>
			public int closureid = 0;
			
			// Constructor
			public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {
				closureid = cid;
			}

			/// <summary>
			/// Argument binder for closure 3: accepts exactly one argument and binds it to
			/// Modulefolder in a fresh frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*local decls*/
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				// True only for a one-element list, for example (m) gives the frame
				// {Modulefolder=m}, while () or (m n) returns the empty stream, which apply treats
				// as a binding failure.
				if(!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.Modulefolder), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				/*closure body*/
				return cframe;
			}
		
			/// <summary>
			/// Body of closure 3, run in the environment extended with Modulefolder. It defines
			/// TypelibManager from CvbModulefolderGetMaptl(Modulefolder), defines ActivexNumber as
			/// zero and CurrentTypeLib from CmapsTypelibsGetTypelib(TypelibManager, ActivexNumber),
			/// in that order, because each later lookup needs the earlier definition. Each step is
			/// forced so that its effect on env is in place before the next lookup.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				
				/*closure body*/
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KnownSymbols.TypelibManager,
					env.lookupVariable(KnownSymbols.CvbModulefolderGetMaptl).apply(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.Modulefolder)).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals)))
						.forceAllSolutions();
				
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KnownSymbols.ActivexNumber,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MigrationConstants.ZeroInteger)))
						.forceAllSolutions();
				
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KnownSymbols.CurrentTypeLib,
					env.lookupVariable(KnownSymbols.CmapsTypelibsGetTypelib).apply(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.TypelibManager)).crossCons(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.ActivexNumber)).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals)))
						.forceAllSolutions();
				
				// The flag is set to TRUE only around the typelib iteration below and reset to
				// FALSE afterwards; setVariable updates an existing binding, while the calls above
				// create new ones.
				env.setVariable(KnownSymbols.ProcessingActivex, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
					.forceAllSolutions();

				// IterN receives the typelib count from CmapsTypelibsGetNumberOfTypelibs and a
				// closure 4 that captures this env, so that closure's lookups of TypelibManager
				// resolve to the value defined above.
				env.lookupVariable(KnownSymbols.IterN).apply(
					env.lookupVariable(KnownSymbols.CmapsTypelibsGetNumberOfTypelibs).apply(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.TypelibManager)).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals).crossCons(new RuleClosure(4, env, globals).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals).forceAllSolutions();


				// The result of clearing the flag is what closure 3 returns to its caller.
				return env.setVariable
				(KnownSymbols.ProcessingActivex, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
			}
			
			/// <summary>
			/// Argument binder for closure 4: exactly one argument, bound to ActivexNumber; this
			/// shadows the zero defined in EvaluateAssertion for the duration of one call.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*local decls*/
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if(!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.ActivexNumber), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				/*closure body*/
				return cframe;
			}

			/// <summary>
			/// Body entry for closure 4; it only forwards to ExecuteBoundCall.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBoundCall(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				return ExecuteBoundCall(env, globals);}

			/// <summary>
			/// Works out the typelib for the bound ActivexNumber, stores it, and returns the result
			/// of running ProcessSkeleton.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBoundCall(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				// This uses setVariable rather than defineVariable, so it updates the existing
				// CurrentTypeLib binding instead of adding one to the argument frame.
				env.setVariable(KnownSymbols.CurrentTypeLib,
					env.lookupVariable(KnownSymbols.CmapsTypelibsGetTypelib).apply(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.TypelibManager)).crossCons(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.ActivexNumber)).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals)).forceAllSolutions();

				/*closure body*/
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.ProcessSkeleton,
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					env.lookupVariable(KnownSymbols.SymbolTableGlobal))).apply(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.CurrentTypeLib)).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals);}
		
			/// <summary>
			/// Argument binder for closure 1: requires at least two arguments, bound to
			/// WholePathNames and FileNames in that order; a list with zero or one element returns
			/// the empty stream at the first or second check.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*local decls*/
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				/*let*/
				if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.WholePathNames), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.FileNames), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				// Whatever follows the first two arguments, which may be nil, decides how
				// RemovePrevDefsPredicate is bound.
				return ExpandDisjunction(exp, cframe, env, globals
				);}
		
			/// <summary>
			/// Builds the frame stream for the optional third argument. With no remaining arguments
			/// it binds RemovePrevDefsPredicate to FALSE. Otherwise it matches the next argument
			/// through MatchOperand, and each matching frame continues through label 3 of call.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDisjunction(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				// Example: for (w f) the rest is nil, so BindRemainder receives the one-element
				// list (FALSE) and returns {WholePathNames=w, FileNames=f,
				// RemovePrevDefsPredicate=FALSE}.
				if(((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == (object)exp)) {
					return BindRemainder(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
				}

				/*local decls*/
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
				MatchOperand(exp.car, cframe, env, globals));
	
				/* The following if checks whether the flow of the matchers is empty, 
				if it is, then we just return the FALSE atoms, since the rules have failed */
				if (((object)matchresult != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// Each frame that passed the predicate goes to call label 3 with state (exp,
					// env, globals), which binds RemovePrevDefsPredicate to TRUE when nothing
					// follows the matched argument. These results are interleaved with the FALSE
					// alternative, which is built from the unextended cframe.
					return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, 
					exp, env, globals)).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)
					BindRemainder(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals));
				} else {
				// When no frame matched, only the FALSE alternative is tried, again over the
				// unextended cframe.
				return BindRemainder(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);}}
		
			/// <summary>
			/// Binds the operand to RemovePrevDefs, then keeps the resulting frame only if
			/// BooleanPredicate accepts it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperand(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				return ResolveMatchResult(AddOperandBinding(exp, cframe, env, globals), env, globals);}
		
			/// <summary>
			/// Accepts only a one-element list and binds that element to RemovePrevDefsPredicate on
			/// the given frame; any other length returns the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*let*/
				if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.RemovePrevDefsPredicate), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				return cframe;
			}
		
			/// <summary>
			/// Filters one candidate frame. It evaluates BooleanPredicate with that frame adjoined,
			/// and returns the frame itself when the predicate succeeds, or the empty stream when
			/// it fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*local decls*/
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				if((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				// Adjoining matchresult onto env is what makes the RemovePrevDefs just bound
				// visible to LookupRuleMatch.
				result = LookupRuleMatch(env.adjoin(
				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
	
				// Three outcomes: no solution gives failure; a single solution is decided at once
				// by comparing it with FALSE; several solutions are mapped lazily through call
				// label 2, which yields matchresult for each solution other than FALSE and the
				// empty stream for each FALSE.
				if(!((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					//only one solution, backtracking not possible; commit to first solution
					if(result.isSingletonStream()) {
						//if it is already computed just return a value
						if(!((object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
							// The candidate frame is returned, not the predicate's value, so later
							// steps keep the bindings made so far.
							return matchresult;
						} else {
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						} 
			
					} else {
						//else, just concat the solutions and return; lazy evaluation
						result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, 
						matchresult));
					} 
		
				} else {
				//we didnt find a solution, return failure.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
	
				return result;
			}
		
			/// <summary>
			/// Applies the environment's BooleanPredicate to the one-element argument list
			/// (RemovePrevDefs).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRuleMatch(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				return env.lookupVariable(KnownSymbols.BooleanPredicate).apply(
				((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.RemovePrevDefs)).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				null, globals);}
		
			/// <summary>
			/// Extends the frame that already holds WholePathNames and FileNames with
			/// RemovePrevDefs bound to the operand; the extended frame is returned as a Flowable.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperandBinding(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.RemovePrevDefs), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				return cframe;}
		
			/// <summary>
			/// Body of closure 1. It first defines RemPrevDefs: FALSE when the head of
			/// RemovePrevDefsPredicate is FALSE, otherwise the value of RemovePrevDefs. Because the
			/// conditional operator evaluates only the chosen branch, RemovePrevDefs is looked up
			/// only when the predicate is not FALSE, which is the only case where this closure's
			/// binder put it in the frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegationRule(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KnownSymbols.RemPrevDefs,(object)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
					env.lookupVariable(KnownSymbols.RemovePrevDefsPredicate)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					env.lookupVariable(KnownSymbols.RemovePrevDefs)))).forceAllSolutions();

				// RemPrevDefs is defined in env before this closure 2 captures env, so
				// ExecutePairQuery can look it up. MapSegment receives closure 2 together with the
				// WholePathNames and FileNames values.
				return env.lookupVariable(KnownSymbols.MapSegment).apply(new RuleClosure(2,
					env, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					env.lookupVariable(KnownSymbols.WholePathNames))
					.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.FileNames))
					.crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				null, globals);}
		
			/// <summary>
			/// Argument binder for closure 2: exactly two arguments, bound to PathKeyword and then
			/// FileName; any other length returns the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*local decls*/
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if(exp.Length() == 2) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.PathKeyword), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.FileName), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				/*closure body*/
				return cframe;
			}
		
			/// <summary>
			/// Body entry for closure 2; it only forwards to ExecutePairQuery.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairQuery(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				return ExecutePairQuery(env, globals);}
		
			/// <summary>
			/// Loads a skeleton from the bound path and file, passing RemPrevDefs as the third
			/// argument, and forces that load before running AdvanceBlock with no arguments. The
			/// result of AdvanceBlock is the return value.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecutePairQuery(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				env.lookupVariable(KnownSymbols.LoadASkeleton).apply(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.PathKeyword)).crossCons(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.FileName)).crossCons(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.RemPrevDefs)).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				null, globals).forceAllSolutions();

				/*closure body*/
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.AdvanceBlock,
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					env.lookupVariable(KnownSymbols.AdvanceControl))).apply(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals);}
		
			/// <summary>
			/// Argument binder for closure 0. The first argument must be a functor expression that
			/// CheckFunctorExpression accepts. Each resulting frame is then passed to call label 0,
			/// with the remaining arguments as state. An empty argument list returns the empty
			/// stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*local decls*/
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable rex = 
					CheckFunctorExpression(exp.car, cframe, env, globals);
					// Example: for (E file), where E passes the check with operands (proj path),
					// label 0 produces the frame {ProjectName=proj, PathName=path, FileName=file}.
					return rex.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, 
					exp.cdr, env, globals));
					
				} 
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		
			/// <summary>
			/// Accepts exactly one remaining argument and binds it to FileName on the frame that
			/// already holds the functor operands; zero or several remaining arguments give the
			/// empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseOperand(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*let*/
				if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.FileName), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				return cframe;
			}
		
			/// <summary>
			/// Asks WfeHelper whether exp is a functor expression for SubProjectArrow. A non-null
			/// result is treated as a Compound, and its cdr, the operands after the functor, is
			/// bound by BindFunctorOperands. A null result gives the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				/*local decls*/
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExp;
				if((object)(functorExp = 
				Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.SubProjectArrow)) != null) {
					return BindFunctorOperands((
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)functorExp).cdr, cframe, env, globals);
				} else { 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		
			/// <summary>
			/// Requires exactly two functor operands and binds them to ProjectName and then
			/// PathName; any other count returns the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorOperands(
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				if(exp.Length() == 2) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.ProjectName), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((KnownSymbols.PathName), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					exp = exp.cdr;
				} else {
					// wrong number of parameters, return emptystream 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				} 
	
				/*closure body*/
				return cframe;
			}
		
			/// <summary>
			/// Body of closure 0. CurrentLibraryName is set to ProjectName only while the skeleton
			/// at PathName/FileName is loaded, and is then reset to the empty text, whose
			/// setVariable result is returned.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairDisjunction(
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals
				) {
				env.setVariable(KnownSymbols.CurrentLibraryName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					env.lookupVariable(KnownSymbols.ProjectName)))
						.forceAllSolutions();

				/*closure body*/
				env.lookupVariable(KnownSymbols.LoadASkeleton).apply(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.PathName)).crossCons(
					((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(KnownSymbols.FileName)).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
					null, globals).forceAllSolutions();

				return env.setVariable(KnownSymbols.CurrentLibraryName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MigrationConstants.EmptyText));
			}
		
			/// <summary>
			/// Continuation entry for the GenericInternalFunction objects created in this class.
			/// The label selects the step, state holds the values captured when the function was
			/// created, and arg is the current stream element, either a frame or a predicate
			/// result.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
				int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rex = null;
				switch (label) {
					case 4:
						// Labels 4 and 1 adjoin the head of the frame onto the closure's own env.
						// The result is written to a static field on InternalFunction and read
						// back on the next line, so any code that reads that field sees the most
						// recent write.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); 
						rex = (ApplyNegationRule(
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, 
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
						break;
					case 3:
						// Label 3 builds (TRUE . rest) from the list captured by
						// ExpandDisjunction; BindRemainder succeeds only when rest is nil, binding
						// RemovePrevDefsPredicate to TRUE on the frame.
						rex = BindRemainder(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
							(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr),
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
							(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); 
						break;
					case 2:
						// Label 2 keeps the captured candidate frame for each predicate result
						// that is not FALSE.
						if(!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
							rex = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
						} else {
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						} 
						break;
					case 1:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
						rex = (RunPairDisjunction(
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
						break;
					// Label 0 finishes closure 0's binding by binding the single remaining
					// argument to FileName on the functor frame.
					case 0:
						/*closure body*/
						rex =BindClauseOperand(
							(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
							(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
							(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
							(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;}
				return rex;}
		
			// The following 'apply' method is used to apply closures of the types of the atom it is defined in, but ruling out the eval part (SCHEME APPLY)
			 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The argument list is bound according to closureid. If binding succeeds, ids 4, 2
				// and 3 run their bodies on the first frame only. For ids 1 and 0, exp decides: if
				// exp is not CallXOperator, only the first frame is used; if it is, every frame is
				// mapped lazily through call label 4 or label 1. An id outside 0 to 4 leaves both
				// locals null, and null is returned.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rex = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1 = null;
				switch(closureid) {
					case 4 :
						
						flowable1 = BindSecondOperand(args, env, globals);
						if((object)flowable1 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							rex = RunBoundCall(env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable1.getHead()), globals);}
						break;
					case 2 :
						
						flowable1 = BindPairOperands(args, env, globals);
						if((object)flowable1 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							rex = RunPairQuery(env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable1.getHead()), globals);}
						break;
					case 3 :
						
						flowable1 = BindFirstOperand(args, env, globals);
						if((object)flowable1 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							rex = EvaluateAssertion(env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable1.getHead()), globals);}
						break;
					case 1 :
						
						flowable1 = BindTwoOperands(args, env, globals);
						if((object)flowable1 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							// When exp is CallXOperator, backtracking over every binding frame is
							// kept; otherwise the code commits to the first frame.
							if((object)exp != (object)KnownSymbols.CallXOperator) {
								rex = ApplyNegationRule(env.adjoin(
									(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable1.getHead()), globals);
							} else {
								rex = flowable1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, 
									globals));}}
						break;
					case 0 :
						
						flowable1 = MatchFirstClause(args, env, globals);
						if((object)flowable1 != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if((object)exp != (object)KnownSymbols.CallXOperator) {
								rex = RunPairDisjunction(env.adjoin(
									(Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable1.getHead()), globals);
							} else {
								rex = flowable1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, 
									globals));}}
						break;}
				/* this part checks for the environment assignment which is there for BaS (Beyond Scheme) expressions evaluation */
				if((object)flowable1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// After a binding failure, CallXOperator yields the empty stream, a SymbolAtom
					// expression is returned unchanged, and any other expression raises
					// OutOfTheLanguageException.
					if((object)exp == (object)KnownSymbols.CallXOperator) {
						rex = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						rex = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}
				return rex;
			}
			/// <summary>
			/// Creates a closure with the same id over the given environment; the constructor keeps
			/// only cid and the environment, so passing null for globals stores nothing.
			/// </summary>
			public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return new RuleClosure(closureid, env, null);}
		}
		
}
