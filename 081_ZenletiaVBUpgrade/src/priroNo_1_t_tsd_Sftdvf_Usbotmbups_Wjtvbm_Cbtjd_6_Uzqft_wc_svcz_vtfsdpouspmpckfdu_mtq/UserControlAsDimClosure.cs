/*
 * Implements a rewrite closure whose closureid picks one of four single-argument patterns. Id 3
 * accepts a TypeDeclSymbol form whose second element equals SixthSymbolValue. Id 2 accepts a
 * DimListSymbol form whose first dim pairs a type with SixthSymbolValue, id 1 a DimListSymbol form
 * whose first dim pairs a type with a variable name, and id 0 any single argument. apply runs the
 * chosen Match*Args chain, which threads a Frame of bindings from PairFrame.nil through functor
 * checks and body matchers and yields KStream.theEmptyStream on failure. On success the matching
 * *Result method runs in env adjoined with the frame, either directly or, when exp is
 * CallXOperatorSymbol, through flatmap and GenericInternalFunction labels that call dispatches
 * back into this object. Ids 3 and 2 yield Globals.TRUE, 0 yields Globals.FALSE, and 1 peels off
 * the first dim and re-applies the DimList and UserControlAsDim closures found in env.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	[Serializable]
	public class UserControlAsDimClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the pattern apply tests and is carried over by getcopy; values 0 to 3 are
		/// handled, and any other value leaves inner and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the environment reaches the base ClosureAtom; globals is not stored, and each apply
		/// call receives its own globals instead.
		/// </summary>
		public UserControlAsDimClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list and exp the expression being rewritten; exp equal to
		/// CallXOperatorSymbol switches from using the first matching frame to a flatmap over every
		/// matching frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = null;
			// Each flatmap label chosen below must match the case in call that resumes it: 4 for
			// type declarations, 3 for sixth-dim lists and 1 for dim lists.
			switch (closureid)
			{
				case 3:inner = MatchTypeDeclArgs(args, env, globals);
					if (Object.ReferenceEquals(inner, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) != true)
					{
						if (Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol) != true)
						{
							// Only the first frame of the match stream is used here, and env is
							// extended with its bindings before the result is computed.
							result = TypeDeclResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inner.getHead()), globals);
						}
						else
						{
							// Label 4 makes call run TypeDeclResult for each matching frame, with
							// globals carried in state[0].
							result = inner.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 4, new object[]{(object) globals}));
						}
					}
					break;
				case 2:inner = MatchSixthDimListArgs(args, env, globals);
					if (Object.ReferenceEquals(inner, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) != true)
					{
						if (Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol) != true)
						{
							result = SixthDimListResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inner.getHead()), globals);
						}
						else
						{
							result = inner.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 3, new object[]{(object) globals}));
						}
					}
					break;
				case 1:inner = MatchDimListArgs(args, env, globals);
					if (Object.ReferenceEquals(inner, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) != true)
					{
						if (Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol) != true)
						{
							result = DimListResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inner.getHead()), globals);
						}
						else
						{
							result = inner.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object[]{(object) globals}));
						}
					}
					break;
				// This case has no flatmap branch, so even under CallXOperatorSymbol only the
				// first frame is used.
				case 0:inner = MatchNoArgs(args, env, globals);
					if (Object.ReferenceEquals(inner, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) != true)
					{
						result = NoArgsResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inner.getHead()), globals);
					}
					break;
			}
			// Fallback after a failed match: CallX callers get the empty stream, a SymbolAtom exp
			// is returned unchanged, and any other exp raises OutOfTheLanguageException. An id
			// outside 0 to 3 leaves inner null, so this block is skipped.
			if (Object.ReferenceEquals(inner, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) != false)
			{
				if (Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol) != false)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			return result;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The call proceeds only when args is a non-nil list whose cdr is nil, that is,
			// exactly one argument; zero arguments, or two or more, give the empty stream.
			if ((Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) != true)
			{
				return (MatchTypeDecl(exp.car, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp is not a TypeDeclSymbol form;
			// otherwise the cdr of the checked form, the elements after the functor, is matched.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeDeclSymbol)) != null)
			{
				return (MatchTypeDeclBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires at least two elements. The first is bound to ModificadorDeTipoSymbol, the
		/// second must equalp SixthSymbolValue, and everything after it goes to RestSymbol. For
		/// example, elements (m S a b), with S equalp to SixthSymbolValue, bind ModificadorDeTipo=m
		/// and Rest=(a b), while (m) alone fails at the second check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDeclBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool @continue = (Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true);
			if (@continue != false)
			{
				// addBinding yields the extended frame, so its result is reassigned to cframe.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ModificadorDeTipoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			@continue = Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true && exp.car.equalp(CachedCompounds.SixthSymbolValue);
			if (@continue != false)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindTypeDeclRest(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeDeclRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// SegmentAtom spans from exp to Compound.nil, so it covers every remaining element. It
			// is empty for elements (m S), and the extended frame itself is the match result.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		/// <summary>
		/// A TypeDeclSymbol form of the expected shape is answered with Globals.TRUE; the bindings
		/// in env are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TypeDeclResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthDimListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-argument rule as MatchTypeDeclArgs: a non-nil args whose cdr is nil.
			if ((Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) != true)
			{
				return (MatchSixthDimList(exp.car, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthDimList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument must be a DimListSymbol form; its elements after the functor go on to
			// the body matcher.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimListSymbol)) != null)
			{
				return (MatchSixthDimListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element as ModificadorDeTipo and requires a second element that
		/// MatchSixthDim accepts. Label 2 then resumes in call, with the elements after that dim,
		/// env and globals in state, so MatchSixthDimListRest can bind them as Rest on each frame
		/// MatchSixthDim yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthDimListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool @continue = (Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true);
			if (@continue != false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ModificadorDeTipoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			@continue = Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true;
			if (@continue != false)
			{
				// The state array order (rest list, env, globals) must match the casts of
				// state[0], state[1] and state[2] in call's case 2.
				return (MatchSixthDim(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 2, new object[]{(object) exp.cdr, (object) env, (object) globals})));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthDimListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (BindSixthDimListRest(exp, exp, cframe, env, globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthDimListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds all elements after the first dim as a Rest segment, which is empty when that
			// dim was the last element.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthDim(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element must be a DimSymbol form; its elements after the functor are checked by
			// MatchSixthDimBody.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimSymbol)) != null)
			{
				return (MatchSixthDimBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthDimBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The dim form must have exactly two elements after its functor: a type bound to
			// TipoSymbol and a value that equalp SixthSymbolValue. For example, (T S) yields a
			// frame with Tipo=T, while (T x) or (T S y) yield the empty stream.
			bool @continue = exp.Length() == 2;
			if (@continue != false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TipoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				@continue = exp.car.equalp(CachedCompounds.SixthSymbolValue);
				if (@continue != true)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// The extended frame is returned as the Flowable that label 2 later receives as
				// arg.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Globals.TRUE is returned whenever the sixth-dim list pattern matched; the bindings in
		/// env are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SixthDimListResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-argument rule as the other Args matchers.
			if ((Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) != true)
			{
				return (MatchDimList(exp.car, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses the same DimListSymbol functor check as MatchSixthDimList; only the dim body
			// rules differ.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimListSymbol)) != null)
			{
				return (MatchDimListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element as ModificadorDeTipo, then requires a second element that
		/// MatchDim accepts. Label 0 resumes in call with the following elements, env and globals
		/// so they can be bound as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool @continue = (Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true);
			if (@continue != false)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ModificadorDeTipoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			@continue = Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true;
			if (@continue != false)
			{
				// The state order (rest list, env, globals) must match the casts in call's case 0.
				return (MatchDim(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[]{(object) exp.cdr, (object) env, (object) globals})));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (BindDimListRest(exp, exp, cframe, env, globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDimListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest covers every element after the first dim; for (m (T x)) it is an empty segment.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDim(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimSymbol)) != null)
			{
				return (MatchDimBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Unlike MatchSixthDimBody, the second element is not compared with anything and is
			// bound to VarNameSymbol. For example, (T x) yields Tipo=T and VarName=x, while a one-
			// or three-element body fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TipoSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.VarNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the dim list without its first dim and re-dispatches. ModificadorDeTipo is
		/// crossCons'd onto the Rest segment (crossAppended with Compound.nil), and that list goes
		/// to the DimListSymbol closure looked up in env. Its result is crossCons'd onto
		/// Compound.nil to form a one-element argument list for the UserControlAsDimSymbol closure.
		/// For example, elements (m (T x) a b) send m then a b to DimList. Both inner applies pass
		/// null as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DimListResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((env.lookupVariable(SymbolRegistry.UserControlAsDimSymbol)).apply(((env.lookupVariable(SymbolRegistry.DimListSymbol)).apply(((env.lookupVariable(SymbolRegistry.ModificadorDeTipoSymbol)).crossCons((env.lookupVariable(SymbolRegistry.RestSymbol)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Accepts exactly one argument of any shape and succeeds with the empty PairFrame.nil; an
		/// empty args list or two or more arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != true)) != true)
			{
				return (cframe);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NoArgsResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every single-argument call on closure 0 is therefore answered with Globals.FALSE.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Resumes the continuations built with GenericInternalFunction. label is the number given
		/// there, and state holds the objects captured with it, so their order in each object[]
		/// must match the casts here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Labels 4, 3 and 1 take the head of arg as the frame and store the adjoined
				// environment in the static InternalFunction.addjoinresult before passing it on,
				// so the write and the following read must stay together.
				case 4:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = TypeDeclResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 3:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = SixthDimListResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Labels 2 and 0 receive arg itself as the frame built so far and bind the
				// remaining elements saved in state[0] as Rest.
				case 2:result = MatchSixthDimListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = DimListResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0:result = MatchDimListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			// A label outside 0 to 4 leaves result null.
			return result;
		}
		/// <summary>
		/// The copy keeps closureid and is bound to the given env; globals is passed as null, which
		/// the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new UserControlAsDimClosure(closureid, env, null);
		}
	}
}
