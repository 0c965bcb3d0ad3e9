/*
 * Rewrites four forms of an expression through one closure whose closureid picks the rule. apply
 * matches the argument list against a pattern: each helper either extends a frame of bindings or
 * returns the empty stream to signal no match. On a match, the first frame is adjoined to the
 * closure's environment and a Build method calls functions looked up there. Under Callxoperator
 * every frame is flat-mapped instead, re-entering through call with a numeric label. When nothing
 * matches, the exp argument chooses between an empty stream, the symbol itself, or an exception.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// The environment comes from the base constructor, and closureid is the only state of its own;
	/// getcopy carries it over so that copies apply the same rule.
	/// </summary>
	[Serializable]
	public class BindingFormClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 for the AmpersandDot form, 2 for AmpersandDotWith, 1 for
		/// AmpersandCall and 0 for AmpersandJokerDot.
		/// </summary>
		public int closureid = 0;
		public BindingFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable checkenvbinding = null;

			switch(closureid)
			{
				case 3:
					checkenvbinding = EvaluateFirst(args,env,globals);

					if(checkenvbinding != KStream.theEmptyStream)
					{
						// Outside Callxoperator only the head frame is used. Under it, every frame
						// is built through label 5.
						if(exp!=SymbolAtoms.Callxoperator)
						{
							result = BuildApplication(env.adjoin((Frame) checkenvbinding.getHead()),globals);
						}
						else
							result = checkenvbinding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[] {globals}));
					} //end-if
					break;
				case 2:
					checkenvbinding = EvaluateFirstClause(args,env,globals);

					if(checkenvbinding != KStream.theEmptyStream)
					{
						if(exp!=SymbolAtoms.Callxoperator)
						{
							result = BuildSequence(env.adjoin((Frame) checkenvbinding.getHead()),globals);
						}
						else
							result = checkenvbinding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[] {globals}));
					} //end-if
					break;
				case 1:
					checkenvbinding = EvaluateThirdClause(args,env,globals);

					if(checkenvbinding != KStream.theEmptyStream)
					{
						if(exp!=SymbolAtoms.Callxoperator)
						{
							result = BuildSegmentApplication(env.adjoin((Frame) checkenvbinding.getHead()),globals);
						}
						else
							result = checkenvbinding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] {globals}));
					} //end-if
					break;
				case 0:
					checkenvbinding = EvaluateFourthClause(args,env,globals);

					if(checkenvbinding != KStream.theEmptyStream)
					{
						if(exp!=SymbolAtoms.Callxoperator)
						{
							result = BuildFinalApplication(env.adjoin((Frame) checkenvbinding.getHead()),globals);
						}
						else
							result = checkenvbinding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] {globals}));
					} //end-if
					break;
			} //end-switch

			// A failed match lands here. Under Callxoperator the caller gets an empty stream, a
			// bare symbol is returned unchanged, and any other exp is rejected as outside the
			// language.
			if(checkenvbinding == KStream.theEmptyStream)
			{
				if(exp==SymbolAtoms.Callxoperator)
				{
					result = KStream.theEmptyStream;
				} 
				else
					if(exp is SymbolAtom)
				{
					result = exp;
				} 
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		} //end-apply

		/// <summary>
		/// Labels are the numbers given to the GenericInternalFunction objects made in this class,
		/// and state is their object array. Labels 2 and 4 receive a Frame and add Exp. Labels 0,
		/// 1, 3 and 5 adjoin the head frame of arg to the closure environment and run the Build
		/// method for rules 0, 1, 2 and 3.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch(label)
			{
				case 5:
					// The adjoined environment is first stored in the shared
					// InternalFunction.addjoinresult slot, so that slot ends up holding the last
					// environment built here.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildApplication(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 4:
					// state is {exp, env, globals}, in the order EvaluateThenFlatMap packs it.
					result = BindValue((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildSequence(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 2:
					result = BindSecondValue((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildSegmentApplication(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildFinalApplication(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
			} //end-switch
			return result;
		} //end-call

		public override ClosureAtom getcopy(Environment env)
		{
			return new BindingFormClosure(closureid,env,null);
		} //end-getcopy

		/// <summary>
		/// Rule 3 entry: the argument list must hold exactly one expression, which is matched from
		/// an empty frame. Nil or a list of two yields the empty stream.
		/// </summary>
		public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				return EvaluateThenFlatMap(exp.car,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-EvaluateFirst

		/// <summary>
		/// Each matched frame also gets Exp bound to the whole expression through label 4. The exp
		/// captured here is the original, because MatchFunctorRest reassigns only its own
		/// parameter.
		/// </summary>
		public Flowable EvaluateThenFlatMap(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable temp = null;
			temp = MatchFunctorRest(exp,cframe,env,globals);
			return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[] {exp,env,globals}));
		} //end-EvaluateThenFlatMap

		public Flowable BindValue(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, exp));
			return cframe;
		} //end-BindValue

		/// <summary>
		/// A non-null check result is treated as a Compound whose cdr lists the operands after the
		/// functor. Null means exp lacks the AmpersandDot form.
		/// </summary>
		public Flowable MatchFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDot))!=null)
			{ 
				return BindFirstTwo(((Compound) exp).cdr,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-MatchFunctorRest

		/// <summary>
		/// Needs exactly two operands. The first is bound to Left unchecked, and the second must
		/// match AmpersandId. For example, (a (AmpersandId b)) binds Left=a and passes (AmpersandId
		/// b) on.
		/// </summary>
		public Flowable BindFirstTwo(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{ 
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Left, exp.car));
				exp=exp.cdr;
			} 
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				return MatchSecondFunctor(exp.car,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-BindFirstTwo

		public Flowable MatchSecondFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandId))!=null)
			{ 
				return BindLastArgument(((Compound) exp).cdr,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-MatchSecondFunctor

		/// <summary>
		/// The AmpersandId form must have exactly one operand, which is bound as RightName.
		/// </summary>
		public Flowable BindLastArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				cframe = cframe.addBinding(new Binding(SymbolAtoms.RightName, exp.car));
				return cframe;
			} //end-if
			return KStream.theEmptyStream;
		} //end-BindLastArgument

		/// <summary>
		/// Calls StringAppend from env on three items: GetCompleteExp of Left, the DotString atom,
		/// and RightName. For Left=a and RightName=b, the argument list is (GetCompleteExp(a)
		/// DotString b). Each lookup reads the adjoined environment, so the frame must already be
		/// adjoined.
		/// </summary>
		public Flowable BuildApplication(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringAppend).apply(
				env.lookupVariable(SymbolAtoms.GetCompleteExp).apply(
					env.lookupVariable(SymbolAtoms.Left).crossCons(Compound.nil),
					null,
					globals
				).crossCons(KnownNameAtoms.DotString.crossCons(
					env.lookupVariable(SymbolAtoms.RightName).crossCons(Compound.nil))),
				null,
				globals
			);
		} //end-BuildApplication

		/// <summary>
		/// Rule 2 entry: one AmpersandDotWith form wrapping a single AmpersandId with one operand.
		/// Label 2 then binds Exp.
		/// </summary>
		public Flowable EvaluateFirstClause(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				return EvaluateSecondClause(exp.car,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-EvaluateFirstClause

		public Flowable EvaluateSecondClause(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable temp = null;
			temp=MatchThirdFunctor(exp,cframe,env,globals);
			return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] {exp,env,globals}));
		} //end-EvaluateSecondClause

		public Flowable BindSecondValue(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, exp));
			return cframe;
		} //end-BindSecondValue

		public Flowable MatchThirdFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandDotWith))!=null)
			{ 
				return MatchThirdArgs(((Compound) exp).cdr,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-MatchThirdFunctor

		/// <summary>
		/// AmpersandDotWith takes exactly one operand, which must be the AmpersandId part.
		/// </summary>
		public Flowable MatchThirdArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				return MatchFourthFunctor(exp.car,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-MatchThirdArgs

		public Flowable MatchFourthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandId))!=null)
			{ 
				return BindFourthArgument(((Compound) exp).cdr,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-MatchFourthFunctor

		public Flowable BindFourthArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				cframe = cframe.addBinding(new Binding(SymbolAtoms.RightName, exp.car));
				return cframe;
			} //end-if
			return KStream.theEmptyStream;
		} //end-BindFourthArgument

		/// <summary>
		/// Rule 1 pattern, used by EvaluateThirdClause: an AmpersandCall form with at least one
		/// operand.
		/// </summary>
		public Flowable MatchFifthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandCall))!=null)
			{ 
				return BindThirdArgument(((Compound) exp).cdr,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-MatchFifthFunctor

		/// <summary>
		/// Works like BuildApplication, except the left part is GetCompleteExp of what
		/// GetFirstElementFromWithExpressionStack returns for an empty argument list, not a frame
		/// binding.
		/// </summary>
		public Flowable BuildSequence(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StringAppend).apply(
				env.lookupVariable(SymbolAtoms.GetCompleteExp).apply(
					env.lookupVariable(SymbolAtoms.GetFirstElementFromWithExpressionStack).apply(Compound.nil,null,globals).crossCons(Compound.nil),
					null,
					globals
				).crossCons(KnownNameAtoms.DotString.crossCons(
					env.lookupVariable(SymbolAtoms.RightName).crossCons(Compound.nil))),
				null,
				globals
			);
		} //end-BuildSequence

		public Flowable EvaluateThirdClause(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				return MatchFifthFunctor(exp.car,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-EvaluateThirdClause

		/// <summary>
		/// The first operand becomes Functor and the remainder goes to BindSegmentRest. For
		/// example, (f a b) gives Functor=f with Rest over (a b), and (f) leaves Rest over nil. No
		/// operands fails.
		/// </summary>
		public Flowable BindThirdArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{ 
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Functor, exp.car));
				exp=exp.cdr;
			} 
			else
				return KStream.theEmptyStream;
			return BindSegmentRest(exp,exp,cframe,env,globals);
		} //end-BindThirdArgument

		/// <summary>
		/// Rest wraps the remaining operands in a SegmentAtom, whatever their count.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolAtoms.Rest,new SegmentAtom(exp,Compound.nil)));
		} //end-BindSegmentRest

		/// <summary>
		/// Rule 1 output is GetCompleteExp of Functor alone; Rest is not consulted.
		/// </summary>
		public Flowable BuildSegmentApplication(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.GetCompleteExp).apply(
				env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil),
				null,
				globals
			);
		} //end-BuildSegmentApplication

		/// <summary>
		/// Rule 0 entry: one AmpersandJokerDot form. No Exp flat-map follows, because BindTwoPairs
		/// binds Exp itself.
		/// </summary>
		public Flowable EvaluateFourthClause(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{ 
				return MatchSixthFunctor(exp.car,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-EvaluateFourthClause

		public Flowable MatchSixthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpersandJokerDot))!=null)
			{ 
				return BindTwoPairs(((Compound) exp).cdr,cframe,env,globals);
			} //end-if
			return KStream.theEmptyStream;
		} //end-MatchSixthFunctor

		/// <summary>
		/// Exactly two operands are required. For example, (t e) binds Type=t and Exp=e, and any
		/// other length fails.
		/// </summary>
		public Flowable BindTwoPairs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length()==2)
			{ 
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, exp.car));
				exp=exp.cdr;
				return cframe;
			} 
			return KStream.theEmptyStream;
		} //end-BindTwoPairs

		/// <summary>
		/// Rule 0 output is GetCompleteExp of the Exp operand; Type is bound but not read here.
		/// </summary>
		public Flowable BuildFinalApplication(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.GetCompleteExp).apply(
				env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil),
				null,
				globals
			);
		} //end-BuildFinalApplication
	} //end-BindingFormClosure
} //end-namespace
