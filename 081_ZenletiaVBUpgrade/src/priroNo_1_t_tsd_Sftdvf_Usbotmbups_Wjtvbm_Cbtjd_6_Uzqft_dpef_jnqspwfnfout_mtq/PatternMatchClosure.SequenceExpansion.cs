/*
 * Matches list patterns held in segment atoms by walking a Compound list from its head and
 * threading a Frame of bindings through each step; success is a frame or a stream of frames, and
 * failure is KStream.theEmptyStream. The expanders bind the first element to Prompt. Then they
 * either bind the second element to Style and test it with the procedure bound to
 * CiMsgboxToNativeQ, check it with wfeFunctorCheckExpression, or check every remaining element in
 * a loop. Tail expanders bind the head to Title and wrap the rest in a new SegmentAtom bound to
 * Rest. A single result is unwrapped and used at once, while several results go to a
 * GenericInternalFunction through flatmap.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    public partial class PatternMatchClosure: ClosureAtom
    {
		#region unnamedLambda
		/// <summary>
		/// Only a SegmentAtom can match; any other expression, including a plain list, fails with
		/// the empty stream instead of throwing.
		/// </summary>
		public Flowable ApplySegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return ExpandSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;

		}

		public Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty segment fails at once. For segment (p), Prompt is bound to p, but the
			// remainder is nil at the next test, so the match still fails.
			if(exp!=Compound.nil)
			{
				// addBinding's result replaces cframe for the later steps; the cast requires the
				// head to be a Flowable and throws InvalidCastException otherwise.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Prompt, (Flowable)exp.car));
				exp =  exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The second element is bound to Style and tested by ResolveMatch; each frame that
			// survives goes to the continuation through flatmap, together with the elements after
			// the second.
			if(exp!=Compound.nil)
				return ResolveMatch(BindExpression(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 58, exp.cdr, env, globals));

			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		/// <summary>
		/// For segment (t x y) the resulting frame has Title = t and Rest = a segment over (x y);
		/// for (t) Rest wraps nil, and an empty segment fails.
		/// </summary>
		public Flowable ExpandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Title, (Flowable)exp.car));
				exp =  exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			return BindRestSegment(exp, exp, cframe, env, globals);

		}
		#endregion

		#region unnamedLambda
		/// <summary>
		/// Always succeeds with the extended frame; iseg is not read here.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{




				return  cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,
				(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		#endregion

		#region unnamedLambda
		//(lambda (matchresult) (cond (matchresult matchresult) (else #f)))
		public Flowable ResolveMatch(Flowable matchresult, Environment env, Globals globals)
		{


			// An empty incoming stream means the binding step already failed, so the predicate is
			// not run.
			if((matchresult!=KStream.theEmptyStream))
			{
				Flowable temp_matchresult = null;
				{
					// Adjoining the frame to env lets the lookups in ApplyEmptyCrossProduct see
					// the Style binding that was just added.
					temp_matchresult = ApplyEmptyCrossProduct(env.adjoin((Frame)matchresult), globals);
					if((temp_matchresult==KStream.theEmptyStream))
						return KStream.theEmptyStream;

					// Several results are passed with the original frame to the continuation; for
					// a single result, anything other than Globals.FALSE counts as true and
					// returns matchresult itself, while FALSE fails.
					if(!temp_matchresult.isSingletonStream())
						//Backward Evaluation
						return temp_matchresult.flatmap(new GenericInternalFunction(this, 57, matchresult));
					else
					{
						if((temp_matchresult!=Globals.FALSE))
						{
							return matchresult;
						}

						return KStream.theEmptyStream;
					}

				}
			}

			return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		public Flowable ApplyEmptyCrossProduct(Environment env, Globals globals)
		{


			// Both names are resolved in env at call time, so the innermost Style binding supplies
			// the argument list that crossCons builds with nil.
			return  env.lookupVariable(SymbolCatalog.CiMsgboxToNativeQ).apply(env.lookupVariable(SymbolCatalog.Style).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		#endregion

		#region unnamedLambda
		/// <summary>
		/// Only extends the frame, and the test happens in ResolveMatch; the frame is returned as a
		/// Flowable, which ResolveMatch casts back to Frame.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{




				return cframe = cframe.addBinding(new Binding(SymbolCatalog.Style,
				(Flowable)exp));

		}
		#endregion

		#region unnamedLambda
		/// <summary>
		/// Same shape as ApplySegmentAtom, but the second element is tested by ResolveRepeatMatch
		/// and the tail goes to a different continuation.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return ExpandSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;

		}

		public Flowable ExpandSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Prompt, (Flowable)exp.car));
				exp =  exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp!=Compound.nil)
				return ResolveRepeatMatch(BindRepeatDatum(exp.car, cframe, env, globals), env, globals)
				.flatmap(new GenericInternalFunction(this, 56, exp.cdr, env, globals));

			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		public Flowable ExpandRepeated(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// exp and iseg both start as the full list; exp is consumed element by element while
			// iseg keeps the start and is handed to the continuation.
			return MatchRepeatedItems(exp, exp, cframe, env, globals);
		}

		public Flowable MatchRepeatedItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable temp_exp = null;
			Frame temp_cframe = cframe;
			// For (a b c) where each element passes, three iterations leave exp nil and
			// FinishMatch succeeds; if b fails, exp is still (b c) and FinishMatch fails. An empty
			// list skips the loop and succeeds.
			while(exp!=Compound.nil)
			{
				if((temp_exp = MatchItemCandidate(exp.car, temp_cframe, env, globals))!=KStream.theEmptyStream)
				{
					// Advancing before the branch means the continuation receives only the
					// elements not yet checked.
					exp = exp.cdr;
					if(temp_exp.isSingletonStream())
						temp_cframe = (Frame)temp_exp.getHead();
					else
						//Backward Evaluation
						return    temp_exp.flatmap(new GenericInternalFunction(this, 55, exp, iseg, env, globals));
				}
				else
					return FinishMatch(exp, cframe, env, globals);
			}
			return FinishMatch(exp, cframe, env, globals);

		}
		#endregion

		#region unnamedLambda
		public Flowable MatchItemCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{


			// Each element is checked by the functor test alone, with no predicate call.
			return MatchFunctorSegment(exp, cframe, env, globals);
		}
		#endregion

		#region unnamedLambda
		//(lambda (exp cframe) (cond ((equal? exp (quote ())) (force cframe)) (else Failed)))
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// On the failure path exp is still non-empty, so this returns the empty stream; after
			// the loop exp is nil and the frame is returned.
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression fails the element; a non-null result is cast
			// to Compound, and its cdr must be empty. The frame is returned unchanged, so this
			// check adds no bindings.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue))!=null)
				return FinishFunctorMatch(((Compound)exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		//(lambda (exp cframe) (cond ((equal? exp (quote ())) (force cframe)) (else Failed)))
		public Flowable FinishFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Success here needs an empty list; a non-empty one fails.
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		//(lambda (matchresult) (cond (matchresult matchresult) (else #f)))
		public Flowable ResolveRepeatMatch(Flowable matchresult, Environment env, Globals globals)
		{


			// Mirrors ResolveMatch, with the same predicate applied through
			// ApplyRepeatCrossProduct but a different continuation for results that are not a
			// single value.
			if((matchresult!=KStream.theEmptyStream))
			{
				Flowable temp_matchresult = null;
				{
					temp_matchresult = ApplyRepeatCrossProduct(env.adjoin((Frame)matchresult), globals);
					if((temp_matchresult==KStream.theEmptyStream))
						return KStream.theEmptyStream;

					if(!temp_matchresult.isSingletonStream())
						//Backward Evaluation
						return temp_matchresult.flatmap(new GenericInternalFunction(this, 54, matchresult));
					else
					{
						if((temp_matchresult!=Globals.FALSE))
						{
							return matchresult;
						}

						return KStream.theEmptyStream;
					}

				}
			}

			return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		public Flowable ApplyRepeatCrossProduct(Environment env, Globals globals)
		{


			// Resolved in the adjoined env, so it uses the Style value that BindRepeatDatum just
			// bound.
			return  env.lookupVariable(SymbolCatalog.CiMsgboxToNativeQ).apply(env.lookupVariable(SymbolCatalog.Style).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		#endregion

		#region unnamedLambda
		public Flowable BindRepeatDatum(Sexp exp, Frame cframe, Environment env, Globals globals)
		{




				return cframe = cframe.addBinding(new Binding(SymbolCatalog.Style,
				(Flowable)exp));

		}
		#endregion

		#region unnamedLambda
		public Flowable ExpandRepeatSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return ExpandRepeatList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;

		}

		/// <summary>
		/// After Prompt is bound, the second element only has to pass the functor check, with no
		/// Style binding or predicate call; surviving frames go with the later elements to the
		/// continuation.
		/// </summary>
		public Flowable ExpandRepeatList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Prompt, (Flowable)exp.car));
				exp =  exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp!=Compound.nil)
				return MatchRepeatFunctor(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 53, exp.cdr, env, globals));

			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		/// <summary>
		/// Same as ExpandTail: an empty segment fails, and for (t) Rest becomes a segment over nil.
		/// </summary>
		public Flowable ExpandRepeatTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Title, (Flowable)exp.car));
				exp =  exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			return BindRepeatRestSegment(exp, exp, cframe, env, globals);

		}
		#endregion

		#region unnamedLambda
		public Flowable BindRepeatRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{




				// Always succeeds; iseg is not read.
				return  cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,
				(Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		#endregion

		#region unnamedLambda
		public Flowable MatchRepeatFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as MatchFunctorSegment: a null check result or a non-empty cdr fails.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue))!=null)
				return FinishRepeatFunctor(((Compound)exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		//(lambda (exp cframe) (cond ((equal? exp (quote ())) (force cframe)) (else Failed)))
		public Flowable FinishRepeatFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		public Flowable ExpandLiteralSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return ExpandLiteralList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;

		}

		/// <summary>
		/// Unlike the other expanders, only the head is required here; for segment (p), Prompt = p,
		/// and the empty remainder passes MatchLiteralItems with no iterations.
		/// </summary>
		public Flowable ExpandLiteralList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Prompt, (Flowable)exp.car));
				exp =  exp.cdr;
			}
			else
				return KStream.theEmptyStream;


			return MatchLiteralItems(exp, exp, cframe, env, globals);

		}
		#endregion

		#region unnamedLambda
		public Flowable MatchLiteralItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable temp_exp = null;
			Frame temp_cframe = cframe;
			while(exp!=Compound.nil)
			{
				// Same loop as MatchRepeatedItems: each remaining element must pass the functor
				// check, and any failure returns the empty stream.
				if((temp_exp = MatchLiteralCandidate(exp.car, temp_cframe, env, globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(temp_exp.isSingletonStream())
						temp_cframe = (Frame)temp_exp.getHead();
					else
						//Backward Evaluation
						return    temp_exp.flatmap(new GenericInternalFunction(this, 52, exp, iseg, env, globals));
				}
				else
					return FinishLiteralMatch(exp, cframe, env, globals);
			}
			return FinishLiteralMatch(exp, cframe, env, globals);

		}
		#endregion

		#region unnamedLambda
		public Flowable MatchLiteralCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{


			return MatchLiteralFunctor(exp, cframe, env, globals);
		}
		#endregion

		#region unnamedLambda
		//(lambda (exp cframe) (cond ((equal? exp (quote ())) (force cframe)) (else Failed)))
		public Flowable FinishLiteralMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-empty list here means the loop stopped on a failed element.
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		public Flowable MatchLiteralFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null check result or a non-empty cdr fails the element; otherwise the frame passes
			// through unchanged.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue))!=null)
				return FinishLiteralFunctor(((Compound)exp).cdr, cframe, env, globals);

			else
				return KStream.theEmptyStream;
		}
		#endregion

		#region unnamedLambda
		//(lambda (exp cframe) (cond ((equal? exp (quote ())) (force cframe)) (else Failed)))
		public Flowable FinishLiteralFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		#endregion



	}//end of PatternMatchClosure
}//end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
