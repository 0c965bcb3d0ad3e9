/*
 * Pattern matchers and translation rules for dot-member assignments and property assignments over
 * Lisp-style expressions. The Match*2 methods check an expression's functor and hand its argument
 * list to the Match*Args methods. Those bind positional arguments into a Frame and return it on
 * success, or return KStream.theEmptyStream on failure. The Translate* and Is* methods read their
 * inputs (XSymbol, IdSymbol, NewVar, ResultantValue, Reference and others) from the Environment
 * and call rule functions looked up there or from tables through MUtils.the_sexecuting. They build
 * result expressions with crossCons, and a value counts as true whenever its getHead() is anything
 * other than Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	public partial class ApplicationEvaluator : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for exactly two arguments, binding Obj to the first and Subexp to the
		/// second so the returned frame carries both; any other length yields the empty stream and
		/// no bindings. For example, (a b) gives Obj=a and Subexp=b.
		/// </summary>
		public Flowable MatchObjSubexpArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() ==  2))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Subexp, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp has the DotWithMarker functor; on
		/// success its cdr, the argument list without the functor, is matched by
		/// MatchDotWithMarkerArgs.
		/// </summary>
		public Flowable MatchDotWithMarker2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotWithMarker)) != null)
			{
				return MatchDotWithMarkerArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDotWithMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The negated test accepts only a one-element list, since a nil list or one with a
			// non-nil cdr fails. For example, (x) binds IdSymbol=x, while () and (x y) give the
			// empty stream.
			if (!((exp ==  Compound.nil) || (!(exp.cdr ==  Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, ((Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First defines NewIdName from GetRenamedReferenceName on the RenamingTable for (NewVar,
		/// FALSE), forcing all solutions so the branches below can look it up. Then picks one
		/// translation, checked in order: unsupported type of X, a Let call, a Set call, then a
		/// MapDot on X's own type or on its ancestor type.
		/// </summary>
		public Flowable TranslateDotAssignment(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolAtoms.NewIdName, MUtils.the_sexecuting(SymbolAtoms.GetRenamedReferenceName, env.lookupVariable(SymbolAtoms.RenamingTable)).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			// The type test chains GetTypeSymbol of X, then GetCompleteName, then
			// IsNotSupportedType, and any result other than FALSE takes the MapDot branch.
			if (env.lookupVariable(SymbolAtoms.IsNotSupportedType).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// MapDot receives (type symbol of X, Id, EqualsMarker(NewVar, ResultantValue)),
				// the same argument shape used by the final fallback and by MapDotWithParentType.
				return MUtils.the_sexecuting(SymbolAtoms.MapDot, env.lookupVariable(SymbolAtoms.MappingTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(env.lookupVariable(SymbolAtoms.EqualsMarker).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
			}
			else
			{
				Flowable a;
				// a is the negation of IsDesignMode, and the conditional below short-circuits so
				// ComWithLet is called only outside design mode.
				if (env.lookupVariable(SymbolAtoms.IsDesignMode).getHead() !=  Globals.FALSE)
				{
					a = (Flowable)Globals.FALSE;
				}
				else
				{
					a = (Flowable)Globals.TRUE;
				}
				if (((a.getHead() == Globals.FALSE) ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolAtoms.ComWithLet).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((Flowable)Compound.nil)), null, globals)).getHead() != Globals.FALSE)
				{
					// Builds Call(Dot(ResArrow(X), IdKeyword(RenamesLetsetgetProp(X, NewIdName,
					// Let))), ResArrow(GetDefaultPropsToScalar(ResultantValue))), so the renamed
					// Let accessor receives the value reduced by GetDefaultPropsToScalar.
					return env.lookupVariable(SymbolAtoms.CallKeyword).apply(env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.RenamesLetsetgetProp).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewIdName).crossCons(((Sexp)Constants.LetKeyword).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
				}
				else
				{
					Flowable d;
					// Same design-mode negation as a, recomputed so ActivexWithSet is likewise
					// skipped in design mode.
					if (env.lookupVariable(SymbolAtoms.IsDesignMode).getHead() !=  Globals.FALSE)
					{
						a = (Flowable)Globals.FALSE;
						d = a;
					}
					else
					{
						d = (Flowable)Globals.TRUE;
					}
					if (((d.getHead() == Globals.FALSE) ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolAtoms.ActivexWithSet).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((Flowable)Compound.nil)), null, globals)).getHead() != Globals.FALSE)
					{
						// Builds Call(Dot(ResArrow(X), IdKeyword(RenamesLetsetgetProp(X,
						// NewIdName, Set))), ...). Its remaining arguments are the result of
						// ForceArgAndFillOpts on DotMarker(X, Id) and an empty Segment, with
						// UpgradeActivexSetValue(X, NewIdName, NewVar, ResultantValue) appended
						// after them by crossAppend.
						return env.lookupVariable(SymbolAtoms.CallKeyword).apply(env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.RenamesLetsetgetProp).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewIdName).crossCons(((Sexp)Constants.SetKeyword).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceArgAndFillOpts).apply(env.lookupVariable(SymbolAtoms.DotMarker).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolAtoms.UpgradeActivexSetValue).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewIdName).crossCons(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
					}
					else
					{
						Flowable f;
						// f holds only in design mode, when X passes IsActivex and the IdName of
						// Id passes IsAPropertyInActivexListNorenamedIndesign; a FALSE from
						// IsActivex short-circuits the property check.
						if ((env.lookupVariable(SymbolAtoms.IsDesignMode).getHead() !=  Globals.FALSE))
						{
							f = ((env.lookupVariable(SymbolAtoms.IsActivex).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE) ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolAtoms.IsAPropertyInActivexListNorenamedIndesign).apply(MUtils.the_sexecuting(SymbolAtoms.IdName, env.lookupVariable(SymbolAtoms.IdSymbol)).crossCons((Flowable)Compound.nil), null, globals));
						}
						else
						{
							f = (Flowable)Globals.FALSE;
						}
						// When f is FALSE the TRUE test always passes, so this is the plain MapDot
						// on X's own type; when f holds, the mapping goes through
						// MapDotWithParentType instead.
						return (f.getHead() == Globals.FALSE) ? ((((Sexp)Globals.TRUE).getHead() == Globals.FALSE) ? (Flowable)Globals.FALSE : MUtils.the_sexecuting(SymbolAtoms.MapDot, env.lookupVariable(SymbolAtoms.MappingTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(env.lookupVariable(SymbolAtoms.EqualsMarker).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals)) : MapDotWithParentType(env, globals);
					}
				}
			}
		}
		
		/// <summary>
		/// Defines ParentType from GetAncestorAllSources over X's complete type name (GetTypeSymbol
		/// then GetCompleteName), forcing all solutions before it is read. It then calls MapDot
		/// with ParentType in place of X's type symbol, keeping the same Id and
		/// EqualsMarker(NewVar, ResultantValue) arguments.
		/// </summary>
		public Flowable MapDotWithParentType(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolAtoms.ParentType, env.lookupVariable(SymbolAtoms.GetAncestorAllSources).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolAtoms.MapDot, env.lookupVariable(SymbolAtoms.MappingTable)).apply(env.lookupVariable(SymbolAtoms.ParentType).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(env.lookupVariable(SymbolAtoms.EqualsMarker).apply(env.lookupVariable(SymbolAtoms.NewVar).crossCons(env.lookupVariable(SymbolAtoms.ResultantValue).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same functor check as MatchDotWithMarker2 but for DotMarker, whose arguments go to
		/// MatchDotMarkerArgs.
		/// </summary>
		public Flowable MatchDotMarker2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotMarker)) != null)
			{
				return MatchDotMarkerArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds XSymbol and then IdSymbol, the same names
		/// TranslateDotAssignment looks up in its environment. For example, (obj name) gives
		/// XSymbol=obj and IdSymbol=name.
		/// </summary>
		public Flowable MatchDotMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() ==  2))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the head of NewVar against two patterns in order, each starting from an empty
		/// frame, and the first pattern that yields a frame decides the translation.
		/// </summary>
		public Flowable TranslateAssignment2(Environment env, Globals globals)
		{
			Sexp baseSexp = env.lookupVariable(SymbolAtoms.NewVar).getHead();
			Flowable baseFlowable = null;
			Frame baseFrame = PairFrame.nil;
			// The functor-with-params pattern is tried first, so an expression fitting both
			// patterns is translated as a functor call.
			Flowable resFlowable = MatchFunctorParamsPattern(baseSexp, baseFrame, env, globals);
			{
				object[] args = new object[] { env, globals };
				// Matches are passed through the GenericInternalFunction with index 24, and only
				// the first resulting frame is adjoined to env, so its Functor and Params bindings
				// become visible to the lookups below.
				if ((baseFlowable = resFlowable.flatmap(new GenericInternalFunction(this, 24, args))) !=  KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)(object)(baseFlowable.getHead())));
					return env.lookupVariable(SymbolAtoms.MapPropAssignmentToMethod).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(env.lookupVariable(SymbolAtoms.Params).crossCons(env.lookupVariable(SymbolAtoms.NewValue).crossCons((Flowable)Compound.nil))), null, globals);
				}
			}
			// Reached only when the functor pattern gives no frame; here the
			// GenericInternalFunction with index 35 processes the reference matches.
			resFlowable = MatchReferencePattern(baseSexp, baseFrame, env, globals);
			{
				object[] args = new object[] { env, globals };
				if ((baseFlowable = resFlowable.flatmap(new GenericInternalFunction(this, 35, args))) !=  KStream.theEmptyStream)
				{
					env = env.adjoin(((Frame)(object)(baseFlowable.getHead())));
					// A bare reference has no parameters, so an empty Segment is passed in the
					// params position: MapPropAssignmentToMethod(Reference, Segment(), NewValue).
					return env.lookupVariable(SymbolAtoms.MapPropAssignmentToMethod).apply(env.lookupVariable(SymbolAtoms.Reference).crossCons(env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.NewValue).crossCons((Flowable)Compound.nil))), null, globals);
				}
			}
			baseFlowable = PairFrame.nil;
			// Neither pattern matched, so the empty compound is returned.
			return Compound.nil;
		}
		
		/// <summary>
		/// Yields FALSE unless Reference is not a current-function reference, the index-33 internal
		/// function passes on the not-TranslatingASet flag, and Reference's module is a supported
		/// type. Once those hold, the result comes from IsReferenceMappable.
		/// </summary>
		public Flowable IsReferenceAssignmentCandidate(Environment env, Globals globals)
		{
			Flowable a;
			if (IsCurrentFunctionReference(env, globals).getHead() !=  Globals.FALSE)
			{
				a = (Flowable)Globals.FALSE;
			}
			else
			{
				a = (Flowable)Globals.TRUE;
			}
			if (a.getHead() !=  Globals.FALSE)
			{
				Flowable c;
				if (env.lookupVariable(SymbolAtoms.TranslatingASet).getHead() !=  Globals.FALSE)
				{
					a = (Flowable)Globals.FALSE;
					c = a;
				}
				else
				{
					c = (Flowable)Globals.TRUE;
				}
				{
					object[] args = new object[] { env, globals };
					// c is TRUE outside a Set translation and FALSE inside one, and it goes
					// through the index-33 internal function rather than being tested directly, so
					// that function's head decides this step.
					if (c.flatmap(new GenericInternalFunction(this, 33, args)).getHead() !=  Globals.FALSE)
					{
						Flowable b;
						// The module of Reference, found through the SymbolTable, is tested with
						// IsNotSupportedType, and an unsupported module makes b FALSE.
						if (env.lookupVariable(SymbolAtoms.IsNotSupportedType).apply(MUtils.the_sexecuting(SymbolAtoms.GetModule, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Reference).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
						{
							a = (Flowable)Globals.FALSE;
							b = a;
						}
						else
						{
							b = (Flowable)Globals.TRUE;
						}
						// IsReferenceMappable is evaluated only when b holds.
						return (b.getHead() ==  Globals.FALSE) ? (Flowable)Globals.FALSE : IsReferenceMappable(env, globals);
					}
					else
					{
						return (Flowable)Globals.FALSE;
					}
				}
			}
			else
			{
				return (Flowable)Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Delegates straight to MatchReferenceExpression, so TranslateAssignment2 gets its
		/// bindings and result unchanged.
		/// </summary>
		public Flowable MatchReferencePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchReferenceExpression(exp, cframe, env, globals);
		}
		
		public Flowable IsCurrentFunctionReference(Environment env, Globals globals)
		{
			// Only the head of Reference is examined, against an empty frame, and any frame
			// returned counts as a match even though it adds no bindings.
			Sexp baseSexp = env.lookupVariable(SymbolAtoms.Reference).getHead();
			Flowable baseFlowable = null;
			Frame baseFrame = PairFrame.nil;
			if (((baseFlowable = MatchCurrentFunctionRefType(baseSexp, PairFrame.nil, env, globals)) !=  KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				baseFlowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchCurrentFunctionRefType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Type test against CurrentFunctionRef; success returns the incoming frame unchanged
			// and adds no bindings.
			if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.CurrentFunctionRef, expr, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
	}
}
