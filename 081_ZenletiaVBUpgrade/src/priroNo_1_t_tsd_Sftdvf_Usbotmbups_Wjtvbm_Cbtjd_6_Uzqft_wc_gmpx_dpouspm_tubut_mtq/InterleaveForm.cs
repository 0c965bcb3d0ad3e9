/*
 * Recognizes three resume-style shapes. For each shape that fits, it yields the starting frame
 * unchanged, because no binding is ever added. smatch begins with an empty frame and tries the
 * ResumeMarker form with no arguments at once. The rest is deferred through GenericPromise label
 * 1. In call, label 1 tries ResumeMarker with exactly one argument and defers label 0, which tries
 * ResumeNextMarker with no arguments. The three alternatives are chained by interleave in that
 * order, and every mismatch contributes the empty stream.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	
	[Serializable()]
	public class InterleaveForm : Property {
		
		public Flowable ResolveOneArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOneArgument(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an empty argument list. For example, Resume with nothing after it yields
		/// cframe, while any argument gives the empty stream.
		/// </summary>
		public Flowable CheckEndOfCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNoArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ResumeNextMarker)) != null)
			{
				return CheckEndOfArguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ResolveNoArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchNoArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks the argument count only. A single argument passes with cframe untouched, so the
		/// argument's value is not recorded in the frame.
		/// </summary>
		public Flowable CheckSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOneArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ResumeMarker)) != null)
			{
				return CheckSingleArgument(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the chain. The immediate match is the no-argument ResumeMarker shape, and label 1
		/// defers the remaining two shapes.
		/// </summary>
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe__ = (Frame) (cframe);
			Flowable result = null;
			result = MatchCallHead(exp, cframe, env, globals);
			Flowable ___rrr = (Flowable) result;
			InterleaveForm ___t = this;
			int __label__ = 1;
			// The order of this array must match the casts in call: expression, frame,
			// environment, globals.
			object[] __state__ = new object[] { exp, __cframe__, env, globals };
			return ___rrr.interleave((Forzable)new GenericPromise(___t, __label__, __state__));
		}
		
		/// <summary>
		/// Runs a deferred branch from its saved state. A label other than 0 or 1 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
				{
					result = ResolveNoArguments((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
					break;
				}
				case 1:
				{
					Flowable ___rrr = ResolveOneArgument((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
					InterleaveForm ___t = this;
					int __label__ = 0;
					// Copies the same four saved values into a new array for the last branch, the
					// ResumeNextMarker shape under label 0.
					object[] __state__ = new object[] { state[0], state[1], state[2], state[3] };
					result = ___rrr.interleave((Forzable)new GenericPromise(___t, __label__, __state__));
					break;
				}
			}
			return result;
		}
		
		public Flowable CheckEndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ResumeMarker)) != null)
			{
				return CheckEndOfCall(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public InterleaveForm(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = VbSymbolAtoms.VbResumeStatement;
			// Construction registers the form in the environment under VbResumeStatement, which is
			// also its type.
			env.defineVariable(VbSymbolAtoms.VbResumeStatement, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = EvaluateInterleaved(exp, cframe, env, globals);
			return result;
		}
	}
}
