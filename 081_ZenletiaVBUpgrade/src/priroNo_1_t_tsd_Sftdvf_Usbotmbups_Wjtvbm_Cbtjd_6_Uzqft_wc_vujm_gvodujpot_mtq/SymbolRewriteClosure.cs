/*
 * Rewrites an expression into a symbol by choosing one of four rules with closureid. Each rule
 * checks that the argument list has exactly one element. Where the rule has a pattern, it also
 * checks that element's functor and binds its operands into a new Frame. The looked-up function
 * (IdMarker, DotMarker or TypeSymbol) is then applied to the bound values in the environment
 * extended with that frame. When exp is CallXOperator, the frame stream is flatmapped through
 * GenericInternalFunction, which calls back into call with a label. When nothing matches, apply
 * falls back to an empty stream, the unchanged symbol or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// Closure of the type utility rules. Depending on its closure id it
	/// matches an identifier, an error identifier, a member access or a
	/// constructor expression and builds the corresponding symbol.
	/// </summary>
	[System.Serializable]
	public class SymbolRewriteClosure : ClosureAtom
	{
		#region constructor rule (closure 3)

		public Flowable MatchConstructorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Exactly one argument is required: an argument list (e) goes on to the functor check,
			// while () or (e f) yields the empty stream as "no match".
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchConstructorHead(exp.car, frame, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchConstructorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result counts as no match. Otherwise the result is cast to Compound, and its
			// cdr, the operands after the functor, goes on to binding.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.ConstructorMarker);
			if (exp != null)
				return BindConstructorName(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindConstructorName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The extended frame itself is returned as the match result, so callers compare it
				// against theEmptyStream to detect failure.
				cframe = cframe.addBinding(new Binding(Symbols.Name, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyIdMarker(Environment env, Globals globals)
		{
			// The looked-up variables resolve only if env was already extended with the matched
			// frame through adjoin. The argument list ends in nil and starts with the value bound
			// to Name.
			return env.lookupVariable(Symbols.IdMarker).apply(
				env.lookupVariable(Symbols.Name).crossCons((Flowable)Compound.nil),
				(Flowable)null,
				globals);
		}

		#endregion

		#region member access rule (closure 2)

		public Flowable MatchDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchDotHead(exp.car, frame, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.ConstructorDotMarker);
			if (exp != null)
				return BindDotOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are accepted; for operands (a b), X is bound to a and Y to b,
			// and any other count yields no match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.X, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Y, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyDotMarker(Environment env, Globals globals)
		{
			// X comes first in the argument list and Y second, matching their order in the matched
			// expression.
			return env.lookupVariable(Symbols.DotMarker).apply(
				env.lookupVariable(Symbols.X).crossCons(
					env.lookupVariable(Symbols.Y).crossCons((Flowable)Compound.nil)),
				(Flowable)null,
				globals);
		}

		#endregion

		#region error identifier rule (closure 1)

		public Flowable MatchIgnoredArg(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Only the arity is checked. The single argument is neither inspected nor bound, so
			// the returned frame stays empty.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return frame;
			return KStream.theEmptyStream;
		}

		public Flowable ApplyErrorIdMarker(Environment env, Globals globals)
		{
			Flowable idMarker = env.lookupVariable(Symbols.IdMarker);
			// The argument list (ErrorIdMarker) is built once, stored in the shared UpgradeSymbols
			// slot and reused on later calls.
			Compound arguments = UpgradeSymbols.CompoundSlot62;
			if (arguments == null)
			{
				arguments = new Compound((Sexp)UpgradeSymbols.ErrorIdMarker, Compound.nil);
				UpgradeSymbols.CompoundSlot62 = arguments;
			}
			return idMarker.apply(arguments, (Flowable)null, globals);
		}

		#endregion

		#region identifier rule (closure 0)

		public Flowable MatchIdArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchIdHead(exp.car, frame, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchIdHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.IdSymbol);
			if (exp != null)
				return BindIdName(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindIdName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Name, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyTypeSymbol(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.TypeSymbol).apply(
				env.lookupVariable(Symbols.Name).crossCons((Flowable)Compound.nil),
				(Flowable)null,
				globals);
		}

		#endregion

		#region closure implementation

		/// <summary>
		/// Invoked by GenericInternalFunction once per frame of a flatmapped stream. Labels differ
		/// from closure ids: label 2 serves closure 3, label 1 serves closure 2 and label 0 serves
		/// closure 0. state[0] carries the Globals packed by apply, and an unlisted label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 2:
					// The frame is the head of arg. The extended environment is stored in
					// InternalFunction.addjoinresult before the rule body runs against it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ApplyIdMarker(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ApplyDotMarker(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = ApplyTypeSymbol(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return retval;
		}

		/// <summary>
		/// Set only by the constructor, this value selects the rule branch taken in apply.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals parameter is not stored; apply and call receive Globals separately.
		/// </summary>
		public SymbolRewriteClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = MatchConstructorArgs(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						// Identity comparison: outside the CallXOperator mode only the first
						// matched frame is used and a single result is returned. In that mode
						// every frame is mapped lazily.
						if (!ReferenceEquals(exp, Symbols.CallXOperator))
							retval = ApplyIdMarker(env.adjoin((Frame)frames.getHead()), globals);
						else
							retval = frames.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
				case 2:
					frames = MatchDotArgs(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (!ReferenceEquals(exp, Symbols.CallXOperator))
							retval = ApplyDotMarker(env.adjoin((Frame)frames.getHead()), globals);
						else
							retval = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
				case 1:
					// The error identifier rule has no stream branch and always applies directly
					// once the arity check passes.
					frames = MatchIgnoredArg(args, env, globals);
					if (frames != KStream.theEmptyStream)
						retval = ApplyErrorIdMarker(env.adjoin((Frame)frames.getHead()), globals);
					break;
				case 0:
					frames = MatchIdArgs(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (!ReferenceEquals(exp, Symbols.CallXOperator))
							retval = ApplyTypeSymbol(env.adjoin((Frame)frames.getHead()), globals);
						else
							retval = frames.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
			}

			// Fallback on no match: stream mode yields the empty stream, a symbol exp is returned
			// unchanged as a pass-through, and anything else throws. An unlisted closureid leaves
			// frames null, so null is returned.
			if (frames == KStream.theEmptyStream)
			{
				if (ReferenceEquals(exp, Symbols.CallXOperator))
					retval = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retval = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return retval;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule selection but closes over the new environment; passing null
			// globals is harmless because the constructor ignores them.
			return new SymbolRewriteClosure(closureid, env, null);
		}

		#endregion
	}
}
