/*
 * Recognises a call statement made of Call applied first to a Dot member access. The Dot's object
 * side must be a Funcall of the identifier KnownAtoms.ErrObject, and its member side must be the
 * identifier KnownAtoms.RaiseMethod. Any further call arguments are captured as a rest segment.
 * Matching starts in smatch with an empty PairFrame and goes down one Match method per nesting
 * level; each level returns either the frame or the empty stream, which means no match. Where a
 * level has a first argument plus a tail, the tail is checked afterwards through flatmap, and call
 * routes those deferred steps by label: 1 binds the rest of the call, 0 checks the member name.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	[Serializable]
	public class ErrRaiseBlockEndProperty : Property
	{
		/// <summary>
		/// Registers this instance in the environment under RBlockEndingWithFunctionReturnAtom, the
		/// same atom used as its type and by the other three classes here, so lookups of that type
		/// can reach it.
		/// </summary>
		public ErrRaiseBlockEndProperty(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;

			env.defineVariable(
				   VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}

		public override Flowable smatch(
			 Sexp exp,
			 Environment env,
			 Globals globals)
		{
			Flowable result = null;
			Frame cframe;

			cframe = PairFrame.nil;
			result = MatchCall(exp, cframe, env, globals);
			return result;
		}

		public Flowable MatchCall(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			// wfeFunctorCheckExpression gives a non-null result only when exp is headed by the
			// Call keyword; its cdr is then the argument list.
			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.CallKeyword)) != null)
				return MatchCallArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchCallArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// An empty Call argument list fails. Otherwise the first argument must be the member
			// access, and every frame it yields is passed, through label 1 of call, to the binding
			// of the remaining arguments.
			if (exp != Compound.nil) {
				return MatchMemberAccess(
					exp.car, cframe, env,
					globals).flatmap(
						new GenericInternalFunction(
								this, 1, exp.cdr, env,
								globals));
			} /* end if */

			return KStream.theEmptyStream;
		}

		public Flowable BindRestArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			return BindRestSegment(
				exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment(
			 Compound exp,
			 Compound iseg,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// The whole tail is bound, even an empty one, so this step never fails: for Call (Dot
			// …) a b the Rest atom holds the segment a b, and for a bare Call (Dot …) it holds an
			// empty segment.
			return cframe = 
				cframe.addBinding(
					new Binding(VbStatementSymbols.RestAtom,
						new SegmentAtom(
							exp, Compound.nil)));
		}

		public Flowable MatchMemberAccess(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.DotKeyword)) != null)
				return MatchMemberAccessArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchMemberAccessArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// Dot needs at least one argument: the first is the object, matched as a Funcall, and
			// the tail goes through label 0 of call to MatchMemberName.
			if (exp != Compound.nil) {
				return MatchObjectCall(
					exp.car, cframe, env,
					globals).flatmap(
						new GenericInternalFunction(
								this, 0, exp.cdr, env,
								globals));
			} /* end if */

			return KStream.theEmptyStream;
		}

		public Flowable MatchMemberName(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// The tail must hold exactly one element, the member name; an empty tail or one with
			// two or more elements fails.
			bool doneE = exp == Compound.nil || 
				exp.cdr != Compound.nil;

			if (!doneE) {

				return MatchRaiseIdentifier(
					exp.car, cframe, env, globals);
			} /* end if */

			return KStream.theEmptyStream;
		}

		public Flowable MatchRaiseIdentifier(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.IdKeyword)) != null)
				return MatchRaiseIdentifierArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchRaiseIdentifierArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// Succeeds only for a single argument that equalp finds equal to
			// KnownAtoms.RaiseMethod; an empty or longer list fails.
			bool doneE = exp == Compound.nil || 
				exp.cdr != Compound.nil || 
				!exp.car.equalp(KnownAtoms.RaiseMethod);

			if (!doneE) {
				return cframe;
			} /* end if */

			return KStream.theEmptyStream;
		}

		public Flowable MatchObjectCall(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.FuncallKeyword)) != null)
				return MatchObjectCallArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchObjectCallArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// Funcall must carry exactly one argument, and that argument must be the identifier
			// checked next.
			bool doneE = exp == Compound.nil || 
				exp.cdr != Compound.nil;

			if (!doneE) {

				return MatchErrIdentifier(
					exp.car, cframe, env,
					globals);
			} /* end if */

			return KStream.theEmptyStream;
		}

		public Flowable MatchErrIdentifier(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.IdKeyword)) != null)
				return MatchErrIdentifierArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchErrIdentifierArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// Same one-element shape as MatchRaiseIdentifierArguments, but compared against
			// KnownAtoms.ErrObject.
			bool doneE = exp == Compound.nil || 
				exp.cdr != Compound.nil || 
				!exp.car.equalp(KnownAtoms.ErrObject);

			if (!doneE) {
				return cframe;
			} /* end if */

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry for the flatmap steps: state holds the tail list, environment and
		/// globals captured in GenericInternalFunction, and arg is the frame produced by the
		/// earlier match. Any other label leaves result null.
		/// </summary>
		public override Flowable call(
			 int label,
			 Object[] state,
			 Sexp arg)
		{
			Flowable result = null;

			switch (label) {
				case 1:result = BindRestArguments(
						(Compound)state[0],
						((Frame)arg),
						(Environment)state[1],
						(Globals)state[2]);

					break;
				case 0:result = MatchMemberName(
						(Compound)state[0],
						((Frame)arg),
						(Environment)state[1],
						(Globals)state[2]);

					break;

			} /* switch (label) */

			return result;
		}
	}
}
