/*
 * Matches expression trees against two call shapes and rewrites each match into a new call built
 * from bound variables. For a call whose target is a DotRef of some object with the IdRef
 * ItemName, and whose next argument is a one-element ParamListRef, the matchers bind Tables or
 * FormFields and Index into a frame. Each matcher returns either that frame or
 * KStream.theEmptyStream, which means "no match". The m1476xx entry points read the Expression
 * variable, run the matcher chain from an empty PairFrame, and adjoin the resulting frame to the
 * environment. They then apply environment-bound functions such as Valinarray and ArrowRes to the
 * bound pieces. Matching steps that follow the first call argument are chained through flatmap
 * continuations selected by numeric index on GenericInternalFunction.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{


	public partial class ExpressionClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds the single element of the argument list to Expression in a fresh frame, so a later
		/// environment lookup of Expression sees the expression to rewrite.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147632(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame so the result holds just this one binding.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame LocalFrame147632 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only for a list of exactly one element: non-nil with a nil cdr. For example
			// (e) binds e, while () and (e f) both yield the empty stream.
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				LocalFrame147632 = LocalFrame147632.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return LocalFrame147632;
			}
			else
			{
				// The empty stream signals to the caller that the argument list had the wrong
				// length.
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards unchanged to m147618 with the same environment and globals.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147616(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m147618(env, globals);
		}
		/// <summary>
		/// Produces the rewritten form for the Tables shape, or Compound.nil when the expression
		/// does not match. The expression comes from the environment rather than a parameter, so
		/// Expression must already be bound, as m147632 does.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147618(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Takes the head of the stream bound to Expression as the expression to match.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp METHOD146454 = env.lookupVariable(Symbols.Expression).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame LocalFrame147618 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Runs the matcher chain from an empty frame; any result other than the empty stream
			// means at least one match was found.
			if ((_ = m147630(METHOD146454, LocalFrame147618, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head of the match result is used, and it is cast to Frame. Adjoining it
				// makes Tables, Index and any other bindings visible to the lookups on the next
				// line.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) _.getHead());
				// Builds the result from the inside out. ArrowRes is applied to the list (Tables),
				// and LongRef to an empty list. ForceType is applied to the list (LongRef result,
				// Index). Valinarray is then applied to the two-element list (ArrowRes result,
				// ForceType result). Each apply receives null as its second argument and the
				// shared globals.
				return env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Tables).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.LongRef).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Index).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				_ = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Compound.nil is returned here as the "no rewrite" value in place of a stream.
				return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Top-level matcher: the expression must be a CallRef form, and its arguments are then
		/// matched by z1147629.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147630(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null on a mismatch. A non-null result is treated as
			// a compound whose cdr is the argument list.
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CallRef)) != null)
			{
				return z1147629(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first call argument with the DotRef matcher, then hands each resulting frame
		/// to continuation 41 together with the remaining arguments.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147629(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// flatmap runs the continuation once per frame produced for the first argument, so
				// a failure there leaves nothing for the later steps. The object array carries the
				// rest of the list, env and globals to the continuation.
				return m147624(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same chaining pattern applied one position later: the head must match a ParamListRef
		/// through z1147627, and the remainder goes to continuation 40. An empty list fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147619(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return z1147627(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the list twice, as both the segment start and the iseg argument of m147628.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147625(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m147628(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Stat to a SegmentAtom holding the whole remaining list. Because it tests nothing,
		/// it never fails and accepts any number of trailing elements, including none.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147628(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The SegmentAtom is built from exp and nil, so the segment runs to the end of the
			// list.
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Stat, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Requires a ParamListRef form and matches its arguments with m147626.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147627(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.ParamListRef)) != null)
			{
				return m147626(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A ParamListRef must hold exactly one argument, which is bound to Index. For example (i)
		/// binds i, while (i j) fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147626(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// Index is the variable that m147618 later places after the LongRef result in the
				// ForceType call.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Index, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the first call argument to be a DotRef form, whose arguments z1147623 then
		/// splits into object and member.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147624(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotRef)) != null)
			{
				return z1147623(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects exactly two DotRef arguments. The first is bound to Tables, and the second must
		/// be an IdRef naming ItemName. For example (t (IdRef ItemName)) matches, while (t) and (t
		/// x y) fail.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147623(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rejects an empty argument list before car is read.
			bool V622 = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!(V622))
			{
				// Tables is bound before the member is checked. On a later failure the empty
				// stream is returned, so this partly extended frame is discarded.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Tables, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// After the first element is removed, exactly one element must remain.
			V622 = (((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			if (!(V622))
			{
				// The remaining element, the member part of the access, must pass the IdRef check.
				return z1147621(exp.car, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires an IdRef form and checks its single argument in m147620.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147621(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IdRef)) != null)
			{
				return m147620(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Pure test with no new bindings: on success it returns the incoming frame unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147620(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only for a one-element list whose element is equalp to
			// OfficeSymbolTable.ItemName; any other identifier, or a different length, fails.
			if (!((((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OfficeSymbolTable.ItemName)))))
			{
				return cframe;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single argument to Expression exactly as m147632 does, giving the entry point
		/// m147600 its input.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147614(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame LocalFrame147614 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				LocalFrame147614 = LocalFrame147614.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return LocalFrame147614;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards unchanged to m147600.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147598(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m147600(env, globals);
		}
		/// <summary>
		/// Counterpart of m147618 for the FormFields shape, with a different output form.
		/// Expression must already be bound, and Compound.nil is returned when nothing matches.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147600(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp METHOD146455 = env.lookupVariable(Symbols.Expression).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _ = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame LocalFrame147600 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Runs the second matcher chain, whose DotRef step binds FormFields instead of Tables.
			if ((_ = m147612(METHOD146455, LocalFrame147600, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) _.getHead());
				// Applies ArrowRes separately to the lists (FormFields) and (Index). Valinarray is
				// then applied to the list of the two results. Unlike m147618, Index goes through
				// ArrowRes rather than ForceType with LongRef.
				return env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.FormFields).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Index).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				_ = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Requires a CallRef form and matches its arguments with z1147611.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147612(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CallRef)) != null)
			{
				return z1147611(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first call argument with m147606 and chains continuation 39 over the
		/// remaining arguments for every resulting frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147611(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The remaining list, env and globals are passed in the object array used by
				// continuation 39.
				return m147606(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the head with the ParamListRef matcher z1147609 and chains continuation 38 over
		/// the rest. An empty list yields the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147601(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return z1147609(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the list as both segment start and iseg to m147610.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147607(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m147610(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Stat to a segment covering the whole remaining list, so any trailing arguments are
		/// accepted.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147610(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Stat, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147609(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.ParamListRef)) != null)
			{
				return m147608(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The ParamListRef must hold exactly one argument, which becomes Index. An empty list or
		/// more than one argument fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147608(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Index, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a DotRef form whose arguments are then split by z1147605.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147606(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.DotRef)) != null)
			{
				return z1147605(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-part check as z1147623, except the object part is bound to FormFields, the name
		/// m147600 looks up.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147605(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool V623 = (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!(V623))
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FormFields, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Exactly one element must remain after the object part, so a DotRef with one argument
			// or with three or more fails.
			V623 = (((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			if (!(V623))
			{
				return z1147603(exp.car, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires an IdRef form and checks its argument in m147602.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147603(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IdRef)) != null)
			{
				return m147602(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when the single argument equalp
		/// OfficeSymbolTable.ItemName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147602(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) OfficeSymbolTable.ItemName)))))
			{
				return cframe;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds a one-element argument list to Expression in a new frame, the same rule as m147632
		/// and m147614. Any other length gives the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m147596(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame LocalFrame147596 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				LocalFrame147596 = LocalFrame147596.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return LocalFrame147596;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards unchanged to z1147581 with the same environment and globals.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1147579(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1147581(env, globals);
		}
	}
}
