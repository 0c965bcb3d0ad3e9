/*
 * Rewrites four kinds of call found in a parsed expression tree (Load, LeftB, Left and LCase) into
 * new expression trees, and the constructor's closure id decides which kind an instance handles.
 * apply checks that exactly one argument was passed, binds it as Expression in a fresh frame, and
 * runs the matching body in the closure environment extended by that frame. Each body tries a
 * fixed sequence of shape patterns on the argument and builds its output from the first pattern
 * that succeeds. A Match method returns the frame extended with its bindings on success and
 * KStream.theEmptyStream on failure. Steps that can yield several answers are chained through
 * flatmap, interleave and promises; each carries a numeric label and saved state, and call later
 * routes it back to the right method.
 */
using System;
namespace Zenletia.VBUpgrade.Closures11{
	using AS = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;

	/// <summary>
	/// A closure over the Environment handed to ClosureAtom. Its behaviour is chosen by closureid.
	/// It also serves as its own continuation target: every GenericInternalFunction and
	/// GenericPromise built here receives this together with a label that call dispatches on.
	/// </summary>
	[Serializable()]
 	public class QueryClosure2 : ClosureAtom 
	{
		

		/// <summary>
		/// Accepts only a one-element argument list. It binds that element to Expression in a new
		/// frame and returns the frame. Zero arguments, or two or more, give the empty stream, and
		/// apply then takes its fallback path.
		/// </summary>
		public Flowable BindLoadArguments( Compound exp ,  Environment env ,  Globals globals )  {
			  Frame cframe = PairFrame.nil;
			// The test reads as "exp is non-nil and exp.cdr is nil", meaning exactly one element.
			// For example, (a) passes while () and (a b) fail. The same test recurs in every
			// method below that needs a single element.
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Expression , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable LoadBody( Environment env ,  Globals globals )  {
			 return this.ConvertLoad ( env ,   globals ) ;
		}

		/// <summary>
		/// Converts by the first of four argument shapes that matches, tried in fixed order: a
		/// control-array element whose array type is a control-array type, a form, a member access
		/// used like an array, and finally anything at all. The order matters because the later
		/// patterns are looser. MatchAnyLoadArgument accepts every input, so moving it earlier
		/// would hide the branches after it.
		/// </summary>
		public Flowable ConvertLoad( Environment env ,  Globals globals )  {
			 // Expression was bound by BindLoadArguments. getHead yields the argument expression
			 // that the patterns are matched against.
			 Sexp texps = env.lookupVariable( KeywordSymbols.Expression ).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			// MatchControlArrayLoad yields frames binding CtrlArray, Idx and ParamType. The label
			// 6 continuation keeps only the frames whose ParamType passes IsControlArrayType. For
			// ctl(3), where the symbol table's type for ctl lacks the control-array shape, this
			// branch fails and the form pattern is tried next.
			if ( !((System.Object) (result = this.MatchControlArrayLoad( texps ,  cframe  , env , globals ).flatmap( new GenericInternalFunction( this, 6,   new Object [] { env , globals } ) ) ) == (System.Object) (KStream.theEmptyStream)) )
			{
				// Only the first surviving frame is adjoined; any further solutions are ignored.
				env = env.adjoin( (( Frame )result.getHead()) );
				return this.ConvertControlArrayLoad ( env ,   globals ) ;
			}
			else
			{
				// This branch takes a single parameter that FilterFormLoad confirms is a form,
				// with Form bound to it.
				if ( !((System.Object) (result = this.MatchFormLoad( texps ,  cframe  , env , globals ) ) == (System.Object) (KStream.theEmptyStream)) )
				{
					env = env.adjoin( (( Frame )result.getHead()) );
					 // Queries the switchable-feature manager for SwFeatureLoadByHelper. A head of
					 // Globals.FALSE means the feature is off, and the statement then goes to
					 // LoadFormNotUpgraded.
					 Flowable loadByHelper = MUtils.the_sexecuting(KeywordSymbols.IsFeatureOnQuery, env.lookupVariable(KeywordSymbols.SwitchableFeatureManager)).apply( env.lookupVariable(KeywordSymbols.SwFeatureLoadByHelper).crossCons(Compound.nil)  , null  , globals );
					if ( (System.Object) (loadByHelper.getHead()) == (System.Object) (Globals.FALSE) )
					return this.LoadFormNotUpgraded ( env ,   globals ) ;
					 // With the feature on, the extension-method-call operation is taken from the
					 // Helpers value. It is applied to three items: FormsHelperName, the form
					 // converted by ToRes, and ExecuteLoadName.
					 Flowable extensionCall = MUtils.the_sexecuting(KeywordSymbols.ScExtensionMethodCall, env.lookupVariable(KeywordSymbols.Helpers));
					return extensionCall.apply( ((Sexp)VisualBasicAliasTable.FormsHelperName).crossCons( env.lookupVariable(KeywordSymbols.ToRes).apply( env.lookupVariable(KeywordSymbols.Form).crossCons(Compound.nil) , null  , globals ).crossCons( ((Sexp)VisualBasicAliasTable.ExecuteLoadName).crossCons(Compound.nil) ) )  , null  , globals );
				}
				else
				{
					// This branch takes the shape ParamList(Call(Dot(container, Id(name)),
					// ParamList(index))), a member access indexed like an array. It binds
					// Container, PresumedControlArrayName and Idx.
					if ( !((System.Object) (result = this.MatchPresumedArrayLoad( texps ,  cframe  , env , globals ) ) == (System.Object) (KStream.theEmptyStream)) )
					{
						env = env.adjoin( (( Frame )result.getHead()) );
						  // This is the method-call operation of the Helpers value; it is applied
						  // to ary_clauses below.
						  Flowable expr = MUtils.the_sexecuting(KeywordSymbols.ScMethodCall, env.lookupVariable(KeywordSymbols.Helpers));
						 // The container is coerced with ForceType to the type built from a
						 // one-element list holding ControlShortName. The ternary stores that list
						 // in VisualBasicAliasTable.LoadPictureCompound the first time the member
						 // is null, and reuses it afterwards.
						 Flowable containerRes = env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.TypeType).apply( (((VisualBasicAliasTable.LoadPictureCompound != null)) ? (VisualBasicAliasTable.LoadPictureCompound) : ((VisualBasicAliasTable.LoadPictureCompound) = new Compound( (Sexp)VisualBasicAliasTable.ControlShortName , Compound.nil))) , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Container).crossCons(Compound.nil) ) , null  , globals );
						 // The index is coerced to the integer type, so the emitted helper call
						 // receives an integer argument.
						 Flowable indexRes = env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.IntegerType).apply( Compound.nil  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Idx).crossCons(Compound.nil) ) , null  , globals );
						 // The helper argument list, in order: ControlArrayHelperName,
						 // LoadControlName, the coerced container, the array name as matched, and
						 // the coerced index.
						 Compound ary_clauses = ((Sexp)VisualBasicAliasTable.ControlArrayHelperName).crossCons( ((Sexp)VisualBasicAliasTable.LoadControlName).crossCons( containerRes.crossCons( env.lookupVariable(KeywordSymbols.PresumedControlArrayName).crossCons( indexRes.crossCons(Compound.nil) ) ) ) );
						return expr.apply(ary_clauses  , null  , globals );
					}
					else
					{
						// This is the catch-all branch. MatchAnyLoadArgument binds Expr to the
						// whole expression and does not return the empty stream.
						if ( !((System.Object) (result = this.MatchAnyLoadArgument( texps ,   PairFrame.nil , env , globals ) ) == (System.Object) (KStream.theEmptyStream)) )
						{
							env = env.adjoin( (( Frame )result.getHead()) );
							 Flowable m = env.lookupVariable(KeywordSymbols.LogFunNotSupportedInWfcFunc);
							 // LogFunNotSupportedInWfcFunc is applied in two steps. First it is
							 // applied to a cached list holding LoadShortName, kept in
							 // LoadControlCompound.
							 Flowable p = m.apply( (((VisualBasicAliasTable.LoadControlCompound != null)) ? (VisualBasicAliasTable.LoadControlCompound) : ((VisualBasicAliasTable.LoadControlCompound) = new Compound( (Sexp)VisualBasicAliasTable.LoadShortName , Compound.nil)))  , null  , globals );
							// The function returned by that first step is then applied to the
							// original expression, and its result becomes the conversion output.
							return p.apply( env.lookupVariable(KeywordSymbols.Expr).crossCons(Compound.nil)  , null  , globals );
						}
						else
						{
							result = PairFrame.nil;
							return Compound.nil;
						}
					}
				}
			}
		}

		/// <summary>
		/// Always succeeds, whatever expr is. It returns cframe with an added Expr binding.
		/// </summary>
		public Flowable MatchAnyLoadArgument( Sexp expr ,  Frame cframe ,  Environment env ,  Globals globals )  {
			cframe = cframe.addBinding( new Binding( KeywordSymbols.Expr , ( Flowable )expr ) );
			return cframe;
		}

		/// <summary>
		/// Entry to the presumed-array pattern. wfeFunctorCheckExpression returns null when exp is
		/// not a ParamListType form; otherwise the result is used as a compound whose cdr holds the
		/// parameters.
		/// </summary>
		public Flowable MatchPresumedArrayLoad( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchPresumedArrayLoadParams(  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one parameter and matches that parameter as a call.
		/// </summary>
		public Flowable MatchPresumedArrayLoadParams( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				return this.MatchPresumedArrayCall (exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The parts of a call are its cdr: the callee comes first, then its argument list.
		/// </summary>
		public Flowable MatchPresumedArrayCall( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchPresumedArrayCallArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty call fails. Otherwise the callee must match as a dot access. For every frame
		/// that match yields, label 8 resumes with the call's remaining parts in
		/// MatchPresumedArrayIndexArgs.
		/// </summary>
		public Flowable MatchPresumedArrayCallArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				return  ( ( Flowable )this.MatchPresumedArrayDot (exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 8,   new Object [] { exp.cdr , env , globals } ) ) ) ;
			}
			else
				return KStream.theEmptyStream;
		}

		

		/// <summary>
		/// After the callee, exactly one part must remain: the index list. Call(callee,
		/// ParamList(i)) passes, while Call(callee) and Call(callee, a, b) fail.
		/// </summary>
		public Flowable MatchPresumedArrayIndexArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				return MatchPresumedArrayIndexList(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The remaining part must be a ParamListType form; its cdr holds the indexes.
		/// </summary>
		public Flowable MatchPresumedArrayIndexList( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchPresumedArrayIndex (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one index is accepted and bound as Idx. An index pair such as (i, j) fails here,
		/// and ConvertLoad then falls through to its catch-all branch.
		/// </summary>
		public Flowable MatchPresumedArrayIndex( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Idx , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The callee of the presumed-array call must be a DotType form.
		/// </summary>
		public Flowable MatchPresumedArrayDot( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DotType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchPresumedArrayDotArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A dot form has two parts. The first, which may be any expression, binds Container.
		/// Exactly one more part must follow, and it must be an Id. A dot with one part or with
		/// three parts fails.
		/// </summary>
		public Flowable MatchPresumedArrayDotArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Container , ( Flowable )exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// After the container is consumed, exactly one element must remain.
			if ( (((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchPresumedArrayId (exp.car, cframe, env, globals) ) ;
		}

		/// <summary>
		/// The second dot part must be an IdType form.
		/// </summary>
		public Flowable MatchPresumedArrayId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchPresumedArrayIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The Id must hold exactly one name, which is bound as PresumedControlArrayName.
		/// </summary>
		public Flowable MatchPresumedArrayIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.PresumedControlArrayName , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The form path taken when the helper feature is off. It logs a not-upgraded message
		/// naming LoadShortName, applies the comment operation for the current statement, and then
		/// returns a plain function call of VbGlobalLoadName on the converted form. Both
		/// side-effect results are passed to forceAllSolutions and then discarded. Only the funcall
		/// built afterwards is returned, so those two steps run before the replacement is built.
		/// </summary>
		public Flowable LoadFormNotUpgraded( Environment env ,  Globals globals )  {
			env.lookupVariable(KeywordSymbols.LogEwi).apply( env.lookupVariable(KeywordSymbols.LogmWasNotUpgraded).crossCons( ( (( Sexp )VisualBasicAliasTable.LoadShortName).crossCons(Compound.nil) ) )  , null  , globals ).forceAllSolutions();
			MUtils.the_sexecuting(KeywordSymbols.CommentCurrentStatement, env.lookupVariable(KeywordSymbols.StatementsControl)).apply( Compound.nil  , null  , globals ).forceAllSolutions();
			 Flowable funcall = env.lookupVariable(KeywordSymbols.FuncallKeyword);
			 // The one-element list for VbGlobalLoadName is cached in
			 // VisualBasicAliasTable.PrintersCompound on first use.
			 Flowable loadName = env.lookupVariable(KeywordSymbols.IdKeyword).apply( (((VisualBasicAliasTable.PrintersCompound != null)) ? (VisualBasicAliasTable.PrintersCompound) : ((VisualBasicAliasTable.PrintersCompound) = new Compound( (Sexp)VisualBasicAliasTable.VbGlobalLoadName , Compound.nil)))  , null  , globals );
			 // The output shape is Funcall(Id(VbGlobalLoadName), ToRes(Form)).
			 Flowable ary_clauses = funcall.apply( loadName.crossCons( env.lookupVariable(KeywordSymbols.ToRes).apply( env.lookupVariable(KeywordSymbols.Form).crossCons(Compound.nil)  , null  , globals ).crossCons(Compound.nil) )  , null  , globals );
			return ary_clauses;
		}

		/// <summary>
		/// The form pattern starts with a ParamListType form.
		/// </summary>
		public Flowable MatchFormLoad( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchFormLoadParams (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one parameter is accepted. It is bound as Form first, and only then checked by
		/// FilterFormLoad.
		/// </summary>
		public Flowable MatchFormLoadParams( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				return  ( ( Flowable )this.FilterFormLoad ( BindFormLoad(exp.car, cframe, env, globals) , env , globals ) ) ;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies the form guard to a match. An empty match passes straight through as failure.
		/// Otherwise IsFormGuard runs in env extended with the match frame. An empty guard result
		/// fails. A single result keeps matchresult unless it is Globals.FALSE. A multi-valued
		/// result is flatmapped with label 7, which drops each FALSE value and maps every other
		/// value back to matchresult.
		/// </summary>
		public Flowable FilterFormLoad( Flowable matchresult ,  Environment env ,  Globals globals )  {
			Flowable transresult = null;
			if (((System.Object) (matchresult ) == (System.Object) (KStream.theEmptyStream)))
			return KStream.theEmptyStream;
			transresult = this.IsFormGuard ( env.adjoin( (( Frame )matchresult) ) , globals );
			if (((System.Object) (transresult ) == (System.Object) (KStream.theEmptyStream)))
			transresult = KStream.theEmptyStream;
			else if (transresult.isSingletonStream())
			{
				// The singleton stream itself is compared by identity with Globals.FALSE, so the
				// atom FALSE counts as the guard saying no.
				if (((System.Object) (transresult ) != (System.Object) (Globals.FALSE)))
				transresult = matchresult;
				else
				transresult = KStream.theEmptyStream;
			}
			else
			transresult = transresult.flatmap( new GenericInternalFunction( this, 7,   new Object [] { matchresult } ) );
			return transresult;
		}

		

		/// <summary>
		/// Asks IsAFormQuery about the type that GetOnlyType reports for the bound Form expression.
		/// </summary>
		public Flowable IsFormGuard( Environment env ,  Globals globals )  {
			return env.lookupVariable(KeywordSymbols.IsAFormQuery).apply( env.lookupVariable(KeywordSymbols.GetOnlyType).apply( env.lookupVariable(KeywordSymbols.Form).crossCons(Compound.nil)  , null  , globals ).crossCons(Compound.nil)  , null  , globals ) ;
		}

		/// <summary>
		/// Binds the parameter as Form without inspecting it; the form check happens afterwards in
		/// FilterFormLoad.
		/// </summary>
		public Flowable BindFormLoad( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			cframe = cframe.addBinding( new Binding( KeywordSymbols.Form , ( Flowable )exp ) );
			return cframe;
		}

		/// <summary>
		/// Runs after ConvertLoad has bound CtrlArray, Idx and ParamType. ParamType must have the
		/// shape TypeType(ControlArrayAtName, controlType); any other shape throws
		/// OutOfTheLanguageException carrying MatchCaseKey. The method then compares the complete
		/// name of controlType with the complete name of the type the symbol table gives for the
		/// element access. Equal names lead to the helper-based LoadControlArrayElement; different
		/// names lead to a plain Load call.
		/// </summary>
		public Flowable ConvertControlArrayLoad( Environment env ,  Globals globals )  {
			Sexp texp = env.lookupVariable(KeywordSymbols.ParamType).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			if ( !((System.Object) (result = this.MatchLoadControlType ( texp ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				env = env.adjoin( (( Frame )result.getHead()) );
				 Flowable tif;
				 // This is the complete name of the element type recorded inside the control-array
				 // type.
				 Flowable controlTypeName = MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply( env.lookupVariable(KeywordSymbols.ControlType).crossCons(Compound.nil)  , null  , globals );
				 // Rebuilds the element access as Call(CtrlArray, ParamList(Idx)), so the symbol
				 // table can type it the way it would type the source expression.
				 Flowable arrayCall = env.lookupVariable(KeywordSymbols.CallType).apply( env.lookupVariable(KeywordSymbols.CtrlArray).crossCons( env.lookupVariable(KeywordSymbols.ParamListType).apply( env.lookupVariable(KeywordSymbols.Idx).crossCons(Compound.nil)  , null  , globals ).crossCons(Compound.nil) )  , null  , globals );
				 Flowable arrayType = MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply( arrayCall.crossCons(Compound.nil)  , null  , globals );
				 Flowable arrayTypeName = MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply( arrayType.crossCons(Compound.nil)  , null  , globals );
				// Any head other than Globals.FALSE counts as the two names being equal.
				if ( ((System.Object) (env.lookupVariable(KeywordSymbols.EqualQuery).apply( controlTypeName.crossCons( arrayTypeName.crossCons(Compound.nil) )  , null  , globals ).getHead()) != (System.Object) (Globals.FALSE) ) )
				tif = this.LoadControlArrayElement ( env , globals);
				else
				{
					 // Builds the identifier from the cached LoadShortName list in
					 // LoadControlCompound.
					 Flowable loadControl = env.lookupVariable(KeywordSymbols.IdKeyword).apply( (((VisualBasicAliasTable.LoadControlCompound != null)) ? (VisualBasicAliasTable.LoadControlCompound) : ((VisualBasicAliasTable.LoadControlCompound) = new Compound( (Sexp)VisualBasicAliasTable.LoadShortName , Compound.nil)))  , null  , globals );
					 // The argument is a funcall of the converted array on the converted index.
					 Flowable loadArgs = env.lookupVariable(KeywordSymbols.FuncallKeyword).apply( env.lookupVariable(KeywordSymbols.ToRes).apply( env.lookupVariable(KeywordSymbols.CtrlArray).crossCons(Compound.nil)  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.ToRes).apply( env.lookupVariable(KeywordSymbols.Idx).crossCons(Compound.nil)  , null  , globals ).crossCons(Compound.nil) )  , null  , globals );
					// For a mismatched type the result is Call(Id(LoadShortName),
					// Funcall(ToRes(CtrlArray), ToRes(Idx))), which keeps a Load on the converted
					// element.
					tif = env.lookupVariable(KeywordSymbols.CallKeyword).apply( loadControl.crossCons( loadArgs.crossCons(Compound.nil) )  , null  , globals );
				}
				return tif;
			}
			else
			throw  new OutOfTheLanguageException( (Flowable)VisualBasicAliasTable.MatchCaseKey ); 
		}

		/// <summary>
		/// Defines FixedCtrlArray before ArrayName and Container, because ResolveArrayName and
		/// ResolveContainer both read FixedCtrlArray from env. Each defined value goes through
		/// forceAllSolutions. The method then emits a helper method call with
		/// ControlArrayHelperName, LoadControlName, the container, the array name and the index
		/// coerced to integer, the same layout the presumed-array branch of ConvertLoad uses.
		/// </summary>
		public Flowable LoadControlArrayElement( Environment env ,  Globals globals )  {
			((Sexp)env.defineVariable(KeywordSymbols.FixedCtrlArray, this.ResolveFixedControlArray ( env , globals ))).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.ArrayName, this.ResolveArrayName ( env , globals ))).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.Container, this.ResolveContainer ( env , globals ))).forceAllSolutions();
			 Flowable setresult = MUtils.the_sexecuting(KeywordSymbols.ScMethodCall, env.lookupVariable(KeywordSymbols.Helpers));
			 Flowable indexRes = env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.IntegerType).apply( Compound.nil  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Idx).crossCons(Compound.nil) )  , null  , globals );
			 Compound ary_clauses = ((Sexp)VisualBasicAliasTable.ControlArrayHelperName).crossCons( ((Sexp)VisualBasicAliasTable.LoadControlName).crossCons( env.lookupVariable(KeywordSymbols.Container).crossCons( env.lookupVariable(KeywordSymbols.ArrayName).crossCons( indexRes.crossCons(Compound.nil) ) ) ) );
			// Container and ArrayName here are the values defined just above, not pattern
			// bindings.
			return setresult.apply(ary_clauses  , null  , globals );
		}

		/// <summary>
		/// Chooses the object that owns the array from the shape of FixedCtrlArray. Dot(L, Id N)
		/// and Bang(L, Id N) give L. DotWith(Id N) gives the first element of the With-expression
		/// stack. Each of these is coerced to the type built from the cached ControlShortName list.
		/// Any other shape, such as a bare Id, gives ThisKeyword applied to no arguments.
		/// </summary>
		public Flowable ResolveContainer( Environment env ,  Globals globals )  {
			Sexp exp = env.lookupVariable(KeywordSymbols.FixedCtrlArray).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			// Frames are built from an empty PairFrame, so each pattern starts with no bindings.
			if ( !((System.Object) (result = this.MatchDotContainer ( exp ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				env = env.adjoin( (( Frame )result.getHead()) );
				 Flowable vreach = env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.TypeType).apply( (((VisualBasicAliasTable.LoadPictureCompound != null)) ? (VisualBasicAliasTable.LoadPictureCompound) : ((VisualBasicAliasTable.LoadPictureCompound) = new Compound( (Sexp)VisualBasicAliasTable.ControlShortName , Compound.nil))) , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.L).crossCons(Compound.nil) )  , null  , globals );
				return vreach;
			}
			else
			{
				if ( !((System.Object) (result = this.MatchDotWithContainer ( exp ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
				{
					env = env.adjoin( (( Frame )result.getHead()) );
					 // A DotWith form names no object, so the object comes from the enclosing With
					 // expression.
					 Flowable setresult = env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.TypeType).apply( (((VisualBasicAliasTable.LoadPictureCompound != null)) ? (VisualBasicAliasTable.LoadPictureCompound) : ((VisualBasicAliasTable.LoadPictureCompound) = new Compound( (Sexp)VisualBasicAliasTable.ControlShortName , Compound.nil))) , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.GetFirstElementFromWithExpressionStack).apply( Compound.nil , null  , globals ).crossCons(Compound.nil) )  , null  , globals );
					return setresult;
				}
				else
				{
					if ( !((System.Object) (result = this.MatchBangContainer ( exp ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
					{
						env = env.adjoin( (( Frame )result.getHead()) );
						 // A bang access is handled like a dot: its left side is the container.
						 Flowable setresult = env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.TypeType).apply( (((VisualBasicAliasTable.LoadPictureCompound != null)) ? (VisualBasicAliasTable.LoadPictureCompound) : ((VisualBasicAliasTable.LoadPictureCompound) = new Compound( (Sexp)VisualBasicAliasTable.ControlShortName , Compound.nil))) , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.L).crossCons(Compound.nil) )  , null  , globals );
						return setresult;
					}
					else
					{
						result = PairFrame.nil;
						env = env.adjoin( (( Frame )result.getHead()) );
						 // The ThisKeyword result is returned without a ForceType coercion.
						 Flowable possfail = env.lookupVariable(KeywordSymbols.ThisKeyword);
						return possfail.apply( Compound.nil  , null  , globals ) ;
					}
				}
			}
		}

		/// <summary>
		/// Matches a BangType form.
		/// </summary>
		public Flowable MatchBangContainer( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.BangType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchBangContainerArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first bang part binds L. Exactly one more part must follow, and it is matched as an
		/// Id.
		/// </summary>
		public Flowable MatchBangContainerArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.L , ( Flowable )exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Exactly one part must remain after L.
			if ( (((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchBangContainerId (exp.car, cframe, env, globals) ) ;
		}

		public Flowable MatchBangContainerId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchBangContainerIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A single-name Id binds N; Id nodes with zero names or several names fail.
		/// </summary>
		public Flowable MatchBangContainerIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.N , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a DotWithType form.
		/// </summary>
		public Flowable MatchDotWithContainer( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DotWithType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotWithContainerArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A DotWith form has exactly one part, an Id, because its object comes from the enclosing
		/// With.
		/// </summary>
		public Flowable MatchDotWithContainerArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				return  ( ( Flowable )this.MatchDotWithContainerId (exp.car, cframe, env, globals) ) ;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithContainerId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotWithContainerIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A single name binds N.
		/// </summary>
		public Flowable MatchDotWithContainerIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.N , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a DotType form.
		/// </summary>
		public Flowable MatchDotContainer( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DotType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotContainerArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first dot part binds L. Exactly one further part must follow.
		/// </summary>
		public Flowable MatchDotContainerArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.L , ( Flowable )exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ( (((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchDotContainerId (exp.car, cframe, env, globals) ) ;
		}

		public Flowable MatchDotContainerId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotContainerIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A single name binds N.
		/// </summary>
		public Flowable MatchDotContainerIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.N , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		

		/// <summary>
		/// Extracts the array's simple name from FixedCtrlArray. Id(N), Dot(L, Id N), DotWith(Id N)
		/// and Bang(L, Id N) all give N, tried in that order. Any other shape gives
		/// ControlArrayMarkerName. For example, Dot(frm, Id(txt)) gives txt.
		/// </summary>
		public Flowable ResolveArrayName( Environment env ,  Globals globals )  {
			Sexp texps = env.lookupVariable(KeywordSymbols.FixedCtrlArray).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			if ( !((System.Object) (result = this.MatchIdArrayName ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				env = env.adjoin( (( Frame )result.getHead()) );
				return ( ( Flowable )(env.lookupVariable(KeywordSymbols.N)) ) ;
			}
			else
			{
				if ( !((System.Object) (result = this.MatchDotArrayName ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
				{
					env = env.adjoin( (( Frame )result.getHead()) );
					return ( ( Flowable )(env.lookupVariable(KeywordSymbols.N)) ) ;
				}
				else
				{
					if ( !((System.Object) (result = this.MatchDotWithArrayName ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
					{
						env = env.adjoin( (( Frame )result.getHead()) );
						return ( ( Flowable )(env.lookupVariable(KeywordSymbols.N)) ) ;
					}
					else
					{
						if ( !((System.Object) (result = this.MatchBangArrayName ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
						{
							env = env.adjoin( (( Frame )result.getHead()) );
							return ( ( Flowable )(env.lookupVariable(KeywordSymbols.N)) ) ;
						}
						else
						{
							result = PairFrame.nil;
							// When no known shape matches, the marker name is returned instead of
							// a matched name.
							return VisualBasicAliasTable.ControlArrayMarkerName;
						}
					}
				}
			}
		}

		/// <summary>
		/// Matches a BangType form when extracting the array name.
		/// </summary>
		public Flowable MatchBangArrayName( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.BangType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchBangArrayNameArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// L is bound here but only N is read by ResolveArrayName.
		/// </summary>
		public Flowable MatchBangArrayNameArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.L , ( Flowable )exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ( (((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchBangArrayNameId (exp.car, cframe, env, globals) ) ;
		}

		public Flowable MatchBangArrayNameId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchBangArrayNameIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A single name binds N.
		/// </summary>
		public Flowable MatchBangArrayNameIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.N , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a DotWithType form when extracting the array name.
		/// </summary>
		public Flowable MatchDotWithArrayName( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DotWithType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotWithArrayNameArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one part is accepted, and it must be an Id.
		/// </summary>
		public Flowable MatchDotWithArrayNameArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				return  ( ( Flowable )this.MatchDotWithArrayNameId (exp.car, cframe, env, globals) ) ;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithArrayNameId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotWithArrayNameIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A single name binds N.
		/// </summary>
		public Flowable MatchDotWithArrayNameIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.N , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a DotType form when extracting the array name.
		/// </summary>
		public Flowable MatchDotArrayName( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DotType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotArrayNameArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first part binds L, and exactly one Id part must follow.
		/// </summary>
		public Flowable MatchDotArrayNameArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.L , ( Flowable )exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ( (((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchDotArrayNameId (exp.car, cframe, env, globals) ) ;
		}

		public Flowable MatchDotArrayNameId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotArrayNameIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A single name binds N.
		/// </summary>
		public Flowable MatchDotArrayNameIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.N , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		

		/// <summary>
		/// A bare IdType form is the simplest array reference and is tried first.
		/// </summary>
		public Flowable MatchIdArrayName( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchIdArrayNameIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A single name binds N.
		/// </summary>
		public Flowable MatchIdArrayNameIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.N , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Removes a trailing Item accessor from CtrlArray. DotWith(Id Item) gives the first
		/// element of the With-expression stack. Dot(c, Id Item) gives c. Any other shape gives
		/// CtrlArray unchanged. For example, arr.Item(2) binds CtrlArray to Dot(arr, Id(Item)),
		/// which resolves to arr.
		/// </summary>
		public Flowable ResolveFixedControlArray( Environment env ,  Globals globals )  {
			Sexp texps = env.lookupVariable(KeywordSymbols.CtrlArray).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			if ( !((System.Object) (result = this.MatchDotWithItem ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				env = env.adjoin( (( Frame )result.getHead()) );
				return env.lookupVariable(KeywordSymbols.GetFirstElementFromWithExpressionStack).apply( Compound.nil , null  , globals ) ;
			}
			else
			{
				if ( !((System.Object) (result = this.MatchDotItem ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
				{
					env = env.adjoin( (( Frame )result.getHead()) );
					return ( ( Flowable )(env.lookupVariable(KeywordSymbols.Ctrl)) ) ;
				}
				else
				{
					result = PairFrame.nil;
					env = env.adjoin( (( Frame )result.getHead()) );
					return ( ( Flowable )(env.lookupVariable(KeywordSymbols.CtrlArray)) ) ;
				}
			}
		}

		/// <summary>
		/// Matches a DotType form whose second part is the Item identifier.
		/// </summary>
		public Flowable MatchDotItem( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DotType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotItemArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The object before .Item binds Ctrl, and exactly one more part must follow.
		/// </summary>
		public Flowable MatchDotItemArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Ctrl , ( Flowable )exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ( (((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchDotItemId (exp.car, cframe, env, globals) ) ;
		}

		public Flowable MatchDotItemId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotItemIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a single name that is equalp to ItemName, and it adds no binding. Any
		/// other name, or a name list of a different length, fails.
		/// </summary>
		public Flowable MatchDotItemIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || ((((System.Object) (exp.cdr ) != (System.Object) (Compound.nil)) || (!exp.car.equalp( ( VisualBasicAliasTable.ItemName) )))) ) )
			return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a DotWithType form whose single part is the Item identifier.
		/// </summary>
		public Flowable MatchDotWithItem( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DotWithType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotWithItemArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one part is accepted.
		/// </summary>
		public Flowable MatchDotWithItemArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				return  ( ( Flowable )this.MatchDotWithItemId (exp.car, cframe, env, globals) ) ;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithItemId( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchDotWithItemIdName (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same test as MatchDotItemIdName: one name, equal to ItemName.
		/// </summary>
		public Flowable MatchDotWithItemIdName( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || ((((System.Object) (exp.cdr ) != (System.Object) (Compound.nil)) || (!exp.car.equalp( ( VisualBasicAliasTable.ItemName) )))) ) )
			return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches ParamType against a TypeType form.
		/// </summary>
		public Flowable MatchLoadControlType( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.TypeType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchLoadControlTypeArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two parts are required. The first must be equalp to ControlArrayAtName, and the
		/// second is bound to ControlType. MatchControlArrayTypeArgs checks the same shape but
		/// binds Type.
		/// </summary>
		public Flowable MatchLoadControlTypeArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( exp.Length() == 2 )
			{
				if ( !exp.car.equalp( ( VisualBasicAliasTable.ControlArrayAtName) ) )
				return KStream.theEmptyStream;
				exp=exp.cdr;
				cframe = cframe.addBinding( new Binding( KeywordSymbols.ControlType , ( Flowable )exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		

		/// <summary>
		/// Reached through label 6 while ConvertLoad filters the control-array frames.
		/// </summary>
		public Flowable IsControlArrayTypeBody( Environment env ,  Globals globals )  {
			 return this.IsControlArrayType ( env , globals ) ;
		}

		public Flowable MatchControlArrayLoad( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			 return this.MatchControlArrayCall ( exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Returns the atom Globals.TRUE or Globals.FALSE, not a frame, depending on whether
		/// ParamType has the control-array TypeType shape. The label 6 continuation reads this
		/// result as a filter.
		/// </summary>
		public Flowable IsControlArrayType( Environment env ,  Globals globals )  {
			Sexp texp = env.lookupVariable(KeywordSymbols.ParamType).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			if ( !((System.Object) (result = this.MatchControlArrayType ( texp ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				return Globals.TRUE;
			}
			result = PairFrame.nil;
			return Globals.FALSE;
		}

		/// <summary>
		/// Matches a TypeType form for the control-array check.
		/// </summary>
		public Flowable MatchControlArrayType( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.TypeType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchControlArrayTypeArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the same two-part shape as MatchLoadControlTypeArgs, binding Type instead of
		/// ControlType.
		/// </summary>
		public Flowable MatchControlArrayTypeArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( exp.Length() == 2 )
			{
				if ( !exp.car.equalp( ( VisualBasicAliasTable.ControlArrayAtName) ) )
				return KStream.theEmptyStream;
				exp=exp.cdr;
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Type , ( Flowable )exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the call shape, then label 4 queries the symbol table for CtrlArray's type, and
		/// label 3 binds each type value as ParamType. If GetType yields several values, one frame
		/// per value results.
		/// </summary>
		public Flowable MatchControlArrayCall( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			 Flowable clause = null;
			clause = this.MatchControlArrayParams ( exp , cframe ,  env , globals ) ;
			return  ( ( Flowable )clause.flatmap( new GenericInternalFunction( this, 4,   new Object [] { exp , env , globals } ) ) ) ;
		}

		public Flowable ResolveArrayTypeStep( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			return  ( ( Flowable )this.ResolveArrayType ( cframe , env , globals ) ) ;
		}

		/// <summary>
		/// Adjoins cframe so that CtrlArray is visible to the lookup. The GetType answers are then
		/// bound one at a time through label 3.
		/// </summary>
		public Flowable ResolveArrayType( Frame cframe ,  Environment env ,  Globals globals )  {
			env = env.adjoin( cframe );
			 Flowable transformation = MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply( env.lookupVariable(KeywordSymbols.CtrlArray).crossCons(Compound.nil) , null , globals);
			return ( ( Flowable )transformation.flatmap( new GenericInternalFunction( this, 3,   new Object [] { cframe , env , globals } ) ) ) ;
		}

		/// <summary>
		/// Adds a ParamType binding holding the type value exp to the given frame.
		/// </summary>
		public Flowable BindParamType( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			cframe = cframe.addBinding( new Binding( KeywordSymbols.ParamType , ( Flowable )exp ) );
			return cframe;
		}

		/// <summary>
		/// The control-array pattern is ParamList(Call(ctrlArray, ParamList(idx))).
		/// </summary>
		public Flowable MatchControlArrayParams( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchControlArrayParamList (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one parameter is accepted, and it is matched as a call.
		/// </summary>
		public Flowable MatchControlArrayParamList( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				return  ( ( Flowable )this.MatchControlArrayCallType (exp.car, cframe, env, globals) ) ;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a CallType form.
		/// </summary>
		public Flowable MatchControlArrayCallType( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchControlArrayCallArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The callee, which may be any expression, binds CtrlArray. An empty call fails.
		/// </summary>
		public Flowable MatchControlArrayCallArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.CtrlArray , ( Flowable )exp.car ) );
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Exactly one part must follow the callee: the index list.
			if ( (((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchControlArrayIndexList (exp.car, cframe, env, globals) ) ;
		}

		/// <summary>
		/// Matches the index list as a ParamListType form.
		/// </summary>
		public Flowable MatchControlArrayIndexList( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchControlArrayIndex (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one index is accepted and bound as Idx.
		/// </summary>
		public Flowable MatchControlArrayIndex( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Idx , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like BindLoadArguments, this accepts exactly one argument and binds it as Expression.
		/// </summary>
		public Flowable BindLeftBArguments( Compound exp ,  Environment env ,  Globals globals )  {
			  Frame cframe = PairFrame.nil;
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Expression , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable LeftBBody( Environment env ,  Globals globals )  {
			 return this.ConvertLeftB ( env , globals ) ;
		}

		/// <summary>
		/// A two-parameter list binds Str and Len and is converted by GenerateLeftB. Any other
		/// shape yields Compound.nil.
		/// </summary>
		public Flowable ConvertLeftB( Environment env ,  Globals globals )  {
			Sexp texps = env.lookupVariable(KeywordSymbols.Expression).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			if ( !((System.Object) (result = this.MatchLeftBParams ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				env = env.adjoin( (( Frame )result.getHead()) );
				return this.GenerateLeftB ( env ,   globals ) ;
			}
			else
			{
				if ( !((System.Object) (result = this.MatchAnyLeftBArgument ( texps ,   PairFrame.nil  , env , globals )) == (System.Object) (KStream.theEmptyStream)) )
				{
					return Compound.nil;
				}
				result = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Returns the given frame unchanged, so it does not fail.
		/// </summary>
		public Flowable MatchAnyLeftBArgument( Sexp expr ,  Frame cframe ,  Environment env ,  Globals globals )  {
			return ( ( Flowable )cframe ) ;
		}

		/// <summary>
		/// Coerces Str to the string type and Len to the long type, and defines the results in env
		/// as StrRes and LenRes. It then emits a Strings helper call of LeftBShortName on them. The
		/// definitions must come first because the emission reads StrRes and LenRes back from env.
		/// </summary>
		public Flowable GenerateLeftB( Environment env ,  Globals globals )  {
			((Sexp)env.defineVariable(KeywordSymbols.StrRes, env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.StringType).apply( Compound.nil  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Str).crossCons(Compound.nil) )  , null  , globals ))).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.LenRes, env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.LongType).apply( Compound.nil  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Len).crossCons(Compound.nil) )  , null  , globals ))).forceAllSolutions();
			return MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply( ((Sexp)VisualBasicAliasTable.StringsHelperName).crossCons( ((Sexp)VisualBasicAliasTable.LeftBShortName).crossCons( env.lookupVariable(KeywordSymbols.StrRes).crossCons( env.lookupVariable(KeywordSymbols.LenRes).crossCons(Compound.nil) ) ) )  , null  , globals ) ;
		}

		/// <summary>
		/// Matches a ParamListType form for LeftB.
		/// </summary>
		public Flowable MatchLeftBParams( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchLeftBParamList (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two parameters are accepted: the first is bound as Str and the second as Len.
		/// One parameter or three parameters fail.
		/// </summary>
		public Flowable MatchLeftBParamList( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Str , ( Flowable )exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Len , ( Flowable )exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like BindLoadArguments, this accepts exactly one argument and binds it as Expression.
		/// </summary>
		public Flowable BindLeftArguments( Compound exp ,  Environment env ,  Globals globals )  {
			 Frame cframe = PairFrame.nil;
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Expression , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable LeftBody( Environment env ,  Globals globals )  {
			 return this.ConvertLeft ( env , globals ) ;
		}

		/// <summary>
		/// Only a two-parameter list is converted, and any other shape yields Compound.nil. Unlike
		/// ConvertLeftB, this method has no second pattern.
		/// </summary>
		public Flowable ConvertLeft( Environment env ,  Globals globals )  {
			Sexp texps = env.lookupVariable(KeywordSymbols.Expression).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			if ( !((System.Object) (result = this.MatchLeftParams ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				env = env.adjoin( (( Frame )result.getHead()) );
				return this.GenerateLeft ( env ,   globals ) ;
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Applies the same coercions as GenerateLeftB, then picks the output by feature switches
		/// checked in order. With the substring feature on, it emits GenerateSubstring applied to
		/// Globals.FALSE, StrRes, ZeroValue and LenRes. Otherwise, with the helpers feature on, it
		/// emits a Strings helper call of LeftShortName. Otherwise it emits a plain funcall of
		/// VbLeftFunctionName. When both features are on, the substring form wins.
		/// </summary>
		public Flowable GenerateLeft( Environment env ,  Globals globals )  {
			((Sexp)env.defineVariable(KeywordSymbols.StrRes, env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.StringType).apply( Compound.nil  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Str).crossCons(Compound.nil) )  , null  , globals ))).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.LenRes, env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.LongType).apply( Compound.nil  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Len).crossCons(Compound.nil) )  , null  , globals ))).forceAllSolutions();
			 Flowable test = null;
			// Any head other than Globals.FALSE counts as the feature being on.
			if ( (System.Object) (MUtils.the_sexecuting(KeywordSymbols.IsFeatureOnQuery, env.lookupVariable(KeywordSymbols.SwitchableFeatureManager)).apply( env.lookupVariable(KeywordSymbols.SwFeatureMidLeftRightSubstring).crossCons(Compound.nil) , null , globals).getHead()) != (System.Object) (Globals.FALSE) )
			test = env.lookupVariable(KeywordSymbols.GenerateSubstring).apply( ((Sexp)Globals.FALSE).crossCons( env.lookupVariable(KeywordSymbols.StrRes).crossCons( ((Sexp)VisualBasicAliasTable.ZeroValue).crossCons( env.lookupVariable(KeywordSymbols.LenRes).crossCons(Compound.nil) ) ) ) , null , globals );
			else if ( (System.Object) (MUtils.the_sexecuting(KeywordSymbols.IsFeatureOnQuery, env.lookupVariable(KeywordSymbols.SwitchableFeatureManager)).apply( env.lookupVariable(KeywordSymbols.SwFeatureMidLeftRightHelpers).crossCons(Compound.nil) , null , globals).getHead()) != (System.Object) (Globals.FALSE) )
			test = MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply( ((Sexp)VisualBasicAliasTable.StringsHelperName).crossCons( ((Sexp)VisualBasicAliasTable.LeftShortName).crossCons( env.lookupVariable(KeywordSymbols.StrRes).crossCons( env.lookupVariable(KeywordSymbols.LenRes).crossCons(Compound.nil) ) ) ) , null  , globals );
			else
			{
				 Flowable funcall = env.lookupVariable(KeywordSymbols.FuncallKeyword);
				 // The one-element list for VbLeftFunctionName is cached in
				 // VisualBasicAliasTable.LoadCompound on first use.
				 Flowable leftName = env.lookupVariable(KeywordSymbols.IdKeyword).apply( (((VisualBasicAliasTable.LoadCompound != null)) ? (VisualBasicAliasTable.LoadCompound) : ((VisualBasicAliasTable.LoadCompound) = new Compound( (Sexp)VisualBasicAliasTable.VbLeftFunctionName , Compound.nil))) , null , globals );
				test = funcall.apply( leftName.crossCons( env.lookupVariable(KeywordSymbols.StrRes).crossCons( env.lookupVariable(KeywordSymbols.LenRes).crossCons(Compound.nil) ) ) , null  , globals );
			}
			return test;
		}

		/// <summary>
		/// Matches a ParamListType form for Left.
		/// </summary>
		public Flowable MatchLeftParams( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchLeftParamList (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two parameters are accepted, bound as Str and then Len.
		/// </summary>
		public Flowable MatchLeftParamList( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Str , ( Flowable )exp.car ) );
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Len , ( Flowable )exp.car ) );
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like BindLoadArguments, this accepts exactly one argument and binds it as Expression.
		/// </summary>
		public Flowable BindLCaseArguments( Compound exp ,  Environment env ,  Globals globals )  {
			 Frame cframe = PairFrame.nil;
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Expression , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable LCaseBody( Environment env ,  Globals globals )  {
			 return this.ConvertLCase ( env , globals ) ;
		}

		/// <summary>
		/// The argument either is ParamList(s), or is a call whose first argument part is
		/// ParamList(s); in both cases Str is bound to s. The output is
		/// Funcall(Dot(ForceType(String, s), Id(ToLowerName))), a member call on the coerced
		/// string. Only the head of the merged match stream is used.
		/// </summary>
		public Flowable ConvertLCase( Environment env ,  Globals globals )  {
			Sexp texps = env.lookupVariable(KeywordSymbols.Expression).getHead();
			 Flowable result = null;
			  Frame cframe = PairFrame.nil;
			if ( !((System.Object) (result = this.MatchLCaseArgument ( texps ,   cframe ,  env , globals )) == (System.Object) (KStream.theEmptyStream)) )
			{
				env = env.adjoin( (( Frame )result.getHead()) );
				 Flowable funcall = env.lookupVariable(KeywordSymbols.FuncallKeyword);
				 Flowable dot = env.lookupVariable(KeywordSymbols.DotKeyword);
				 Flowable strRes = env.lookupVariable(KeywordSymbols.ForceType).apply( env.lookupVariable(KeywordSymbols.StringType).apply( Compound.nil  , null  , globals ).crossCons( env.lookupVariable(KeywordSymbols.Str).crossCons(Compound.nil) )  , null  , globals );
				 // The one-element list for ToLowerName is cached in
				 // VisualBasicAliasTable.LeftBCompound on first use.
				 Flowable toLower = env.lookupVariable(KeywordSymbols.IdKeyword).apply( (((VisualBasicAliasTable.LeftBCompound != null)) ? (VisualBasicAliasTable.LeftBCompound) : ((VisualBasicAliasTable.LeftBCompound) = new Compound( (Sexp)VisualBasicAliasTable.ToLowerName , Compound.nil)))  , null  , globals );
				return funcall.apply( dot.apply( strRes.crossCons( toLower.crossCons(Compound.nil) )  , null  , globals ).crossCons(Compound.nil)  , null  , globals ) ;
			}
			else
			{
				result = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Keeps the incoming frame as bindform so that the call-form alternative starts from the
		/// same bindings as the direct match.
		/// </summary>
		public Flowable MatchLCaseArgument( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			 Frame bindform = cframe;
			 Flowable result = null;
			result = this.MatchLCaseParams ( exp , cframe , env , globals );
			 // interleave merges the direct param-list match with the call-form match. The
			 // GenericPromise with label 2 holds exp and the starting frame for
			 // MatchLCaseCallStep.
			 return ( ( Flowable )result.interleave( new GenericPromise( this, 2,   new Object [] { exp , bindform , env , globals } ) ) ) ;
		}

		public Flowable MatchLCaseCallStep( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			 return this.MatchLCaseCall ( exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Matches a CallType form for LCase.
		/// </summary>
		public Flowable MatchLCaseCall( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchLCaseCallArgs (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Skips the callee and requires at least one further part. That part is matched as a
		/// one-element param list binding Str, and every part after it goes to label 1, which
		/// accepts any number. Call(f, ParamList(s)) and Call(f, ParamList(s), a, b) both bind Str
		/// to s, while Call(f) fails.
		/// </summary>
		public Flowable MatchLCaseCallArgs( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			{
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ( ((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			return KStream.theEmptyStream;
			return  ( ( Flowable )this.MatchLCaseCallParams ( exp.car , cframe , env , globals ).flatmap( new GenericInternalFunction( this, 1,   new Object [] { exp.cdr , env , globals } ) ) ) ;
		}

		public Flowable MatchLCaseRestStep( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			 return this.MatchLCaseRest ( exp , exp , cframe , env , globals ) ;
		}

		/// <summary>
		/// Walks the remaining parts, matching each one with MatchLCaseAnyItem from the latest
		/// frame, cseg. A single-frame result advances in place. A multi-frame result is continued
		/// frame by frame through label 0 with the unconsumed tail, so each branch finishes the
		/// walk on its own. MatchLCaseRestEnd succeeds only once the list is exhausted.
		/// </summary>
		public Flowable MatchLCaseRest( Compound exp ,  Compound iseg ,  Frame cframe ,  Environment env ,  Globals globals )  {
			 Flowable result = null;
			 Frame cseg = cframe;
			while (!((System.Object) (exp ) == (System.Object) (Compound.nil))) {
				if ( !((System.Object) (result = this.MatchLCaseAnyItem ( exp.car , cseg , env , globals )) == (System.Object) (KStream.theEmptyStream)) )
				{
					exp = exp.cdr;
					// A singleton result is taken as the frame to continue from.
					if ( result.isSingletonStream() )
					cseg = (( Frame )result.getHead());
					else
					{
						 return ( ( Flowable )result.flatmap( new GenericInternalFunction( this, 0,   new Object [] { exp , iseg , env , globals } ) ) ) ;
					}
				}
				else
				return  ( ( Flowable )this.MatchLCaseRestEnd ( exp , cframe , env , globals ) ) ;
			}
		return  ( ( Flowable )this.MatchLCaseRestEnd ( exp , cframe , env , globals ) ) ;
		}

		/// <summary>
		/// Accepts any part and returns cframe unchanged.
		/// </summary>
		public Flowable MatchLCaseAnyItem( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			 return ( ( Flowable )cframe ) ;
		}

		/// <summary>
		/// Succeeds only once the list is empty; a non-empty remainder means some part failed.
		/// </summary>
		public Flowable MatchLCaseRestEnd( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( ((System.Object) (exp ) == (System.Object) (Compound.nil)) )
			return cframe;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a ParamListType form inside the call.
		/// </summary>
		public Flowable MatchLCaseCallParams( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchLCaseCallParamList (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one parameter is accepted and bound as Str.
		/// </summary>
		public Flowable MatchLCaseCallParamList( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Str , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the direct ParamList(s) form of the LCase argument.
		/// </summary>
		public Flowable MatchLCaseParams( Sexp exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( (!((System.Object) ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) ) == (System.Object) (null))) )
			return  ( ( Flowable )this.MatchLCaseParamList (  ( ( Compound )exp ).cdr , cframe , env , globals ) ) ;
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one parameter is accepted and bound as Str.
		/// </summary>
		public Flowable MatchLCaseParamList( Compound exp ,  Frame cframe ,  Environment env ,  Globals globals )  {
			if ( !(((System.Object) (exp ) == (System.Object) (Compound.nil)) || (!((System.Object) (exp.cdr ) == (System.Object) (Compound.nil)))) )
			{
				cframe = cframe.addBinding( new Binding( KeywordSymbols.Str , ( Flowable )exp.car ) );
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The continuation entry for every GenericInternalFunction and GenericPromise created in
		/// this class. label selects the step, state holds the values saved when the continuation
		/// was built, and arg is the stream element being processed. That element is a frame for
		/// labels 8, 6, 4, 1 and 0, a guard or type value for 7, 5 and 3, and is not read for 2. A
		/// label without a case leaves ans null.
		/// </summary>
		public override Flowable call( int label ,  Object [] state ,  Sexp arg )
		{
			Flowable ans = null;
			switch (label)
			{
				// After the dot matched, resumes the presumed-array match with the call's
				// remaining parts.
				case 8 :
					ans = this.MatchPresumedArrayIndexArgs ( ( Compound )state[0] , ( Frame )arg , ( Environment )state[1] , ( Globals )state[2] ) ;
				break;
				// Handles one value from a multi-valued form guard: FALSE drops the frame, and any
				// other value yields the saved match frame.
				case 7 :
					if (((System.Object) (arg ) == (System.Object) (Globals.FALSE)))
					return KStream.theEmptyStream;
					ans = ( Flowable )state[0];
				break;
				// Filters ConvertLoad's control-array frames. IsControlArrayType runs in the saved
				// environment extended with the frame arg. A single non-FALSE answer returns arg
				// directly, FALSE or an empty answer drops it, and a multi-valued answer defers to
				// label 5.
				case 6 :
				{
					 Flowable test = this.IsControlArrayTypeBody ( (( Environment )state[0]).adjoin( ( Frame )arg ) , ( Globals )state[1] ) ;
					if (((System.Object) (test ) == (System.Object) (KStream.theEmptyStream)))
					ans = KStream.theEmptyStream;
					else if (test.isSingletonStream())
					{
						if (((System.Object) (test ) != (System.Object) (Globals.FALSE)))
						return arg;
						ans = KStream.theEmptyStream;
					}
					else
					return test.flatmap( new GenericInternalFunction( this, 5,   new Object [] { arg } ) );
				}
				break;
				// The per-value check for label 6: FALSE drops the frame, and anything else yields
				// the saved frame.
				case 5 :
					if (((System.Object) (arg ) == (System.Object) (Globals.FALSE)))
					return KStream.theEmptyStream;
					ans = ( Flowable )state[0];
				break;
				// After the call shape matched, looks up the type of the matched array.
				case 4 :
					ans = this.ResolveArrayTypeStep ( ( Sexp )state[0] , ( Frame )arg , ( Environment )state[1] , ( Globals )state[2] ) ;
				break;
				// Each type value from GetType becomes a ParamType binding in the saved frame.
				case 3 :
					ans = this.BindParamType ( arg , ( Frame )state[0] , ( Environment )state[1] , ( Globals )state[2] ) ;
				break;
				// The promise body: matches the call form of the LCase argument, starting from the
				// saved frame.
				case 2 :
					ans = this.MatchLCaseCallStep ( ( Sexp )state[0] , ( Frame )state[1] , ( Environment )state[2] , ( Globals )state[3] ) ;
				break;
				// After the param list inside the call matched, consumes the remaining call parts
				// starting from the frame arg.
				case 1 :
					ans = this.MatchLCaseRestStep ( ( Compound )state[0] , ( Frame )arg , ( Environment )state[1] , ( Globals )state[2] ) ;
				break;
				// Continues a MatchLCaseRest walk from one of several frames.
				case 0 :
					ans = this.MatchLCaseRest ( ( Compound )state[0] , ( Compound )state[1] , ( Frame )arg , ( Environment )state[2] , ( Globals )state[3] ) ;
				break;
			}
			return ans;
		}

	/// <summary>
	/// Selects the conversion that apply runs: 3 for Load, 2 for LeftB, 1 for Left and 0 for LCase.
	/// The constructor sets it, and getcopy carries it over.
	/// </summary>
	public int closureid=0;
		/// <summary>
		/// env goes to ClosureAtom, and apply later reads it as env when adjoining argument frames.
		/// </summary>
		public QueryClosure2( int cid, Environment env ,  Globals globals ) : base( env )
		{
			closureid = cid;
		}
	
		/// <summary>
		/// Binds the single argument and runs the body chosen by closureid. When the Bind method
		/// rejects the arguments, the exp parameter decides the outcome: CallXOperator gives the
		/// empty stream, a SymbolAtom is returned as it is, and anything else throws
		/// OutOfTheLanguageException. A closureid outside 0 to 3 leaves temp and ans null, so null
		/// is returned.
		/// </summary>
		public  override Flowable apply( Compound args ,  Flowable exp ,  Globals globals )
		{
			Flowable ans = null;
			 Flowable temp = null;
			switch (closureid)
			{
				case 3 :
				{
					temp = this.BindLoadArguments ( args , env , globals ) ;
					if (!(((System.Object) (temp ) == (System.Object) (KStream.theEmptyStream))))
					{
						// Only the first frame from the Bind method is adjoined.
						ans = this.LoadBody ( env.adjoin( (( Frame )temp.getHead()) ) , globals ) ;
					}
				}
				break;
				case 2 :
				{
					temp = this.BindLeftBArguments ( args , env , globals ) ;
					if (!(((System.Object) (temp ) == (System.Object) (KStream.theEmptyStream))))
					{
						ans = this.LeftBBody ( env.adjoin( (( Frame )temp.getHead()) ) , globals ) ;
					}
				}
				break;
				case 1 :
				{
					temp = this.BindLeftArguments ( args , env , globals ) ;
					if (!(((System.Object) (temp ) == (System.Object) (KStream.theEmptyStream))))
					{
						ans = this.LeftBody ( env.adjoin( (( Frame )temp.getHead()) ) , globals ) ;
					}
				}
				break;
				case 0 :
				{
					temp = this.BindLCaseArguments ( args , env , globals ) ;
					if (!(((System.Object) (temp ) == (System.Object) (KStream.theEmptyStream))))
					{
						ans = this.LCaseBody ( env.adjoin( (( Frame )temp.getHead()) ) , globals ) ;
					}
				}
				break;
			}
			// temp is the empty stream here only when a Bind method found an argument count other
			// than one.
			if (((System.Object) (temp ) == (System.Object) (KStream.theEmptyStream)))
			{
				if (((System.Object) (exp ) == (System.Object) (KeywordSymbols.CallXOperator)))
				ans = KStream.theEmptyStream;
				else if (((System.Object) (exp ) is SymbolAtom))
				ans = exp ;
				else throw   new OutOfTheLanguageException( exp ) ;
			}
			return ans;
		}

		/// <summary>
		/// Builds a closure with the same closureid over another environment. globals is passed as
		/// null, and the constructor does not store globals.
		/// </summary>
		public override ClosureAtom getcopy( Environment env )
		{
			return new QueryClosure2( closureid, env,null );
		}
	}
}
