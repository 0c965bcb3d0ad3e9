/*
 * Rewrites one parsed expression, choosing among four rules by closureid. One rule matches a
 * CallRef form, may register a designer-only property, and passes the expression to the function
 * bound to LogWasNotUpgradedFunc. Two rules match a two-argument DotRef form and build member
 * accesses on the FieldRef of Helpers. The last rule returns that FieldRef result directly. Each
 * rule first binds its single argument to Expression, then matches it against a pattern whose
 * binding frames are adjoined to the captured environment before the body looks up operators and
 * flags there. Matching runs as stream continuations: methods flatmap frames through
 * GenericInternalFunction objects whose label and state array call later decodes, so the two must
 * stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid. The environment passed to the base
	/// constructor is where every rule looks up operators, helpers and flags such as
	/// GenerateCSharp.
	/// </summary>
	[Serializable]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// globals is accepted but not stored; only the rule number and the environment are kept,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Selects the rule apply runs: values 0 to 3 each map to one binder and evaluator pair.
		/// </summary>
		public int closureid;

		/// <summary>
		/// Builds a closure for the same rule over another environment, so the rule runs with
		/// different bindings in scope.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom)(new RuleClosure(closureid, env, null));
		}

		/// <summary>
		/// Every rule needs args to be a one-element list. Its binder returns a frame holding
		/// Expression, or the empty stream when args is empty or longer. A pattern failure inside
		/// an evaluator is handled there and does not reach the fallback below, which covers only a
		/// wrong argument count.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch(closureid)
			{
				case 3 :
				{
					bindings = BindSingleArg(args, env, globals);
					if((object)bindings != (object)KStream.theEmptyStream)
					{
						result = EvaluateSingleArg((Environment)env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				}
				case 2 :
				{
					bindings = BindFirstAtom(args, env, globals);
					if((object)bindings != (object)KStream.theEmptyStream)
					{
						result = EvaluateBindingsRest((Environment)env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				}
				case 1 :
				{
					bindings = BindFirstSingle(args, env, globals);
					if((object)bindings != (object)KStream.theEmptyStream)
					{
						result = EvaluateFirstBinding((Environment)env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				}
				case 0 :
				{
					bindings = BindHeadAtom(args, env, globals);
					if((object)bindings != (object)KStream.theEmptyStream)
					{
						result = EvaluateQueryTerm((Environment)env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				}
			}
			// Fallback for an unbindable argument list. Under CallXOperator the rule yields no
			// solutions, a bare symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException. Example: two args with exp a SymbolAtom returns exp
			// itself.
			if((object)bindings == (object)KStream.theEmptyStream)
			{
				if((object)exp == (object)UpgradeSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw(new OutOfTheLanguageException(exp));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects built in this class;
		/// label picks the step and state holds what was captured, in the same order. Labels 5 and
		/// 4 carry {env, globals}, labels 3, 2 and 1 carry {expression, env, globals}, and label 0
		/// carries {match frame}. Reordering either side breaks the casts.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 5 :
				{
					result = ReduceConditionIf(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}
				case 4 :
				{
					result = ReduceConditionConst(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}
				case 3 :
				{
					result = ExpandFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 2 :
				{
					result = BuildSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 1 :
				{
					result = BuildSegmentFrameEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
				case 0 :
				{
					// Label 0 filters one predicate solution: a non-FALSE solution passes the
					// saved match frame through, and a FALSE one drops it.
					if((object)arg != (object)Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Succeeds only for exactly one argument: (a) binds Expression to a, while () and (a b)
		/// give the empty stream.
		/// </summary>
		public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))))
			{
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Expression, exp.car)));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSingleArg(Environment env, Globals globals)
		{
			return EvaluateSingleArgBody(env, globals);
		}

		/// <summary>
		/// Tries the CallRef pattern first and, on a match, uses only its first solution frame.
		/// Otherwise it binds Expr to the whole expression and calls LogWasNotUpgradedFunc curried,
		/// first with PropertyBagWritePropertyName, then with Expr.
		/// </summary>
		public Flowable EvaluateSingleArgBody(Environment env, Globals globals)
		{
			Sexp rargt = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable cond_result = null;
			Frame cframe = PairFrame.nil;
			if(!((object)(cond_result = BindSolutionFrame(rargt, cframe, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = (Environment)env.adjoin((Frame)cond_result.getHead());
				return ProcessQueryBody(env, globals);
			}
			
			else
			{
				if(!((object)(cond_result = BindQueryTerm(rargt, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
				{
					env = (Environment)env.adjoin((Frame)cond_result.getHead());
					Flowable v171 = env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedFunc);
					// The one-element argument list is built on first use and cached in a static
					// slot that ProcessQueryBody also reads.
					if((object)VbMemberAtoms.CompoundSlot066 == null) {
						VbMemberAtoms.CompoundSlot066 = new Compound(VbMemberAtoms.PropertyBagWritePropertyName, Compound.nil); 
					}
					return v171.apply(VbMemberAtoms.CompoundSlot066, null, globals).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals);
				}
				else
				{
					cond_result = PairFrame.nil;
					return Compound.nil;
				}
			}
		}

		/// <summary>
		/// Never fails: it always returns a frame with Expr bound to the whole expression, so an
		/// unmatched expression still reaches the logging call.
		/// </summary>
		public Flowable BindQueryTerm(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Expr, expr)));
			return cframe;
		}

		/// <summary>
		/// Runs after a CallRef match, with Expr, Name, Rest and Flag bound. It defines Element as
		/// DotRef(Me(), IdRef(Name)) and CompleteName from GetCompleteNameSafe on the symbol table,
		/// forcing each definition fully before going on. It then decides whether to register a
		/// designer-only property and finally logs Expr as the unmatched path does.
		/// </summary>
		public Flowable ProcessQueryBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.Element, env.lookupVariable(UpgradeSymbols.DotRef).apply(env.lookupVariable(UpgradeSymbols.MeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdRef).apply(env.lookupVariable(UpgradeSymbols.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(UpgradeSymbols.CompleteName, MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableVar)).apply(env.lookupVariable(UpgradeSymbols.Element).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable v175=null;
			// Registration is considered only when migrating a user control and the current sub
			// equals UserControlWritePropertiesName. CheckAnySolution's TRUE or FALSE is then
			// refined by ReduceConditionIf through label 5; in every other case v175 is FALSE.
			if((object)env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead() != (object)Globals.FALSE)
			{
				if(!((object)env.lookupVariable(UpgradeSymbols.EqualPredicate).apply(VbMemberAtoms.UserControlWritePropertiesName.crossCons(env.lookupVariable(UpgradeSymbols.CurrentSubName).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE))
				{
					v175 = CheckAnySolution(env, globals);
					v175 = v175.flatmap(new GenericInternalFunction(this, 5, new object[] {env, globals}));
				}
				else
				{
					v175 = Globals.FALSE;
				}
			}
			else
			{
				v175 = Globals.FALSE;
			}
			Flowable v181;
			// On a non-FALSE condition, AddDesignerOnlyProperty receives Name run through
			// ReplaceChars with the Segment of DotChar and UnderscoreChar. Otherwise v181 is TRUE
			// and nothing is registered.
			if((object)v175.getHead() != (object)Globals.FALSE)
			{
				Flowable v177 = env.lookupVariable(UpgradeSymbols.AddDesignerOnlyProperty);
				Flowable v178 = env.lookupVariable(UpgradeSymbols.ReplaceChars);
				Flowable v179 = env.lookupVariable(UpgradeSymbols.Name);
				Flowable v180 = env.lookupVariable(UpgradeSymbols.Segment);
				if((object)VbMemberAtoms.CompoundSlot067 == null) {
					VbMemberAtoms.CompoundSlot067 = new Compound(VbMemberAtoms.DotChar, Compound.nil); 
				}
				v181 = v177.apply(v178.apply(v179.crossCons(v180.apply(VbMemberAtoms.CompoundSlot067, null, globals).crossCons(VbMemberAtoms.UnderscoreChar.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				v181 = Globals.TRUE;
			}
			// Forces the registration call to run completely before the log call below; its value
			// is discarded.
			v181.forceAllSolutions();
			Flowable v183 = env.lookupVariable(UpgradeSymbols.LogWasNotUpgradedFunc);
			if((object)VbMemberAtoms.CompoundSlot066 == null) {
				VbMemberAtoms.CompoundSlot066 = new Compound(VbMemberAtoms.PropertyBagWritePropertyName, Compound.nil); 
			}
			return v183.apply(VbMemberAtoms.CompoundSlot066, null, globals).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Asks the symbol table for Element's type name. Returns TRUE only when it is an
		/// UnresolvedType form with nothing after the functor; any other type name gives FALSE.
		/// </summary>
		public Flowable CheckAnySolution(Environment env, Globals globals)
		{
			Sexp rargt = MUtils.the_sexecuting(UpgradeSymbols.GetTypeName, env.lookupVariable(UpgradeSymbols.SymbolTableVar)).apply(env.lookupVariable(UpgradeSymbols.Element).crossCons(Compound.nil), null, globals).getHead();
			Flowable cond_result = null;
			Frame cframe = PairFrame.nil;
			if(!((object)(cond_result = SolveSubgoal(rargt, cframe, env, globals)) == (object)KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			
			else
			{
				cond_result = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Passes the frame through only for an UnresolvedType form; any other expression fails
		/// with the empty stream.
		/// </summary>
		public Flowable SolveSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UnresolvedType)) != null)
			{
				return IsEmptyTail((Compound)((Compound)(exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Callers test success by identity: the empty stream means no match, and the returned
		/// frame means a match.
		/// </summary>
		public Flowable IsEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works as a short-circuit or. A non-FALSE arg, from an unresolved type, is returned as
		/// is. A FALSE arg is replaced by a second test that holds only when generating C# and
		/// CompleteName is neither a real variable nor a real property. A symbolic arg throws
		/// UnknownErrorException.
		/// </summary>
		public Flowable ReduceConditionIf(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw(new UnknownErrorException("Condition not reducible to constant"));
			}
			
			if((object)arg == (object)Globals.FALSE)
			{
				Flowable v190;
				if((object)env.lookupVariable(UpgradeSymbols.GenerateCSharp).getHead() != (object)Globals.FALSE)
				{
					Flowable v191;
					// v191 negates IsARealVariable, and v190 negates IsARealProperty only when
					// v191 holds. Example: a name that is a real property but not a variable gives
					// v191 TRUE and v190 FALSE.
					if(!((object)env.lookupVariable(UpgradeSymbols.IsARealVariable).apply(env.lookupVariable(UpgradeSymbols.CompleteName).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE))
					{
						v191 = Globals.TRUE;
					}
					else
					{
						v191 = Globals.FALSE;
					}
					if((object)v191.getHead() != (object)Globals.FALSE)
					{
						if(!((object)env.lookupVariable(UpgradeSymbols.IsARealProperty).apply(env.lookupVariable(UpgradeSymbols.CompleteName).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE))
						{
							v190 = Globals.TRUE;
						}
						else
						{
							v190 = Globals.FALSE;
						}
					}
					else
					{
						v190 = Globals.FALSE;
					}
				}
				else
				{
					v190 = Globals.FALSE;
				}
				// The second test's value goes through label 4, ReduceConditionConst, which
				// applies the same constant check.
				return v190.flatmap(new GenericInternalFunction(this, 4, new object[] {env, globals}));
			}
			
			return arg;
		}

		/// <summary>
		/// Passes a constant condition through, mapping FALSE to Globals.FALSE, and throws for a
		/// symbolic one.
		/// </summary>
		public Flowable ReduceConditionConst(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw(new UnknownErrorException("Condition not reducible to constant"));
			}
			
			if((object)arg == (object)Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return arg;
		}

		/// <summary>
		/// Starts the CallRef match: binds Expr to exp, then label 3 hands exp and the new frame to
		/// ExpandFrame.
		/// </summary>
		public Flowable BindSolutionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Expr, exp)));
			result = cframe;
			return result.flatmap(new GenericInternalFunction(this, 3, new object[] {exp, env, globals}));
		}

		public Flowable ExpandFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandFrameChecked(exp, cframe, env, globals);
		}

		/// <summary>
		/// Only a CallRef form goes on to ExpandFrameTail, which receives the elements after its
		/// head.
		/// </summary>
		public Flowable ExpandFrameChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.CallRef)) != null)
			{
				return ExpandFrameTail((Compound)((Compound)(exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least two elements: the first is skipped unbound, and the second must match the
		/// ParamList pattern. For each matching frame, label 2 binds Flag to the elements after it.
		/// Example: (CallRef a (ParamList n) x y) binds Name to n, Rest to an empty segment and
		/// Flag to the segment x y.
		/// </summary>
		public Flowable ExpandFrameTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				exp = (Compound)((Compound)(exp)).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable v193 = MatchFunctorArgs(exp.car, cframe, env, globals);
				return v193.flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BuildSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Flag to a SegmentAtom over the remaining elements, which may be Compound.nil, so
		/// this step never fails.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Flag, new SegmentAtom(exp, Compound.nil))));
		}

		/// <summary>
		/// Matches a ParamList form and hands its arguments to MatchArgList; any other expression
		/// fails.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ParamList)) != null)
			{
				return MatchArgList((Compound)((Compound)(exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty parameter list fails. Otherwise the first parameter is bound to Name and kept
		/// only if it passes StringPredicate, and for each surviving frame label 1 binds Rest to
		/// the remaining parameters.
		/// </summary>
		public Flowable MatchArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((object)exp == (object)Compound.nil))
			{
				Flowable v195 = FilterMatchResult(BindSingleTerm(exp.car, cframe, env, globals), env, globals);
				return v195.flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable BuildSegmentFrameEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBindingEntry(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same as AddSegmentBinding but binds Rest, which holds the parameters after the first.
		/// </summary>
		public Flowable AddSegmentBindingEntry(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil))));
		}

		/// <summary>
		/// Tests the candidate frame by evaluating StringPredicate with the frame adjoined. A
		/// single-solution result keeps or drops the frame directly. A longer stream is flatmapped
		/// through label 0, yielding the frame once per non-FALSE solution.
		/// </summary>
		public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if((object)matchresult == (object)KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			Flowable res = null;
			res = LookupMatchCandidates((Environment)env.adjoin((Frame)matchresult), globals);
			if((object)res == (object)KStream.theEmptyStream)
			{
				res = KStream.theEmptyStream;
			}
			else
			{
				if(res.isSingletonStream())
				{
					if(!((object)res == (object)Globals.FALSE))
					{
						res = matchresult;
					}
					else
					{
						res = KStream.theEmptyStream;
					}
				}
				else
				{
					Flowable v197 = res;
					res = v197.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
				}
			}
			return res;
		}

		/// <summary>
		/// Calls the function bound to StringPredicate on the value of Name, which the caller's
		/// adjoined frame supplies.
		/// </summary>
		public Flowable LookupMatchCandidates(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.StringPredicate).apply(env.lookupVariable(UpgradeSymbols.Name).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Adds Name to the frame without any check; the filtering happens in FilterMatchResult.
		/// </summary>
		public Flowable BindSingleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Name, exp)));
			return cframe;
		}

		/// <summary>
		/// Same one-argument check as BindSingleArg, used by rule 2.
		/// </summary>
		public Flowable BindFirstAtom(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))))
			{
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Expression, exp.car)));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateBindingsRest(Environment env, Globals globals)
		{
			return EvaluateBindingsList(env, globals);
		}

		/// <summary>
		/// For a two-argument DotRef expression, builds an access on the FieldRef of Helpers
		/// applied to PrinterHelperName and PrintersName, indexed by SymbolY forced to LongType.
		/// With GenerateCSharp it uses ValInArrayOp. Otherwise it calls IdOp of ItemName through
		/// DotOp and FuncallOp. Any other expression yields Compound.nil.
		/// </summary>
		public Flowable EvaluateBindingsList(Environment env, Globals globals)
		{
			Sexp rargt = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable cond_result = null;
			Frame cframe = PairFrame.nil;
			if(!((object)(cond_result = MatchBindingHead(rargt, cframe, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = (Environment)env.adjoin((Frame)cond_result.getHead());
				Flowable v202;
				if((object)env.lookupVariable(UpgradeSymbols.GenerateCSharp).getHead() != (object)Globals.FALSE)
				{
					Flowable v203 = env.lookupVariable(UpgradeSymbols.ValInArrayOp);
					Flowable v204 = MUtils.the_sexecuting(UpgradeSymbols.FieldRef, env.lookupVariable(UpgradeSymbols.Helpers));
					// The two-name argument list is cached in a static slot shared by rules 0, 1
					// and 2.
					if((object)VbMemberAtoms.CompoundSlot069 == null) {
						VbMemberAtoms.CompoundSlot069 = new Compound(VbMemberAtoms.PrinterHelperName, new Compound(VbMemberAtoms.PrintersName, Compound.nil)); 
					}
					Flowable v205 = env.lookupVariable(UpgradeSymbols.ForceType);
					Flowable v206 = env.lookupVariable(UpgradeSymbols.LongType);
					Flowable v207 = env.lookupVariable(UpgradeSymbols.SymbolY);
					v202 = v203.apply(v204.apply(VbMemberAtoms.CompoundSlot069, null, globals).crossCons(v205.apply(v206.apply(Compound.nil, null, globals).crossCons(v207.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					Flowable v208 = env.lookupVariable(UpgradeSymbols.FuncallOp);
					Flowable v209 = env.lookupVariable(UpgradeSymbols.DotOp);
					Flowable v210 = MUtils.the_sexecuting(UpgradeSymbols.FieldRef, env.lookupVariable(UpgradeSymbols.Helpers));
					if((object)VbMemberAtoms.CompoundSlot069 == null) {
						VbMemberAtoms.CompoundSlot069 = new Compound(VbMemberAtoms.PrinterHelperName, new Compound(VbMemberAtoms.PrintersName, Compound.nil)); 
					}
					Flowable v211 = v210.apply(VbMemberAtoms.CompoundSlot069, null, globals);
					Flowable v212 = env.lookupVariable(UpgradeSymbols.IdOp);
					if((object)VbMemberAtoms.CompoundSlot109 == null) {
						VbMemberAtoms.CompoundSlot109 = new Compound(VbMemberAtoms.ItemName, Compound.nil); 
					}
					Flowable v213 = env.lookupVariable(UpgradeSymbols.ForceType);
					Flowable v214 = env.lookupVariable(UpgradeSymbols.LongType);
					Flowable v215 = env.lookupVariable(UpgradeSymbols.SymbolY);
					v202 = v208.apply(v209.apply(v211.crossCons(v212.apply(VbMemberAtoms.CompoundSlot109, null, globals).crossCons(Compound.nil)), null, globals).crossCons(v213.apply(v214.apply(Compound.nil, null, globals).crossCons(v215.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				return v202;
			}
			
			else
			{
				cond_result = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Matches a DotRef form and passes its arguments to BindPairFrame.
		/// </summary>
		public Flowable MatchBindingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
			{
				return BindPairFrame((Compound)((Compound)(exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments, binding the first to SymbolX and the second to SymbolY;
		/// one or three arguments fail with the empty stream.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car)));
				exp = (Compound)((Compound)(exp)).cdr;
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.SymbolY, exp.car)));
				exp = (Compound)((Compound)(exp)).cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-argument check as BindSingleArg, used by rule 1.
		/// </summary>
		public Flowable BindFirstSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))))
			{
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Expression, exp.car)));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateFirstBinding(Environment env, Globals globals)
		{
			return EvaluateFirstBindingList(env, globals);
		}

		/// <summary>
		/// Uses the same two-argument DotRef pattern as rule 2 but reads neither bound value. It
		/// produces DotOp over the FieldRef result and IdOp of CountName, or Compound.nil when the
		/// pattern fails.
		/// </summary>
		public Flowable EvaluateFirstBindingList(Environment env, Globals globals)
		{
			Sexp rargt = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable cond_result = null;
			Frame cframe = PairFrame.nil;
			if(!((object)(cond_result = MatchFirstHead(rargt, cframe, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = (Environment)env.adjoin((Frame)cond_result.getHead());
				Flowable v217 = env.lookupVariable(UpgradeSymbols.DotOp);
				Flowable v218 = MUtils.the_sexecuting(UpgradeSymbols.FieldRef, env.lookupVariable(UpgradeSymbols.Helpers));
				if((object)VbMemberAtoms.CompoundSlot069 == null) {
					VbMemberAtoms.CompoundSlot069 = new Compound(VbMemberAtoms.PrinterHelperName, new Compound(VbMemberAtoms.PrintersName, Compound.nil)); 
				}
				Flowable v219 = v218.apply(VbMemberAtoms.CompoundSlot069, null, globals);
				Flowable v220 = env.lookupVariable(UpgradeSymbols.IdOp);
				if((object)VbMemberAtoms.CompoundSlot110 == null) {
					VbMemberAtoms.CompoundSlot110 = new Compound(VbMemberAtoms.CountName, Compound.nil); 
				}
				return v217.apply(v219.crossCons(v220.apply(VbMemberAtoms.CompoundSlot110, null, globals).crossCons(Compound.nil)), null, globals);
			}
			
			else
			{
				cond_result = PairFrame.nil;
				return Compound.nil;
			}
		}

		public Flowable MatchFirstHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotRef)) != null)
			{
				return BindPairFrameTail((Compound)((Compound)(exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Identical to BindPairFrame; rule 1 keeps its own copy of the pattern.
		/// </summary>
		public Flowable BindPairFrameTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.SymbolX, exp.car)));
				exp = (Compound)((Compound)(exp)).cdr;
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.SymbolY, exp.car)));
				exp = (Compound)((Compound)(exp)).cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-argument check as BindSingleArg, used by rule 0.
		/// </summary>
		public Flowable BindHeadAtom(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil))))
			{
				cframe = (Frame)((cframe).addBinding(new Binding(UpgradeSymbols.Expression, exp.car)));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateQueryTerm(Environment env, Globals globals)
		{
			return EvaluateQueryTermList(env, globals);
		}

		/// <summary>
		/// Rule 0 does no structural matching: PassThroughFrame adds no bindings, and the result is
		/// the FieldRef of Helpers applied to PrinterHelperName and PrintersName.
		/// </summary>
		public Flowable EvaluateQueryTermList(Environment env, Globals globals)
		{
			Sexp rargt = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Flowable cond_result = null;
			Frame cframe = PairFrame.nil;
			if(!((object)(cond_result = PassThroughFrame(rargt, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))
			{
				env = (Environment)env.adjoin((Frame)cond_result.getHead());
				Flowable v226 = MUtils.the_sexecuting(UpgradeSymbols.FieldRef, env.lookupVariable(UpgradeSymbols.Helpers));
				if((object)VbMemberAtoms.CompoundSlot069 == null) {
					VbMemberAtoms.CompoundSlot069 = new Compound(VbMemberAtoms.PrinterHelperName, new Compound(VbMemberAtoms.PrintersName, Compound.nil)); 
				}
				return v226.apply(VbMemberAtoms.CompoundSlot069, null, globals);
			}
			
			else
			{
				cond_result = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Returns the given frame as is, without inspecting expr.
		/// </summary>
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
