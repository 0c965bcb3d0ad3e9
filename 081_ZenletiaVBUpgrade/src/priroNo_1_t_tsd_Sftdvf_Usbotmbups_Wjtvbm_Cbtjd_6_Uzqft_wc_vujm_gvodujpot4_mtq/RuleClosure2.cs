/*
 * Implements three rewrite rules in one closure, and closureid picks the rule that apply runs.
 * Each rule matches the argument list into a frame of bindings. A guard then runs in the
 * environment extended by that frame, and only a match it accepts reaches the rule body. The Iif
 * rule applies only while the GenerateCSharp variable is FALSE and rebuilds the call around the
 * Iif function name. The two reference rules call the project-reference notifier inside their
 * guard and then reject. Deferred steps come back through call, and the label saved in each
 * GenericInternalFunction selects the step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;

	/// <summary>
	/// Rule ids: 2 is the Iif rule, and 1 and 0 are reference rules that behave alike; call labels
	/// 5/4, 3/2 and 1/0 belong to them in that order.
	/// </summary>
	[Serializable]
	public class RuleClosure2: ClosureAtom
	{
		/// <summary>
		/// Matches exactly three arguments, bound in order to Condition, TrueExp and FalseExp. For
		/// example (c t f) yields one frame with three bindings, while (c t) or (c t f g) yields
		/// the empty stream.
		/// </summary>
		public Flowable MatchIifArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil)
			{
			frame = frame.addBinding(new Binding(SymbolRegistry.ConditionSymbol, (Flowable)exp.car));
			exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp!=Compound.nil)
			{
			frame = frame.addBinding(new Binding(SymbolRegistry.TrueExpSymbol, (Flowable)exp.car));
			exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The third argument must also be the last one, so a fourth argument makes exp.cdr
			// non-nil and the match fails.
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
			{
			return FilterIifMatch(BindFalseExp(exp.car, frame, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the guard in env extended by the match frame. An empty guard result or a FALSE
		/// result drops the match, and any other value passes matchresult through unchanged.
		/// </summary>
		public Flowable FilterIifMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult!=KStream.theEmptyStream)
			{
				result = null;
				result = IifGuard(env.adjoin((Frame)matchresult), globals);
				if (result!=KStream.theEmptyStream)
				{
				if (result.isSingletonStream())
				{
				if (result!=Globals.FALSE)
				{
				result = matchresult;
				}
				else
				{
				result = KStream.theEmptyStream;
				}
				}
				else
				{
				// When the guard yields several values, label 4 of call keeps matchresult once for
				// each non-FALSE value and drops the FALSE ones.
				result = result.flatmap(new GenericInternalFunction(this, 4, matchresult));
				}
				return result;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only when the head of GenerateCSharp is FALSE; any other value makes the Iif
		/// rule reject.
		/// </summary>
		public Flowable IifGuard(Environment env, Globals globals)
		{
			Flowable T2078;
			if (env.lookupVariable(SymbolRegistry.GenerateCSharpSymbol).getHead()!=Globals.FALSE)
			{
				Flowable FLOW4 = Globals.FALSE;
				
				
				T2078 = FLOW4;
			}
			else
			T2078 = Globals.TRUE;
			return T2078;
		}
		
		/// <summary>
		/// The frame returned by addBinding is what carries FalseExp, so it becomes the match
		/// result that FilterIifMatch checks.
		/// </summary>
		public Flowable BindFalseExp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FalseExpSymbol, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Applies the Funcall variable to a four-element argument list: IdColon applied to the
		/// one-element compound holding the Iif name, then Condition, TrueExp and FalseExp from
		/// env.
		/// </summary>
		public Flowable BuildIifCall(Environment env, Globals globals)
		{
			Flowable FLOW3 = env.lookupVariable(SymbolRegistry.FuncallSymbol);
			Flowable FLOW2 = env.lookupVariable(SymbolRegistry.IdColonSymbol);
			Compound nil;
			// The compound is built once and stored in UpgradeAtomTable.PendingCompound01, so
			// later calls reuse that same instance.
			if (UpgradeAtomTable.PendingCompound01!=null)
			nil = UpgradeAtomTable.PendingCompound01;
			else
			{
				nil = new Compound(UpgradeAtomTable.IifFunctionName, Compound.nil);
				UpgradeAtomTable.PendingCompound01 = nil;
			}
			return FLOW3.apply(FLOW2.apply(nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ConditionSymbol).crossCons(env.lookupVariable(SymbolRegistry.TrueExpSymbol).crossCons(env.lookupVariable(SymbolRegistry.FalseExpSymbol).crossCons(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matches exactly one argument and binds it to FullName; an empty list or two or more
		/// arguments give the empty stream.
		/// </summary>
		public Flowable MatchReferenceArg1(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
			{
			return FilterReferenceMatch1(BindFullName1(exp.car, frame, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FilterReferenceMatch1(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult!=KStream.theEmptyStream)
			{
				result = null;
				result = ReferenceGuard1(env.adjoin((Frame)matchresult), globals);
				if (result!=KStream.theEmptyStream)
				{
				if (result.isSingletonStream())
				{
				if (result!=Globals.FALSE)
				{
				result = matchresult;
				}
				else
				{
				result = KStream.theEmptyStream;
				}
				}
				else
				{
				result = result.flatmap(new GenericInternalFunction(this, 2, matchresult));
				}
				return result;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReferenceGuard1(Environment env, Globals globals)
		{
			return NotifyReference1(env, globals);
		}
		
		public Flowable BindFullName1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FullNameSymbol, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Calls the NotifyAddProjectReference variable with a one-element list holding FullName
		/// and forces the whole result, discarding its values. It then returns FALSE, so this guard
		/// always rejects the match.
		/// </summary>
		public Flowable NotifyReference1(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolRegistry.NotifyAddProjectReferenceSymbol).apply(env.lookupVariable(SymbolRegistry.FullNameSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return Globals.FALSE;
		}
		
		/// <summary>
		/// The rule body yields the empty compound.
		/// </summary>
		public Flowable EmptyResult1(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Same matching, guard and notification as the variant 1 methods, using call labels 0 and
		/// 1.
		/// </summary>
		public Flowable MatchReferenceArg0(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
			{
			return FilterReferenceMatch0(BindFullName0(exp.car, frame, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FilterReferenceMatch0(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult!=KStream.theEmptyStream)
			{
				result = null;
				result = ReferenceGuard0(env.adjoin((Frame)matchresult), globals);
				if (result!=KStream.theEmptyStream)
				{
				if (result.isSingletonStream())
				{
				if (result!=Globals.FALSE)
				{
				result = matchresult;
				}
				else
				{
				result = KStream.theEmptyStream;
				}
				}
				else
				{
				result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
				}
				return result;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReferenceGuard0(Environment env, Globals globals)
		{
			return NotifyReference0(env, globals);
		}
		
		public Flowable BindFullName0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FullNameSymbol, (Flowable)exp));
			return cframe;
		}
		
		public Flowable NotifyReference0(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolRegistry.NotifyAddProjectReferenceSymbol).apply(env.lookupVariable(SymbolRegistry.FullNameSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return Globals.FALSE;
		}
		
		public Flowable EmptyResult0(Environment env, Globals globals)
		{
			return Compound.nil;
		}
	
		
		
		/// <summary>
		/// Chooses which rule apply runs, and getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;
		
		public RuleClosure2(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}	
		
		
		/// <summary>
		/// Resumes a deferred step. Labels 5, 3 and 1 run a rule body on the frame at the head of
		/// arg, while labels 4, 2 and 0 are guard filters that return the stored match for a
		/// non-FALSE value.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				// addjoinresult is reached through the InternalFunction type, so every closure
				// shares it; it is written right before each use.
				case 5: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildIifCall(InternalFunction.addjoinresult, (Globals)state[0]);
					 break;
				case 4 :if (arg!=Globals.FALSE)
				{
				result = (Flowable)state[0];
				}
				else
				{
				return KStream.theEmptyStream;
				}
				 break;
				case 3 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EmptyResult1(InternalFunction.addjoinresult, (Globals)state[0]);  break;
				case 2 :if (arg!=Globals.FALSE)
				{
				result = (Flowable)state[0];
				}
				else
				{
				return KStream.theEmptyStream;
				}
				 break;
				case 1 : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EmptyResult0(InternalFunction.addjoinresult, (Globals)state[0]);  break;
				case 0 :if (arg!=Globals.FALSE)
				{
				result = (Flowable)state[0];
				}
				else
				{
				return KStream.theEmptyStream;
				}
				 break;
			}
			return result;	
		}
		
		
		/// <summary>
		/// Matches args with the rule chosen by closureid and, on success, evaluates that rule's
		/// body. exp decides the mode: the CallX operator means every match is mapped lazily, and
		/// any other exp uses only the first match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable a1 = null;
			switch(closureid)
			{
				case 2 : a1 = MatchIifArgs(args, env, globals);
				if (a1!=KStream.theEmptyStream)
				{
				if (exp!=SymbolRegistry.CallXOperatorSymbol)
				{
				result = BuildIifCall(env.adjoin((Frame)a1.getHead()), globals);
				}
				else
				{
				// Label 5 runs BuildIifCall for each frame in a1, with globals passed in as
				// state[0].
				result = a1.flatmap(new GenericInternalFunction(this, 5, globals));
				}
				}
				break;				
				case 1 : a1 = MatchReferenceArg1(args, env, globals);
				if (a1!=KStream.theEmptyStream)
				{
				if (exp!=SymbolRegistry.CallXOperatorSymbol)
				{
				result = EmptyResult1(env.adjoin((Frame)a1.getHead()), globals);
				}
				else
				{
				result = a1.flatmap(new GenericInternalFunction(this, 3, globals));
				}
				}
				break;				
				case 0 : a1 = MatchReferenceArg0(args, env, globals);
				if (a1!=KStream.theEmptyStream)
				{
				if (exp!=SymbolRegistry.CallXOperatorSymbol)
				{
				result = EmptyResult0(env.adjoin((Frame)a1.getHead()), globals);
				}
				else
				{
				result = a1.flatmap(new GenericInternalFunction(this, 1, globals));
				}
				}
				break;				
			}
			// On no match, the CallX mode returns an empty stream, and otherwise a symbol exp is
			// returned as is.
			if (a1==KStream.theEmptyStream)
			{
			if (exp==SymbolRegistry.CallXOperatorSymbol)
			{
			result = KStream.theEmptyStream;
			}
			else
			{
			// Any exp that is not a symbol raises OutOfTheLanguageException.
			if (exp is SymbolAtom)
			{
			result = exp;
			}
			else
			throw new OutOfTheLanguageException(exp);
			}
			}				
			return result;
		}
		
		/// <summary>
		/// Builds a closure for the same rule bound to the given env; globals is passed as null
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}	
	}
}
