/*
 * Implements four single-argument runtime closures that forward their argument to a function
 * looked up in the environment. closureid picks the function: 0 uses LongValueMarker, 1
 * DecimalValueMarker, 2 SingleValueMarker and 3 DoubleValueMarker. For each id, apply binds XSym
 * to the argument in a fresh frame, adjoins that frame to the captured environment and calls the
 * matching ApplyPair method. The id order runs opposite to the method names, so id 0 pairs with
 * ExtractFourthBinding and ApplyPairFourth.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class ProjectionClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element list: args (2.5) binds XSym to 2.5, while an empty or
		/// longer list yields the empty stream. The other three Extract methods behave identically.
		/// </summary>
		public Flowable ExtractFirstBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool flag = exp != Compound.nil && exp.cdr == Compound.nil;
			Flowable result;
			if (flag)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSym, (Flowable)exp.car));
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyPairFirst(Environment env, Globals globals)
		{
			// Wraps the XSym value into a one-element argument list by crossCons onto nil and
			// applies the DoubleValueMarker function to it. env must contain the frame from
			// ExtractFirstBinding.
			return env.lookupVariable(SymbolCatalog.DoubleValueMarker).apply(env.lookupVariable(SymbolCatalog.XSym).crossCons(Compound.nil), null, globals);
		}
		public Flowable ExtractSecondBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool flag = exp != Compound.nil && exp.cdr == Compound.nil;
			Flowable result;
			if (flag)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSym, (Flowable)exp.car));
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyPairSecond(Environment env, Globals globals)
		{
			// As ApplyPairFirst, but applies the function bound to SingleValueMarker.
			return env.lookupVariable(SymbolCatalog.SingleValueMarker).apply(env.lookupVariable(SymbolCatalog.XSym).crossCons(Compound.nil), null, globals);
		}
		public Flowable ExtractThirdBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool flag = exp != Compound.nil && exp.cdr == Compound.nil;
			Flowable result;
			if (flag)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSym, (Flowable)exp.car));
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyPairThird(Environment env, Globals globals)
		{
			// As ApplyPairFirst, but applies the function bound to DecimalValueMarker.
			return env.lookupVariable(SymbolCatalog.DecimalValueMarker).apply(env.lookupVariable(SymbolCatalog.XSym).crossCons(Compound.nil), null, globals);
		}
		public Flowable ExtractFourthBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool flag = exp != Compound.nil && exp.cdr == Compound.nil;
			Flowable result;
			if (flag)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSym, (Flowable)exp.car));
				result = cframe;
			}
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		public Flowable ApplyPairFourth(Environment env, Globals globals)
		{
			// As ApplyPairFirst, but applies the function bound to LongValueMarker; this serves
			// closure id 0.
			return env.lookupVariable(SymbolCatalog.LongValueMarker).apply(env.lookupVariable(SymbolCatalog.XSym).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Chooses the branch in apply, 0 to 3, and getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Globals are not kept; apply receives them on each call.
		/// </summary>
		public ProjectionClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Unlike CrossProductClosure, there is no flatmap path here, so exp matters only when the
		/// argument did not bind.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable environment = null;
			bool flag = false;
			switch (this.closureid)
			{
			case 0:
				environment = this.ExtractFourthBinding(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					result = this.ApplyPairFourth(this.env.adjoin((Frame)environment.getHead()), globals);
				}
				break;
			case 1:
				environment = this.ExtractThirdBinding(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					result = this.ApplyPairThird(this.env.adjoin((Frame)environment.getHead()), globals);
				}
				break;
			case 2:
				environment = this.ExtractSecondBinding(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					result = this.ApplyPairSecond(this.env.adjoin((Frame)environment.getHead()), globals);
				}
				break;
			case 3:
				environment = this.ExtractFirstBinding(args, this.env, globals);
				flag = (environment != KStream.theEmptyStream);
				if (flag)
				{
					result = this.ApplyPairFirst(this.env.adjoin((Frame)environment.getHead()), globals);
				}
				break;
			}
			// An empty stream here means the argument list was not exactly one element. A symbol
			// exp is returned. Any other exp outside CallXOperatorSym throws
			// OutOfTheLanguageException. Under CallXOperatorSym the empty stream is returned.
			flag = (environment == KStream.theEmptyStream);
			if (flag)
			{
				flag = (exp != SymbolCatalog.CallXOperatorSym);
				if (flag)
				{
					flag = (exp is SymbolAtom);
					if (flag)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Copies the id onto a new closure over the given environment; null globals are fine
			// since the constructor ignores them.
			return new ProjectionClosure(this.closureid, env, null);
		}
	}
}
