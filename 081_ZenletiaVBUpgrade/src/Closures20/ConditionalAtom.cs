/*
 * Compiled matching clauses for a conditional rule. Each entry point matches part of an argument
 * list, records the matched pieces as bindings in a Frame, and then runs a guard in an environment
 * extended by that frame. A match step returns either the Frame itself, which serves as a
 * one-result stream, or the empty stream. Each guard wrapper keeps the frame only when its guard
 * is not FALSE, and surviving frames go through flatmap to numbered GenericInternalFunction
 * continuations, which are given the unconsumed rest of the list together with env and globals.
 * The query_unify_all_over chain takes an AmpCall form apart into ControlArrayId and Params, while
 * not_to_not and is_control_array compute values from bindings they look up in env.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using CompilerServices = System.Runtime.CompilerServices;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using System;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20
{
	
#pragma warning disable 469
	
	[Serializable()]
	public partial class ConditionalAtom : ClosureAtom
	{
		#region Closure into a clr method
		
		
		/// <summary>
		/// Binds the first clause element as Type1 in a fresh empty frame and keeps that frame only
		/// if Type1's complete name equals the VB menu name. Each surviving frame is handed, with
		/// exp.cdr, to continuation 43. An empty list yields the empty stream without running the
		/// guard.
		/// </summary>
		public Flowable type_clause_unify(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// types_to_types must produce the frame before bools_unify runs, because
				// bools_unify adjoins that frame to env so that bools_unify_R29 can look up Type1.
				return bools_unify(types_to_types(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 43, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Unlike type_clause_unify, this extends the caller's cframe, so bindings made by earlier
		/// clauses stay visible to the Type2 guard and to continuation 42, which receives the list
		/// after the first element.
		/// </summary>
		public Flowable type2_clause_unify(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return bools_unify_all_over(bools_to_bools(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 42, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Accepts only a one-element list: (x) continues, while () and (x y) give the empty
		/// stream. Nothing is left after x, so continuation 41 receives only env and globals.
		/// </summary>
		public Flowable call_clause_unify(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return query_unify_all_over(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 41, new object[]{env, globals}));
		}
		
		
		/// <summary>
		/// Calls the function bound to IsControlarray with a one-element list holding the value of
		/// ControlArrayId, so env must already contain the binding made in
		/// query_unify_all_over_R13_17.
		/// </summary>
		public Flowable is_control_array(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.IsControlarray).apply(env.lookupVariable(UpgradeSymbols.ControlArrayId).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);
		}
		
		public Flowable query_unify_all_over(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return query_unify_all_over_R13(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The structural match is done by query_unify_all_over_R13_12. Continuation 39 then gets
		/// the original exp, not the reduced one, because R13_12 reassigns only its own parameter.
		/// </summary>
		public Flowable query_unify_all_over_R13(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable query_unify_all_over_R13_fi;
			
			query_unify_all_over_R13_fi = query_unify_all_over_R13_12(exp, cframe, env, globals);
			
			return query_unify_all_over_R13_fi.flatmap(new GenericInternalFunction(this, 39, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Binds TheCall to the given expression. This is the binding that not_to_not reads through
		/// ToRes.
		/// </summary>
		public Flowable query_unify_all_over_R13_10(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheCall, (Flowable) exp));
			return cframe;
		}
		
		public Flowable query_unify_all_over_R13_12(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not an AmpCall form. Otherwise
			// its result is used as a Compound whose cdr is the argument list; for example,
			// (AmpCall id (AmpParamList a b)) continues with (id (AmpParamList a b)).
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
			{
				return query_unify_all_over_R13_17(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments. The first is bound to ControlArrayId, and the second
		/// must be the last one, so (id) and (id p q) both fail with the empty stream.
		/// </summary>
		public Flowable query_unify_all_over_R13_17(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.ControlArrayId, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return query_unify_all_over_R13_23(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable query_unify_all_over_R13_23(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The second argument must itself be an AmpParamList form, and only its arguments are
			// passed on.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParamList)) != null)
			{
				return query_unify_all_over_R13_30(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable query_unify_all_over_R13_30(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return query_unify_all_over_R13_34_R38(exp, exp, cframe, env, globals);
		}
		
		public Flowable query_unify_all_over_R13_34_R38(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Params to a SegmentAtom running from exp up to nil, which covers the whole
			// parameter list; for example, (a b) binds both elements. An empty parameter list is
			// not rejected here.
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Params, (Flowable) new SegmentAtom(exp, (Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Guard wrapper for the Type2 clause. An empty match result short-circuits to the empty
		/// stream without evaluating the guard.
		/// </summary>
		public Flowable bools_unify_all_over(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Flowable atmp;
			
			atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The guard runs in env extended by the match frame, so lookups of Type2 and
			// SymbolTableStar see this clause's bindings.
			atmp = bools_unify_all_over_R20(env.adjoin((Frame) matchresult), globals);
			
			// The guard's stream is read three ways: empty gives empty; a single value keeps or
			// drops the frame; any other stream is flatmapped through continuation 38, which is
			// given the frame.
			if (atmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (atmp.isSingletonStream())
			{
				// This is a reference comparison with the Globals.FALSE object, so any singleton
				// other than FALSE counts as success and returns the match frame itself.
				if (atmp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					atmp = matchresult;
				}
				else
				{
					atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				atmp = atmp.flatmap(new GenericInternalFunction(this, 38, new object[]{matchresult}));
			}
			
			return atmp;
		}
		
		public Flowable bools_unify_all_over_R20(Environment env, Globals globals)
		{
			// Guard: the complete name of Type2, looked up through SymbolTableStar, must equal the
			// VB menu name. This guard reads Type2, which the path that calls it binds.
			return env.lookupVariable(UpgradeSymbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(((Sexp) VbNameTable.VbMenuName).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds Type2 to the element into the caller's frame. This step never fails, so
		/// bools_unify_all_over always receives a Frame here.
		/// </summary>
		public Flowable bools_to_bools(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same three-way handling as bools_unify_all_over, but the guard is bools_unify_R29 on
		/// Type1 and multi-valued guard results go through continuation 37.
		/// </summary>
		public Flowable bools_unify(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Flowable atmp;
			
			atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			atmp = bools_unify_R29(env.adjoin((Frame) matchresult), globals);
			
			if (atmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (atmp.isSingletonStream())
			{
				if (atmp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					atmp = matchresult;
				}
				else
				{
					atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				atmp = atmp.flatmap(new GenericInternalFunction(this, 37, new object[]{matchresult}));
			}
			
			return atmp;
		}
		
		public Flowable bools_unify_R29(Environment env, Globals globals)
		{
			// Same test as bools_unify_all_over_R20, applied to Type1: is its complete name the VB menu name.
			return env.lookupVariable(UpgradeSymbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(((Sexp) VbNameTable.VbMenuName).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds Type1 in the given frame and never fails. type_clause_unify passes the empty
		/// PairFrame, so Type1 is the only binding.
		/// </summary>
		public Flowable types_to_types(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Applies KeywordCast to a two-element list: the result of applying ToRes to (TheCall),
		/// and the result of applying KeywordConstructor to (ToolStripMenuItemType). TheCall must
		/// therefore be bound in env.
		/// </summary>
		public Flowable not_to_not(Environment env, Globals globals)
		{
			Flowable castFunction = env.lookupVariable(UpgradeSymbols.KeywordCast), callResult = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.TheCall).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals), constructorFunction = env.lookupVariable(UpgradeSymbols.KeywordConstructor);
			
			
			Compound menuTypeArgs;
			// The one-element argument list is built on the first call and stored in
			// VbNameTable.CompoundSlot44, so later calls pass that same object to the constructor
			// function.
			if (VbNameTable.CompoundSlot44 != null)
			menuTypeArgs = VbNameTable.CompoundSlot44;
			else
			{
				menuTypeArgs = new Compound(VbNameTable.ToolStripMenuItemType, (Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameTable.CompoundSlot44 = menuTypeArgs;
			}
			
			return castFunction.apply(callResult.crossCons(constructorFunction.apply(menuTypeArgs, (Flowable) null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Needs at least two elements: the first is bound to Type and the second to TargetType in
		/// a fresh frame, and then the P26 guard runs. For (A B C D), Type is A, TargetType is B,
		/// and continuation 35 receives (C D). Lists () and (A) give the empty stream.
		/// </summary>
		public Flowable query_query_unify_all_over(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return bools_unify_all_over_query_unify_all_over_P26(query_unify_all_over_query_unify_all_over_P26(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 35, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a one-element list, binding Expression to that element in the caller's
		/// frame; () or a longer list gives the empty stream.
		/// </summary>
		public Flowable expression_to_expression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Guard wrapper for the Type/TargetType clause. It uses the same empty, singleton and
		/// multi-valued handling as the other wrappers, and multi-valued results go to continuation
		/// 34.
		/// </summary>
		public Flowable bools_unify_all_over_query_unify_all_over_P26(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Flowable atmp;
			
			atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			atmp = bools_unify_all_over_query_unify_all_over_P26_R31(env.adjoin((Frame) matchresult), globals);
			
			if (atmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (atmp.isSingletonStream())
			{
				if (atmp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					atmp = matchresult;
				}
				else
				{
					atmp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				atmp = atmp.flatmap(new GenericInternalFunction(this, 34, new object[]{matchresult}));
			}
			
			return atmp;
		}
		
		/// <summary>
		/// TRUE requires three things: Type equals TargetType, their safe complete names are equal,
		/// and Type's safe name is not UnresolvedMarker. Any failed check yields FALSE.
		/// </summary>
		public Flowable bools_unify_all_over_query_unify_all_over_P26_R31(Environment env, Globals globals)
		{
			Flowable result;
			
			// getHead takes the first value of the Equal result. If Type and TargetType differ,
			// the result is FALSE at once and no name lookups are made.
			if (env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.TargetType).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				if (env.lookupVariable(UpgradeSymbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Example: Type and TargetType both T, with a safe name N. If N is not
					// UnresolvedMarker the result is TRUE; if N equals UnresolvedMarker the match
					// is refused with FALSE.
					if (env.lookupVariable(UpgradeSymbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).crossCons(((Sexp) VbNameTable.UnresolvedMarker).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
			// The boolean is not returned as is but passed through continuation 33 with env and
			// globals. The wrapper then tests whatever stream that continuation produces.
			return result.flatmap(new GenericInternalFunction(this, 33, new object[]{env, globals}));
		}
		
		/// <summary>
		/// Binds TargetType into the frame that already holds Type. This step never fails, so the
		/// P26 guard wrapper always receives a Frame.
		/// </summary>
		public Flowable query_unify_all_over_query_unify_all_over_P26(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType, (Flowable) exp));
			return cframe;
		}
		
		#endregion
	}
	
#pragma warning restore 469
}
