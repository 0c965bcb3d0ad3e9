/*
 * Implements a closure whose behaviour is fixed when it is built by closureid, which picks one of
 * four match/evaluate clause pairs. apply hands the argument list to the chosen MatchClause. That
 * method checks the list's length and binds each element, by position, to a symbol in a fresh
 * frame, or returns KStream.theEmptyStream when the length is wrong. On success the frame is
 * adjoined to the captured env, and the paired EvaluateClause reads the values back through
 * lookupVariable, mostly to call other closures found in the environment. On failure apply falls
 * back on its exp argument, and clause 0 runs a second, nested match on an intermediate result.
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
	public class QuadBindingClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly three arguments: for (a b c) the frame binds z165825=a, m65826=b and
		/// z165827=c. Each addBinding returns the frame that the next step builds on, so cframe has
		/// to be reassigned every time. Any other length returns theEmptyStream, which apply treats
		/// as no match.
		/// </summary>
		public Flowable MatchClause3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165825, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65826, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165827, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Ignores the bindings and yields Compound.nil for every three-argument call that matched.
		/// </summary>
		public Flowable EvaluateClause3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Takes the same four-argument shape, with the same symbols, as MatchClause1 and
		/// MatchClause0: for (a b c d) it binds z165227=a, m65562=b, z165205=c and z165257=d. The
		/// order of the car/cdr steps decides which element lands in which symbol, and the evaluate
		/// steps rely on that order.
		/// </summary>
		public Flowable MatchClause2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165227, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65562, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165205, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165257, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rebuilds the four arguments as a list in their original order, consing from the right
		/// onto Compound.nil, and applies the closure bound to z165733 to it with a null exp.
		/// </summary>
		public Flowable EvaluateClause2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(Symbols.z165733).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.m65562).crossCons(env.lookupVariable(Symbols.z165205).crossCons(env.lookupVariable(Symbols.z165257).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Identical to MatchClause2; the two clauses differ only in their evaluate step.
		/// </summary>
		public Flowable MatchClause1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165227, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65562, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165205, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165257, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works like EvaluateClause2 but calls the closure bound to z165713.
		/// </summary>
		public Flowable EvaluateClause1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(Symbols.z165713).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.m65562).crossCons(env.lookupVariable(Symbols.z165205).crossCons(env.lookupVariable(Symbols.z165257).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Uses the same four-argument match; its evaluate step branches on an intermediate result
		/// instead of making a single call.
		/// </summary>
		public Flowable MatchClause0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165227, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65562, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165205, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z165257, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateClause0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return EvaluateClause0Result(env, globals);
		}

		/// <summary>
		/// Calls z165415 on the list (z165227 z165205) and keeps the head of what it returns. That
		/// value is matched first against Compound.nil and then against anything, and the first
		/// match wins. The order matters because MatchAnyResult puts no condition on its input.
		/// </summary>
		public Flowable EvaluateClause0Result(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
			expr = (env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.z165205).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = PairFrame.nil;

			// Empty case: adjoins the unchanged empty frame and calls m65442 with (z165227 z165205
			// r). Here r is m65196 applied to a one-element list holding the result of m65230 on
			// (m65562 z165257).
			if ((aux=MatchEmptyResult(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());

				return env.lookupVariable(Symbols.m65442).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.z165205).crossCons(env.lookupVariable(Symbols.m65196).apply(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.m65562).crossCons(env.lookupVariable(Symbols.z165257).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
				if ((aux=MatchAnyResult(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				// Non-empty case: env now also carries m65446 bound to the head value. The list
				// passed to m65196 becomes the m65230 result consed onto the m65446 value appended
				// to Compound.nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());

				return env.lookupVariable(Symbols.m65442).apply(env.lookupVariable(Symbols.z165227).crossCons(env.lookupVariable(Symbols.z165205).crossCons(env.lookupVariable(Symbols.m65196).apply(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.m65562).crossCons(env.lookupVariable(Symbols.z165257).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m65446).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(ConstantSymbols.z165427);
		}

		/// <summary>
		/// Binds the whole value to m65446 in the given frame without testing it.
		/// </summary>
		public Flowable MatchAnyResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m65446, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));

			return cframe;
		}

		/// <summary>
		/// Succeeds with the frame unchanged only when expr is the Compound.nil instance itself,
		/// compared by reference; any other value gives theEmptyStream.
		/// </summary>
		public Flowable MatchEmptyResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{

				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Selects the clause pair in apply; the constructor sets it and getcopy carries it over.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// Passes env to the base class as the captured environment; globals is not stored.
		/// </summary>
		public QuadBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// args is matched against the clause picked by closureid. A successful match extends the
		/// captured env with the new frame, so the evaluate step finds the arguments through
		/// lookupVariable. For an id other than 0 to 3 no case runs and aux stays null.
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
			// No-match fallback: an exp that is the Symbols.z165195 instance gives theEmptyStream,
			// any other SymbolAtom is returned as is, and anything else raises
			// OutOfTheLanguageException carrying exp. For example, a three-argument call to a
			// clause-2 closure ends up here.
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
		/// Builds a closure with the same clause id over a different environment; the constructor
		/// does not read globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QuadBindingClosure(closureid, env, null);
		}

	}
}
