/*
 * Matches an expression against a fixed pattern and yields a stream of frames, which is empty when
 * there is no match. smatch starts from an empty frame. MatchPattern screens the expression with
 * WfeHelper, and MatchList requires its first element to be the SymbolCatalog.AmpDim or
 * SymbolCatalog.AmpDimArray marker. MatchSequence then walks the remaining elements, which
 * KeepFrame accepts with the frame unchanged. Steps that yield several frames continue through
 * state arrays passed back into call, so the label numbers at those sites must stay in step with
 * call's switch.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq {
		using Zenletia.Kablok.Runtime.utils;
		using Zenletia.Kablok.Runtime.parser.sexpressions;
		using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
		using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
		using Zenletia.Kablok.Runtime.evaluator;
		using Zenletia.Kablok.Runtime.evaluator.environments;
		using Zenletia.Kablok.Runtime.evaluator.streams;
		using Zenletia.Kablok.Runtime.exceptions;
		using Zenletia.Kablok.Runtime.matcher;
		using System;
		using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
		using TOS = System;
		
		[Serializable()]

		public class PatternProperty : Property {
			/// <summary>
			/// Registers the new instance in the given environment under
			/// SymbolCatalog.VbDimWithInitialization, so constructing it also defines that
			/// variable.
			/// </summary>
			public PatternProperty(Environment e, Globals g){
				this.env = e;
				this.globals = g;
				this.type = SymbolCatalog.VbDimWithInitialization;
				this.env.defineVariable(SymbolCatalog.VbDimWithInitialization, this);
			}

			/// <summary>
			/// Resumes deferred steps. Label 2 continues MatchList with the tail of the list, and
			/// label 1 continues MatchSequence after a step that gave several frames; for both, arg
			/// is the frame from the earlier step. Label 0 runs the deferred single-marker test
			/// from MatchElement, and its frame comes from the state array.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch( label )
				{
					case (int) (2):
					result = MatchItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					case (int) (1):
					result = MatchSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					case (int) (0):
					result = IsSingleMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				}
				return result;
			}

			public override Flowable smatch(Sexp exp, Environment env, Globals globals)
			{
				Flowable retval = null;
				Frame initframe = PairFrame.nil;
				retval = MatchPattern(exp, initframe, env, globals);
				return retval;
			}

			public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result from wfeCheckExpression rejects the expression, which yields no
				// frames before any cast to Compound is tried.
				if (!(TOS.Object.ReferenceEquals((exp = WfeHelper.wfeCheckExpression(exp)), null)))
				{
					return MatchList((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// An empty list yields no frames because there is no first element to test against
				// the markers.
				if (!(TOS.Object.ReferenceEquals(exp, Compound.nil)))
				{
					// Each frame from testing the first element goes through label 2 to MatchItems
					// over the tail, with env and globals carried in the state array.
					return MatchElement((exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, (int) (2), new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchItems(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequence(exp, exp, cframe, env, globals);
			}

			public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable retval = null;
				Frame nframe = cframe;
				while (!(TOS.Object.ReferenceEquals(exp, Compound.nil)))
				{
					// KeepFrame returns the frame it is given, so each element passes and the loop
					// runs to the end of the list. Only an empty-stream result would stop it
					// early, and CheckEnd then fails because exp is not yet nil.
					if ((!(TOS.Object.ReferenceEquals((retval = KeepFrame((exp.car), nframe, env, globals)), KStream.theEmptyStream))))
					{
						exp = exp.cdr;
						if ((retval.isSingletonStream()))
						{
							nframe = (Frame) retval.getHead();
						}
						else
						{
							// When a step yields more than one frame, the remaining elements go to
							// label 1 so that each frame resumes MatchSequence on its own.
							return retval.flatmap(new GenericInternalFunction(this, (int) (1), new object[] { exp, iseg, env, globals }));
						}
					}
					else
					{
						return CheckEnd(exp, cframe, env, globals);
					}
				}
				// After the loop exp is nil, so CheckEnd returns cframe, which is the frame given
				// on entry rather than nframe.
				return CheckEnd(exp, cframe, env, globals);
			}

			public Flowable KeepFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}

			public Flowable CheckEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((TOS.Object.ReferenceEquals(exp, Compound.nil)))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame initframe = cframe;
				Flowable retval = null;
				retval = IsSegmentMarker(exp, cframe, env, globals);
				// Both marker tests start from the same frame. The single-marker test is deferred
				// through label 0 and interleaved with the segment-marker result. An element that
				// is either marker yields the unchanged frame, and for any other element both
				// streams are empty.
				return retval.interleave(new GenericPromise(this, (int) (0), new object[] { exp, initframe, env, globals }));
			}

			public Flowable IsSingleMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts the symbol itself, or a typed expression whose inner expression is that
				// symbol. On success the frame comes back unchanged, with no binding added.
				if (!(exp.equalp(SymbolCatalog.AmpDimArray) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpDimArray))))
				{
					return KStream.theEmptyStream;
				}
				else return cframe;
			}

			public Flowable IsSegmentMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Same test as IsSingleMarker, but against SymbolCatalog.AmpDim.
				if (!(exp.equalp(SymbolCatalog.AmpDim) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpDim))))
				{
					return KStream.theEmptyStream;
				}
				else return cframe;
			}
		}
}
