/*
 * Implements a closure that accepts a single argument and returns it unchanged, with closureid
 * choosing among four clause pairs that differ only in which symbol holds the value. apply sends
 * the argument list to the chosen MatchClause, which either binds the sole element in a fresh
 * frame or returns KStream.theEmptyStream. On success the frame is adjoined to the captured env
 * and the EvaluateClause looks the value back up. A failed match falls back on the exp argument,
 * just as QuadBindingClosure does.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
[Serializable()]
	public class UnaryBindingClosure : ClosureAtom
	{
		/// <summary>
		/// The test accepts exactly one element: exp must not be Compound.nil and its cdr must be
		/// Compound.nil. So (x) binds z165845=x, while () or (x y) yields theEmptyStream.
		/// </summary>
		public Flowable MatchClause3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165845, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the value bound by MatchClause3, so this clause acts as identity on its one
		/// argument.
		/// </summary>
		public Flowable EvaluateClause3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(Symbols.z165845);
		}

		/// <summary>
		/// Clauses 2 and 0 both bind m65640, so their evaluate steps are interchangeable; clause 1
		/// uses m65834 and clause 3 uses z165845.
		/// </summary>
		public Flowable MatchClause2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65640, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateClause2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(Symbols.m65640);
		}

		public Flowable MatchClause1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65834, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateClause1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(Symbols.m65834);
		}

		public Flowable MatchClause0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65640, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateClause0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(Symbols.m65640);
		}

		/// <summary>
		/// Picks the clause in apply; a value outside 0 to 3 matches no case.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public UnaryBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The matched frame is adjoined to the captured env, and the clause's evaluate step reads
		/// the argument from it. For an id outside 0 to 3 no case runs and aux stays null.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=null;
			
			switch (closureid)
			{

			case 3:
				aux=MatchClause3(args, env, globals);
				if (aux!=KStream.theEmptyStream)
				{
					res=EvaluateClause3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
				}

				break;
			case 2:
				aux=MatchClause2(args, env, globals);
				if (aux!=KStream.theEmptyStream)
				{
					res=EvaluateClause2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
				}

				break;
			case 1:
				aux=MatchClause1(args, env, globals);
				if (aux!=KStream.theEmptyStream)
				{
					res=EvaluateClause1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
				}

				break;
			case 0:
				aux=MatchClause0(args, env, globals);
				if (aux!=KStream.theEmptyStream)
				{
					res=EvaluateClause0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead()), globals);
				}

				break;

			}
			// Fallback when the argument count is not one: an exp equal to Symbols.z165195 gives
			// theEmptyStream, any other SymbolAtom is returned itself, and anything else throws
			// OutOfTheLanguageException with exp.
			if (aux==KStream.theEmptyStream)
			{
				if (exp==Symbols.z165195)
				{
					res=KStream.theEmptyStream;
				}
				else
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					res=exp;
				}
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return res;
		}

		/// <summary>
		/// Copies the clause id onto a new closure over env; the constructor does not use globals,
		/// so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new UnaryBindingClosure(closureid, env, null);
		}

	}
}
