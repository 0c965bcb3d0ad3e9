/*
 * Binds clause arguments into frames and routes evaluation for a closure atom whose behaviour is
 * chosen by a numeric id. apply runs one of six binders over the argument list. Each binder yields
 * either a frame stream or the shared empty stream on a mismatch. For a non-empty result, the head
 * frame is adjoined to the closure's environment before the chosen body runs. call is the
 * continuation entry: GenericInternalFunction objects built with a label and a saved state array
 * call back into it, so each label number and the order of items in its state array must match the
 * method they are unpacked into.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures18
{
	public partial class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly two elements. For (x y) it adds SymbolA=x and then
		/// SymbolB=y to cframe and returns the extended frame; for (x) or (x y z) it returns the
		/// empty stream, which callers treat as no match. The env and globals arguments are not
		/// read.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The frame returned by addBinding is kept and the second binding is added to it,
				// so both bindings end up in the frame that is returned.
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an expression that the check helper recognises under the AmpDot functor,
		/// and the helper's result replaces exp. The cdr of that result, the operands after the
		/// functor, must then hold exactly two items to bind. A null result gives the empty stream.
		/// </summary>
		public Flowable BindCheckedArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot))==null))
			{
				return BindPairFromTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the same two-item rule as BindPairArguments to the operands of a checked
		/// expression. For example, (AmpDot p q) reaches here as (p q) and binds SymbolA=p and
		/// SymbolB=q.
		/// </summary>
		public Flowable BindPairFromTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Chooses which binder and body apply runs. It is set once by the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Resumes a suspended step by label, unpacking state in the order it was packed. Targets
		/// that take their frame from arg are continuations over one stream element; the rest read
		/// the frame from state[1]. A label not listed here leaves result null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 31:
					result = m107730((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 30:
					// Labels 30 and 27 pass the cdr of the first saved compound, which skips its
					// head element.
					result = z1107715((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 29:
					result = m107704((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 28:
					result = z1107703((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 27:
					result = EvaluateSegments((Compound)((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 26:
					// Reached through apply's flatmap for closureid 2. Each frame the binder
					// produced is adjoined to the closure environment in turn, so every solution
					// gets its own closure, not only the first. The adjoined environment passes
					// through the static InternalFunction.addjoinresult, which is shared and
					// overwritten on every call.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = CreateClosure(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 25:
					result = BindSingleValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 24:
					result = EvaluateArgumentSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 23:
					result = EvaluateBodyForms((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22:
					result = z1107645((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					result = m107622((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20:
					result = z1107629((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 19:
					result = m107628((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18:
					result = z1107615((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 17:
					result = z1107605((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					result = BindSingleArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					result = EvalSexpEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 14:
					result = ParseSingleArgSexp((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					// Works like label 26 but serves closureid 0, building a closure stream for
					// each frame.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = CreateClosureStream(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 12:
					result = EvalSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					result = BindSingleItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					result = BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					result = MatchAlternatives((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					result = m107534((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = z1107537((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = z1107531((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
					result = m107518((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = z1107521((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = m107500((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = z1107513((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					result = z1107503((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// The globals argument is not stored, and getcopy passes null for it.
		/// </summary>
		public ClauseClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Binds args with the binder chosen by closureid, then runs the matching body in env
		/// adjoined with the first binding frame. Only that head frame is used, except for ids 2
		/// and 0 when exp is CallXOperator.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rtn = null;
			Flowable ftn = null;
			switch (closureid)
			{
				case 5:
					ftn = m107732(args, env, globals);
					if (ftn != KStream.theEmptyStream)
					{
						rtn = z1107665(env.adjoin((Frame)ftn.getHead()), globals);
					}
					break;
				case 3:
					ftn = BindCondition(args, env, globals);
					if (ftn != KStream.theEmptyStream)
					{
						rtn = EvaluateConditional(env.adjoin((Frame)ftn.getHead()), globals);
					}
					break;
				case 1:
					ftn = BindSingleItem(args, env, globals);
					if (ftn != KStream.theEmptyStream)
					{
						rtn = ApplyAllSolutions(env.adjoin((Frame)ftn.getHead()), globals);
					}
					break;
				case 4:
					ftn = m107734(args, env, globals);
					if (ftn != KStream.theEmptyStream)
					{
						rtn = m107664(env.adjoin((Frame)ftn.getHead()), globals);
					}
					break;
				case 2:
					ftn = EvaluateWithBindings(args, env, globals);
					if (ftn != KStream.theEmptyStream)
					{
						// Outside CallXOperator only the first solution is evaluated. Under it,
						// flatmap sends every frame back through call with label 26.
						if (exp != MappingSymbols.CallXOperator)
						{
							rtn = CreateClosure(env.adjoin((Frame)ftn.getHead()), globals);
						}
						else
						{
							rtn = ftn.flatmap(new GenericInternalFunction(this, 26, new object[]{globals}));
						}
					}
					break;
				case 0:
					ftn = EvalSegmentStart(args, env, globals);
					if (ftn != KStream.theEmptyStream)
					{
						if (exp != MappingSymbols.CallXOperator)
						{
							rtn = CreateClosureStream(env.adjoin((Frame)ftn.getHead()), globals);
						}
						else
						{
							rtn = ftn.flatmap(new GenericInternalFunction(this, 13, new object[]{globals}));
						}
					}
					break;
			}
			// Handles a failed binding. A CallXOperator call yields no results, a symbol
			// expression is returned as itself, and any other expression is rejected as outside
			// the language.
			if (ftn == KStream.theEmptyStream)
			{
				if (exp == MappingSymbols.CallXOperator)
				{
					rtn =  KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom)
				{
					rtn = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return rtn;
		}

		/// <summary>
		/// Keeps the id, so the copy binds and evaluates the same way but over the given
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClauseClosure(this.closureid, env, null);
		}
	}
}
