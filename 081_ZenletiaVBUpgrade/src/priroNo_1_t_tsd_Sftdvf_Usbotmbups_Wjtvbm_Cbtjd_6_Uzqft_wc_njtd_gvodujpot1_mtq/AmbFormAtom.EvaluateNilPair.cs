/*
 * Matches expressions against fixed patterns, where each matcher returns the incoming frame as
 * success or the empty stream as failure. Functor checks run first and pass their argument list on
 * to tail matchers, which test its length and a single constant. EvaluateInterleaved merges an
 * immediate literal match with a deferred promise. BindSingleArgument builds a fresh frame holding
 * one AlignSymbol binding.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using ExtractedDesignInfoFeeder;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	#region __Ck__evaluator_ engm__ob_0_pe_ #460006
	public partial class AmbFormAtom: ClosureAtom
	{
		public Flowable EvaluateNilPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a list of exactly one element equal to VbRightJustify; for
			// example, a one-element list holding that constant matches, while an empty or
			// two-element list yields the empty stream.
			if (exp != Compound.nil && 
			    exp.cdr == Compound.nil && 
			    exp.car.equalp(VbConstantMappings.VbRightJustify))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame frameFacade1 = cframe;
			// The second branch is wrapped in a GenericPromise with the same arguments rather than
			// evaluated here, and its results are interleaved with those of the literal match.
			return this.EvaluateIfMatchesLiteral(exp, cframe, env, globals).interleave(new GenericPromise(this, 7, new object[] { exp, frameFacade1, env, globals }));
		}
		public Flowable EvaluateFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.EvaluateFunctorCdr(exp, cframe, env, globals);
		}
		public Flowable EvaluateIfMatchesLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(VbConstantMappings.ZeroValue))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable EvaluateFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means failure; otherwise the result is cast to a compound whose cdr,
			// the argument list, must be the single constant VbLeftJustify.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
			{
				return this.EvaluateTailLiteral(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTailLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && 
			    exp.cdr == Compound.nil && 
			    exp.car.equalp(VbConstantMappings.VbLeftJustify))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This functor must take no arguments, because EvaluateNilTail accepts only an empty
			// cdr.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ArrowLabelSymbol)) != null)
			{
				return this.EvaluateNilTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty PairFrame rather than the caller's frame, so the result holds
			// only this one binding.
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && 
			    exp.cdr == Compound.nil)
			{
				// The single element is cast to Flowable, so a one-element list binds AlignSymbol
				// to its element.
				frame = frame.addBinding(new Binding(RuleSymbols.AlignSymbol, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateWithGlobals(Environment env, Globals globals)
		{
			// Delegates to Evaluate, passing the environment and globals unchanged.
			return this.Evaluate(env, globals);
		}
	}
	#endregion
}
