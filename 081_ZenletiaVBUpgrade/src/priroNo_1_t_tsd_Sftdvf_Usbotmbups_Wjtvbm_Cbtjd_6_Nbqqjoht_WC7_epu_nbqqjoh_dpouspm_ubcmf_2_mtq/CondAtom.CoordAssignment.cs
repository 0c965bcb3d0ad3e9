/*
 * Matches parsed s-expressions against fixed shapes and rewrites the matched pieces into calls on
 * functions looked up in the environment. Each matcher returns either a binding frame, which
 * counts as success, or KStream.theEmptyStream, which counts as failure. Callers test a match by
 * comparing against that shared empty stream. Patterns with several parts match their first
 * element, then flatmap the resulting frames through GenericInternalFunction continuations chosen
 * by an index, passing on the remaining elements, the environment and globals. The Evaluate
 * methods read the bound Expression variable, try their patterns in a fixed order, adjoin the
 * first matching frame to the environment and build their result from the variables it binds.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
 
	public partial class CondAtom:ClosureAtom
	{
		/// <summary>
		/// Builds nested calls from the inside out. The Form variable goes to GetTypeName, and that
		/// result goes to GetCompleteName; both are reached through MUtils.the_sexecuting on the
		/// value of SymbolTableName. IsAncestor is then applied to the pair of
		/// ControlNameTable.VbFormKey and that complete name.
		/// </summary>
		public Flowable IsFormAncestorBody(Environment env,Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsAncestor).apply(((Sexp) ControlNameTable.VbFormKey).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName,env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName,env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons(((Flowable) (Compound.nil))),null,globals).crossCons(((Flowable) (Compound.nil))),null,globals).crossCons(((Flowable) (Compound.nil)))),null,globals);
		}
		public Flowable BindForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The frame returned by addBinding is the one carrying Form, so it is reassigned and
			// returned as the match result.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Form,((Flowable) exp)));
			return cframe;
		}
		/// <summary>
		/// Accepts exactly one argument and binds it as Expression in a fresh frame, which
		/// EvaluateCoordBody later reads. Zero arguments, or two or more, give the empty stream:
		/// (a) binds a, while (a b) fails.
		/// </summary>
		public Flowable BindCoordArguments(Compound exp,Environment env,Globals globals)
		{
			Frame iframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				iframe = iframe.addBinding(new Binding(ParserSymbols.Expression,((Flowable) exp.car)));
				return iframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateCoord(Environment env,Globals globals)
		{
			return EvaluateCoordBody(env,globals);
		}
		public Flowable EvaluateCoordBody(Environment env,Globals globals)
		{
			// Only the head of the Expression value is matched. Both patterns below start from the
			// same empty frame, and the dot pattern is tried first, so a two-argument dot never
			// reaches the assignment branch.
			Sexp exp = env.lookupVariable(ParserSymbols.Expression).getHead();
			Flowable result = null;
			Frame aframe = PairFrame.nil;
			if ((result = MatchDot2(exp,aframe,env,globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; adjoining it makes XSymbol and
				// YSymbol visible to the lookups below.
				env = env.adjoin((Frame) result.getHead());
				Flowable coordConv = env.lookupVariable(ParserSymbols.CoordConv);
				Flowable dotValue = env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.YSymbol).crossCons(((Flowable) (Compound.nil)))),null,globals);
				Flowable dotKeyword = env.lookupVariable(ParserSymbols.DotKeyword);
				Flowable resX = env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(((Flowable) (Compound.nil))),null,globals);
				Flowable idKeyword = env.lookupVariable(ParserSymbols.IdKeyword);
				// The one-element list holding ControlNameTable.TopName is built on first use and
				// then reused from the shared static field on later calls.
				if (ControlNameTable.UnsetCompound22 == null)
				{
					ControlNameTable.UnsetCompound22 = new Compound((Sexp) ControlNameTable.TopName,(Compound) Compound.nil);
				}
				// coordConv receives six arguments in this order: the dot value; the dot keyword
				// applied to the resource name of X and the id keyword result; CoordPixel; the
				// scale mode of a newly built dot of X and Y; nil; and AxisY.
				return coordConv.apply(dotValue.crossCons(dotKeyword.apply(resX.crossCons(idKeyword.apply(ControlNameTable.UnsetCompound22,null,globals).crossCons(((Flowable) (Compound.nil)))),null,globals).crossCons(env.lookupVariable(ParserSymbols.CoordPixel).crossCons(env.lookupVariable(ParserSymbols.GetScaleMode).apply(env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.YSymbol).crossCons(((Flowable) (Compound.nil)))),null,globals).crossCons(((Flowable) (Compound.nil))),null,globals).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(ParserSymbols.AxisY).crossCons(((Flowable) (Compound.nil)))))))),null,globals);
			}
			if ((result = MatchAndAssign(exp,aframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// XSymbol, Expr and ZSymbol come from the assignment match. With TopName first and
				// AxisY last, they form the five arguments of ConvertBasicBoundPropertyToPixel.
				return env.lookupVariable(ParserSymbols.ConvertBasicBoundPropertyToPixel).apply(((Sexp) ControlNameTable.TopName).crossCons(env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons(env.lookupVariable(ParserSymbols.ZSymbol).crossCons(env.lookupVariable(ParserSymbols.AxisY).crossCons(((Flowable) (Compound.nil))))))),null,globals);
			}
			else
			{
				// Neither pattern matched, so nil is returned here rather than the empty stream.
				return Compound.nil;
			}
		}
		public Flowable MatchAndAssign(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not headed by the AndAssign
			// functor; otherwise the argument list after the functor is matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) ParserSymbols.AndAssignType))) != null)
			{
				return MatchAndAssignArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAndAssignArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument must match as an assignment target. Each frame it yields goes
				// to continuation 3 with the remaining arguments, so the target's bindings carry
				// into the match of the rest.
				Flowable targetMatches = MatchAssignTarget(exp.car,cframe,env,globals);
				return targetMatches.flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindAssignedValue(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a single remaining element is accepted; it becomes ZSymbol, the value read by
			// the assignment branch of EvaluateCoordBody.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ZSymbol,((Flowable) exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchAssignTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A target must first be a two-argument dot. The resulting frames then go to
			// continuation 2 with the whole target expression, not just its arguments.
			Flowable result = MatchAssignTargetDot(exp,cframe,env,globals);
			return result.flatmap(new GenericInternalFunction(this,2,new object[]{exp, env, globals}));
		}
		public Flowable BindAssignTargetExpr(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the whole target as Expr, which the assignment branch of EvaluateCoordBody
			// passes on.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Expr,((Flowable) exp)));
			return cframe;
		}
		public Flowable MatchAssignTargetDot(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) ParserSymbols.DotType))) != null)
			{
				return MatchAssignTargetDotArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAssignTargetDotArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Requires exactly two elements: for (a b), XSymbol is a and YSymbol is b, and any
			// other length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol,((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDot2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) ParserSymbols.DotType))) != null)
			{
				return MatchDotArgs2(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDotArgs2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Follows the same rule as MatchAssignTargetDotArgs: exactly two elements, bound to
			// XSymbol and then YSymbol, giving EvaluateCoordBody its X and Y.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol,((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindCallArguments(Compound exp,Environment env,Globals globals)
		{
			// Follows the same one-argument rule as BindCoordArguments, feeding EvaluateCallBody
			// through Expression.
			Frame iframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				iframe = iframe.addBinding(new Binding(ParserSymbols.Expression,((Flowable) exp.car)));
				return iframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateCall(Environment env,Globals globals)
		{
			return EvaluateCallBody(env,globals);
		}
		public Flowable EvaluateCallBody(Environment env,Globals globals)
		{
			Sexp exp = env.lookupVariable(ParserSymbols.Expression).getHead();
			Flowable result = null;
			Frame aframe = PairFrame.nil;
			if ((result = MatchCall2(exp,aframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// Calls MethodCall on the Helpers value with ControlHelperName, TextWidthName, the
				// resource name of the bound Id, and Str forced to the string type. Id comes from
				// the call target match and Str from the parameter list match.
				return MUtils.the_sexecuting(ParserSymbols.MethodCall,env.lookupVariable(ParserSymbols.Helpers)).apply(((Sexp) ControlNameTable.ControlHelperName).crossCons(((Sexp) ControlNameTable.TextWidthName).crossCons(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Id).crossCons(((Flowable) (Compound.nil))),null,globals).crossCons(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.StringType).apply(((Compound) (Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.Str).crossCons(((Flowable) (Compound.nil)))),null,globals).crossCons(((Flowable) (Compound.nil)))))),null,globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		public Flowable MatchCall2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) ParserSymbols.CallType))) != null)
			{
				return MatchCallArgs2(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallArgs2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable targetMatches = MatchCallTarget(exp.car,cframe,env,globals);
				// Matches the call target first, then sends each resulting frame to continuation 1
				// with the remaining arguments.
				return targetMatches.flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallParams(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable paramMatches = MatchParamList(exp.car,cframe,env,globals);
				// The first element must be a parameter list; its frames go to continuation 0 with
				// the rest of the elements.
				return paramMatches.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindStatementSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindStatementSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindStatementSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Wraps the whole segment exp in a SegmentAtom with a nil tail and binds it as
			// StatementPredicate; the frame with the new binding is the return value.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.StatementPredicate,((Flowable) new SegmentAtom(exp,(Compound) Compound.nil))));
		}
		public Flowable MatchParamList(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) ParserSymbols.ParamListType))) != null)
			{
				return MatchParamListArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParamListArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// A parameter list must hold exactly one element. It is bound as Str and later forced
			// to a string in EvaluateCallBody.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Str,((Flowable) exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCallTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp) ParserSymbols.DotType))) != null)
			{
				return MatchCallTargetArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallTargetArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// The first element is bound as Id before the length of the rest is checked; on
			// failure this frame is dropped, because only the empty stream is returned.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Id,((Flowable) exp.car)));
			exp = exp.cdr;
			// Exactly one element must follow. For (a b), Id is a and b is matched by
			// MatchCallTargetMember with that frame, while (a) and (a b c) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchCallTargetMember(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
