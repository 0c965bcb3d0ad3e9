/*
 * Matches dot accesses, identifier forms and assignment forms in s-expression trees, and rewrites
 * a dot assignment made against the element returned by GetFirstElementFromWithExpressionStack.
 * Each matcher checks the head functor through WfeHelper and binds operands into a Frame. It
 * answers either that frame, which stands for one match, or the shared empty stream for no match.
 * Multi-stage matches chain their stages by flatmapping numbered continuations on this object.
 * UpgradeDotAssignment first defines NewIdName and then picks one of several rewrites by testing
 * the element's type and the bound IdSymbol. Its last case calls UpgradeMappedDotAssignment, which
 * maps the member, reuses MatchAssignment on the mapped form and otherwise binds Other or throws.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq {
[System.Serializable]
	public partial class ApplicationEvaluator
		 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Matches a dot access in two stages. MatchDotExpression2 yields the frames that bind the
		/// receiver and member name, and flatmap then runs continuation 38 on each of those frames.
		/// Returning the flatmapped stream keeps matching lazy, so later stages run once per
		/// solution instead of once overall. When the first stage yields the empty stream, flatmap
		/// has nothing to run and the whole match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			
	 		// MatchDotExpression2 answers either the extended frame itself or the empty stream, so
	 		// this first stage hands at most one frame to the continuation.
	 		stream = MatchDotExpression2( exp,cframe,env,globals );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = stream;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface caller = this;
			// This integer goes to GenericInternalFunction together with this object and is how
			// the flatmap step identifies which continuation to run; MatchAssignment and
			// MatchAssignOperands pass 37 and 36 the same way.
			int continuation = 38;
			// The continuation receives the caller's exp, not the operand list, because
			// MatchDotExpression2 reassigns only its own copy of the parameter; each frame can
			// therefore be paired with the whole dot form.
			object[] arguments = new object[]{((object)exp),((object)env),((object)globals)};
			return
			 source.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (caller,continuation,arguments) );
		}
		
		/// <summary>
		/// Binds FuncName to the whole expression without inspecting it, so it never fails and
		/// never yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFuncName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame returned by addBinding is the one that carries the new binding, so it
			// replaces cframe and is returned directly as a single-match result.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.FuncName,exp ));
			return cframe;
		}
		
		/// <summary>
		/// First stage of MatchDotAccess: accepts only a form whose functor is DotMarker, then
		/// passes its operand list on to BindDotOperands for the arity check and bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A non-null result from the functor check is treated as a Compound whose car is the
			// functor, so its cdr is exactly the operand list; a null result falls to the empty
			// stream.
			if ( (object)(exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolAtoms.DotMarker )) != null )				return BindDotOperands( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals );
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
		/// <summary>
		/// Requires exactly two operands, so a malformed dot form fails instead of binding
		/// partially; for (a b) it binds XSymbol to a and IdSymbol to b, while (a) or (a b c) yield
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( (((exp.Length()) == 2)) ) {
				// The first operand is the receiver, read later by other code through the XSymbol
				// binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.XSymbol,exp.car ));
				exp = exp.cdr;
				// After the previous cdr step the car is the second operand, the member that
				// UpgradeDotAssignment reads back as IdSymbol.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.IdSymbol,exp.car ));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
		/// <summary>
		/// Same shape as MatchDotExpression2 but for IdMarker forms; the operand list after the
		/// functor goes to BindIdName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( (object)(exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolAtoms.IdMarker )) != null )				return BindIdName( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals );
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
		/// <summary>
		/// Accepts exactly one operand and binds Name to it; (n) binds Name to n, while () and (n
		/// m) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The negated conditional reduces to exp not being nil while exp.cdr is nil, which is
			// the one-element test.
			if ( !((object)exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Name,exp.car ));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
		/// <summary>
		/// Chooses a rewrite in fixed priority. If IsNotSupportedType holds for the element's
		/// complete type name, it returns the raw MapDot result. Else, if ComWithLet holds, it
		/// returns a CallKeyword form built from the renamed let property and the default-to-scalar
		/// value. Else, if ActivexWithSet holds, it returns a CallKeyword form with forced
		/// arguments plus UpgradeActivexSetValue. Otherwise it defers to
		/// UpgradeMappedDotAssignment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpgradeDotAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable( SymbolAtoms.NewIdName,( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetRenamedReferenceName,env.lookupVariable( SymbolAtoms.RenamingTable )).apply(env.lookupVariable( SymbolAtoms.NewVar ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals) ))).forceAllSolutions();
			// Each test compares a head by reference with the FALSE singleton, so any other head
			// counts as true. The element is fetched again at every call site rather than cached,
			// so a change to how it is obtained must be made at each site. The two CallKeyword
			// branches differ only in the constant passed to RenamesLetsetgetProp and in their
			// trailing arguments.
			return (object)env.lookupVariable( SymbolAtoms.IsNotSupportedType ).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetCompleteName,env.lookupVariable( SymbolAtoms.SymbolTable )).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol,env.lookupVariable( SymbolAtoms.SymbolTable )).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
							(object)env.lookupVariable( SymbolAtoms.ComWithLet ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.IdSymbol ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
							(object)env.lookupVariable( SymbolAtoms.ActivexWithSet ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.IdSymbol ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
							(object)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : 	UpgradeMappedDotAssignment(env,globals) :
							env.lookupVariable( SymbolAtoms.CallKeyword ).apply( env.lookupVariable( SymbolAtoms.DotWithKeyword ).apply( env.lookupVariable( SymbolAtoms.IdKeyword ).apply( env.lookupVariable( SymbolAtoms.RenamesLetsetgetProp ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.NewIdName ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.z145653).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.ForceArgAndFillOpts ).apply( env.lookupVariable( SymbolAtoms.DotMarker ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.IdSymbol ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.Segment ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossAppend( env.lookupVariable( SymbolAtoms.UpgradeActivexSetValue ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.NewIdName ).crossCons( env.lookupVariable( SymbolAtoms.NewVar ).crossCons( env.lookupVariable( SymbolAtoms.ResultantValue ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ) :
								env.lookupVariable( SymbolAtoms.CallKeyword ).apply( env.lookupVariable( SymbolAtoms.DotWithKeyword ).apply( env.lookupVariable( SymbolAtoms.IdKeyword ).apply( env.lookupVariable( SymbolAtoms.RenamesLetsetgetProp ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.NewIdName ).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.z145657).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.ResArrow ).apply( env.lookupVariable( SymbolAtoms.GetDefaultPropsToScalar ).apply( env.lookupVariable( SymbolAtoms.ResultantValue ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.MapDot,env.lookupVariable( SymbolAtoms.MappingTable )).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol,env.lookupVariable( SymbolAtoms.SymbolTable )).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.IdSymbol ).crossCons( env.lookupVariable( SymbolAtoms.EqualsMarker ).apply( env.lookupVariable( SymbolAtoms.DotMarker ).apply( env.lookupVariable( SymbolAtoms.WithJokerMarker ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.IdSymbol ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.ResultantValue ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals );

		}
		
		/// <summary>
		/// Maps the dot assignment through the mapping table, then inspects the mapped form. An
		/// assignment shape is rebuilt or replaced by Mapped, any other form is returned as Other,
		/// and the exception is thrown only if that fallback binding also fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpgradeMappedDotAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Builds the same MapDot call as the unsupported-type branch of UpgradeDotAssignment,
			// passing the type symbol, IdSymbol and an EqualsMarker form of the with-joker dot
			// access and ResultantValue, but keeps only the head of the result.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.MapDot,env.lookupVariable( SymbolAtoms.MappingTable )).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol,env.lookupVariable( SymbolAtoms.SymbolTable )).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.IdSymbol ).crossCons( env.lookupVariable( SymbolAtoms.EqualsMarker ).apply( env.lookupVariable( SymbolAtoms.DotMarker ).apply( env.lookupVariable( SymbolAtoms.WithJokerMarker ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.IdSymbol ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.ResultantValue ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			// Matching starts from the empty frame, so the only bindings seen afterwards are those
			// the assignment match itself produced.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Failure is signalled by the shared empty-stream instance, so a reference comparison
			// is enough; only the first solution of a successful match is used below.
			if ( !(( (object)(frames = MatchAssignment( target,frame,env,globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) ) {
				// Adjoining the frame makes its bindings visible to the lookupVariable calls in
				// the return expression.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead());
				// If IsEqual of Obj and the ResArrow form of the element is FALSE, it returns the
				// bound Mapped value unchanged; otherwise it rebuilds an AssignKeyword form from a
				// DotWithKeyword wrapper around Subexp and the bound Value.
				return (object)env.lookupVariable( SymbolAtoms.IsEqual ).apply( env.lookupVariable( SymbolAtoms.Obj ).crossCons( env.lookupVariable( SymbolAtoms.ResArrow ).apply( env.lookupVariable( SymbolAtoms.GetFirstElementFromWithExpressionStack ).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).getHead() ==  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable( SymbolAtoms.Mapped ) : env.lookupVariable( SymbolAtoms.AssignKeyword ).apply( env.lookupVariable( SymbolAtoms.DotWithKeyword ).apply( env.lookupVariable( SymbolAtoms.Subexp ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals ).crossCons( env.lookupVariable( SymbolAtoms.Value ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals );
			} else {
				// Falls back to binding Other to the mapped form, again starting from the empty
				// frame.
				if ( !(( (object)(frames = BindOther( target,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )) ) {
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead());
					// Other holds the target itself, so this branch returns the mapped form as it
					// came from MapDot.
					return env.lookupVariable( SymbolAtoms.Other );
				} else {
					// Reached only when BindOther also yields the empty stream; the message is a
					// fixed constant.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Constants.z145331));
				}
			}
		}
		
		/// <summary>
		/// Binds Other to the expression without inspecting it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOther(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Other,expr ));
			return cframe;
		}
		
		/// <summary>
		/// Two-stage match of an assignment: MatchAssignExpression checks the functor and binds
		/// operands, then continuation 37 runs on each resulting frame together with the original
		/// exp, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			
	 		stream = MatchAssignExpression( exp,cframe,env,globals );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = stream;
			Zenletia.Kablok.Runtime.utils.DelayedCallInterface caller = this;
			// Keeps the same caller-and-number pairing as MatchDotAccess; changing the number
			// changes which continuation each frame is handed to.
			int continuation = 37;
			object[] arguments = new object[]{((object)exp),((object)env),((object)globals)};
			return
			 source.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (caller,continuation,arguments) );
		}
		
		/// <summary>
		/// Binds Mapped to the expression without inspecting it; this is the variable that
		/// UpgradeMappedDotAssignment may return after a successful assignment match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Mapped,exp ));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only AssignKeyword forms and passes the operand list after the functor on to
		/// MatchAssignOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( (object)(exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolAtoms.AssignKeyword )) != null )				return MatchAssignOperands( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals );
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
		/// <summary>
		/// An empty operand list fails at once. Otherwise the first operand must match as a
		/// DotKeyword form, and for every frame that yields, continuation 36 receives the remaining
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object)exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Only the first operand is matched here; the rest travel in the continuation's
				// arguments, so each left-hand-side solution is combined with its own check of the
				// remaining operands.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchDotKeyword( exp.car,cframe,env,globals );
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = stream;
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface caller = this;
				int continuation = 36;
				object[] arguments = new object[]{((object)exp.cdr),((object)env),((object)globals)};
				return
				 source.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (caller,continuation,arguments) );
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
		/// <summary>
		/// Accepts exactly one remaining operand and binds Value to it; (v) binds Value to v, while
		/// () or (v w) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same one-element test as BindIdName: exp is not nil and exp.cdr is nil.
			if ( !((object)exp ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr ==  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Value,exp.car ));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
		/// <summary>
		/// Accepts only DotKeyword forms and hands their operand list to m45670; any other form
		/// yields the empty stream, which makes MatchAssignOperands fail for that left-hand side.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( (object)(exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp,SymbolAtoms.DotKeyword )) != null )				return m45670( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals );
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}
		
	
	}
}
