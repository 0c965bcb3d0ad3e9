/*
 * Rewrites one matched expression into a call built with the ExtensionMethodCall helper, with
 * closureid choosing between two rules. apply accepts exactly one argument and binds it to
 * Expression in a new frame. The chosen body then matches that expression with matcher methods
 * that each return either a frame of bindings or the empty stream. Multi-stage matches chain
 * through flatmap and come back into call with an integer label. Rule 1 takes (CallRef (DotRef X
 * Y) (ParamList Index) ...) and builds a call naming RemoveItemName, while rule 0 takes (DotRef X
 * Y) and builds one naming GetNewIndexName.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq
{
	/// <summary>
	/// Holds the rule id and the environment handed to the base class; getcopy keeps the id and
	/// swaps only the environment.
	/// </summary>
	[System.Serializable]
	public class SequenceClosure2 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element (exp is not nil and exp.cdr is nil). For
		/// (e) it returns a frame binding Expression to e. For () or (a b) it returns the empty
		/// stream, which apply treats as a failed match.
		/// </summary>
		public Flowable MatchArguments1(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (!(exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		/// <summary>
		/// env already holds the Expression binding from MatchArguments1, and BuildRemoveItemCall
		/// reads it back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BuildRemoveItemCall(env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRemoveItemCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The bound value is a stream, and its head is the single expression to match against
			// the CallRef pattern.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp model = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// The match starts from an empty frame, and SymbolX, SymbolY, Index and Rest are added
			// to it as the stages pass it along.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first solution is used (getHead below), even if the match stream could
			// yield more.
			if (!((match = MatchCallRef(model, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{

			// The lookups of SymbolX and Index below depend on this adjoined frame.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());

				// Each crossCons prepends one element and each nil ends a list. The result applies
				// ExtensionMethodCall to the four items ListControlExtendersName, ResArrow applied
				// to (X), RemoveItemName, and ForceTypeExtMethod applied to (IntegerRefType(),
				// Index).
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ExtensionMethodCall, env.lookupVariable(UpgradeSymbols.Helpers)) .apply(VbMemberAtoms.ListControlExtendersName.crossCons(env.lookupVariable(UpgradeSymbols.ResArrow) .apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals) .crossCons(VbMemberAtoms.RemoveItemName.crossCons(env.lookupVariable(UpgradeSymbols.ForceTypeExtMethod) .apply(env.lookupVariable(UpgradeSymbols.IntegerRefType). apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals) .crossCons(env.lookupVariable(UpgradeSymbols.Index).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals) .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
			}
			else
			{
			// A well-formed single argument that does not fit the pattern yields nil, not the
			// empty stream, so apply does not take its fallback.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}


		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means exp is headed by CallRef, and its
		/// cdr is the argument list. Any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.CallRef)) != null)
			{
				return MatchCallRefArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		/// <summary>
		/// The first argument must match as a DotRef. flatmap passes each resulting frame to call
		/// with label 1 and state {rest, env, globals}, which continues with MatchCallRefRest. An
		/// empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRefArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchDotRef(exp.car,cframe,env,globals) .flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] { exp.cdr,env,globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		/// <summary>
		/// The second CallRef argument must be a ParamList, so a CallRef with fewer than two
		/// arguments fails. Each frame from it goes on through label 0 to MatchRestSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRefRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchParamList(exp.car,cframe,env,globals) .flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { exp.cdr,env,globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		/// <summary>
		/// This last stage always succeeds. It binds whatever follows the ParamList, nil included,
		/// so extra call arguments do not block the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegment(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame extended with Rest is returned directly as the Flowable result, as the
			// other matchers do.
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Requires a ParamList-headed expression. The argument count is checked by
		/// MatchParamListArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.ParamList)) != null)
			{
				return MatchParamListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument is allowed. For (i) Index is bound to i, while () and (i j)
			// give the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Index, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		/// <summary>
		/// Accepts only a DotRef-headed expression and passes its argument list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotRef)) != null)
			{
				return MatchDotRefArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotRefArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are allowed. For (lst Items), X becomes lst and Y becomes
			// Items, and a length of 1 or 3 fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));
				// Steps to the second element so that its car is bound to SymbolY.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		/// <summary>
		/// Uses the same exactly-one-argument rule as MatchArguments1, for closure id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (!(exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BuildGetNewIndexCall(env,globals);
		}

		/// <summary>
		/// Unlike the remove-item body, the whole bound expression must itself be a two-part DotRef
		/// rather than appear inside a CallRef. On success it applies ExtensionMethodCall to the
		/// three items ListControlExtendersName, ResArrow applied to (X), and GetNewIndexName.
		/// Otherwise it returns nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGetNewIndexCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp model = env.lookupVariable(UpgradeSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((match = MatchNewIndexDotRef(model, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{

			// Makes SymbolX, bound by MatchNewIndexDotRefArguments, visible to the lookup below.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());

				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ExtensionMethodCall, env.lookupVariable(UpgradeSymbols.Helpers)) .apply(VbMemberAtoms.ListControlExtendersName.crossCons(env.lookupVariable(UpgradeSymbols.ResArrow) .apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals) .crossCons(VbMemberAtoms.GetNewIndexName.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
			else
			{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}


		}

		/// <summary>
		/// Follows the same DotRef check as MatchDotRef, feeding the new-index body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewIndexDotRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeSymbols.DotRef)) != null)
			{
				return MatchNewIndexDotRefArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewIndexDotRefArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs the same two-argument shape, and only X is read by BuildGetNewIndexCall.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolY, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}


		}

		/// <summary>
		/// Continuation target of the flatmap stages. state is the {remaining list, env, globals}
		/// array built by the matchers, and arg is a frame from the previous stage. Label 1 follows
		/// the DotRef match and label 0 follows the ParamList match. Any other label returns null.
		/// </summary>
		public override Flowable call(int label,object [] state,Sexp arg)
		{
			Flowable alf_res = null;
			switch(label)
			{
			case 1:
				alf_res = MatchCallRefRest((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);break;
			case 0:
				alf_res = MatchRestSegment((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);break;
			}
			return alf_res;
		}

		/// <summary>
		/// Selects the rule apply runs: 1 for the remove-item rewrite and 0 for the new-index
		/// rewrite.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base class, and globals is not stored.
		/// </summary>
		public SequenceClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the rule chosen by closureid, then runs that rule's body in env
		/// extended by the matched frame. exp is used only when argument matching fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable alf_res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable model = null;
			switch(closureid)
			{
				case 1 :
				if (!((model = MatchArguments1(args,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
				alf_res = EvaluateBody1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) model.getHead()),globals);
				}
				break;
				case 0 :
				if (!((model = MatchArguments0(args,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
				alf_res = EvaluateBody0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) model.getHead()),globals);
				}
				break;
			}
			// The fallback runs only when argument matching failed, and a body that returned nil
			// counts as success. If closureid is neither 0 nor 1, model stays null, this branch is
			// skipped, and null is returned.
			if (model == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// When exp is CallXOperator the result is the empty stream, a symbol exp is
				// returned unchanged, and any other exp raises OutOfTheLanguageException.
				if (exp == UpgradeSymbols.CallXOperator)
				{
					alf_res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					alf_res = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return alf_res;
		}

		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Passing null for globals loses nothing, because the constructor does not keep it.
			return new SequenceClosure2(closureid,env,null);
		}
	}
}
