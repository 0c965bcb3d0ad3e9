/*
 * Pattern-matching steps over s-expressions for a migration rule. Most steps take an expression
 * plus a frame of bindings and return either an extended Frame, a stream of frames, or
 * KStream.theEmptyStream when the pattern does not fit. Functor checks through WfeHelper strip a
 * head symbol and pass the argument list to binders that name its parts, such as five signature
 * fields or a segment bound to S. Segment searches walk a list one position at a time, binding
 * Before to the prefix, and join the first hit with a numbered GenericPromise that carries the
 * rest of the work lazily. Boolean tests start from an empty PairFrame and report TRUE when any
 * match exists.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	public partial class ClosureEvaluator : ClosureAtom
	{
		/// <summary>
		/// Binds the five elements of a signature argument list, in order, to PmeClass, AccessType,
		/// PmeName, ReturnType and ArgTypes. For example, (C public M void ()) binds PmeClass=C,
		/// AccessType=public, PmeName=M, ReturnType=void and ArgTypes=(). Any other length gives
		/// the empty stream, so no partial frame is ever returned.
		/// </summary>
		public Flowable BindFiveValuesToFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{

				// Each addBinding result is reassigned to cframe, so the next binding is added on
				// top of the frame that already holds the previous ones.
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// A symbolic argument cannot be settled to a constant, so evaluation stops with an
		/// exception rather than producing a result.
		/// </summary>
		public Flowable ApplyNegatedTest(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			// Reference comparison against the shared FALSE object. Only that object takes this
			// branch; every other constant is returned unchanged.
			if (arg == Globals.FALSE)
			{
				// Looks up IsEqual and applies it to a list built with crossCons around
				// RenamesKeyword and the result of GetConflictResolutionScheme on GetSubSignature.
				// The returned stream is then flatmapped through internal function 41, with env
				// and globals captured.
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(
				VbUpgradeAtoms.RenamesKeyword.crossCons(
				env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(
				env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, (Flowable)null, globals)
				.crossCons(Compound.nil), (Flowable)null, globals)
				.crossCons(Compound.nil))
				, (Flowable)null, globals)
				.flatmap((InternalFunction)new GenericInternalFunction(this, 41, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}


		/// <summary>
		/// After the symbolic check, both branches return the same object as arg, because the FALSE
		/// branch is taken only when arg is reference-equal to Globals.FALSE.
		/// </summary>
		public Flowable ReduceConstantTest2(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}


		/// <summary>
		/// Behaves the same as ReduceConstantTest2: it throws for symbolic input and otherwise
		/// hands back arg itself.
		/// </summary>
		public Flowable ReduceConstantCheck(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}


		/// <summary>
		/// Matches an AmpPmeSignature functor expression. On a match, the argument list after the
		/// head is split into the five signature bindings; otherwise it yields the empty stream.
		/// </summary>
		public Flowable ExpandFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpPmeSignature)) != null)
			{
				return BindFiveValues(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BindFiveValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{

				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Takes the head of the Type variable and tries to match it from an empty frame. The
		/// answer is Globals.TRUE as soon as the match stream is anything other than the empty
		/// stream.
		/// </summary>
		public Flowable TestStreamNonEmpty(Environment env, Globals globals)
		{
			Sexp val_179234 = env.lookupVariable(MigrationSymbols.Type).getHead();
			Flowable res_179235 = null;
			Frame cframe_179236 = PairFrame.nil;
			if ((res_179235 = InterleaveWithPromise(val_179234, cframe_179236, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}

			res_179235 = PairFrame.nil;

			return Globals.FALSE;
		}


		/// <summary>
		/// The direct AmpType match is interleaved with promise 40. The promise is given the
		/// expression, the frame as it was on entry, env and globals, so its alternatives are
		/// computed only when the stream is consumed.
		/// </summary>
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeO_179237 = cframe;
			Flowable res_179238 = null;
			res_179238 = ExpandSequence(exp, cframe, env, globals);
			return res_179238.interleave(new GenericPromise(this, 40, new object[] { exp, cframeO_179237, env, globals }));
		}


		public Flowable EvaluateForward(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandFunctorBody(exp, cframe, env, globals);
		}


		/// <summary>
		/// Accepts only an AmpTypeDot functor. Its whole argument list is then bound to S as one
		/// segment.
		/// </summary>
		public Flowable ExpandFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpTypeDot)) != null)
			{
				return EvaluateBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// iseg is not read here. S receives a SegmentAtom that starts at exp and ends at nil, so
		/// it spans the complete argument list.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}


		/// <summary>
		/// The AmpType counterpart of ExpandFunctorBody, which also binds the arguments to S.
		/// </summary>
		public Flowable ExpandSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpType)) != null)
			{
				return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}


		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}


		/// <summary>
		/// Takes the head of Modifiers and reports TRUE when a matching element is found anywhere
		/// inside it, starting from an empty frame.
		/// </summary>
		public Flowable TestSegmentNonEmpty(Environment env, Globals globals)
		{
			Sexp val_179239 = env.lookupVariable(MigrationSymbols.Modifiers).getHead();
			Flowable res_179240 = null;
			Frame cframe_179241 = PairFrame.nil;
			if ((res_179240 = ExpandSegmentAtom(val_179239, cframe_179241, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}

			res_179240 = PairFrame.nil;

			return Globals.FALSE;
		}


		/// <summary>
		/// Only SegmentAtom values are searched. The segment's list is extracted and scanned from
		/// its start.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentLoop(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Scans the list for an element that matches. Before is bound to a SegmentAtom running
		/// from iseg to the current position. setEnd advances that same atom object as exp moves
		/// on. For example, scanning (a (&amp;static) b): a fails, exp becomes ((&amp;static) b)
		/// with Before ending there, so Before spans (a); then (&amp;static) matches.
		/// </summary>
		public Flowable EvaluateSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeO_179242 = cframe;
			Flowable res_179243 = null;
			SegmentAtom thielem_179244 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)thielem_179244));
			// The first successful position ends the loop. Its stream is interleaved with promise
			// 39, which holds that position, the list start and the frame from before Before was
			// added.
			while (exp != Compound.nil)
				if ((res_179243 = EvaluateFirstThen(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res_179243.interleave(new GenericPromise(this, 39, new object[] { exp, iseg, cframeO_179242, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					thielem_179244.setEnd(exp);
				}

			// This line is reached only when exp is nil, and EvaluateFirstThen returns the empty
			// stream for nil.
			return EvaluateFirstThen(exp, cframe, env, globals);
		}


		/// <summary>
		/// Matches the first element with ExpandElement. Each resulting frame is passed, together
		/// with the tail exp.cdr, to internal function 38.
		/// </summary>
		public Flowable EvaluateFirstThen(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandElement(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BindCompoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCompoundFrame(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Binds After to a SegmentAtom from exp to nil, which is the rest of the list from exp
		/// onward.
		/// </summary>
		public Flowable BindCompoundFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}


		/// <summary>
		/// Succeeds only for an AmpStatic functor that has no arguments. ReturnFrameIfNil rejects
		/// any AmpStatic that carries operands.
		/// </summary>
		public Flowable ExpandElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpStatic)) != null)
			{
				return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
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


		/// <summary>
		/// Requires a list of exactly one element. A nil list or a list with two or more elements
		/// gives the empty stream. The search starts from an empty PairFrame.
		/// </summary>
		public Flowable EvaluateSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame val_179245 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateSegmentElement(exp.car, val_179245, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable EvaluateSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentLoopWithEnd(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Same scan as EvaluateSegmentLoop, with Before tracking the prefix. Here each element is
		/// tested with MatchFunctorHead, and a hit is joined with promise 36.
		/// </summary>
		public Flowable EvaluateSegmentLoopWithEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeO_179246 = cframe;
			Flowable res_179247 = null;
			SegmentAtom thielem_179248 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Before, (Flowable)thielem_179248));
			while (exp != Compound.nil)
				if ((res_179247 = EvaluateListBody(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res_179247.interleave(new GenericPromise(this, 36, new object[] { exp, iseg, cframeO_179246, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					thielem_179248.setEnd(exp);
				}

			return EvaluateListBody(exp, cframe, env, globals);
		}


		/// <summary>
		/// Matches exp.car with MatchFunctorHead. Each resulting frame is passed to internal
		/// function 35, along with the tail of the list.
		/// </summary>
		public Flowable EvaluateListBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BindListSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindListFrame(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Binds After to the remainder of the list starting at exp, ending at nil.
		/// </summary>
		public Flowable BindListFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.After, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
	}
}
