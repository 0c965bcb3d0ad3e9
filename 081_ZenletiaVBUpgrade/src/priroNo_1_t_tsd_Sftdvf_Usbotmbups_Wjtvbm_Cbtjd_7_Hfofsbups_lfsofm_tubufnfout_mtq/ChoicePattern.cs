/*
 * Matches an assign form whose two arguments are an id form with one argument and a value, and
 * yields frames that bind NameAtom to the id's argument and ValueAtom to the value. After NameAtom
 * is bound, the predicate found under EqualPredicate is applied to that name and the current
 * translated name, in an environment extended by the frame. Only frames whose predicate result is
 * not FALSE go on. The stream steps resume through call, chosen by label.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	[Serializable]
	public class ChoicePattern : Property
	{
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			
			Frame frame = PairFrame.nil;
			result = MatchAlternatives(exp, frame, env, globals);
			
			return result;
		}
		
		/// <summary>
		/// Labels must agree with the state arrays built in MatchAlternativeList (label 1:
		/// remaining arguments, environment, globals) and CombineMatchResult (label 0: the
		/// candidate frame); arg is the streamed item.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 1:
				result = BindAlternative((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 0:
				// Any predicate value equal to FALSE drops the candidate frame; every other value
				// keeps it once.
				if ((arg == Globals.FALSE))
				{
					return KStream.theEmptyStream;
				}
				result = (Flowable)state[0];
				break;
			}
			
			return result;
		}
		
		public Flowable BindAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must remain after the id form, so (assign (id x) v) matches but
			// (assign (id x)) or (assign (id x) v w) gives no frame.
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			
			cframe = cframe.addBinding(new Binding(VbStatementSymbols.ValueAtom, (Flowable)exp.car));
			return cframe;
		}
		
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.AssignKeyword))))
			{
				return MatchAlternativeList(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			
			// Each frame from the id form flows into BindAlternative together with the arguments
			// that follow it.
			return MatchOneAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
		}
		
		public Flowable MatchOneAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.IdKeyword))))
			{
				return MatchAlternativeBody(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAlternativeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			
			return CombineMatchResult(BindCurrentExpression(exp.car, cframe, env, globals), env, globals);
		}
		
		public Flowable CombineMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result = null;
			// The cast to Frame below needs a frame, so an empty stream returns early.
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			result = null;
			result = ExpandAlternatives(env.adjoin((Frame)matchresult), globals);
			if ((result == KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				// A single predicate value is tested directly: FALSE rejects the frame and
				// anything else returns that same frame. Longer streams are filtered element by
				// element through label 0 in call.
				if (result.isSingletonStream())
				{
					if ((result == Globals.FALSE))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						result = matchresult;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
				}
			}
			
			return result;
		}
		
		public Flowable BindCurrentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(VbStatementSymbols.NameAtom, (Flowable)exp));
			return cframe;
		}
		
		public Flowable ExpandAlternatives(Environment env, Globals globals)
		{
			// Builds the argument list (name value, current translated name) by crossCons onto nil
			// and applies the predicate to it with null as the second argument.
			return env.lookupVariable(VbStatementSymbols.EqualPredicate).apply(env.lookupVariable(VbStatementSymbols.NameAtom).crossCons(env.lookupVariable(VbStatementSymbols.CurrentSubTranslatedNameAtom).crossCons((Flowable)Compound.nil)), null, globals);
		}
		
		public ChoicePattern(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;
			this.env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}
	}
}
