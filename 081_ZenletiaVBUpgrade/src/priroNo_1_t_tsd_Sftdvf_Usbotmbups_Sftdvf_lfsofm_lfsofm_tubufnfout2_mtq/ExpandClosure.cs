/*
 * Defines four type constructors and, for each, a closure class that implements its methods. A
 * constructor's match splits an argument list into bindings: PairConstructor2 accepts exactly two
 * items and binds them to X and Y, while the other three bind the whole list, as one SegmentAtom,
 * under Expressions or Parametros. execbody, run against an environment not yet initialized,
 * defines each method symbol to a closure holding a numeric id. The closure's apply switches on
 * that id to pick a helper, which looks up a function and applies it to the bound values. Called
 * with arguments, the closures instead return the empty stream, return a symbol unchanged, or
 * throw OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {

    /// <summary>
    /// Holds one of the zero-argument methods that PairConstructor2.execbody defines: id 0 for
    /// ExpressionType, 1 for SqlPrintl and 2 for ResTo. The id alone picks which helper apply runs,
    /// so these ids must keep matching the ones execbody passes.
    /// </summary>
    [System.Serializable()]
	public class ExpandClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Applies MathRoundResult to the list of the X and Y bindings, in that order.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegment( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.MathRoundResult).apply(        env.lookupVariable( KablokSymbols.XSymbol).crossCons(       env.lookupVariable( KablokSymbols.Y).crossCons(       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )),  null , globals)
; }
		
		/// <summary>
		/// Calls Concat on a list that starts with ArgSlots.m26800, then ToStringArrow applied to
		/// X, then ArgSlots.m26802, then ToStringArrow applied to Y, and ends with
		/// ArgSlots.z126803. Each ToStringArrow result is joined with crossAppend and each slot
		/// with crossCons, so the nesting order here is the order in which Concat receives the
		/// parts.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable PrependFirstItem( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return             env.lookupVariable( KablokSymbols.Concat).apply(                          ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ArgSlots.m26800).crossCons(       env.lookupVariable( KablokSymbols.ToStringArrow).apply(        env.lookupVariable( KablokSymbols.XSymbol).crossCons(       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals).crossAppend(                          ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ArgSlots.m26802).crossCons(       env.lookupVariable( KablokSymbols.ToStringArrow).apply(        env.lookupVariable( KablokSymbols.Y).crossCons(       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals).crossAppend(                          ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ArgSlots.z126803).crossCons(       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) )) ),  null , globals)
; }
		
		/// <summary>
		/// Applies whatever IntegerType names to an empty argument list. This is the ExpressionType
		/// method (id 0), so its result does not depend on X or Y.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyList( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.IntegerType).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null , globals)
; }
		
		/// <summary>
		/// Selects the case in apply. The constructor sets it and getcopy carries it over
		/// unchanged.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not kept. Only the environment goes to the base closure, and
		/// apply reads it back as env when it runs a helper.
		/// </summary>
		public ExpandClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the method chosen by closureid. Only a call with no arguments reaches a helper.
		/// With arguments, bindings becomes the empty stream and the checks after the switch decide
		/// the result from exp alone. Example: ResTo called with one argument on an id-2 closure
		/// skips AppendSegment; if exp is CallXOperator, the call yields the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable step_result = null;
			// Records whether the argument check passed: PairFrame.nil when it did, the empty
			// stream when it did not.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			bool   IFCond15457f ;
			switch (closureid) {
				case 2:
					
					// The methods take no parameters, so any non-empty args list counts as a
					// mismatch.
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of the empty PairFrame is adjoined to env, so no argument
						// values are bound here. The helper's lookups of X and Y go through env,
						// the environment given when the closure was made or copied.
						step_result =  AppendSegment(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					// Signals a failed argument check to the code after the switch; step_result
					// stays null on this path.
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
				// Id 1 is the SqlPrintl method, which formats X and Y through PrependFirstItem.
				case 1:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  PrependFirstItem(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
				// Id 0 is the ExpressionType method.
				case 0:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  ApplyEmptyList(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
			}
			// Acts only when the argument check failed. A successful call keeps the helper's
			// result untouched.
			IFCond15457f = (bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (IFCond15457f) {
				
				// When exp equals CallXOperator, the mismatch becomes the empty stream, meaning no
				// result rather than an error.
				IFCond15457f = (exp==KablokSymbols.CallXOperator);
				if (IFCond15457f) {
					
					step_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
				else { 
					
					// When exp is a symbol, it is passed back unchanged as the result.
					IFCond15457f = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (IFCond15457f) {
						
						step_result =  exp;
					} 
					else { 
						
						// Any other exp, such as a compound, cannot be handled by this method and
						// ends the call with an exception.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return step_result;
		}
		
		/// <summary>
		/// Rebinds the same method to another environment. The id is copied, and globals is passed
		/// as null, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ExpandClosure(closureid, env, null);
		}
	}

    /// <summary>
    /// Type constructor named MathRound whose values are built from exactly two parts, X and Y. Its
    /// constructor also defines RIntegerExpression as itself in the given environment.
    /// </summary>
    [System.Serializable()]
	public class PairConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		
		/// <summary>
		/// Creates a constructor on env and binds it to functor there. The constructor call has
		/// already defined RIntegerExpression in the same env, so both symbols end up naming this
		/// instance.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOnEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PairConstructor2(env, globals) );
		}
		
		/// <summary>
		/// Defines the three methods only while env reports that it is not initialized, so running
		/// this again on the same environment adds nothing. Each closure captures this env as the
		/// one its helpers will look names up in.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool   IFCond15457f ;
			
			IFCond15457f = !env.IsInitialized();
			if (IFCond15457f) {
				
				// The ids 0, 1 and 2 given here are the cases that ExpandClosure.apply switches
				// on.
				env.defineMethod(KablokSymbols.ExpressionType, new ExpandClosure(0, env, globals) );
				env.defineMethod(KablokSymbols.SqlPrintl, new ExpandClosure(1, env, globals) );
				env.defineMethod(KablokSymbols.ResTo, new ExpandClosure(2, env, globals) );
			}
		}
		
		/// <summary>
		/// Matches an argument list by its length: two items bind X and Y in a new frame, and any
		/// other length fails. Example: (3 4) gives a frame with X=3 and Y=4, while (3) or (3 4 5)
		/// gives the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if ( exp.Length() == 2  ) { 
				
				// Binding follows list order: the car becomes X, then the car of the rest becomes
				// Y.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.XSymbol,exp.car) );
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Y,exp.car) );
				exp = exp.cdr;
				
				return cframe;
			} else { 
				
				// The empty stream is the failure value, the same one the closures use to mark a
				// rejected argument list.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Stores env and globals in the base fields and sets the value type before publishing this
		/// instance under RIntegerExpression. Lookups of that symbol in e therefore find it as soon
		/// as construction ends.
		/// </summary>
		public PairConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(KablokSymbols.MathRound)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RIntegerExpression;
			e.defineVariable(KablokSymbols.RIntegerExpression,this);
		}
	}

    /// <summary>
    /// Method closure for SegmentConstructor: id 0 is ExpressionType and id 1 is ResTo.
    /// </summary>
    [System.Serializable()]
	public class TailClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Joins the Expressions value with an empty list through crossAppend, where the pair
		/// helpers build their list with crossCons, and applies MathModResult to the result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegmentTail( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.MathModResult).apply(        env.lookupVariable( KablokSymbols.Expressions).crossAppend(       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals)
; }
		
		/// <summary>
		/// Same as ExpandClosure's id-0 helper: IntegerType applied with no arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyArgs( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.IntegerType).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null , globals)
; }
		
		public int closureid = 0;
		
		public TailClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch as ExpandClosure.apply, with two ids. Only a call with no arguments runs a
		/// helper; any argument hands the result to the checks on exp below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable step_result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			bool   IFCond15457f ;
			switch (closureid) {
				// Id 1 is the ResTo method.
				case 1:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  ApplySegmentTail(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
				case 0:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  ApplyEmptyArgs(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
			}
			// Fallback for a rejected argument list: the empty stream for CallXOperator, the
			// symbol itself for a symbol, and an exception otherwise.
			IFCond15457f = (bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (IFCond15457f) {
				
				IFCond15457f = (exp==KablokSymbols.CallXOperator);
				if (IFCond15457f) {
					
					step_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
				else { 
					
					IFCond15457f = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (IFCond15457f) {
						
						step_result =  exp;
					} 
					else { 
						
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return step_result;
		}
		
		/// <summary>
		/// Copies the method onto another environment with the same id.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TailClosure(closureid, env, null);
		}
	}

    /// <summary>
    /// Type constructor named MathMod that accepts an argument list of any length and keeps all of
    /// it as one segment. Like PairConstructor2, it defines RIntegerExpression as itself, so
    /// constructing both in one environment defines that symbol twice; which one wins depends on
    /// defineVariable.
    /// </summary>
    [System.Serializable()]
	public class SegmentConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		
		/// <summary>
		/// Defines functor in env as a new SegmentConstructor, which also takes RIntegerExpression
		/// in env during its construction.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentMatcher(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SegmentConstructor(env, globals) );
		}
		
		/// <summary>
		/// Defines ExpressionType and ResTo once per uninitialized environment. The ids 0 and 1
		/// must match the cases in TailClosure.apply.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool   IFCond15457f ;
			
			IFCond15457f = !env.IsInitialized();
			if (IFCond15457f) {
				
				env.defineMethod(KablokSymbols.ExpressionType, new TailClosure(0, env, globals) );
				env.defineMethod(KablokSymbols.ResTo, new TailClosure(1, env, globals) );
			}
		}
		
		/// <summary>
		/// Never fails: every list, including the empty list, reaches BindSegment, which always
		/// returns a frame. Example: (7 2) yields a frame that binds Expressions to a segment over
		/// (7 2).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment( exp,  exp, cframe,  env, globals);
		}
		
		/// <summary>
		/// Wraps the whole argument list in a SegmentAtom whose second part is the empty list, and
		/// binds it to Expressions in the given frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Expressions,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same setup as PairConstructor2's constructor, with MathMod as the name.
		/// </summary>
		public SegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(KablokSymbols.MathMod)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RIntegerExpression;
			e.defineVariable(KablokSymbols.RIntegerExpression,this);
		}
	}

    /// <summary>
    /// Method closure for SequenceConstructor: id 0 is ExpressionType and id 1 is ResTo. Its
    /// helpers use Parametros and DoubleType where TailClosure's helpers use Expressions and
    /// IntegerType.
    /// </summary>
    [System.Serializable()]
	public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Applies MathMinResult to the Parametros segment joined through crossAppend with an empty
		/// list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSequenceItems( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.MathMinResult).apply(        env.lookupVariable( KablokSymbols.Parametros).crossAppend(       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals)
; }
		
		/// <summary>
		/// Applies DoubleType to no arguments, for the ExpressionType method.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyList( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.DoubleType).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null , globals)
; }
		
		public int closureid = 0;
		
		public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid as the other closures do: no arguments runs the helper for the
		/// id, and any argument falls through to the checks on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable step_result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			bool   IFCond15457f ;
			switch (closureid) {
				case 1:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  AppendSequenceItems(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
				case 0:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  ReturnEmptyList(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
			}
			// Same fallback on exp as in ExpandClosure.apply.
			IFCond15457f = (bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (IFCond15457f) {
				
				IFCond15457f = (exp==KablokSymbols.CallXOperator);
				if (IFCond15457f) {
					
					step_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
				else { 
					
					IFCond15457f = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (IFCond15457f) {
						
						step_result =  exp;
					} 
					else { 
						
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return step_result;
		}
		
		/// <summary>
		/// Copies the method onto another environment, keeping the id.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequenceClosure(closureid, env, null);
		}
	}

    /// <summary>
    /// Type constructor named MathMin whose values keep the whole argument list under Parametros.
    /// It publishes itself as RDoubleExpression, not RIntegerExpression.
    /// </summary>
    [System.Serializable()]
	public class SequenceConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		
		public  static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSequenceMatcher(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SequenceConstructor(env, globals) );
		}
		
		/// <summary>
		/// One-time method setup keyed on env.IsInitialized, pairing ids 0 and 1 with
		/// ExpressionType and ResTo.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool   IFCond15457f ;
			
			IFCond15457f = !env.IsInitialized();
			if (IFCond15457f) {
				
				env.defineMethod(KablokSymbols.ExpressionType, new SequenceClosure(0, env, globals) );
				env.defineMethod(KablokSymbols.ResTo, new SequenceClosure(1, env, globals) );
			}
		}
		
		/// <summary>
		/// Like SegmentConstructor.match, this accepts a list of any length and never returns the
		/// empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSequence( exp,  exp, cframe,  env, globals);
		}
		
		/// <summary>
		/// Binds the full list, as a SegmentAtom with an empty second part, to Parametros;
		/// AppendSequenceItems reads that name back.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequence( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Sets the value type and defines RDoubleExpression as this instance before returning.
		/// </summary>
		public SequenceConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(KablokSymbols.MathMin)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
	}

    /// <summary>
    /// Method closure for RestConstructor, with the same ids and shape as SequenceClosure but with
    /// MathMaxResult in place of MathMinResult.
    /// </summary>
    [System.Serializable()]
	public class RestClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Applies MathMaxResult to Parametros joined through crossAppend with an empty list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendRestItems( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.MathMaxResult).apply(        env.lookupVariable( KablokSymbols.Parametros).crossAppend(       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null , globals)
; }
		
		/// <summary>
		/// Applies DoubleType to an empty list, for the ExpressionType method.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyOutput( 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ){ return              env.lookupVariable( KablokSymbols.DoubleType).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null , globals)
; }
		
		public int closureid = 0;
		
		public RestClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Id 1 runs AppendRestItems and id 0 runs ReturnEmptyOutput, each only when args is the
		/// empty list. Otherwise the shared fallback on exp applies.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable step_result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			bool   IFCond15457f ;
			switch (closureid) {
				case 1:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  AppendRestItems(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
				case 0:
					
					IFCond15457f = (args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!IFCond15457f) {
						
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						step_result =  ReturnEmptyOutput(
							       env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame)bindings).getHead()), globals); 
					} 
					else { 
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break; 
			}
			// Fallback on exp after a rejected argument list, identical to the other closures.
			IFCond15457f = (bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (IFCond15457f) {
				
				IFCond15457f = (exp==KablokSymbols.CallXOperator);
				if (IFCond15457f) {
					
					step_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} 
				else { 
					
					IFCond15457f = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (IFCond15457f) {
						
						step_result =  exp;
					} 
					else { 
						
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return step_result;
		}
		
		/// <summary>
		/// Copies the method onto another environment with the same id.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RestClosure(closureid, env, null);
		}
	}

    /// <summary>
    /// Type constructor named MathMax with the same matching as SequenceConstructor. It also
    /// defines RDoubleExpression as itself, so building both constructors in one environment
    /// defines that symbol twice.
    /// </summary>
    [System.Serializable()]
	public class RestConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		
		/// <summary>
		/// Creates the constructor on env and binds it to functor.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRestMatcher(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new RestConstructor(env, globals) );
		}
		
		/// <summary>
		/// Defines ExpressionType and ResTo once, while env is not yet initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			bool   IFCond15457f ;
			
			IFCond15457f = !env.IsInitialized();
			if (IFCond15457f) {
				
				env.defineMethod(KablokSymbols.ExpressionType, new RestClosure(0, env, globals) );
				env.defineMethod(KablokSymbols.ResTo, new RestClosure(1, env, globals) );
			}
		}
		
		/// <summary>
		/// Any argument list matches, and the result is always the frame returned by BindRest.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindRest( exp,  exp, cframe,  env, globals);
		}
		
		/// <summary>
		/// Example: (1.5 2 9) gives a frame that binds Parametros to a SegmentAtom over (1.5 2 9),
		/// which AppendRestItems later reads by name and passes on to MathMaxResult.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			cframe = cframe.addBinding(
				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Parametros,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Registers this instance under RDoubleExpression in e once its fields are set.
		/// </summary>
		public RestConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(KablokSymbols.MathMax)
		{
			env = e;
			globals = g;
			type = KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
	}
}
