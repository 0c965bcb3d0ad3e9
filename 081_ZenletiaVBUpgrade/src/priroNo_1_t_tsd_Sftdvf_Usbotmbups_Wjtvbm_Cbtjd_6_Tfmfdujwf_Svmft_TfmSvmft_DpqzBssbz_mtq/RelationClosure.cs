/*
 * Implements a closure whose apply runs one of four bodies chosen by closureid, plus two pattern
 * properties that match fixed term shapes and register themselves in an environment. Each apply
 * case first binds the arguments into a fresh frame. When the argument count or shape is wrong it
 * gets the empty stream instead. On success the head frame is adjoined to the closure's
 * environment before the body runs, since the bodies look up the bound names there. Two bodies
 * define m194028 and m194022 in that adjoined environment, and stream continuations come back
 * through call, whose label picks the step to resume. The properties return the unbound nil frame
 * on a match and the empty stream otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpqzBssbz_mtq
{
	/// <summary>
	/// All four behaviours share this class, and closureid chooses between them; DefineRelation (id
	/// 1) builds a new instance with id 2, so the ids depend on each other.
	/// </summary>
	[Serializable()]
	public class RelationClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when Length() is exactly two, binding the first argument to z1194075 and
		/// the second to m194072 in a fresh frame, which apply later reads back with getHead and
		/// casts to Frame. Any other length, for example three arguments, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Keywords.z1194075, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Keywords.m194072, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 3: returns what m194072 holds, which after BindTwoArguments is the second
		/// argument, so arguments (a b) yield b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadVariable(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(Keywords.m194072));
		}
		/// <summary>
		/// The condition passes only for a non-empty list whose cdr is nil, so exactly one argument
		/// is accepted; that argument goes to ExpandEach with an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHead(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ExpandEach(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs CheckExpression on the argument. Each frame it yields resumes through call label 0
		/// with this method's unchanged exp, env and globals in the state array, so BindExpression
		/// binds the whole argument rather than the checked value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEach(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fr_Pull = null;
			fr_Pull = CheckExpression(exp, cframe, env, globals);
			return fr_Pull.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{
				exp, env, globals
			}));
		}
		/// <summary>
		/// Called from call label 0 on each frame from BindHeadAndRest, adding z1194041 bound to
		/// the argument as ExpandEach received it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Keywords.z1194041, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp)));
			return cframe;
		}
		/// <summary>
		/// A null from WfeHelper.wfeCheckExpression rejects the argument with the empty stream;
		/// otherwise its result replaces exp and is treated as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndRest((Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The car of the checked compound is bound to m194034 and the remaining cdr is passed to
		/// BindSegment; an empty compound binds nothing and yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Keywords.m194034, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the rest of the list in a SegmentAtom paired with Compound.nil and binds it to
		/// z1194033, so for (h x y) m194034 holds h and z1194033 a segment over (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frApproximateResult = cframe.addBinding(new Binding(Keywords.z1194033, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new SegmentAtom(exp, Compound.nil))));
			return frApproximateResult;
		}
		/// <summary>
		/// Body for id 1. First z1194029 is applied to a two-element list holding a new id-2
		/// RelationClosure over this environment and the segment in z1194033, and the result is
		/// defined as m194028. Next z1194023 is applied to m194034 and env.optimize(), and that
		/// result is applied to m194028's value appended to nil; this becomes m194022 and is
		/// returned. The second step reads m194028, so the order matters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRelation(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(Keywords.m194028, env.lookupVariable(Keywords.z1194029).apply(new RelationClosure(2, env, globals).crossCons(env.lookupVariable(Keywords.z1194033).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(Keywords.m194022, env.lookupVariable(Keywords.z1194023).apply(env.lookupVariable(Keywords.m194034).crossCons(env.optimize().crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Keywords.m194028).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(Keywords.m194022);
		}
		/// <summary>
		/// Same one-argument test as ExpandHead; the single argument is bound to m194024 for the
		/// id-2 body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Keywords.m194024, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 2: applies whatever z1194019 names to a one-element list holding m194024's
		/// value, passing null as the exp argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.z1194019).apply(env.lookupVariable(Keywords.m194024).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Same binding as BindFirstArgument, used by id 0, whose body reads m194024 in another
		/// way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOnly(Compound exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Keywords.m194024, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 0: like the second step of DefineRelation but with m194024 as the first
		/// operand and no further application; the value is defined as m194022 and returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimized(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(Keywords.m194022, env.lookupVariable(Keywords.z1194023).apply(env.lookupVariable(Keywords.m194024).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(Keywords.m194022);
		}
		/// <summary>
		/// Selects the apply case; getcopy passes it on, so a copy behaves the same in its new
		/// environment.
		/// </summary>
		public int closureid = 0;
		public RelationClosure(int cid, Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Continuation entry used through GenericInternalFunction. Label 0 is ExpandEach's step
		/// and expects state {exp, env, globals} with arg as the frame. Label 1 is apply's step for
		/// the m194046 case and expects state {globals}. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, 
			object[] state, 
			Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cda = null;
			switch (label)
			{
				case 1:
					
					// The adjoined environment is kept in the static
					// InternalFunction.addjoinresult before DefineRelation runs; being static, the
					// field holds only the latest adjoin across all closures.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					cda = DefineRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 0:
					
					cda = BindExpression((Sexp) state[0], (Frame) (arg), (Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			return cda;
		}
		/// <summary>
		/// Dispatches on closureid. A successful binder hands its head frame to the body. In case
		/// 1, when exp is the keyword m194046, every frame from ExpandHead runs through call label
		/// 1 and flatmap joins the results; any other exp uses only the first frame. An id outside
		/// 0–3 leaves check and result null, so null is returned and the fallback below is skipped.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = null;
			switch (this.closureid)
			{
				case 2:
					
					check = BindFirstArgument(args, env, globals);
					if (check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ApplyFirstArgument(env.adjoin(((Frame) (check.getHead()))), globals);
					}
					break;
				
				case 3:
					
					check = BindTwoArguments(args, env, globals);
					if (check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ReadVariable(env.adjoin(((Frame) (check.getHead()))), globals);
					}
					break;
				
				case 1:
					
					check = ExpandHead(args, env, globals);
					if (check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Keywords.m194046)
						{
							result = DefineRelation(env.adjoin(((Frame) (check.getHead()))), globals);
						}
						else
						{
							result = check.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{
								globals
							}));
						}
					}
					break;
				
				case 0:
					
					check = BindFirstOnly(args, env, globals);
					if (check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = DefineOptimized(env.adjoin(((Frame) (check.getHead()))), globals);
					}
					break;
				
			}
			// Binding failed: exp equal to m194046 gives no solutions, a SymbolAtom exp is
			// returned unchanged, and anything else raises OutOfTheLanguageException.
			if (check == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Keywords.m194046)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps closureid but passes null globals, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RelationClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Matches a term accepted by wfeFunctorCheckExpression against z1194067 whose remainder is
	/// exactly two terms, each accepted against m194054 with a single atom: z1194059 first, then
	/// m194062. Nothing is bound, and a match returns the nil frame it started with.
	/// </summary>
	[Serializable()]
	public class ConsListProperty : Property
	{
		/// <summary>
		/// A rejected term gives the empty stream; an accepted one continues with the cdr of the
		/// returned compound, everything after its first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1194067)) != null)
			{
				return MatchElements((Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Compound) (exp)).cdr), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one element. The first goes to MatchHead, and each frame it yields
		/// resumes through call label 0 with the remaining elements, so the second is checked only
		/// after the first matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchHead(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{
					exp.cdr, env, globals
				}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain, so a list of three fails here even when the first two
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchFunctorTail(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)
			{
				return MatchEndMarker((Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Compound) (exp)).cdr), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list whose element is equalp to Atoms.m194062; (m194062 x)
		/// fails on its cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Atoms.m194062))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)
			{
				return MatchTail((Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Compound) (exp)).cdr), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same single-element test as MatchEndMarker, but against Atoms.z1194059.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Atoms.z1194059))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only label 0 is handled, continuing MatchElements with state {rest, env, globals} and
		/// arg as the frame; other labels return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, 
			object[] state, 
			Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cda = null;
			switch (label)
			{
				
				case 0:
					
					cda = MatchFirstElement((Compound) state[0], (Frame) (arg), (Environment) state[1], (Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			return cda;
		}
		/// <summary>
		/// Stores the environment and globals, then defines this instance in e as m194088, so
		/// constructing it changes e.
		/// </summary>
		public ConsListProperty(Environment e, Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			globals = g;
			// Both property classes register under the same key m194088, so both are kept and
			// whichever one is constructed last is tried first in this environment.
			type = Keywords.m194088;
			env.defineVariable(Keywords.m194088, this);
		}
		/// <summary>
		/// Starts from PairFrame.nil and passes the env and globals parameters down, not the stored
		/// fields.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Frame cframe = PairFrame.nil;
			solution = MatchFunctorHead(exp, cframe, env, globals);
			return solution;
		}
	}
	/// <summary>
	/// Matches only a term accepted by wfeFunctorCheckExpression against m194054 whose remainder is
	/// the single atom z1194051; a match returns the unbound frame.
	/// </summary>
	[Serializable()]
	public class SingleSymbolProperty : Property
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbol(Sexp exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m194054)) != null)
			{
				return MatchSymbolCheck((Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Compound) (exp)).cdr), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolCheck(Compound exp, Frame cframe, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(Atoms.z1194051))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sets type and defines m194088 in e the same way as ConsListProperty's constructor.
		/// </summary>
		public SingleSymbolProperty(Environment e, Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			globals = g;
			type = Keywords.m194088;
			env.defineVariable(Keywords.m194088, this);
		}
		/// <summary>
		/// Starts from PairFrame.nil; env and globals come from the parameters.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Frame cframe = PairFrame.nil;
			solution = MatchSymbol(exp, cframe, env, globals);
			return solution;
		}
	}
}
